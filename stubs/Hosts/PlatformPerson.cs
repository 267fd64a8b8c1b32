// Stand-in for the platform's 09010054: keeps the center's person information (the 1101 output)
// it is sent and answers it with the codes named from the interface's dictionaries
// (HB_Dictionary, HB_DictionaryDataDetail), for the PatientInsuInfo dialog.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Platform
    {
        /// <summary>
        /// 09010054: params[0]{hospitalDr, interfaceDr, output{baseinfo, insuinfo[], idetinfo[]}}
        /// → result.output with each coded value replaced by its name.
        /// </summary>
        [Service("09010054")]
        private JsonObject NamePersonInfo(JsonObject req)
        {
            JsonObject p = Param0(req);
            JsonObject output = p["output"] as JsonObject;
            JsonObject baseinfo = output?["baseinfo"] as JsonObject;
            if (baseinfo == null)
                return Reply(-1, "output.baseinfo不能为空", null);
            string interfaceDr = Str(p["interfaceDr"]);
            db.Insert(
                "INSERT INTO BS_MedInsuPersonInfo (Hospital_Dr, Interface_Dr, PersonalNO, PatientName, Output, CreateTime)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                Str(p["hospitalDr"]), interfaceDr, Str(baseinfo["psn_no"]), Str(baseinfo["psn_name"]),
                output.ToJsonString(Json), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            JsonObject named = (JsonObject)output.DeepClone();
            Name(named["baseinfo"], interfaceDr);
            foreach (string list in new[] { "insuinfo", "idetinfo" })
                foreach (JsonNode row in named[list] as JsonArray ?? new JsonArray())
                    Name(row, interfaceDr);
            return Reply(0, "成功", new JsonObject { ["output"] = named });
        }

        /// <summary>
        /// Replaces each value of the row that the interface's dictionary of the same name holds.
        /// </summary>
        private void Name(JsonNode node, string interfaceDr)
        {
            if (!(node is JsonObject row))
                return;
            foreach (KeyValuePair<string, JsonNode> field in row.ToList())
            {
                object name = db.Scalar(
                    "SELECT b.Descripts FROM HB_Dictionary a JOIN HB_DictionaryDataDetail b ON a.ID = b.HBDictionary_Dr" +
                    " WHERE a.Interface_Dr = @p0 AND a.InsuCode = @p1 AND b.Code = @p2 LIMIT 1",
                    interfaceDr, field.Key, Str(field.Value));
                if (name != null)
                    row[field.Key] = (string)name;
            }
        }
    }
}
