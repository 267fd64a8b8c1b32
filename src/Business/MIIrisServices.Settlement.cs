/*
 * Wraps calls to the insurance service in one shared pattern: each method builds a JObject request
 * from its arguments and the shared Global state (interface, patient, user, current event,
 * settlement figures), then sends it through invokeInsuService with a request code and a
 * description label. Eight of the ten methods return 0 with the response JSON as text in outParam,
 * or -1 with an error message in outParam, and turn any exception thrown in their try block into
 * that same -1 result. The two dynamic query methods instead return the response JObject
 * unchecked, or an exception JSON built by JsonHelper. Requests read Global.pat, Global.inf and
 * Global.user at call time, so those must be filled in before any call.
 */
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// Returns 0 with the full service response text in outParam, or -1 with the message from
        /// parseIrisRtnValue or the exception; unlike every other method here, the request code
        /// goes straight into the "code" field rather than through setIrisInpar.
        /// </summary>
        public int getSumFee(out string outParam)
        {
            try
            {
                // outParam is an out parameter, so it must be assigned before any return; the
                // catch block overwrites it.
                outParam = "";

                string rtnMsg;

                dynamic dy = new JObject();
                dy = new JObject();
                dy.code = "09010049";
                dy.HospitalDr = Global.inf.hospitalDr;
                dy.admID = Global.pat.adm_Dr;
                dy.mdtrt_id = Global.pat.mdtrtID;
                dy.updateUserID = Global.user.ID;

                JObject joHisTempl = invoker.invokeInsuService(dy.ToString(), "获取各项费用汇总");

                // A nonzero result from parseIrisRtnValue marks a failed call, and rtnMsg then
                // carries the text handed back to the caller.
                if (JsonHelper.parseIrisRtnValue(joHisTempl, out rtnMsg) != 0)
                {
                    outParam = rtnMsg;
                    return -1;
                }
                else
                {
                    outParam = joHisTempl.ToString();
                }

                return 0;
            }
            catch(Exception ex)
            {
                outParam = "getSumFee 异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Sends only the "output" part of a settlement response for code conversion and returns
        /// the converted response text in outParam; failure is detected by the errorCode field
        /// rather than by parseIrisRtnValue.
        /// </summary>
        public int convertSettlementWithInsuCode(JObject joSettlement, out string outParam)
        {
            outParam = "";
            try
            {
                // If "output" is not a JSON object, JObject.FromObject throws, and the catch
                // returns -1.
                JObject jo = JObject.FromObject(joSettlement["output"]);
             
                dynamic dy = new JObject();
                dy.hospitalDr = Global.inf.hospitalDr;
                dy.interfaceDr = Global.inf.interfaceDr;
                dy.output = jo;

                // This local InvokeHelper shadows the invoker member used by most other methods,
                // so this call goes through a fresh instance.
                InvokeHelper invoker = new InvokeHelper();

                JObject joConvertSettl = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010055", dy).ToString(), "结算信息编码转换");
                // Only an empty errorCode from getDestValue counts as success; any other value,
                // whatever it is, makes the method return -1 with errorMessage.
                if (JsonHelper.getDestValue(joConvertSettl, "errorCode") != "")
                {
                    outParam = JsonHelper.getDestValue(joConvertSettl, "errorMessage");
                    return -1;
                }

                outParam = joConvertSettl.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "convertSettlementWithInsuCode 异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Sends the fee list under joHisFee's "result" key, tagged with the visit identifiers of
        /// the passed-in pat rather than Global.pat, and returns the mapping response text in
        /// outParam; hospital and interface still come from Global.inf.
        /// </summary>
        public int convertHisFeeWithInsuCodeOfMobilePay(Patients pat, JObject joHisFee, out string outParam)
        {
            outParam = "";
            try
            {
                string rtnValue;
                // JArray.FromObject requires "result" to be an array; any other shape throws and
                // is reported as -1.
                var hisFee = JArray.FromObject(joHisFee["result"]);

                // The request object returned by setIrisInpar is extended with the visit fields
                // before it is serialized below.
                dynamic dy = JsonHelper.setIrisInpar("09010086", hisFee);
                dy.mdtrt_id = pat.mdtrtID;
                dy.med_type = pat.medType;
                dy.psn_no = pat.psn_no;
                dy.HospitalDr = Global.inf.hospitalDr;
                dy.InterfaceDr = Global.inf.interfaceDr;

                JObject joConvert = invoker.invokeInsuService(dy.ToString(), "根据HIS的费用明细获取对照关系");

                if (JsonHelper.parseIrisRtnValue(joConvert, out rtnValue) != 0)
                {
                    outParam = rtnValue;
                    return -1;
                }
                else
                {
                    outParam = joConvert.ToString();
                }

                return 0;
            }
            catch (Exception ex)
            {
                outParam = " convertHisFeeWithInsuCodeOfMobilePay异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Stores a settlement record: the output.setlinfo object from the settlement response is
        /// the base, and admission, bill, event and hospitalization fields are added to it before
        /// sending.
        /// </summary>
        public int saveSettlement(JObject joSettlement, out string outParam)
        {
            JObject joParm = new JObject();
            string errMsg = "";
            try
            {
                // getDestValue yields the nested object as text, which is reparsed so properties
                // can be added; if setlinfo is absent or not an object, Parse throws and the
                // method returns -1.
                JObject jo = JObject.Parse(JsonHelper.getDestValue(joSettlement, "output.setlinfo"));

                // JObject.Add throws when the name already exists, so if setlinfo already carries
                // any of these exact keys, such as "HospitalDr", the whole save fails through the
                // catch.
                jo.Add("HospitalDr", Global.inf.hospitalDr);
                jo.Add("admID", Global.pat.adm_Dr);
                // ValidFlag and BillType are always sent as 1 by this method.
                jo.Add("ValidFlag", 1);
                jo.Add("BillType", 1);
                jo.Add("updateUserID", Global.user.ID);
                // Local time on a 24-hour clock with zero-padded fields, so 2:05:09 PM is written
                // as 14:05:09 after the date part.
                jo.Add("OccurTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                jo.Add("billID", Global.pat.billID);
                jo.Add("recordID", Global.pat.recordID);
                jo.Add("msgid", Global.curEvt.msgid);
                jo.Add("interfaceDr", Global.inf.interfaceDr);
                jo.Add("admType", Global.pat.admType);
                jo.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);
                jo.Add("ExpContent", Global.pat.ExpContent);

                //增加住院天数、就诊人次、住院日期、出院日期
                jo.Add("HospitalizationsDays",Global.Set.hospitalizationsDays);
                // These four values come from Global.Set, not from the settlement response, so
                // they must be set before the save.
                jo.Add("HospitalizationsTimes", Global.Set.hospitalizationsTimes);
                jo.Add("HISAdmTime", Global.Set.hisAdmTime);
                jo.Add("HISDischargeTime", Global.Set.hisDischargeTime);

                dynamic dy = JsonHelper.setIrisInpar("09010051", jo);
                // Success returns the insert response text in outParam; a nonzero parse result
                // returns its message with -1.
                JObject joSetl = invoker.invokeInsuService(dy.ToString(), "插入结算信息");
                if (JsonHelper.parseIrisRtnValue(joSetl, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }
                else
                {
                    outParam = joSetl.ToString();
                }

                return 0;
            }
            catch (Exception ex)
            {
                outParam = "插入结算信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Saves the item list from output.setldetail, linked by output.setlinfo.setl_id and the
        /// current visit. An empty list is not treated as an error: the method logs a message and
        /// returns 0 with that message in outParam, so the return code alone does not show whether
        /// details were stored.
        /// </summary>
        public int saveSettlementDetail(JObject joSettlement, out string outParam)
        {
            JObject joParm = new JObject();
            string errMsg = "";

            try
            {
                dynamic jo = new JObject();
                jo.HospitalDr = Global.inf.hospitalDr;
                jo.InterfaceDr = Global.inf.interfaceDr;
                jo.MdtrtID = Global.pat.mdtrtID;
                jo.SettlementID = JsonHelper.getDestValue(joSettlement, "output.setlinfo.setl_id");
                jo.AdmID = Global.pat.adm_Dr;
                jo.updateUserID = Global.user.ID;
                // The empty check comes before parsing, so a missing detail list never reaches
                // JArray.Parse.
                if (JsonHelper.getDestValue(joSettlement, "output.setldetail") == "")
                {
                    outParam = "中心返回结算明细为空！";
                    Global.writeLog(outParam);
                    return 0;
                }
                // If setldetail is present but is not a JSON array, Parse throws and the method
                // returns -1.
                JArray jArraySetldetai = JArray.Parse(JsonHelper.getDestValue(joSettlement, "output.setldetail"));
                jo.setldetail = jArraySetldetai;

                dynamic dy = JsonHelper.setIrisInpar("09010056", jo);
                JObject joSetl = invoker.invokeInsuService(dy.ToString(), "插入结算明细信息");
                if (JsonHelper.parseIrisRtnValue(joSetl, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }
                else
                {
                    outParam = joSetl.ToString();
                }

                return 0;
            }
            catch (Exception ex)
            {
                // The message prefix is the same as in saveSettlement, so the text alone does not
                // show which of the two saves failed.
                outParam = "插入结算信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Cancels the settlement held in Global.pat.settlID, sending newSettlID alongside it
        /// together with the current event's msgid and the local time.
        /// </summary>
        public int cancleSettlement(string newSettlID, out string outParam)
        {
            JObject joParm = new JObject();
            string errMsg = "";

            try
            {
                joParm.Add("HospitalDr", Global.inf.hospitalDr);
                joParm.Add("InterfaceDr", Global.inf.interfaceDr);
                joParm.Add("admID", Global.pat.adm_Dr);
                joParm.Add("mdtrt_id", Global.pat.mdtrtID);
                joParm.Add("setl_id", Global.pat.settlID);
                joParm.Add("new_setl_id", newSettlID);
                joParm.Add("updateUserID", Global.user.ID);
                joParm.Add("msgid", Global.curEvt.msgid);
                // Same timestamp format as in saveSettlement.
                joParm.Add("OccurTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                JObject joSetl = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010052", joParm).ToString(), "取消结算信息");
                if (JsonHelper.parseIrisRtnValue(joSetl, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }
                else
                {
                    outParam = joSetl.ToString();
                }

                return 0;
            }
            catch (Exception ex)
            {
                outParam = "取消结算信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Passes joSqlStr unchanged as the query payload and returns the raw response without
        /// checking it, so callers must read its status themselves; an exception yields
        /// setExceptionJson with code -1 instead.
        /// </summary>
        public JObject DynamicQuerySettlInfo(JObject joSqlStr)
        {
            try
            {
                InvokeHelper invoker = new InvokeHelper();

                JObject joSetlInfo = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010081", joSqlStr).ToString(), "动态查询结算信息");

                return joSetlInfo;
            }
            catch(Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "查询结算信息异常：", ex.Message);
            }
        }

        /// <summary>
        /// Uses the same request code as DynamicQuerySettlInfo, but wraps sqlStr in a one-field
        /// payload and uses desc both as the service label and as the error-message prefix.
        /// </summary>
        public JObject DynamicQuery(string sqlStr, string desc)
        {
            try
            {
                JObject joSqlStr = new JObject();
                joSqlStr.Add("sqlStr", sqlStr);

                JObject joSetlInfo = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010081", joSqlStr).ToString(), desc);

                return joSetlInfo;
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, desc + "异常：", ex.Message);
            }
        }

        /// <summary>
        /// type is passed through unchanged; on success the response text goes into outParam,
        /// otherwise the parsed error message with -1.
        /// </summary>
        public int queryRegisterInfo(int type, out string outParam)
        {
            JObject joParm = new JObject();
            string errMsg = "";

            try
            {
                joParm.Add("HospitalDr", Global.inf.hospitalDr);
                joParm.Add("InterfaceDr", Global.inf.interfaceDr);
                joParm.Add("admID", Global.pat.adm_Dr);
                joParm.Add("mdtrt_id", Global.pat.mdtrtID);
                joParm.Add("type", type);

                JObject joSetl = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010050", joParm).ToString(), "查询云平台患者登记信息");

                if (JsonHelper.parseIrisRtnValue(joSetl, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }
                else
                {
                    outParam = joSetl.ToString();
                }

                return 0;
            }
            catch (Exception ex)
            {
                outParam = "查询云平台患者登记信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Flattens three source objects into one request: visit identity from Global.pat,
        /// certificate and personal fields from joBaseInfo, insurance fields from joInsuInfo and
        /// identity-type fields from joIdetInfo, each renamed to the service's key names.
        /// </summary>
        public int insertPatCurInsuInfo(JObject joBaseInfo, JObject joInsuInfo, JObject joIdetInfo, out string outParam)
        {
            JObject joParm = new JObject();
            string errMsg = "";

            try
            {
                joParm.Add("HospitalDr", Global.inf.hospitalDr);
                joParm.Add("InterfaceDr", Global.inf.interfaceDr);
                joParm.Add("AdmID", Global.pat.adm_Dr);
                joParm.Add("PatientName", Global.pat.name);
                joParm.Add("PersonalNO", Global.pat.psn_no);
                joParm.Add("MdtrtID", Global.pat.mdtrtID);

                // Each value is read as text by getDestValue, so numeric fields such as age and
                // balc are sent as JSON strings.
                joParm.Add("PsnCertType", JsonHelper.getDestValue(joBaseInfo, "psn_cert_type"));
                joParm.Add("PsnCertNO", JsonHelper.getDestValue(joBaseInfo, "certno"));
                joParm.Add("Gend", JsonHelper.getDestValue(joBaseInfo, "gend"));
                joParm.Add("Naty", JsonHelper.getDestValue(joBaseInfo, "naty"));
                joParm.Add("Brdy", JsonHelper.getDestValue(joBaseInfo, "brdy"));
                joParm.Add("Age", JsonHelper.getDestValue(joBaseInfo, "age"));

                joParm.Add("Balc", JsonHelper.getDestValue(joInsuInfo, "balc"));
                joParm.Add("Insutype", JsonHelper.getDestValue(joInsuInfo, "insutype"));
                joParm.Add("PsnType", JsonHelper.getDestValue(joInsuInfo, "psn_type"));
                joParm.Add("PsnInsuStas", JsonHelper.getDestValue(joInsuInfo, "psn_insu_stas"));
                joParm.Add("PsnInsuDate", JsonHelper.getDestValue(joInsuInfo, "psn_insu_date"));
                joParm.Add("PausInsuDate", JsonHelper.getDestValue(joInsuInfo, "paus_insu_date"));
                joParm.Add("Cvlservflag", JsonHelper.getDestValue(joInsuInfo, "cvlserv_flag"));
                joParm.Add("insuplcAdmdvs", JsonHelper.getDestValue(joInsuInfo, "insuplc_admdvs"));
                joParm.Add("EmpName", JsonHelper.getDestValue(joInsuInfo, "emp_name"));

                joParm.Add("PsnIdettype", JsonHelper.getDestValue(joIdetInfo, "psn_idet_type"));
                joParm.Add("PsnTypeLv", JsonHelper.getDestValue(joIdetInfo, "psn_type_lv"));
                joParm.Add("IdetBegntime", JsonHelper.getDestValue(joIdetInfo, "begntime"));
                joParm.Add("IdetEndtime", JsonHelper.getDestValue(joIdetInfo, "endtime"));


                joParm.Add("updateUserID", Global.user.ID);

                string icode = "09010070";
                string pam = JsonHelper.setIrisInpar(icode, joParm).ToString();
                // On success the response text goes into outParam, and on a nonzero parse result
                // its message is returned with -1.
                JObject joSetl = invoker.invokeInsuService(pam, "插入患者该次就诊参保信息");

                if (JsonHelper.parseIrisRtnValue(joSetl, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }
                else
                {
                    outParam = joSetl.ToString();
                }

                return 0;
            }
            catch (Exception ex)
            {
                outParam = "医保平台插入患者该次就诊参保信息：" + ex.Message;
                return -1;
            }
        }
    }
}
