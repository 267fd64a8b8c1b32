// Stand-in for the insurance center's settlement rule, shared by the outpatient (2206/2207)
// and inpatient (2303/2304) settlements and the mobile-pay orders. The rule:
// - medfee_sumamt is the sum of det_item_fee_sumamt over the visit's valid fee lines (CT_FeeDetail);
// - the pooled fund pays 70% of it for employees (insutype 310) and 50% for everyone else,
//   rounded to the cent (hifp_pay = fund_pay_sumamt);
// - when acct_used_flag is "1" the personal account pays the rest up to its balance (acct_pay);
// - the person pays what is left in cash (psn_cash_pay); no other fund and no hospital share.
// A pre-settlement only computes; a settlement also stores CT_Setl and takes acct_pay off the
// balance, and its cancel puts it back.
using System.Globalization;
using System.Text.Json.Nodes;

namespace Hosts
{
    static class Settlement
    {
        /// <summary>
        /// The setlinfo of the visit's valid fee lines by the rule above; throws when the visit
        /// is not a valid one.
        /// </summary>
        public static JsonObject Compute(Store db, string mdtrtId, string acctUsedFlag)
        {
            JsonArray visits = db.Query(
                "SELECT m.psn_no, m.insutype, m.med_type, m.mdtrt_cert_type, m.insuplc_admdvs, p.psn_name, p.psn_cert_type, p.certno, p.gend, p.naty, p.brdy," +
                " i.psn_type, i.cvlserv_flag, i.balc FROM CT_Mdtrt m JOIN CT_Person p ON p.psn_no = m.psn_no" +
                " LEFT JOIN CT_InsuInfo i ON i.psn_no = m.psn_no AND i.insutype = m.insutype WHERE m.mdtrt_id = @p0 AND m.vali_flag = 1",
                mdtrtId);
            if (visits.Count == 0)
                throw new InvalidOperationException("不存在有效的就诊登记信息[" + mdtrtId + "]");
            JsonObject v = (JsonObject)visits[0];
            decimal sum = Convert.ToDecimal(db.Scalar(
                "SELECT ifnull(sum(det_item_fee_sumamt), 0) FROM CT_FeeDetail WHERE mdtrt_id = @p0 AND vali_flag = 1", mdtrtId));
            decimal balance = v["balc"] == null ? 0 : Convert.ToDecimal(Iris.Str(v["balc"]), CultureInfo.InvariantCulture);
            decimal fund = Math.Round(sum * (Iris.Str(v["insutype"]) == "310" ? 0.7m : 0.5m), 2, MidpointRounding.AwayFromZero);
            decimal acct = acctUsedFlag == "1" ? Math.Min(balance, sum - fund) : 0;
            decimal cash = sum - fund - acct;
            return new JsonObject
            {
                ["mdtrt_id"] = mdtrtId,
                ["psn_no"] = Iris.Str(v["psn_no"]),
                ["psn_name"] = Iris.Str(v["psn_name"]),
                ["psn_cert_type"] = Iris.Str(v["psn_cert_type"]),
                ["certno"] = Iris.Str(v["certno"]),
                ["gend"] = Iris.Str(v["gend"]),
                ["naty"] = Iris.Str(v["naty"]),
                ["brdy"] = Iris.Str(v["brdy"]),
                ["insutype"] = Iris.Str(v["insutype"]),
                ["psn_type"] = Iris.Str(v["psn_type"]),
                ["cvlserv_flag"] = Iris.Str(v["cvlserv_flag"]),
                ["med_type"] = Iris.Str(v["med_type"]),
                ["mdtrt_cert_type"] = Iris.Str(v["mdtrt_cert_type"]),
                ["medfee_sumamt"] = sum,
                ["fulamt_ownpay_amt"] = 0m,
                ["overlmt_selfpay"] = 0m,
                ["preselfpay_amt"] = 0m,
                ["inscp_scp_amt"] = sum,
                ["act_pay_dedc"] = 0m,
                ["hifp_pay"] = fund,
                ["pool_prop_selfpay"] = Iris.Str(v["insutype"]) == "310" ? 0.7m : 0.5m,
                ["cvlserv_pay"] = 0m,
                ["hifes_pay"] = 0m,
                ["hifmi_pay"] = 0m,
                ["hifob_pay"] = 0m,
                ["maf_pay"] = 0m,
                ["oth_pay"] = 0m,
                ["fund_pay_sumamt"] = fund,
                ["psn_part_amt"] = sum - fund,
                ["acct_pay"] = acct,
                ["psn_cash_pay"] = cash,
                ["hosp_part_amt"] = 0m,
                ["balc"] = balance - acct,
                ["acct_mulaid_pay"] = 0m
            };
        }

        /// <summary>
        /// Settles the visit: stores CT_Setl under a new setl_id, charges the account and returns
        /// {setlinfo, setldetail}.
        /// </summary>
        public static JsonObject Settle(Store db, string mdtrtId, string acctUsedFlag, string infno)
        {
            JsonObject setlinfo = Compute(db, mdtrtId, acctUsedFlag);
            DateTime now = DateTime.Now;
            string setlId = now.ToString("yyyyMMdd") + db.Next("setl_id").ToString("D10");
            setlinfo["setl_id"] = setlId;
            setlinfo["setl_time"] = now.ToString("yyyy-MM-dd HH:mm:ss");
            // The insurance place is not a setlinfo field (the library adds its own beside it).
            string insuplcAdmdvs = (string)db.Scalar("SELECT insuplc_admdvs FROM CT_Mdtrt WHERE mdtrt_id = @p0", mdtrtId);
            setlinfo["clr_optins"] = insuplcAdmdvs;
            setlinfo["clr_way"] = "1";
            setlinfo["clr_type"] = Iris.Str(setlinfo["med_type"]);
            db.Exec(
                "INSERT INTO CT_Setl (setl_id, mdtrt_id, psn_no, infno, insutype, med_type, insuplc_admdvs, setl_time, medfee_sumamt, hifp_pay, fund_pay_sumamt, acct_pay, psn_cash_pay, balc, setlinfo)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                setlId, mdtrtId, Iris.Str(setlinfo["psn_no"]), infno, Iris.Str(setlinfo["insutype"]), Iris.Str(setlinfo["med_type"]),
                insuplcAdmdvs, Iris.Str(setlinfo["setl_time"]), (decimal)setlinfo["medfee_sumamt"], (decimal)setlinfo["hifp_pay"],
                (decimal)setlinfo["fund_pay_sumamt"], (decimal)setlinfo["acct_pay"], (decimal)setlinfo["psn_cash_pay"], (decimal)setlinfo["balc"],
                setlinfo.ToJsonString(Iris.Json));
            db.Exec("UPDATE CT_InsuInfo SET balc = balc - @p0 WHERE psn_no = @p1 AND insutype = @p2",
                (decimal)setlinfo["acct_pay"], Iris.Str(setlinfo["psn_no"]), Iris.Str(setlinfo["insutype"]));
            JsonArray setldetail = new JsonArray
            {
                new JsonObject { ["fund_pay_type"] = "310100", ["inscp_scp_amt"] = setlinfo["medfee_sumamt"].DeepClone(), ["fund_payamt"] = setlinfo["hifp_pay"].DeepClone(), ["fund_pay_type_name"] = "统筹基金" }
            };
            return new JsonObject { ["setlinfo"] = setlinfo, ["setldetail"] = setldetail };
        }

        /// <summary>
        /// Cancels a valid settlement of the visit and gives the account back what it paid;
        /// throws when the center holds no such settlement.
        /// </summary>
        public static JsonObject Cancel(Store db, string mdtrtId, string setlId)
        {
            JsonArray rows = db.Query("SELECT psn_no, insutype, acct_pay FROM CT_Setl WHERE setl_id = @p0 AND mdtrt_id = @p1 AND vali_flag = 1", setlId, mdtrtId);
            if (rows.Count == 0)
                throw new InvalidOperationException("获取到的就诊信息为无效状态，结算信息[" + setlId + "]不存在或已撤销");
            JsonObject row = (JsonObject)rows[0];
            db.Exec("UPDATE CT_Setl SET vali_flag = 0 WHERE setl_id = @p0", setlId);
            db.Exec("UPDATE CT_InsuInfo SET balc = balc + @p0 WHERE psn_no = @p1 AND insutype = @p2",
                Convert.ToDecimal(Iris.Str(row["acct_pay"]), CultureInfo.InvariantCulture), Iris.Str(row["psn_no"]), Iris.Str(row["insutype"]));
            return new JsonObject { ["setlinfo"] = new JsonObject { ["setl_id"] = setlId, ["mdtrt_id"] = mdtrtId } };
        }
    }
}
