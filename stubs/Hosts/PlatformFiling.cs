// Stand-in for the insurance platform's filing (备案) services that the filing-cancel list calls:
// 02030003/6/9 list the valid transfer / chronic or special disease / designated-institution
// filings, 02030002/5/8 record a cancel the center accepted. Their params come as one object.
// A center envelope sent to the platform (infno, no code) is passed to the center, and the
// center's reply comes back in the gateway's shape {code, csbCode, message, body}.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Platform
    {
        /// <summary>
        /// The filing trade (2501/2503/2505) a 0203xxxx code works on.
        /// </summary>
        private static string FilingOf(string code)
        {
            return code.CompareTo("02030004") < 0 ? "2501" : code.CompareTo("02030007") < 0 ? "2503" : "2505";
        }

        private static JsonObject FilingParams(JsonObject req)
        {
            return req["params"] as JsonObject ?? Param0(req);
        }

        /// <summary>
        /// 02030003/6/9 {CardID, TransCode, CreateDate}: the valid filings of that kind, of one
        /// person when CardID is given.
        /// </summary>
        [Service("02030003", "02030006", "02030009")]
        private JsonObject ListFilings(JsonObject req)
        {
            JsonObject p = FilingParams(req);
            return Rows(db.Query(
                "SELECT ID, TransCode, TransDesc, CardID, Name, PsnNo, InsuType, Tel, DiseCodg, DiseName, DiagCode, DiagName, FixmedinsCode, FixmedinsName," +
                " ReflinMedinsNo, ReflinMedinsName, BegnDate, EndDate, CreateDate, CreateTime, CreateUserDr, InsuSerNo, FixSrtNo" +
                " FROM BS_MedInsuFiling WHERE TransCode = @p0 AND ValidFlag = 1 AND (@p1 = '' OR CardID = @p1) ORDER BY ID",
                FilingOf(Str(req["code"])), Str(p["CardID"])));
        }

        /// <summary>
        /// 02030002/5/8 {ID, trtDclaDetlSn}: marks the filing cancelled.
        /// </summary>
        [Service("02030002", "02030005", "02030008")]
        private JsonObject RecordFilingCancel(JsonObject req)
        {
            JsonObject p = FilingParams(req);
            string sn = Str(p["trtDclaDetlSn"]);
            int n = db.Exec(
                "UPDATE BS_MedInsuFiling SET ValidFlag = 0, CancelDate = @p0 WHERE TransCode = @p1 AND ValidFlag = 1 AND (ID = @p2 OR (@p3 <> '' AND InsuSerNo = @p3))",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), FilingOf(Str(req["code"])), Str(p["ID"]), sn);
            if (n == 0)
                return Reply(-1, "备案记录[" + Str(p["ID"]) + sn + "]不存在或已撤销", null);
            return Reply(0, "成功", null);
        }

        /// <summary>
        /// The center's reply as the gateway in front of it answers.
        /// </summary>
        public static JsonObject Gateway(JsonObject centerReply)
        {
            return new JsonObject { ["code"] = 200, ["csbCode"] = 200, ["message"] = "SUCCESS", ["body"] = centerReply };
        }
    }
}
