// Stand-in for the insurance platform's query services that run the SELECT the client sends as
// params[0].sqlStr on the platform's tables (settlements, the transaction log, registrations,
// dictionaries, clearing records, prescription uploads), rows under result.data; amounts with
// cents as text.
using System.Globalization;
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
            JsonArray rows = db.ClientSelect(sql);
            // A column with cents in any row comes back as text with two places (or more) in
            // every row: the client takes a column's type from the first row, so a whole amount
            // there would otherwise cut the cents of the next.
            foreach (string column in rows.SelectMany(r => ((JsonObject)r).Where(c => c.Value?.GetValue<object>() is double).Select(c => c.Key)).Distinct().ToList())
                foreach (JsonObject row in rows.Cast<JsonObject>().Where(r => r[column] != null))
                    row[column] = Iris.Dec(row[column]).ToString("0.00####", CultureInfo.InvariantCulture);
            return Rows(rows);
        }
    }
}
