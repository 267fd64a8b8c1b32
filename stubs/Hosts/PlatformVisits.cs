// Stand-in for the insurance platform's visit services (POST /insu) shared by the inpatient
// (Type 1), outpatient (Type 3), mobile-pay (Type 4) and prescription (Type 6) jobs:
// registrations (09010044, 09010050), the visit's insurance data (09010070), fee lines mapped,
// stored, updated, deleted and summed (09010045-09010049), settlements stored, cancelled and
// detailed (09010051, 09010052, 09010056) and the settlement's codes named (09010055). They keep
// what they are sent in the BS_MedInsu* tables, which the client's own sqlStr queries read.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Platform
    {
        /// <summary>
        /// The first non-empty value among the given keys of o.
        /// </summary>
        internal static string First(JsonObject o, params string[] keys)
        {
            foreach (string k in keys)
                if (Str(o[k]) != "")
                    return Str(o[k]);
            return "";
        }

        /// <summary>
        /// INSERT of the given column values (names are this file's own) into table.
        /// </summary>
        internal static long InsertRow(Store db, string table, Dictionary<string, object> cols)
        {
            string names = string.Join(", ", cols.Keys);
            string values = string.Join(", ", cols.Keys.Select((k, i) => "@p" + i));
            return db.Insert("INSERT INTO " + table + " (" + names + ") VALUES (" + values + ")", cols.Values.ToArray());
        }

        /// <summary>
        /// 09010044: saves a registration, or with ValidFlag -1 cancels the valid one of that
        /// admission, visit and Type; a cancel of what is not held is refused.
        /// </summary>
        [Service("09010044")]
        private JsonObject SaveRegister(JsonObject req)
        {
            JsonObject p = Param0(req);
            string admDr = First(p, "AdmDr", "AdmID", "admID");
            string insuRegID = Str(p["InsuRegID"]);
            if (Str(p["ValidFlag"]) == "-1")
            {
                int n = db.Exec(
                    "UPDATE BS_MedInsuRegisterInfo SET ValidFlag = -1, RegState = 0, CancleRegDate = @p0, UpdateUserID = @p1" +
                    " WHERE Hospital_Dr = @p2 AND Adm_Dr = @p3 AND InsuRegID = @p4 AND Type = @p5 AND ValidFlag = 1",
                    First(p, "CancleRegDate") == "" ? Now() : Str(p["CancleRegDate"]), Str(p["updateUserID"]),
                    Str(p["HospitalDr"]), admDr, insuRegID, Str(p["Type"]));
                if (n == 0)
                    return Reply(-1, "未找到有效的登记信息[就诊号" + admDr + "，医保就诊ID" + insuRegID + "]", null);
                return Reply(0, "取消登记成功", null);
            }
            if (insuRegID == "")
                return Reply(-1, "医保就诊ID(InsuRegID)不能为空", null);
            var cols = new Dictionary<string, object>
            {
                ["Hospital_Dr"] = Str(p["HospitalDr"]), ["Interface_Dr"] = Str(p["InterfaceDr"]), ["Adm_Dr"] = admDr,
                ["Pat_Name"] = Str(p["PatientName"]), ["UpdateUserID"] = Str(p["updateUserID"]),
                ["MSGID"] = First(p, "MSGID", "msgid"), ["OccurTime"] = First(p, "OccurTime") == "" ? Now() : Str(p["OccurTime"])
            };
            foreach (string k in new[] { "PersonalNO", "InsuRegID", "RegDate", "InsuType", "CertificateType", "CertificateNO", "MedicalType",
                "AttendDoctorNO", "ChiefPhyDocName", "AdmInDiagDesc", "AdmInDepCode", "AdmInDepName", "AdmBed", "MainDiagCode", "MainDiagName",
                "MainConditionDesc", "DiseasecCode", "DiseasecName", "OperationCode", "OperationName", "DiseasecTypeCode", "InsuranceAreaCode",
                "TreatmentAreaCode", "RegState", "ValidFlag", "Type", "ConerName", "Tel", "ExpContent", "payToken" })
                cols[k] = Str(p[k]);
            long id = InsertRow(db, "BS_MedInsuRegisterInfo", cols);
            return Reply(0, "保存登记成功", new JsonObject { ["ID"] = id });
        }

        /// <summary>
        /// 09010050: the valid registration of the admission (and visit, when given) of that
        /// Type, under the reply's top-level data.
        /// </summary>
        [Service("09010050")]
        private JsonObject QueryRegister(JsonObject req)
        {
            JsonObject p = Param0(req);
            JsonArray rows = db.Query(
                "SELECT *, Pat_Name AS PatientName FROM BS_MedInsuRegisterInfo WHERE Hospital_Dr = @p0 AND Adm_Dr = @p1" +
                " AND (@p2 = '' OR InsuRegID = @p2) AND Type = @p3 AND ValidFlag = 1 ORDER BY ID DESC LIMIT 1",
                Str(p["HospitalDr"]), Str(p["admID"]), Str(p["mdtrt_id"]), Str(p["type"]));
            if (rows.Count == 0)
                return Reply(-1, "云平台未找到就诊号" + Str(p["admID"]) + "的有效登记信息", null);
            JsonObject reply = Reply(0, "成功", null);
            reply["data"] = rows[0].DeepClone();
            return reply;
        }

        /// <summary>
        /// 09010070: keeps the insurance data (base, insurance, identity) of this visit.
        /// </summary>
        [Service("09010070")]
        private JsonObject SavePatInsuInfo(JsonObject req)
        {
            JsonObject p = Param0(req);
            var cols = new Dictionary<string, object>
            {
                ["Hospital_Dr"] = Str(p["HospitalDr"]), ["Interface_Dr"] = Str(p["InterfaceDr"]), ["Adm_Dr"] = Str(p["AdmID"]),
                ["UpdateUserID"] = Str(p["updateUserID"]), ["OccurTime"] = Now()
            };
            foreach (string k in new[] { "PatientName", "PersonalNO", "MdtrtID", "PsnCertType", "PsnCertNO", "Gend", "Naty", "Brdy", "Age", "Balc",
                "Insutype", "PsnType", "PsnInsuStas", "PsnInsuDate", "PausInsuDate", "Cvlservflag", "insuplcAdmdvs", "EmpName", "PsnIdettype",
                "PsnTypeLv", "IdetBegntime", "IdetEndtime" })
                cols[k] = Str(p[k]);
            if (Str(p["PersonalNO"]) == "")
                return Reply(-1, "人员编号(PersonalNO)不能为空", null);
            return Reply(0, "保存成功", new JsonObject { ["ID"] = InsertRow(db, "BS_MedInsuPatInsuInfo", cols) });
        }

        /// <summary>
        /// 09010045: the HIS fee rows (05110003) as center fee lines of the visit, through the
        /// hospital's item mapping; an unmapped item is refused. Rows under top-level data.
        /// </summary>
        [Service("09010045")]
        private JsonObject MapFees(JsonObject req)
        {
            JsonArray data = new JsonArray();
            List<string> unmapped = new List<string>();
            foreach (JsonObject fee in (req["params"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                JsonArray map = db.Query("SELECT InsuCode, InsuName FROM HB_MedInsuMapping WHERE HospitalDr = @p0 AND HisCode = @p1",
                    Str(req["HospitalDr"]), Str(fee["ItemCode"]));
                if (map.Count == 0)
                {
                    unmapped.Add(Str(fee["ItemCode"]) + " " + Str(fee["ItemName"]));
                    continue;
                }
                decimal qty = Dec(fee["Qty"]);
                data.Add(new JsonObject
                {
                    ["feedetl_sn"] = Str(fee["FeeID"]),
                    ["mdtrt_id"] = Str(req["mdtrt_id"]),
                    ["psn_no"] = Str(req["psn_no"]),
                    ["med_type"] = Str(req["med_type"]),
                    ["fee_ocur_time"] = Str(fee["FeeTime"]),
                    ["med_list_codg"] = Str(map[0]["InsuCode"]),
                    ["medins_list_codg"] = Str(fee["ItemCode"]),
                    ["medins_list_name"] = Str(fee["ItemName"]),
                    ["det_item_fee_sumamt"] = Dec(fee["Amount"]),
                    ["cnt"] = qty,
                    ["pric"] = Dec(fee["Price"]),
                    ["bilg_dept_codg"] = Str(fee["DeptCode"]),
                    ["bilg_dept_name"] = Str(fee["DeptName"]),
                    ["bilg_dr_codg"] = Str(fee["DocCode"]),
                    ["bilg_dr_name"] = Str(fee["DocName"]),
                    ["hosp_appr_flag"] = "1",
                    ["validFlag"] = qty == 0 ? "N" : "Y"
                });
            }
            if (unmapped.Count > 0)
                return Reply(-1, "以下项目未对照医保目录：" + string.Join("；", unmapped), null);
            JsonObject reply = Reply(0, "成功", null);
            reply["data"] = data;
            return reply;
        }

        /// <summary>
        /// 09010046: stores the fee lines sent to the center for the visit.
        /// </summary>
        [Service("09010046")]
        private JsonObject InsertFees(JsonObject req)
        {
            int n = 0;
            foreach (JsonObject f in (req["params"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                InsertRow(db, "BS_MedInsuFeeDetail", new Dictionary<string, object>
                {
                    ["Hospital_Dr"] = Str(req["HospitalDr"]), ["Adm_Dr"] = Str(req["admID"]), ["MdtrtID"] = Str(req["mdtrt_id"]),
                    ["FeedetlSn"] = Str(f["feedetl_sn"]), ["ChrgBchno"] = Str(f["chrg_bchno"]), ["MedType"] = Str(f["med_type"]),
                    ["MedListCodg"] = Str(f["med_list_codg"]), ["MedinsListCodg"] = Str(f["medins_list_codg"]), ["FeeOcurTime"] = Str(f["fee_ocur_time"]),
                    ["Cnt"] = Dec(f["cnt"]), ["Pric"] = Dec(f["pric"]), ["DetItemFeeSumamt"] = Dec(f["det_item_fee_sumamt"]),
                    ["UpdateUserID"] = Str(req["updateUserID"]), ["OccurTime"] = Now()
                });
                n++;
            }
            return Reply(0, "插入" + n + "条费用明细", null);
        }

        /// <summary>
        /// 09010047: writes the center's answer for each fee line (output.result of 2204/2301)
        /// onto the stored line; a line not held is refused.
        /// </summary>
        [Service("09010047")]
        private JsonObject UpdateFees(JsonObject req)
        {
            foreach (JsonObject r in (req["params"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                int n = db.Exec(
                    "UPDATE BS_MedInsuFeeDetail SET DetItemFeeSumamt = @p0, FulamtOwnpayAmt = @p1, OverlmtAmt = @p2, PreselfpayAmt = @p3," +
                    " InscpScpAmt = @p4, ChrgitmLv = @p5, MedChrgitmType = @p6, UploadFlag = 1, UpdateUserID = @p7" +
                    " WHERE MdtrtID = @p8 AND Adm_Dr = @p9 AND FeedetlSn = @p10",
                    Dec(r["det_item_fee_sumamt"]), Dec(r["fulamt_ownpay_amt"]), Dec(r["overlmt_amt"]), Dec(r["preselfpay_amt"]),
                    Dec(r["inscp_scp_amt"]), Str(r["chrgitm_lv"]), Str(r["med_chrgitm_type"]), Str(req["updateUserID"]),
                    Str(req["mdtrt_id"]), Str(req["admID"]), Str(r["feedetl_sn"]));
                if (n == 0)
                    return Reply(-1, "费用明细[" + Str(r["feedetl_sn"]) + "]不存在", null);
            }
            return Reply(0, "更新成功", null);
        }

        /// <summary>
        /// 09010048: deletes the visit's stored fee lines.
        /// </summary>
        [Service("09010048")]
        private JsonObject DeleteFees(JsonObject req)
        {
            int n = db.Exec("DELETE FROM BS_MedInsuFeeDetail WHERE Adm_Dr = @p0 AND MdtrtID = @p1", Str(req["admID"]), Str(req["mdtrt_id"]));
            return Reply(0, "删除" + n + "条费用明细", null);
        }

        /// <summary>
        /// 09010049: the visit's fee totals under the reply's top-level data.
        /// </summary>
        [Service("09010049")]
        private JsonObject SumFees(JsonObject req)
        {
            decimal sum = 0, own = 0, over = 0, pre = 0;
            foreach (JsonNode r in db.Query(
                "SELECT DetItemFeeSumamt, FulamtOwnpayAmt, OverlmtAmt, PreselfpayAmt FROM BS_MedInsuFeeDetail WHERE Adm_Dr = @p0 AND MdtrtID = @p1",
                Str(req["admID"]), Str(req["mdtrt_id"])))
            {
                sum += Dec(r["DetItemFeeSumamt"]);
                own += Dec(r["FulamtOwnpayAmt"]);
                over += Dec(r["OverlmtAmt"]);
                pre += Dec(r["PreselfpayAmt"]);
            }
            JsonObject reply = Reply(0, "成功", null);
            reply["data"] = new JsonObject
            {
                ["Sumamt"] = Math.Round(sum, 2), ["FullOwnPayAmount"] = Math.Round(own, 2),
                ["OverLimitAmount"] = Math.Round(over, 2), ["PreSelfPayAmount"] = Math.Round(pre, 2)
            };
            return reply;
        }

        /// <summary>
        /// 09010051: stores a settlement (the center's setlinfo plus the visit's fields).
        /// </summary>
        [Service("09010051")]
        private JsonObject SaveSettlement(JsonObject req)
        {
            JsonObject p = Param0(req);
            if (Str(p["setl_id"]) == "")
                return Reply(-1, "结算ID(setl_id)不能为空", null);
            var cols = new Dictionary<string, object>
            {
                ["Hospital_Dr"] = Str(p["HospitalDr"]), ["Interface_Dr"] = Str(p["interfaceDr"]), ["Adm_Dr"] = Str(p["admID"]),
                ["AdmType"] = Str(p["admType"]), ["Bill_Dr"] = Str(p["billID"]), ["Record_Dr"] = Str(p["recordID"]),
                ["SettlementID"] = Str(p["setl_id"]), ["MdtrtID"] = Str(p["mdtrt_id"]), ["PersonnelNO"] = Str(p["psn_no"]),
                ["PatientName"] = Str(p["psn_name"]), ["InsuranceType"] = Str(p["insutype"]), ["PersonType"] = Str(p["psn_type"]),
                ["MedicalType"] = Str(p["med_type"]), ["SettlementTime"] = Str(p["setl_time"]),
                ["ClearingOrgan"] = Str(p["clr_optins"]), ["ClearingWay"] = Str(p["clr_way"]), ["ClearingType"] = Str(p["clr_type"]),
                ["InsuranceAreaCode"] = Str(p["insuplc_admdvs"]), ["insuplc_admdvs"] = Str(p["insuplc_admdvs"]),
                ["ValidFlag"] = Str(p["ValidFlag"]), ["BillType"] = Str(p["BillType"]), ["ConfirmFlag"] = Str(p["ConfirmFlag"]),
                ["MSGID"] = First(p, "msgid", "MSGID"), ["OccurTime"] = First(p, "OccurTime") == "" ? Now() : Str(p["OccurTime"]),
                ["HospitalizationsDays"] = Str(p["HospitalizationsDays"]), ["HospitalizationsTimes"] = Str(p["HospitalizationsTimes"]),
                ["HISAdmTime"] = Str(p["HISAdmTime"]), ["HISDischargeTime"] = Str(p["HISDischargeTime"]),
                ["ExpContent"] = Str(p["ExpContent"]), ["UpdateUserID"] = Str(p["updateUserID"])
            };
            foreach (var (column, key) in new[] {
                ("Sumamt", "medfee_sumamt"), ("OwnPayAmount", "fulamt_ownpay_amt"), ("OverLimitAmount", "overlmt_selfpay"),
                ("PreSelfPayAmount", "preselfpay_amt"), ("InPolicyRangeAmount", "inscp_scp_amt"), ("HealthInsurancePay", "hifp_pay"),
                ("CivilserviceAllowancePay", "cvlserv_pay"), ("SeriousIllnessPay", "hifmi_pay"), ("LargeExpensesSupplementPay", "hifob_pay"),
                ("EnterpriseSupplementPay", "hifes_pay"), ("MedicalAssistPay", "maf_pay"), ("HospitalPartAmount", "hosp_part_amt"),
                ("OtherPay", "oth_pay"), ("FundPaySumamt", "fund_pay_sumamt"), ("PersonPaySumamt", "psn_part_amt"),
                ("PersonCashPay", "psn_cash_pay"), ("AccountPaySumamt", "acct_pay"), ("AccountMutualAidAmount", "acct_mulaid_pay"), ("Balance", "balc") })
                cols[column] = Dec(p[key]);
            return Reply(0, "保存结算成功", new JsonObject { ["ID"] = InsertRow(db, "BS_MedInsuSettlement", cols) });
        }

        /// <summary>
        /// 09010052: cancels a valid settlement: the row turns invalid and a reversing row
        /// (BillType -1, ValidFlag 0, same SettlementID) is added; one not held is refused.
        /// </summary>
        [Service("09010052")]
        private JsonObject CancelSettlement(JsonObject req)
        {
            JsonObject p = Param0(req);
            object id = db.Scalar(
                "SELECT ID FROM BS_MedInsuSettlement WHERE Hospital_Dr = @p0 AND Adm_Dr = @p1 AND MdtrtID = @p2 AND SettlementID = @p3" +
                " AND BillType = 1 AND ValidFlag = 1 ORDER BY ID DESC LIMIT 1",
                Str(p["HospitalDr"]), Str(p["admID"]), Str(p["mdtrt_id"]), Str(p["setl_id"]));
            if (id == null)
                return Reply(-1, "云平台未找到有效的结算信息[" + Str(p["setl_id"]) + "]", null);
            List<string> columns = db.Query("SELECT name FROM pragma_table_xinfo('BS_MedInsuSettlement') WHERE hidden = 0 AND name <> 'ID'")
                .Select(r => Str(r["name"])).ToList();
            var changed = new Dictionary<string, string> { ["BillType"] = "-1", ["ValidFlag"] = "0", ["MSGID"] = "@p1", ["OccurTime"] = "@p2", ["UpdateUserID"] = "@p3" };
            string picked = string.Join(", ", columns.Select(c => changed.TryGetValue(c, out string v) ? v : c));
            db.Exec("UPDATE BS_MedInsuSettlement SET ValidFlag = 0 WHERE ID = @p0", id);
            db.Exec("INSERT INTO BS_MedInsuSettlement (" + string.Join(", ", columns) + ") SELECT " + picked + " FROM BS_MedInsuSettlement WHERE ID = @p0",
                id, Str(p["msgid"]), First(p, "OccurTime") == "" ? Now() : Str(p["OccurTime"]), Str(p["updateUserID"]));
            return Reply(0, "取消结算成功", null);
        }

        /// <summary>
        /// 09010055: the center's settlement output with the coded fields of setlinfo named from
        /// the interface's dictionaries. A success carries no errorCode: the caller takes any
        /// errorCode as a failure.
        /// </summary>
        [Service("09010055")]
        private JsonObject NameSettlementCodes(JsonObject req)
        {
            JsonObject p = Param0(req);
            if (p["output"] is not JsonObject output)
                return Reply(-1, "output不能为空", null);
            JsonObject converted = (JsonObject)output.DeepClone();
            if (converted["setlinfo"] is JsonObject setlinfo)
            {
                foreach (string key in setlinfo.Select(kv => kv.Key).ToList())
                {
                    object name = db.Scalar(
                        "SELECT B.Descripts FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID = B.HBDictionary_Dr" +
                        " WHERE A.Interface_Dr = @p0 AND A.InsuCode = @p1 AND B.Code = @p2",
                        Str(p["interfaceDr"]), key, Str(setlinfo[key]));
                    if (name != null)
                        setlinfo[key] = (string)name;
                }
            }
            return new JsonObject { ["output"] = converted };
        }

        /// <summary>
        /// 09010056: stores the settlement's fund details.
        /// </summary>
        [Service("09010056")]
        private JsonObject SaveSettlementDetail(JsonObject req)
        {
            JsonObject p = Param0(req);
            if (Str(p["SettlementID"]) == "")
                return Reply(-1, "结算ID(SettlementID)不能为空", null);
            foreach (JsonObject d in (p["setldetail"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                InsertRow(db, "BS_MedInsuSettlementDetail", new Dictionary<string, object>
                {
                    ["Hospital_Dr"] = Str(p["HospitalDr"]), ["Interface_Dr"] = Str(p["InterfaceDr"]), ["Adm_Dr"] = Str(p["AdmID"]),
                    ["MdtrtID"] = Str(p["MdtrtID"]), ["SettlementID"] = Str(p["SettlementID"]), ["FundPayType"] = Str(d["fund_pay_type"]),
                    ["FundPayTypeName"] = Str(d["fund_pay_type_name"]), ["InscpScpAmt"] = Dec(d["inscp_scp_amt"]),
                    ["FundPayamt"] = Dec(d["fund_payamt"]), ["UpdateUserID"] = Str(p["updateUserID"]), ["OccurTime"] = Now()
                });
            return Reply(0, "保存结算明细成功", null);
        }
    }
}
