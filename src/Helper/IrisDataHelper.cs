/*
 * Builds one request as hand-written JSON text: code "02030003", a params array holding one object
 * with three empty fields, and a session array holding one fixed user record. AddUserJson builds
 * that same session record as a JObject, with the same fields and values. The two methods share no
 * state, so a change to one record should be copied to the other.
 */
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DordaVik.Helper
{
    public class IrisDataHelper
    {

        /// <summary>
        /// 添加用户信息
        /// </summary>
        public string GetToFileData(string dclaRtn="")
        {
            // The builder starts with the root's opening brace. The capacity of 1000 is only a
            // starting size, and the text may grow past it.
            StringBuilder str = new StringBuilder("{", 1000);
            str.AppendFormat("\"code\":\"02030003\",");
            //params参数
            str.AppendFormat("\"params\":[{0}\"CardID\":\"\",", "{");
            str.AppendFormat("\"TransCode\":\"\",");
            str.AppendFormat("\"CreateDate\":\"\"");
            str.AppendFormat("{0}],", "}");
            //session参数
            str.AppendFormat("\"session\":[{0}\"userID\":\"1011\",\"userCode\":\"070008\",\"userName\":\"测试用户\",\"locID\":\"425\",\"locDesc\":\"门诊收费处\",\"groupID\":\"357\",\"groupDesc\":\"门诊结算\",\"hospID\":\"50\",\"hospCode\":\"H07\",\"hospDesc\":\"示例机构\",\"langID\":\"1\",\"langDesc\":\"简体中文\",\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-08-30\",\"lastLoginTime\":\"08:02:13\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"userYBCode\":\"\",\"hospYBCode\":\"\",\"path\":\"/05100061\",\"sessionID\":\"SESSION_ID\",\"errorMessageTime\":\"\",\"language\":\"CN\",\"messageTime\":1{1}]{1}", "{", "}");
            return str.ToString();
        }

        public JObject AddUserJson()
        {
            // Through dynamic, each assignment adds a property in order. Values become string
            // JValues, except messageTime, which is an integer.
            dynamic jRoot = new JObject();
            jRoot.userID = "1011";
            jRoot.userCode = "070008";
            jRoot.userName = "测试用户";
            jRoot.locID = "425";
            jRoot.locDesc = "门诊收费处";
            jRoot.groupID = "357";
            jRoot.groupDesc = "门诊结算";
            jRoot.hospID = "50";
            jRoot.hospCode = "H07";
            jRoot.hospDesc = "示例机构";
            jRoot.langID = "1";
            jRoot.langDesc = "简体中文";
            jRoot.changeFlag = "N";
            jRoot.changeDesc = "";
            jRoot.lastLoginDate = "2022-08-30";
            jRoot.lastLoginTime = "08:02:13";
            jRoot.directorAuth = "N";
            jRoot.defaultMenuType = "1";
            jRoot.titleDesc = "";
            jRoot.userYBCode = "";
            jRoot.hospYBCode = "";
            jRoot.path = "/05100061";
            jRoot.sessionID = "SESSION_ID";
            jRoot.errorMessageTime = "";
            jRoot.language = "CN";
            jRoot.messageTime = 1;
            return jRoot;
        }
    }
}
