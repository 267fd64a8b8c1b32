/*
 * Builds requests for the insurance interface service: each method fills a JObject of parameters,
 * wraps it with JsonHelper.setIrisInpar under an operation code, serialises it and passes it to
 * invokeInsuService along with a Chinese description. The interface lookups read the hospital from
 * Global.inf (or take it as an argument) and return either the raw response or the first data
 * record. isSigned and saveSignRecord send the current operator, machine and interface from Global
 * together with today's date. isSigned returns a sign-in number through its ref argument, and
 * saveSignRecord stores a given sign-in number.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// 获取接口信息
        /// </summary>
        /// <returns></returns>
        public JObject getInterface()
        {
            dynamic inparObj = new JObject();
            inparObj.HospitalDr = Global.inf.hospitalDr;
            //获取目录信息接口
            inparObj.InterfaceID = "";
            // An empty InterfaceID is sent here, so the request is not narrowed to one interface;
            // the response is returned unparsed for the caller to inspect.
            JObject jo = JsonHelper.setIrisInpar("09010003", inparObj);
            string inpar = jo.ToString();

            InvokeHelper invoker = new InvokeHelper();
            JObject retObj = invoker.invokeInsuService(inpar, "获取接口信息");
            return retObj;
        }

        /// <summary>
        /// 获取主目录接口
        /// </summary>
        /// <param name="interfaceID"></param>
        /// <returns></returns>
        public JObject getMainInterface(string interfaceID)
        {
            dynamic inparObj = new JObject();
            inparObj.HospitalDr = Global.inf.hospitalDr;
            //获取目录信息接口
            inparObj.InterfaceID = interfaceID;
            JObject jo = JsonHelper.setIrisInpar("09010105", inparObj); //JObject
            string inpar = jo.ToString(); //String

            //invokeInsuService
            JObject retObj = invoker.invokeInsuService(inpar, "获取主目录接口信息");
            return retObj;
        }

        public JObject getInterface(string interfaceID)
        {
            dynamic inparObj = new JObject();
            inparObj.HospitalDr = Global.inf.hospitalDr;
            //获取目录信息接口
            inparObj.InterfaceID = interfaceID;
            JObject jo = JsonHelper.setIrisInpar("09010003", inparObj);
            string inpar = jo.ToString();

            InvokeHelper invoker = new InvokeHelper();
            JObject retObj = invoker.invokeInsuService(inpar, "获取接口信息");
            // Only the first entry of result.data is kept and re-parsed into its own object, so
            // any further records in the response are dropped.
            JObject paramObj = JObject.Parse(JsonHelper.getDestValue(retObj, "result.data[0]"));
            // JObject.Add throws if the record already has a property with this name, so the
            // returned data must not carry operatorNO or operatorName itself.
            paramObj.Add("operatorNO", "0");
            paramObj.Add("operatorName", "管理员");
            return paramObj;
        }

        /// <summary>
        /// 按指定院区获取接口信息
        /// </summary>
        /// <param name="interfaceID"></param>
        /// <param name="hospitalDr"></param>
        /// <returns></returns>
        public JObject getInterface_TY(string interfaceID, string hospitalDr)
        {
            dynamic inparObj = new JObject();
            // This is the same as getInterface(string) except that the hospital comes from the
            // argument rather than Global.inf, so another campus can be queried.
            inparObj.HospitalDr = hospitalDr;
            //获取目录信息接口
            inparObj.InterfaceID = interfaceID;
            JObject jo = JsonHelper.setIrisInpar("09010003", inparObj);
            string inpar = jo.ToString();

            InvokeHelper invoker = new InvokeHelper();
            JObject retObj = invoker.invokeInsuService(inpar, "获取接口信息");
            JObject paramObj = JObject.Parse(JsonHelper.getDestValue(retObj, "result.data[0]"));
            paramObj.Add("operatorNO", "0");
            paramObj.Add("operatorName", "管理员");
            return paramObj;
        }

        //查询签到信息
        public bool isSigned(ref string signno)
        {
            JObject jo = new JObject();
            // In this query the operator ID is sent upper-cased.
            jo.Add("operatorNO", Global.user.ID.ToUpper());
            jo.Add("operatorName", Global.user.name);
            jo.Add("mac", Global.curEvt.mac);
            jo.Add("ip", Global.curEvt.ip);
            jo.Add("hospitalDr", Global.inf.hospitalDr);
            jo.Add("interfaceDr", Global.inf.interfaceDr);
            // The date is taken from the local clock as yyyy-MM-dd, so the query looks for a
            // sign-in on the current day.
            jo.Add("date", DateTime.Now.ToString("yyyy-MM-dd"));
            var jm = JsonHelper.setIrisInpar("09010064", jo);
            string inpar = jm.ToString();
            var retObj = invoker.invokeInsuService(inpar, "查询签到信息");

            string errMsg = "";
            // Any nonzero result counts as "not signed": signno is cleared and the error text is
            // discarded.
            if (JsonHelper.parseIrisRtnValue(retObj, out errMsg) != 0)
            {
                signno = "";
                return false;
            }
            else
            {
                signno = JsonHelper.getDestValue(retObj, "result.SignNo");
                return true;
            }
        }

        /// <summary>
        /// 插入签到信息
        /// </summary>
        /// <param name="signno"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int saveSignRecord(string signno, out string errMsg)
        {
            // Only an empty string is rejected here, and a null signno gets past this check.
            if (signno == "")
            {
                errMsg = "signno不能为空！";
                return -1;
            }
            errMsg = "";
            JObject jo = new JObject();
            jo.Add("operatorNO", Global.user.ID);
            jo.Add("operatorName", Global.user.name);
            jo.Add("mac", Global.curEvt.mac);
            jo.Add("ip", Global.curEvt.ip);
            jo.Add("hospitalDr", Global.inf.hospitalDr);
            jo.Add("interfaceDr", Global.inf.interfaceDr);
            jo.Add("date", DateTime.Now.ToString("yyyy-MM-dd"));
            jo.Add("signNo", signno);
            jo.Add("createTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            jo.Add("division", Global.inf.areaCode);      //医院区划代码
            var jm = JsonHelper.setIrisInpar("09010065", jo);
            string inpar = jm.ToString();
            var retObj = invoker.invokeInsuService(inpar, "插入签到信息");

            // The method returns 0 on success and -1 either for an empty signno or for a nonzero
            // service result, in which case errMsg carries the service's message.
            int ret = JsonHelper.parseIrisRtnValue(retObj, out errMsg);
            if (ret != 0)
            {
                return -1;
            }
            return 0;
        }

    }
}
