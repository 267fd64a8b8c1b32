// Stand-in for the insurance platform's clearing records (BS_MedInsuClearingRecord): 09010067
// stores a clearing application the center accepted, or voids one (ValidFlag -1).
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Platform
    {
        /// <summary>
        /// 09010067: params[0] with ValidFlag -1 voids the hospital's valid record of ApplyID
        /// and ClrType; any other params[0] is a new record.
        /// </summary>
        [Service("09010067")]
        private JsonObject SaveClearingRecord(JsonObject req)
        {
            JsonObject p = Param0(req);
            string applyId = Str(p["ApplyID"]);
            if (applyId == "")
                return Reply(-1, "ApplyID不能为空", null);
            if (Str(p["ValidFlag"]) == "-1")
            {
                if (db.Exec("UPDATE BS_MedInsuClearingRecord SET ValidFlag = -1, UpdateUserID = @p0 WHERE Hosp_Dr = @p1 AND ApplyID = @p2 AND ClrType = @p3 AND ValidFlag = 1",
                    Str(p["updateUserID"]), Str(p["HospitalDr"]), applyId, Str(p["ClrType"])) == 0)
                    return Reply(-1, "清算记录" + applyId + "不存在或已撤销", null);
                return Reply(0, "撤销成功", null);
            }
            long id = db.Insert(
                "INSERT INTO BS_MedInsuClearingRecord (Hosp_Dr, Interface_Dr, ApplyID, ClrWay, ClrType, ClearYearMonth, PersonTime, Sumamt, MedAcceptSumamt, FundPay," +
                " CashPay, AccountPay, Begndate, Enddate, OthPlcFlag, ValidFlag, Operator, OccurTime, UpdateUserID)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18)",
                Str(p["HospitalDr"]), Str(p["InterfaceDr"]), applyId, Str(p["ClrWay"]), Str(p["ClrType"]), Str(p["ClearYearMonth"]), Str(p["PersonTime"]),
                Str(p["Sumamt"]), Str(p["MedAcceptSumamt"]), Str(p["FundPay"]), Str(p["CashPay"]), Str(p["AccountPay"]), Str(p["Begndate"]), Str(p["Enddate"]),
                Str(p["OthPlcFlag"]), Str(p["ValidFlag"]), Str(p["Operator"]), Str(p["OccurTime"]), Str(req["updateUserID"]));
            return Reply(0, "保存成功", new JsonObject { ["ID"] = id });
        }
    }
}
