/*
 * Builds, parses and reshapes JSON messages with Newtonsoft.Json for a central service, a
 * mobile-pay endpoint and an Iris caller. Request builders assemble a header JObject from the
 * shared Global state (inf, user, pat, curEvt), attach the caller's input and return text. Several
 * builders also write back into Global, such as curEvt.msgid and pat.mdtrtarea_admvs, so that
 * state must be filled before they run, and later calls see their writes. Response parsers reduce
 * a reply JObject to an int status and an error message, catching exceptions and returning -1.
 * Several parsers depend on getDestValue returning "" when a path is missing.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using DordaVik.Common;
using DordaVik.Variables;

namespace DordaVik.Helper
{
    public class JsonHelper
    {
        /// <summary>
        /// Serializes with indented formatting. When missingNull is true, properties whose value is
        /// null are left out rather than written as null.
        /// </summary>
        public static string toJsonString(object obj,bool missingNull)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            if (missingNull)
            {
                settings.NullValueHandling = NullValueHandling.Ignore;
            }          

            return JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented, settings);
        }

        /// <summary>
        /// Defaults to dropping null properties, so toJsonString(x) gives the same text as
        /// toJsonString(x, true).
        /// </summary>
        public static string toJsonString(object obj)
        {
            return toJsonString(obj, true);
        }

        //将 Json 字符串转换成相应的 JSON 对象
        public static Object toObject(String json)
        {
            // Without a target type, object text comes back as a JObject and array text as a
            // JArray, not as a typed object.
            return JsonConvert.DeserializeObject(json);
        }

        //将 JArray 或 JObject 转换为对象
        public static T toObject<T>(JObject joObject)
        {
            return joObject.ToObject<T>();
        }

        //从 JObject 中获取 output 部分
        public static T getOutput<T>(JObject response)
        {
            // Unwraps the "output" member when it is present and otherwise maps the whole
            // response, so callers can pass either a wrapped reply or the bare payload.
            if (response.ContainsKey("output"))
            {
                return response["output"].ToObject<T>();
            }
            return response.ToObject<T>();
        }

        //从 JObject 中获取 result 部分
        public static T getResult<T>(JObject response)
        {
            // The reply is first mapped to Response so that errorCode and result can be read. Any
            // errorCode other than "0" falls through to default(T).
            Response resp = response.ToObject<Response>();
            if (resp.errorCode == "0")
            {
                // The runtime type of result picks the path. A JObject with a non-empty rows array
                // yields rows as T, so T must then be a collection type; otherwise the object
                // itself is converted.
                if (resp.result?.GetType() == typeof(JObject))
                {
                    JObject jo = (JObject)resp.result;
                    JArray rows = jo.Value<JArray>("rows");
                    // rows?.Count > 0 is false both when rows is absent and when it is empty. For
                    // example, {"rows":[],"total":0} falls through, and the whole object is
                    // converted.
                    if (rows?.Count > 0)
                    {
                        return rows.ToObject<T>();
                    }
                    return jo.ToObject<T>();
                }
                else if (resp.result?.GetType() == typeof(JArray))
                {
                    JArray ja = (JArray)resp.result;
                    // For an array result only the first element is converted. An empty array, or
                    // a result of any other token type, reaches the default return.
                    if (ja?.Count > 0)
                    {
                        return ja[0].ToObject<T>();
                    }
                }
            }
            return default(T);
        }

        /// <summary>
        /// The "$." prefix lets callers pass a plain dotted path such as "output.data". A missing
        /// token is logged and gives "", which the parse methods below treat as absent. A string
        /// token prints without quotes.
        /// </summary>
        public static string getDestValue(JObject jo,string destPath) 
        {
            if(jo.SelectToken("$." + destPath) is Object)
                return jo.SelectToken("$." + destPath).ToString();
            else
            {
                Global.writeLog(destPath + "的JToken属性值为空");
                return "";
            }
        }

        /// <summary>
        /// Uses the same lookup as getDestValue but converts the token to T. A missing path is
        /// logged and returns default(T), for example null for a reference type or 0 for int.
        /// </summary>
        public static T parseObject<T>(JObject jo, string destPath)
        {
            if (jo.SelectToken("$." + destPath) is Object)
            {
                return jo.SelectToken("$." + destPath).ToObject<T>();
            }
            else
            {
                Global.writeLog(destPath + "的JToken属性值为空");
                return default(T);
            }
        }

        /// <summary>
        /// Matches only a top-level property, by exact name. JProperty.ToString prints the property
        /// as "name": value, so the braces turn it into one-member object text; for example,
        /// property a with value 1 becomes { "a": 1}.
        /// </summary>
        public static string getDestProperty(JObject jo, string propertyName)
        {
            if(jo.Property(propertyName) is Object)
            {
                string str = jo.Property(propertyName).ToString();
                string idata_enc = "{ " + str + "}";
                return idata_enc;
            }
            else
            {
                Global.writeLog(propertyName + "的JProperty属性值为空");
                return "";
            }
        }

        /// <summary>
        /// 压缩Json（通过移除回车,换行符，空格等方式来进行压缩）
        /// </summary>
        /// <param name="json">Json字符串</param>
        /// <returns></returns>
        public static string Compress(string json)
        {
            StringBuilder sb = new StringBuilder();

            using (StringReader reader = new StringReader(json))
            {
                int ch = -1;
                bool isEscaped = false;//上一个字符是否为未被转义的反斜杠

                bool isInQuote = false;//是否包含在引号之内,在引号之内的空格不应该移除

                while ((ch = reader.Read()) > -1)
                {
                    // A quote preceded by a backslash is escaped and does not toggle the state.
                    // A backslash that is itself escaped does not escape the following quote.
                    if (!isEscaped && ch == '\"')
                    {
                        if (!isInQuote)
                        {
                            isInQuote = true;
                        }
                        else
                        {
                            isInQuote = false;
                        }
                    }
                    // Whitespace is kept only inside a string, so {"a b" : 1} compresses to {"a
                    // b":1}.
                    if (!char.IsWhiteSpace((char)ch) || isInQuote)
                    {
                        sb.Append((char)ch);
                    }

                    // Set after the character is handled, so it affects only the next character.
                    // In "x\\" the second backslash sees isEscaped true and clears it, so the
                    // quote after it closes the string.
                    isEscaped = !isEscaped && ch == '\\';
                }
            }
            return sb.ToString();
        }

        public static string Compress(JObject jsonObj)
        {
            // No formatting argument is passed, so the output is unindented. The object is
            // serialized again rather than scanned character by character.
            string strJson = JsonConvert.SerializeObject(jsonObj);
            return strJson ;
        }

        /// <summary>
        /// The dynamic JObject turns each assignment into a property. errorMessage is eventName, a
        /// fixed label and then errorMessage, joined in that order.
        /// </summary>
        public static JObject setExceptionJson(Int32 errorCode,string eventName,string errorMessage = "")
        {
            dynamic jo = new JObject();
            jo.errorCode = errorCode;
            jo.errorMessage = eventName +"提示：" + errorMessage;
            return jo;
        }

        /// <summary>
        /// input must be object text; array text makes the cast to JObject throw.
        /// </summary>
        public static string setCenterInpar_plain(string infno,string input)
        {
            return setCenterInpar_plain(infno, (JObject)JsonConvert.DeserializeObject(input));
        }

        public static string setCenterInpar_plain(string infno, JObject joInput)
        {
            // Assigning dynamic members on a JObject adds properties in assignment order, so the
            // header fields appear in this order in the output.
            dynamic jo = new JObject();
            jo.infno = infno;
            // msgid is the hospital number followed by 18 digits of local time down to
            // ten-thousandths of a second. It is stored in Global.curEvt.msgid, so later steps see
            // the same id.
            Global.curEvt.msgid = Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
            jo.msgid = Global.curEvt.msgid;
            jo.mdtrtarea_admvs = Global.inf.areaCode;
            // Copies the area code back into the shared patient record, so the patient's treatment
            // area follows whatever this request sent.
            Global.pat.mdtrtarea_admvs = jo.mdtrtarea_admvs;
            jo.insuplc_admdvs = Global.pat.insuplc_admdvs;
            jo.recer_sys_code = Global.inf.recivedSystem;
            jo.dev_no = Global.inf.dev_no;
            jo.dev_safe_info = Global.inf.dev_safe_info;
            jo.cainfo = Global.inf.cainfo;
            jo.signtype = Global.inf.signatureType ;
            jo.infver = Global.inf.version ;
            jo.opter_type = Global.user.type;
            jo.opter = Global.user.ID;
            jo.opter_name = Global.user.name;
            jo.inf_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jo.fixmedins_code = Global.inf.hospitalNO;
            jo.fixmedins_name = Global.inf.hospitalName;
            jo.sign_no = Global.curEvt.signno;
            jo.enc_type = "";
            jo.Add("input", joInput);

            // The header and its input go through Utils.Wrapper before being turned into text.
            return Utils.Wrapper(jo).ToString();
        }


        public static string setCenterInpar(string infno, string input)
        {
            // As in the plain overload, input must be object text, or the cast throws.
            JObject joInput = (JObject)JsonConvert.DeserializeObject(input);
            return setCenterInpar(infno, joInput);
        }

        /// <summary>
        /// Unlike the other builders, this one fills blanks in shared state. An empty
        /// Global.inf.areaCode is set to a fixed code, and an empty patient insuplc_admdvs then
        /// takes the area code; both writes persist for later calls. Only "" is tested, not null.
        /// </summary>
        public static string setMPCenterInpar(string infno, string input)
        {
            dynamic jo = new JObject();
            jo.infno = infno;
            Global.curEvt.msgid = Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
            jo.msgid = Global.curEvt.msgid;
            if (Global.inf.areaCode == "")
            {
                Global.inf.areaCode = "530100";
            }

            if (Global.pat.insuplc_admdvs == "")
            {
                Global.pat.insuplc_admdvs = Global.inf.areaCode;
            }

            jo.insuplc_admdvs = Global.pat.insuplc_admdvs;
            // The treatment area and receiver code are fixed literals here rather than values read
            // from Global.inf, and the area is copied back to the patient.
            jo.mdtrtarea_admvs = "530100";
            Global.pat.mdtrtarea_admvs = jo.mdtrtarea_admvs;
            jo.recer_sys_code = "KunMing";
            jo.dev_safe_info = Global.inf.dev_safe_info;
            jo.cainfo = Global.inf.cainfo;
            jo.signtype = "asn1";
            jo.infver = "v1.0";
            jo.opter_type = Global.user.type;
            jo.opter = Global.user.ID;
            jo.opter_name = Global.user.name;
            jo.inf_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jo.fixmedins_code = Global.inf.hospitalNO;
            jo.fixmedins_name = Global.inf.hospitalName;
            jo.sign_no = Global.curEvt.signno;
            // An empty input string produces an "input" member holding an empty string instead of
            // an object. Both branches clear cainfo, replacing the value set above.
            if (input != "")
            {
                JObject joInput = (JObject)JsonConvert.DeserializeObject(input);
                jo.cainfo = "";
                jo.Add("input", JObject.FromObject(joInput));
            }
            else
            {
                jo.cainfo = "";
                jo.Add("input", "");
            }

            // Returned without Wrapper, as JObject's default indented text.
            return jo.ToString();
        }

        public static string setCenterInpar(string infno, JObject joInput)
        {
            dynamic jo = new JObject();
            jo.infno = infno;
            Global.curEvt.msgid = Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
            jo.msgid = Global.curEvt.msgid;
            Global.pat.mdtrtarea_admvs = Global.inf.areaCode;
            jo.insuplc_admdvs = Global.pat.insuplc_admdvs;
            jo.mdtrtarea_admvs = Global.pat.mdtrtarea_admvs;
            jo.recer_sys_code = "MBS_LOCAL";
            jo.dev_no = Global.inf.dev_no;
            jo.dev_safe_info = Global.inf.dev_safe_info;
            jo.signtype = "SM2";
            jo.infver = "v1.0";
            jo.opter_type = Global.user.type;
            jo.opter = Global.user.ID;
            jo.opter_name = Global.user.name;
            jo.inf_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jo.fixmedins_code = Global.inf.hospitalNO;
            jo.fixmedins_name = Global.inf.hospitalName;
            jo.sign_no = Global.curEvt.signno;
            jo.cainfo = "";
            // A null input becomes an empty-string input, so the "input" member is always present.
            if (joInput != null)
                jo.Add("input", joInput);
            else
                jo.Add("input", "");

            // Interface "9102" is serialized bare, and every other infno goes through
            // Utils.Wrapper first. Both paths use toJsonString, so the result is indented.
            if ("9102".Equals(infno))
                return toJsonString(jo);
            else
                return toJsonString(Utils.Wrapper(jo));
        }

        /// <summary>
        /// The single parameter object is passed through Utils.removeWrapper and becomes the only
        /// element of params, and session comes from the current event. Any exception becomes an
        /// error JObject with code -1 instead of propagating.
        /// </summary>
        public static JObject setIrisInpar(string code, JObject joParam)
        {
            try
            {
                dynamic jo = new JObject();
                jo.code = code;
                JArray jaIn = new JArray();
                var jaTmp = Utils.removeWrapper(joParam);
                jaIn.Add(jaTmp);
                jo.Add("params", JArray.FromObject(jaIn));
                jo.Add("session", Global.curEvt.jaSession);
                return jo;
            }
            catch(Exception e)
            {
                return setExceptionJson(-1, "setIrisInpar:", e.Message);
            }
        }

        /// <summary>
        /// Uses jaParams as given and adds the hospital and interface ids from Global.inf, which
        /// the single-object overload does not send.
        /// </summary>
        public static JObject setIrisInpar(string code, JArray jaParams)
        {
            try
            {
                dynamic jo = new JObject();
                jo.code = code;
                jo.Add("HospitalDr", Global.inf.hospitalDr);
                jo.Add("InterfaceDr", Global.inf.interfaceDr);
                jo.Add("params", jaParams) ;
                jo.Add("session", Global.curEvt.jaSession);
                return jo;
            }
            catch (Exception e)
            {
                return setExceptionJson(-1, "setIrisInpar:", e.Message);
            }
        }

        /// <summary>
        /// Checks three reply shapes in order. A non-empty errcode gives -1 with errmsg, and a
        /// non-empty errorCode gives -2 with errorMessage. Otherwise infcode is parsed as the
        /// result, with err_msg as the message. Every field that is missing along the way is also
        /// logged.
        /// </summary>
        public static int parseCenterRtnValue(JObject joRtn, out string errorMsg)
        {
            try
            {
                string errcode = getDestValue(joRtn, "errcode");
                string errorCode = getDestValue(joRtn, "errorCode");
                if (errcode != "")
                {                
                    errorMsg = getDestValue(joRtn, "errmsg"); ;
                    return -1;
                }
                else if (errorCode != "")
                {
                    errorMsg = getDestValue(joRtn, "errorMessage");
                    return -2;
                }
                else
                {
                    errorMsg = getDestValue(joRtn, "err_msg");
                    // A missing or non-numeric infcode makes Int32.Parse throw, and the catch
                    // turns that into -1. For example, infcode "0" returns 0.
                    return Int32.Parse(getDestValue(joRtn, "infcode"));
                }
            }
            catch (Exception e)
            {
                errorMsg = "解析中心返参发生异常：" + e.Message;
                return -1;
            }
        }

        public static int parseMPRtnValue(JObject joRtn, out string errorMsg)
        {
            try
            {
                // A JSON boolean true prints as "True", so only a boolean true passes. A string
                // "true" returns -1 with message. On success, errorMsg carries the whole reply
                // text.
                string success = getDestValue(joRtn, "success");
                string message = getDestValue(joRtn, "message");
                string encData = getDestValue(joRtn, "encData");
                if (success != "True")
                {
                    errorMsg = message;
                    return -1;
                }
                else
                {
                    errorMsg = joRtn.ToString();
                    return 0;
                }
            }
            catch (Exception e)
            {
                errorMsg = "解析中心返参发生异常：" + e.Message;
                return -1;
            }
        }

        public static JObject setIrisReturnValue(Int32 errorCode, string errorMessage, JObject joResult)
        {
            try
            {
                // Produces the errorCode, errorMessage and result shape that parseIrisRtnValue
                // reads back.
                dynamic jo = new JObject();
                jo.errorCode = errorCode;
                jo.errorMessage = errorMessage;
                jo.Add("result", joResult);
                return jo;
            }
            catch (Exception e)
            {
                return setExceptionJson(-1, "setIrisReturnValue:", e.Message);
            }
        }

        public static int parseIrisRtnValue(JObject joRtn,out string errorMsg)
        {
            try
            {
                errorMsg = getDestValue(joRtn, "errorMessage");
                // errorCode "0" parses to 0. A missing errorCode gives "", Int32.Parse throws, and
                // the catch returns -1 with its own message.
                return Int32.Parse(getDestValue(joRtn, "errorCode"));
            }
            catch (Exception e)
            {
                errorMsg = "解析Iris返参发生异常：" + e.Message;
                return -1;
            }
        }

        public static int parseCenterReturnJson(JObject json, out string errorMsg)
        {
            try
            {
                errorMsg = "";
                // The indexer is used instead of getDestValue, so a missing infcode throws on
                // ToString and is reported as -1. err_msg is read only when infcode is non-zero.
                if (Int32.Parse(json["infcode"].ToString()) != 0)
                {
                    errorMsg = json["err_msg"].ToString();
                }
                return Int32.Parse(json["infcode"].ToString());
            }
            catch(Exception e)
            {
                errorMsg = "parseCenterReturnJson" + e.Message;
                return -1;
            }
        }


        public static string setCenterInparPresCirNew(JObject data)
        {
            // The head timestamp also serves as the current msgid.
            string inpar = setSignedInpar(data, Global.inf.PresCir, out string timestamp);
            Global.curEvt.msgid = timestamp;
            return inpar;
        }

        /// <summary>
        /// 处方流转与移动支付共用的报文：{appId, version, encType, signType, timestamp, encData, signData}，
        /// 密钥取 app（Global.inf.PresCir 或 Global.inf.MobilePay）
        /// </summary>
        public static string setSignedInpar(JObject data, BranchBusinessInfo app, out string timestamp)
        {

            Global.writeLog("密钥id：" + app.appid);
            Global.writeLog("公钥：" + app.publicKey);

            // Milliseconds since the Unix epoch in UTC.
            timestamp = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString();

            // head carries the fields that are sent, and their insertion order is kept in the
            // returned text.
            JObject head = new JObject();
            head.Add("appId", app.appid);
            head.Add("version", "1.0.0");
            head.Add("encType", "SM4");
            head.Add("signType", "SM2");
            head.Add("timestamp", timestamp);


            Global.writeLog("加密前入参:" + data.ToString());

            // The payload is serialized without indentation before encryption, so the encrypted
            // text does not depend on formatting.
            String encData = SM2Crypto.Lib.SMUtil.encrypt(JsonConvert.SerializeObject(data,Newtonsoft.Json.Formatting.None), app.appid, app.secretKey);
            // The signed object is a separate copy of head, made by a round trip through text, so
            // adding data to it leaves head without a data member. It is taken before encData and
            // signData are added, so neither is part of what is signed.
            JObject joSign = JObject.Parse(JsonConvert.SerializeObject(head, Newtonsoft.Json.Formatting.None));
            joSign.Add("data", data);
            String signData = SM2Crypto.Lib.SMUtil.sign(joSign, app.secretKey, app.privateKey);

            Global.writeLog("签名结果：\r\n" + signData);

            // These are added only after signing.
            head.Add("encData", encData);
            head.Add("signData", signData);

            // newData is built only for the log line below; the returned text comes from head.
            dynamic newData = new JObject();
            newData.appId = app.appid;
            newData.timestamp = timestamp;
            newData.encType = "SM4";
            newData.signType = "SM2";
            newData.signData = joSign.ToString();
            newData.encData = data.ToString();

            Global.writeLog(data.ToString());
            Global.writeLog("加密前报文：\r\n" + newData.ToString() + "\r\n" + "加密后报文：" + "\r\n" + JsonConvert.SerializeObject(head, Newtonsoft.Json.Formatting.None));

            // Returns indented head with appId, version, encType, signType, timestamp, encData and
            // signData.
            return head.ToString();
        }

        //新医保处方中心返参解析
        public static int parseCenterRtnValuePresCir(JObject joRtn, out string errorMsg)
        {
            // Runs the same three-way check as parseCenterRtnValue, but reads message for errcode
            // and normal replies and parses code instead of infcode. For example,
            // {"code":"0","message":"ok"} returns 0 with errorMsg "ok".
            try
            {
                string errcode = getDestValue(joRtn, "errcode");
                string errorCode = getDestValue(joRtn, "errorCode");
                if (errcode != "")
                {
                    errorMsg = getDestValue(joRtn, "message"); ;
                    return -1;
                }
                else if (errorCode != "")
                {
                    errorMsg = getDestValue(joRtn, "errorMessage");
                    return -2;
                }
                else
                {
                    errorMsg = getDestValue(joRtn, "message");
                    return Int32.Parse(getDestValue(joRtn, "code"));
                }
            }
            catch (Exception e)
            {
                errorMsg = "解析中心返参发生异常：" + e.Message;
                return -1;
            }
        }

    }
}
