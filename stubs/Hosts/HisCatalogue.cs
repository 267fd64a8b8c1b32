// Stand-in for the HIS's item catalogue (05111002): the items its fee lines charge, one page at a
// time, or (flag "Maped") the items of the mappings the platform sent in compareArr.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class His
    {
        [Service("05111002")]
        private JsonObject QueryItems(JsonObject req)
        {
            JsonObject p = Param0(req);
            JsonObject page = (req["pagination"] as JsonArray)?.FirstOrDefault() as JsonObject ?? new JsonObject();
            int size = int.TryParse(Str(page["pageSize"]), out int s) && s > 0 ? s : 50;
            int current = int.TryParse(Str(page["currentPage"]), out int c) && c > 0 ? c : 1;
            string type = Str(p["type"]);
            string itemType = type == "drugs" ? "2" : type == "diagnosi" ? "1" : type == "consumables" ? "3" : "";
            string items = "(SELECT f.ItemCode, max(f.ItemName) AS ItemName, max(f.Spec) AS Spec, max(f.Unit) AS Unit, max(f.Price) AS Price" +
                " FROM HIS_FeeDetail f JOIN HIS_Adm a ON a.AdmID = f.Adm_Dr WHERE (@p0 = '' OR a.Hosp_Dr = @p0) AND (@p1 = '' OR f.ItemType = @p1)" +
                " GROUP BY f.ItemCode)";
            string select = "SELECT ItemCode AS ID, ItemCode AS itemCode, ItemName AS itemDesc, ifnull(Spec, '') AS spec, ifnull(Unit, '') AS itemUnitDesc," +
                " '' AS pprovalNo, '' AS manfDesc, CAST(Price AS TEXT) AS itemPrice FROM " + items;
            JsonArray data = new JsonArray();
            string total;
            if (Str(p["flag"]) == "Maped")
            {
                foreach (JsonObject m in (p["compareArr"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                {
                    JsonArray found = db.Query(select + " WHERE ItemCode = @p2", Str(p["hospID"]), itemType, Str(m["HisCode"]));
                    if (found.Count == 0)
                        continue;
                    JsonObject item = (JsonObject)found[0].DeepClone();
                    foreach (KeyValuePair<string, JsonNode> kv in m)
                        item[kv.Key] = kv.Value?.DeepClone();
                    data.Add(item);
                }
                total = Str(p["TotalCount"]);
            }
            else
            {
                string where = " WHERE ItemCode LIKE '%' || @p2 || '%' OR ItemName LIKE '%' || @p2 || '%'";
                data = db.Query(select + where + " ORDER BY ItemCode LIMIT " + size + " OFFSET " + (current - 1) * size, Str(p["hospID"]), itemType, Str(p["alias"]));
                total = db.Scalar("SELECT count(*) FROM " + items + where, Str(p["hospID"]), itemType, Str(p["alias"])).ToString();
            }
            for (int i = 0; i < data.Count; i++)
                data[i]["tind"] = ((current - 1) * size + i + 1).ToString();
            return Reply(0, "成功", new JsonObject { ["Data"] = data, ["TotalCount"] = total });
        }
    }
}
