/*
 * Produces the text that gets signed from a JSON message. Sorting the keys makes the text
 * independent of the property order in the incoming object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SM2Crypto.Lib
{
    /// <summary>
    /// 签名原文：除 signData、encData、extra 外的非空字段按键名升序（序数比较）拼成 k=v&amp;k=v，
    /// 对象、数组取紧凑 JSON，最后加 &amp;key=appSecret
    /// </summary>
    static class SignUtil
    {
        private static readonly string[] excluded = { "signData", "encData", "extra" };

        public static string getSignText(JObject json, string appSecret)
        {
            List<string> parts = new List<string>();
            // The ordinal sort compares character codes, so uppercase keys come before lowercase
            // ones: "Zeta" sorts ahead of "appId".
            foreach (JProperty p in json.Properties().OrderBy(p => p.Name, StringComparer.Ordinal))
            {
                if (excluded.Contains(p.Name) || p.Value.Type == JTokenType.Null)
                    continue;
                string value = p.Value.Type == JTokenType.Object || p.Value.Type == JTokenType.Array
                    ? p.Value.ToString(Formatting.None)
                    : p.Value.ToString();
                // Empty strings are dropped like nulls, so {"a":"","b":"1"} with secret s gives
                // "b=1&key=s". An empty object still contributes "{}".
                if (value != "")
                    parts.Add(p.Name + "=" + value);
            }
            return string.Join("&", parts) + "&key=" + appSecret;
        }
    }
}
