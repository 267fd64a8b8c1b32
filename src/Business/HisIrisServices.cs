/*
 * Sends requests to a HIS service and hands back its replies, covering patient and diagnosis
 * lookups, registration save and cancel, settlement save and cancel, catalogue paging and
 * prescription calls. Each public method builds a JObject of parameters, usually filled from the
 * shared Global state (Global.pat, Global.inf, Global.user, Global.curEvt), so that state must be
 * populated before any call. The request gets an interface code through JsonHelper.setIrisInpar,
 * or a hand-built code/session/params object, and goes through the one InvokeHelper. Most replies
 * are checked with JsonHelper.parseIrisRtnValue; the int-returning service calls give 0 for
 * success and -1 for failure, with an out string holding either reply text or an error message.
 * The settlement methods first run sumInsuRtnSettlInfo, which totals fee fields through getFee and
 * requires them to match the total fee, then send the totals as sumFeeObj.
 */
using Newtonsoft.Json.Linq;
using System;
using DordaVik.Helper;
using DordaVik.Variables;
using DordaVik.Common;

namespace DordaVik.Business
{
    /// <summary>
    /// Apart from the invoker, the class keeps no state of its own; patient, interface and user
    /// values are read from Global at each call, so they reflect whatever Global holds at that
    /// moment.
    /// </summary>
    class HisIrisServices
    {
        /// <summary>
        /// Every HIS request in this class goes through this helper's invokeHISService, which
        /// receives the request text and a business name.
        /// </summary>
        private InvokeHelper invoker = new InvokeHelper();

        //获取HIS登记信息
        public int GetHisPatBaseInfo(out string errMsg)
        {
            // errMsg doubles as the output: on success it carries the whole reply JSON as text, on
            // failure a message, so callers must use the return code to tell which.
            errMsg = "";
            try
            {
                // Declared dynamic so admID can be set as a member; the admission id comes from
                // Global.pat, which must be set before this call.
                dynamic jo = new JObject();
                jo.admID = Global.pat.adm_Dr;
                JObject joOut = invoker.invokeHISService(JsonHelper.setIrisInpar("05110021", jo).ToString(), "获取HIS患者基本信息");
                // parseIrisRtnValue writes its own message into errMsg; any nonzero result counts
                // as failure and the message gets a user-facing prefix.
                if(JsonHelper.parseIrisRtnValue(joOut,out errMsg) != 0)
                {
                    errMsg = "获取HIS患者基本信息失败，请联系管理员！" + errMsg;
                    return -1;
                }
                // On success the entire reply is serialized back, not just a data node, so the
                // caller must parse it again.
                errMsg = joOut.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "GetHisPatBaseInfo异常：" + ex.Message;
                return -1;
            }            
        }
        //获取HIS诊断信息
        public int getPatDiagnoses(Patients pat, out string outParam)
        {
            outParam = "";
            try
            {
                // Unlike GetHisPatBaseInfo, the admission id and person number come from the pat
                // argument rather than Global.pat.
                JObject jo = new JObject();
                jo.Add("admID", pat.adm_Dr);
                jo.Add("psn_no", pat.psn_no);
                JObject joOut = invoker.invokeHISService(JsonHelper.setIrisInpar("05110014", jo).ToString(), "获取诊断信息");
                if(JsonHelper.parseIrisRtnValue(joOut,out outParam) != 0)
                {
                    outParam = "获取诊断信息失败，请联系管理员！" + outParam;
                    return -1;
                }
                // As above, success returns the whole reply as text in outParam.
                outParam = joOut.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "getPatDiagnoses 异常：" + ex.Message;
                return -1;
            }
        }
        //保存登记信息
        public int returnRegisterInfo(JObject joRegInOld, JObject joRegOut,out string outParam)
        {
            try
            {
                // JObject.Add throws if the key already exists, so if the unwrapped input already
                // has admID, mdtrt_id, interfaceDr or billID the method falls into the catch and
                // returns -1.
                JObject joRegIn = Utils.removeWrapper(joRegInOld);
                joRegIn.Add("admID", Global.pat.adm_Dr);    
                joRegIn.Add("mdtrt_id", Global.pat.mdtrtID);  
                joRegIn.Add("interfaceDr", Global.inf.interfaceDr);
                joRegIn.Add("billID", Global.pat.billID);
                string intfcCode = "05110002";
                string businessName = "将登记信息返回给HIS";
                string strInvokPar = JsonHelper.setIrisInpar(intfcCode,joRegIn).ToString();
                JObject joOut = invoker.invokeHISService(strInvokPar,businessName);
                // The message tells the user the center registration succeeded while the HIS save
                // failed; this method makes no call to undo the center registration.
                if(JsonHelper.parseIrisRtnValue(joOut,out outParam) != 0)
                {
                    outParam = "中心登记成功但云HIS平台保存失败，请联系管理员！" + outParam;
                    return -1;
                }
                // On success outParam holds a fixed message rather than the reply, unlike the
                // query methods above.
                outParam = "返回给HIS成功";
                return 0;                
            }catch(Exception ex)
            {
                outParam = "HIS保存登记信息出现异常：！" + ex.Message;
                return -1;
            }
            
        }

        //保存门诊登记信息
        public int returnRegisterInfo(JObject joRegIn, string mdtrtID, out string outParam)
        {
            try
            {
                // This overload adds keys to joRegIn directly, without removeWrapper, so the
                // caller's object is changed in place; a second call with the same object would
                // hit duplicate keys and throw into the catch.
                joRegIn.Add("admID", Global.pat.adm_Dr);
                joRegIn.Add("mdtrt_id", mdtrtID);
                joRegIn.Add("interfaceDr", Global.inf.interfaceDr);
                joRegIn.Add("billID", Global.pat.billID);
                // Only this overload sends insutype, and it takes the mdtrt_id from the argument
                // instead of Global.pat.
                joRegIn.Add("insutype", Global.pat.insuType);
                // Both overloads send the same interface code with different business names.
                string intfcCode = "05110002";
                string businessName = "将门诊登记信息返回给HIS";
                string strInvokPar = JsonHelper.setIrisInpar(intfcCode, joRegIn).ToString();
                JObject joOut = invoker.invokeHISService(strInvokPar, businessName);
                if (JsonHelper.parseIrisRtnValue(joOut, out outParam) != 0)
                {
                    outParam = "中心登记成功但云HIS平台保存失败，请联系管理员！" + outParam;
                    return -1;
                }
                outParam = "返回给HIS成功";
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "HIS保存登记信息出现异常：！" + ex.Message;
                return -1;
            }

        }

        //退费删费信息获取
        public int getHisFee(Patients pat, out string outParam)
        {
            outParam = "";
            try {
                // The request is built by hand instead of through setIrisInpar: code, the session
                // from Global.curEvt.jaSession, and a params array holding one object.
                dynamic jo = new JObject();
                JArray jaParams = new JArray();
                JObject joParam = new JObject();
                jo.code = "05110003";
                jo.session = Global.curEvt.jaSession;
                joParam.Add("admID", pat.adm_Dr);
                joParam.Add("billID", pat.billID);
                joParam.Add("recordID", pat.recordID);

                jaParams.Add(joParam);
                // params is a C# keyword, so this key is added with Add and a string name instead
                // of as a dynamic member like code and session.
                jo.Add("params", JArray.FromObject(jaParams));
                JObject joOut = invoker.invokeHISService(jo.ToString(), "获取HIS费用");
                // On failure outParam keeps only the message from parseIrisRtnValue, with no
                // prefix added.
                if (JsonHelper.parseIrisRtnValue(joOut, out outParam) != 0)
                {
                    return -1;
                }
                outParam = joOut.ToString();
                return 0;
            }
            catch (Exception ex) {
                outParam = "deleteFee 异常：" + ex.Message;
                return -1;
            }
        }
        //取消登记
        public int cancleRegister(out string outParam)
        {
            outParam = "";
            try
            {
                // Only admID, interfaceDr and billID identify the registration to cancel, and all
                // three come from Global.
                JObject joRegIn = new JObject();
                joRegIn.Add("admID", Global.pat.adm_Dr);
                joRegIn.Add("interfaceDr", Global.inf.interfaceDr);
                joRegIn.Add("billID", Global.pat.billID);
                string intfcCode = "05110004";
                string strInvokPar = JsonHelper.setIrisInpar(intfcCode, joRegIn).ToString();
                JObject joOut = invoker.invokeHISService(strInvokPar, "取消HIS登记信息");
                // Both the failure and the success path put the whole reply in outParam, so
                // callers get the raw HIS response either way and must rely on the return code.
                if (JsonHelper.parseIrisRtnValue(joOut, out outParam) != 0)
                {
                    outParam = joOut.ToString();
                    return -1;
                }
                outParam = joOut.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "取消登记异常:" + ex.Message;
                return -1;
            }
        }

        //保存预结算结果 2206
        public int preSettlementInfo(JObject joParam,JObject joSetlinfo, out string outParam)
        {
            try
            {
                JObject joOut = new JObject();
                dynamic jo = new JObject();
                // DeepClone leaves the caller's joParam unchanged while fields are added to the
                // copy held in the dynamic variable.
                jo = (JObject)joParam.DeepClone();              
                jo.insuPayInfo = joSetlinfo;
                jo.updateUserID = Global.user.ID;
                // middleSettleFlag is sent as an empty string by every settlement method in this
                // class.
                jo.middleSettleFlag = "";
                JObject joSumFee = new JObject();
                // The totals check runs before any HIS call, so a settlement whose parts do not
                // add up is not sent.
                if (sumInsuRtnSettlInfo(joSetlinfo, out joSumFee, out outParam) != 0)
                {
                    outParam = "汇总结算结果失败，请联系管理员！" + outParam;
                    return -1;
                }
                // sumFeeObj carries the four computed totals next to the raw result in
                // insuPayInfo.
                jo.sumFeeObj = joSumFee;
                joOut = invoker.invokeHISService(JsonHelper.setIrisInpar("05110020", jo).ToString(), "返回2303结算结果给HIS");
                if (JsonHelper.parseIrisRtnValue(joOut, out outParam) != 0)
                {
                    outParam = "返回2303结算结果给HIS失败，请联系管理员！" + outParam;
                    return -1;
                }
                outParam = joOut.ToString();
                return 0;
            }
            catch(Exception ex)
            {
                outParam = "返回2303结算结果给HIS出现异常：！" +  ex.Message;
                return -1;
            }
        }

        //保存住院结算结果  2304
        public int returnInpatSettlementInfo(JObject joParam, JObject joSetlinfo, out string outParam)
        {
            // Builds the same request as preSettlementInfo, a clone of joParam plus insuPayInfo,
            // updateUserID, middleSettleFlag and sumFeeObj, differing only in interface code and
            // message text.
            try
            {
                JObject joOut = new JObject();
                dynamic jo = new JObject();
                jo = (JObject)joParam.DeepClone();
                jo.insuPayInfo = joSetlinfo;
                jo.updateUserID = Global.user.ID;
                jo.middleSettleFlag = "";
                JObject joSumFee = new JObject();
                if(sumInsuRtnSettlInfo(joSetlinfo,out joSumFee,out outParam) !=0)
                {
                    outParam = "汇总结算结果失败，请联系管理员！" + outParam;
                    return -1;
                }
                jo.sumFeeObj = joSumFee;
                joOut = invoker.invokeHISService(JsonHelper.setIrisInpar("05110017", jo).ToString(), "返回2304结算结果给HIS");
                if(JsonHelper.parseIrisRtnValue(joOut,out outParam) != 0)
                {
                    outParam = "返回2304结算结果给HIS失败，请联系管理员！" + outParam;
                    return -1;
                }
                outParam = joOut.ToString();
                return 0;
            }catch(Exception ex)
            {
                outParam = "返回2304结算结果给HIS出现异常：！" + ex.Message;
                return -1;
            }
        }

        //保存预结算结果 2201
        public int preSettlement(JObject joSetlInpar, JObject joSetlinfo,out string outParam)
        {
            try
            {
                // Here the request is a new object rather than a clone: settleInfo holds the raw
                // result, regInfo the caller's settlement input, and the totals are checked before
                // anything is built.
                JObject joSumFee = new JObject();
                if (sumInsuRtnSettlInfo(joSetlinfo, out joSumFee, out outParam) != 0)
                {
                    outParam = "汇总结算结果失败，请联系管理员！" + outParam;
                    return -1;
                }
                JObject joOut = new JObject();
                dynamic joParam = new JObject();
                joParam.settleInfo = joSetlinfo;
                joParam.updateUserID = Global.user.ID;
                joParam.regInfo = joSetlInpar;
                joParam.middleSettleFlag = "";
                joParam.interfaceDr = Global.inf.interfaceDr;
                // hisInfo groups admID, billID and recordID from Global.pat into one nested
                // object.
                dynamic hisInfo = new JObject();
                hisInfo.admID = Global.pat.adm_Dr;
                hisInfo.billID = Global.pat.billID;
                hisInfo.recordID = Global.pat.recordID;
                joParam.hisInfo = hisInfo;
                joParam.psn_type = Global.pat.psn_type;
                joParam.sumFeeObj = joSumFee;
                joOut = invoker.invokeHISService(JsonHelper.setIrisInpar("05110019", joParam).ToString(), "返回2206结算结果给HIS进行预结算");
                if(JsonHelper.parseIrisRtnValue(joOut,out outParam) != 0)
                {
                    outParam = "返回2206结算结果给HIS进行预结算失败，请联系管理员！" + outParam;
                    return -1;
                }
                outParam = joOut.ToString();
                return 0;
            }
            catch(Exception ex)
            {
                outParam = "返回2206结算结果给HIS进行预结算异常！" + ex.Message;
                return -1;
            }
        }

        //保存出院结算结果 2207
        public int returnOutpatSettlementInfo(JObject joSetlInpar, JObject joSetlinfo, out string outParam)
        {
            try
            {
                JObject joSumFee = new JObject();
                // When the totals check fails, outParam is replaced with a fixed message, so the
                // detail from sumInsuRtnSettlInfo is not passed on.
                if (sumInsuRtnSettlInfo(joSetlinfo, out joSumFee, out outParam) != 0)
                {
                    outParam = "返回2207结算结果给HIS失败，请联系管理员！";
                    return -1;
                }
                // From here the request matches preSettlement field for field; only the interface
                // code and messages differ.
                JObject joOut = new JObject();
                dynamic joParam = new JObject();
                joParam.settleInfo = joSetlinfo;
                joParam.updateUserID = Global.user.ID;
                joParam.regInfo = joSetlInpar;
                joParam.middleSettleFlag = "";
                joParam.interfaceDr = Global.inf.interfaceDr;
                dynamic hisInfo = new JObject();
                hisInfo.admID = Global.pat.adm_Dr;
                hisInfo.billID = Global.pat.billID;
                hisInfo.recordID = Global.pat.recordID;
                joParam.hisInfo = hisInfo; 
                joParam.psn_type = Global.pat.psn_type;
                joParam.sumFeeObj = joSumFee;
                joOut = invoker.invokeHISService(JsonHelper.setIrisInpar("05110018", joParam).ToString(), "返回2207结算结果给HIS");
                if (JsonHelper.parseIrisRtnValue(joOut, out outParam) != 0)
                {
                    outParam = "返回2207结算结果给HIS失败，请联系管理员！" + outParam;
                    return -1;
                }
                outParam = joOut.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "返回22207结算结果给HIS出现异常：！" + ex.Message;
                return -1;
            }
        }

        //解析返回医保的数据
        private Decimal getFee(JObject jo,string path)
        {
            // getDestValue returns the field's text; an empty string counts as zero.
            try {
                string strFee = Helper.JsonHelper.getDestValue(jo, path);
                if (strFee == "")
                {
                    return 0;
                }
                // Decimal.Parse uses the current culture; for example "12.50" gives 12.50. Text
                // that does not parse throws, is logged through Global.writeLog and also yields
                // zero, so such a field adds nothing to a sum.
                return Decimal.Parse(strFee);
            }catch(Exception ex)
            {
                Global.writeLog("getFee异常：" + ex.Message);
                return 0;
            }
            
        }
        /// <summary>
        /// Splits a settlement result into four totals and checks that they add up to
        /// medfee_sumamt. Returns 0 on a match, -1 on a mismatch and 1 if an exception is caught;
        /// callers only test for nonzero, so both count as failure. joSumFee is filled even when
        /// the check fails.
        /// </summary>
        public int sumInsuRtnSettlInfo(JObject jo, out JObject joSumFee,out string errMsg)
        {
            // Both outs are assigned up front so they are set on every path, including the catch.
            joSumFee = new JObject();
            errMsg = "";
            try
            {
                // Fund payment is the sum of seven pay fields, each zero when empty or unparsable.
                // Example: hifp_pay 80 and maf_pay 5 with the others empty gives ybAmt 85.
                decimal ybAmt = getFee(jo, "hifp_pay") + getFee(jo, "hifes_pay") + getFee(jo, "hifmi_pay") + getFee(jo, "hifob_pay")
                        + getFee(jo, "cvlserv_pay") + getFee(jo, "maf_pay") + getFee(jo, "oth_pay");    //医保基金支付金额

                decimal psnAcctAmt = getFee(jo, "acct_pay");    //个人账户支付金额
                decimal hospAmt = getFee(jo, "hosp_part_amt");    //医院救助金额
                decimal psnCashAmt = getFee(jo, "psn_cash_pay");    //个人(统筹)现金支付
                decimal medFee = getFee(jo, "medfee_sumamt");   //医疗总费用
                joSumFee.Add("ybAmt", ybAmt);
                joSumFee.Add("psnAcctAmt", psnAcctAmt);
                joSumFee.Add("hospAmt", hospAmt);
                joSumFee.Add("psnCashAmt", psnCashAmt);
                // Exact decimal comparison with no tolerance: medfee_sumamt 100 with ybAmt 85,
                // acct_pay 10, psn_cash_pay 5 and hosp_part_amt 0 sums to 100 and passes, while a
                // total of 100.01 fails.
                if (medFee != ybAmt + psnAcctAmt + psnCashAmt + hospAmt)
                {
                    errMsg = "ybAmt + psnAcctAmt + psnCashAmt + hospAmt != medFee";
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return 1;
            }
        }

        //取消结算信息
        public int cancleSettlementInfo(JObject joParam, out string outParam)
        {
            try
            {
                JObject joOut = new JObject();
                dynamic jo = new JObject();
                // The caller's joParam is cloned so only the copy gets updateUserID and
                // middleSettleFlag; no totals check runs on cancellation.
                jo = (JObject)joParam.DeepClone();
                jo.updateUserID = Global.user.ID;
                jo.middleSettleFlag = "";
                joOut = invoker.invokeHISService(JsonHelper.setIrisInpar("05110008", jo).ToString(), "取消HIS医保结算信息");
                if (JsonHelper.parseIrisRtnValue(joOut, out outParam) != 0)
                {
                    outParam = "取消HIS医保结算信息失败，请联系管理员！" + outParam;
                    return -1;
                }
                // Success returns a fixed message, not the reply.
                outParam = "取消HIS医保结算信息成功";
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "返回2304结算结果给HIS出现异常：！" + ex.Message;
                return -1;
            }
        }

         /*
         *  获取HIS目录(定制)
         *  jaPagination {PageNo ，PageSize}
         *  joRtn：输出参数
         **/
        public int getHISDir(JArray jaPagination, JArray jaParams, out JObject joRtn, out string outParam)
        {
            // joRtn is the real output: on success it holds the whole reply, on a failed return
            // code it still holds what the service sent, and after an exception it is either this
            // empty object or the reply, depending on how far the call got.
            joRtn = new JObject();
            try {
                // Built by hand like getHisFee, with the caller's paging array under pagination
                // and the caller's params array passed as given.
                dynamic jo = new JObject();
                jo.pagination = jaPagination;
                jo.session = Global.curEvt.jaSession;
                jo.Add("params", jaParams);
                jo.code = "05111002";
                joRtn = invoker.invokeHISService(jo.ToString(), "查询HIS目录分页");
                if (JsonHelper.parseIrisRtnValue(joRtn, out outParam) != 0)
                {
                    outParam = "查询HIS目录分页失败，请联系管理员！" + outParam;
                    return -1;
                }
                // If the reply has no result key, indexing the null result throws and lands in the
                // catch; a result without Data returns the message below.
                if (joRtn["result"]["Data"] == null)
                {
                    outParam = "Data节点不存在";
                    return -1;
                }
                outParam = "查询HIS目录分页成功";
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "查询HIS目录分页异常：！" + ex.Message;
                return -1;
            }
            
        }
        //获取医保事前事中服务报文
        public int GetInsuPatInfo( string TrigScen, Patients pat, out string outParam)
        {
            outParam = "";
            try {
                dynamic jo = new JObject();
                JArray jaParams = new JArray();
                // Sources are mixed: admID, billID and recordID come from the pat argument, while
                // psnNo, mdtrtId, insurance type, medical type and area come from Global.pat, so
                // both need to describe the same patient.
                JObject joParam = new JObject();
                jo.code = "05110015";
                jo.session = Global.curEvt.jaSession;
                joParam.Add("admID", pat.adm_Dr);
                joParam.Add("billID", pat.billID);
                joParam.Add("recordID", pat.recordID);
                joParam.Add("userID", Global.user.ID);
                joParam.Add("hospID", Global.inf.hisHospitalDr);
                joParam.Add("psnNo", Global.pat.psn_no);
                joParam.Add("mdtrtId", Global.pat.mdtrtID);
                joParam.Add("InsuredType", Global.pat.insuType);
                joParam.Add("MedicalType", Global.pat.medType);
                joParam.Add("YBArea", Global.pat.insuplc_admdvs);
                // TrigScen is passed through unchanged from the caller.
                joParam.Add("TrigScen", TrigScen);
                joParam.Add("InterfaceID", Global.inf.interfaceDr);
                jaParams.Add(joParam);
                jo.Add("params", JArray.FromObject(jaParams));
                JObject joOut = invoker.invokeHISService(jo.ToString(), "获取HIS费用");
                // As in getHisFee, a failed return code leaves only the parser's message in
                // outParam.
                if (JsonHelper.parseIrisRtnValue(joOut, out outParam) != 0)
                {
                    return -1;
                }
                outParam = joOut.ToString();
                return 0;
            }
            catch (Exception ex) {
                outParam = "GetInsuPatInfo医保事前事中服务报文获取 异常：" + ex.Message;
                return -1;
            }
        }


        public int PreAnalysis(out string errMsg)
        {
            errMsg = "";
            try
            {
                // Only billID and recordID from Global.pat identify the record; no admID is sent.
                JObject jo = new JObject();
                jo.Add("billID", Global.pat.billID);
                jo.Add("recordID", Global.pat.recordID);
                JObject joOut = invoker.invokeHISService(JsonHelper.setIrisInpar("05110022", jo).ToString(), "获取事前分析内容");
                if (JsonHelper.parseIrisRtnValue(joOut, out errMsg) != 0)
                {
                    errMsg = "获取事前分析内容失败，请联系管理员！" + errMsg;
                    return -1;
                }
                errMsg = joOut.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                // The catch returns the bare exception message, without the prefix the failure
                // branch adds.
                errMsg = ex.Message;
                return -1;
            }
        }

        //获取HIS挂号信息 iris 9.3
        public JObject GetHISRegInfo(JObject joParam)
        {
            // The reply is returned as received without checking its return code, so callers must
            // check it themselves; only an exception becomes an error object, built by
            // setExceptionJson with code -1.
            try
            {
                string intfcCode = "09030048";
                // joParam is sent as given; no Global fields are added.
                string strInvokPar = JsonHelper.setIrisInpar(intfcCode, joParam).ToString();
                JObject joOut = invoker.invokeHISService(strInvokPar, "获取HIS就诊信息");             
                return joOut;
            }
            catch (Exception ex)
            {
               return JsonHelper.setExceptionJson(-1, "获取HIS就诊信息异常：", ex.Message);
            }
        }

        //获取医院用户信息
        public JObject GetHosUserInfo(string UserID)
        {
            try
            {
                // hospID comes from Global.inf.hisHospitalDr and the user id from the argument;
                // the reply is returned unchecked, as in GetHISRegInfo.
                JObject joParam = new JObject();
                joParam.Add("hospID", Global.inf.hisHospitalDr);
                joParam.Add("userID", UserID);
                string intfcCode = "01040297";
                string strInvokPar = JsonHelper.setIrisInpar(intfcCode, joParam).ToString();
                JObject joOut = invoker.invokeHISService(strInvokPar, "获取医院用户信息");
                return joOut;
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "获取医院用户信息异常：", ex.Message);
            }
        }

        //获取HIS处方信息 iris 9.3
        public JObject GetHISPrescFeeInfo(JObject joParam)
        {
            try
            {
                // Same pattern as GetHISRegInfo, with its own interface code and business name.
                string intfcCode = "09030049";
                string strInvokPar = JsonHelper.setIrisInpar(intfcCode, joParam).ToString();
                JObject joOut = invoker.invokeHISService(strInvokPar, "获取HIS处方信息");
                return joOut;
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "获取HIS处方信息异常：", ex.Message);
            }
        }

        //组织处方预核验数据 iris 9.3
        public JObject GetPreVerificationData(JObject joParam)
        {
            try
            {
                // Same unchecked pass-through pattern as GetHISRegInfo.
                string intfcCode = "09030050";
                string strInvokPar = JsonHelper.setIrisInpar(intfcCode, joParam).ToString();
                JObject joOut = invoker.invokeHISService(strInvokPar, "组织处方预核验数据");
                return joOut;
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "组织处方预核验数据异常：", ex.Message);
            }
        }

        //电子处方PDF生成Base64Str
        public int GetPrescPDFBase64Str(string PDFName,string PresNo,string HospID, out string OutMsg)
        {
            try
            {
                // hospID comes from the HospID argument here, not from Global.inf.
                JObject joParam = new JObject();
                joParam.Add("pdfName", PDFName);
                joParam.Add("ordPrescNo", PresNo);
                joParam.Add("hospID", HospID);
                string intfcCode = "09030055";
                string strInvokPar = JsonHelper.setIrisInpar(intfcCode, joParam).ToString();
                JObject joOut = invoker.invokeHISService(strInvokPar, "电子处方PDF生成Base64Str");
                if (JsonHelper.parseIrisRtnValue(joOut, out OutMsg) != 0)
                {
                    OutMsg = "获取电子处方PDF生成Base64Str失败,请联系管理员！"  + OutMsg;
                    return -1;
                }
                // Beyond a success code, the reply must carry a non-empty result value; if it is
                // empty the call fails, and OutMsg then holds the notice with the parser's text
                // appended.
                if (JsonHelper.getDestValue(joOut, "result") == "")
                {
                    OutMsg = "获取电子处方PDF生成Base64Str失败,请联系管理员" + OutMsg;
                    return -1;
                }
                // The whole reply is returned as text, so the caller must extract result from it.
                OutMsg = joOut.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                OutMsg = "电子处方PDF生成Base64Str异常:" + ex.Message;
                return -1;
            }
        }

        //电子处方上传成功后更新HIS处方状态
        public int updateHISPrecNoStatus(string HISPrecNo,string INSUPrecNo,string status, out string OutMsg)
        {
            try
            {
                // businessCode is fixed to prescUpload; the two prescription numbers and status
                // are passed through as given.
                JObject joParam = new JObject();
                joParam.Add("HISPrecNo", HISPrecNo);
                joParam.Add("INSUPrecNo", INSUPrecNo);
                joParam.Add("status", status);
                joParam.Add("businessCode", "prescUpload");
                string intfcCode = "09030033";
                string strInvokPar = JsonHelper.setIrisInpar(intfcCode, joParam).ToString();
                JObject joOut = invoker.invokeHISService(strInvokPar, "电子处方上传成功后更新HIS处方状态");
                if (JsonHelper.parseIrisRtnValue(joOut, out OutMsg) != 0)
                {
                    OutMsg = "医保电子处方上传成功后更新HIS处方状态失败,请联系管理员！" + OutMsg;
                    return -1;
                }
                // As in GetPrescPDFBase64Str, a success code with an empty result value is still
                // treated as failure.
                if (JsonHelper.getDestValue(joOut, "result") == "")
                {
                    OutMsg = "电子处方上传成功后更新HIS处方状态,请联系管理员" + OutMsg;
                    return -1;
                }
                OutMsg = joOut.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                OutMsg = "电子处方上传成功后更新HIS处方状态:" + ex.Message;
                return -1;
            }
        }
    }
}
