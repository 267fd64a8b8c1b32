// Stand-in for the insurance platform's query services that run the SELECT the client sends as
// params[0].sqlStr on the platform's tables (settlements, the transaction log, registrations,
// dictionaries, clearing records, prescription uploads), rows under result.data.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Platform
    {
        [Service("09010059", "09010060", "09010061", "09010062", "09010063", "09010068", "09010069", "09010081", "09010100")]
        private JsonObject QueryBySql(JsonObject req)
        {
            string sql = Str(Param0(req)["sqlStr"]);
            if (sql == "")
                return Reply(-1, "sqlStr不能为空", null);
            return Rows(db.ClientSelect(sql));
        }
    }
}
