/*
 * Static helpers for date conversion, object merging and patient admission numbers. GetDateTime
 * turns a millisecond count into a date, and convertTimestamp writes that date back into a JObject
 * as a yyyy-MM-dd string. Two merge paths combine two objects of one type, either by reflection
 * over public properties or by a JSON round trip. isOtherCityPatient and convertAdmDr both read
 * the shared Global.pat, and convertAdmDr also writes its ExpContent.
 */
using System;
using System.Linq;
using System.Reflection.Emit;
using Newtonsoft.Json;
using DordaVik.Variables;
using DordaVik.Entity;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using System.Security.Cryptography;
using System.Security;
using System.Reflection;
using System.Data;

namespace DordaVik.Common
{
    public class Utils
    {

        #region  时间戳转换 13为时间戳  
        public static long GetTimeStamp(DateTime dateTime)
        {
            DateTime dayBegin = new DateTime(1970, 1, 1, 8, 0, 0);//转换时间起算点
            // Counts whole seconds from 1970-01-01 08:00, so 1970-01-02 08:00 gives 86400.
            long timeStamp = Convert.ToInt32(dateTime.Subtract(dayBegin).TotalSeconds);
            //得到转换后的时间
            return timeStamp;
        }

        public static DateTime GetDateTime(long timestamp)
        {
            // Starts from 1970-01-01 converted to local time, then adds the value as milliseconds
            // and 8 more hours, so 86,400,000 lands one day after the result for 0.
            DateTime time = TimeZoneInfo.ConvertTime(new DateTime(1970, 1, 1), TimeZoneInfo.Local).AddMilliseconds(timestamp).AddHours(8);
            return time;
        }

        public static void convertTimestamp(JObject joObject, String key)
        {
            if (joObject.ContainsKey(key))
            {
                Global.writeLog(String.Format("当前对象[{0}]的类型为:{1}", key, joObject.GetValue(key).Type.GetType()));
            }
            
            // String and null values are left untouched. Any other token must parse as a whole long, or
            // long.Parse throws, e.g. on a fractional number.
            if (joObject.ContainsKey(key) && joObject.GetValue(key).Type != JTokenType.String && joObject.GetValue(key).Type != JTokenType.Null)
            {
                //时间戳数据包含13为的数字
                long timestamp = long.Parse(joObject.GetValue(key).ToString());
                DateTime time = GetDateTime(timestamp);
                String regtime = time.ToString("yyyy-MM-dd");
                // Because the string is written back in place, a second call on the same key finds
                // a string and leaves it alone.
                joObject[key] = regtime;
                Global.writeLog(String.Format("转换后的日期为:{0}", regtime));
            }
        }
        #endregion

        public static T merge<T>(T entity, T addtional, Boolean forceCover)
        {
            if (entity == null)
                return addtional;
            else if (addtional == null)
                return entity;
            Type t = typeof(T);
            // T needs a parameterless constructor and every public property must be settable, or
            // CreateInstance or SetValue throws; the result is a new object and neither input is
            // changed.
            Object o = Activator.CreateInstance(t);
            PropertyInfo[] ps = t.GetProperties();
            ps.ToList().ForEach(p =>
            {
                Object val1 = p.GetValue(entity);
                Object val2 = p.GetValue(addtional);
                // With forceCover every value comes from addtional, even null; otherwise addtional
                // only fills nulls, e.g. {A=1,B=null} and {A=2,B=3} give {1,3}, or {2,3} when
                // forced.
                if (forceCover)
                {
                    val1 = val2;
                }
                else
                {
                    val1 = val1 == null ? val2 : val1;
                }
                p.SetValue(o, val1);

            });
            return (T)o;
        }

        public static T merge<T>(T entity, T addtional)
        {
            return merge(entity, addtional, false);
        }

        private static JObject merge(JObject to, JObject from)
        {
            // Uses Json.NET's default merge settings: properties of from overwrite those of to,
            // nulls in from are ignored and arrays are concatenated.
            to.Merge(from);
            return to;
        }

        public static T mergeObject<T>(T to , T from)
        {
            JObject jsonTo = JObject.FromObject(to);
            JObject jsonFrom = JObject.FromObject(from);
            JObject jsonNew = merge(jsonTo, jsonFrom);
            return jsonNew.ToObject<T>();
        }

        //JSON处理
        public static JObject Wrapper(JObject jsonInParam)
        {
            return jsonInParam;
        }
        public static JObject removeWrapper(JObject jsonInParam)
        {
            return jsonInParam;
        }

        public static Boolean isOtherCityPatient()
        {
            String insuPlc = Global.pat.insuplc_admdvs;
            // Only codes longer than two characters count, so "510100" gives true while "500000",
            // null or "51" give false.
            if (!String.IsNullOrEmpty(insuPlc) && insuPlc.Length > 2 && insuPlc.Substring(0, 2) != "50")
            {
                return true;
            }
            return false;
        }


        public static String convertAdmDr(String admNo)
        {
            if (isOtherCityPatient())
            {
                // Appends the current hour and minute, so "A123" at 14:05 becomes "A123-1405",
                // which is then stored as JSON over Global.pat.ExpContent.
                String admDr = admNo +"-" + DateTime.Now.ToString("HHmm");
                JObject joExpContent = new JObject();
                joExpContent.Add("admDr",admDr);
                Global.pat.ExpContent = joExpContent.ToString();
                return admDr;
            }
            return admNo;
        }
    }
}
