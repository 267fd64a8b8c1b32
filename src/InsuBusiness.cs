/*
 * Implements the entry points a host calls for medical insurance transactions: card reading,
 * registration, fee upload, settlement and their cancellations, tool dialogs, downloads and direct
 * centre calls. Most public methods take a JSON string, parse it into the instance fields through
 * parseInparam, then run init, which prepares the HIS environment and signs in to the insurance
 * centre when no sign-in exists. A switch on businessType then chains calls to the centre (invoker
 * and cBus), the cloud insurance platform (mIS), HIS (hIS) and HIS-side helpers (hBus). These
 * steps share patient state through the static Global.pat. Each method returns a string, built
 * with JsonHelper on most paths.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using DordaVik.Common;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using DordaVik.Business;


/// 类型：非独立调用型（傻瓜型）
/// 作用：医疗保险业务逻辑处理类
/// 依赖文件：无

namespace DordaVik
{
    /// <summary>
    /// Calls on one instance must not overlap, because every entry point rewrites these fields and
    /// the shared Global state.
    /// </summary>
    public class InsuBusiness : IInsuBusiness
    {
        #region 成员变量及构造
        /// <summary>
        /// The whole parsed request. Different entry points read its top-level keys session,
        /// params, interfaceinfo, businessType, operationType, funNO, insuAdmObj and
        /// insuplc_admdvs.
        /// </summary>
        private JObject joInParam;
        /// <summary>
        /// The session array from the request. parseInparam also publishes it as
        /// Global.curEvt.jaSession.
        /// </summary>
        private JArray jaSession;
        /// <summary>
        /// The raw params array. Only its first element is used, through joParam.
        /// </summary>
        private JArray jaParams;
        /// <summary>
        /// Built from the first params element. It carries per-transaction data such as
        /// patientInfo, insuData, funNO and data, and PlatformDirectConnect sends it to the centre
        /// as the request body.
        /// </summary>
        private JObject joParam;
        private JObject joInterface;

        /// <summary>
        /// Helpers created once per instance. cBus issues sign-in and cancellation calls to the
        /// centre, and hBus drives HIS-side forms, card reading and fee uploads. hIS writes results
        /// back to HIS, mIS reads and writes the cloud platform, and invoker sends a wrapped
        /// request to a numbered centre service.
        /// </summary>
        private CenterBusiness cBus = new CenterBusiness();
        private HisMainBusiness hBus = new HisMainBusiness();
        private HisIrisServices hIS = new HisIrisServices();
        private MIIrisServices mIS = new MIIrisServices();
        private InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// businessType picks the branch in every switch below, and Init also reads it to skip
        /// sign-in for BasicData. operationType is read only by the M5 settlement, where it can
        /// change the medical type.
        /// </summary>
        private string businessType;
        private string operationType;
        /// <summary>
        /// Each new instance stores the directory of the executing assembly, the MAC and the IP in
        /// the shared Global.curEvt. It also resets the insurance region in Global.pat to empty,
        /// which clears any region left by an earlier settlement cancellation or 4101Y call.
        /// </summary>
        public InsuBusiness()
        {
            Global.curEvt.path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);//获取DLL的相对目录

            ComputerInfo computer = new ComputerInfo();
            Global.curEvt.mac = computer.GetMAC();
            Global.curEvt.ip = computer.GetIP();
            Global.pat.insuplc_admdvs = "";//区分不同地区上传医保类型-传入默认地区
        }
        #endregion
        #region 解析接口参数
        /// <summary>
        /// 解析接口参数并付值
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        private int parseInparam(string inParam, out string errMsg)
        {
            // Fields are filled in order. A missing key or malformed JSON throws, and the catch
            // turns it into errMsg and returns -1; fields assigned before the failure keep the new
            // request's values, and later ones keep the previous request's. params must be a
            // non-empty array whose first element is an object, otherwise the index or the cast
            // throws.
            errMsg = "";
            try
            {
                joInParam = JObject.Parse(inParam);
                jaSession = JArray.Parse(joInParam.getDestValue("session"));
                // The Print branch of AgentFun later reads groupID from the first element of this
                // global session array.
                Global.curEvt.jaSession = jaSession;

                jaParams = JArray.Parse(joInParam.getDestValue("params"));
                // If params holds no elements, the index throws and the request is rejected
                // through the catch.
                joParam = JObject.FromObject((JObject)jaParams[0]);

                joInterface = JObject.Parse(joInParam.getDestValue("interfaceinfo"));
                businessType = joInParam.getDestValue("businessType");
                operationType = joInParam.getDestValue("operationType");

                //适配移动支付类业务
                if (businessType == "M6" || businessType == "M6C" || businessType == "M6Confirm")
                {
                    Environment.CurrentDirectory = "D:\\HttpServerAPI\\bin\\libs";
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Only the exception message is kept, prefixed so the log shows that parsing, not
                // a business step, failed.
                errMsg = "parseInparam 解析入参异常：" + ex.Message;
                return -1;
            }
        }
        #endregion
        #region 初始化
        /// <summary>
        /// 初始化：参数注入
        /// </summary>
        /// <param name="InParam"></param>
        /// <returns></returns>
        public string Init(string InParam)
        {
            // Returns a JSON string rather than a status code, and init parses it back.
            // Environment injection runs first. Sign-in is then skipped when mIS.isSigned reports
            // an existing sign number through the ref argument. businessType is the field set by
            // the most recent parseInparam, so callers must parse before calling init.
            string outParam = "";
            try
            {
                //-------------------------------------------（2 注入HIS
                if (hBus.initEnvironment(InParam, out string errMsg) != 0)
                {
                    // A failed environment injection returns at once with code -100. No sign-in is
                    // attempted.
                    return JsonHelper.setExceptionJson(-100, "initEnvironment 失败", errMsg).ToString();
                }

                if (!mIS.isSigned(ref Global.curEvt.signno))
                {
                    // BasicData, the catalogue-matching work, runs without centre sign-in. A
                    // constant sign number is stored instead, so code that reads signno finds a
                    // value.
                    if (businessType != "BasicData")					//医保对照 不用签到
                    {
                        //-------------------------------------------（3 中心签到
                        if (cBus.signIn(out var signObj) != 0)
                        {
                            // The centre's err_msg is passed through, so the operator sees the
                            // centre's own text.
                            outParam = (JsonHelper.setExceptionJson(-1, "签到异常", (string)signObj["err_msg"]).ToString());
                            return outParam;
                        }
                        //-------------------------------------------（4 签到记录插入平台
                        Global.curEvt.signno = JsonHelper.getDestValue(signObj, "output.signinoutb.sign_no");
                        if (mIS.saveSignRecord(Global.curEvt.signno, out errMsg) != 0)
                        {
                            // A failure to record the sign-in on the platform is still reported
                            // with code 0. The caller therefore treats initialisation as
                            // successful while the message carries the platform error.
                            outParam = (JsonHelper.setIrisReturnValue(0, "中心签到成功但插入签到表失败:" + errMsg, null).ToString());
                        }
                        else
                        {
                            outParam = (JsonHelper.setIrisReturnValue(0, "签到成功", signObj).ToString());
                        }
                    }
                    else
                    {
                        Global.curEvt.signno = "ABC123";
                        outParam = (JsonHelper.setIrisReturnValue(0, "初始化成功（医保对照不初始化）！", null).ToString());
                    }
                }
                else
                {
                    outParam = (JsonHelper.setIrisReturnValue(0, "初始化成功！", null).ToString());
                }
                return outParam;
            }
            catch (Exception ex)
            {
                // An exception from any step is reported with code -100. The finally block still
                // logs it.
                outParam = JsonHelper.setExceptionJson(-100, "Init 异常", ex.Message).ToString();
                return outParam;
            }
            finally
            {
                // Runs on every path, including the early returns, so each Init result appears
                // once in the log.
                Global.writeLog("初始化结果：" + outParam);
            }
        }
        /// <summary>
        /// Adapter that the other entry points use. It runs Init on the raw request, turns Init's
        /// JSON reply into a status with parseIrisRtnValue, and returns 0 or -1. On failure,
        /// outParam already holds a finished error JSON, which callers return unchanged.
        /// </summary>
        private int init(string inParam, out string outParam)
        {
            outParam = "";
            try
            {
                string errMsg;
                var sTemj = Init(inParam);
                // A reply from Init that is not valid JSON throws here and is reported through the
                // catch as an initialisation exception.
                JObject joOut = JObject.Parse(sTemj);
                var sRes = JsonHelper.parseIrisRtnValue(joOut, out errMsg);
                if (sRes != 0)
                {
                    outParam = (JsonHelper.setExceptionJson(-100, "init(HIS医保环境初始化)", errMsg).ToString());
                    return -1;
                }
                return 0;
            }
            catch (Exception e)
            {
                outParam = (JsonHelper.setExceptionJson(-100, "init(HIS医保环境初始化)异常", e.Message).ToString());
                return -1;
            }
        }
        #endregion
        #region 读卡及用户信息
        /// <summary>
        /// 获取患者信息
        /// </summary>
        /// <param name="InParam"></param>
        /// <returns></returns>
        public string GetPatientInfo(string InParam)
        {
            // Reads the card and shows patient details only for M1 and Z1; any other code returns
            // an empty string. Unlike the other entry points it does not call parseInparam. The
            // businessType field that Init consults is therefore the one left by an earlier call,
            // or null on a fresh instance, while the switch uses the local value read below.
            Global.writeLog("GetPatientInfo入参:" + JsonHelper.Compress(InParam));
            string outParam = "", errMsg = "";
            //-------------------------------------------（1 解析入参并HIS医保初始化
            if (init(InParam, out errMsg) != 0)
            {
                outParam = errMsg;
                return outParam;
            }
            var jo = JObject.Parse(InParam);
            // This local variable hides the field of the same name inside this method.
            var businessType = jo.getDestValue("businessType");

            try
            {
                //-------------------------------------------（2 HIS执行读卡及用户信息操作（弹用户信息 两种情况 门、住 注册）
                switch (businessType)
                {
                    case BusinessType.M1://门诊读卡结算
                        {
                            // On success, readCard's out text is the card data, which reuses
                            // errMsg. An empty text is then treated as a failed read.
                            if (hBus.readCard(out errMsg) != 0)	// 读卡
                            {
                                outParam = (JsonHelper.setExceptionJson(-100, "读卡失败！", errMsg).ToString());
                                break;
                            }
                            if (string.IsNullOrEmpty(errMsg))
                            {
                                outParam = (JsonHelper.setExceptionJson(-100, "读卡失败！", "读卡信息为空").ToString());
                            }
                            else
                            {
                                // showPatInfo takes the card data and overwrites errMsg with the
                                // confirmed patient JSON. That JSON must parse as an object before
                                // the success reply is built.
                                if (hBus.showPatInfo(errMsg, out errMsg) != 0)
                                {
                                    outParam = errMsg;
                                }
                                else
                                    outParam = JsonHelper.setIrisReturnValue(0, "", JObject.Parse(errMsg)).ToString();
                            }
                        }
                        break;
                    case BusinessType.Z1://住院读卡结算
                        {
                            if (hBus.readCard(out errMsg) != 0)	// 读卡
                            {
                                outParam = (JsonHelper.setExceptionJson(-100, "读卡失败！", errMsg).ToString());
                                break;
                            }
                            // Z1 does not test for empty card data; whatever readCard returned
                            // goes straight to showPatInfo.
                            if (hBus.showPatInfo(errMsg, out errMsg) != 0)
                            {
                                outParam = errMsg;
                            }
                            else
                                outParam = JsonHelper.setIrisReturnValue(0, "", JObject.Parse(errMsg)).ToString();
                        }
                        break;
                    default:
                        break;
                }

                return outParam;
            }
            catch (Exception ex)
            {
                // Exceptions here use setIrisReturnValue with -1, not the setExceptionJson form
                // the other entry points use.
                outParam = JsonHelper.setIrisReturnValue(-1, "GetPatientInfo发生异常;" + ex.Message, null).ToString();
                return outParam;
            }
            finally { Global.writeLog("GetPatientInfo出参:" + JsonHelper.Compress(outParam)); }
        }
        #endregion
        #region 挂号
        /// <summary>
        /// 挂号
        /// </summary>
        /// <param name="InParam"></param>
        /// <returns></returns>
        public string Register(string InParam)
        {
            // Parsing must come before init, because Init reads the businessType field that
            // parseInparam sets. M2 handles outpatient registration, Z2 admission, Z2C admission
            // cancellation and Z6C discharge cancellation. M2C, Z0 and Z6 only break and return
            // the empty outParam, and any other code returns an error.
            Global.writeLog("Register 入参:" + JsonHelper.Compress(InParam));
            string outParam = "", errMsg;
            try
            {
                //-------------------------------------------（1 解析入参
                if (parseInparam(InParam, out errMsg) != 0)
                {
                    outParam = (JsonHelper.setExceptionJson(-1,"",errMsg).ToString());
                    return outParam;
                }

                //-------------------------------------------（2 HIS医保初始化
                if (init(InParam, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return outParam;
                }
                // Replaces Global.pat with the patient built from the request. Every branch below
                // reads and writes this shared object.
                hBus.GetRegPatInfo(businessType, joInParam, out Global.pat);
                switch (businessType)
                {
                    case "M2":
                        {
                            string patInfo = "";
                            // showPatientInfo returns the string "0" on success and an error JSON
                            // otherwise. patInfo receives the confirmed patient text and outInfo
                            // the registration form output.
                            errMsg = showPatientInfo(out patInfo, out string outInfo);  // 读卡
                            if (!errMsg.Equals("0"))
                            {
                                return errMsg;
                            }

                            Global.writeLog("获取到病人信息:" + patInfo);
                            JObject pat = JObject.Parse(outInfo);
                            JObject joReg = OutpatientReg(pat, patInfo);
                            // OutpatientReg returns either the centre reply or an error object,
                            // and the errorCode key tells them apart. An error object is returned
                            // as it is; a centre reply is wrapped with code 0.
                            outParam = (joReg["errorCode"] != null ? joReg : JsonHelper.setIrisReturnValue(0, "挂号成功", joReg)).ToString();
                        }
                        break;
                    case "M2C":
                        break;
                    case "Z0":  //入院证 确认 新增返写
                        break;
                    case "Z2":
                        {
                            Global.writeLog(Global.pat.insuType);
                            //------------------------------------------- 展示病人基本信息，收集入院登记基本信息
                            if (hBus.showInPatRegisterForm(out string regRes) == 0)
                            {
                                // Two forms of the same 2401 input are built. The plain one is
                                // kept for the platform and HIS saves, and the wrapped one is sent
                                // to the centre.
                                var jaRegData = JObject.Parse(JsonHelper.setCenterInpar_plain("2401", regRes));
                                var jo = JObject.Parse(JsonHelper.setCenterInpar("2401", regRes));

                                //-------------------------------------------（4 调用医保中心入院登记接口
                                JObject retInRegInfo = invoker.invokeCenterService("2401", jo);
                                if (JsonHelper.parseCenterRtnValue(retInRegInfo, out errMsg) == 0)
                                {
                                    // These flags are added to the centre reply before it is
                                    // saved. Type 1 matches the 1 passed to mIS.cancleRegister in
                                    // Z2C and to mIS.queryRegisterInfo in FeeUpload; M5 saves type
                                    // 3.
                                    retInRegInfo.Add("validflag", 1);
                                    retInRegInfo.Add("regstate", 1);
                                    retInRegInfo.Add("type", 1);
                                    // The visit id the centre issued is kept in Global.pat for the
                                    // steps that follow.
                                    Global.pat.mdtrtID = retInRegInfo.getDestValue("output.result.mdtrt_id");
                                    if (hBus.insertPatCurInsuInfo(joParam.getDestValue("patientInfo"), out outParam) != 0)
                                    {
                                        // If storing this visit's insurance info in HIS fails, the
                                        // operator decides. Yes continues to the save steps, and
                                        // No returns an error; no centre call is undone in either
                                        // case.
                                        if(DialogResult.Yes == MessageBox.Show(outParam, " 是否继续？ ", MessageBoxButtons.YesNo))
                                        {

                                        }
                                        else
                                        {
                                            outParam = (JsonHelper.setExceptionJson(-1, "插入患者本次就诊用的参保信息，请联系管理员！", outParam).ToString());
                                            return outParam;
                                        }
                                        
                                    }
                                    // ------------------------------------------- 保存入院登记信息
                                    if (mIS.saveInpatRegisterInfo(jaRegData, retInRegInfo, out outParam) != 0)
                                    {
                                        outParam=(JsonHelper.setExceptionJson(-1, "云平台保存登记信息", outParam).ToString());
                                        return outParam;
                                    }

                                    // ------------------------------------------- 返回登记信息
                                    if (hIS.returnRegisterInfo(jaRegData, retInRegInfo, out outParam) != 0)
                                    {
                                        outParam=(JsonHelper.setExceptionJson(-1, "HIS平台保存登记信息", outParam).ToString());
                                        return outParam;
                                    }

                                    outParam = (JsonHelper.setIrisReturnValue(0, "登记成功",
                                 null).ToString()); 

                                    return outParam;
                                }
                                else
                                {
                                    outParam=(JsonHelper.setExceptionJson(-1, "展示登记界面", errMsg).ToString());
                                    return outParam;
                                }
                            }
                            else
                            {
                                // The registration form was cancelled or failed, so nothing was
                                // sent to the centre.
                                outParam=(JsonHelper.setExceptionJson(-1, "展示登记界面", regRes).ToString());
                                return outParam;
                            }
                        }
                        
                    case "Z2C":
                        {
                            //-------------------------------------------（2 中心取消入院登记
                            if (cBus.cancleRegister("2404", out outParam) != 0)
                            {
                                int repeatIndex = outParam.IndexOf("不存在有效的就诊登记信息");
                                // IndexOf gives where the 'no valid visit registration' text
                                // starts. Only a message that begins with it (index 0) returns an
                                // error at once. If the text is absent (-1) or appears later, the
                                // operator may force the local cancellation to go on.
                                if (repeatIndex != 0)
                                {
                                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("医保中心提示：" + outParam + "，是否强制撤销HIS医保登记信息？", "提示", MessageBoxButtons.YesNo))
                                    {
                                    }
                                    else
                                    {
                                        outParam = (JsonHelper.setExceptionJson(-1, "中心取消登记失败，", outParam).ToString());
                                        return outParam;
                                    }
                                }
                                else
                                {
                                    outParam=(JsonHelper.setExceptionJson(-1, "中心取消登记失败，", outParam).ToString());
                                    return outParam;
                                }
                            }

                            //-------------------------------------------（3 平台取消登记
                            if (mIS.cancleRegister(1, out outParam) != 0)
                            {
                                outParam= (JsonHelper.setExceptionJson(-1, "中心取消登记成功，但云医保平台取消失败，", outParam).ToString());
                                return outParam;
                            }

                            if (hIS.cancleRegister(out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "中心和云医保平台取消登记成功，但HIS取消失败，", outParam).ToString());
                                return outParam;
                            }

                            // The result of deleting platform fees is ignored, so success is
                            // reported even if that deletion fails.
                            mIS.deleteFee(out errMsg);

                            outParam = (JsonHelper.setIrisReturnValue(0, "取消医保登记成功",
                                            null).ToString());
                            return outParam;
                        }
                        
                    case "Z6"://出院登记
                        break;
                    case "Z6C"://出院登记
                        {
                            //-------------------------------------------（2 中心取消登记
                            if (cBus.cancleRegister("2405", out errMsg) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "取消出院登记", errMsg).ToString());
                                return outParam;
                            }

                            outParam = (JsonHelper.setIrisReturnValue(0, "取消出院登记成功",
                                            null).ToString());
                            return outParam;
                        }
                        
                    default:
                        // Unknown codes are rejected after parsing, initialisation and
                        // GetRegPatInfo have already run.
                        outParam = (JsonHelper.setExceptionJson(-1,"Register 交易", "传入的业务编码不对！").ToString());
                        return outParam;
                }
                return outParam;
            }
            catch (Exception ex)
            {
                outParam = (JsonHelper.setIrisReturnValue(-1, "Register 发生异常;" + ex.Message, null).ToString());
                return outParam;
            }
            finally { Global.writeLog("Register 出参:" + JsonHelper.Compress(outParam)); }
        }
        #endregion
        #region 费用上传
        /// <summary>
        /// Uploads or cancels inpatient fees for Z3 and Z3C. M3 and M3C return an empty string, and
        /// other codes return an error. It follows the same parse-then-init order as the other
        /// entry points.
        /// </summary>
        public string FeeUpload(string InParam)
        {
            Global.writeLog("FeeUpload 入参:" + JsonHelper.Compress(InParam));
            string outParam = "", errMsg;
            try
            {
                //-------------------------------------------（1 解析入参
                if (parseInparam(InParam, out errMsg) != 0)
                {
                    outParam = (JsonHelper.setExceptionJson(-1,"", errMsg).ToString());
                    return outParam;
                }

                //-------------------------------------------（2 HIS医保初始化
                if (init(InParam, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return outParam;
                }

                // GetFeeHisInfo replaces Global.pat before the switch.
                hBus.GetFeeHisInfo(businessType, joInParam, out Global.pat);
                switch (businessType)
                {
                    case BusinessType.M3:
                    case BusinessType.M3C:
                        break;
                    
                    case BusinessType.Z3:
                        {
                            // The platform registration record of type 1, saved by Z2, supplies
                            // the medical and insurance types. Both are put into Global.pat before
                            // the upload.
                            if (mIS.queryRegisterInfo(1, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "查询患者云平台登记信息", outParam).ToString());
                                return outParam;
                            }
                            JObject joOut = JObject.Parse(outParam);
                            Global.pat.medType = JsonHelper.getDestValue(joOut, "data.MedicalType");
                            Global.pat.insuType = JsonHelper.getDestValue(joOut, "data.InsuType");
                            // Any earlier upload is cancelled at the centre and the platform fees
                            // are deleted first, with results ignored. A repeat Z3 therefore
                            // replaces earlier fees, and a first upload with nothing to cancel
                            // still goes ahead.
                            cBus.cancleFeeUpload("2302",out errMsg);
                            mIS.deleteFee(out errMsg);
                            if (Global.curEvt.ext.isOpenAnalysis)
                            {
                                // When analysis is switched on, a failing pre-analysis stops the
                                // method before any fee is sent.
                                if (hBus.PreAnalysis("4", "", out errMsg) != 0)
                                {
                                    outParam = (JsonHelper.setExceptionJson(-1, "事前分析", errMsg).ToString());
                                    return outParam;
                                }
                            }


                            // Fees go to centre service 2301. Success reports no totals, only a
                            // message.
                            if (hBus.uploadFee("2301", 50, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "费用上传", outParam).ToString());
                                return outParam;
                            }

                            outParam = (JsonHelper.setIrisReturnValue(0, "住院费用上传成功", null).ToString());
                            return outParam;
                        }

                    case BusinessType.Z3C:
                        {
                            //-------------------------------------------（1 中心取消费用上传
                            if (cBus.cancleFeeUpload("2302", out errMsg) != 0)
                            { 
                                outParam = (JsonHelper.setExceptionJson(-1, "取消中心费用", errMsg).ToString());
                                return outParam;
                            }

                            if (mIS.deleteFee(out errMsg) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "删除医保平台费用", errMsg).ToString());
                                return outParam;
                            }

                            outParam = (JsonHelper.setIrisReturnValue(0, "住院费用上传取消成功",
                                    null).ToString());
                            return outParam;
                        }

                    default:
                        outParam = (JsonHelper.setExceptionJson(-1, "FeeUpload 交易", "传入的业务编码不对！").ToString());
                        return outParam;
                }

                return outParam;
            }
            catch (Exception ex)
            {
                // Any exception, including a parse failure of the registration query result,
                // becomes an error reply with code -1.
                outParam = (JsonHelper.setExceptionJson(-1, "FeeUpload 交易", ex.Message).ToString());
                return outParam;
            }
            finally { Global.writeLog("FeeUpload 出参：" + JsonHelper.Compress(outParam)); }

        }
        #endregion
        #region 挂号子函数（门诊登记处理）
        /// <summary>
        /// Registers an outpatient visit with centre service 2201, using the data section of the
        /// form output, and records the visit's insurance info in HIS. It returns the centre reply
        /// on success, or an error object built by setExceptionJson, which callers detect by its
        /// errorCode key.
        /// </summary>
        public JObject OutpatientReg(JObject joReg, string patInfo)
        {
            var jaRegData = JObject.Parse(JsonHelper.getDestProperty(joReg, "data"));
            jaRegData = JObject.Parse(JsonHelper.setCenterInpar("2201", jaRegData));
            JObject joRegCenter = invoker.invokeCenterService("2201", jaRegData);

            var sBak="";
            if (JsonHelper.parseCenterRtnValue(joRegCenter, out sBak) != 0)
            {
                // A centre rejection returns before Global.pat.mdtrtID changes, so that field
                // still holds its previous value.
                return JsonHelper.setExceptionJson(-1, "医保挂号", sBak);
            }

            // M5 later copies this mdtrt_id into the visit, diagnosis and settlement inputs.
            Global.pat.mdtrtID = JsonHelper.getDestValue(joRegCenter, "output.data.mdtrt_id");
            string outParam = "";
            if (hBus.insertPatCurInsuInfo(patInfo, out outParam) != 0)
            {
                // If the HIS insert fails and the operator answers Yes, the centre reply is still
                // returned as success.
                if (DialogResult.Yes == MessageBox.Show(outParam, " 是否继续？ ", MessageBoxButtons.YesNo))
                {

                }
                else
                {
                    return JsonHelper.setExceptionJson(-1, "插入患者本次就诊用的参保信息，请联系管理员！是否继续？", outParam);
                }
                
            }
            return joRegCenter;
        }

        /// <summary>
        /// 读卡、展示患者信息并显示门诊登记面板，成功返回"0"
        /// </summary>
        /// <param name="patInfo"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        private string showPatientInfo(out string patInfo, out string outParam)
        {
            // The steps run in a fixed order: read the card, confirm the patient, fill Global.pat,
            // check the name, then show the registration form. patInfo ends as the confirmed
            // patient text and outParam as the form output.
            patInfo = "";
            //-------------------------------------------（1 读卡
            if (hBus.readCard(out outParam) != 0)
            {
                return JsonHelper.setExceptionJson(-100, "读卡失败！", outParam).ToString();
            }

            //-------------------------------------------（2 展示患者信息
            patInfo = outParam;
            if (hBus.showPatInfo(patInfo, out outParam) != 0)
            {
                // A non-zero result from showPatInfo is reported as the operator cancelling.
                return JsonHelper.setExceptionJson(-100, "操作员取消！", outParam).ToString();
            }

            patInfo = outParam;
            string errMsg = "";
            // Global.pat must be filled from the confirmed patient before checkName, which is
            // passed Global.pat.name.
            if (hBus.setGlobalPatAfaterShowPatInfo(patInfo, out errMsg) != 0)
            {
                return JsonHelper.setExceptionJson(-1, "setGlobalPatAfaterShowPatInfo", errMsg).ToString();
            }

            //-------------------------------------------（3 校验姓名
            if (hBus.checkName(Global.pat.name, out errMsg) != 0)
            {
                return JsonHelper.setExceptionJson(-1, "校验HIS与医保姓名是否一致", errMsg).ToString();
            }

            //-------------------------------------------（4 显示登记面板
            if (hBus.showOutPatRegisterForm(out outParam) != 0)
            {
                return JsonHelper.setExceptionJson(-1, "显示登记面板", outParam).ToString();
            }

            // The caller compares against this literal "0", not a JSON status.
            return "0";
        }
        #endregion
        #region 结算
        /// <summary>
        ///结算（平台）
        /// </summary>
        /// <param name="InParam"></param>
        /// <returns></returns>
        public string Settlement(string InParam)
        {
            // Handles outpatient settlement M5 and its cancellation M5C, the mobile payment codes
            // M6, M6C and M6Confirm, inpatient pre-settlement Z4, and inpatient settlement Z5 with
            // its cancellation Z5C. M4 and M4C return an empty string, and Z4C returns an error.
            Global.writeLog("Settlement 入参：" + JsonHelper.Compress(InParam));
            string outParam="", errMsg;
            try
            {
                //-------------------------------------------（1 解析入参
                if (parseInparam(InParam, out errMsg) != 0)
                {
                    outParam = (JsonHelper.setExceptionJson(-1,"", errMsg).ToString());
                    return outParam;
                }

                //-------------------------------------------（2 HIS医保初始化
                if (init(InParam, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return outParam;
                }

                // GetSettlementHisInfo fills Global.pat before the switch; the cancellation
                // branches rely on the settlID and mdtrtID it provides.
                hBus.GetSettlementHisInfo(businessType, joInParam, out Global.pat);
                switch (businessType)
                {
                    case BusinessType.M4:
                        break;
                    case BusinessType.M4C:
                        break;
                    case BusinessType.M5:
                        {
                            string patInfo = "";
                            // M5 registers, uploads fees and settles in one pass. showPatientInfo
                            // leaves the form output in outParam, with data, mdtrtinfo, diseinfo
                            // and settlement sections that are used below.
                            errMsg = showPatientInfo(out patInfo, out outParam);
                            if (!errMsg.Equals("0"))
                            {
                                return errMsg;
                            }

                            JObject pat = JObject.Parse(outParam);
                            // joReg is the wrapped 2201 input, kept only for saving the platform
                            // registration record. OutpatientReg builds its own request from pat.
                            JObject joReg = JObject.Parse(JsonHelper.getDestProperty(pat, "data"));
                            joReg = JObject.Parse(JsonHelper.setCenterInpar("2201", joReg));

                            #region 先挂号
                            // If registration fails, the method returns before any visit or fee
                            // data is sent.
                            JObject joOut = OutpatientReg(pat, patInfo);
                            if (joOut["errorCode"] != null)
                            {
                                return joOut.ToString();
                            }
                            #endregion
                            #region 上传费用
                            JObject jaIs = new JObject();
                            JObject jaCKAndRe = new JObject();
                            // Visit and diagnosis info receive the mdtrt_id the centre just
                            // issued. As in Z2, a plain copy is kept for the platform and a
                            // wrapped copy goes to service 2203A.
                            jaIs.Add("mdtrtinfo", JObject.Parse(JsonHelper.getDestValue(pat, "mdtrtinfo")));
                            jaIs.Add("diseinfo", JArray.Parse(JsonHelper.getDestValue(pat, "diseinfo")));
                            jaIs["mdtrtinfo"]["mdtrt_id"] = Global.pat.mdtrtID;
                            jaCKAndRe=JObject.Parse(JsonHelper.setCenterInpar_plain("2203A", jaIs));
                            jaIs = JObject.Parse(JsonHelper.setCenterInpar("2203A", jaIs));
                            // Type 3 marks this outpatient registration, and M5C cancels platform
                            // records with the same 3. The platform record is saved before the
                            // 2203A call, so if 2203A fails the record stays saved.
                            joOut.Add("validflag", 1);
                            joOut.Add("regstate", 1);
                            joOut.Add("type", 3);
                            if (mIS.saveOutpatRegisterInfo(joReg, joOut, jaCKAndRe, out outParam) != 0)
                            {
                                return (JsonHelper.setExceptionJson(-1, "中心登记成功但医保平台保存失败，请联系管理员！", outParam).ToString());
                            }
                            JObject joUrdi = invoker.invokeCenterService("2203A", jaIs);
                            if (JsonHelper.parseCenterRtnValue(joUrdi, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "门诊就诊信息上传", outParam).ToString());
                                return outParam;
                            }
                            if (Global.curEvt.ext.isOpenAnalysis)
                            {
                                if (hBus.PreAnalysis("2", "",out outParam) != 0)
                                {
                                    MessageBox.Show(outParam);
                                    return (JsonHelper.setExceptionJson(-1, "【3101】医保明细审核事前分析服务调用失败：", outParam).ToString());
                                }
                            }
                            // Fees go up through service 2204 only after the visit info has been
                            // accepted. The platform then sums them, and its Sumamt becomes
                            // medfee_sumamt in the settlement input.
                            if (hBus.uploadFee("2204", 50, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "费用上传", outParam).ToString());
                                return outParam;
                            }

                            if (mIS.getSumFee(out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "获取医保费用各项汇总金额", outParam).ToString());
                                return outParam;
                            }

                            JObject retS = JObject.Parse(outParam);
                            #endregion
                            JObject jaSe = JObject.Parse(JsonHelper.getDestValue(pat, "settlement"));
                            jaSe["mdtrt_id"] = Global.pat.mdtrtID;
                            jaSe["medfee_sumamt"] = JsonHelper.getDestValue(retS, "data.Sumamt");
                            // For operationType RegisterOP, the settlement medical type is set to
                            // 12, replacing whatever the form supplied.
                            if ("RegisterOP".Equals(operationType))
                            {
                                jaSe["med_type"] = "12";//门诊慢特病结算
                            }
                            //-------------------------------------------（3 系统展示并请求残疾人及特殊人群补充保险支付
                            if (hBus.preSettlement_OutPat(jaSe, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "结算信息展示", outParam).ToString());
                                return outParam;
                            }

                            //-------------------------------------------（4 医保结算
                            JObject jaData = new JObject();
                            // The certificate number comes from Global.pat rather than from the
                            // form, and the settlement object is sent nested under data.
                            jaSe["mdtrt_cert_no"] = Global.pat.mdtrtcertNO;
                            jaData.Add("data", jaSe);
                            JObject retSe = invoker.invokeCenterService("2207", JsonHelper.setCenterInpar("2207", jaData));
                            if (JsonHelper.parseCenterRtnValue(retSe, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "结算失败", outParam).ToString());
                                return outParam;
                            }

                            // admType 1 and an empty ExpContent are set after settling, so the
                            // saves that follow run with them.
                            Global.pat.admType = 1;
                            Global.pat.ExpContent = "";

                            //-------------------------------------------（5 保存结算信息
                            if (mIS.saveSettlement(retSe, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "结算成功，但云医保平台保存失败", outParam).ToString());
                                return outParam;
                            }

                            if (mIS.saveSettlementDetail(retSe, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "云医保平台保存结算明细失败", outParam).ToString());
                                return outParam;
                            }
                            // setlinfo from the centre reply is what is handed back to HIS. The
                            // HIS reply is then merged with the centre reply for the caller, and
                            // the result of that merge step is not checked.
                            JObject setl = JObject.Parse(JsonHelper.getDestValue(retSe, "output.setlinfo"));
                            //-------------------------------------------（6 返回结算信息给HIS
                            if (hIS.returnOutpatSettlementInfo(jaSe, setl, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "返回结算信息给HIS", outParam).ToString());
                                return outParam;
                            }

                            JObject joReInfo = JObject.Parse(outParam);
                            hBus.returnToFrontEndAfterSettlement(retSe, joReInfo, out outParam);
                            outParam = (JsonHelper.setIrisReturnValue(0, "结算成功",
                                                    JObject.Parse(outParam)).ToString());
                            return outParam;
                        }

                    // Cancels in the reverse order of M5. First the centre and platform
                    // settlements, then the centre fees (2205) and platform fees, then the centre
                    // registration (2202) and the platform type 3 record, and HIS last. Each
                    // failure returns at once, and steps already completed stay done.
                    case "M5C":
                        {
                            //-------------------------------------------（3 平台取消结算
                            var sqlStr = "SELECT * FROM  BS_MedInsuSettlement WHERE billType = 1 and ValidFlag = 1 ";
                            // Numeric ids are appended directly, and single quotes in settlID are
                            // doubled inside the string literal. Only the first row's
                            // insuplc_admdvs is kept, in Global.pat.
                            sqlStr = sqlStr + " AND Hospital_Dr=" + Global.inf.hospitalDr.ToString() + " AND Interface_Dr=" + Global.inf.interfaceDr.ToString();
                            sqlStr = sqlStr + " AND SettlementID ='" + Global.pat.settlID?.Replace("'", "''") + "'";
                            JObject jaqy = new JObject();
                            jaqy.Add("sqlStr", sqlStr);
                            JObject rs = mIS.QuerySettlementInfo(jaqy);
                            Global.pat.insuplc_admdvs = JsonHelper.getDestValue(rs, "result.data[0].insuplc_admdvs");

                            var seID = "";
                            //-------------------------------------------（2 中心取消结算
                            if (cBus.cancleSettlement("2208", out outParam) != 0)
                            {
                                int repeatIndex = outParam.IndexOf("获取到的就诊信息为无效状态，不能办理结算撤销业务");
                                if (repeatIndex != 0)
                                {
                                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("医保中心提示：" + outParam + "，是否强制撤销HIS结算信息？", "提示", MessageBoxButtons.YesNo))
                                    {
                                        seID = "YC";
                                        
                                    }
                                    else
                                    {
                                        outParam = (JsonHelper.setExceptionJson(-1, "中心取消结算失败，", outParam).ToString());
                                        return outParam;
                                    }
                                }
                                else
                                {
                                    outParam = (JsonHelper.setExceptionJson(-1, "取消中心结算", outParam).ToString());
                                    var jaqy0 = " SELECT * FROM  BS_MedInsuSettlement WHERE  ValidFlag = 0 AND BillType = -1 ";
                                    jaqy0 = jaqy0 + " AND Hospital_Dr=" + Global.inf.hospitalDr.ToString() + " AND Interface_Dr=" + Global.inf.interfaceDr.ToString();
                                    jaqy0 = jaqy0 + " AND SettlementID ='" + Global.pat.settlID?.Replace("'", "''") + "'";
                                    JObject jaqy1 = new JObject();
                                    jaqy1.Add("sqlStr", jaqy0);
                                    JObject rs1 = mIS.QuerySettlementInfo(jaqy1);
                                    JArray ja1 = JArray.Parse(JsonHelper.getDestValue(rs1,"result.data"));

                                    // Exactly one reversed row means the centre refund already
                                    // went through. On Yes, the reply becomes a code 0 notice so
                                    // HIS can refund its side. On No, or with zero or several
                                    // rows, an error is returned; every path in this block
                                    // returns.
                                    if (ja1.Count ==1 )
                                    {
                                        if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("中心提示："  + outParam, " 该费用在医保中心已成功退费但在HIS未成功退费，是否强制退HIS费用？ ",MessageBoxButtons.YesNo))
                                        {
                                            outParam = (JsonHelper.setExceptionJson(0, "该费用在医保中心已成功退费但在HIS未成功退费，收款员选择强制退HIS费用！", outParam).ToString());
                                           
                                        }
                                    }
                                    else
                                    {
                                        outParam = (JsonHelper.setExceptionJson(-1, "取消中心结算(云医保平台未退费或未查询到退费记录)", outParam).ToString());
                                    }
                                    return outParam;
                                }
                            }
                            else
                            {
                                // After a successful centre cancellation, the settlement id comes
                                // from setlinfo in the cancel reply.
                                seID = JsonHelper.getDestValue(JObject.Parse(outParam), "output.setlinfo.setl_id");
                            }
                            //如果撤销中心结算成功，则把平台上的结算数据清了

                            if (mIS.cancleSettlement(seID, out outParam) != 0)
                            {
                                    outParam = (JsonHelper.setExceptionJson(-1, "取消平台结算信息", outParam).ToString());
                                    return outParam;
                            }

                            //-------------------------------------------（2 中心取消费用上传
                            if (cBus.cancleFeeUpload("2205",out errMsg)!=0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "取消中心费用", errMsg).ToString());
                                return outParam;
                            }

                            if (mIS.deleteFee(out errMsg) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "删除医保平台费用", errMsg).ToString());
                                return outParam;
                            }

                            
                            //-------------------------------------------（4 中心取消登记
                            if (cBus.cancleRegister("2202", out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "中心取消登记失败，", outParam).ToString());
                                return outParam;
                            }

                            // 3 matches the type saved on the platform during M5.
                            if (mIS.cancleRegister(3, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "中心取消登记成功，但云医保平台取消失败，", outParam).ToString());
                                return outParam;
                            }

                            //-------------------------------------------（5 HIS取消结算
                            if (hIS.cancleSettlementInfo(joParam, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "取消HIS结算信息", outParam).ToString());
                                return outParam;
                            }

                            outParam = (JsonHelper.setIrisReturnValue(0, "取消结算成功",
                                            null).ToString());
                            return outParam;
                        }
                    // The three mobile payment cases hand the whole raw request to MobilePay. A
                    // non-empty errMsg from its constructor means it could not be set up, and a
                    // non-zero result from the call has its output wrapped as an error.
                    case "M6":
                        {
                            MobilePay mobilePay = new MobilePay(InParam, out errMsg);
                            if (errMsg != "")
                                outParam = (JsonHelper.setExceptionJson(-1, "Settlement 交易", errMsg).ToString());
                            else
                            if (mobilePay.MobilePaySettlement(out outParam) != 0)
                                outParam = (JsonHelper.setExceptionJson(-1, "Settlement 交易", outParam).ToString());
                            return outParam;
                        }
                    case "M6C":
                        {
                            MobilePay mobilePay = new MobilePay(InParam, out errMsg);
                            if (errMsg != "")
                                outParam = (JsonHelper.setExceptionJson(-1, "Settlement 交易", errMsg).ToString());
                            else
                            if (mobilePay.MobilePayCancelSettlement(out outParam) != 0)
                                outParam = (JsonHelper.setExceptionJson(-1, "Settlement 交易", outParam).ToString());
                            return outParam;
                        }
                    case "M6Confirm":
                        {
                            MobilePay mobilePay = new MobilePay(InParam, out errMsg);
                            if (errMsg != "")
                                outParam = (JsonHelper.setExceptionJson(-1, "Settlement 交易", errMsg).ToString());
                            else
                            if (mobilePay.MobilePayConfirmSettlement(out outParam) != 0)
                                outParam = (JsonHelper.setExceptionJson(-1, "Settlement 交易", outParam).ToString());
                            return outParam;
                        }

                    // Pre-settlement only. preSettlement with 2303 computes and shows the amounts,
                    // and success is reported without calling any settlement service or returning
                    // the figures.
                    case "Z4":
                        {
                            //-------------------------------------------（1 入参解析 参数转换
                            Global.pat.RYorCY = "2";
                            JObject jaPreSettle = new JObject();
                            //-------------------------------------------（2 计费调用
                            //-------------------------------------------（3 系统展示并请求残疾人及特殊人群补充保险支付
                            if (hBus.preSettlement("2303", out jaPreSettle, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "结算信息展示", outParam).ToString());
                                return outParam;
                            }
                            outParam = (JsonHelper.setIrisReturnValue(0, "预结算成功", null).ToString());
                            return outParam;
                        }
                    case BusinessType.Z4C:
                        // Inpatient pre-settlement has no cancellation; the -100 reply carries no
                        // detail.
                        outParam = JsonHelper.setExceptionJson(-100, "该接口不支持预结算取消！", null).ToString();
                        return outParam;
                    case BusinessType.Z5:
                        {
                            // Z5 runs optional pre-analysis, preSettlement (2303), discharge
                            // registration 2402, a second card read and finally settlement 2304. A
                            // failed analysis is shown to the operator before the error is
                            // returned.
                            if (Global.curEvt.ext.isOpenAnalysis)
                            {
                                if (hBus.PreAnalysis("9", "", out outParam) != 0)
                                {
                                    MessageBox.Show(outParam);
                                    return (JsonHelper.setExceptionJson(-1, "【3101】医保明细审核事前分析服务调用失败：", outParam).ToString());
                                }
                            }

                            //-------------------------------------------（1 入参解析 参数转换
                            Global.pat.admType = 2;
                            Global.pat.RYorCY = "2";
                            JObject jaPreSettle = new JObject();
                            //-------------------------------------------（2 计费调用
                            //-------------------------------------------（3 系统展示并请求残疾人及特殊人群补充保险支付
                            if (hBus.preSettlement("2303", out jaPreSettle, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "结算信息展示", outParam).ToString());
                                return outParam;
                            }

                            // jaPreSettle supplies both the DischargeRegister section sent to 2402
                            // and the Settlement section used for 2304.
                            JObject outObj = JObject.Parse(JsonHelper.getDestValue(jaPreSettle, "DischargeRegister"));
                            JObject jaCDI = invoker.invokeCenterService("2402", JsonHelper.setCenterInpar("2402", outObj));
                            if (JsonHelper.parseCenterRtnValue(jaCDI,out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "预结算失败：出院登记失败", outParam).ToString());
                                return outParam;
                            }

                            // The card is read again after discharge registration; the certificate
                            // number and type are then copied from Global.pat into the settlement
                            // input.
                            if (hBus.readCard(out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "结算前读卡失败", outParam).ToString());
                                return outParam;
                            }

                            //-------------------------------------------（4 医保结算
                            JObject jaData = JObject.Parse(JsonHelper.getDestValue(jaPreSettle, "Settlement"));
                            jaData["mdtrt_cert_no"] = Global.pat.mdtrtcertNO;
                            jaData["mdtrt_cert_type"] = Global.pat.mdtrtcertType;
                            jaData.Add("data", jaData);
                            JObject retSe = invoker.invokeCenterService("2304", JsonHelper.setCenterInpar("2304", jaData));
                            if (JsonHelper.parseCenterRtnValue(retSe,out outParam)!=0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "结算失败", outParam).ToString());
                                //回滚出院登记
                                cBus.cancleRegister("2405", out errMsg);
                                return outParam;
                            }

                            Global.pat.admType = 2;

                            //-------------------------------------------（5 保存结算信息
                            if (mIS.saveSettlement(retSe, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "结算成功，但云医保平台保存失败", outParam).ToString());
                                return outParam;
                            }

                            // A failure to save settlement details is logged and shown, and the
                            // method continues to the HIS write-back.
                            if (mIS.saveSettlementDetail(retSe, out errMsg) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "云医保平台保存结算明细失败", errMsg).ToString());
                                Global.writeLog(outParam);
                                MessageBox.Show(errMsg);
                            }
                            JObject setl = JObject.Parse(JsonHelper.getDestValue(retSe, "output.setlinfo"));
                            //-------------------------------------------（6 返回结算信息给HIS
                            if (hIS.returnInpatSettlementInfo(joParam, setl, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "返回结算信息给HIS", outParam).ToString());
                                return outParam;
                            }

                            JObject joReInfo = JObject.Parse(outParam);
                            hBus.returnToFrontEndAfterSettlement(retSe, joReInfo, out outParam);
                            outParam = (JsonHelper.setIrisReturnValue(0, "结算成功",
                                                    JObject.Parse(outParam)).ToString());
                            return outParam;
                        }
                    case BusinessType.Z5C:
                        {
                            //-------------------------------------------（3 平台取消结算
                            var sqlStr = "SELECT * FROM  BS_MedInsuSettlement WHERE billType = 1 and Hospital_Dr=" +
                                         Global.inf.hospitalDr.ToString() + " and Adm_Dr='" + Global.pat.adm_Dr.ToString() +
                                         "' and MdtrtID='" + Global.pat.mdtrtID?.Replace("'", "''") + "' Order By ID DESC ";

                            JObject jaqy = new JObject();
                            jaqy.Add("sqlStr", sqlStr);
                            JObject rs = mIS.QuerySettlementInfo(jaqy);
                            Global.pat.insuplc_admdvs = JsonHelper.getDestValue(rs, "result.data[0].insuplc_admdvs");

                            Global.pat.SettID_YBJSB = JsonHelper.getDestValue(rs, "result.data[0].SettlementID");
                            // The SettlementID HIS supplied must equal the platform's latest one.
                            // A mismatch returns an error naming both ids and the query, and
                            // nothing is cancelled.
                            if (Global.pat.settlID != Global.pat.SettID_YBJSB)
                            {
                                outParam= JsonHelper.setExceptionJson(-1, "Settlement 交易", "通过09010059服务获取到的SettlementID<" + Global.pat.settlID + ">与DLL通过SQL语句" + jaqy + ",获取到的SettlementID<" + Global.pat.SettID_YBJSB + ">不同,可能存在HIS单边账,请联系医保开发人员处理该笔结算记录！").ToString();
                                return outParam;
                            }

                            Global.pat.settlID = Global.pat.SettID_YBJSB;
                            //-------------------------------------------（2 中心取消结算
                            if (cBus.cancleSettlement("2305", out outParam) != 0)
                            {
                                // When centre cancellation 2305 fails, the code goes straight to
                                // the reversed-record check used in M5C, without the operator
                                // override that M5C offers first.
                                outParam = (JsonHelper.setExceptionJson(-1, "取消中心结算信息失败！", outParam).ToString());
                                var jaqy0 = " SELECT * FROM  BS_MedInsuSettlement WHERE  ValidFlag = 0 AND BillType = -1 ";
                                jaqy0 = jaqy0 + " AND Hospital_Dr=" + Global.inf.hospitalDr.ToString() + " AND Interface_Dr=" + Global.inf.interfaceDr.ToString();
                                jaqy0 = jaqy0 + " AND SettlementID ='" + Global.pat.settlID?.Replace("'", "''") + "'";
                                JObject jaqy1 = new JObject();
                                jaqy1.Add("sqlStr", jaqy0);
                                JObject rs1 = mIS.QuerySettlementInfo(jaqy1);
                                JArray ja1 = JArray.Parse(JsonHelper.getDestValue(rs1, "result.data"));

                                if (ja1.Count == 1)
                                {
                                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("中心提示：" + outParam, " 该费用在医保中心已成功退费但在HIS未成功退费，是否强制退HIS费用？ ", MessageBoxButtons.YesNo))
                                    {
                                        outParam = (JsonHelper.setExceptionJson(0, "该费用在医保中心已成功退费但在HIS未成功退费，收款员选择强制退HIS费用！", outParam).ToString());

                                    }
                                }
                                else
                                {
                                    outParam = (JsonHelper.setExceptionJson(-1, "取消中心结算(云医保平台未退费或未查询到退费记录)", outParam).ToString());
                                }
                                return outParam;
                            }

                            var seID =  JsonHelper.getDestValue(JObject.Parse(outParam), "output.setlinfo.setl_id");
                            //如果撤销中心结算成功，则把平台上的结算数据清了

                            if (mIS.cancleSettlement(seID, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "中心结算取消成功，医保平台结算信息取消失败！", outParam).ToString());
                                return outParam;
                            }

                            // A failed discharge registration cancel does not stop the method. Its
                            // code 0 notice replaces the final success reply and tells the
                            // operator to cancel the discharge by hand.
                            string dischargeCancelFailure = null;
                            if (cBus.cancleRegister("2405", out outParam) != 0)
                            {
                                dischargeCancelFailure = (JsonHelper.setExceptionJson(0, "中心，医保平台及HIS结算信息取消成功，取消出院登记失败！请手工取消出院登记！", outParam).ToString());
                            }

                            //-------------------------------------------（2 中心取消费用上传
                            if (
                                cBus.cancleFeeUpload("2302", out errMsg) != 0
                                )
                            {
                            }

                            if (mIS.deleteFee(out errMsg) != 0)
                            {
                            }
       

                            //-------------------------------------------（5 HIS取消结算
                            if (hIS.cancleSettlementInfo(joParam, out outParam) != 0)
                            {
                                outParam = (JsonHelper.setExceptionJson(-1, "中心跟医保平台结算取消成功， 取消HIS结算信息失败！", outParam).ToString());
                                return outParam;
                            }

                            outParam = dischargeCancelFailure ?? (JsonHelper.setIrisReturnValue(0, "取消结算成功",
                                            null).ToString());
                            return outParam;
                        }

                    default:
                        outParam = (JsonHelper.setExceptionJson(-1, "Settlement 交易", "传入的业务编码不对！").ToString());
                        return outParam;
                }
                return outParam;
            }
            catch (Exception ex)
            {
                // An exception in any branch, including a failed JSON parse of a centre reply,
                // becomes a -1 error reply and is logged by the finally block.
                outParam = (JsonHelper.setExceptionJson(-1, "Settlement 交易", ex.Message).ToString());
                return outParam;
            }
            finally { Global.writeLog("Settlement 出参：" + JsonHelper.Compress(outParam)); }

        }
        #endregion
        #region 代理函数（业务相关不用适配，名称可变）
        public string AgentFun(string InParam)
        {
            // Runs tool dialogs and helper jobs chosen by businessType. The dialog branches leave
            // outParam empty, so a normal run returns an empty string; only Print returns a code 0
            // reply.
            Global.writeLog("AgentFun 入参:" + JsonHelper.Compress(InParam));
            string outParam="", errMsg;

            try
            {
                //-------------------------------------------（1 解析入参
                if (parseInparam(InParam, out errMsg) != 0)
                {
                    outParam = JsonHelper.setExceptionJson(-1, "", errMsg).ToString();
                    return outParam;
                }


                //-------------------------------------------（2 HIS医保初始化
                if (init(InParam, out errMsg) != 0)
                {
                    Global.writeLog("初始化异常:" + errMsg);
                    outParam = errMsg;
                    // An init failure stops the method except for BasicData. In that case the
                    // dialog still opens, and the init error text is returned once it closes.
                    if (!businessType.Equals("BasicData"))
                    {
                        return outParam;
                    }
                }
   
                // GetAgentFunHisInfo replaces Global.pat before any branch runs.
                hBus.GetAgentFunHisInfo(businessType, joInParam, out Global.pat);
                switch (businessType)
                {
                    case BusinessType.BasicData:
                        {
                            BasicData B = new BasicData();
                            B.ShowDialog();
                            break;
                        }
                    case BusinessType.ExceptionDeal:
                        {
                            HandleException H = new HandleException();
                            if (H.ShowDialog() == DialogResult.OK)
                            {
                            }
                            break;
                        }
                    case BusinessType.Clearing:
                        {
                            Clearing C = new Clearing();
                            if (C.ShowDialog() == DialogResult.OK)
                            {
                            }
                            break;
                        }
                    case BusinessType.PrescribeCirculation:
                        {
                            STA C = new STA();
                            // PrescribeCirculation runs on a new single-threaded-apartment thread,
                            // which Windows Forms needs. Start without an argument passes null to
                            // it, and Join blocks the caller until it finishes.
                            Thread thread = new Thread(new ParameterizedThreadStart(C.PrescribeCirculation));
                            thread.SetApartmentState(ApartmentState.STA);
                            thread.IsBackground = true; //把线程设置为后台模式
                            thread.Start();
                            thread.Join();
                            break;
                        }
                    case BusinessType.Print://交易类型12 打印服务
                        {
                            try
                            {
                                // An empty insuAdmObj opens the checklist with no preset record.
                                // Otherwise the checklist is built from that object.
                                string inObj = JsonHelper.getDestValue(joInParam, "insuAdmObj");
                                if (inObj == "")
                                {
                                    SettlementChecklist t = new SettlementChecklist();
                                    t.ShowDialog();
                                }
                                else
                                {
                                    JObject jaIn = JObject.Parse(inObj);
                                    SettlementChecklist t = new SettlementChecklist(jaIn);

                                    string groupId= JsonHelper.getDestValue((JObject)Global.curEvt.jaSession[0],
                                        "groupID");
                                    var dt = (DataTable)t.dgvSettlRecord.DataSource;
                                    // If the checklist grid holds exactly one settlement row, it
                                    // prints directly through the print button handler without
                                    // showing the form. With zero or several rows the form opens
                                    // so the operator can choose.
                                    if (dt.Rows.Count == 1)
                                    {
                                        t.btnPrint_Click(null, null);

                                    }
                                    else
                                    {
                                        t.ShowDialog();
                                    }

                                }
                                return JsonHelper.setIrisReturnValue(0, "",
                                    null).ToString();
                            }
                            catch (Exception e)
                            {
                                // Errors are shown, and the branch then breaks to return an empty
                                // string instead of an error reply.
                                System.Windows.Forms.MessageBox.Show(e.Message);
                            }
                        }
                        break;
                    case BusinessType.Log:
                        {
                            // The Log and RecordUpload codes only display their code.
                            System.Windows.Forms.MessageBox.Show(businessType);
                            break;
                        }
                    case BusinessType.RecordUpload:
                        {
                            System.Windows.Forms.MessageBox.Show(businessType);
                            break;
                        }
                    case BusinessType.HospitalRegister:
                        {
                            ToRecordChoose C = new ToRecordChoose();
                            if (C.ShowDialog() == DialogResult.OK)
                            {
                            }
                            break;
                        }
                    case BusinessType.PreAndInProcessAnalysis:
                        {
                            // admID must parse as an integer; anything else throws and the outer
                            // catch returns an error reply. insuData is wrapped under result and
                            // passed to pre-analysis with "5" only when analysis is on, and a
                            // failure there is only shown.
                            Global.pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInParam, "params[0].admID"));
                            JObject iv = new JObject();
                            iv.Add("result", JObject.Parse(JsonHelper.getDestValue(joParam, "insuData")));
                            

                            if (Global.curEvt.ext.isOpenAnalysis)
                            {
                                if (hBus.PreAnalysis("5", iv.ToString(),out errMsg) != 0)
                                {
                                    MessageBox.Show(errMsg);
                                }
                            }
                        }
                        break;
                    default:
                        outParam = JsonHelper.setExceptionJson(-1, "AgentFun 交易", "传入的业务编码不对！").ToString();
                        return outParam;
                }
                return outParam;
            }
            catch (Exception ex)
            {
                outParam = JsonHelper.setExceptionJson(-1, "AgentFun 交易", ex.Message).ToString();
                return outParam;
            }
            finally { Global.writeLog("AgentFun 出参：" + JsonHelper.Compress(outParam)); }

        }

        #endregion
        #region 下载服务(代码中处理)
        public string Download(string InParam)
        {
            // Downloads catalogues or dictionaries using the funNO and data taken from params[0];
            // other codes return an empty string. The output log here is not compressed.
            Global.writeLog("Download 入参:" + JsonHelper.Compress(InParam));
            string outParam="",errMsg;
            try
            {
                //-------------------------------------------（1 解析入参
                if (parseInparam(InParam, out errMsg) != 0)
                {
                    outParam = JsonHelper.setExceptionJson(-1, "", errMsg).ToString();
                    return outParam;
                }
                //-------------------------------------------（2 HIS医保初始化
                if (init(InParam, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return outParam;
                }

                dynamic dData = new JObject();
                // dynamic lets the JObject take a data property holding the request's data section
                // as it stands.
                dData.data = joParam["data"];
                var dwType = (string)joParam["funNO"];
                switch (businessType)
                {
                    case BusinessType.DirectoryDownload:
                        // A missing data section makes the indexer throw, and the catch turns that
                        // into a -100 reply.
                        outParam = hBus.DownloadDirectory(dwType, (string)joParam["data"]["ver"]).ToString();
                        break;
                    case BusinessType.DictionayDownload:
                        // Dictionary downloads wrap the data section into the centre request
                        // format for the funNO code before calling downDictionary.
                        string ja = JsonHelper.setCenterInpar(dwType, dData.ToString());
        
                        outParam = hBus.downDictionary( ja);
                        
                        break;
                    default:
                        break;
                }

                return outParam;
            }
            catch (Exception ex)
            {
                outParam = JsonHelper.setExceptionJson(-100, "Download", ex.Message).ToString();
                return outParam;
            }
            finally
            {
                Global.writeLog("Download 出参：" + outParam);
            }
        }
        #endregion
        #region 平台直连
        public string PlatformDirectConnect(string InParam)
        {
            // Forwards params[0] to whichever centre service the top-level funNO names. It returns
            // the raw centre reply with code 0, or an error when the centre reports failure.
            string outParam = "", errMsg;
            try
            {
                Global.writeLog("PlatformDirectConnect 入参:" + JsonHelper.Compress(InParam));
                //-------------------------------------------（1 解析入参
                if (parseInparam(InParam, out errMsg) != 0)
                {
                    outParam = JsonHelper.setExceptionJson(-1, "", errMsg).ToString();
                    return outParam;
                }

                // businessType is published to Global before init runs.
                Global.businessType = businessType;
                // funNO is read from the top level here, while Download reads it from params[0].
                string infno = JsonHelper.getDestValue(joInParam,"funNO");
                //-------------------------------------------（2 HIS医保初始化
                if (init(InParam, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return outParam;
                }

                // Only service 4101Y takes the insurance region from the request's top level.
                // Other services use whatever Global.pat already holds, which a new instance
                // resets to empty.
                if (infno == "4101Y") Global.pat.insuplc_admdvs = JsonHelper.getDestValue(joInParam,"insuplc_admdvs");
                JObject retData = invoker.invokeCenterService(infno, JsonHelper.setCenterInpar(infno, joParam));
                if (JsonHelper.parseCenterRtnValue(retData,out errMsg)!=0)
                {
                    outParam = JsonHelper.setExceptionJson(-1, "平台直连错误", errMsg).ToString();
                    return outParam;
                }

                // The centre reply is passed back whole, without any platform or HIS step.
                outParam = JsonHelper.setIrisReturnValue(0, "", retData).ToString();
                return outParam;
            }
            catch (Exception ex)
            {
                outParam = JsonHelper.setExceptionJson(-1, "PlatformDirectConnect 交易", ex.Message).ToString();
                return outParam;
            }
            finally
            {
                Global.writeLog("PlatformDirectConnect 出参：" + JsonHelper.Compress(outParam));
            }
        }
        #endregion
    }
}
