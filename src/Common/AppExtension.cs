/*
 * Reads TradeAttribute metadata from TradeEnum members by reflection and adds JToken and JObject
 * helpers that tolerate null. Each enum lookup finds the field named by the value's ToString.
 * getAttribte then returns that field's attribute only when exactly one is declared on it. When
 * none is found, GetCode gives null and GetMode falls back to REST. GetByCode goes the other way,
 * scanning every field for a matching code.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Entity;
using System;
using System.Linq;
using System.Reflection;

namespace DordaVik.Common
{
    /// <summary>
    /// 应用程序扩展
    /// </summary>
    public static class AppExtension
    {
        /// <summary>
        /// 获取指定TradeEnum 项的交易代码
        /// </summary>
        /// <param name="tradeEnum">枚举对象</param>
        /// <returns>该枚举项的交易代码</returns>
        public static string GetCode(this TradeEnum tradeEnum)
        {
            Type enumType = tradeEnum.GetType();
            // A value that is not a declared name, such as an undefined number, turns into digits
            // here, so GetField returns null and the code comes back null.
            FieldInfo fd = enumType.GetField(tradeEnum.ToString());
            return getFieldCode(fd);
        }

        /// <summary>
        /// 获取指定TradeEnum 项的交易模式
        /// </summary>
        /// <param name="tradeEnum">枚举对象</param>
        /// <returns>该枚举项的交易模式</returns>
        public static ModeEnum GetMode(this TradeEnum tradeEnum)
        {
            Type enumType = tradeEnum.GetType();
            FieldInfo fd = enumType.GetField(tradeEnum.ToString());
            TradeAttribute attr = getAttribte(fd);
            if (attr != null)
                return attr.Mode;
            else
                return ModeEnum.REST;
        }

        /// <summary>
        /// 获取所有具有指定交易代码的TradeEnum
        /// </summary>
        /// <param name="tradeEnum">枚举对象</param>
        /// <param name="code">指的交易代码</param>
        /// <returns>具有指定交易代码的TradeEnum</returns>
        public static TradeEnum GetByCode(this TradeEnum tradeEnum, string code)
        {
            Type enumType = tradeEnum.GetType();
            // The receiver only supplies the enum type; its own value plays no part in the search.
            FieldInfo[] fields = enumType.GetFields();
            foreach (FieldInfo fd in fields)
            {
                TradeAttribute attr = getAttribte(fd);
                // attr?.Code makes fields without the attribute null, which never equals code; a
                // null code throws here. When codes repeat, the first field returned by GetFields
                // wins.
                if (code.Equals(attr?.Code))
                {
                    return (TradeEnum)fd.GetValue(tradeEnum);
                }
            }
            // Reached when no field carries the code.
            return TradeEnum.DEFAULT;
        }

        private static TradeAttribute getAttribte(FieldInfo fd)
        {
            TradeAttribute attr = null;
            if (fd == null)
                return attr;
            object[] objs = fd.GetCustomAttributes(typeof(TradeAttribute), false);
            // Attributes are not inherited here, and zero or several attached attributes both
            // yield null.
            if (objs != null && objs.Length == 1)
            {
                attr = objs.Single() as TradeAttribute;
                return attr;
            }
            else
                return attr;
        }

        public static string Text(this JToken jtoken)
        {
            if (jtoken == null)
                return String.Empty;
            else
                return jtoken.ToString();
        }

        public static int Int(this JToken jtoken)
        {
            // A null token gives 0; text that int.Parse cannot read, such as 1.5 or an empty
            // string, throws.
            if (jtoken == null)
                return 0;
            else
                return int.Parse(jtoken.ToString());
        }

        private static string getFieldCode(FieldInfo fd)
        {
            TradeAttribute attr = getAttribte(fd);
            return attr?.Code;
        }


        /// <summary>
        /// 扩展JObject，为其设置一个键值，如果已经存在该键，则不替换
        /// </summary>
        /// <param name="jObject">待扩展的JObject对象</param>
        /// <param name="key">扩展键名</param>
        /// <param name="value">扩展键值</param>
        public static void Extend(this JObject jObject, string key, object value)
        {
            // An existing key is left untouched, so the first value set wins; a null object is
            // ignored.
            if (jObject != null && jObject.ContainsKey(key) == false)
            {
                jObject.Add(key, new JValue(value));
            }
        }

        /// <summary>
        /// 按路径取值，同 JsonHelper.getDestValue
        /// </summary>
        public static string getDestValue(this JObject jo, string destPath)
        {
            // Delegates unchanged to JsonHelper so the path rules stay in one place.
            return Helper.JsonHelper.getDestValue(jo, destPath);
        }
    }
}
