// Stand-in for the HIS visit services (POST /his) shared by the inpatient, outpatient and
// mobile-pay jobs: the patient (05110021), the visit and its diagnoses (05110014) and fee lines
// (05110003) from the HIS_* tables, and what the library writes back: registrations (05110002,
// cancelled by 05110004) in HIS_InsuReg, settlements (05110017-05110020, cancelled by 05110008)
// in HIS_InsuSettle, a settled bill marked paid in HIS_Bill.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class His
    {
        private JsonObject Adm(string admID)
        {
            JsonArray rows = db.Query(
                "SELECT a.*, p.* FROM HIS_Adm a JOIN HIS_Patient p ON p.PatientID = a.Patient_Dr WHERE a.AdmID = @p0", admID);
            return rows.Count == 0 ? null : (JsonObject)rows[0];
        }

        /// <summary>
        /// 05110021: the patient of the admission.
        /// </summary>
        [Service("05110021")]
        private JsonObject PatientBaseInfo(JsonObject req)
        {
            string admID = Str(Param0(req)["admID"]);
            JsonObject a = Adm(admID);
            if (a == null)
                return Reply(-1, "HIS中不存在就诊记录" + admID, null);
            DateTime birth = DateTime.Parse(Str(a["BirthDate"]));
            int age = DateTime.Today.Year - birth.Year - (DateTime.Today.DayOfYear < birth.DayOfYear ? 1 : 0);
            return Reply(0, "成功", new JsonObject
            {
                ["patName"] = Str(a["Name"]), ["patBirthdate"] = Str(a["BirthDate"]), ["patSex"] = Str(a["Gender"]),
                ["Age"] = age.ToString(), ["naty"] = "", ["credNo"] = Str(a["CertNO"]), ["credCode"] = Str(a["CertType"])
            });
        }

        /// <summary>
        /// 05110014: the admission's diagnoses (top-level diseinfo) and visit (mdtrtinfo). An
        /// outpatient visit's diagnoses are OPD; an inpatient's are admission diagnoses (ADD),
        /// except those made on the discharge day, which are discharge diagnoses (DIS).
        /// </summary>
        [Service("05110014")]
        private JsonObject Diagnoses(JsonObject req)
        {
            string admID = Str(Param0(req)["admID"]);
            JsonObject a = Adm(admID);
            if (a == null)
                return Reply(-1, "HIS中不存在就诊记录" + admID, null);
            string discharge = Str(a["DischargeDate"]);
            JsonArray diseinfo = new JsonArray();
            JsonObject admMain = null, dscgMain = null;
            foreach (JsonObject d in db.Query("SELECT * FROM HIS_Diagnosis WHERE Adm_Dr = @p0 ORDER BY ID", admID).OfType<JsonObject>())
            {
                string kind = Str(a["AdmType"]) == "O" ? "OPD"
                    : discharge != "" && string.CompareOrdinal(Str(d["DiagDate"]), discharge.Substring(0, 10)) >= 0 ? "DIS" : "ADD";
                JsonObject row = new JsonObject
                {
                    ["diag_type"] = Str(d["DiagType"]), ["diaTypeCode"] = kind, ["maindiag_flag"] = Str(d["MainFlag"]) == "Y" ? "1" : "0",
                    ["diag_code"] = Str(d["Code"]), ["diag_name"] = Str(d["Name"]), ["diag_dept"] = Str(a["DepName"]),
                    ["dise_dor_no"] = Str(a["DocCode"]), ["dise_dor_name"] = Str(a["DocName"]), ["diag_time"] = Str(d["DiagDate"])
                };
                diseinfo.Add(row);
                if (kind == "DIS" && (dscgMain == null || Str(row["maindiag_flag"]) == "1"))
                    dscgMain = row;
                else if (kind != "DIS" && (admMain == null || Str(row["maindiag_flag"]) == "1"))
                    admMain = row;
            }
            object mdtrtId = db.Scalar("SELECT MdtrtID FROM HIS_InsuReg WHERE Adm_Dr = @p0 AND ValidFlag = 1 ORDER BY ID DESC LIMIT 1", admID);
            JsonObject reply = Reply(0, "成功", null);
            reply["diseinfo"] = diseinfo;
            reply["mdtrtinfo"] = new JsonObject
            {
                ["coner_name"] = Str(a["Name"]), ["tel"] = Str(a["Tel"]), ["begntime"] = Str(a["AdmDate"]), ["ipt_no"] = admID,
                ["medrcdno"] = Str(a["PatientID"]), ["atddr_no"] = Str(a["DocCode"]), ["chfpdr_name"] = Str(a["DocName"]),
                ["adm_diag_dscr"] = Str(admMain?["diag_name"]), ["adm_dept_codg"] = Str(a["DepCode"]), ["adm_dept_name"] = Str(a["DepName"]),
                ["adm_bed"] = Str(a["Bed"]), ["dscg_maindiag_code"] = Str(dscgMain?["diag_code"]), ["dscg_maindiag_name"] = Str(dscgMain?["diag_name"]),
                ["main_cond_dscr"] = Str(admMain?["diag_name"]), ["fpsc_no"] = "", ["matn_type"] = "", ["birctrl_type"] = "", ["latechb_flag"] = "0",
                ["dise_type_code"] = "", ["pret_flag"] = "0", ["mdtrtId"] = (string)mdtrtId ?? "", ["gesoVal"] = "", ["fetts"] = "", ["fetusCnt"] = ""
            };
            return reply;
        }

        /// <summary>
        /// 05110003: the fee lines of the bill (of the whole admission when no bill is given),
        /// under result as an array.
        /// </summary>
        [Service("05110003")]
        private JsonObject FeeLines(JsonObject req)
        {
            JsonObject p = Param0(req);
            string admID = Str(p["admID"]), billID = Str(p["billID"]);
            JsonArray rows = db.Query(
                "SELECT f.ID AS FeeID, f.Adm_Dr AS admID, f.Bill_Dr AS billID, f.ItemCode, f.ItemName, f.ItemType, f.Spec, f.Unit," +
                " f.Price, f.Qty, round(f.Price * f.Qty, 2) AS Amount, f.DeptCode, a.DepName AS DeptName, f.DocCode," +
                " CASE WHEN f.DocCode = a.DocCode THEN a.DocName ELSE '' END AS DocName, f.FeeTime" +
                " FROM HIS_FeeDetail f JOIN HIS_Adm a ON a.AdmID = f.Adm_Dr" +
                " WHERE (@p0 IN ('', '0') OR f.Adm_Dr = @p0) AND (@p1 = '' OR f.Bill_Dr = @p1) ORDER BY f.ID",
                admID, billID);
            if (rows.Count == 0)
                return Reply(-1, "HIS中没有就诊号" + admID + "账单" + billID + "的费用", null);
            JsonObject reply = Reply(0, "成功", null);
            reply["result"] = rows;
            return reply;
        }

        /// <summary>
        /// 05110002: records the registration returned to the HIS for the admission.
        /// </summary>
        [Service("05110002")]
        private JsonObject SaveRegistration(JsonObject req)
        {
            JsonObject p = Param0(req);
            string admID = Str(p["admID"]);
            if (Adm(admID) == null)
                return Reply(-1, "HIS中不存在就诊记录" + admID, null);
            if (Str(p["mdtrt_id"]) == "")
                return Reply(-1, "医保就诊ID(mdtrt_id)不能为空", null);
            JsonObject info = (p["input"] as JsonObject)?["mdtrtinfo"] as JsonObject ?? p["data"] as JsonObject ?? p;
            long id = db.Insert(
                "INSERT INTO HIS_InsuReg (Adm_Dr, Bill_Dr, Interface_Dr, MdtrtID, InsuType, MedType, PsnNo, Content, UpdateTime)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                admID, Str(p["billID"]), Str(p["interfaceDr"]), Str(p["mdtrt_id"]), Str(p["insutype"]) != "" ? Str(p["insutype"]) : Str(info["insutype"]),
                Str(info["med_type"]), Str(info["psn_no"]), p.ToJsonString(Json), Now());
            return Reply(0, "保存成功", new JsonObject { ["ID"] = id });
        }

        /// <summary>
        /// 05110004: cancels the admission's valid registration on that interface.
        /// </summary>
        [Service("05110004")]
        private JsonObject CancelRegistration(JsonObject req)
        {
            JsonObject p = Param0(req);
            int n = db.Exec("UPDATE HIS_InsuReg SET ValidFlag = 0, UpdateTime = @p0 WHERE Adm_Dr = @p1 AND Interface_Dr = @p2 AND ValidFlag = 1",
                Now(), Str(p["admID"]), Str(p["interfaceDr"]));
            if (n == 0)
                return Reply(-1, "HIS中就诊号" + Str(p["admID"]) + "没有有效的医保登记", null);
            return Reply(0, "取消成功", null);
        }

        /// <summary>
        /// 05110017 (2304), 05110018 (2207), 05110019 (2206), 05110020 (2303): records the
        /// settlement returned to the HIS; a settlement (not a pre-settlement) marks the bill
        /// paid. The result is what the HIS books: its record and the amounts to collect.
        /// </summary>
        [Service("05110017", "05110018", "05110019", "05110020")]
        private JsonObject SaveSettlement(JsonObject req)
        {
            string kind = new Dictionary<string, string> { ["05110017"] = "2304", ["05110018"] = "2207", ["05110019"] = "2206", ["05110020"] = "2303" }[Str(req["code"])];
            JsonObject p = Param0(req);
            JsonObject his = p["hisInfo"] as JsonObject ?? p;
            string admID = Str(his["admID"]), billID = Str(his["billID"]);
            if ((admID == "" || admID == "0") && billID != "")
                admID = Convert.ToString(db.Scalar("SELECT Adm_Dr FROM HIS_Bill WHERE BillID = @p0", billID)) ?? "";
            if (Adm(admID) == null)
                return Reply(-1, "HIS中不存在就诊记录" + admID, null);
            JsonObject setl = p["insuPayInfo"] as JsonObject ?? p["settleInfo"] as JsonObject ?? new JsonObject();
            JsonObject sum = p["sumFeeObj"] as JsonObject ?? new JsonObject();
            decimal fund = Iris.Dec(sum["ybAmt"]), acct = Iris.Dec(sum["psnAcctAmt"]), cash = Iris.Dec(sum["psnCashAmt"]), hosp = Iris.Dec(sum["hospAmt"]);
            long id = db.Insert(
                "INSERT INTO HIS_InsuSettle (Adm_Dr, Bill_Dr, Kind, SetlID, MdtrtID, Sumamt, FundPay, AcctPay, CashPay, HospPay, Content, UpdateUserID, UpdateTime)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                admID, billID, kind, Str(setl["setl_id"]), Str(setl["mdtrt_id"]), Iris.Dec(setl["medfee_sumamt"]), fund, acct, cash, hosp,
                p.ToJsonString(Json), Str(p["updateUserID"]), Now());
            bool final = kind == "2304" || kind == "2207";
            if (final)
                db.Exec("UPDATE HIS_Bill SET PayStatus = 'Y' WHERE BillID = @p0", billID);
            return Reply(0, "成功", new JsonObject
            {
                ["hisSetlID"] = id, ["admID"] = admID, ["billID"] = billID, ["medfee_sumamt"] = Iris.Dec(setl["medfee_sumamt"]),
                ["insuPay"] = fund + acct + hosp, ["cashPay"] = cash, ["payStatus"] = final ? "Y" : "N"
            });
        }

        /// <summary>
        /// 05110008: cancels the valid settlements of the bill, or with no bill the one setl_id names,
        /// (and admission, when given) and marks its bill unpaid; refused when there is none.
        /// </summary>
        [Service("05110008")]
        private JsonObject CancelSettlement(JsonObject req)
        {
            JsonObject p = Param0(req);
            string admID = Str(p["admID"]), billID = Str(p["billID"]), setlID = Str(p["setl_id"]);
            int n = db.Exec(
                "UPDATE HIS_InsuSettle SET ValidFlag = 0, UpdateUserID = @p0, UpdateTime = @p1 WHERE (Bill_Dr = @p2 OR @p2 = '' AND SetlID = @p4)" +
                " AND (@p3 IN ('', '0') OR Adm_Dr = @p3) AND Kind IN ('2304', '2207') AND ValidFlag = 1",
                Str(p["updateUserID"]), Now(), billID, admID, setlID);
            if (n == 0)
                return Reply(-1, "HIS中账单" + billID + "没有有效的医保结算", null);
            db.Exec("UPDATE HIS_Bill SET PayStatus = 'N' WHERE BillID = @p0 OR @p0 = '' AND BillID IN (SELECT Bill_Dr FROM HIS_InsuSettle WHERE SetlID = @p1)", billID, setlID);
            return Reply(0, "取消成功", null);
        }
    }
}
