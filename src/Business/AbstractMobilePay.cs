/*
 * Builds the request bodies for mobile-payment transactions 6201, 6202, 6203, 6301 and 6401 from
 * HIS patient, diagnosis, fee and stored-settlement data, sends them through InvokeHelper, and
 * records the results through numbered Iris insurance services. The instance fields MPat, MSettl,
 * jaFee and joInsuAdmObj carry state between calls, so the methods depend on call order.
 * PrepareSettlement fills MPat's payOrdId, payToken and mdtrtID from the 6201 reply before it
 * saves to the insurance platform and builds 6202, and Get6301Input later reads MPat.payOrdId.
 * Most int-returning methods return 0 on success and non-zero on failure, with the text result or
 * error in an out string, and callers stop at the first non-zero code. The reply parsers copy
 * fields into MPat and MSettl and read amounts through getDecimalFee, so a missing or malformed
 * amount becomes zero.
 */
using System;
using System.Collections.Generic;
using DordaVik.Variables;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;
using DordaVik.Entity.Insu.Request;
using DordaVik.Entity;

namespace DordaVik.Business
{
    abstract partial class AbstractMobilePay : IMobilePay
    {
        /// <summary>
        /// hIS supplies HIS patient base info, diagnoses and fees; each result arrives as JSON text
        /// in the out string and is parsed by the caller.
        /// </summary>
        private HisIrisServices hIS = new HisIrisServices();
        /// <summary>
        /// mIS is used here for the insurance registration query, the HIS-to-insurance fee code
        /// conversion and the dynamic settlement query.
        /// </summary>
        private MIIrisServices mIS = new MIIrisServices();
        private CenterBusiness cBus = new CenterBusiness();
        /// <summary>
        /// invoker sends mobile-pay transactions by code (invokeMPService), Iris insurance services
        /// (invokeInsuService) and HIS services (invokeHISService), and each returns a JObject
        /// reply.
        /// </summary>
        private InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// MPat holds the patient and order identifiers that every builder reads and every parser
        /// writes, so a builder sees only what an earlier parser left in it.
        /// </summary>
        private Patients MPat;
        /// <summary>
        /// patientInfo is filled from the "data" node of the registration reply in
        /// setPatientByMiRegInfo.
        /// </summary>
        private PatientInfo patientInfo;
        /// <summary>
        /// MSettl collects settlement amounts and flags from the 6202 and 6301 replies;
        /// saveSettlement and updateSettlement write them out.
        /// </summary>
        private Settlements MSettl;
        /// <summary>
        /// jaFee is a deep copy of the insurance-coded fee rows taken in GetFee before they are
        /// reshaped for 6201; saveToMi stamps and inserts it, so GetFee has to run first.
        /// </summary>
        private JArray jaFee;
        private JObject joParam;
        /// <summary>
        /// joInsuAdmObj supplies medType, ecToken, feeType, payAuthNo, uldLatlnt and mdtrtCertType
        /// to the 6201 request; each value is read from it by key.
        /// </summary>
        private JObject joInsuAdmObj;

        protected AbstractMobilePay()
        {
        }

        /// <summary>
        /// The seven abstract entry points each take a raw string and return a JObject; concrete
        /// subclasses supply the bodies.
        /// </summary>
        public abstract JObject parseEcCode(string inParam);
        public abstract JObject uploadFeeDetails(string inParam);
        public abstract JObject payOrder(string inParam);
        public abstract JObject cancelPay(string inParam);
        public abstract JObject orderNotify(string inParam);
        public abstract JObject orderQuery(string inParam);
        public abstract JObject payNotify(string inParam);

        /// <summary>
        /// 将 his 的结算入参转为移动支付的 6201 的入参
        /// </summary>
        public int Get6201Input(out string outparam)
        {
            // Collects HIS base info, diagnoses and fees in that order and merges them into one
            // 6201 body. Each helper returns its JSON through errMsg, which is reused as the
            // buffer for the next step, so errMsg must be parsed before the next call overwrites
            // it.
            string errMsg = "";
            outparam = "";
            try
            {
                JObject joYHinpar = new JObject();
                //获取病人基本信息
                if (hIS.GetHisPatBaseInfo(out errMsg) != 0)
                {
                    // On failure errMsg already holds the helper's error text, which is passed
                    // straight up.
                    outparam = errMsg;
                    return -1;
                }

                //将his返回值转为bean对象
                HisPatientInfo HisPatientInfo = JsonHelper.getResult<HisPatientInfo>(JObject.Parse(errMsg));

                //查询his诊断信息
                if (getDiagnoses(out errMsg) != 0)
                {
                    outparam = errMsg;
                    return -1;
                }
                JObject joDisease = JObject.Parse(errMsg);//查询his诊断信息
                // getDestValue returns text, so the nested array and object are parsed again here;
                // text that is not valid JSON of the right kind makes Parse throw, and the catch
                // returns -1.
                JArray diseinfoList = JArray.Parse(JsonHelper.getDestValue(joDisease, "diseinfoList"));
                JObject mdtrtinfo = JObject.Parse(JsonHelper.getDestValue(joDisease, "mdtrtinfo"));

                //更新Patient对象
                setPatientByDiagnoseInfo(mdtrtinfo);

                //查询his费用
                if (GetFee(out errMsg) != 0)
                {
                    outparam = errMsg;
                    return -1;
                }
                JObject joFee = JObject.Parse(errMsg);//查询his费用
                // The rows come from GetFee with camelCase keys, so every key removed below is
                // present in each row.
                JArray feedetailList = JArray.Parse(JsonHelper.getDestValue(joFee, "feedetailList"));

                //去掉不需要的字段
                for (int i = 0; i < feedetailList.Count; i++)
                {
                    //HIS返回有而移动支付没有的字段
                    JObject expContentObj = new JObject();
                    // The three values are copied into expContentObj before sinDosDscr and
                    // medListName are removed below, so this must come first. Each
                    // Property(...).Remove() assumes the key exists, because JObject.Property
                    // returns null for a missing key and the call would throw into the catch.
                    // Example: a row with medListName "X" ends up with expContent holding
                    // medins_list_name "X" and no medListName key.
                    expContentObj.Add("act_purc_pric", feedetailList[i]["pric"]);
                    expContentObj.Add("sin_dos", feedetailList[i]["sinDosDscr"]);
                    expContentObj.Add("medins_list_name", feedetailList[i]["medListName"]);
                    ((JObject)feedetailList[i]).Property("chrgBchno").Remove();
                    ((JObject)feedetailList[i]).Property("diseCodg").Remove();
                    ((JObject)feedetailList[i]).Property("rxno").Remove();
                    ((JObject)feedetailList[i]).Property("feeOcurTime").Remove();
                    ((JObject)feedetailList[i]).Property("sinDosDscr").Remove();
                    ((JObject)feedetailList[i]).Property("usedFrquDscr").Remove();
                    ((JObject)feedetailList[i]).Property("prdDays").Remove();
                    ((JObject)feedetailList[i]).Property("medcWayDscr").Remove();
                    ((JObject)feedetailList[i]).Property("acordDeptCodg").Remove();
                    ((JObject)feedetailList[i]).Property("acordDeptName").Remove();
                    ((JObject)feedetailList[i]).Property("ordersDrCode").Remove();
                    ((JObject)feedetailList[i]).Property("ordersDrName").Remove();
                    ((JObject)feedetailList[i]).Property("tcmdrugUsedWay").Remove();
                    ((JObject)feedetailList[i]).Property("etipFlag").Remove();
                    ((JObject)feedetailList[i]).Property("etipHospCode").Remove();
                    ((JObject)feedetailList[i]).Property("dscgTkdrugFlag").Remove();
                    ((JObject)feedetailList[i]).Property("matnFeeFlag").Remove();
                    ((JObject)feedetailList[i]).Property("initFeedetlSn").Remove();
                    ((JObject)feedetailList[i]).Property("medType").Remove();
                    ((JObject)feedetailList[i]).Property("memo").Remove();
                    ((JObject)feedetailList[i]).Property("medListName").Remove();
                    ((JObject)feedetailList[i]).Property("medListSpc").Remove();
                    ((JObject)feedetailList[i]).Property("combNo").Remove();
                    // expContent is stored as a serialized JSON string, not a nested object, and
                    // it replaces any expContent value that GetFee copied into the row.
                    feedetailList[i]["expContent"] = expContentObj.ToString();
                    // medType was removed above and is set again here from joInsuAdmObj, so every
                    // row carries the admission's medical type rather than the HIS row's.
                    feedetailList[i]["medType"] = JsonHelper.getDestValue(this.joInsuAdmObj, "medType");
                    feedetailList[i]["psnNo"] = new JObject();
                    // Every row gets the same person number from MPat.
                    feedetailList[i]["psnNo"] = MPat.psn_no;

                }
                //拼6201入参
                JObject joCalc = new JObject();
                // orgCodg and insuCode come from the Global.inf configuration; psnNo, insutype,
                // medOrgOrd and medType come from MPat.
                joCalc.Add("orgCodg", Global.inf.hospitalNO);
                joCalc.Add("psnNo", MPat.psn_no);
                joCalc.Add("insutype", MPat.insuType);
                joCalc.Add("medOrgOrd", MPat.recordID);
                // settlTime comes from the diagnosis begntime, not the clock.
                // returnMPSettlementInfo later formats it as gmt_out_create. Convert.ToDateTime
                // throws on text it cannot read, which ends in -1.
                MSettl.settlTime = Convert.ToDateTime(JsonHelper.getDestValue(mdtrtinfo,"begntime"));

               

                // Identity fields come from the HIS base-info object parsed at the start.
                joCalc.Add("idNo", HisPatientInfo.IDNo);
                joCalc.Add("userName", HisPatientInfo.Name);
                joCalc.Add("idType", HisPatientInfo.IDType);
                joCalc.Add("ecToken", JsonHelper.getDestValue(this.joInsuAdmObj, "ecToken"));
                joCalc.Add("insuCode", Global.inf.areaCode);
                // Visit details are read from mdtrtinfo by snake_case key and renamed to the
                // camelCase names of the 6201 body.
                joCalc.Add("iptOtpNo", JsonHelper.getDestValue(mdtrtinfo,"ipt_no"));
                joCalc.Add("atddrNo", JsonHelper.getDestValue(mdtrtinfo, "atddr_no"));
                joCalc.Add("drName", JsonHelper.getDestValue(mdtrtinfo, "chfpdr_name"));
                joCalc.Add("deptCode",JsonHelper.getDestValue(mdtrtinfo, "adm_dept_codg"));
                joCalc.Add("deptName", JsonHelper.getDestValue(mdtrtinfo, "adm_dept_name"));
                joCalc.Add("caty", "A10");
                joCalc.Add("mdtrtId", JsonHelper.getDestValue(mdtrtinfo, "mdtrtId"));
                joCalc.Add("medType", MPat.medType);
                joCalc.Add("feeType", JsonHelper.getDestValue(this.joInsuAdmObj, "feeType"));
                // Both values come from GetFee: medfeeSumamt is the sum of the row amounts and
                // chrgBchno is the batch number of the last row.
                joCalc.Add("medfeeSumamt", JsonHelper.getDestValue(joFee, "medfeeSumamt"));
                joCalc.Add("chrgBchno", JsonHelper.getDestValue(joFee, "chrgBchno"));
                joCalc.Add("gesoVal", JsonHelper.getDestValue(mdtrtinfo, "gesoVal"));
                joCalc.Add("fetts", JsonHelper.getDestValue(mdtrtinfo, "fetts"));
                joCalc.Add("fetusCnt", JsonHelper.getDestValue(mdtrtinfo, "fetusCnt"));
                // The reshaped diagnosis and fee arrays are embedded as JSON values, not as
                // strings.
                joCalc.Add("diseinfoList", diseinfoList);
                joCalc.Add("feedetailList", feedetailList);
                joCalc.Add("payAuthNo", JsonHelper.getDestValue(this.joInsuAdmObj, "payAuthNo"));
                joCalc.Add("uldLatlnt", JsonHelper.getDestValue(this.joInsuAdmObj, "uldLatlnt"));
                joCalc.Add("mdtrtCertType", JsonHelper.getDestValue(this.joInsuAdmObj, "mdtrtCertType"));

              
                
               

                JObject data = new JObject();
                data.Add("data", joCalc);

                // Only joCalc is returned, as JSON text. PrepareSettlement encrypts this text and
                // later re-parses it for Get6202Input.
                outparam = joCalc.ToString();
                return 0;

            }catch(Exception e)
            {
                // The exception text gets a label so the log and the caller can see which builder
                // failed.
                outparam = "GetYH6201Inpar:" + e.Message;
                return -1;
            }finally {
                // finally runs on both paths, so a success logs the request body and a failure
                // logs the error.
                Global.writeLog("GetYH6201Inpar", "", outparam);
            }
        }

        /// <summary>
        /// //将his的结算入参转为移动支付的6202的入参
        /// </summary>
        /// <param name="joYH6201Inpar"></param>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int Get6202Input(JObject joYH6201Inpar, out string outparam)
        {
            // Builds 6202 from the MPat values written by parseUploadFeeDetails (payOrdId,
            // payToken, mdtrtID) and from chrgBchno and feeType in the 6201 body, so it needs a
            // successful 6201 call first.
            outparam = "";
            try
            {
                JObject joYH6202Inpar = new JObject();

                joYH6202Inpar.Add("payAuthNo", MPat.payAuthNo);
                joYH6202Inpar.Add("payOrdId", MPat.payOrdId);
                joYH6202Inpar.Add("payToken", MPat.payToken);
                joYH6202Inpar.Add("orgCodg", Global.inf.hospitalNO);
                // orgBizSer is 18 digits of local time: year through seconds followed by four
                // fractional-second digits.
                joYH6202Inpar.Add("orgBizSer", DateTime.Now.ToString("yyyyMMddHHmmssffff"));
                // The channel fields and expContent are sent as empty strings.
                joYH6202Inpar.Add("ecAuthCode", "");
                joYH6202Inpar.Add("ecChnlAppId", "");
                joYH6202Inpar.Add("ecChnlUserId", "");
                joYH6202Inpar.Add("mdtrtId", MPat.mdtrtID);
                joYH6202Inpar.Add("chrgBchno", JsonHelper.getDestValue(joYH6201Inpar, "chrgBchno"));
                joYH6202Inpar.Add("feeType", JsonHelper.getDestValue(joYH6201Inpar, "feeType"));
                joYH6202Inpar.Add("expContent", "");
                outparam = joYH6202Inpar.ToString();
                return 0;

            }
            catch (Exception e)
            {
                outparam = "GetYH6202Inpar:" + e.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6202Inpar", "", outparam);
            }

        }

        /// <summary>
        /// 将his的查询交易入参转为移动支付的6203的入参
        /// </summary>
        public int Get6203Input(out string outparam)
        {
            // Finds the stored settlement row matching MPat.adm_Dr and MPat.payOrdId through
            // QuerySettleInfo and maps its totals onto the refund fields.
            string errMSG = "";
            outparam = "";
            try
            {
                JObject joYH6203Inpar = new JObject();

                if (QuerySettleInfo(out errMSG) != 0)
                {
                    outparam = errMSG;
                    return -1;
                }
                // QuerySettleInfo returns the whole reply; the row sits under its "data" key and
                // is parsed again from text.
                JObject joSettlInfo = JObject.Parse(errMSG);
                JObject joSettlementInfo = JObject.Parse(JsonHelper.getDestValue(joSettlInfo, "data"));

                // SettlementID was written by saveSettlement from MSettl.settlID, which
                // parsePayOrder took from the 6202 payOrdId.
                joYH6203Inpar.Add("payOrdId", JsonHelper.getDestValue(joSettlementInfo, "SettlementID"));
                joYH6203Inpar.Add("appRefdSn", JsonHelper.getDestValue(joSettlementInfo, ""));
                joYH6203Inpar.Add("appRefdTime", JsonHelper.getDestValue(joSettlementInfo, ""));
                // Column-to-field map: Sumamt to totlRefdAmt, AccountPaySumamt to psnAcctRefdAmt,
                // FundPaySumamt to fundRefdAmt, and PersonCashPay to cashRefdAmt.
                joYH6203Inpar.Add("totlRefdAmt", JsonHelper.getDestValue(joSettlementInfo, "Sumamt"));
                joYH6203Inpar.Add("psnAcctRefdAmt", JsonHelper.getDestValue(joSettlementInfo, "AccountPaySumamt"));
                joYH6203Inpar.Add("fundRefdAmt", JsonHelper.getDestValue(joSettlementInfo, "FundPaySumamt"));
                joYH6203Inpar.Add("cashRefdAmt", JsonHelper.getDestValue(joSettlementInfo, "PersonCashPay"));
                // ecToken here comes from MPat.token, while the 6201 body takes it from
                // joInsuAdmObj.
                joYH6203Inpar.Add("ecToken", MPat.token);
                joYH6203Inpar.Add("refdType", "ALL");
                joYH6203Inpar.Add("expContent", "");
                joYH6203Inpar.Add("payAuthNo", MPat.payAuthNo);
                outparam = joYH6203Inpar.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outparam = "GetYH6203Inpar:" + e.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6203Inpar", "", outparam);
            }
        }

        /// <summary>
        /// 将his的结算入参转为移动支付的6301的入参
        /// </summary>
        public int Get6301Input(out string outparam)
        {
            // Reloads the patient from the insurance registration record before building the
            // confirm body, so MPat's name, certificate and payToken match the stored
            // registration.
            outparam = "";
            try
            {
                string errMSG;
                // The reply text is parsed and passed to setPatientByMiRegInfo, which reads
                // everything under its "data" node.
                if (mIS.queryRegisterInfo(4, out errMSG) != 0)
                {
                    outparam = errMSG;
                    return -1;
                }
                JObject joPatientInfo = JObject.Parse(errMSG);
                setPatientByMiRegInfo(joPatientInfo);
                JObject joYHinpar = new JObject();
                // payOrdId is whatever the pre-settlement parsers left in MPat; payToken has just
                // been overwritten from the registration record.
                joYHinpar.Add("payOrdId",MPat.payOrdId);
                joYHinpar.Add("payToken",MPat.payToken);
                joYHinpar.Add("orgCodg", Global.inf.hospitalNO);
                // idNo is the certificate number, which setPatientByMiRegInfo copied into IDNO.
                joYHinpar.Add("idNo", MPat.IDNO);
                joYHinpar.Add("userName", MPat.name);
                joYHinpar.Add("idType", "01");
                joYHinpar.Add("expContent", "");

                outparam = joYHinpar.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outparam = "GetYH6301Inpar:" + e.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6301Inpar", "", outparam);
            }
        }

        /// <summary>
        /// 将his的取消结算入参转为移动支付的6401的入参
        /// </summary>
        public int Get6401Input(out string outparam)
        {
            // Produces a body with the same fields and sources as Get6203Input, taken from the
            // stored settlement row that QuerySettleInfo finds.
            string errMSG = "";
            outparam = "";
            try
            {
                JObject joYH6203Inpar = new JObject();

                if (QuerySettleInfo(out errMSG) != 0)
                {
                    outparam = errMSG;
                    return -1;
                }
                JObject joSettlInfo = JObject.Parse(errMSG);
                JObject joSettlementInfo = JObject.Parse(JsonHelper.getDestValue(joSettlInfo, "data"));

                joYH6203Inpar.Add("payOrdId", JsonHelper.getDestValue(joSettlementInfo, "SettlementID"));
                joYH6203Inpar.Add("appRefdSn", JsonHelper.getDestValue(joSettlementInfo, ""));
                joYH6203Inpar.Add("appRefdTime", JsonHelper.getDestValue(joSettlementInfo, ""));
                joYH6203Inpar.Add("totlRefdAmt", JsonHelper.getDestValue(joSettlementInfo, "Sumamt"));
                joYH6203Inpar.Add("psnAcctRefdAmt", JsonHelper.getDestValue(joSettlementInfo, "AccountPaySumamt"));
                joYH6203Inpar.Add("fundRefdAmt", JsonHelper.getDestValue(joSettlementInfo, "FundPaySumamt"));
                joYH6203Inpar.Add("cashRefdAmt", JsonHelper.getDestValue(joSettlementInfo, "PersonCashPay"));
                joYH6203Inpar.Add("ecToken", MPat.token);
                joYH6203Inpar.Add("refdType", "ALL");
                joYH6203Inpar.Add("expContent", "");
                joYH6203Inpar.Add("payAuthNo", MPat.payAuthNo);
                outparam = joYH6203Inpar.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outparam = "GetYH6203Inpar:" + e.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6203Inpar", "", outparam);
            }
        }

        /// <summary>
        /// 解析订单查询返回值
        /// </summary>
        /// <param name="jo"></param>
        public void parseOrderQuery(JObject jo)
        {
            // Reads a settlement object with snake_case keys into MPat and MSettl;
            // ConfirmSettlement passes the extData.SETLINFO node of the 6301 reply. Text fields
            // take whatever getDestValue returns, and amounts go through getDecimalFee, so a
            // missing or non-numeric amount becomes 0.
            MPat.psn_no = JsonHelper.getDestValue(jo, "psn_no");
            MPat.naty = JsonHelper.getDestValue(jo, "naty");
            MPat.age = JsonHelper.getDestValue(jo, "age");
            MPat.gend = JsonHelper.getDestValue(jo, "gend");
            MPat.certNO = JsonHelper.getDestValue(jo, "certno");
            MPat.brdy = JsonHelper.getDestValue(jo, "brdy");
            MPat.insuType = JsonHelper.getDestValue(jo, "insutype");
            MPat.psn_type = JsonHelper.getDestValue(jo, "psn_type");
            MPat.mdtrtcertType = JsonHelper.getDestValue(jo, "mdtrt_cert_type");
            MPat.medType = JsonHelper.getDestValue(jo, "med_type");
            // These assignments overwrite the values parsePayOrder set, so after confirmation
            // MSettl holds the confirmed figures rather than the pre-settlement ones.
            MSettl.ordStas = JsonHelper.getDestValue(jo, "ordStas");
            MSettl.sumamt = getDecimalFee(jo, "medfee_sumamt");
            MSettl.personCashPay = getDecimalFee(jo, "psn_cash_pay");
            MSettl.accountPaySumamt = getDecimalFee(jo, "acct_pay");
            MSettl.fundPaySumamt = getDecimalFee(jo, "fund_pay_sumamt");
            MSettl.clearingOrgan = JsonHelper.getDestValue(jo, "clr_optins");
            MSettl.clearingType = JsonHelper.getDestValue(jo, "clr_type");
            MSettl.clearingWay = JsonHelper.getDestValue(jo, "clr_way");
            MSettl.civilserviceAllowancePay = getDecimalFee(jo, "cvlserv_pay");
            MSettl.ownPayAmount = getDecimalFee(jo, "fulamt_ownpay_amt");
            MSettl.overLimitAmountmt = getDecimalFee(jo, "overlmt_selfpay");
            MSettl.preSelfPayAmount = getDecimalFee(jo, "preselfpay_amt");
            MSettl.inPolicyRangeAmount = getDecimalFee(jo, "inscp_scp_amt");
            MSettl.actualPayDeductible = getDecimalFee(jo, "act_pay_dedc");
            MSettl.healthInsurancePay = getDecimalFee(jo, "hifp_pay");
            MSettl.healthInsuranceRatio = getDecimalFee(jo, "pool_prop_selfpay");
            MSettl.enterpriseSupplementPay = getDecimalFee(jo, "hifes_pay");
            MSettl.seriousIllnessPay = getDecimalFee(jo, "hifmi_pay");
            MSettl.largeExpensesSupplementPay = getDecimalFee(jo, "hifob_pay");
            MSettl.medicalAssistPay = getDecimalFee(jo, "maf_pay");
            MSettl.hospitalPartAmount = getDecimalFee(jo, "hosp_part_amt");
            MSettl.otherPay = getDecimalFee(jo, "oth_pay");
            MSettl.personPaySumamt = getDecimalFee(jo, "psn_part_amt");
            MSettl.balance = getDecimalFee(jo, "balc");
            MSettl.accountMutualAidAmount = getDecimalFee(jo, "acct_mulaid_pay");
        }

        /// <summary>
        /// 解析上传明细返回值
        /// </summary>
        /// <param name="jo"></param>
        public void parseUploadFeeDetails(JObject jo)
        {
            // Keeps the three identifiers from the 6201 reply, reading mdtrtId by dotted path
            // inside extData. saveToMi, Get6202Input and the saved records all use these values.
            MPat.payOrdId = JsonHelper.getDestValue(jo, "payOrdId");
            MPat.payToken = JsonHelper.getDestValue(jo, "payToken");
            MPat.mdtrtID = JsonHelper.getDestValue(jo, "extData.mdtrtId");

        }

        /// <summary>
        /// 解析预下单返回值
        /// </summary>
        /// <param name="jo"></param>
        public void parsePayOrder(JObject jo)
        {
            // The order id is stored twice: as MSettl.settlID for the settlement records, and as
            // MPat.payOrdId for later requests and the stored-settlement query.
            MSettl.settlID = JsonHelper.getDestValue(jo, "payOrdId");
            MPat.payOrdId = JsonHelper.getDestValue(jo, "payOrdId");
            MSettl.ordStas = JsonHelper.getDestValue(jo, "ordStas");
            // The headline totals come from top-level camelCase keys, while the breakdown below is
            // read from extData.preSetl with snake_case keys.
            MSettl.sumamt = getDecimalFee(jo, "feeSumamt");
            MSettl.personCashPay = getDecimalFee(jo, "ownPayAmt");
            MSettl.accountPaySumamt = getDecimalFee(jo, "psnAcctPay");
            MSettl.fundPaySumamt = getDecimalFee(jo, "fundPay");
            // deposit is set only here; the order-query parser does not touch it.
            MSettl.deposit = getDecimalFee(jo, "deposit");
            MSettl.clearingOrgan = JsonHelper.getDestValue(jo, "extData.preSetl.clr_optins");
            MSettl.clearingType = JsonHelper.getDestValue(jo, "extData.preSetl.clr_type");
            MSettl.clearingWay = JsonHelper.getDestValue(jo, "extData.preSetl.clr_way");
            MSettl.civilserviceAllowancePay = getDecimalFee(jo, "extData.preSetl.cvlserv_pay");
            MSettl.ownPayAmount = getDecimalFee(jo, "extData.preSetl.fulamt_ownpay_amt");
            MSettl.overLimitAmountmt = getDecimalFee(jo, "extData.preSetl.overlmt_selfpay");
            MSettl.preSelfPayAmount = getDecimalFee(jo, "extData.preSetl.preselfpay_amt");
            MSettl.inPolicyRangeAmount = getDecimalFee(jo, "extData.preSetl.inscp_scp_amt");
            MSettl.actualPayDeductible = getDecimalFee(jo, "extData.preSetl.act_pay_dedc");
            MSettl.healthInsurancePay = getDecimalFee(jo, "extData.preSetl.hifp_pay");
            MSettl.healthInsuranceRatio = getDecimalFee(jo, "extData.preSetl.pool_prop_selfpay");
            MSettl.enterpriseSupplementPay = getDecimalFee(jo, "extData.preSetl.hifes_pay");
            MSettl.seriousIllnessPay = getDecimalFee(jo, "extData.preSetl.hifmi_pay");
            MSettl.largeExpensesSupplementPay = getDecimalFee(jo, "extData.preSetl.hifob_pay");
            MSettl.medicalAssistPay = getDecimalFee(jo, "extData.preSetl.maf_pay");
            MSettl.hospitalPartAmount = getDecimalFee(jo, "extData.preSetl.hosp_part_amt");
            MSettl.otherPay = getDecimalFee(jo, "extData.preSetl.oth_pay");
            MSettl.personPaySumamt = getDecimalFee(jo, "extData.preSetl.psn_part_amt");
            MSettl.balance = getDecimalFee(jo, "extData.preSetl.balc");
            MSettl.accountMutualAidAmount = getDecimalFee(jo, "extData.preSetl.acct_mulaid_pay");
        }

        /// <summary>
        /// 根据医保平台返回的病人挂号信息填充病人参保表对应的病人信息
        /// </summary>
        /// <param name="jo"></param>
        public void setPatientByMiRegInfo(JObject jo)
        {
            // Fills patientInfo from the whole "data" object, then copies selected fields into
            // MPat using dotted paths under data.
            patientInfo = JsonHelper.parseObject<PatientInfo>(jo, "data");
            this.MPat.name = JsonHelper.getDestValue(jo, "data.PatientName");
            this.MPat.psn_no = JsonHelper.getDestValue(jo, "data.PersonalNO");
            this.MPat.certNO = JsonHelper.getDestValue(jo, "data.CertificateNO");
            // IDNO is set to the certificate number, which Get6301Input then sends as idNo.
            this.MPat.IDNO = this.MPat.certNO;
            this.MPat.certType = JsonHelper.getDestValue(jo, "data.CertificateType");
            this.MPat.payToken = JsonHelper.getDestValue(jo, "data.payToken");
            this.MPat.insuplc_admdvs= JsonHelper.getDestValue(jo, "data.InsuranceAreaCode");

        }

        /// <summary>
        /// 根据诊断信息json填充病人参保表对应的病人信息
        /// </summary>
        /// <param name="jo"></param>
        public void setPatientByDiagnoseInfo(JObject jo)
        {
            // Copies the attending doctor, the discharge main diagnosis and the admission
            // department from mdtrtinfo. saveRegisterInfo later writes them as AttendDoctorNO,
            // MainDiagCode, MainDiagName and AdmInDepCode.
            MPat.admAttendDoctorNO = JsonHelper.getDestValue(jo, "atddr_no");
            MPat.admDiagCode = JsonHelper.getDestValue(jo, "dscg_maindiag_code");
            MPat.admDiagName = JsonHelper.getDestValue(jo, "dscg_maindiag_name");
            MPat.AdmInDepCode = JsonHelper.getDestValue(jo, "adm_dept_codg");
        }

        private void setPatientByHisBaseInfo(JObject jo)
        {
            HisPatientInfo hisP = JsonHelper.getResult<HisPatientInfo>(jo);
        }

        /// <summary>
        /// 请求his的基本信息的操作
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        private int GetPatientInfo(out string outparam)
        {
            // Builds a Request1101 body from the HIS base info, using the HIS ID number as both
            // the medical-certificate number and the personal-certificate number, wrapped under
            // "data".
            string errMsg = "";
            outparam = "";
            try
            {

                if (hIS.GetHisPatBaseInfo(out errMsg) != 0)
                {
                    outparam = errMsg;
                    return -1;
                }

                HisPatientInfo HisPatientInfo = JsonHelper.getResult<HisPatientInfo>(JObject.Parse(errMsg));

                Request1101 mIS_par1101 = new Request1101();
                mIS_par1101.MdtrtcertType = "02";//医疗证件类型
                mIS_par1101.MdtrtcertNo = HisPatientInfo.IDNo;//医疗证件号码
                mIS_par1101.CertType = "01"; //人证件类型   
                mIS_par1101.CertNo = HisPatientInfo.IDNo; //人证件号码
                mIS_par1101.Name = HisPatientInfo.Name;

                JObject IrisIn = new JObject();
                // JObject.FromObject serializes Request1101's public members into the data node.
                IrisIn.Add("data", JObject.FromObject(mIS_par1101));
                outparam = IrisIn.ToString();
                return 0;

            }
            catch (Exception e)
            {
                outparam = "GetPatientInfo:" + e.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetPatientInfo", "", outparam);
            }
        }

        /// <summary>
        /// 准备结算(预结算)
        /// </summary>
        /// <param name="outPar"></param>
        /// <returns></returns>
        public int PrepareSettlement(out string outPar)
        {
            // Runs the pre-settlement end to end: 6201 upload, local save, 6202 pre-order,
            // settlement save, then the report to HIS. Each stage reads MPat values written by the
            // stage before it, so the order cannot be changed.
            outPar = "";
            try
            {
                string errMSG, joinput_6201, joinput_6202;
                // One EncryptHelper instance encrypts both requests and decrypts both reply
                // payloads.
                EncryptHelper crypt = new EncryptHelper();

                //调用his接口，访问his，封装his返回值
                if (Get6201Input(out errMSG) != 0)
                {
                    outPar = errMSG;
                    return -1;
                }
                Global.writeLog(errMSG);
                // The plaintext 6201 body is kept because errMSG is reused below; Get6202Input
                // re-parses it for chrgBchno and feeType.
                joinput_6201 = errMSG;
                //调用银海订单明细接口
                JObject rtjson_item = invoker.invokeMPService("6201", crypt.encrypt(errMSG));

                // parseMPRtnValue checks the reply envelope and puts the payload in errMSG, which
                // is then decrypted and parsed.
                if (JsonHelper.parseMPRtnValue(rtjson_item, out errMSG) != 0)
                {
                    outPar = errMSG;
                    return -1;
                }

                JObject joYHci_item_outpar = JObject.Parse(crypt.decrypt(errMSG));
                // parseUploadFeeDetails below must run before saveToMi, which writes mdtrtID and
                // psn_no into the registration record and into every fee row.
                Global.writeLog(JsonHelper.Compress(joYHci_item_outpar));
                //填充病人对象订单信息
                parseUploadFeeDetails(joYHci_item_outpar);

                //保存到Mi
                if (saveToMi(out errMSG) != 0)
                {
                    outPar = errMSG;
                    return -1;
                }

                /************* 调6202 *************/
                if (Get6202Input(JObject.Parse(joinput_6201),out errMSG) != 0)
                {
                    outPar = errMSG;
                    return -1;
                }
                joinput_6202 = errMSG;
                //调用6202接口
                JObject rtjson = invoker.invokeMPService("6202", crypt.encrypt(joinput_6202));

                //解析6202接口返回值
                if (JsonHelper.parseMPRtnValue(rtjson, out errMSG) != 0)
                {
                    outPar = errMSG;
                    return -1;
                }

                JObject joYHci_outpar = JObject.Parse(crypt.decrypt(errMSG));
                Global.writeLog(JsonHelper.Compress(joYHci_outpar));
                // parsePayOrder fills MSettl, and confirmFlag 0 marks the row saved next as not
                // yet confirmed; ConfirmSettlement later sends 1 through updateSettlement.
                parsePayOrder(joYHci_outpar);
                //保存结算信息
                MSettl.confirmFlag = 0;


                // saveSettlement sends MSettl.settlID, so it must follow parsePayOrder.
                if (saveSettlement(out errMSG) != 0)
                {
                    outPar = errMSG;
                    return -1;
                }
                // joSetlLog is the extData.preSetl node, passed on to HIS as settleInfo, while
                // joSetlInfo carries the registration identifiers as regInfo.
                JObject joSetlLog = JObject.Parse(JsonHelper.getDestValue(joYHci_outpar,"extData.preSetl"));
                //拼装返回前端的结算数据
                JObject joSetlInfo = new JObject();
                joSetlInfo.Add("insutype", MPat.insuType);//参保类型&险种类型
                joSetlInfo.Add("psn_no", MPat.psn_no);//人员编号
                joSetlInfo.Add("insuplc_admdvs", MPat.insuplc_admdvs);
                joSetlInfo.Add("mdtrtId", MPat.mdtrtID);
                joSetlInfo.Add("mdtrt_id", MPat.mdtrtID);
                // setl_id goes into the preSetl object, so HIS receives it inside settleInfo.
                // JObject.Add throws if preSetl already has setl_id, and the catch then returns
                // -1.
                joSetlLog.Add("setl_id", MPat.payOrdId);
                // Certificate type, certificate number and medical type are read back from the
                // preSetl node rather than from MPat.
                joSetlInfo.Add("mdtrt_cert_type", JsonHelper.getDestValue(joSetlLog, "mdtrt_cert_type"));
                joSetlInfo.Add("mdtrt_cert_no", JsonHelper.getDestValue(joSetlLog, "certno"));
                joSetlInfo.Add("med_type", JsonHelper.getDestValue(joSetlLog, "med_type"));
                if (returnMPSettlementInfo(joSetlInfo, joSetlLog, out errMSG) != 0)
                {
                    outPar = errMSG;
                    return -1;
                }
                // On success outPar is the HIS reply with its result replaced by the fee summary
                // built in returnMPSettlementInfo.
                outPar = errMSG;
                return 0;
            }
            catch (Exception e)
            {

                // This catch passes the bare exception message with no label and writes no log.
                outPar =e.Message;

                return -1;
            }
        }

        /// <summary>
        /// 确认结算
        /// </summary>
        /// <param name="outPar"></param>
        /// <returns></returns>
        public int ConfirmSettlement(out string outPar)
        {
            // Confirms the order with 6301, then updates the stored settlement with the confirmed
            // figures and confirmFlag 1.
            outPar = "";
            try
            {
                string errMSG;
                //组装入参
                if (Get6301Input(out errMSG) != 0)
                {
                    outPar = errMSG;
                    return -1;
                }
                string joinput_6301 = errMSG;

                /******************************银海确认结算接口(6301)********************************/
                JObject rtjson = invoker.invokeMPService("6301", joinput_6301);


                if (JsonHelper.parseMPRtnValue(rtjson, out errMSG) != 0)
                {
                    outPar = errMSG;
                    return -1;
                }

                JObject joYH6301outPut = JObject.Parse(errMSG);
                // The settlement detail sits under extData.SETLINFO; parseOrderQuery copies it
                // into MPat and MSettl before updateSettlement writes them.
                JObject joSettlementInfo_6301 = JObject.Parse(JsonHelper.getDestValue(joYH6301outPut, "extData.SETLINFO"));
                Global.writeLog(JsonHelper.Compress(joYH6301outPut));
                //按交易需求，填充Patient对象的属性
                parseOrderQuery(joSettlementInfo_6301);
                
                // confirmFlag has to be set before updateSettlement, which sends it as
                // ConfirmFlag.
                MSettl.confirmFlag = 1;
                //保存结算信息
                if (updateSettlement(out errMSG) != 0)
                {
                    outPar = errMSG;
                    return -1;
                }

                // The success reply is the code-0 JSON built by setExceptionJson.
                outPar = JsonHelper.setExceptionJson(0, "云医保平台", "确认成功！").ToString();
                return 0;

            }
            catch (Exception e)
            {
                outPar = e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 取消结算
        /// </summary>
        /// <param name="outPar"></param>
        /// <returns></returns>
        public int CancelSettlement(out string outPar)
        {
            // Passes MPat.settlID to cancleSettlement, which sends it as new_setl_id next to
            // setl_id; on success outPar is the success JSON from cancleSettlement.
            outPar = "";
            try
            {
                string errMSG;

                if (cancleSettlement(MPat.settlID, out errMSG) != 0)
                {
                    outPar = errMSG;
                    return -1;
                }
                outPar = errMSG;
                return 0;

            }
            catch (Exception)
            {
                // On an exception outPar stays empty and only -1 reaches the caller.
                return -1;
            }
        }

        /*******************his诊断*******/
        public int getDiagnoses(out string errMsg)
        {
            // Fetches the diagnoses for MPat from HIS and renames each diagnosis row's snake_case
            // keys to the camelCase names of the 6201 diseinfoList, passing mdtrtinfo through
            // unchanged.
            errMsg = "";
            try
            {
                string strErr = "";

                if (hIS.getPatDiagnoses(MPat, out strErr) != 0)
                {
                    return -1;
                }
                JObject joOut = JObject.Parse(strErr);
                JObject mdtrtinfo = JObject.Parse(JsonHelper.getDestValue(joOut, "mdtrtinfo"));
                JArray lstDiags = JArray.Parse(JsonHelper.getDestValue(joOut, "diseinfo"));
                JArray diseinfoList = new JArray();
                // Each row maps diag_type, diag_srt_no and so on to diagType, diagSrtNo and so on,
                // and valiFlag is fixed to "1"; an empty diseinfo array gives an empty
                // diseinfoList.
                for (int i = 0; i < lstDiags.Count; i++)
                {

                    JObject o = new JObject();
                    o.Add("diagType", lstDiags[i]["diag_type"]);
                    o.Add("diagSrtNo", lstDiags[i]["diag_srt_no"]);
                    o.Add("diagCode", lstDiags[i]["diag_code"]);
                    o.Add("diagName", lstDiags[i]["diag_name"]);
                    o.Add("diagDept", lstDiags[i]["diag_dept"]);
                    o.Add("diseDorNo", lstDiags[i]["dise_dor_no"]);
                    o.Add("diseDorName", lstDiags[i]["dise_dor_name"]);
                    o.Add("diagTime", lstDiags[i]["diag_time"]);
                    o.Add("valiFlag", "1");
                    diseinfoList.Add(o);
                }
                JObject outPar = new JObject();
                outPar.Add("diseinfoList", diseinfoList);
                outPar.Add("mdtrtinfo", mdtrtinfo);
                // On success the combined object is returned as text through errMsg, which
                // Get6201Input parses.
                strErr = outPar.ToString();
                errMsg = strErr;

                return 0;

            }
            catch (Exception e)
            {
                errMsg = "getDiagnoses:" + e.Message;
                return -1;
            }

        }

        /// <summary>
        /// 获取his费用并转为移动支付需要的费用明细
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        private int GetFee(out string outparam)
        {
            // Fetches the HIS fees for MPat, has mIS replace hospital item codes with insurance
            // codes, then builds one camelCase feedetail per converted row plus a total and a
            // batch number.
            string errMsg;
            string chrg_bchno = "";
            JObject result = new JObject();
            JArray travellerJArray = new JArray();
            try
            {
                if (hIS.getHisFee(MPat, out errMsg) != 0)
                {
                    outparam = errMsg;
                    return -1;
                }
                JObject joHisFee = JObject.Parse(errMsg);
                //将his费用中的医院编码转为医保编码
                if (mIS.convertHisFeeWithInsuCodeOfMobilePay(MPat, joHisFee, out outparam) != 0)
                {
                    return -1;
                }
                // The conversion reply comes back in outparam, and the converted rows are under
                // its "data" key.
                JArray jaInsuFee = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(outparam), "data"));
                // jaFee keeps the snake_case converted rows for saveToMi. DeepClone keeps later
                // stamping of jaFee from changing jaInsuFee.
                jaFee = (JArray)jaInsuFee.DeepClone();
                decimal medfeeSumamt = 0;
                for (int i = 0; i < jaInsuFee.Count; i++)
                {
                    // cnt, pric and det_item_fee_sumamt must be present and numeric: a missing key
                    // throws on ToString and bad text throws in decimal.Parse, and either case
                    // goes to the catch and returns -1.
                    decimal cnt = decimal.Parse(jaInsuFee[i]["cnt"].ToString());
                    decimal pric = decimal.Parse(jaInsuFee[i]["pric"].ToString());
                    decimal det_item_fee_sumamt = decimal.Parse(jaInsuFee[i]["det_item_fee_sumamt"].ToString());
                    // Example: rows with det_item_fee_sumamt 12.5 and 7.25 give medfeeSumamt
                    // 19.75, reported as "19.75"; no rows give "0.00".
                    medfeeSumamt += det_item_fee_sumamt;
                    JObject feedetail = new JObject();
                    feedetail.Add("feedetlSn", jaInsuFee[i]["feedetl_sn"]);
                    feedetail.Add("mdtrtId", jaInsuFee[i]["mdtrt_id"]);
                    // chrg_bchno is overwritten on each pass, so the batch reported is the last
                    // row's; with no rows it stays "".
                    chrg_bchno = jaInsuFee[i]["chrg_bchno"].ToString();
                    feedetail.Add("chrgBchno", jaInsuFee[i]["chrg_bchno"]);
                    // Several keys added here, such as chrgBchno, diseCodg and rxno, are removed
                    // again in Get6201Input, whose Property(...).Remove() calls need them to
                    // exist.
                    feedetail.Add("diseCodg", "");
                    feedetail.Add("rxno", jaInsuFee[i]["rxno"]);
                    feedetail.Add("rxCircFlag", jaInsuFee[i]["rx_circ_flag"]);
                    feedetail.Add("feeOcurTime", jaInsuFee[i]["fee_ocur_time"]);
                    feedetail.Add("medListCodg", jaInsuFee[i]["med_list_codg"]);
                    feedetail.Add("medinsListCodg", jaInsuFee[i]["medins_list_codg"]);
                    // The output uses fixed decimal places: 2 for the amount, 4 for the count and
                    // 6 for the price. Example: cnt 2 becomes "2.0000" and pric 6.25 becomes
                    // "6.250000".
                    feedetail.Add("detItemFeeSumamt", det_item_fee_sumamt.ToString("#0.00"));
                    feedetail.Add("cnt", cnt.ToString("#0.0000"));
                    feedetail.Add("pric", pric.ToString("#0.000000"));
                    feedetail.Add("sinDosDscr", jaInsuFee[i]["sin_dos_dscr"]);
                    feedetail.Add("usedFrquDscr", jaInsuFee[i]["used_frqu_dscr"]);
                    feedetail.Add("prdDays", jaInsuFee[i]["prd_days"]);
                    feedetail.Add("medcWayDscr", jaInsuFee[i]["medc_way_dscr"]);
                    feedetail.Add("bilgDeptCodg", jaInsuFee[i]["bilg_dept_codg"]);
                    feedetail.Add("bilgDeptName", jaInsuFee[i]["bilg_dept_name"]);
                    feedetail.Add("bilgDrCodg", jaInsuFee[i]["bilg_dr_codg"]);
                    feedetail.Add("bilgDrName", jaInsuFee[i]["bilg_dr_name"]);
                    feedetail.Add("acordDeptCodg", jaInsuFee[i]["acord_dept_codg"]);
                    feedetail.Add("acordDeptName", jaInsuFee[i]["acord_dept_name"]);
                    feedetail.Add("ordersDrCode", jaInsuFee[i]["orders_dr_code"]);
                    feedetail.Add("ordersDrName", jaInsuFee[i]["orders_dr_name"]);
                    feedetail.Add("hospApprFlag", jaInsuFee[i]["hosp_appr_flag"]);
                    feedetail.Add("tcmdrugUsedWay", jaInsuFee[i]["tcmdrug_used_way"]);
                    feedetail.Add("etipFlag", jaInsuFee[i]["etip_flag"]);
                    feedetail.Add("etipHospCode", jaInsuFee[i]["etip_hosp_code"]);
                    feedetail.Add("dscgTkdrugFlag", jaInsuFee[i]["dscg_tkdrug_flag"]);
                    feedetail.Add("matnFeeFlag", jaInsuFee[i]["matn_fee_flag"]);
                    feedetail.Add("initFeedetlSn", jaInsuFee[i]["init_feedetl_sn"]);
                    feedetail.Add("drordNo", jaInsuFee[i]["drord_no"]);
                    feedetail.Add("medType", jaInsuFee[i]["med_type"]);
                    feedetail.Add("memo", "");
                    // The row's expContent is copied here, but Get6201Input replaces it with the
                    // three moved fields.
                    feedetail.Add("expContent", jaInsuFee[i]["expContent"]);
                    feedetail.Add("medListName", jaInsuFee[i]["medins_list_name"]);
                    feedetail.Add("medListSpc", jaInsuFee[i]["med_list_spc"]);
                    feedetail.Add("combNo", jaInsuFee[i]["comb_no"]);
                    travellerJArray.Add(feedetail);
                }

                result.Add("medfeeSumamt", medfeeSumamt.ToString("#0.00"));
                result.Add("chrgBchno", chrg_bchno);
                result.Add("feedetailList", travellerJArray);
                outparam = result.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outparam = "获取费用异常：" + e.Message;
                // The log records the partial result built before the failure.
                Global.writeLog("GetFee", result.ToString(), "获取费用异常：" + e.Message);
                return -1;
            }

        }

        /// <summary>
        /// 根据返回的再次封装的参保病人his就诊费用明细计算银海需要的费用汇总信息
        /// </summary>
        /// <param name="jo"></param>
        /// <param name="joSumFee"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int sumInsuRtnSettlInfo(JObject jo, out JObject joSumFee, out string errMsg)
        {
            // Takes the five totals from MSettl and requires an exact split: sumamt must equal
            // ybAmt + psnAcctAmt + psnCashAmt + hospAmt. Example: 100.00 = 60.00 + 10.00 + 30.00 +
            // 0 passes, while 100.00 against 60.00 + 10.00 + 29.99 + 0 = 99.99 fails with a
            // message naming all five values.
            joSumFee = new JObject();
            errMsg = "";
            try
            {
                decimal ybAmt, psnAcctAmt, psnCashAmt, hospAmt, sumamt;
                ybAmt = psnAcctAmt = psnCashAmt = hospAmt = sumamt = 0;
                ybAmt = this.MSettl.fundPaySumamt;
                psnAcctAmt = this.MSettl.accountPaySumamt;
                psnCashAmt = this.MSettl.personCashPay;
                hospAmt = this.MSettl.hospitalPartAmount;
                sumamt = this.MSettl.sumamt;
                // joSumFee is filled before the check, so the out object holds the totals even
                // when they do not add up.
                joSumFee.Add("sumamt", sumamt);
                joSumFee.Add("ybAmt", ybAmt);
                joSumFee.Add("psnAcctAmt", psnAcctAmt);
                joSumFee.Add("hospAmt", hospAmt);
                joSumFee.Add("psnCashAmt", psnCashAmt);
                if (sumamt != ybAmt + psnAcctAmt + psnCashAmt + hospAmt)
                {
                    errMsg = "ybAmt(" + ybAmt.ToString() + ")+psnAcctAmt("
                        + psnAcctAmt.ToString() + ")+psnCashAmt(" + psnCashAmt.ToString()
                        + ")+hospAmt(" + hospAmt.ToString() + ")!=medFee(" + sumamt.ToString() + ")";
                    return -1;
                }
                return 0;
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                // An exception returns 1 and a mismatch returns -1; returnMPSettlementInfo treats
                // any non-zero value as failure.
                return 1;
            }
        }

        /// <summary>
        /// 安全地获取json值并转为数值
        /// </summary>
        /// <param name="jo"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        decimal getDecimalFee(JObject jo, string path)
        {
            // Empty text gives 0 without a log line, and text that decimal.Parse rejects also
            // gives 0 but is logged. Example: "12.30" gives 12.30, "" gives 0, and "abc" gives 0
            // plus a log entry.
            try
            {
                string tmp;
                tmp = JsonHelper.getDestValue(jo, path);
                if (tmp == "") return decimal.Zero;
                return decimal.Parse(tmp);
            }
            catch (Exception e)
            {
                Global.writeLog("getFee异常：" + e.Message);
                return decimal.Zero;
            }

        }

        /// <summary>
        /// 返回移动支付预结算后的his参数封装结果
        /// </summary>
        /// <param name="joReg"></param>
        /// <param name="joSettl"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int returnMPSettlementInfo(JObject joReg, JObject joSettl, out string outParam)
        {
            // Checks the fee split, reports the pre-settlement to HIS through service 05110018,
            // then replaces the result of the HIS reply with the fee summary plus the order and
            // location fields the caller needs.
            try
            {

                string strErr;
                JObject joTmp = new JObject();
                if (sumInsuRtnSettlInfo(joSettl, out joTmp, out strErr) != 0)
                {
                    outParam = "返回结算结果给HIS失败，请联系管理员！" + strErr;
                    return -1;
                }
                // joSetlInfo is dynamic, so each assignment creates a property: settleInfo is the
                // preSetl node and regInfo holds the identifiers from PrepareSettlement.
                dynamic joSetlInfo = new JObject();
                joSetlInfo.settleInfo = joSettl;
                joSetlInfo.updateUserID = Global.user.ID;

                joSetlInfo.regInfo = joReg;
                joSetlInfo.middleSettleFlag = "";
                joSetlInfo.interfaceDr = Global.inf.interfaceDr;

                dynamic joSetlAdm = new JObject();
                // hisInfo links the result to the HIS admission, bill and record ids from MPat.
                joSetlAdm.admID = MPat.adm_Dr;
                joSetlAdm.billID = MPat.billID;
                joSetlAdm.recordID = MPat.recordID;

                joSetlInfo.hisInfo = joSetlAdm;

                joSetlInfo.psn_type = MPat.psn_type;
                joSetlInfo.mobilePayFlag = "Y";
                joSetlInfo.sumFeeObj = joTmp;
                // mdtrtinfo carries only the mdtrtID string here, not the diagnosis object.
                joSetlInfo.mdtrtinfo = MPat.mdtrtID;
                JObject rtnData = invoker.invokeHISService(JsonHelper.setIrisInpar("05110018", joSetlInfo).ToString(), "返回移动支付结算结果给HIS");
                if (JsonHelper.parseIrisRtnValue(rtnData, out strErr) != 0)
                {
                    outParam = "返回移动支付结算结果给HIS失败，请联系管理员！" + strErr;
                    return -1;
                }

                //末尾追加两个生成订单用的参数
                joTmp.Add("payAuthNo", MPat.payAuthNo);
                // These fields are added after the HIS call, so HIS never receives them; they go
                // only to the caller.
                joTmp.Add("payOrdId", MPat.payOrdId);

                //追加定位信息
                joTmp.Add("setlLatlnt", MPat.uldLatlnt);
                joTmp.Add("org_no", Global.inf.hospitalNO);
                joTmp.Add("medOrgOrd", MPat.recordID);
                joTmp.Add("mdtrtId", MPat.mdtrtID);
                // gmt_out_create is the settlTime set in Get6201Input from begntime, formatted as
                // year-month-day and 24-hour time.
                joTmp.Add("gmt_out_create", MSettl.settlTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // Any result that HIS returned is replaced.
                rtnData["result"] = joTmp;
                outParam = rtnData.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "返回移动支付结算结果给HIS出现异常：！" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 此方法是从his从查询已结算的交易数据
        /// </summary>
        /// <returns></returns>
        public int QuerySettleInfo(out string errMsg)
        {
            // Builds a query for stored settlement rows by hospital, AdmType 3 (the value
            // saveSettlement writes as admType), admission, and SettlementID equal to
            // MPat.payOrdId; mIS.DynamicQuerySettlInfo runs it.
            errMsg = "";
            try
            {
                string sql = "SELECT * FROM BS_MedInsuSettlement WHERE Hospital_Dr=  " + Global.inf.hospitalDr.ToString();
                // Single quotes in payOrdId are doubled so the value stays inside the SQL string
                // literal, and a null payOrdId is treated as "".
                sql += " and AdmType = 3 and Adm_Dr= " + MPat.adm_Dr.ToString() + " and SettlementID= '" + (MPat.payOrdId ?? "").Replace("'", "''") + "'";
                JObject join_qerysettlmentinfo = new JObject();
                join_qerysettlmentinfo.Add("sqlStr", sql);
                JObject rtn = mIS.DynamicQuerySettlInfo(join_qerysettlmentinfo);
                if (JsonHelper.parseIrisRtnValue(rtn, out errMsg) != 0)
                {
                    return -1;
                }
                // On success errMsg carries the whole reply, not the parsed message; callers read
                // its "data" key.
                errMsg = rtn.ToString();
                return 0;
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 插入患者该次就诊参保信息
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        private int insertPatCurInsuInfo(out string outParam)
        {

            // Writes the patient's insurance identity for this visit to service 09010070; fields
            // with no source in MPat are sent empty.
            JObject joCurInsu = new JObject();
            string strErr = "";
            try
            {
                joCurInsu.Add("HospitalDr", Global.inf.hospitalDr);
                joCurInsu.Add("InterfaceDr", Global.inf.interfaceDr);
                joCurInsu.Add("AdmID", MPat.adm_Dr);
                joCurInsu.Add("PatientName", MPat.name);
                joCurInsu.Add("PersonalNO", MPat.psn_no);
                joCurInsu.Add("MdtrtID", MPat.mdtrtID);
                joCurInsu.Add("PsnCertType", "");
                joCurInsu.Add("PsnCertNO", MPat.certNO);
                joCurInsu.Add("Gend", MPat.gend);
                joCurInsu.Add("Naty", "");
                joCurInsu.Add("Brdy", MPat.brdy);
                joCurInsu.Add("Age", MPat.age);
                joCurInsu.Add("Balc", MPat.balc);
                joCurInsu.Add("Insutype", MPat.insuType);
                joCurInsu.Add("PsnType", MPat.psn_type);
                joCurInsu.Add("PsnInsuStas", "");
                joCurInsu.Add("PsnInsuDate", "");
                joCurInsu.Add("PausInsuDate", "");
                joCurInsu.Add("Cvlservflag", "");
                joCurInsu.Add("insuplcAdmdvs", MPat.insuplc_admdvs);
                joCurInsu.Add("EmpName", MPat.emp_name);
                joCurInsu.Add("PsnIdettype", "");
                joCurInsu.Add("PsnTypeLv", "");
                joCurInsu.Add("IdetBegntime", "");
                joCurInsu.Add("IdetEndtime", "");
                // An empty user ID is replaced in Global.user itself, so later calls in the same
                // process also send "0".
                if (string.IsNullOrEmpty(Global.user.ID))
                    Global.user.ID = "0";
                joCurInsu.Add("updateUserID", Global.user.ID);
                string serviceCode = "09010070";

                string irisPar = JsonHelper.setIrisInpar(serviceCode, joCurInsu).ToString();

                //调用iris接口
                JObject rtnData = invoker.invokeInsuService(irisPar, "插入患者该次就诊参保信息");
                //返回参数处理
                if (JsonHelper.parseIrisRtnValue(rtnData, out strErr) != 0)
                {
                    outParam = strErr;
                    return -1;
                }

                // On success the whole reply is returned as text.
                outParam = rtnData.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "医保平台插入患者该次就诊参保信息：" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 保存门诊登记信息
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        private int saveRegisterInfo(out string outParam)
        {
            // Records the outpatient registration through 09010044, using the visit identifiers
            // from the 6201 reply and the diagnosis fields set by setPatientByDiagnoseInfo.
            JObject joreg = new JObject();
            string strErr = "";
            try
            {
                joreg.Add("HospitalDr", Global.inf.hospitalDr);
                joreg.Add("InterfaceDr", Global.inf.interfaceDr);
                joreg.Add("AdmDr", MPat.adm_Dr);
                joreg.Add("PatientName", MPat.name);
                joreg.Add("PersonalNO", MPat.psn_no);
                joreg.Add("InsuRegID", MPat.mdtrtID);
                joreg.Add("RegDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joreg.Add("InsuType", MPat.insuType);
                joreg.Add("CertificateType", MPat.certType);
                joreg.Add("CertificateNO", MPat.certNO);
                joreg.Add("MedicalType", MPat.medType);
                joreg.Add("AttendDoctorNO", MPat.admAttendDoctorNO);
                joreg.Add("ChiefPhyDocName", "");
                joreg.Add("AdmInDiagDesc", "");
                joreg.Add("AdmInDepCode", MPat.AdmInDepCode);
                joreg.Add("AdmInDepName", "");
                joreg.Add("AdmBed", "");
                joreg.Add("MainDiagCode", MPat.admDiagCode);
                joreg.Add("MainDiagName", MPat.admDiagName);
                joreg.Add("MainConditionDesc", "");
                joreg.Add("DiseasecCode", "");
                joreg.Add("DiseasecName", "");
                joreg.Add("OperationCode", "");
                joreg.Add("OperationName", "");
                joreg.Add("DiseasecTypeCode", "");
                joreg.Add("InsuranceAreaCode", MPat.insuplc_admdvs);
                joreg.Add("TreatmentAreaCode", Global.inf.areaCode);
                joreg.Add("payOrdId", MPat.payOrdId);
                joreg.Add("payToken", MPat.payToken);
                joreg.Add("RegState", "1");
                joreg.Add("ValidFlag", "1");
                joreg.Add("Type", "4");
                joreg.Add("updateUserID", Global.user.ID);
                joreg.Add("msgid", Global.curEvt.msgid);
                joreg.Add("OccurTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                string serviceCode = "09010044";

                string irisPar = JsonHelper.setIrisInpar(serviceCode, joreg).ToString();
                //调用iris接口
                JObject rtnData = invoker.invokeInsuService(irisPar, "新增门诊登记信息");
                //返回参数处理
                if (JsonHelper.parseIrisRtnValue(rtnData, out strErr) != 0)
                {
                    // On failure this returns the whole reply rather than the parsed message in
                    // strErr.
                    outParam = rtnData.ToString();
                    return -1;
                }
                outParam = rtnData.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "保存门诊登记信息异常：" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 保存结算信息
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int saveSettlement(out string outParam)
        {
            // Inserts the settlement row through 09010051 with snake_case keys; the MSettl amounts
            // are sent as decimals and ConfirmFlag is whatever the caller set.
            JObject joset = new JObject();
            string strErr = "";
            try
            {
                JObject joSett = new JObject();
                joSett.Add("HospitalDr", Global.inf.hospitalDr);
                joSett.Add("admID", MPat.adm_Dr);
                joSett.Add("mdtrt_id", MPat.mdtrtID);
                joSett.Add("setl_id", MSettl.settlID);
                joSett.Add("psn_no", MPat.psn_no);
                joSett.Add("psn_name", MPat.name);
                joSett.Add("certno", MPat.certNO);
                joSett.Add("gend", MPat.gend);
                joSett.Add("naty", MPat.naty);
                joSett.Add("brdy", MPat.brdy);
                joSett.Add("age", MPat.age);
                joSett.Add("insutype", MPat.insuType);
                joSett.Add("psn_type", MPat.psn_type);
                joSett.Add("cvlserv_flag", "");
                // setl_time is the current clock time, not MSettl.settlTime.
                joSett.Add("setl_time", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joSett.Add("mdtrt_cert_type", MPat.mdtrtcertType);
                joSett.Add("med_type", MPat.medType);

                //是封装的Jobject类型的对/feeInfo
                joSett.Add("medfee_sumamt", MSettl.sumamt);
                joSett.Add("fulamt_ownpay_amt", MSettl.ownPayAmount);
                joSett.Add("overlmt_selfpay", MSettl.overLimitAmountmt);
                joSett.Add("preselfpay_amt", MSettl.preSelfPayAmount);
                joSett.Add("inscp_scp_amt", MSettl.inPolicyRangeAmount);
                joSett.Add("act_pay_dedc", MSettl.actualPayDeductible);
                joSett.Add("hifp_pay", MSettl.healthInsurancePay);
                joSett.Add("pool_prop_selfpay", MSettl.healthInsuranceRatio);
                joSett.Add("cvlserv_pay", MSettl.civilserviceAllowancePay);
                joSett.Add("hifes_pay", MSettl.enterpriseSupplementPay);
                joSett.Add("hifmi_pay", MSettl.seriousIllnessPay);
                joSett.Add("hifob_pay", MSettl.largeExpensesSupplementPay);
                joSett.Add("maf_pay", MSettl.medicalAssistPay);
                joSett.Add("hosp_part_amt", MSettl.hospitalPartAmount);
                joSett.Add("oth_pay", MSettl.otherPay);
                joSett.Add("fund_pay_sumamt", MSettl.fundPaySumamt);
                joSett.Add("psn_part_amt", MSettl.personPaySumamt);
                joSett.Add("acct_pay", MSettl.accountPaySumamt);
                joSett.Add("psn_cash_pay", MSettl.personCashPay);
                joSett.Add("balc", MSettl.balance);
                // These two fields are sent as empty strings.
                joSett.Add("acct_mulaid_pay", "");
                joSett.Add("medins_setl_id", "");
                joSett.Add("clr_optins", MSettl.clearingOrgan);
                joSett.Add("clr_way", MSettl.clearingWay);
                joSett.Add("clr_type", MSettl.clearingType);
                joSett.Add("ValidFlag", 1);
                joSett.Add("BillType", 1);
                joSett.Add("ConfirmFlag", MSettl.confirmFlag);
                joSett.Add("msgid", Global.curEvt.msgid);
                // admType "3" matches the AdmType = 3 filter in QuerySettleInfo.
                joSett.Add("admType", "3");
                joSett.Add("billID", MPat.billID);
                joSett.Add("recordID", MPat.recordID);
                joSett.Add("interfaceDr", Global.inf.interfaceDr);
                joSett.Add("insuplc_admdvs", MPat.insuplc_admdvs);
                joSett.Add("OccurTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                joSett.Add("HospitalizationsDays", MSettl.hospitalizationsDays);
                joSett.Add("HospitalizationsTimes", MSettl.hospitalizationsTimes);
                joSett.Add("HISAdmTime", MSettl.hisAdmTime);
                joSett.Add("HISDischargeTime", MSettl.hisDischargeTime);

                joSett.Add("updateUserID", Global.user.ID);
                string serviceCode = "09010051";
                string irisPar = JsonHelper.setIrisInpar(serviceCode, joSett).ToString();

                JObject rtnData = invoker.invokeInsuService(irisPar, "插入结算信息");
                //返回参数处理
                if (JsonHelper.parseIrisRtnValue(rtnData, out strErr) != 0)
                {
                    outParam = strErr;
                    return -1;
                }

                // On success outParam is the request body that was sent, not the service reply.
                outParam = joSett.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "插入结算信息：" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 更新结算信息
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int updateSettlement(out string outParam)
        {
            // Sends the same values as saveSettlement under PascalCase column names to 09010080.
            // ConfirmSettlement calls it after parseOrderQuery has refreshed MPat and MSettl.
            JObject joset = new JObject();
            string strErr = "";
            try
            {
                JObject joSett = new JObject();
                joSett.Add("HospitalDr", Global.inf.hospitalDr);
                joSett.Add("AdmDr", MPat.adm_Dr);
                joSett.Add("MdtrtID", MPat.mdtrtID);
                // parseOrderQuery does not change settlID, so this is still the 6202 payOrdId set
                // by parsePayOrder.
                joSett.Add("SettlementID", MSettl.settlID);
                joSett.Add("PersonnelNO", MPat.psn_no);
                joSett.Add("PatientName", MPat.name);
                joSett.Add("CertificateNO", MPat.certNO);
                joSett.Add("Gender", MPat.gend);
                joSett.Add("Nation", MPat.naty);
                joSett.Add("BirthDay", MPat.brdy);
                joSett.Add("Age", MPat.age);
                joSett.Add("InsuranceType", MPat.insuType);
                joSett.Add("PersonType", MPat.psn_type);
                joSett.Add("CivilserviceFlag", "");
                joSett.Add("SettlementDateTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joSett.Add("MdtrtCertType", MPat.mdtrtcertType);
                joSett.Add("MedicalType", MPat.medType);

                //是封装的Jobject类型的对/feeInfo
                joSett.Add("Sumamt", MSettl.sumamt);
                joSett.Add("OwnPayAmount", MSettl.ownPayAmount);
                joSett.Add("OverLimitAmount", MSettl.overLimitAmountmt);
                joSett.Add("PreSelfPayAmount", MSettl.preSelfPayAmount);
                joSett.Add("InPolicyRangeAmount", MSettl.inPolicyRangeAmount);
                joSett.Add("ActualPayDeductible", MSettl.actualPayDeductible);
                joSett.Add("HealthInsurancePay", MSettl.healthInsurancePay);
                joSett.Add("HealthInsuranceRatio", MSettl.healthInsuranceRatio);
                joSett.Add("CivilserviceAllowancePay", MSettl.civilserviceAllowancePay);
                joSett.Add("EnterpriseSupplementPay", MSettl.enterpriseSupplementPay);
                joSett.Add("SeriousIllnessPay", MSettl.seriousIllnessPay);
                joSett.Add("LargeExpensesSupplementPay", MSettl.largeExpensesSupplementPay);
                joSett.Add("MedicalAssistPay", MSettl.medicalAssistPay);
                joSett.Add("HospitalPartAmount", MSettl.hospitalPartAmount);
                joSett.Add("OtherPay", MSettl.otherPay);
                joSett.Add("FundPaySumamt", MSettl.fundPaySumamt);
                joSett.Add("PersonPaySumamt", MSettl.personPaySumamt);
                joSett.Add("AccountPaySumamt", MSettl.accountPaySumamt);
                joSett.Add("PersonCashPay", MSettl.personCashPay);
                joSett.Add("Balance", MSettl.balance);
                joSett.Add("AccountMutualAidAmount", "");
                joSett.Add("OrganSettlementID", "");
                joSett.Add("ClearingOrgan", MSettl.clearingOrgan);
                joSett.Add("ClearingWay", MSettl.clearingWay);
                joSett.Add("ClearingType", MSettl.clearingType);
                joSett.Add("ValidFlag", 1);
                joSett.Add("BillType", 1);
                joSett.Add("ConfirmFlag", MSettl.confirmFlag);
                joSett.Add("MSGID", Global.curEvt.msgid);
                joSett.Add("AdmType", "3");
                joSett.Add("BillID", MPat.billID);
                joSett.Add("RecordID", MPat.recordID);
                joSett.Add("InterfaceDr", Global.inf.interfaceDr);
                joSett.Add("InsuranceAreaCode", MPat.insuplc_admdvs);
                joSett.Add("OccurTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                joSett.Add("HospitalizationsDays", MSettl.hospitalizationsDays);
                joSett.Add("HospitalizationsTimes", MSettl.hospitalizationsTimes);
                joSett.Add("HISAdmTime", MSettl.hisAdmTime);
                joSett.Add("HISDischargeTime", MSettl.hisDischargeTime);

                joSett.Add("updateUserID", Global.user.ID);
                string serviceCode = "09010080";
                string irisPar = JsonHelper.setIrisInpar(serviceCode, joSett).ToString();
                JObject rtnData = invoker.invokeInsuService(irisPar, "更新结算信息");
                //返回参数处理
                if (JsonHelper.parseIrisRtnValue(rtnData, out strErr) != 0)
                {
                    outParam = strErr;
                    return -1;
                }
                // As in saveSettlement, success returns the request body.
                outParam = joSett.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "插入结算信息：" + e.Message;
                return -1;
            }
        }
        /// <summary>
        /// 取消结算信息
        /// </summary>
        /// <param name="newSettlID"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int cancleSettlement(string newSettlID, out string outParam)
        {
            // Sends the cancel request to 09010052, naming the settlement by admission, mdtrtID
            // and MPat.settlID, with the caller's id as new_setl_id.
            JObject joset = new JObject();
            string strErr = "";
            try
            {
                joset.Add("HospitalDr", Global.inf.hospitalDr);
                joset.Add("InterfaceDr", Global.inf.interfaceDr);
                joset.Add("admID", MPat.adm_Dr);
                joset.Add("mdtrt_id", MPat.mdtrtID);
                joset.Add("setl_id", MPat.settlID);
                joset.Add("new_setl_id", newSettlID);
                joset.Add("updateUserID", Global.user.ID);
                joset.Add("msgid", Global.curEvt.msgid);
                joset.Add("OccurTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                string serviceCode = "09010052";
                string irisPar = JsonHelper.setIrisInpar(serviceCode, joset).ToString();



                JObject rtnData = invoker.invokeInsuService(irisPar, "取消结算信息");

                if (JsonHelper.parseIrisRtnValue(rtnData, out strErr) != 0)
                {
                    outParam = strErr;
                    return -1;
                }
                // On success the reply is a fixed code-0 message rather than the service reply.
                outParam = JsonHelper.setExceptionJson(0, "云医保平台", "取消结算成功").ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "取消结算信息：" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 新增明细
        /// </summary>
        /// <param name="jaTmp"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int insertFee(JArray jaTmp, out string outParam)
        {
            // Unlike the other savers, this builds its own envelope instead of using setIrisInpar:
            // the service code, hospital, admission, mdtrt_id and user sit at the top level, and
            // the rows sit under "params".
            try
            {
                outParam = "";
                string strErr;
                dynamic serJson = new JObject();
                serJson = new JObject();
                serJson.code = "09010046";
                serJson.HospitalDr = Global.inf.hospitalDr;
                serJson.admID = MPat.adm_Dr;
                serJson.mdtrt_id = MPat.mdtrtID;
                serJson.updateUserID = Global.user.ID;
                // The rows are sent as saveToMi left them, with mdtrt_id and psn_no already
                // stamped.
                serJson.Add("params", jaTmp);
                JObject rtnData = invoker.invokeInsuService(serJson.ToString(), "插入2301明细");
                if (JsonHelper.parseIrisRtnValue(rtnData, out strErr) != 0)
                {
                    outParam = strErr;
                    return -1;
                }
                outParam = rtnData.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "insertFee 异常：" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// Writes the visit to the insurance platform in a fixed order: identity, registration,
        /// then fee rows. Each step runs only if the one before returned 0, and a failure leaves
        /// that step's message in errMsg.
        /// </summary>
        private int saveToMi(out string errMsg)
        {
            errMsg = "";
            try
            {
                //患者参保信息
                if (insertPatCurInsuInfo(out errMsg) != 0)
                {
                    return -1;
                }
                //挂号信息
                if (saveRegisterInfo(out errMsg) != 0)
                {
                    return -1;
                }

                //费用明细
                foreach (JToken aJToken in jaFee)
                {
                    // Each converted fee row gets the mdtrtID from the 6201 reply and the person
                    // number before insertion, so jaFee must come from GetFee on this same
                    // instance.
                    aJToken["mdtrt_id"] = MPat.mdtrtID;
                    aJToken["psn_no"] = MPat.psn_no;
                }
                if (insertFee(jaFee, out errMsg) != 0)
                {
                    return -1;
                }

                return 0;
            }
            catch (Exception e)
            {
                errMsg = "saveToMi:" + e.Message;
                return -1;
            }

        }

        /// <summary>
        /// 解析远程返回值
        /// </summary>
        /// <param name="joRtn"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public int ParseCenterRtnValue(JObject joRtn, out string errorMsg)
        {
            // errorMsg takes the message field, and the return value is the code parsed as an int,
            // so any code reaches the caller. A missing or non-integer code throws and gives -1
            // with a labelled message.
            try
            {
                errorMsg = JsonHelper.getDestValue(joRtn, "message");
                return int.Parse(JsonHelper.getDestValue(joRtn, "code"));//这个0就是成功，看回应
            }
            catch (Exception e)
            {
                errorMsg = "解析银海移动支付返参发生异常：" + e.Message;
                return -1;
            }
        }






    }
}
