// Stand-in for the mobile-pay service DordaVik calls on POST /mobilepay/<trade code>, in the signed envelope of
// Envelope.cs with the keys of its app in SV_App. Not served yet: every trade is refused.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class MobilePay
    {
        private readonly Store db;

        public MobilePay(Store db)
        {
            this.db = db;
        }

        public JsonObject Handle(string code, JsonObject req)
        {
            return new JsonObject { ["code"] = -1, ["message"] = "unsupported trade " + code };
        }
    }
}
