// Stand-in for the mobile-pay service DordaVik calls on POST /mobilepay/<trade code>, in the signed envelope of
// Envelope.cs with the keys of its app in SV_App. 6201 takes the fee lines of a visit at the center
// (a new CT_Mdtrt unless the request names a valid one) and opens an order (MP_Order) with its amounts;
// 6202 pays the order, settling the visit at the center; 6203 refunds the paid order, cancelling
// that settlement (the account part goes back to the balance); 6301 answers the paid order's settlement.
// Amounts follow Settlement.cs, the personal account paying what the fund leaves. A refusal is
// {code:-1, success:false, message}; an answer is the sealed envelope with code 0 and success true.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class MobilePay
    {
        private readonly Store db;

        /// <summary>
        /// Trade code → handler taking the opened request data and returning the reply data.
        /// </summary>
        private readonly Dictionary<string, Func<JsonObject, JsonObject>> services = new Dictionary<string, Func<JsonObject, JsonObject>>();

        public MobilePay(Store db)
        {
            this.db = db;
            ServiceAttribute.Register(this, services);
        }

        public JsonObject Handle(string code, JsonObject req)
        {
            Envelope app = Envelope.ForApp(db, "mobilepay", Iris.Str(req["appId"]));
            if (app == null)
                return Refuse("应用[" + Iris.Str(req["appId"]) + "]不存在");
            if (!services.TryGetValue(code, out Func<JsonObject, JsonObject> service))
                return Refuse("unsupported trade " + code);
            JsonObject data;
            try
            {
                data = app.Open(req) as JsonObject ?? throw new InvalidOperationException("业务数据不是JSON对象");
            }
            catch (InvalidOperationException e)
            {
                return Refuse(e.Message);
            }
            catch (Exception e)
            {
                return Refuse("报文解密失败：" + e.Message);
            }
            try
            {
                return app.Seal(service(data), new JsonObject { ["code"] = 0m, ["success"] = true, ["message"] = "成功" });
            }
            catch (Exception e)
            {
                return Refuse(e.Message);
            }
        }

        private static JsonObject Refuse(string message)
        {
            return new JsonObject { ["code"] = -1, ["success"] = false, ["message"] = message };
        }

        /// <summary>
        /// 6201 fee upload: checks the person and the fee total, stores the lines on the visit and
        /// opens the order with its amounts.
        /// </summary>
        [Service("6201")]
        private JsonObject UploadFees(JsonObject data)
        {
            string idNo = Iris.Str(data["idNo"]);
            JsonArray persons = Iris.Str(data["psnNo"]) != ""
                ? db.Query("SELECT * FROM CT_Person WHERE psn_no = @p0", Iris.Str(data["psnNo"]))
                : db.Query("SELECT * FROM CT_Person WHERE certno = @p0", idNo);
            if (persons.Count == 0)
                throw new InvalidOperationException("未查询到参保人[" + idNo + "]");
            JsonObject person = (JsonObject)persons[0];
            string psnNo = Iris.Str(person["psn_no"]);
            if (Iris.Str(data["userName"]) != Iris.Str(person["psn_name"]))
                throw new InvalidOperationException("姓名与参保人[" + psnNo + "]不符");
            JsonArray insuInfo = db.Query("SELECT insutype, insuplc_admdvs FROM CT_InsuInfo WHERE psn_no = @p0 AND (@p1 = '' OR insutype = @p1) ORDER BY ID",
                psnNo, Iris.Str(data["insutype"]));
            if (insuInfo.Count == 0)
                throw new InvalidOperationException("参保人[" + psnNo + "]无险种[" + Iris.Str(data["insutype"]) + "]的参保信息");
            string insutype = Iris.Str(insuInfo[0]["insutype"]);
            JsonArray fees = data["feedetailList"] as JsonArray;
            if (fees == null || fees.Count == 0)
                throw new InvalidOperationException("费用明细不能为空");

            DateTime now = DateTime.Now;
            string mdtrtId = Iris.Str(data["mdtrtId"]);
            if (mdtrtId == "" || (long)db.Scalar("SELECT count(*) FROM CT_Mdtrt WHERE mdtrt_id = @p0 AND psn_no = @p1 AND vali_flag = 1", mdtrtId, psnNo) == 0)
            {
                mdtrtId = "MP" + NextId("mdtrt_id");
                JsonObject dise = (data["diseinfoList"] as JsonArray)?.FirstOrDefault() as JsonObject ?? new JsonObject();
                db.Exec(
                    "INSERT INTO CT_Mdtrt (mdtrt_id, kind, psn_no, fixmedins_code, insutype, med_type, begntime, ipt_otp_no, mdtrt_cert_type, mdtrt_cert_no," +
                    " dept_code, dept_name, atddr_no, dr_name, dise_codg, dise_name, insuplc_admdvs, input)" +
                    " VALUES (@p0, 'O', @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)",
                    mdtrtId, psnNo, Iris.Str(data["orgCodg"]), insutype, Iris.Str(data["medType"]), now.ToString("yyyy-MM-dd HH:mm:ss"),
                    Iris.Str(data["iptOtpNo"]), Iris.Str(data["mdtrtCertType"]), idNo, Iris.Str(data["deptCode"]), Iris.Str(data["deptName"]),
                    Iris.Str(data["atddrNo"]), Iris.Str(data["drName"]), Iris.Str(dise["diagCode"]), Iris.Str(dise["diagName"]),
                    Iris.Str(insuInfo[0]["insuplc_admdvs"]), data.ToJsonString(Iris.Json));
            }
            foreach (JsonObject fee in fees.OfType<JsonObject>())
                db.Exec(
                    "INSERT INTO CT_FeeDetail (mdtrt_id, psn_no, feedetl_sn, chrg_bchno, med_list_codg, medins_list_codg, med_type, cnt, pric, det_item_fee_sumamt, input)" +
                    " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                    mdtrtId, psnNo, Iris.Str(fee["feedetlSn"]), Iris.Str(data["chrgBchno"]), Iris.Str(fee["medListCodg"]), Iris.Str(fee["medinsListCodg"]),
                    Iris.Str(fee["medType"]), Iris.Dec(fee["cnt"]), Iris.Dec(fee["pric"]), Iris.Dec(fee["detItemFeeSumamt"]), fee.ToJsonString(Iris.Json));

            JsonObject setlinfo = Settlement.Compute(db, mdtrtId, "1");
            if (Iris.Dec(data["medfeeSumamt"]) != (decimal)setlinfo["medfee_sumamt"])
                throw new InvalidOperationException("费用总额[" + Iris.Str(data["medfeeSumamt"]) + "]与明细合计[" + setlinfo["medfee_sumamt"] + "]不符");
            string payOrdId = "ORD" + NextId("pay_ord_id");
            string payToken = Guid.NewGuid().ToString("N");
            db.Exec(
                "INSERT INTO MP_Order (payOrdId, payToken, orgCodg, psn_no, insutype, mdtrt_id, medOrgOrd, chrgBchno, feeType, payAuthNo, ordStas, create_time, input)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, '1', @p10, @p11)",
                payOrdId, payToken, Iris.Str(data["orgCodg"]), psnNo, insutype, mdtrtId, Iris.Str(data["medOrgOrd"]), Iris.Str(data["chrgBchno"]),
                Iris.Str(data["feeType"]), Iris.Str(data["payAuthNo"]), now.ToString("yyyy-MM-dd HH:mm:ss"), data.ToJsonString(Iris.Json));
            JsonObject reply = Amounts(payOrdId, "1", setlinfo);
            reply["payToken"] = payToken;
            reply["extData"] = new JsonObject { ["mdtrtId"] = mdtrtId, ["preSetl"] = setlinfo };
            return reply;
        }

        /// <summary>
        /// 6202 pay order: settles the order's visit at the center and marks the order paid.
        /// </summary>
        [Service("6202")]
        private JsonObject PayOrder(JsonObject data)
        {
            JsonObject order = Order(data);
            if (Iris.Str(order["ordStas"]) == "6")
                throw new InvalidOperationException("订单[" + Iris.Str(order["payOrdId"]) + "]已支付");
            JsonObject settled = Settlement.Settle(db, Iris.Str(order["mdtrt_id"]), "1", "6202");
            JsonObject setlinfo = (JsonObject)settled["setlinfo"];
            db.Exec("UPDATE MP_Order SET ordStas = '6', setl_id = @p1, orgBizSer = @p2, pay_time = @p3 WHERE payOrdId = @p0",
                Iris.Str(order["payOrdId"]), Iris.Str(setlinfo["setl_id"]), Iris.Str(data["orgBizSer"]), Iris.Str(setlinfo["setl_time"]));
            JsonObject reply = Amounts(Iris.Str(order["payOrdId"]), "6", setlinfo);
            // preSetl carries the amounts; the order's id, not the center's, names the settlement.
            JsonObject preSetl = (JsonObject)setlinfo.DeepClone();
            preSetl.Remove("setl_id");
            reply["extData"] = new JsonObject { ["preSetl"] = preSetl, ["setldetail"] = settled["setldetail"].DeepClone() };
            return reply;
        }

        /// <summary>
        /// 6203 refund: cancels the paid order's settlement at the center and marks the order refunded.
        /// </summary>
        [Service("6203")]
        private JsonObject RefundOrder(JsonObject data)
        {
            JsonObject order = Order(data, false);
            if (Iris.Str(order["ordStas"]) == "7")
                throw new InvalidOperationException("订单[" + Iris.Str(order["payOrdId"]) + "]已退款");
            Settlement.Cancel(db, Iris.Str(order["mdtrt_id"]), Iris.Str(order["setl_id"]));
            db.Exec("UPDATE MP_Order SET ordStas = '7' WHERE payOrdId = @p0", Iris.Str(order["payOrdId"]));
            return new JsonObject { ["payOrdId"] = Iris.Str(order["payOrdId"]), ["ordStas"] = "7" };
        }

        /// <summary>
        /// 6301 order query: the paid order's settlement as the center holds it.
        /// </summary>
        [Service("6301")]
        private JsonObject QueryOrder(JsonObject data)
        {
            JsonObject order = Order(data);
            if (Iris.Str(order["setl_id"]) == "")
                throw new InvalidOperationException("订单[" + Iris.Str(order["payOrdId"]) + "]未支付");
            JsonArray setl = db.Query("SELECT setlinfo, vali_flag FROM CT_Setl WHERE setl_id = @p0", Iris.Str(order["setl_id"]));
            JsonObject setlinfo = (JsonObject)JsonNode.Parse(Iris.Str(setl[0]["setlinfo"]));
            setlinfo["ordStas"] = Iris.Str(order["ordStas"]);
            setlinfo["vali_flag"] = Iris.Str(setl[0]["vali_flag"]);
            JsonObject reply = Amounts(Iris.Str(order["payOrdId"]), Iris.Str(order["ordStas"]), setlinfo);
            reply["extData"] = new JsonObject { ["SETLINFO"] = setlinfo };
            return reply;
        }

        /// <summary>
        /// The order the request names by payOrdId and (when byToken) payToken; throws when there is none.
        /// </summary>
        private JsonObject Order(JsonObject data, bool byToken = true)
        {
            string payOrdId = Iris.Str(data["payOrdId"]);
            JsonArray orders = db.Query("SELECT * FROM MP_Order WHERE payOrdId = @p0", payOrdId);
            if (orders.Count == 0)
                throw new InvalidOperationException("订单[" + payOrdId + "]不存在");
            if (byToken && Iris.Str(orders[0]["payToken"]) != Iris.Str(data["payToken"]))
                throw new InvalidOperationException("订单[" + payOrdId + "]的payToken不符");
            return (JsonObject)orders[0];
        }

        private static JsonObject Amounts(string payOrdId, string ordStas, JsonObject setlinfo)
        {
            return new JsonObject
            {
                ["payOrdId"] = payOrdId,
                ["ordStas"] = ordStas,
                ["feeSumamt"] = setlinfo["medfee_sumamt"].DeepClone(),
                ["ownPayAmt"] = setlinfo["psn_cash_pay"].DeepClone(),
                ["psnAcctPay"] = setlinfo["acct_pay"].DeepClone(),
                ["fundPay"] = setlinfo["fund_pay_sumamt"].DeepClone(),
                ["deposit"] = 0m
            };
        }

        /// <summary>
        /// The next value of a CT_Counter, ten digits.
        /// </summary>
        private string NextId(string counter)
        {
            return db.Next(counter).ToString("D10");
        }
    }
}
