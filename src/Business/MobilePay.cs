/*
 * Runs a mobile-payment outpatient settlement through three entry points: settle, confirm and
 * cancel. The constructor parses the caller's JSON into joParam and joInsuAdmObj and copies its
 * ids and tokens into the shared MPat and MSettl objects; every later step reads and overwrites
 * these, so each entry point depends on what earlier steps stored there. Settlement gathers HIS
 * patient, diagnosis and fee data and calls the center's 1101 service. It then calls the encrypted
 * 6201 and 6202 gateway services, stores registration, fees and settlement on the platform, and
 * reports totals back to HIS. Confirmation calls 6301 and updates the stored settlement;
 * cancellation refunds through 6203 before cancelling the stored settlement. Most steps return 0
 * on success and non-zero on failure, passing a message or payload back through an out string.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using System;

namespace DordaVik.Business
{
    /// <summary>
    /// Each instance works on the single request passed to its constructor. The settle, confirm and
    /// cancel methods then share MPat, MSettl and jaFee, so values left by one step are the inputs
    /// of the next.
    /// </summary>
    class MobilePay
    {
        // 移动支付全局变量
        Patients MPat;
        /// <summary>
        /// Settlement ids and amounts: first filled from the request, then from the 6202 or 6301
        /// reply, and read by saveSettlement, updateSettlement and sumInsuRtnSettlInfo. Its
        /// confirmFlag is written as 0 by the settle path and as 1 by the confirm path before the
        /// record is stored.
        /// </summary>
        Settlements MSettl;
        // 插入2301数据
        JArray jaFee;

        /// <summary>
        /// hIS supplies HIS patient, diagnosis and fee data. mIS converts fees, reads stored
        /// registrations and runs settlement queries. invoker sends requests to the center, the
        /// mobile-payment gateway, HIS and the insurance platform.
        /// </summary>
        HisIrisServices hIS = new HisIrisServices();
        MIIrisServices mIS = new MIIrisServices();
        CenterBusiness cBus = new CenterBusiness();
        InvokeHelper invoker = new InvokeHelper();

        // 银海移动支付输入参数
        JObject joParam;
        /// <summary>
        /// Parsed from the request's insuAdmObj. The 6201 body reads its tokens, medType, feeType,
        /// payAuthNo, uldLatlnt and mdtrtCertType directly from here, in addition to the copies
        /// kept in MPat.
        /// </summary>
        JObject joInsuAdmObj;

        /// <summary>
        /// Parses inpar, expecting params[0] and insuAdmObj to hold JSON objects, then copies their
        /// ids into MPat and MSettl. Parse and conversion failures, such as a missing or
        /// non-numeric admID, are caught and reported only through errMsg. A caller must therefore
        /// check that errMsg is empty before calling any other method.
        /// </summary>
        public MobilePay(string inpar, out string errMsg)
        {
            errMsg = "";

            try
            {
                JObject jsonIn = JObject.Parse(inpar);
                joParam = JObject.Parse(JsonHelper.getDestValue(jsonIn, "params[0]"));
                joInsuAdmObj = JObject.Parse(JsonHelper.getDestValue(jsonIn, "insuAdmObj"));

                //数据转移
                setPatientByInPar();
                // Runs after setPatientByInPar. Both read the two parsed objects, so the parse
                // lines above must succeed first.
                setSettlementsByInPar();
            }
            catch (Exception ex)
            {
                // A failure here can leave MPat and MSettl partly filled; errMsg is the only sign
                // of it.
                errMsg = "MobilePay异常:" + ex.Message;
            }
        }

        /// <summary>
        /// 移动支付  结算
        /// </summary>
        /// <param name="outPar"></param>
        /// <returns></returns>
        public int MobilePaySettlement(out string outPar)
        {
            // Runs the full settlement, and the order of steps matters. 1101 supplies psn_no and
            // insuType for the 6201 body. 6201 supplies payOrdId, payToken and mdtrtID for
            // saveToMi and 6202. 6202 supplies the amounts that are saved and returned to HIS.
            // Each failure returns -1 with that step's message in outPar, and nothing done earlier
            // is undone. For example, once saveToMi has stored the registration, a later 6202 or
            // saveSettlement failure leaves those records in place.
            outPar = "";
            try
            {
                string outParam, inPar6201, inPar6202;
                // One helper instance encrypts each gateway request and decrypts its reply, for
                // both 6201 and 6202.
                EncryptHelper eHelper = new EncryptHelper();
                // 1 获取病人基本信息
                if (GetPatientInfo(out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }

                // 1.2 中心1101获取人员编号、险种
                JObject jo1101 = invoker.invokeCenterService("1101", JsonHelper.setCenterInpar("1101", JObject.Parse(outParam)));
                if (JsonHelper.parseCenterRtnValue(jo1101, out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }
                setPatientInsuInfo(jo1101);

                //2.3获取6201平台入参
                if (Get6201Inpar(out outParam)!=0)
                {
                    outPar = outParam;
                    return -1;
                }
                // Logs the plain 6201 body before encryption, so the log shows what was sent.
                Global.writeLog(outParam);

                //3. 调用银海6201
                inPar6201 = outParam;
                // The gateway receives the encrypted body. parseMPRtnValue passes back the
                // encrypted payload in outParam, and it is decrypted only after the return code
                // passes.
                JObject joRtn6201 = invoker.invokeMPService("6201", eHelper.encrypt(inPar6201));

                if (JsonHelper.parseMPRtnValue(joRtn6201, out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }

                JObject jo6201Rtn = JObject.Parse(eHelper.decrypt(outParam));
                Global.writeLog(JsonHelper.Compress(jo6201Rtn));
                // Replaces payOrdId, payToken and mdtrtID with the gateway's values. The
                // registration saved next and the 6202 request use these values, not the ones from
                // the request.
                setPatientBy6201Rtn(jo6201Rtn);

                // 5. 保存登记信息至中间平台
                if (saveToMi(out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }

                // 6.1组装银海6202入参
                if (Get6202Inpar(JObject.Parse(inPar6201), out outParam)!=0)
                {
                    outPar = outParam;
                    return -1;
                }
                //6.2 调用银海6202
                inPar6202 = outParam;
                // The 6202 reply replaces MSettl's amounts. It also resets MPat.payOrdId and
                // MSettl.settlID to the gateway's payOrdId.
                JObject joRtn = invoker.invokeMPService("6202", eHelper.encrypt(inPar6202));

                if (JsonHelper.parseMPRtnValue(joRtn, out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }

                JObject jo6202Rtn = JObject.Parse(eHelper.decrypt(outParam));
                Global.writeLog(JsonHelper.Compress(jo6202Rtn));
                setSettlementsBy6202Rtn(jo6202Rtn);

                // 7. 保存结算信息至中间平台
                MSettl.confirmFlag = 0;
                // confirmFlag 0 is stored here; MobilePayConfirmSettlement later writes 1 through
                // updateSettlement.
                if (saveSettlement(out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }

                // 8. 返回给医院信息
                //8.1获取险种类型和结算ID
                JObject joSettl = JObject.Parse(JsonHelper.getDestValue(jo6202Rtn, "extData.preSetl"));
                JObject joReg = new JObject();
                joReg.Add("insutype", MPat.insuType);
                joReg.Add("psn_no", MPat.psn_no);
                joReg.Add("insuplc_admdvs", MPat.insuplc_admdvs);
                joReg.Add("mdtrtId", MPat.mdtrtID);
                // Both key spellings carry the same mdtrt id, so a reader using either one finds
                // it.
                joReg.Add("mdtrt_id", MPat.mdtrtID);
                // JObject.Add throws if preSetl already has a setl_id key; the outer catch then
                // returns -1 with that exception's message.
                joSettl.Add("setl_id", MPat.payOrdId);
                joReg.Add("mdtrt_cert_type", JsonHelper.getDestValue(joSettl, "mdtrt_cert_type"));
                joReg.Add("mdtrt_cert_no", JsonHelper.getDestValue(joSettl, "certno"));
                joReg.Add("med_type", JsonHelper.getDestValue(joSettl, "med_type"));

                // 8.2返回结果给医院
                if (returnMPSettlementInfo(joReg, joSettl, out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }

                // On success outPar is the HIS reply, with its result replaced by the totals and
                // payment keys built in returnMPSettlementInfo.
                outPar = outParam;
                return 0;
            }
            catch (Exception ex)
            {
                // Exceptions from parsing, decryption or Add calls end here, and outPar then holds
                // only the bare exception message, with no step prefix.
                outPar = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 移动支付  确认结算
        /// </summary>
        /// <param name="outPar"></param>
        /// <returns></returns>
        public int MobilePayConfirmSettlement(out string outPar)
        {
            // Confirms a settlement made earlier by MobilePaySettlement. The stored registration
            // supplies payToken and identity. The 6301 reply's extData.SETLINFO refreshes MPat and
            // MSettl, and updateSettlement then rewrites the stored settlement with confirmFlag 1.
            // The update is the last step, so any earlier failure returns -1 before the stored
            // settlement is rewritten.
            outPar = "";
            try
            {
                string outParam;
                string inParam;
                EncryptHelper eHelper = new EncryptHelper();

                if (Get6301Inpar(out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }

                inParam = outParam;
                JObject joRtn = invoker.invokeMPService("6301", eHelper.encrypt(inParam));

                if (JsonHelper.parseMPRtnValue(joRtn, out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }

                JObject jo6301Rtn = JObject.Parse(eHelper.decrypt(outParam));
                // Only extData.SETLINFO feeds the update; the rest of the decrypted reply is
                // logged but not stored.
                JObject jo6301SetlRtn = JObject.Parse(JsonHelper.getDestValue(jo6301Rtn, "extData.SETLINFO"));
                Global.writeLog(JsonHelper.Compress(jo6301Rtn));

                setSettlementsBy6301Rtn(jo6301SetlRtn);

                // Set after the 6301 fields are copied, so that the update records the settlement
                // as confirmed.
                MSettl.confirmFlag = 1;
                if (updateSettlement(out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }

                // The success message is built here and does not come from the platform's reply.
                outPar = JsonHelper.setExceptionJson(0, "云医保平台", "确认成功！").ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outPar = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 银海移动支付取消结算
        /// </summary>
        /// <param name="outPar"></param>
        /// <returns></returns>
        public int MobilePayCancelSettlement(out string outPar)
        {
            // Cancels a settlement. The refund body is built from the stored settlement row and
            // sent to 6203. The platform's settlement is cancelled only after the gateway accepts
            // the refund, so a rejected refund leaves the stored settlement as it was.
            outPar = "";
            try
            {
                string outParam;
                EncryptHelper eHelper = new EncryptHelper();

                // 1 银海6203退款, 成功后再取消平台结算
                if (Get6203Inpar(out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }

                // Only the return code of the 6203 reply is checked; its payload is neither
                // decrypted nor stored.
                JObject joRtn = invoker.invokeMPService("6203", eHelper.encrypt(outParam));

                if (JsonHelper.parseMPRtnValue(joRtn, out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }

                // MPat.settlID still holds the payOrdId that setPatientByInPar took from the
                // request, because no step in this method overwrites it.
                if (cancleSettlement(MPat.settlID, out outParam) != 0)
                {
                    outPar = outParam;
                    return -1;
                }

                outPar = outParam;
                return 0;
            }
            catch (Exception)
            {
                // outPar stays as the empty string set at the top, so a caller sees -1 with no
                // message.
                return -1;
            }
        }

        /// <summary>
        /// Copies the request's ids and mobile-payment tokens into MPat, and mirrors the admission
        /// and mdtrt ids into Global.pat. int.Parse throws when admID is missing or non-numeric,
        /// and the constructor reports that through errMsg. settlID starts equal to payOrdId. The
        /// settle path later replaces payOrdId from 6201 and 6202 but never touches settlID, and
        /// cancellation sends settlID.
        /// </summary>
        public void setPatientByInPar()
        {
            MPat.adm_Dr = int.Parse(JsonHelper.getDestValue(joParam, "admID"));
            Global.pat.adm_Dr = MPat.adm_Dr;
            MPat.recordID = JsonHelper.getDestValue(joParam, "recordID");
            MPat.billID = JsonHelper.getDestValue(joParam, "billID");
            MPat.medType = JsonHelper.getDestValue(joInsuAdmObj, "medType");
            MPat.certType = JsonHelper.getDestValue(joInsuAdmObj, "mdtrtCertType");
            MPat.token = JsonHelper.getDestValue(joInsuAdmObj, "ecToken");
            MPat.payAuthNo = JsonHelper.getDestValue(joInsuAdmObj, "payAuthNo");
            MPat.uldLatlnt = JsonHelper.getDestValue(joInsuAdmObj, "uldLatlnt");
            MPat.payOrdId = JsonHelper.getDestValue(joInsuAdmObj, "payOrdId");
            MPat.settlID = MPat.payOrdId;
            MPat.mdtrtID = JsonHelper.getDestValue(joInsuAdmObj, "mdtrtId");
            Global.pat.mdtrtID = MPat.mdtrtID;
        }

        /// <summary>
        /// Reads payOrdId and payToken from the top of the decrypted 6201 reply and mdtrtId from
        /// its extData. All three replace the values set from the request.
        /// </summary>
        public void setPatientBy6201Rtn(JObject jo)
        {
            MPat.payOrdId = JsonHelper.getDestValue(jo, "payOrdId");
            MPat.payToken = JsonHelper.getDestValue(jo, "payToken");
            MPat.mdtrtID = JsonHelper.getDestValue(jo, "extData.mdtrtId");
        }

        /// <summary>
        /// Reads the HIS base-info reply under result. The credential number fills both certNO and
        /// IDNO, and credCode replaces the certificate type taken from the request, so after this
        /// call certType follows HIS.
        /// </summary>
        public void setPatientByHisBaseInfo(JObject jo)
        {
            MPat.name = JsonHelper.getDestValue(jo, "result.patName");
            MPat.brdy = JsonHelper.getDestValue(jo, "result.patBirthdate");
            MPat.gend = JsonHelper.getDestValue(jo, "result.patSex");
            MPat.age = JsonHelper.getDestValue(jo, "result.Age");
            MPat.naty = JsonHelper.getDestValue(jo, "result.naty");
            MPat.certNO = JsonHelper.getDestValue(jo, "result.credNo");
            MPat.IDNO = MPat.certNO;
            MPat.certType = JsonHelper.getDestValue(jo, "result.credCode");
        }

        /// <summary>
        /// Fills MPat from a stored registration record under data, as returned by
        /// queryRegisterInfo. Confirmation gets the payToken, name and certificate number it sends
        /// to 6301 from here.
        /// </summary>
        public void setPatientByMiRegInfo(JObject jo)
        {
            MPat.name = JsonHelper.getDestValue(jo, "data.PatientName");
            MPat.psn_no = JsonHelper.getDestValue(jo, "data.PersonalNO");
            MPat.certNO = JsonHelper.getDestValue(jo, "data.CertificateNO");
            MPat.IDNO = MPat.certNO;
            MPat.certType = JsonHelper.getDestValue(jo, "data.CertificateType");
            MPat.payToken = JsonHelper.getDestValue(jo, "data.payToken");
            MPat.insuplc_admdvs = JsonHelper.getDestValue(jo, "data.InsuranceAreaCode");

        }

        /// <summary>
        /// Only the first insuinfo entry is read, so a person with several insurance records is
        /// settled under insuinfo[0]. The three values are also mirrored into Global.pat.
        /// </summary>
        public void setPatientInsuInfo(JObject jo)
        {
            MPat.insuplc_admdvs = JsonHelper.getDestValue(jo, "output.insuinfo[0].insuplc_admdvs");
            MPat.psn_no = JsonHelper.getDestValue(jo, "output.baseinfo.psn_no");
            MPat.insuType = JsonHelper.getDestValue(jo, "output.insuinfo[0].insutype");
            Global.pat.insuplc_admdvs = MPat.insuplc_admdvs;
            Global.pat.psn_no = MPat.psn_no;
            Global.pat.insuType = MPat.insuType;
        }

        /// <summary>
        /// Copies the 6202 reply: the totals from its top level and the detailed split from
        /// extData.preSetl. Amounts go through getDecimalFee, so a missing or unparsable amount
        /// becomes 0. The reply's payOrdId becomes both MSettl.settlID and MPat.payOrdId, which
        /// saveSettlement and returnMPSettlementInfo send.
        /// </summary>
        public void setSettlementsBy6202Rtn(JObject jo)
        {
            MSettl.settlID = JsonHelper.getDestValue(jo, "payOrdId");
            MPat.payOrdId = JsonHelper.getDestValue(jo, "payOrdId");
            MSettl.ordStas = JsonHelper.getDestValue(jo, "ordStas");
            MSettl.sumamt = getDecimalFee(jo, "feeSumamt");
            MSettl.personCashPay = getDecimalFee(jo, "ownPayAmt");
            MSettl.accountPaySumamt = getDecimalFee(jo, "psnAcctPay");
            MSettl.fundPaySumamt = getDecimalFee(jo, "fundPay");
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
            // The pool_prop_selfpay value is kept in healthInsuranceRatio, and saveSettlement
            // sends it back under pool_prop_selfpay.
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
        /// Reads the mdtrtinfo object built by getDiagnoses. saveRegisterInfo sends these doctor,
        /// diagnosis and department values.
        /// </summary>
        public void setPatientByDiagnoseInfo(JObject jo)
        {
            MPat.admAttendDoctorNO = JsonHelper.getDestValue(jo, "atddr_no");
            MPat.admDiagCode = JsonHelper.getDestValue(jo, "dscg_maindiag_code");
            MPat.admDiagName = JsonHelper.getDestValue(jo, "dscg_maindiag_name");
            MPat.AdmInDepCode = JsonHelper.getDestValue(jo, "adm_dept_codg");
        }

        /// <summary>
        /// Same amount mapping as setSettlementsBy6202Rtn, but read from the flat SETLINFO object
        /// of a 6301 reply with snake_case keys at its top level. It also refreshes the
        /// demographics, person type, certificate type and med type that updateSettlement sends.
        /// </summary>
        public void setSettlementsBy6301Rtn(JObject jo)
        {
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
        /// Only the settlement way and id come from the request. The amounts are left for
        /// setSettlementsBy6202Rtn or setSettlementsBy6301Rtn to fill.
        /// </summary>
        public void setSettlementsByInPar()
        {
            MSettl.clearingWay = JsonHelper.getDestValue(joInsuAdmObj, "psnSetlway");
            MSettl.settlID = JsonHelper.getDestValue(joInsuAdmObj, "payOrdId");
        }

        /// <summary>
        ///  1.1获取患者基本信息
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int GetPatientInfo(out string outparam)
        {
            // Fetches HIS base info, stores it in MPat and builds the person lookup used for the
            // center's 1101 call. The certificate type 02 and the person certificate type 01 are
            // fixed values. The credential number is sent both as the medical certificate number
            // and as the person's certno. The finally block logs outparam on success and on
            // failure.
            string outParam = "";
            outparam = "";
            try
            {
                JObject joData = new JObject();
                if (hIS.GetHisPatBaseInfo(out outParam) != 0)
                {
                    outparam = outParam;
                    return -1;
                }

                setPatientByHisBaseInfo(JObject.Parse(outParam));

                //组装HIS返回值
                joData.Add("mdtrt_cert_type", "02");
                joData.Add("mdtrt_cert_no", MPat.certNO);
                joData.Add("card_sn", "");
                joData.Add("begntime", ""); ;
                joData.Add("psn_cert_type", "01");
                joData.Add("certno", MPat.certNO);
                joData.Add("psn_name", MPat.name);

                JObject jo = new JObject();
                jo.Add("data", joData);

                // The result is wrapped as {"data": {...}}: the 1101 input MobilePaySettlement sends.
                outparam = jo.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "GetPatientInfo:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetPatientInfo", "", outparam);
            }
        }

        /// <summary>
        /// 2.1组装银海6201入参
        /// </summary>
        /// <param name="outparam">输出参数</param>
        /// <returns></returns>
        public int Get6201Inpar(out string outparam)
        {
            // Builds the plain 6201 body from four sources: HIS base info, diagnoses from
            // getDiagnoses, fees from GetFee and the request's insuAdmObj. Its side effects matter
            // to later steps: MPat receives demographic and diagnosis fields, GetFee fills jaFee
            // for saveToMi, and MSettl.settlTime is set from the visit begin time. The body is
            // returned as JSON text and logged in finally.
            string outParam = "";
            outparam = "";
            try
            {
                JObject joData = new JObject();
                // This fetch of HIS base info also supplies credNo, patName and credCode for the
                // 6201 identity fields read from joBaseInfo.
                if (hIS.GetHisPatBaseInfo(out outParam) != 0)
                {
                    outparam = outParam;
                    return -1;
                }

                setPatientByHisBaseInfo(JObject.Parse(outParam));
                JObject joBaseInfo = JObject.Parse(JsonHelper.getDestValue(JObject.Parse(outParam), "result"));

                //组装诊断入参
                if (getDiagnoses(out outParam) != 0)
                {
                    outparam = outParam;
                    return -1;
                }

                // getDiagnoses returns {diseinfoList, mdtrtinfo}. The list goes into the body
                // unchanged, and mdtrtinfo supplies the visit, doctor and department fields.
                JObject joDiagnoses = JObject.Parse(outParam);
                JArray jaDiseInfo = JArray.Parse(JsonHelper.getDestValue(joDiagnoses, "diseinfoList"));
                JObject joMdtrtInfo = JObject.Parse(JsonHelper.getDestValue(joDiagnoses, "mdtrtinfo"));
                setPatientByDiagnoseInfo(joMdtrtInfo);

                //获取费用
                if (GetFee(out outParam) != 0)
                {
                    outparam = outParam;
                    return -1;
                }

                // 处理费用费用重复以及空值
                JObject jo2301 = JObject.Parse(outParam);
                // Each fee item from GetFee is reshaped in place for the gateway. Price,
                // single-dose text and item name are copied into an expContent string, the
                // properties listed below are removed, and medType and psnNo are set per item.
                // Property(...).Remove() throws when a key is absent, so each removed key must
                // exist; GetFee adds every one of them to each item. An item with pric "3.500000"
                // keeps pric, and its expContent text holds act_purc_pric "3.500000".
                JArray ja2301 = JArray.Parse(JsonHelper.getDestValue(jo2301, "feedetailList"));
                for (int i = 0; i < ja2301.Count; i++)
                {
                    JObject joTemp = new JObject();
                    //银海要求将单价放在新字段中，方便将银海报文中pric删除
                    joTemp.Add("act_purc_pric", ja2301[i]["pric"]);

                    //拆分这些值做新字段传入
                    joTemp.Add("sin_dos", ja2301[i]["sinDosDscr"]);
                    joTemp.Add("medins_list_name", ja2301[i]["medListName"]);

                    ((JObject)ja2301[i]).Property("chrgBchno").Remove();
                    ((JObject)ja2301[i]).Property("diseCodg").Remove();
                    ((JObject)ja2301[i]).Property("rxno").Remove();
                    ((JObject)ja2301[i]).Property("feeOcurTime").Remove();
                    ((JObject)ja2301[i]).Property("sinDosDscr").Remove();
                    ((JObject)ja2301[i]).Property("usedFrquDscr").Remove();
                    ((JObject)ja2301[i]).Property("prdDays").Remove();
                    ((JObject)ja2301[i]).Property("medcWayDscr").Remove();
                    ((JObject)ja2301[i]).Property("acordDeptCodg").Remove();
                    ((JObject)ja2301[i]).Property("acordDeptName").Remove();
                    ((JObject)ja2301[i]).Property("ordersDrCode").Remove();
                    ((JObject)ja2301[i]).Property("ordersDrName").Remove();
                    ((JObject)ja2301[i]).Property("tcmdrugUsedWay").Remove();
                    ((JObject)ja2301[i]).Property("etipFlag").Remove();
                    ((JObject)ja2301[i]).Property("etipHospCode").Remove();
                    ((JObject)ja2301[i]).Property("dscgTkdrugFlag").Remove();
                    ((JObject)ja2301[i]).Property("matnFeeFlag").Remove();
                    ((JObject)ja2301[i]).Property("initFeedetlSn").Remove();
                    ((JObject)ja2301[i]).Property("medType").Remove();
                    ((JObject)ja2301[i]).Property("memo").Remove();
                    ((JObject)ja2301[i]).Property("medListName").Remove();
                    ((JObject)ja2301[i]).Property("medListSpc").Remove();
                    ((JObject)ja2301[i]).Property("combNo").Remove();

                    //组装公共服务要求字段
                    ja2301[i]["expContent"] = joTemp.ToString();
                    // medType was removed above and is set again from the request's insuAdmObj, so
                    // every item carries the request's medType rather than the converted fee's.
                    ja2301[i]["medType"] = JsonHelper.getDestValue(joInsuAdmObj, "medType");
                    ja2301[i]["psnNo"] = new JObject();
                    // psnNo ends up as MPat.psn_no, the person number from the 1101 reply.
                    ja2301[i]["psnNo"] = MPat.psn_no;
                }

                //组装银海入参
                JObject joYH6201Inpar = new JObject();
                // orgCodg and insuCode come from the global interface settings, not from the
                // request.
                joYH6201Inpar.Add("orgCodg", Global.inf.hospitalNO);
                joYH6201Inpar.Add("psnNo", MPat.psn_no);
                joYH6201Inpar.Add("insutype", MPat.insuType);
                //如果医疗机构确定此笔待遇业务的当事人身份信息交医保中心核实，医疗机构需向医保中心传本笔待遇机构收费受理的流水号，在“医疗机构流水号”传入等值交易参数中的“医院订单ID”(0201.BILL_ORDER_ID)
                joYH6201Inpar.Add("medOrgOrd", MPat.recordID);

                //入院时间就是这次就诊开始时间
                MSettl.settlTime = Convert.ToDateTime(JsonHelper.getDestValue(joMdtrtInfo, "begntime"));

                // The identity fields come from the HIS base-info result; setPatientByHisBaseInfo
                // stored the same credNo and patName in MPat.
                joYH6201Inpar.Add("idNo", JsonHelper.getDestValue(joBaseInfo, "credNo"));
                joYH6201Inpar.Add("userName", JsonHelper.getDestValue(joBaseInfo, "patName"));
                joYH6201Inpar.Add("idType", JsonHelper.getDestValue(joBaseInfo, "credCode"));
                joYH6201Inpar.Add("ecToken", JsonHelper.getDestValue(joInsuAdmObj, "ecToken"));
                joYH6201Inpar.Add("insuCode", Global.inf.areaCode);
                joYH6201Inpar.Add("iptOtpNo", JsonHelper.getDestValue(joMdtrtInfo, "ipt_no"));
                joYH6201Inpar.Add("atddrNo", JsonHelper.getDestValue(joMdtrtInfo, "atddr_no"));
                joYH6201Inpar.Add("drName", JsonHelper.getDestValue(joMdtrtInfo, "chfpdr_name"));
                joYH6201Inpar.Add("deptCode", JsonHelper.getDestValue(joMdtrtInfo, "adm_dept_codg"));
                joYH6201Inpar.Add("deptName", JsonHelper.getDestValue(joMdtrtInfo, "adm_dept_name"));
                // caty is the fixed value A10 in every body.
                joYH6201Inpar.Add("caty", "A10");
                joYH6201Inpar.Add("mdtrtId", JsonHelper.getDestValue(joMdtrtInfo, "mdtrtId"));

                joYH6201Inpar.Add("medType", MPat.medType);
                joYH6201Inpar.Add("feeType", JsonHelper.getDestValue(joInsuAdmObj, "feeType"));
                // medfeeSumamt and chrgBchno come from GetFee: the summed item totals in
                // two-decimal form, and the batch number of the last fee item.
                joYH6201Inpar.Add("medfeeSumamt", JsonHelper.getDestValue(jo2301, "medfeeSumamt"));
                joYH6201Inpar.Add("chrgBchno", JsonHelper.getDestValue(jo2301, "chrgBchno"));
                joYH6201Inpar.Add("gesoVal", JsonHelper.getDestValue(joMdtrtInfo, "gesoVal"));
                joYH6201Inpar.Add("fetts", JsonHelper.getDestValue(joMdtrtInfo, "fetts"));
                joYH6201Inpar.Add("fetusCnt", JsonHelper.getDestValue(joMdtrtInfo, "fetusCnt"));


                joYH6201Inpar.Add("diseinfoList", jaDiseInfo);
                // feedetailList holds the reshaped items, while jaFee keeps the converted copy in
                // the platform's own field names.
                joYH6201Inpar.Add("feedetailList", ja2301);

                joYH6201Inpar.Add("payAuthNo", JsonHelper.getDestValue(joInsuAdmObj, "payAuthNo"));
                joYH6201Inpar.Add("uldLatlnt", JsonHelper.getDestValue(joInsuAdmObj, "uldLatlnt"));
                joYH6201Inpar.Add("mdtrtCertType", JsonHelper.getDestValue(joInsuAdmObj, "mdtrtCertType"));

                JObject joData1 = new JObject();
                joData1.Add("data", joYH6201Inpar);

                // Get6202Inpar later parses this same text, so chrgBchno and feeType must stay at
                // the top level.
                outparam = joYH6201Inpar.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "GetYH6201Inpar:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6201Inpar", "", outparam);
            }
        }

        /// <summary>
        /// 2.2组装银海6202入参
        /// </summary>
        /// <param name="joYH6201Inpar"></param>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int Get6202Inpar(JObject joYH6201Inpar, out string outparam)
        {
            // Builds the 6202 payment request mainly from MPat. It must run after
            // setPatientBy6201Rtn has stored payOrdId, payToken and mdtrtID; only chrgBchno and
            // feeType are read from the 6201 body. ecAuthCode, ecChnlAppId, ecChnlUserId and
            // expContent are sent empty.
            outparam = "";
            try
            {
                JObject joYH6202Inpar = new JObject();
                joYH6202Inpar.Add("payAuthNo", MPat.payAuthNo);
                joYH6202Inpar.Add("payOrdId", MPat.payOrdId);
                joYH6202Inpar.Add("payToken", MPat.payToken);
                joYH6202Inpar.Add("orgCodg", Global.inf.hospitalNO);
                // orgBizSer is the local time as 18 digits, from year down to ten-thousandths of a
                // second, taken fresh for each request.
                joYH6202Inpar.Add("orgBizSer", DateTime.Now.ToString("yyyyMMddHHmmssffff"));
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
            catch (Exception ex)
            {
                outparam = "GetYH6202Inpar:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6202Inpar", "", outparam);
            }
        }

        /// <summary>
        ///  3.1组装银海6203入参
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int Get6203Inpar(out string outparam)
        {
            // Builds a full refund (refdType ALL) for the stored settlement. QuerySettleInfo
            // returns the rows for this admission and payOrdId, and the first row supplies the
            // settlement id and the total, account, fund and cash amounts. The local joParam hides
            // the class field of the same name, which stays untouched here.
            string outParam = "";
            outparam = "";
            try
            {
                JObject joParam = new JObject();

                if (QuerySettleInfo(out outParam) != 0)
                {
                    outparam = outParam;
                    return -1;
                }

                JObject joRtn = JObject.Parse(outParam);
                // Only the first returned row is used, and its amounts are copied as the strings
                // getDestValue returns.
                JObject joData = JObject.Parse(JsonHelper.getDestValue(joRtn, "result.data[0]"));

                joParam.Add("payOrdId", JsonHelper.getDestValue(joData, "SettlementID"));
                // appRefdSn uses the same 18-digit time form as orgBizSer; appRefdTime comes from
                // a separate DateTime.Now read.
                joParam.Add("appRefdSn", DateTime.Now.ToString("yyyyMMddHHmmssffff"));
                joParam.Add("appRefdTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joParam.Add("totlRefdAmt", JsonHelper.getDestValue(joData, "Sumamt"));
                joParam.Add("psnAcctRefdAmt", JsonHelper.getDestValue(joData, "AccountPaySumamt"));
                joParam.Add("fundRefdAmt", JsonHelper.getDestValue(joData, "FundPaySumamt"));
                joParam.Add("cashRefdAmt", JsonHelper.getDestValue(joData, "PersonCashPay"));
                // ecToken and payAuthNo are the values the constructor read from the cancel
                // request.
                joParam.Add("ecToken", MPat.token);
                joParam.Add("refdType", "ALL");
                joParam.Add("expContent", "");
                joParam.Add("payAuthNo", MPat.payAuthNo);

                outparam = joParam.ToString();

                return 0;
            }
            catch (Exception ex)
            {
                outparam = "GetYH6203Inpar:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6203Inpar", "", outparam);
            }
        }

        /// <summary>
        ///  3.2组装银海6301入参   取消结算
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int Get6301Inpar(out string outparam)
        {
            // Builds the 6301 confirmation request from the stored registration. queryRegisterInfo
            // is called with 4, the same Type value that saveRegisterInfo stores, and
            // setPatientByMiRegInfo copies payToken, name and certificate number into MPat.
            // payOrdId is not read from the record; it is the one taken from the confirm request.
            // idType is fixed at 01.
            outparam = "";
            try
            {
                string outParam = "";

                if (mIS.queryRegisterInfo(4, out outParam) != 0)
                {
                    outparam = outParam;
                    return -1;
                }

                JObject joRtn = JObject.Parse(outParam);
                setPatientByMiRegInfo(joRtn);
                JObject joParam = new JObject();

                joParam.Add("payOrdId", MPat.payOrdId);
                joParam.Add("payToken", MPat.payToken);
                joParam.Add("orgCodg", Global.inf.hospitalNO);
                joParam.Add("idNo", MPat.IDNO);
                joParam.Add("userName", MPat.name);
                joParam.Add("idType", "01");
                joParam.Add("expContent", "");

                outparam = joParam.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "GetYH6301Inpar:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6301Inpar", "", outparam);
            }
        }

        /// <summary>
        /// 6401入参拼接
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int Get6401Inpar(out string outparam)
        {
            // Builds a refund body with the same keys as Get6203Inpar from QuerySettleInfo's
            // reply, reading the settlement row under data.
            string outParam = "";
            outparam = "";
            try
            {
                JObject joParam = new JObject();

                if (QuerySettleInfo(out outParam) != 0)
                {
                    outparam = outParam;
                    return -1;
                }

                JObject joRtn = JObject.Parse(outParam);
                JObject joData = JObject.Parse(JsonHelper.getDestValue(joRtn, "data"));

                joParam.Add("payOrdId", JsonHelper.getDestValue(joData, "SettlementID"));
                joParam.Add("appRefdSn", JsonHelper.getDestValue(joData, ""));
                joParam.Add("appRefdTime", JsonHelper.getDestValue(joData, ""));
                joParam.Add("totlRefdAmt", JsonHelper.getDestValue(joData, "Sumamt"));
                joParam.Add("psnAcctRefdAmt", JsonHelper.getDestValue(joData, "AccountPaySumamt"));
                joParam.Add("fundRefdAmt", JsonHelper.getDestValue(joData, "FundPaySumamt"));
                joParam.Add("cashRefdAmt", JsonHelper.getDestValue(joData, "PersonCashPay"));
                joParam.Add("ecToken", MPat.token);
                joParam.Add("refdType", "ALL");
                joParam.Add("expContent", "");
                joParam.Add("payAuthNo", MPat.payAuthNo);

                outparam = joParam.ToString();

                return 0;
            }
            catch (Exception ex)
            {
                outparam = "GetYH6203Inpar:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("GetYH6203Inpar", "", outparam);
            }
        }

        /// <summary>
        /// 获取患者诊断
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int getDiagnoses(out string errMsg)
        {
            // Loads the patient's diagnoses from HIS and reshapes each diseinfo entry into the
            // camelCase keys of the gateway list, marking every entry with valiFlag 1. On success
            // the result JSON, {diseinfoList, mdtrtinfo}, is returned through errMsg; on an
            // exception errMsg holds the prefixed message.
            errMsg = "";

            try
            {
                string outParam = "", finalRtn;
                JObject joData = new JObject();

                /*获取移动支付患者诊断*/
                if (hIS.getPatDiagnoses(MPat, out outParam) != 0)
                {
                    return -1;
                }

                /*组装公共服务诊断入参*/
                JObject joRtn = JObject.Parse(outParam), joYHInfo = new JObject();
                // mdtrtinfo passes through untouched; Get6201Inpar and setPatientByDiagnoseInfo
                // read its snake_case keys.
                JObject joMdtrtinfo = JObject.Parse(JsonHelper.getDestValue(joRtn, "mdtrtinfo"));
                JArray jaDiseinfo = JArray.Parse(JsonHelper.getDestValue(joRtn, "diseinfo")), jaYHInfo = new JArray();

                // Entries keep their HIS order, and an empty diseinfo array gives an empty
                // diseinfoList.
                for (int i = 0; i < jaDiseinfo.Count; i++)
                {
                    JObject joDiag = new JObject();
                    joDiag.Add("diagType", jaDiseinfo[i]["diag_type"]);
                    joDiag.Add("diagSrtNo", jaDiseinfo[i]["diag_srt_no"]);
                    joDiag.Add("diagCode", jaDiseinfo[i]["diag_code"]);
                    joDiag.Add("diagName", jaDiseinfo[i]["diag_name"]);
                    joDiag.Add("diagDept", jaDiseinfo[i]["diag_dept"]);
                    joDiag.Add("diseDorNo", jaDiseinfo[i]["dise_dor_no"]);
                    joDiag.Add("diseDorName", jaDiseinfo[i]["dise_dor_name"]);
                    joDiag.Add("diagTime", jaDiseinfo[i]["diag_time"]);
                    joDiag.Add("valiFlag", "1");

                    jaYHInfo.Add(joDiag);
                }

                joYHInfo.Add("diseinfoList", jaYHInfo);
                joYHInfo.Add("mdtrtinfo", joMdtrtinfo);
                outParam = joYHInfo.ToString();
                finalRtn = outParam;
                errMsg = finalRtn;
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "getDiagnoses:" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 组装公共服务费用入参
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        private int GetFee(out string outparam)
        {
            // Loads HIS fees, converts them through mIS with insurance codes and produces the
            // gateway fee object {medfeeSumamt, chrgBchno, feedetailList}. A deep copy of the
            // converted items is kept in jaFee before any formatting. saveToMi later stores that
            // copy in the platform's own field names and values, while the gateway gets camelCase
            // keys and fixed-precision strings.
            string outParam, chrg_bchno = "";
            JObject joFeeSem = new JObject();
            JObject joData = new JObject();
            JArray ja = new JArray();

            try
            {
                // 获取费用HIS费用
                if (hIS.getHisFee(MPat, out outParam) != 0)
                {
                    outparam = outParam;
                    return -1;
                }

                // 转化为中间费用
                JObject joTPFee = JObject.Parse(outParam);
                JObject joFee = JObject.Parse(outParam);
                // The converted fees replace outparam, and only their data array is used. A failed
                // conversion returns -1 with whatever message the converter put in outparam.
                if (mIS.convertHisFeeWithInsuCodeOfMobilePay(MPat, joFee, out outparam) != 0)
                {
                    return -1;
                }

                // 数据转储
                JArray jaInFeeItm = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(outparam), "data"));
                // jaFee is a separate copy, so saveToMi can stamp mdtrt_id and psn_no on it
                // without touching these items.
                jaFee = (JArray)jaInFeeItm.DeepClone();

                // medFee adds each item's det_item_fee_sumamt unrounded; rounding happens only
                // once, in the format string of the total.
                decimal medFee = 0;

                // 医保b中心要求将数据类型为Int类型费用转为显示小数的数据类型
                for (int i = 0; i < jaInFeeItm.Count; i++)
                {
                    // cnt, pric and det_item_fee_sumamt must parse as decimals. A missing or
                    // non-numeric value throws, and the whole fee step fails.
                    decimal cnt = decimal.Parse(jaInFeeItm[i]["cnt"].ToString());
                    decimal pric = decimal.Parse(jaInFeeItm[i]["pric"].ToString());
                    decimal det_item_fee_sumamt = decimal.Parse(jaInFeeItm[i]["det_item_fee_sumamt"].ToString());
                    medFee += det_item_fee_sumamt;

                    JObject tempja = new JObject();
                    tempja.Add("feedetlSn", jaInFeeItm[i]["feedetl_sn"]);
                    tempja.Add("mdtrtId", jaInFeeItm[i]["mdtrt_id"]);
                    // chrg_bchno is overwritten on each pass, so the batch number sent at the top
                    // is the last item's. With no items it stays empty and medfeeSumamt is 0.00.
                    chrg_bchno = jaInFeeItm[i]["chrg_bchno"].ToString();
                    tempja.Add("chrgBchno", jaInFeeItm[i]["chrg_bchno"]);
                    tempja.Add("diseCodg", "");
                    tempja.Add("rxno", jaInFeeItm[i]["rxno"]);
                    tempja.Add("rxCircFlag", jaInFeeItm[i]["rx_circ_flag"]);
                    tempja.Add("feeOcurTime", jaInFeeItm[i]["fee_ocur_time"]);
                    tempja.Add("medListCodg", jaInFeeItm[i]["med_list_codg"]);
                    tempja.Add("medinsListCodg", jaInFeeItm[i]["medins_list_codg"]);
                    // Amounts are sent as strings with fixed decimals: 2 for the total, 4 for the
                    // count and 6 for the price. For example, cnt 2, pric 3.5 and a total of 7
                    // become "2.0000", "3.500000" and "7.00".
                    tempja.Add("detItemFeeSumamt", det_item_fee_sumamt.ToString("#0.00"));
                    tempja.Add("cnt", cnt.ToString("#0.0000"));
                    tempja.Add("pric", pric.ToString("#0.000000"));
                    tempja.Add("sinDosDscr", jaInFeeItm[i]["sin_dos_dscr"]);
                    tempja.Add("usedFrquDscr", jaInFeeItm[i]["used_frqu_dscr"]);
                    tempja.Add("prdDays", jaInFeeItm[i]["prd_days"]);
                    tempja.Add("medcWayDscr", jaInFeeItm[i]["medc_way_dscr"]);
                    tempja.Add("bilgDeptCodg", jaInFeeItm[i]["bilg_dept_codg"]);
                    tempja.Add("bilgDeptName", jaInFeeItm[i]["bilg_dept_name"]);
                    tempja.Add("bilgDrCodg", jaInFeeItm[i]["bilg_dr_codg"]);
                    tempja.Add("bilgDrName", jaInFeeItm[i]["bilg_dr_name"]);
                    tempja.Add("acordDeptCodg", jaInFeeItm[i]["acord_dept_codg"]);
                    tempja.Add("acordDeptName", jaInFeeItm[i]["acord_dept_name"]);
                    tempja.Add("ordersDrCode", jaInFeeItm[i]["orders_dr_code"]);
                    tempja.Add("ordersDrName", jaInFeeItm[i]["orders_dr_name"]);
                    tempja.Add("hospApprFlag", jaInFeeItm[i]["hosp_appr_flag"]);
                    tempja.Add("tcmdrugUsedWay", jaInFeeItm[i]["tcmdrug_used_way"]);
                    tempja.Add("etipFlag", jaInFeeItm[i]["etip_flag"]);
                    tempja.Add("etipHospCode", jaInFeeItm[i]["etip_hosp_code"]);
                    tempja.Add("dscgTkdrugFlag", jaInFeeItm[i]["dscg_tkdrug_flag"]);
                    tempja.Add("matnFeeFlag", jaInFeeItm[i]["matn_fee_flag"]);
                    tempja.Add("initFeedetlSn", jaInFeeItm[i]["init_feedetl_sn"]);
                    tempja.Add("drordNo", jaInFeeItm[i]["drord_no"]);

                    tempja.Add("medType", jaInFeeItm[i]["med_type"]);
                    tempja.Add("memo", "");
                    tempja.Add("expContent", jaInFeeItm[i]["expContent"]);
                    tempja.Add("medListName", jaInFeeItm[i]["medins_list_name"]);
                    // 医保项目规格
                    tempja.Add("medListSpc", jaInFeeItm[i]["med_list_spc"]);
                    tempja.Add("combNo", jaInFeeItm[i]["comb_no"]);

                    ja.Add(tempja);
                }

                // Uses the same two-decimal form, so items totalling 7 and 12.5 give "19.50".
                joFeeSem.Add("medfeeSumamt", medFee.ToString("#0.00"));
                joFeeSem.Add("chrgBchno", chrg_bchno);
                joFeeSem.Add("feedetailList", ja);
                outparam = joFeeSem.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "获取费用异常：" + ex.Message;
                // On an exception the log records the result object as far as it was built.
                Global.writeLog("GetFee", joFeeSem.ToString(), "获取费用异常：" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 统计医保返回结算信息
        /// </summary>
        /// <param name="jo"></param>
        /// <param name="joSumFee"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int sumInsuRtnSettlInfo(JObject jo, out JObject joSumFee, out string errMsg)
        {
            // Checks that the settlement balances: sumamt must equal fund + account + cash +
            // hospital share. All figures come from MSettl as set from the 6202 reply, not from
            // the jo argument. joSumFee is filled before the check, so it holds the figures either
            // way. Example: sumamt 100 with fund 60, account 25, cash 15 and hospital 0 passes.
            // With cash 14.99 it fails with
            // ybAmt(60)+psnAcctAmt(25)+psnCashAmt(14.99)+hospAmt(0)!=medFee(100). An exception
            // returns 1.
            joSumFee = new JObject();
            errMsg = "";

            try
            {
                decimal FundPaySumamt = 0, accountPaySumamt = 0, cashAmt = 0, hospAmt = 0, Sumamt = 0;
                FundPaySumamt = MSettl.fundPaySumamt;
                accountPaySumamt = MSettl.accountPaySumamt;
                cashAmt = MSettl.personCashPay;
                hospAmt = MSettl.hospitalPartAmount;
                Sumamt = MSettl.sumamt;

                joSumFee.Add("sumamt", Sumamt);
                joSumFee.Add("ybAmt", FundPaySumamt);
                joSumFee.Add("psnAcctAmt", accountPaySumamt);
                joSumFee.Add("hospAmt", hospAmt);
                joSumFee.Add("psnCashAmt", cashAmt);

                // This is an exact decimal comparison, so any difference, even 0.01, fails.
                if (Sumamt != FundPaySumamt + accountPaySumamt + cashAmt + hospAmt)
                {
                    errMsg = "ybAmt(" + FundPaySumamt.ToString() + ")"
                        + "+psnAcctAmt(" + accountPaySumamt.ToString() + ")"
                        + "+psnCashAmt(" + cashAmt.ToString() + ")"
                        + "+hospAmt(" + hospAmt.ToString() + ")"
                        + "!=medFee(" + Sumamt.ToString() + ")";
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

        /// <summary>
        /// Reads a decimal amount at path. An empty string gives 0 and "12.50" gives 12.50. An
        /// unparsable value is logged and also gives 0, so callers cannot tell a missing amount
        /// from a zero one.
        /// </summary>
        private decimal getDecimalFee(JObject jo, string path)
        {
            try
            {
                string tmpStr = JsonHelper.getDestValue(jo, path);
                if (tmpStr == "")
                {
                    return 0;
                }

                return decimal.Parse(tmpStr);
            }
            catch (Exception ex)
            {
                Global.writeLog("getFee异常：" + ex.Message);
                return 0;
            }

        }

        /// <summary>
        /// 移动支付 返回结算信息给HIS
        /// </summary>
        /// <param name="joReg">登记信息</param>
        /// <param name="joSettl">结算信息</param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int returnMPSettlementInfo(JObject joReg, JObject joSettl, out string outParam)
        {
            // Balances the totals first. Only then does it send settlement, registration and HIS
            // ids to HIS through service 05110018, as one object with mobilePayFlag Y. An
            // unbalanced settlement therefore never reaches HIS, although saveSettlement has
            // already stored it on the platform. On success the HIS reply is returned with its
            // result replaced by joSumFee plus the payment ids, location and visit start time.
            try
            {
                string tmpOut;
                JObject joSumFee = new JObject();

                // 统计总费用和医疗费用
                if (sumInsuRtnSettlInfo(joSettl, out joSumFee, out tmpOut) != 0)
                {
                    outParam = "返回结算结果给HIS失败，请联系管理员！" + tmpOut;
                    return -1;
                }

                // Using dynamic lets each property be set by name on a new JObject; each
                // assignment adds that key or replaces it.
                dynamic jo = new JObject();
                jo.settleInfo = joSettl;
                jo.updateUserID = Global.user.ID;
                jo.regInfo = joReg;
                jo.middleSettleFlag = "";
                jo.interfaceDr = Global.inf.interfaceDr;

                dynamic hisInfo = new JObject();
                hisInfo.admID = MPat.adm_Dr;
                hisInfo.billID = MPat.billID;
                hisInfo.recordID = MPat.recordID;
                jo.hisInfo = hisInfo;

                jo.psn_type = MPat.psn_type;
                jo.mobilePayFlag = "Y";

                jo.sumFeeObj = joSumFee;
                // mdtrtinfo here carries the mdtrt id string, not the mdtrtinfo object from
                // getDiagnoses.
                jo.mdtrtinfo = MPat.mdtrtID;
                JObject joInvoke = invoker.invokeHISService(JsonHelper.setIrisInpar("05110018", jo).ToString(), "返回移动支付结算结果给HIS");

                string errMsg;
                if (JsonHelper.parseIrisRtnValue(joInvoke, out errMsg) != 0)
                {
                    outParam = "返回移动支付结算结果给HIS失败，请联系管理员！" + errMsg;
                    return -1;
                }

                // 返回银海移动支付关键信息
                joSumFee.Add("payAuthNo", MPat.payAuthNo);
                joSumFee.Add("payOrdId", MPat.payOrdId);
                joSumFee.Add("setlLatlnt", MPat.uldLatlnt);
                joSumFee.Add("org_no", Global.inf.hospitalNO);
                joSumFee.Add("medOrgOrd", MPat.recordID);
                joSumFee.Add("mdtrtId", MPat.mdtrtID);
                // gmt_out_create is the visit begin time that Get6201Inpar stored in settlTime,
                // not the time of this call.
                joSumFee.Add("gmt_out_create", MSettl.settlTime.ToString("yyyy-MM-dd HH:mm:ss"));

                // Whatever result HIS sent is replaced by these figures before the reply goes back
                // to the caller.
                joInvoke["result"] = joSumFee;
                outParam = joInvoke.ToString();
                return 0;

            }
            catch (Exception ex)
            {
                outParam = "返回移动支付结算结果给HIS出现异常：！" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Looks up the stored outpatient settlement (AdmType 3) for this hospital, admission and
        /// MPat.payOrdId through mIS.DynamicQuerySettlInfo. Single quotes in payOrdId are doubled,
        /// and a null id becomes an empty string, so an id A'1 is sent as 'A''1'.
        /// </summary>
        public int QuerySettleInfo(out string errMsg)
        {
            errMsg = "";
            try
            {
                string sqlStr = "SELECT * FROM BS_MedInsuSettlement WHERE Hospital_Dr=  " + Global.inf.hospitalDr.ToString();
                sqlStr = sqlStr + " and AdmType = 3"
                + " and Adm_Dr= " + MPat.adm_Dr.ToString() + " and SettlementID= '" + (MPat.payOrdId ?? "").Replace("'", "''") + "'";
                JObject jo = new JObject();
                jo.Add("sqlStr", sqlStr);

                JObject rtnjo = mIS.DynamicQuerySettlInfo(jo);
                if (JsonHelper.parseIrisRtnValue(rtnjo, out errMsg) != 0)
                {
                    return -1;
                }

                // On success the whole reply is returned through errMsg; Get6203Inpar reads it
                // under result.data.
                errMsg = rtnjo.ToString();

                return 0;
            }
            catch (Exception ex)
            {

                errMsg = ex.Message;
                return -1;
            }
        }

        ///插入患者参保信息
        private int insertPatCurInsuInfo(out string outParam)
        {
            // Stores the insured-person record for this visit through platform service 09010070.
            // It uses MPat values gathered from HIS, the 1101 reply and the 6201 reply, and sends
            // fields not known here as empty strings.
            JObject jo = new JObject();
            string errMsg = "";
            try
            {
                jo.Add("HospitalDr", Global.inf.hospitalDr);
                jo.Add("InterfaceDr", Global.inf.interfaceDr);
                jo.Add("AdmID", MPat.adm_Dr);
                jo.Add("PatientName", MPat.name);
                jo.Add("PersonalNO", MPat.psn_no);
                jo.Add("MdtrtID", MPat.mdtrtID);
                jo.Add("PsnCertType", "");
                jo.Add("PsnCertNO", MPat.certNO);
                jo.Add("Gend", MPat.gend);
                jo.Add("Naty", "");
                jo.Add("Brdy", MPat.brdy);
                jo.Add("Age", MPat.age);
                jo.Add("Balc", MPat.balc);
                jo.Add("Insutype", MPat.insuType);
                jo.Add("PsnType", MPat.psn_type);
                jo.Add("PsnInsuStas", "");
                jo.Add("PsnInsuDate", "");
                jo.Add("PausInsuDate", "");
                jo.Add("Cvlservflag", "");
                jo.Add("insuplcAdmdvs", MPat.insuplc_admdvs);
                jo.Add("EmpName", MPat.emp_name);
                jo.Add("PsnIdettype", "");
                jo.Add("PsnTypeLv", "");
                jo.Add("IdetBegntime", "");
                jo.Add("IdetEndtime", "");
                // An empty user id is replaced with "0" in Global.user itself, so later calls in
                // this session also send 0.
                if (string.IsNullOrEmpty(Global.user.ID))
                    Global.user.ID = "0";
                jo.Add("updateUserID", Global.user.ID);

                string invokeCode = "09010070";
                string inPar = JsonHelper.setIrisInpar(invokeCode, jo).ToString();
                JObject joInvoke = invoker.invokeInsuService(inPar, "插入患者该次就诊参保信息");
                if (JsonHelper.parseIrisRtnValue(joInvoke, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }

                outParam = joInvoke.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "医保平台插入患者该次就诊参保信息：" + ex.Message;
                return -1;
            }
        }

        /// 医保平台门诊登记
        private int saveRegisterInfo(out string outParam)
        {
            // Stores the outpatient registration through service 09010044 with Type 4, RegState 1
            // and ValidFlag 1, including payOrdId and payToken from the 6201 reply. Get6301Inpar
            // later reads this record back with type 4. When the call is rejected, outParam
            // carries the whole reply JSON rather than the parsed message.
            JObject jo = new JObject();
            string errMsg = "";

            try
            {
                jo.Add("HospitalDr", Global.inf.hospitalDr);
                jo.Add("InterfaceDr", Global.inf.interfaceDr);
                jo.Add("AdmDr", MPat.adm_Dr);
                jo.Add("PatientName", MPat.name);
                jo.Add("PersonalNO", MPat.psn_no);
                jo.Add("InsuRegID", MPat.mdtrtID);
                jo.Add("RegDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                jo.Add("InsuType", MPat.insuType);

                jo.Add("CertificateType", MPat.certType);
                jo.Add("CertificateNO", MPat.certNO);
                jo.Add("MedicalType", MPat.medType);
                jo.Add("AttendDoctorNO", MPat.admAttendDoctorNO);
                jo.Add("ChiefPhyDocName", "");
                jo.Add("AdmInDiagDesc", "");
                jo.Add("AdmInDepCode", MPat.AdmInDepCode);
                jo.Add("AdmInDepName", "");
                jo.Add("AdmBed", "");
                jo.Add("MainDiagCode", MPat.admDiagCode);
                jo.Add("MainDiagName", MPat.admDiagName);
                jo.Add("MainConditionDesc", "");
                jo.Add("DiseasecCode", "");
                jo.Add("DiseasecName", "");
                jo.Add("OperationCode", "");
                jo.Add("OperationName", "");
                jo.Add("DiseasecTypeCode", "");

                jo.Add("InsuranceAreaCode", MPat.insuplc_admdvs);
                jo.Add("TreatmentAreaCode", Global.inf.areaCode);

                jo.Add("payOrdId", MPat.payOrdId);
                jo.Add("payToken", MPat.payToken);
                jo.Add("RegState", "1");
                jo.Add("ValidFlag", "1");
                jo.Add("Type", "4");

                jo.Add("updateUserID", Global.user.ID);
                jo.Add("msgid", Global.curEvt.msgid);
                jo.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                string invokeCode = "09010044";
                string inPar = JsonHelper.setIrisInpar(invokeCode, jo).ToString();
                JObject joInvoke = invoker.invokeInsuService(inPar, "新增门诊登记信息");
                if (JsonHelper.parseIrisRtnValue(joInvoke, out errMsg) != 0)
                {
                    outParam = joInvoke.ToString();
                    return -1;
                }
                outParam = joInvoke.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "保存门诊登记信息异常：" + ex.Message;
                return -1;
            }
        }

        /// 医保平台门诊登记结算
        public int saveSettlement(out string outParam)
        {
            // Stores the settlement through service 09010051, combining MPat's patient fields with
            // MSettl's amounts from the 6202 reply and the confirmFlag set by the caller.
            // setl_time and OccurTime are the current local time. On success outParam returns the
            // request body that was sent, not the platform's reply.
            JObject jo = new JObject();
            string errMsg = "";
            try
            {
                JObject joInpar = new JObject();

                joInpar.Add("HospitalDr", Global.inf.hospitalDr);
                joInpar.Add("admID", MPat.adm_Dr);

                joInpar.Add("mdtrt_id", MPat.mdtrtID);
                joInpar.Add("setl_id", MSettl.settlID);
                joInpar.Add("psn_no", MPat.psn_no);
                joInpar.Add("psn_name", MPat.name);
                joInpar.Add("certno", MPat.certNO);
                joInpar.Add("gend", MPat.gend);
                joInpar.Add("naty", MPat.naty);
                joInpar.Add("brdy", MPat.brdy);
                joInpar.Add("age", MPat.age);
                joInpar.Add("insutype", MPat.insuType);
                joInpar.Add("psn_type", MPat.psn_type);
                joInpar.Add("cvlserv_flag", "");
                joInpar.Add("setl_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joInpar.Add("mdtrt_cert_type", MPat.mdtrtcertType);
                joInpar.Add("med_type", MPat.medType);
                joInpar.Add("medfee_sumamt", MSettl.sumamt);
                joInpar.Add("fulamt_ownpay_amt", MSettl.ownPayAmount);
                joInpar.Add("overlmt_selfpay", MSettl.overLimitAmountmt);
                joInpar.Add("preselfpay_amt", MSettl.preSelfPayAmount);
                joInpar.Add("inscp_scp_amt", MSettl.inPolicyRangeAmount);
                joInpar.Add("act_pay_dedc", MSettl.actualPayDeductible);
                joInpar.Add("hifp_pay", MSettl.healthInsurancePay);
                joInpar.Add("pool_prop_selfpay", MSettl.healthInsuranceRatio);
                joInpar.Add("cvlserv_pay", MSettl.civilserviceAllowancePay);
                joInpar.Add("hifes_pay", MSettl.enterpriseSupplementPay);
                joInpar.Add("hifmi_pay", MSettl.seriousIllnessPay);
                joInpar.Add("hifob_pay", MSettl.largeExpensesSupplementPay);
                joInpar.Add("maf_pay", MSettl.medicalAssistPay);
                joInpar.Add("hosp_part_amt", MSettl.hospitalPartAmount);
                joInpar.Add("oth_pay", MSettl.otherPay);
                joInpar.Add("fund_pay_sumamt", MSettl.fundPaySumamt);
                joInpar.Add("psn_part_amt", MSettl.personPaySumamt);
                joInpar.Add("acct_pay", MSettl.accountPaySumamt);
                joInpar.Add("psn_cash_pay", MSettl.personCashPay);
                joInpar.Add("balc", MSettl.balance);
                joInpar.Add("acct_mulaid_pay", "");
                joInpar.Add("medins_setl_id", "");
                joInpar.Add("clr_optins", MSettl.clearingOrgan);
                joInpar.Add("clr_way", MSettl.clearingWay);
                joInpar.Add("clr_type", MSettl.clearingType);
                joInpar.Add("ValidFlag", 1);
                joInpar.Add("BillType", 1);
                joInpar.Add("ConfirmFlag", MSettl.confirmFlag);
                //增加消息ID
                joInpar.Add("msgid", Global.curEvt.msgid);
                joInpar.Add("admType", "3");
                joInpar.Add("billID", MPat.billID);
                joInpar.Add("recordID", MPat.recordID);
                joInpar.Add("interfaceDr", Global.inf.interfaceDr);
                joInpar.Add("insuplc_admdvs", MPat.insuplc_admdvs);
                joInpar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joInpar.Add("HospitalizationsDays", MSettl.hospitalizationsDays);
                joInpar.Add("HospitalizationsTimes", MSettl.hospitalizationsTimes);
                joInpar.Add("HISAdmTime", MSettl.hisAdmTime);
                joInpar.Add("HISDischargeTime", MSettl.hisDischargeTime);
                joInpar.Add("updateUserID", Global.user.ID);


                string invokeCode = "09010051";
                string inPar = JsonHelper.setIrisInpar(invokeCode, joInpar).ToString();
                JObject joInvoke = invoker.invokeInsuService(inPar, "插入结算信息");

                if (JsonHelper.parseIrisRtnValue(joInvoke, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }

                outParam = joInpar.ToString();
                return 0;

            }
            catch (Exception ex)
            {
                outParam = "插入结算信息：" + ex.Message;
                return -1;
            }

        }

        /// 更新结算信息
        public int updateSettlement(out string outParam)
        {
            // Rewrites the stored settlement through service 09010080 with the same values as
            // saveSettlement, under PascalCase keys. Confirmation calls it after the 6301 fields
            // and confirmFlag 1 are in MSettl and MPat. Like saveSettlement, it returns the sent
            // body on success.
            JObject jo = new JObject();
            string errMsg = "";
            try
            {
                JObject joInpar = new JObject();

                joInpar.Add("HospitalDr", Global.inf.hospitalDr);
                joInpar.Add("AdmDr", MPat.adm_Dr);
                joInpar.Add("MdtrtID", MPat.mdtrtID);
                joInpar.Add("SettlementID", MSettl.settlID);
                joInpar.Add("PersonnelNO", MPat.psn_no);
                joInpar.Add("PatientName", MPat.name);
                joInpar.Add("CertificateNO", MPat.certNO);
                joInpar.Add("Gender", MPat.gend);
                joInpar.Add("Nation", MPat.naty);
                joInpar.Add("BirthDay", MPat.brdy);
                joInpar.Add("Age", MPat.age);
                joInpar.Add("InsuranceType", MPat.insuType);
                joInpar.Add("PersonType", MPat.psn_type);
                joInpar.Add("CivilserviceFlag", "");
                joInpar.Add("SettlementDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joInpar.Add("MdtrtCertType", MPat.mdtrtcertType);
                joInpar.Add("MedicalType", MPat.medType);
                joInpar.Add("Sumamt", MSettl.sumamt);
                joInpar.Add("OwnPayAmount", MSettl.ownPayAmount);
                joInpar.Add("OverLimitAmount", MSettl.overLimitAmountmt);
                joInpar.Add("PreSelfPayAmount", MSettl.preSelfPayAmount);
                joInpar.Add("InPolicyRangeAmount", MSettl.inPolicyRangeAmount);
                joInpar.Add("ActualPayDeductible", MSettl.actualPayDeductible);
                joInpar.Add("HealthInsurancePay", MSettl.healthInsurancePay);
                joInpar.Add("HealthInsuranceRatio", MSettl.healthInsuranceRatio);
                joInpar.Add("CivilserviceAllowancePay", MSettl.civilserviceAllowancePay);
                joInpar.Add("EnterpriseSupplementPay", MSettl.enterpriseSupplementPay);
                joInpar.Add("SeriousIllnessPay", MSettl.seriousIllnessPay);
                joInpar.Add("LargeExpensesSupplementPay", MSettl.largeExpensesSupplementPay);
                joInpar.Add("MedicalAssistPay", MSettl.medicalAssistPay);
                joInpar.Add("HospitalPartAmount", MSettl.hospitalPartAmount);
                joInpar.Add("OtherPay", MSettl.otherPay);
                joInpar.Add("FundPaySumamt", MSettl.fundPaySumamt);
                joInpar.Add("PersonPaySumamt", MSettl.personPaySumamt);
                joInpar.Add("AccountPaySumamt", MSettl.accountPaySumamt);
                joInpar.Add("PersonCashPay", MSettl.personCashPay);
                joInpar.Add("Balance", MSettl.balance);
                joInpar.Add("AccountMutualAidAmount", "");
                joInpar.Add("OrganSettlementID", "");
                joInpar.Add("ClearingOrgan", MSettl.clearingOrgan);
                joInpar.Add("ClearingWay", MSettl.clearingWay);
                joInpar.Add("ClearingType", MSettl.clearingType);
                joInpar.Add("ValidFlag", 1);
                joInpar.Add("BillType", 1);
                joInpar.Add("ConfirmFlag", MSettl.confirmFlag);
                //增加消息ID
                joInpar.Add("MSGID", Global.curEvt.msgid);
                joInpar.Add("AdmType", "3");
                joInpar.Add("BillID", MPat.billID);
                joInpar.Add("RecordID", MPat.recordID);
                joInpar.Add("InterfaceDr", Global.inf.interfaceDr);
                joInpar.Add("InsuranceAreaCode", MPat.insuplc_admdvs);
                joInpar.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joInpar.Add("HospitalizationsDays", MSettl.hospitalizationsDays);
                joInpar.Add("HospitalizationsTimes", MSettl.hospitalizationsTimes);
                joInpar.Add("HISAdmTime", MSettl.hisAdmTime);
                joInpar.Add("HISDischargeTime", MSettl.hisDischargeTime);
                joInpar.Add("updateUserID", Global.user.ID);

                string invokeCode = "09010080";
                string inPar = JsonHelper.setIrisInpar(invokeCode, joInpar).ToString();
                JObject joInvoke = invoker.invokeInsuService(inPar, "更新结算信息");

                if (JsonHelper.parseIrisRtnValue(joInvoke, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }

                outParam = joInpar.ToString();
                return 0;

            }
            catch (Exception ex)
            {
                outParam = "插入结算信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Cancels the stored settlement through service 09010052, sending MPat.settlID as setl_id
        /// and newSettlID as new_setl_id. MobilePayCancelSettlement passes MPat.settlID, so both
        /// carry the same id. On success outParam is a fixed success message.
        /// </summary>
        public int cancleSettlement(string newSettlID, out string outParam)
        {
            JObject jo = new JObject();
            string errMsg = "";
            try
            {
                jo.Add("HospitalDr", Global.inf.hospitalDr);
                jo.Add("InterfaceDr", Global.inf.interfaceDr);
                jo.Add("admID", MPat.adm_Dr);
                jo.Add("mdtrt_id", MPat.mdtrtID);
                jo.Add("setl_id", MPat.settlID);
                jo.Add("new_setl_id", newSettlID);
                jo.Add("updateUserID", Global.user.ID);
                jo.Add("msgid", Global.curEvt.msgid);
                jo.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                string invokeCode = "09010052";
                string inPar = JsonHelper.setIrisInpar(invokeCode, jo).ToString();
                JObject joInvoke = invoker.invokeInsuService(inPar, "取消结算信息");

                if (JsonHelper.parseIrisRtnValue(joInvoke, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }
                outParam = JsonHelper.setExceptionJson(0, "云医保平台", "取消结算成功").ToString();
                return 0;

            }
            catch (Exception ex)
            {
                outParam = "取消结算信息：" + ex.Message;
                return -1;
            }


        }

        /// <summary>
        /// Stores fee items through service 09010046. The code and context fields are set directly
        /// on the top object and the items go under params, rather than through setIrisInpar as in
        /// the other platform calls.
        /// </summary>
        public int insertFee(JArray jaTmp, out string outParam)
        {
            try
            {
                outParam = "";
                dynamic jo = new JObject();
                jo.code = "09010046";
                jo.HospitalDr = Global.inf.hospitalDr;
                jo.admID = MPat.adm_Dr;
                jo.mdtrt_id = MPat.mdtrtID;
                jo.updateUserID = Global.user.ID;
                jo.Add("params", jaTmp);

                string errMsg;
                JObject joInvoke = invoker.invokeInsuService(jo.ToString(), "插入2301明细");

                if (JsonHelper.parseIrisRtnValue(joInvoke, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }

                outParam = joInvoke.ToString();
                return 0;

            }
            catch (Exception ex)
            {
                outParam = "insertFee 异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Writes the visit to the platform in order: insured-person record, then registration,
        /// then fee items. A failing step stops the chain with its message in errMsg and leaves the
        /// earlier records stored. jaFee must already have been filled by GetFee during
        /// Get6201Inpar.
        /// </summary>
        private int saveToMi(out string errMsg)
        {
            errMsg = "";

            try
            {
                //插入患者参保信息
                if (insertPatCurInsuInfo(out errMsg) != 0)
                {
                    return -1;
                }

                // 门诊登记
                if (saveRegisterInfo(out errMsg) != 0)
                {
                    return -1;
                }

                foreach (JToken feeItmT in jaFee)
                {
                    // The converted fees were copied before the 6201 reply existed, so each item
                    // gets the mdtrt id from that reply and the person number from 1101 just
                    // before insertion.
                    feeItmT["mdtrt_id"] = MPat.mdtrtID;
                    feeItmT["psn_no"] = MPat.psn_no;
                }

                if (insertFee(jaFee, out errMsg) != 0)
                {
                    return -1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "saveToMi:" + ex.Message;
                return -1;

            }

        }

        /// <summary>
        /// Reads a reply's message into errorMsg and returns its code parsed as an int. A missing
        /// or non-numeric code makes int.Parse throw, and the method then returns -1 with a
        /// prefixed message.
        /// </summary>
        public int ParseCenterRtnValue(JObject joRtn, out string errorMsg)
        {
            try
            {
                //解析response_time、sign                
                errorMsg = JsonHelper.getDestValue(joRtn, "message");

                //解析中心返回值
                return int.Parse(JsonHelper.getDestValue(joRtn, "code"));
            }
            catch (Exception ex)
            {
                errorMsg = "解析银海移动支付返参发生异常：" + ex.Message;
                return -1;
            }

        }
    }
}
