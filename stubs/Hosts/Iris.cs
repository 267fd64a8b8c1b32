// Stand-in for the request/reply shape shared by the insurance platform and the HIS services:
// {"code", "params":[{...}], "session":[{...}]} in, {"errorCode", "errorMessage", "result"} out.
using System.Globalization;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Hosts
{
    /// <summary>
    /// Marks a handler method (JsonObject → JsonObject) of a service class with the codes it
    /// serves; the class registers its marked methods, in whatever file of the class they stand.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    class ServiceAttribute : Attribute
    {
        public readonly string[] Codes;

        public ServiceAttribute(params string[] codes)
        {
            Codes = codes;
        }

        /// <summary>
        /// Adds the marked methods of target to services.
        /// </summary>
        public static void Register(object target, Dictionary<string, Func<JsonObject, JsonObject>> services)
        {
            foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                foreach (string code in m.GetCustomAttribute<ServiceAttribute>()?.Codes ?? new string[0])
                    services.Add(code, (Func<JsonObject, JsonObject>)m.CreateDelegate(typeof(Func<JsonObject, JsonObject>), target));
        }
    }

    abstract partial class Iris
    {
        /// <summary>
        /// JSON output that keeps Chinese text readable.
        /// </summary>
        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        protected readonly Store db;

        /// <summary>
        /// Service code → handler; each endpoint fills its own table.
        /// </summary>
        protected readonly Dictionary<string, Func<JsonObject, JsonObject>> services = new Dictionary<string, Func<JsonObject, JsonObject>>();

        protected Iris(Store db)
        {
            this.db = db;
            ServiceAttribute.Register(this, services);
        }

        public JsonObject Handle(JsonObject req)
        {
            string code = Str(req["code"]);
            if (!services.TryGetValue(code, out Func<JsonObject, JsonObject> service))
                return Reply(-1, "unsupported code " + code, null);
            return service(req);
        }

        public static JsonObject Reply(int errorCode, string message, JsonObject result)
        {
            JsonObject reply = new JsonObject { ["errorCode"] = errorCode, ["errorMessage"] = message };
            if (result != null)
                reply["result"] = result;
            return reply;
        }

        /// <summary>
        /// Reply with the rows under result.data.
        /// </summary>
        public static JsonObject Rows(JsonArray rows)
        {
            return Reply(0, "成功", new JsonObject { ["data"] = rows });
        }

        /// <summary>
        /// params[0] of the request, or an empty object.
        /// </summary>
        public static JsonObject Param0(JsonObject req)
        {
            JsonArray ja = req["params"] as JsonArray;
            if (ja != null && ja.Count > 0 && ja[0] is JsonObject jo)
                return jo;
            return new JsonObject();
        }

        /// <summary>
        /// The value as a decimal; empty is 0.
        /// </summary>
        public static decimal Dec(JsonNode node)
        {
            string s = Str(node);
            return s == "" ? 0 : decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The local time as the stand-ins store it.
        /// </summary>
        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// The value as text: strings as they are, numbers and other values as JSON, null as "".
        /// </summary>
        public static string Str(JsonNode node)
        {
            if (node == null)
                return "";
            if (node is JsonValue v && v.TryGetValue(out string s))
                return s;
            return node.ToJsonString(Json);
        }
    }
}
