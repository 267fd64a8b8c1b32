/*
 * Builds JSON requests for a medical-insurance backend and sends them through InvokeHelper,
 * returning its JObject reply to the caller. Most methods wrap their parameters with
 * JsonHelper.setIrisInpar under a numeric service code and call invokeInsuService.
 * getDirectoryByPagination and getSpecDictionary instead put a "code" key into the request
 * themselves, and sendRegisterInfoToHis goes to invokeHISService. Many values come from shared
 * static state in Global (inf, pat, user, curEvt), which has to be filled in before these methods
 * run. The class keeps no state of its own, and each call creates a fresh InvokeHelper.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using PTControl;
using System;
using System.Linq;

namespace DordaVik.Business
{
    class InsuServices
    {
        #region 术语服务

        /// <summary>
        /// 获取当前目录最大版本号
        /// </summary>
        /// <returns></returns>
        public JObject getDirectoryMaxVersionNO(int directoryType)
        {
            try
            {
                #region 传参
                // Hospital and interface come from Global.inf, so the configured interface must be
                // loaded before the version query.
                dynamic iop_param = new JObject();
                iop_param.HospitalDr = Global.inf.hospitalDr;
                iop_param.InterfaceDr = Global.inf.interfaceDr;
                // The argument is shifted by one before sending, so directoryType 0 goes out as
                // HisType 1 and 2 as 3.
                iop_param.HisType = directoryType + 1;
                #endregion

                // setIrisInpar pairs the service code with the parameter object to form the
                // request envelope.
                JObject joInpar = JsonHelper.setIrisInpar("09010037", iop_param);
                InvokeHelper insu = new InvokeHelper();
                JObject joResult = insu.invokeInsuService(joInpar.ToString(), "获取当前目录最大版本号");

                return joResult;
            }
            catch (Exception exp)
            {
                // Any exception becomes an error JSON with code -1 instead of propagating, so
                // callers must check the code rather than catch.
                return JsonHelper.setExceptionJson(-1, "获取版本号异常：", exp.Message);
            }
        }

        /// <summary>
        /// 通过分页的方式查询医保目录
        /// </summary>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="serviceCode">业务代码</param>
        /// <param name="directoryType">目录类型：强烈建议取值：0：药品 2：诊疗项目 3：材料</param>
        /// <param name="directoryCode">目录编码：可以查询单条记录；可以是拼音；可以是模糊查询</param>
        /// <param name="directoryName">目录名称：可以查询单条记录；可以是拼音；可以是模糊查询</param>
        /// <param name="directoryDr">his对照id：医保项目对应的医院的医保对照id</param>
        /// <returns></returns>
        public JObject getDirectoryByPagination(int currentPage, int pageSize, string serviceCode, int directoryType, string directoryCode, string directoryName, int directoryDr)
        {
            // Unlike the version query, this request is assembled by hand, with the service code
            // under "code" and no setIrisInpar envelope.
            try
            {
                InvokeHelper insu = new InvokeHelper();

                #region 传参
                dynamic iop_param = new JObject();
                iop_param.code = serviceCode;

                // joParams is reused below for the pagination block. The filter object and the
                // paging object each end up as the only element of their own array.
                dynamic joParams = new JObject();

                JArray jaParams = new JArray();
                joParams.HospitalDr = Global.inf.hospitalDr;
                // The interface id here comes from the directoryDr argument, not from
                // Global.inf.interfaceDr.
                joParams.InterfaceDr = directoryDr;
                joParams.Code = directoryCode;
                joParams.Name = directoryName;
                jaParams.Add(joParams);

                // JArray.FromObject builds a new array from jaParams. Reusing joParams afterwards
                // therefore does not change the "params" content.
                iop_param.Add("params", JArray.FromObject(jaParams));

                JArray jaPagination = new JArray();
                joParams = new JObject();
                joParams.pageSize = pageSize;
                joParams.currentPage = currentPage;
                // Sort column and order are sent as empty strings, so this method never asks for a
                // particular ordering.
                joParams.sortColumn = "";
                joParams.sortOrder = "";
                // directoryType is sent unchanged here, without the +1 offset that
                // getDirectoryMaxVersionNO applies.
                joParams.hisType = directoryType;
                jaPagination.Add(joParams);

                iop_param.Add("pagination", JArray.FromObject(jaPagination));
                #endregion

                JObject joResult = insu.invokeInsuService(iop_param.ToString(), "通过分页的方式查询医保目录");

                return joResult;
            }
            catch (Exception exp)
            {
                return JsonHelper.setExceptionJson(-1, "通过分页的方式查询医保目录异常", exp.Message);
            }
        }


        #endregion

        #region 接口服务

        /// <summary>
        /// 获取接口信息
        /// </summary>
        /// <returns></returns>
        public JObject getInterface()
        {
            #region 传参
            // There is no try/catch in this method, so exceptions from building or invoking the
            // request reach the caller.
            dynamic iop_param = new JObject();
            iop_param.HospitalDr = Global.inf.hospitalDr;
            iop_param.InterfaceID = "";
            #endregion

            JObject joInpar = JsonHelper.setIrisInpar("09010003", iop_param);
            InvokeHelper insu = new InvokeHelper();
            JObject joResult = insu.invokeInsuService(joInpar.ToString(), "获取接口信息");

            return joResult;
        }

        /// <summary>
        /// 获取指定接口信息
        /// </summary>
        /// <returns></returns>
        public JObject getspecifiedInterface(int HospDr, int InterfaceDr)
        {
            JObject joResult = new JObject();
            JObject joResultSp = new JObject();
            string Msg = "";

            try
            {
                #region 传参
                InvokeHelper insu = new InvokeHelper();
                dynamic iop_param = new JObject();
                iop_param.HospitalDr = HospDr;
                iop_param.InterfaceDr = InterfaceDr;
                #endregion

                // Same service code as getInterface, but narrowed to one hospital and interface
                // given by the arguments instead of Global.inf.
                joResultSp = JsonHelper.setIrisInpar("09010003", iop_param);
                JObject joResult1 = insu.invokeInsuService(joResultSp.ToString(), "获取指定接口信息");


                // A nonzero return value from parseIrisRtnValue means the backend reported an
                // error. The raw reply then goes back unchanged, so the caller sees the backend's
                // own code and message.
                if (JsonHelper.parseIrisRtnValue(joResult1, out Msg) != 0)
                {
                    return joResult1;
                }

                JArray jaData = new JArray();
                // The reply must contain result.data as an array. If that path is missing,
                // FromObject throws and the catch block reports it.
                jaData = JArray.FromObject(joResult1["result"]["data"]);

                // Only the first record is used. An empty data array makes this indexer throw,
                // which ends in the -100 exception result.
                JToken joSingle = jaData[0];
                if (joSingle == null)
                {
                    joResult = JsonHelper.setExceptionJson(-100, "获取接口信息失败！", "返回值为空");
                }

                // A string in place of a record counts as a failure, and its text becomes the
                // error detail.
                if (joSingle.Type == JTokenType.String)
                {
                    joResult = JsonHelper.setExceptionJson(-100, "获取接口信息失败！返回值为字符串", joSingle.ToString());
                }
                else
                {
                    // An object record is wrapped in a new envelope with errorCode 0, and "result"
                    // holds that single object rather than the array.
                    JObject joSingleData = JObject.FromObject(joSingle);

                    joResult.Add("errorCode", 0);
                    joResult.Add("errorMessage", "");
                    joResult.Add("result", joSingleData);
                }

                return joResult;
            }
            catch (Exception exp)
            {
                // Exceptions are mapped to code -100 and written to the log before returning,
                // unlike the directory methods, which do not log.
                joResult = JsonHelper.setExceptionJson(-100, "获取接口信息异常！", exp.Message);
                Global.writeLog(joResult.ToString());
                return joResult;
            }

        }

        #endregion

        #region 字典服务

        /// <summary>
        /// 获取指定字典数据
        /// </summary>
        /// <param name="interfaceDr">接口ID（医院接口ID）</param>
        /// <param name="dicType"></param>
        /// <returns></returns>
        public JObject getSpecDictionary(string interfaceDr, string dicType)
        {
            // Only digit characters are kept, so "12a3" becomes "123" before it is put into the
            // SQL text unquoted.
            string safeInterfaceDr = new string((interfaceDr ?? "").Where(char.IsDigit).ToArray());
            // Single quotes are doubled for the quoted SQL literal, e.g. a'b becomes a''b.
            string safeDicType = (dicType ?? "").Replace("'", "''");
            // The union puts a row of empty Code and Name values ahead of the dictionary rows, so
            // the result starts with a blank entry.
            string sql = " select '' Code,'' Name,'' PinyinSearchCode union all ";
            sql += @" SELECT B.Code,B.Descripts AS Name,'' PinyinSearchCode FROM HB_Dictionary A JOIN HB_DictionaryDataDetail B ON A.ID = B.HBDictionary_Dr WHERE A.Interface_Dr= " + safeInterfaceDr + " And A.InsuCode = '" + safeDicType + "' ";

            JObject joParams = new JObject();
            joParams.Add("sqlStr", sql);

            JArray jaParams = new JArray();
            jaParams.Add(joParams);

            dynamic iop_param = new JObject();
            iop_param.Add("params", jaParams);
            // The raw SQL goes in "sqlStr" inside a one-element params array, with the service
            // code set directly rather than through setIrisInpar.
            iop_param.Add("code", "09010063");

            InvokeHelper insu = new InvokeHelper();
            return insu.invokeInsuService(iop_param.ToString(), "查询指定字典信息");
        }

        #endregion

        #region 医保登记服务

        /// <summary>
        /// 保存登记信息
        /// </summary>
        /// <param name="joRegisterInfo"></param>
        /// <param name="joHisAdmInfo"></param>
        /// <returns></returns>
        public JObject saveRegisterInfo(JObject joRegisterInfo, JObject joHisAdmInfo)
        {

            // Registration details are read from joRegisterInfo and admission details (admdr,
            // patname, insu_reg_id, state flags, user, msgid) from joHisAdmInfo. The key names
            // have to match those sources exactly.
            JObject joParams = new JObject();

            joParams.Add("HospitalDr", Global.inf.hospitalDr);

            joParams.Add("InterfaceDr", Global.inf.interfaceDr);

            joParams.Add("AdmID", JsonHelper.getDestValue(joHisAdmInfo, "admdr"));

            joParams.Add("PatientName", JsonHelper.getDestValue(joHisAdmInfo, "patname"));

            joParams.Add("PersonalNO", JsonHelper.getDestValue(joRegisterInfo, "psn_no"));

            joParams.Add("InsuRegID", JsonHelper.getDestValue(joHisAdmInfo, "insu_reg_id"));

            joParams.Add("RegDate", JsonHelper.getDestValue(joRegisterInfo, "begntime"));

            joParams.Add("InsuType", JsonHelper.getDestValue(joRegisterInfo, "insutype"));

            joParams.Add("CertificateType", JsonHelper.getDestValue(joRegisterInfo, "mdtrt_cert_type"));

            joParams.Add("CertificateNO", JsonHelper.getDestValue(joRegisterInfo, "mdtrt_cert_no"));

            joParams.Add("MedicalType", JsonHelper.getDestValue(joRegisterInfo, "med_type"));

            joParams.Add("AttendDoctorNO", JsonHelper.getDestValue(joRegisterInfo, "atddr_no"));

            joParams.Add("ChiefPhyDocName", JsonHelper.getDestValue(joRegisterInfo, "chfpdr_name"));

            joParams.Add("AdmitDiagDesc", JsonHelper.getDestValue(joRegisterInfo, "adm_diag_dscr"));

            joParams.Add("AdmitDepartmentCode", JsonHelper.getDestValue(joRegisterInfo, "adm_dept_codg"));

            joParams.Add("AdmitDepartmentName", JsonHelper.getDestValue(joRegisterInfo, "adm_dept_name"));

            joParams.Add("AdmBed", JsonHelper.getDestValue(joRegisterInfo, "adm_bed"));

            joParams.Add("MainDiagCode", JsonHelper.getDestValue(joRegisterInfo, "dscg_maindiag_code"));

            joParams.Add("MainDiagName", JsonHelper.getDestValue(joRegisterInfo, "dscg_maindiag_name"));

            joParams.Add("MainConditionDdesc", JsonHelper.getDestValue(joRegisterInfo, "main_cond_dscr"));

            joParams.Add("DiseasecCode", JsonHelper.getDestValue(joRegisterInfo, "dise_codg"));

            joParams.Add("DiseasecName", JsonHelper.getDestValue(joRegisterInfo, "dise_name"));

            joParams.Add("OperationCode", JsonHelper.getDestValue(joRegisterInfo, "oprn_oprt_code"));

            joParams.Add("OperationName", JsonHelper.getDestValue(joRegisterInfo, "oprn_oprt_name"));

            joParams.Add("DiseasecTypeCode", JsonHelper.getDestValue(joRegisterInfo, "dise_type_code"));

            // Both area codes come from Global.pat rather than the arguments, so Global.pat must
            // hold the patient being registered.
            joParams.Add("InsuranceAreaCode", Global.pat.insuplc_admdvs);

            joParams.Add("TreatmentAreaCode", Global.pat.mdtrtarea_admvs);

            joParams.Add("RegState", JsonHelper.getDestValue(joHisAdmInfo, "regstate"));

            joParams.Add("ValidFlag", JsonHelper.getDestValue(joHisAdmInfo, "validflag"));

            joParams.Add("Type", JsonHelper.getDestValue(joHisAdmInfo, "type"));

            joParams.Add("updateUserID", JsonHelper.getDestValue(joHisAdmInfo, "updateUserID"));

            joParams.Add("msgid", JsonHelper.getDestValue(joHisAdmInfo, "msgid"));

            joParams.Add("OccurTime", JsonHelper.getDestValue(joRegisterInfo, "OccurTime"));

            // Saving and cancelling share this service code. They differ in their fields, and
            // cancelling sends ValidFlag -1.
            string strCode = "09010044";
            string strLogMsg = "新增登记信息";
            string strParams = JsonHelper.setIrisInpar(strCode, joParams).ToString();
            InvokeHelper insu = new InvokeHelper();
            return insu.invokeInsuService(strParams, strLogMsg);
        }

        /// <summary>
        /// 取消登记信息
        /// </summary>
        /// <param name="joRegisterInfo"></param>
        /// <returns></returns>
        public JObject cancleRegisterInfo(JObject joRegisterInfo)
        {
            JObject joParams = new JObject();

            joParams.Add("HospitalDr", Global.inf.hospitalDr);

            joParams.Add("InterfaceDr", Global.inf.interfaceDr);

            // Lookup keys here use a different casing ("admID", "PersonalNO") from
            // saveRegisterInfo, so joRegisterInfo must use these exact names.
            joParams.Add("AdmID", JsonHelper.getDestValue(joRegisterInfo, "admID"));

            joParams.Add("PersonalNO", JsonHelper.getDestValue(joRegisterInfo, "PersonalNO"));

            joParams.Add("InsuRegID", JsonHelper.getDestValue(joRegisterInfo, "InsuRegID"));

            joParams.Add("CancleRegDate", JsonHelper.getDestValue(joRegisterInfo, "CancleRegDate"));

            joParams.Add("Type", JsonHelper.getDestValue(joRegisterInfo, "Type"));

            // ValidFlag is fixed at -1 here, whereas saveRegisterInfo copies it from the admission
            // data.
            joParams.Add("ValidFlag", -1);

            // The updating user is the logged-in Global.user, not a value from the argument.
            joParams.Add("updateUserID", Global.user.ID);

            string strCode = "09010044";
            string strLogMsg = "取消登记信息";
            string strParams = JsonHelper.setIrisInpar(strCode, joParams).ToString();
            InvokeHelper insu = new InvokeHelper();
            return insu.invokeInsuService(strParams, strLogMsg);
        }

        /// <summary>
        /// 取消结算
        /// </summary>
        /// <param name="joRegisterInfo"></param>
        /// <returns></returns>
        public JObject cancleSettlement(JObject joRegisterInfo)

        {

            JObject joParams = new JObject();

            joParams.Add("HospitalDr", Global.inf.hospitalDr);

            joParams.Add("InterfaceDr", Global.inf.interfaceDr);

            joParams.Add("admID", JsonHelper.getDestValue(joRegisterInfo, "admID"));

            joParams.Add("mdtrt_id", JsonHelper.getDestValue(joRegisterInfo, "mdtrt_id"));

            joParams.Add("setl_id", JsonHelper.getDestValue(joRegisterInfo, "setl_id"));

            joParams.Add("updateUserID", Global.user.ID);

            // msgid comes from the current event in Global.curEvt, so this method depends on an
            // event having been set beforehand.
            joParams.Add("msgid", Global.curEvt.msgid);

            string strCode = "09010052";
            string strLogMsg = "取消结算信息";
            string strParams = JsonHelper.setIrisInpar(strCode, joParams).ToString();
            InvokeHelper insu = new InvokeHelper();
            return insu.invokeInsuService(strParams, strLogMsg);
        }

        #endregion

        #region 扩展


        /// <summary>
        /// 将登记信息返回给HIS
        /// </summary>
        /// <param name="joRegisterInfo"></param>
        /// <param name="jaSession"></param>
        /// <returns></returns>
        public JObject sendRegisterInfoToHis(JObject joRegisterInfo, JArray jaSession)
        {
            InvokeHelper insu = new InvokeHelper();
            string strCode = "05110002";
            string strLogMsg = "将登记信息返回给HIS";
            // joRegisterInfo is wrapped as it is, with no field mapping, and sent to the HIS side
            // through invokeHISService rather than to the insurance backend.
            string strParams = JsonHelper.setIrisInpar(strCode, joRegisterInfo).ToString();
            return insu.invokeHISService(strParams, strLogMsg);
        }

        #endregion
    }
}
