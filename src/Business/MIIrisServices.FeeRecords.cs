/*
 * Sends fee detail rows to the insurance service, either to insert them or to update them. Each
 * method puts the caller's JArray under "params" in a request that also carries hospital,
 * admission, treatment and user IDs from shared global state, so that state must be set before
 * calling. The reply is checked with JsonHelper.parseIrisRtnValue.
 */
using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// Returns 0 on success, or -1 on any failure, with outParam holding the reason instead of
        /// the response.
        /// </summary>
        public int insertFee(JArray jaTmp, out string outParam) {
            try {
                outParam = "";
                string message;
                dynamic jo = new JObject();
                jo = new JObject();

                // The code selects the insert operation; updateFee sends a different code with the
                // same fields.
                jo.code = "09010046";
                jo.HospitalDr = DordaVik.Variables.Global.inf.hospitalDr;
                jo.admID = DordaVik.Variables.Global.pat.adm_Dr;
                jo.mdtrt_id = DordaVik.Variables.Global.pat.mdtrtID;
                jo.updateUserID = DordaVik.Variables.Global.user.ID;
                jo.Add("params", jaTmp);

                JObject rtn = invoker.invokeInsuService(jo.ToString(), "插入2301明细");

                // A non-zero parse result means the service reported an error.
                if (JsonHelper.parseIrisRtnValue(rtn, out message) != 0) {
                    outParam = message; 
                    return -1;
                }

                outParam = rtn.ToString();
                return 0;
            } catch (Exception ex) {
                // Exceptions raised while building or sending the request become a -1 return with
                // the method name as prefix.
                outParam = "insertFee 异常：" + ex.Message;
                return -1;
            }
        }
        public int updateFee(JArray jaTmp, out string outParam) {
            try {
                outParam = "";
                string message;
                dynamic jo = new JObject();

                jo.code = "09010047";
                JArray ja = jaTmp;
                // Unlike insertFee, params is added before the ID fields, so it comes first in the
                // serialized JSON.
                jo.Add("params", ja);
                jo.HospitalDr = DordaVik.Variables.Global.inf.hospitalDr;
                jo.admID = DordaVik.Variables.Global.pat.adm_Dr;
                jo.mdtrt_id = DordaVik.Variables.Global.pat.mdtrtID;
                jo.updateUserID = DordaVik.Variables.Global.user.ID;

                JObject rtn = invoker.invokeInsuService(jo.ToString(), "更新2301明细");

                if (JsonHelper.parseIrisRtnValue(rtn, out message) != 0) {
                    outParam = message;
                    return -1;
                }

                outParam = rtn.ToString();
                return 0;
            } catch (Exception ex) {
                outParam = "updateFee 异常：" + ex.Message;
                return -1;
            }
        }
    }
}
