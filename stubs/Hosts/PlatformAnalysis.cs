// Stand-in for the platform service that names the analysis orders in the insurance catalogue
// (09010077), through the hospital's item mapping (HB_MedInsuMapping).
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Platform
    {
        /// <summary>
        /// 09010077: params = fsi_order_dtos[] with hosp_list_code → the same orders with
        /// hilist_code, hilist_name and hilist_type (101 drugs, 102 herbs, 301 materials, 201
        /// services by the mapped charge type) under the reply's top-level data; an unmapped
        /// order is refused.
        /// </summary>
        [Service("09010077")]
        private JsonObject MapOrders(JsonObject req)
        {
            JsonArray data = new JsonArray();
            List<string> unmapped = new List<string>();
            foreach (JsonObject order in (req["params"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                JsonArray map = db.Query("SELECT InsuCode, InsuName, ChrgitmLv, MedChrgitmType FROM HB_MedInsuMapping WHERE HospitalDr = @p0 AND HisCode = @p1",
                    Str(req["HospitalDr"]), Str(order["hosp_list_code"]));
                if (map.Count == 0)
                {
                    unmapped.Add(Str(order["hosp_list_code"]) + " " + Str(order["hosp_list_name"]));
                    continue;
                }
                string type = Str(map[0]["MedChrgitmType"]);
                JsonObject named = (JsonObject)order.DeepClone();
                named["hilist_code"] = Str(map[0]["InsuCode"]);
                named["hilist_name"] = Str(map[0]["InsuName"]);
                named["hilist_lv"] = Str(map[0]["ChrgitmLv"]);
                named["hilist_type"] = type == "09" || type == "11" ? "101" : type == "10" ? "102" : type == "08" ? "301" : "201";
                data.Add(named);
            }
            if (unmapped.Count > 0)
                return Reply(-1, "以下项目未对照医保目录：" + string.Join("；", unmapped), null);
            JsonObject reply = Reply(0, "成功", null);
            reply["data"] = data;
            return reply;
        }
    }
}
