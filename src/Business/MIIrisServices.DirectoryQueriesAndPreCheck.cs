/*
 * Wraps calls to the medical insurance platform service: each method builds a JSON input, wraps it
 * with JsonHelper.setIrisInpar under a fixed service code, sends it through invokeInsuService and
 * hands back the reply. The query methods return the reply JObject as is, or exception JSON with
 * code -1 if anything throws. The two save methods take their fields from Global state (hospital,
 * interface, patient, user, current event) and from transaction inputs and replies. They check the
 * reply with parseIrisRtnValue and report 0 or -1, with detail in an out string. Global.pat,
 * Global.inf and Global.user must already be filled before the save methods run, since every
 * record reads them.
 */
using System;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Variables;
using DordaVik.Entity;
namespace DordaVik.Business
{
    /// <summary>
    /// 医保接口（医保平台数据库接口服务）
    /// </summary>
    partial class MIIrisServices
    {
        /// <summary>
        /// 获取未对照的his目录
        /// </summary>
        /// <param name="joHisRtnDir">his目录</param>
        /// <returns>返回值：0：成功-1：失败</returns>
        public JObject GetNoMappHISDir(JObject joHisRtnDir)
        {
            // A missing "result" node makes the indexer chain below throw, so that case also ends
            // in the -1 exception JSON.
            try
            {
                // Declared dynamic so that plain property assignments below add JSON properties to
                // the JObject.
                dynamic joIn = new JObject();
                // TotalCount and Data are copied from the HIS reply's result node without change;
                // hospitalDr and mainInterfaceDr tag the request.
                joIn.TotalCount = joHisRtnDir["result"]["TotalCount"];
                joIn.HospitalDr = Global.inf.hospitalDr;
                joIn.InterfaceDr = Global.inf.mainInterfaceDr;
                joIn.Data = joHisRtnDir["result"]["Data"];
                // Service 09010088; the second argument is only a text label for the call.
                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010088", joIn).ToString(), "获取未对照目录");
                return joRtn;
            }
            catch (Exception err)
            {
                return JsonHelper.setExceptionJson(-1, "获取未对照目录异常：", err.Message);
            }
        }

        /// <summary>
        /// 手动修改医保目录表、医药机构字典表
        /// </summary>
        /// <param name="joIn">入参</param>
        /// <returns>返回值：0：成功-1：失败</returns>
        public JObject UpdateDirectoryBySelf(JObject joIn)
        {
            try
            {
                // A fresh instance is used only to read the configuration of the current
                // interfaceDr.
                MIIrisServices irisServices = new MIIrisServices();
                JObject joHosp = irisServices.getInterface_TY(Global.inf.interfaceDr.ToString(), "");
                // InsuCurrencyCataLogue and HospitalDr_TY supply the interface and hospital that
                // the update is written under when both are configured.
                string strNationInterfaceDr = JsonHelper.getDestValue(joHosp, "InsuCurrencyCataLogue");
                string strCurHospName = JsonHelper.getDestValue(joHosp, "InterfaceName_TY");
                string strNationHospName = JsonHelper.getDestValue(joHosp, "HospitalName");
                string strNationHospitalDr = JsonHelper.getDestValue(joHosp, "HospitalDr_TY");
                
                // Works on a deep copy so the added keys do not change the caller's object.
                // JObject.Add throws if joIn already has updateUserID, HospitalDr or InterfaceDr,
                // and that ends in the -1 exception JSON.
                JObject joInput = (JObject)joIn.DeepClone();
                // Both values must be non-empty. If either is "", for example
                // InsuCurrencyCataLogue unset, the update falls back to Global.inf.hospitalDr and
                // Global.inf.interfaceDr.
                if (strNationInterfaceDr != "" && strNationHospitalDr != "")
                {
                    joInput.Add("updateUserID", Global.user.ID);
                    joInput.Add("HospitalDr", strNationHospitalDr);
                    joInput.Add("InterfaceDr", strNationInterfaceDr);
                }
                else
                {
                    joInput.Add("updateUserID", Global.user.ID);
                    joInput.Add("HospitalDr", Global.inf.hospitalDr);
                    joInput.Add("InterfaceDr", Global.inf.interfaceDr);
                }

                // A local InvokeHelper sends service 09010035 with the copied input plus the three
                // added keys.
                InvokeHelper invoker = new InvokeHelper();
                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010035", joInput).ToString(), "手动修改医保目录表");
                return joRtn;
               
            }
            catch (Exception err)
            {
                return JsonHelper.setExceptionJson(-1, "手动修改医保目录表异常：", err.Message);
            }
        }

        /// <summary>
        /// 查询交易日志（冲正查询专用）
        /// </summary>
        /// <param name="joSqlStr">sql条件joSqlStr.MdtrtId;joSqlStr.TradeType</param>
        /// <returns>返回值：0：成功-1：失败</returns>
        public JObject QueryTransactionLog(JObject joSqlStr)
        {
            try
            {
                // The condition object is forwarded without change as the input of service
                // 09010060.
                InvokeHelper invoker = new InvokeHelper();
                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010060", joSqlStr).ToString(), "查询交易日志（冲正）");
                return joRtn;
            }
            catch (Exception err)
            {
                return JsonHelper.setExceptionJson(-1, "查询交易日志（冲正）异常：", err.Message);
            }
        }

        /// <summary>
        /// 查询结算信息
        /// </summary>
        /// <param name="joSqlStr">sql条件</param>
        /// <returns>返回值：0：成功-1：失败</returns>
        public JObject QuerySettlementInfo(JObject joSqlStr)
        {
            try
            {
                // Same pattern as the transaction-log query, with service 09010059 and the
                // conditions passed through unchanged.
                InvokeHelper invoker = new InvokeHelper();
                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010059", joSqlStr).ToString(), "查询结算信息");
                return joRtn;
            }
            catch (Exception err)
            {
                return JsonHelper.setExceptionJson(-1, "查询交易日志（冲正）异常：", err.Message);
            }
        }

        //医保电子处方流转服务接口平台转换HIS目录接口服务编号：09010106
        public JObject ConvertPrescriptionDetail(JObject joInput)
        {
            try
            {
                // Service 09010106 receives the caller's input unchanged; no fields are added
                // here.
                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010106", joInput).ToString(), "根据HIS的费用明细获取对照关系-医保处方流转服务接口用");
                return joRtn;
            }
            catch (Exception err)
            {
                return JsonHelper.setExceptionJson(-1, "转换HIS目录分页异常：", err.Message);
            }
        }


        /// <summary>
        /// 保存门诊登记信息
        /// </summary>
        /// <param name="jo2201Inpar"></param>
        /// <param name="jo2201Rtn"></param>
        /// <param name="jo2203Inpar"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int saveOutpatRegisterInfoPresCiru(JObject jo2201Inpar, JObject jo2201Rtn, JObject jo2203Inpar, out string outParam)
        {
            // Built outside the try block; strData exists only as the out target of
            // parseIrisRtnValue.
            JObject joInpar = new JObject();
            string strData = "";
            try
            {
                joInpar.Add("HospitalDr", Global.inf.hospitalDr);
                joInpar.Add("InterfaceDr", Global.inf.interfaceDr);
                joInpar.Add("AdmDr", Global.pat.adm_Dr);
                joInpar.Add("PatientName", Global.pat.name);
                joInpar.Add("PersonalNO", Global.pat.psn_no);
                // getDestValue takes dot paths, so the 2201 reply's output.data.mdtrt_id becomes
                // InsuRegID, the platform registration key.
                joInpar.Add("InsuRegID", JsonHelper.getDestValue(jo2201Rtn, "output.data.mdtrt_id"));
                joInpar.Add("RegDate", JsonHelper.getDestValue(jo2201Inpar, "input.data.begntime"));
                joInpar.Add("InsuType", JsonHelper.getDestValue(jo2201Inpar, "input.data.insutype"));
                joInpar.Add("CertificateType", JsonHelper.getDestValue(jo2201Inpar, "input.data.mdtrt_cert_type"));
                joInpar.Add("CertificateNO", JsonHelper.getDestValue(jo2201Inpar, "input.data.mdtrt_cert_no"));
                // Medical type and the diagnosis fields come from the 2203 input's mdtrtinfo node;
                // the other registration details come from the 2201 input's data node.
                joInpar.Add("MedicalType", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.med_type"));
                joInpar.Add("AttendDoctorNO", JsonHelper.getDestValue(jo2201Inpar, "input.data.atddr_no")); 
                joInpar.Add("ChiefPhyDocName", JsonHelper.getDestValue(jo2201Inpar, "input.data.dr_name"));
                joInpar.Add("AdmInDiagDesc", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.main_cond_dscr"));
                joInpar.Add("AdmInDepCode", JsonHelper.getDestValue(jo2201Inpar, "input.data.dept_code"));
                joInpar.Add("AdmInDepName", JsonHelper.getDestValue(jo2201Inpar, "input.data.dept_name"));
                // Bed, main diagnosis, operation and disease-type fields are sent as fixed
                // constants; MainDiagCode and MainDiagName are a single space, not empty.
                joInpar.Add("AdmBed", "");
                joInpar.Add("MainDiagCode", " ");
                joInpar.Add("MainDiagName", " ");
                joInpar.Add("MainConditionDesc", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.main_cond_dscr"));//主要病情描述
                joInpar.Add("DiseasecCode", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.dise_codg"));//门诊就诊入院诊断疾病编码
                joInpar.Add("DiseasecName", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.dise_name"));
                joInpar.Add("OperationCode", "");
                joInpar.Add("OperationName", "");
                joInpar.Add("DiseasecTypeCode", "");
                // Both area codes come from the current patient in Global.pat, not from the
                // transaction inputs.
                joInpar.Add("InsuranceAreaCode", Global.pat.insuplc_admdvs);
                joInpar.Add("TreatmentAreaCode", Global.pat.mdtrtarea_admvs);
                // RegState, ValidFlag and Type are read from top-level keys of the 2201 reply, not
                // from under output.
                joInpar.Add("RegState", JsonHelper.getDestValue(jo2201Rtn, "regstate"));
                joInpar.Add("ValidFlag", JsonHelper.getDestValue(jo2201Rtn, "validflag"));
                joInpar.Add("Type", JsonHelper.getDestValue(jo2201Rtn, "type"));
                joInpar.Add("updateUserID", Global.user.ID);
                joInpar.Add("MSGID", Global.curEvt.msgid);
                // Local clock time in yyyy-MM-dd HH:mm:ss, for example 2024-03-05 14:07:09.
                joInpar.Add("OccurTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                string strSeNo = "09010044";
                string strInpar = JsonHelper.setIrisInpar(strSeNo, joInpar).ToString();
                JObject joRtn = invoker.invokeInsuService(strInpar, "医保平台新增医保电子处方门诊登记信息");
                // A nonzero result from parseIrisRtnValue means the platform refused the record.
                // Both branches put the full reply JSON in outParam, so callers tell the outcome
                // apart only by the return value.
                if (JsonHelper.parseIrisRtnValue(joRtn, out strData) != 0)
                {
                    outParam = joRtn.ToString();
                    return -1;
                }
                else
                {
                    outParam = joRtn.ToString();
                    return 0;
                }
            }
            catch (Exception x)
            {
                // On an exception outParam holds a prefixed message, not JSON, which differs from
                // the two reply branches.
                outParam = "保存门诊登记信息异常：" + x.Message;
                return -1;

            }
        }

        /// <summary>
        /// 插入电子处方上传预核验信息
        /// </summary>
        /// <param name="joInput"></param>
        /// <param name="joOutput"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int InsertPreCheck(JObject joInput, JObject joOutput, out string outParam)
        {
            JObject joInpar = new JObject();
            string strData = "";
            try
            {
                // The key names here use their own spelling, such as Hospital_Dr and Adm_Dr,
                // unlike the HospitalDr and AdmDr keys sent by the registration save. Each service
                // call must use keys exactly as written.
                joInpar.Add("Hospital_Dr", Global.inf.hospitalDr);
                joInpar.Add("Interface_Dr", Global.inf.interfaceDr);
                // Most fields map one to one from a camelCase key in joInput to a PascalCase key.
                // A key absent from joInput is passed on as whatever getDestValue returns for it.
                joInpar.Add("MdtrtID", JsonHelper.getDestValue(joInput, "mdtrtID"));//医疗服务事件标识
                joInpar.Add("Adm_Dr", Global.pat.adm_Dr);
                joInpar.Add("HospRxno",JsonHelper.getDestValue(joInput, "hospRxno")); 
                joInpar.Add("MdtrtCertType",JsonHelper.getDestValue(joInput, "mdtrtCertType")); 
                joInpar.Add("MdtrtCertNo",JsonHelper.getDestValue(joInput, "mdtrtCertNo"));  
                joInpar.Add("InsuPlcNo",JsonHelper.getDestValue(joInput, "insuPlcNo")); 
                joInpar.Add("InitRxno", JsonHelper.getDestValue(joInput, "initRxno"));
                joInpar.Add("RxTypeCode",JsonHelper.getDestValue(joInput, "rxTypeCode"));
                joInpar.Add("PrscTime", JsonHelper.getDestValue(joInput, "prscTime"));
                joInpar.Add("RxDrugCnt", JsonHelper.getDestValue(joInput, "rxDrugCnt"));
                joInpar.Add("ValiDays",JsonHelper.getDestValue(joInput, "valiDays"));
                joInpar.Add("ValiEndTime", JsonHelper.getDestValue(joInput, "valiEndTime"));
                joInpar.Add("IptOtpNo", JsonHelper.getDestValue(joInput, "iptOtpNo"));
                joInpar.Add("OtpIptFlag", JsonHelper.getDestValue(joInput, "otpIptFlag"));
                joInpar.Add("PsnNo", JsonHelper.getDestValue(joInput, "psnNo"));
                joInpar.Add("PatnName",JsonHelper.getDestValue(joInput, "patnName"));
                joInpar.Add("PsnCertType",JsonHelper.getDestValue(joInput, "psnCertType"));
                joInpar.Add("Certno", JsonHelper.getDestValue(joInput, "certno"));
                joInpar.Add("PatnAge", JsonHelper.getDestValue(joInput, "patnAge"));
                joInpar.Add("Gend", JsonHelper.getDestValue(joInput, "gend"));
                joInpar.Add("PrscDeptName",JsonHelper.getDestValue(joInput, "prscDeptName"));
                joInpar.Add("PrscDeptCode",JsonHelper.getDestValue(joInput, "prscDeptCode"));
                joInpar.Add("DrCode", JsonHelper.getDestValue(joInput, "drCode"));
                joInpar.Add("PrscDrName",JsonHelper.getDestValue(joInput, "prscDrName"));
                joInpar.Add("DrProfttlCodg",JsonHelper.getDestValue(joInput, "drProfttlCodg"));
                joInpar.Add("DrProfttlName",JsonHelper.getDestValue(joInput, "drProfttlName"));
                joInpar.Add("MdtrtTime", JsonHelper.getDestValue(joInput, "mdtrtTime"));
                joInpar.Add("DiseCodg",JsonHelper.getDestValue(joInput, "diseCodg"));
                joInpar.Add("DiseName",JsonHelper.getDestValue(joInput, "diseName"));
                joInpar.Add("SpDiseFlag", JsonHelper.getDestValue(joInput, "spDiseFlag"));
                joInpar.Add("MaindiagCode",JsonHelper.getDestValue(joInput, "maindiagCode"));
                joInpar.Add("MaindiagName",JsonHelper.getDestValue(joInput, "maindiagName"));
                // OccurTime is stamped when the record is built, not taken from the prescription
                // time.
                joInpar.Add("OccurTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                // Only these two values come from joOutput, the pre-check reply. HiRxno is stored
                // so the record can later be looked up by the insurance prescription number.
                joInpar.Add("RxTraceCode", JsonHelper.getDestValue(joOutput, "rxTraceCode")); //医保统一二维码处方索引号
                joInpar.Add("HiRxno", JsonHelper.getDestValue(joOutput, "hiRxno")); //因为要通过医保处方编号查询，所以需要保存该值
                
                // Holds Global.user.name, whereas the registration save fills updateUserID with
                // Global.user.ID.
                joInpar.Add("UpdateUserID", Global.user.name);

                string strSeNo = "09010096";
                string strInpar = JsonHelper.setIrisInpar(strSeNo, joInpar).ToString();
                JObject joRtn = invoker.invokeInsuService(strInpar, "插入电子处方上传预核验信息");
                // On failure outParam receives strData from parseIrisRtnValue rather than the
                // whole reply; on success it receives the full reply JSON.
                if (JsonHelper.parseIrisRtnValue(joRtn, out strData) != 0)
                {
                    outParam = strData;
                    return -1;
                }
                else
                {
                    outParam = joRtn.ToString();
                    return 0;
                }
            }
            catch (Exception x)
            {
                // On an exception outParam holds the message with a prefix, and the method returns
                // -1 like a platform refusal.
                outParam = "医保平台插入电子处方上传预核验信息：" + x.Message;
                return -1;
            }
        }
    }
}
