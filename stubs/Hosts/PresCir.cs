// Stand-in for the prescription-circulation service DordaVik calls on POST /prescir/<trade code>, in the signed envelope of
// Envelope.cs with the keys of its app in SV_App. Not served yet: every trade is refused.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class PresCir
    {
        private readonly Store db;

        public PresCir(Store db)
        {
            this.db = db;
        }

        public JsonObject Handle(string code, JsonObject req)
        {
            return new JsonObject { ["code"] = -1, ["message"] = "unsupported trade " + code };
        }
    }
}
