// Stand-in for the insurance platform services only the mobile-pay job calls (POST /insu): the HIS
// fee rows mapped for a mobile-pay order (09010086) and the stored settlement updated when the
// order is confirmed (09010080), on the tables of PlatformVisits.cs.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Platform
    {
        /// <summary>
        /// 09010086: the HIS fee rows mapped as 09010045 maps them, each also carrying its
        /// charge batch (the HIS bill), prescription number and specification.
        /// </summary>
        [Service("09010086")]
        private JsonObject MapMobilePayFees(JsonObject req)
        {
            JsonObject reply = MapFees(req);
            if (reply["data"] is not JsonArray lines)
                return reply;
            JsonArray fees = (JsonArray)req["params"];
            for (int i = 0; i < lines.Count; i++)
            {
                lines[i]["chrg_bchno"] = Str(fees[i]["billID"]);
                lines[i]["rxno"] = "";
                lines[i]["rx_circ_flag"] = "0";
                lines[i]["med_list_spc"] = Str(fees[i]["Spec"]);
            }
            return reply;
        }

        /// <summary>
        /// 09010080: writes the confirmed settlement onto the valid stored one of the admission
        /// with that SettlementID; one not held is refused.
        /// </summary>
        [Service("09010080")]
        private JsonObject UpdateSettlement(JsonObject req)
        {
            JsonObject p = Param0(req);
            var texts = new[] { "MdtrtID", "PersonnelNO", "PatientName", "InsuranceType", "PersonType", "MedicalType", "ClearingOrgan", "ClearingWay",
                "ClearingType", "InsuranceAreaCode", "ConfirmFlag", "MSGID", "OccurTime", "HospitalizationsDays", "HospitalizationsTimes",
                "HISAdmTime", "HISDischargeTime" }.Select(c => (column: c, key: c))
                .Concat(new[] { ("UpdateUserID", "updateUserID"), ("SettlementTime", "SettlementDateTime"), ("Bill_Dr", "BillID"), ("Record_Dr", "RecordID") });
            string[] amounts = { "Sumamt", "OwnPayAmount", "OverLimitAmount", "PreSelfPayAmount", "InPolicyRangeAmount", "HealthInsurancePay",
                "CivilserviceAllowancePay", "SeriousIllnessPay", "LargeExpensesSupplementPay", "EnterpriseSupplementPay", "MedicalAssistPay",
                "HospitalPartAmount", "OtherPay", "FundPaySumamt", "PersonPaySumamt", "PersonCashPay", "AccountPaySumamt", "AccountMutualAidAmount", "Balance" };
            List<object> args = new List<object> { Str(p["HospitalDr"]), Str(p["AdmDr"]), Str(p["SettlementID"]) };
            List<string> sets = new List<string>();
            foreach (var (column, key) in texts)
            {
                sets.Add(column + " = @p" + args.Count);
                args.Add(Str(p[key]));
            }
            foreach (string a in amounts)
            {
                sets.Add(a + " = @p" + args.Count);
                args.Add(Dec(p[a]));
            }
            int n = db.Exec("UPDATE BS_MedInsuSettlement SET " + string.Join(", ", sets) +
                " WHERE Hospital_Dr = @p0 AND Adm_Dr = @p1 AND SettlementID = @p2 AND BillType = 1 AND ValidFlag = 1", args.ToArray());
            if (n == 0)
                return Reply(-1, "云平台未找到有效的结算信息[" + Str(p["SettlementID"]) + "]", null);
            return Reply(0, "更新结算成功", null);
        }
    }
}
