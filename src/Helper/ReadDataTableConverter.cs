/*
 * A read-only Json.NET converter that builds a DataTable in two passes over a loaded JSON array.
 * The first pass turns the union of keys from every object into string columns, and the second
 * turns each object into a row. Writing throws NotSupportedException.
 */
using System;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DordaVik.Helper
{
    /// <summary>
    /// 把 JSON 对象数组读成 DataTable：列取所有行出现过的键，值一律按字符串（不按首行推断类型）
    /// </summary>
    public class ReadDataTableConverter : JsonConverter
    {
        public override bool CanWrite
        {
            get { return false; }
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DataTable);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            DataTable dt = new DataTable();
            // A JSON null yields an empty table with no columns rather than null.
            if (reader.TokenType == JsonToken.Null)
                return dt;
            JArray rows = JArray.Load(reader);
            // OfType skips array elements that are not objects. A key first seen in a later row
            // still gets a column: [{"a":1},{"b":2}] gives columns a and b, and each row leaves
            // the other column as DBNull.
            foreach (JObject row in rows.OfType<JObject>())
            {
                foreach (JProperty p in row.Properties())
                {
                    if (!dt.Columns.Contains(p.Name))
                        dt.Columns.Add(p.Name, typeof(string));
                }
            }
            foreach (JObject row in rows.OfType<JObject>())
            {
                DataRow dr = dt.NewRow();
                foreach (JProperty p in row.Properties())
                {
                    // JSON null becomes DBNull. Every other value, nested objects included, is
                    // stored as its ToString text.
                    dr[p.Name] = p.Value.Type == JTokenType.Null ? (object)DBNull.Value : p.Value.ToString();
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
