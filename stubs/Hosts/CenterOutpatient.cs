// Stand-in for the insurance center's outpatient transactions: registration (2201) and its
// cancel (2202), the visit upload (2203/2203A), fee lines (2204) and their withdrawal (2205),
// pre-settlement (2206), settlement (2207) and its cancel (2208). Visits live in CT_Mdtrt
// (kind 'O'), fee lines in CT_FeeDetail, settlements in CT_Setl by Settlement.cs's rule.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Center
    {
        /// <summary>
        /// The valid outpatient visit of this person; refused when there is none.
        /// </summary>
        private JsonObject OutpatientVisit(string mdtrtId, string psnNo)
        {
            JsonArray rows = db.Query("SELECT * FROM CT_Mdtrt WHERE mdtrt_id = @p0 AND kind = 'O' AND vali_flag = 1", mdtrtId);
            if (rows.Count == 0)
                throw new Refusal("不存在有效的就诊登记信息[" + mdtrtId + "]");
            JsonObject visit = (JsonObject)rows[0];
            if (psnNo != "" && Iris.Str(visit["psn_no"]) != psnNo)
                throw new Refusal("就诊信息[" + mdtrtId + "]不属于人员[" + psnNo + "]");
            return visit;
        }

        /// <summary>
        /// The mdtrt_id of a valid outpatient visit that holds no valid settlement; refused
        /// otherwise with the reason.
        /// </summary>
        private string UnsettledVisit(JsonObject visit, string reason)
        {
            string mdtrtId = Iris.Str(visit["mdtrt_id"]);
            OutpatientVisit(mdtrtId, Iris.Str(visit["psn_no"]));
            if ((long)db.Scalar("SELECT count(*) FROM CT_Setl WHERE mdtrt_id = @p0 AND vali_flag = 1", mdtrtId) > 0)
                throw new Refusal("就诊[" + mdtrtId + "]已结算，" + reason);
            return mdtrtId;
        }

        /// <summary>
        /// 2201: opens an outpatient visit for an insured person under one of their insurance
        /// types → data{mdtrt_id, psn_no, ipt_otp_no}.
        /// </summary>
        [Service("2201")]
        private JsonObject RegisterOutpatient(JsonObject env)
        {
            JsonObject d = Data(env);
            string psnNo = Iris.Str(d["psn_no"]);
            string insutype = Iris.Str(d["insutype"]);
            if ((long)db.Scalar("SELECT count(*) FROM CT_Person WHERE psn_no = @p0", psnNo) == 0)
                throw new Refusal("人员[" + psnNo + "]不存在");
            JsonArray insu = db.Query("SELECT insuplc_admdvs FROM CT_InsuInfo WHERE psn_no = @p0 AND insutype = @p1 AND psn_insu_stas = '1'", psnNo, insutype);
            if (insu.Count == 0)
                throw new Refusal("人员[" + psnNo + "]无有效的险种[" + insutype + "]参保信息");

            string mdtrtId = DateTime.Now.ToString("yyyyMMdd") + db.Next("mdtrt_id").ToString("D10");
            string begntime = Iris.Str(d["begntime"]);
            db.Exec(
                "INSERT INTO CT_Mdtrt (mdtrt_id, kind, psn_no, fixmedins_code, insutype, med_type, begntime, ipt_otp_no, mdtrt_cert_type, mdtrt_cert_no," +
                " dept_code, dept_name, atddr_no, dr_name, insuplc_admdvs, input)" +
                " VALUES (@p0, 'O', @p1, @p2, @p3, '11', @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)",
                mdtrtId, psnNo, Iris.Str(env["fixmedins_code"]), insutype, begntime == "" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : begntime,
                Iris.Str(d["ipt_otp_no"]), Iris.Str(d["mdtrt_cert_type"]), Iris.Str(d["mdtrt_cert_no"]), Iris.Str(d["dept_code"]), Iris.Str(d["dept_name"]),
                Iris.Str(d["atddr_no"]), Iris.Str(d["dr_name"]), Iris.Str(((JsonObject)insu[0])["insuplc_admdvs"]), d.ToJsonString(Iris.Json));
            return new JsonObject
            {
                ["data"] = new JsonObject { ["mdtrt_id"] = mdtrtId, ["psn_no"] = psnNo, ["ipt_otp_no"] = Iris.Str(d["ipt_otp_no"]), ["exp_content"] = "" }
            };
        }

        /// <summary>
        /// 2202: cancels an outpatient visit that holds no valid settlement.
        /// </summary>
        [Service("2202")]
        private JsonObject CancelOutpatient(JsonObject env)
        {
            string mdtrtId = UnsettledVisit(Data(env), "请先撤销结算");
            db.Exec("UPDATE CT_Mdtrt SET vali_flag = 0, endtime = @p1 WHERE mdtrt_id = @p0", mdtrtId, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return new JsonObject();
        }

        /// <summary>
        /// 2203/2203A: mdtrtinfo{mdtrt_id, psn_no, med_type, dise_codg, dise_name, ...} and
        /// diseinfo[] complete the visit with its medical type and main diagnosis.
        /// </summary>
        [Service("2203", "2203A")]
        private JsonObject UploadOutpatientVisit(JsonObject env)
        {
            JsonObject m = (env["input"] as JsonObject)?["mdtrtinfo"] as JsonObject ?? new JsonObject();
            string mdtrtId = Iris.Str(m["mdtrt_id"]);
            OutpatientVisit(mdtrtId, Iris.Str(m["psn_no"]));
            string medType = Iris.Str(m["med_type"]);
            if (medType == "")
                throw new Refusal("医疗类别med_type不能为空");
            string diseCodg = Iris.Str(m["dise_codg"]);
            string diseName = Iris.Str(m["dise_name"]);
            if (diseCodg == "" && (env["input"]?["diseinfo"] as JsonArray)?.FirstOrDefault() is JsonObject dise)
            {
                diseCodg = Iris.Str(dise["diag_code"]);
                diseName = Iris.Str(dise["diag_name"]);
            }
            db.Exec("UPDATE CT_Mdtrt SET med_type = @p1, dise_codg = @p2, dise_name = @p3 WHERE mdtrt_id = @p0", mdtrtId, medType, diseCodg, diseName);
            return new JsonObject();
        }

        /// <summary>
        /// 2204: feedetail[] lines of valid outpatient visits; each line's amount is its own
        /// det_item_fee_sumamt, or cnt × pric when it sends none. → result[] per line.
        /// </summary>
        [Service("2204")]
        private JsonObject UploadOutpatientFees(JsonObject env)
        {
            JsonArray lines = (env["input"] as JsonObject)?["feedetail"] as JsonArray;
            if (lines == null || lines.Count == 0)
                throw new Refusal("费用明细feedetail不能为空");
            JsonArray result = new JsonArray();
            foreach (JsonObject line in lines.OfType<JsonObject>())
            {
                string mdtrtId = UnsettledVisit(line, "不能再上传费用");
                decimal sum = Iris.Str(line["det_item_fee_sumamt"]) == ""
                    ? Math.Round(Iris.Dec(line["cnt"]) * Iris.Dec(line["pric"]), 2, MidpointRounding.AwayFromZero) : Iris.Dec(line["det_item_fee_sumamt"]);
                result.Add(AddFeeLine(mdtrtId, line, sum, Iris.Str(line["med_chrgitm_type"])));
            }
            return new JsonObject { ["result"] = result };
        }

        /// <summary>
        /// 2205: withdraws the visit's fee lines (chrg_bchno "0000": all of them) while it is not
        /// settled.
        /// </summary>
        [Service("2205")]
        private JsonObject WithdrawOutpatientFees(JsonObject env)
        {
            JsonObject d = Data(env);
            string mdtrtId = UnsettledVisit(d, "不能撤销费用");
            string bchno = Iris.Str(d["chrg_bchno"]);
            db.Exec("UPDATE CT_FeeDetail SET vali_flag = 0 WHERE mdtrt_id = @p0 AND (@p1 = '0000' OR chrg_bchno = @p1)", mdtrtId, bchno);
            return new JsonObject();
        }

        /// <summary>
        /// The settlement input of 2206/2207: the visit must be valid and unsettled, and the
        /// medfee_sumamt sent must be the sum of its valid fee lines. A med_type sent becomes
        /// the visit's.
        /// </summary>
        private JsonObject CheckOutpatientSettlement(JsonObject d)
        {
            string mdtrtId = UnsettledVisit(d, "不能重复结算");
            decimal held = Convert.ToDecimal(db.Scalar("SELECT ifnull(sum(det_item_fee_sumamt), 0) FROM CT_FeeDetail WHERE mdtrt_id = @p0 AND vali_flag = 1", mdtrtId));
            if (held == 0)
                throw new Refusal("就诊[" + mdtrtId + "]没有上传费用明细");
            if (Iris.Dec(d["medfee_sumamt"]) != held)
                throw new Refusal("医疗费总额[" + Iris.Str(d["medfee_sumamt"]) + "]与上传的费用明细总额[" + held + "]不符");
            if (Iris.Str(d["med_type"]) != "")
                db.Exec("UPDATE CT_Mdtrt SET med_type = @p1 WHERE mdtrt_id = @p0", mdtrtId, Iris.Str(d["med_type"]));
            return d;
        }

        /// <summary>
        /// 2206: outpatient pre-settlement → setlinfo by the settlement rule; nothing is stored.
        /// </summary>
        [Service("2206")]
        private JsonObject PreSettleOutpatient(JsonObject env)
        {
            JsonObject d = CheckOutpatientSettlement(Data(env));
            return new JsonObject { ["setlinfo"] = Settlement.Compute(db, Iris.Str(d["mdtrt_id"]), Iris.Str(d["acct_used_flag"])) };
        }

        /// <summary>
        /// 2207: outpatient settlement → {setlinfo, setldetail}, stored in CT_Setl.
        /// </summary>
        [Service("2207")]
        private JsonObject SettleOutpatient(JsonObject env)
        {
            JsonObject d = CheckOutpatientSettlement(Data(env));
            return Settlement.Settle(db, Iris.Str(d["mdtrt_id"]), Iris.Str(d["acct_used_flag"]), "2207");
        }

        /// <summary>
        /// 2208: cancels the visit's settlement setl_id.
        /// </summary>
        [Service("2208")]
        private JsonObject CancelOutpatientSettlement(JsonObject env)
        {
            JsonObject d = Data(env);
            return Settlement.Cancel(db, Iris.Str(d["mdtrt_id"]), Iris.Str(d["setl_id"]));
        }
    }
}
