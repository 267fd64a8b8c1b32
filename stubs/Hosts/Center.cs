// Stand-in for the national insurance center DordaVik calls on POST /center: the envelope
// {infno, msgid, ..., fixmedins_code, sign_no, input:{...}} in, {infcode, err_msg, refmsg_time,
// output} out. Every call is recorded in CT_Transaction (and in the platform's log, CenterClearing.cs).
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Center
    {
        /// <summary>
        /// Thrown by a transaction to refuse the call with infcode -1 and this message.
        /// </summary>
        class Refusal : Exception
        {
            public Refusal(string message) : base(message)
            {
            }
        }

        private readonly Store db;

        /// <summary>
        /// input.data of the envelope, or an empty object.
        /// </summary>
        private static JsonObject Data(JsonObject env)
        {
            return (env["input"] as JsonObject)?["data"] as JsonObject ?? new JsonObject();
        }

        /// <summary>
        /// Keeps a fee line of the visit (CT_FeeDetail) with the amount given, all of it within the
        /// policy range, and returns the center's answer for the line; a serial number already
        /// held is refused.
        /// </summary>
        private JsonObject AddFeeLine(string mdtrtId, JsonObject line, decimal sum, string medChrgitmType)
        {
            string sn = Iris.Str(line["feedetl_sn"]);
            if ((long)db.Scalar("SELECT count(*) FROM CT_FeeDetail WHERE mdtrt_id = @p0 AND feedetl_sn = @p1 AND vali_flag = 1", mdtrtId, sn) > 0)
                throw new Refusal("费用明细流水号[" + sn + "]已上传");
            decimal cnt = Iris.Dec(line["cnt"]), pric = Iris.Dec(line["pric"]);
            db.Exec(
                "INSERT INTO CT_FeeDetail (mdtrt_id, psn_no, feedetl_sn, chrg_bchno, med_list_codg, medins_list_codg, med_type, cnt, pric, det_item_fee_sumamt, fee_ocur_time, input)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                mdtrtId, Iris.Str(line["psn_no"]), sn, Iris.Str(line["chrg_bchno"]), Iris.Str(line["med_list_codg"]), Iris.Str(line["medins_list_codg"]),
                Iris.Str(line["med_type"]), cnt, pric, sum, Iris.Str(line["fee_ocur_time"]), line.ToJsonString(Iris.Json));
            return new JsonObject
            {
                ["feedetl_sn"] = sn, ["det_item_fee_sumamt"] = sum, ["cnt"] = cnt, ["pric"] = pric, ["pric_uplmt_amt"] = pric,
                ["selfpay_prop"] = 0m, ["fulamt_ownpay_amt"] = 0m, ["overlmt_amt"] = 0m, ["preselfpay_amt"] = 0m, ["inscp_scp_amt"] = sum,
                ["chrgitm_lv"] = "01", ["med_chrgitm_type"] = medChrgitmType, ["bas_medn_flag"] = "0", ["hi_nego_drug_flag"] = "0",
                ["chld_medc_flag"] = "0", ["list_sp_item_flag"] = "0", ["lmt_used_flag"] = "0", ["drt_reim_flag"] = "0", ["memo"] = ""
            };
        }

        /// <summary>
        /// infno → handler returning the output object.
        /// </summary>
        private readonly Dictionary<string, Func<JsonObject, JsonObject>> services = new Dictionary<string, Func<JsonObject, JsonObject>>();

        public Center(Store db)
        {
            this.db = db;
            ServiceAttribute.Register(this, services);
        }

        public JsonObject Handle(JsonObject env)
        {
            string infno = Iris.Str(env["infno"]);
            int infcode = 0;
            string errMsg = "";
            JsonObject output = null;
            if (!services.TryGetValue(infno, out Func<JsonObject, JsonObject> service))
            {
                infcode = -1;
                errMsg = "unsupported infno " + infno;
            }
            else
            {
                try
                {
                    output = service(env);
                }
                catch (Exception e)
                {
                    infcode = -1;
                    errMsg = e.Message;
                }
            }
            string refmsgTime = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            JsonObject reply = new JsonObject
            {
                ["infcode"] = infcode,
                ["err_msg"] = errMsg,
                ["refmsg_time"] = refmsgTime,
                ["output"] = output ?? new JsonObject()
            };
            db.Exec(
                "INSERT INTO CT_Transaction (infno, msgid, fixmedins_code, opter, inf_time, input, infcode, reply, refmsg_time)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                infno, Iris.Str(env["msgid"]), Iris.Str(env["fixmedins_code"]), Iris.Str(env["opter"]), Iris.Str(env["inf_time"]),
                Iris.Str(env["input"]), infcode, reply.ToJsonString(Iris.Json), refmsgTime);
            LogOnPlatform(env, infcode, reply);
            return reply;
        }

        /// <summary>
        /// 9001 sign-in: a known institution and a non-empty operator get a new sign number.
        /// </summary>
        [Service("9001")]
        private JsonObject SignIn(JsonObject env)
        {
            JsonObject signIn = (env["input"] as JsonObject)?["signIn"] as JsonObject;
            string opterNo = Iris.Str(signIn?["opter_no"]);
            string fixmedinsCode = Iris.Str(env["fixmedins_code"]);
            if (opterNo == "")
                throw new Refusal("签到失败：操作员编号opter_no不能为空");
            if ((long)db.Scalar("SELECT count(*) FROM CT_Institution WHERE fixmedins_code = @p0", fixmedinsCode) == 0)
                throw new Refusal("签到失败：定点医药机构[" + fixmedinsCode + "]不存在");

            long n = db.Next("sign_no");
            DateTime now = DateTime.Now;
            string signNo = now.ToString("yyyyMMdd") + n.ToString("D12");
            string signTime = now.ToString("yyyy-MM-dd HH:mm:ss");
            db.Exec(
                "INSERT INTO CT_SignIn (sign_no, fixmedins_code, opter_no, mac, ip, sign_time) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                signNo, fixmedinsCode, opterNo, Iris.Str(signIn["mac"]), Iris.Str(signIn["ip"]), signTime);
            return new JsonObject
            {
                ["signinoutb"] = new JsonObject { ["sign_time"] = signTime, ["sign_no"] = signNo }
            };
        }
    }
}
