// Stand-in for the insurance center's inpatient transactions: admission (2401) opens a visit
// with a new mdtrt_id, discharge (2402) records it, fee lines (2301) are kept and answered line
// by line, pre-settlement (2303) and settlement (2304) follow Settlement.cs's rule on the
// visit's stored lines, and the cancels (2404 admission, 2405 discharge, 2302 fee lines, 2305
// settlement) undo what they name and refuse what the center does not hold.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Center
    {
        private static JsonObject InputData(JsonObject env)
        {
            JsonObject input = env["input"] as JsonObject ?? new JsonObject();
            return input["data"] as JsonObject ?? input;
        }

        /// <summary>
        /// The valid inpatient visit; refused when the center holds none.
        /// </summary>
        private JsonObject InpatientVisit(string mdtrtId, string psnNo)
        {
            JsonArray rows = db.Query("SELECT * FROM CT_Mdtrt WHERE mdtrt_id = @p0 AND kind = 'I' AND vali_flag = 1", mdtrtId);
            if (rows.Count == 0 || (psnNo != "" && Iris.Str(rows[0]["psn_no"]) != psnNo))
                throw new Refusal("不存在有效的就诊登记信息[" + mdtrtId + "]");
            return (JsonObject)rows[0];
        }

        private bool Settled(string mdtrtId)
        {
            return (long)db.Scalar("SELECT count(*) FROM CT_Setl WHERE mdtrt_id = @p0 AND vali_flag = 1", mdtrtId) > 0;
        }

        /// <summary>
        /// 2401: opens an inpatient visit for an insured person who has no open one here.
        /// </summary>
        [Service("2401")]
        private JsonObject Admit(JsonObject env)
        {
            JsonObject m = (env["input"] as JsonObject)?["mdtrtinfo"] as JsonObject ?? throw new Refusal("入院登记信息mdtrtinfo不能为空");
            string psnNo = Iris.Str(m["psn_no"]), insutype = Iris.Str(m["insutype"]), fixmedins = Iris.Str(env["fixmedins_code"]);
            JsonArray insu = db.Query("SELECT insuplc_admdvs FROM CT_InsuInfo WHERE psn_no = @p0 AND insutype = @p1 AND psn_insu_stas = '1'", psnNo, insutype);
            if (insu.Count == 0)
                throw new Refusal("人员[" + psnNo + "]没有险种[" + insutype + "]的有效参保信息");
            if ((long)db.Scalar("SELECT count(*) FROM CT_Mdtrt WHERE psn_no = @p0 AND fixmedins_code = @p1 AND kind = 'I' AND vali_flag = 1 AND dscg_flag = 0",
                psnNo, fixmedins) > 0)
                throw new Refusal("人员[" + psnNo + "]在本机构已有未出院的住院登记");
            string mdtrtId = (string)db.Scalar("SELECT admdvs FROM CT_Institution WHERE fixmedins_code = @p0", fixmedins)
                + db.Next("mdtrt_id").ToString("D12");
            db.Exec(
                "INSERT INTO CT_Mdtrt (mdtrt_id, kind, psn_no, fixmedins_code, insutype, med_type, begntime, ipt_otp_no, mdtrt_cert_type, mdtrt_cert_no," +
                " dept_code, dept_name, atddr_no, dr_name, dise_codg, dise_name, insuplc_admdvs, input)" +
                " VALUES (@p0, 'I', @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)",
                mdtrtId, psnNo, fixmedins, insutype, Iris.Str(m["med_type"]), Iris.Str(m["begntime"]), Iris.Str(m["ipt_no"]),
                Iris.Str(m["mdtrt_cert_type"]), Iris.Str(m["mdtrt_cert_no"]), Iris.Str(m["adm_dept_codg"]), Iris.Str(m["adm_dept_name"]),
                Iris.Str(m["atddr_no"]), Iris.Str(m["chfpdr_name"]), Iris.Str(m["dise_codg"]), Iris.Str(m["dise_name"]),
                Iris.Str(insu[0]["insuplc_admdvs"]), env["input"].ToJsonString(Iris.Json));
            return new JsonObject { ["result"] = new JsonObject { ["mdtrt_id"] = mdtrtId, ["psn_no"] = psnNo, ["ipt_otp_no"] = Iris.Str(m["ipt_no"]) } };
        }

        /// <summary>
        /// 2402: the discharge of a visit not yet discharged.
        /// </summary>
        [Service("2402")]
        private JsonObject Discharge(JsonObject env)
        {
            JsonObject d = (env["input"] as JsonObject)?["dscginfo"] as JsonObject ?? throw new Refusal("出院信息dscginfo不能为空");
            JsonObject visit = InpatientVisit(Iris.Str(d["mdtrt_id"]), Iris.Str(d["psn_no"]));
            if (Iris.Str(visit["dscg_flag"]) == "1")
                throw new Refusal("就诊[" + Iris.Str(d["mdtrt_id"]) + "]已办理出院登记");
            db.Exec("UPDATE CT_Mdtrt SET dscg_flag = 1, endtime = @p0 WHERE mdtrt_id = @p1",
                Iris.Str(d["endtime"]) != "" ? Iris.Str(d["endtime"]) : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Iris.Str(d["mdtrt_id"]));
            return new JsonObject();
        }

        /// <summary>
        /// 2404: cancels an admission that has neither a discharge nor a settlement.
        /// </summary>
        [Service("2404")]
        private JsonObject CancelAdmission(JsonObject env)
        {
            JsonObject data = InputData(env);
            string mdtrtId = Iris.Str(data["mdtrt_id"]);
            JsonObject visit = InpatientVisit(mdtrtId, Iris.Str(data["psn_no"]));
            if (Iris.Str(visit["dscg_flag"]) == "1")
                throw new Refusal("就诊[" + mdtrtId + "]已办理出院登记，请先撤销出院");
            db.Exec("UPDATE CT_Mdtrt SET vali_flag = 0 WHERE mdtrt_id = @p0", mdtrtId);
            return new JsonObject();
        }

        /// <summary>
        /// 2405: cancels the discharge of a visit that is not settled.
        /// </summary>
        [Service("2405")]
        private JsonObject CancelDischarge(JsonObject env)
        {
            JsonObject data = InputData(env);
            string mdtrtId = Iris.Str(data["mdtrt_id"]);
            JsonObject visit = InpatientVisit(mdtrtId, Iris.Str(data["psn_no"]));
            if (Iris.Str(visit["dscg_flag"]) != "1")
                throw new Refusal("就诊[" + mdtrtId + "]未办理出院登记");
            if (Settled(mdtrtId))
                throw new Refusal("就诊[" + mdtrtId + "]已结算，请先撤销结算");
            db.Exec("UPDATE CT_Mdtrt SET dscg_flag = 0, endtime = NULL WHERE mdtrt_id = @p0", mdtrtId);
            return new JsonObject();
        }

        /// <summary>
        /// 2301: keeps the fee lines of unsettled visits; each line's amount is cnt × pric to the
        /// cent, all of it within the policy range; a serial number already held is refused.
        /// </summary>
        [Service("2301")]
        private JsonObject UploadInpatientFees(JsonObject env)
        {
            JsonArray lines = (env["input"] as JsonObject)?["feedetail"] as JsonArray ?? throw new Refusal("费用明细feedetail不能为空");
            JsonArray result = new JsonArray();
            foreach (JsonObject f in lines.OfType<JsonObject>())
            {
                string mdtrtId = Iris.Str(f["mdtrt_id"]);
                InpatientVisit(mdtrtId, Iris.Str(f["psn_no"]));
                if (Settled(mdtrtId))
                    throw new Refusal("就诊[" + mdtrtId + "]已结算，不能上传费用");
                decimal amount = Math.Round(Iris.Dec(f["cnt"]) * Iris.Dec(f["pric"]), 2, MidpointRounding.AwayFromZero);
                result.Add(AddFeeLine(mdtrtId, f, amount, ""));
            }
            return new JsonObject { ["result"] = result };
        }

        /// <summary>
        /// 2302: withdraws a fee line of an unsettled visit, or all of them for serial "0000";
        /// refused when there is nothing to withdraw.
        /// </summary>
        [Service("2302")]
        private JsonObject CancelInpatientFees(JsonObject env)
        {
            JsonArray items = (env["input"] as JsonObject)?["data"] as JsonArray ?? throw new Refusal("data不能为空");
            foreach (JsonObject d in items.OfType<JsonObject>())
            {
                string mdtrtId = Iris.Str(d["mdtrt_id"]), sn = Iris.Str(d["feedetl_sn"]);
                InpatientVisit(mdtrtId, Iris.Str(d["psn_no"]));
                if (Settled(mdtrtId))
                    throw new Refusal("就诊[" + mdtrtId + "]已结算，不能撤销费用");
                if (db.Exec("UPDATE CT_FeeDetail SET vali_flag = 0 WHERE mdtrt_id = @p0 AND (@p1 = '0000' OR feedetl_sn = @p1) AND vali_flag = 1", mdtrtId, sn) == 0)
                    throw new Refusal("就诊[" + mdtrtId + "]没有可撤销的费用明细[" + sn + "]");
            }
            return new JsonObject();
        }

        /// <summary>
        /// The settlement input (2303/2304) checked against the visit: same person and a total
        /// equal to the visit's stored fee lines.
        /// </summary>
        private JsonObject CheckSettlementInput(JsonObject data, JsonObject visit)
        {
            JsonObject setlinfo = Settlement.Compute(db, Iris.Str(data["mdtrt_id"]), Iris.Str(data["acct_used_flag"]));
            if (Iris.Dec(data["medfee_sumamt"]) != (decimal)setlinfo["medfee_sumamt"])
                throw new Refusal("医疗费总额[" + Iris.Str(data["medfee_sumamt"]) + "]与中心费用明细合计[" + Iris.Str(setlinfo["medfee_sumamt"]) + "]不符");
            if (Settled(Iris.Str(visit["mdtrt_id"])))
                throw new Refusal("就诊[" + Iris.Str(visit["mdtrt_id"]) + "]已结算");
            return setlinfo;
        }

        /// <summary>
        /// 2303: the pre-settlement of the visit's fee lines; nothing is kept.
        /// </summary>
        [Service("2303")]
        private JsonObject PreSettleInpatient(JsonObject env)
        {
            JsonObject data = InputData(env);
            JsonObject visit = InpatientVisit(Iris.Str(data["mdtrt_id"]), Iris.Str(data["psn_no"]));
            return new JsonObject { ["setlinfo"] = CheckSettlementInput(data, visit) };
        }

        /// <summary>
        /// 2304: settles a discharged visit.
        /// </summary>
        [Service("2304")]
        private JsonObject SettleInpatient(JsonObject env)
        {
            JsonObject data = InputData(env);
            JsonObject visit = InpatientVisit(Iris.Str(data["mdtrt_id"]), Iris.Str(data["psn_no"]));
            if (Iris.Str(visit["dscg_flag"]) != "1")
                throw new Refusal("就诊[" + Iris.Str(data["mdtrt_id"]) + "]未办理出院登记，不能结算");
            CheckSettlementInput(data, visit);
            return Settlement.Settle(db, Iris.Str(data["mdtrt_id"]), Iris.Str(data["acct_used_flag"]), "2304");
        }

        /// <summary>
        /// 2305: cancels an inpatient settlement the center holds.
        /// </summary>
        [Service("2305")]
        private JsonObject CancelInpatientSettlement(JsonObject env)
        {
            JsonObject data = InputData(env);
            InpatientVisit(Iris.Str(data["mdtrt_id"]), Iris.Str(data["psn_no"]));
            return Settlement.Cancel(db, Iris.Str(data["mdtrt_id"]), Iris.Str(data["setl_id"]));
        }
    }
}
