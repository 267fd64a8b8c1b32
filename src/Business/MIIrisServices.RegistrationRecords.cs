/*
 * Stores a medical-insurance registration record, inpatient or outpatient, by gathering fields
 * from the registration request and reply JSON and from the shared Global patient, user, interface
 * and event state, then sending them to the IRIS service under code 09010044. Both methods follow
 * the same path: unwrap the request objects, copy values into a flat JObject by dotted path with
 * JsonHelper.getDestValue, wrap it with setIrisInpar, call the invoker, and read the result with
 * parseIrisRtnValue. Global.inf, Global.pat, Global.user and Global.curEvt are read when the
 * method runs, so they must already describe the current patient and event.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Common;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Security.Cryptography;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// Inpatient variant: clinical fields come from input.mdtrtinfo of the unwrapped request,
        /// and the insurance registration id from output.result.mdtrt_id of joRegOut. Returns 0
        /// when the service reports success and -1 on a failure code or any exception.
        /// </summary>
        public int saveInpatRegisterInfo(JObject joRegInOld, JObject joRegOut, out string outParam)
        {
            JObject joTmp = new JObject();
            string sErr = "";
            try
            {
                // Only the request is unwrapped; joRegOut is read as passed, so regstate,
                // validflag and type are looked up at its top level rather than under output.
                JObject joRegIn = Utils.removeWrapper(joRegInOld);

                //入参基本信息
                joTmp.Add("HospitalDr", Global.inf.hospitalDr);
                joTmp.Add("InterfaceDr", Global.inf.interfaceDr);
                joTmp.Add("AdmDr", Global.pat.adm_Dr);
                joTmp.Add("PatientName", Global.pat.name);
                joTmp.Add("PersonalNO", Global.pat.psn_no);
                joTmp.Add("InsuRegID", JsonHelper.getDestValue(joRegOut, "output.result.mdtrt_id"));

                //入参登记信息
                joTmp.Add("RegDate", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.begntime"));
                joTmp.Add("InsuType", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.insutype"));
                joTmp.Add("CertificateType", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.mdtrt_cert_type"));
                joTmp.Add("CertificateNO", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.mdtrt_cert_no"));
                joTmp.Add("MedicalType", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.med_type"));
                joTmp.Add("AttendDoctorNO", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.atddr_no"));
                joTmp.Add("ChiefPhyDocName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.chfpdr_name"));
                joTmp.Add("AdmInDiagDesc", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.adm_diag_dscr"));
                joTmp.Add("AdmInDepCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.adm_dept_codg"));
                joTmp.Add("AdmInDepName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.adm_dept_name"));
                joTmp.Add("AdmBed", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.adm_bed"));
                joTmp.Add("MainDiagCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dscg_maindiag_code"));
                joTmp.Add("MainDiagName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dscg_maindiag_name"));
                joTmp.Add("MainConditionDesc", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.main_cond_dscr"));
                joTmp.Add("DiseasecCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dise_codg"));
                joTmp.Add("DiseasecName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dise_name"));
                joTmp.Add("OperationCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.oprn_oprt_code"));
                joTmp.Add("OperationName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.oprn_oprt_name"));
                joTmp.Add("DiseasecTypeCode", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.dise_type_code"));
                joTmp.Add("InsuranceAreaCode", Global.pat.insuplc_admdvs);
                joTmp.Add("TreatmentAreaCode", Global.pat.mdtrtarea_admvs);
                // These three values are read from the reply object, not the request, so the
                // caller must have put them on joRegOut before calling.
                joTmp.Add("RegState", JsonHelper.getDestValue(joRegOut, "regstate"));
                joTmp.Add("ValidFlag", JsonHelper.getDestValue(joRegOut, "validflag"));
                joTmp.Add("Type", JsonHelper.getDestValue(joRegOut, "type"));
                joTmp.Add("updateUserID", Global.user.ID);
                joTmp.Add("MSGID", Global.curEvt.msgid);
                // The time is local clock time in 24-hour form with no zone, taken when the record
                // is built, not when the registration began (RegDate holds that).
                joTmp.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joTmp.Add("ConerName", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.coner_name"));
                joTmp.Add("Tel", JsonHelper.getDestValue(joRegIn, "input.mdtrtinfo.tel"));
                joTmp.Add("ExpContent", Global.pat.ExpContent);

                //调用住院登记接口
                string sCode = "09010044";
                // setIrisInpar pairs the service code with the record, and the result is
                // serialized to the string the invoker sends.
                string inpar = JsonHelper.setIrisInpar(sCode, joTmp).ToString();
                JObject joResult = this.invoker.invokeInsuService(inpar, "新增住院登记信息");

                // A return value of 0 means success; sErr receives the parsed message, but the
                // caller gets the whole reply through outParam instead.
                int ret = JsonHelper.parseIrisRtnValue(joResult, out sErr);

                // Both branches hand back the full service reply, so the caller can read its
                // details; only the return code tells success from failure.
                if (ret != 0)
                {
                    outParam = joResult.ToString();
                    return -1;
                }
                else
                {
                    outParam = joResult.ToString();
                    return 0;
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from the invoker or a missing Global object, is
                // turned into -1 with the message prefixed, so no exception reaches the caller.
                outParam = "保存住院登记信息异常：" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// Outpatient variant: merges two requests and one reply. Dates, certificate, doctor and
        /// department come from input.data of the 2201 request, medical type, condition and disease
        /// from input.mdtrtinfo of the 2203 request, and the registration id from
        /// output.data.mdtrt_id of the 2201 reply.
        /// </summary>
        public int saveOutpatRegisterInfo(JObject jo2201InparOld, JObject jo2201Rtn, JObject jo2203InparOld, out string outParam)
        {
            JObject joTmp = new JObject();
            string sErr = "";
            try
            {
                JObject jo2201Inpar = Utils.removeWrapper(jo2201InparOld);
                JObject jo2203Inpar = Utils.removeWrapper(jo2203InparOld);

                //入参基本信息
                joTmp.Add("HospitalDr", Global.inf.hospitalDr);
                joTmp.Add("InterfaceDr", Global.inf.interfaceDr);
                joTmp.Add("AdmDr", Global.pat.adm_Dr);
                joTmp.Add("PatientName", Global.pat.name);
                joTmp.Add("PersonalNO", Global.pat.psn_no);
                joTmp.Add("InsuRegID", JsonHelper.getDestValue(jo2201Rtn, "output.data.mdtrt_id"));

                //入参登记信息
                joTmp.Add("RegDate", JsonHelper.getDestValue(jo2201Inpar, "input.data.begntime"));
                joTmp.Add("InsuType", JsonHelper.getDestValue(jo2201Inpar, "input.data.insutype"));
                joTmp.Add("CertificateType", JsonHelper.getDestValue(jo2201Inpar, "input.data.mdtrt_cert_type"));
                joTmp.Add("CertificateNO", JsonHelper.getDestValue(jo2201Inpar, "input.data.mdtrt_cert_no"));
                joTmp.Add("MedicalType", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.med_type"));
                joTmp.Add("AttendDoctorNO", JsonHelper.getDestValue(jo2201Inpar, "input.data.atddr_no"));
                joTmp.Add("ChiefPhyDocName", JsonHelper.getDestValue(jo2201Inpar, "input.data.dr_name"));
                // AdmInDiagDesc and MainConditionDesc below both take main_cond_dscr, because this
                // request set has no separate admission diagnosis field.
                joTmp.Add("AdmInDiagDesc", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.main_cond_dscr"));
                joTmp.Add("AdmInDepCode", JsonHelper.getDestValue(jo2201Inpar, "input.data.dept_code"));
                joTmp.Add("AdmInDepName", JsonHelper.getDestValue(jo2201Inpar, "input.data.dept_name"));
                // Bed, main diagnosis, operation and disease type are fixed values, not read from
                // the inputs; the main diagnosis pair is a single space, and the others are empty
                // strings.
                joTmp.Add("AdmBed", "");
                joTmp.Add("MainDiagCode", " ");
                joTmp.Add("MainDiagName", " ");
                joTmp.Add("MainConditionDesc", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.main_cond_dscr"));
                joTmp.Add("DiseasecCode", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.dise_codg"));
                joTmp.Add("DiseasecName", JsonHelper.getDestValue(jo2203Inpar, "input.mdtrtinfo.dise_name"));
                joTmp.Add("OperationCode", "");
                joTmp.Add("OperationName", "");
                joTmp.Add("DiseasecTypeCode", "");
                joTmp.Add("InsuranceAreaCode", Global.pat.insuplc_admdvs);
                joTmp.Add("TreatmentAreaCode", Global.pat.mdtrtarea_admvs);
                joTmp.Add("RegState", JsonHelper.getDestValue(jo2201Rtn, "regstate"));
                joTmp.Add("ValidFlag", JsonHelper.getDestValue(jo2201Rtn, "validflag"));
                joTmp.Add("Type", JsonHelper.getDestValue(jo2201Rtn, "type"));
                joTmp.Add("updateUserID", Global.user.ID);
                // The key here is lowercase msgid, while the inpatient record uses MSGID; JObject
                // keys are case-sensitive, so the two records name this field differently. The
                // outpatient record also leaves out ConerName and Tel.
                joTmp.Add("msgid", Global.curEvt.msgid);
                joTmp.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joTmp.Add("ExpContent", Global.pat.ExpContent);

                //调用门诊登记接口
                string sCode = "09010044";
                string inpar = JsonHelper.setIrisInpar(sCode, joTmp).ToString();
                JObject joResult = this.invoker.invokeInsuService(inpar, "新增门诊登记信息");

                int ret = JsonHelper.parseIrisRtnValue(joResult, out sErr);

                if (ret != 0)
                {
                    outParam = joResult.ToString();
                    return -1;
                }
                else
                {
                    outParam = joResult.ToString();
                    return 0;
                }
            }
            catch (Exception e)
            {
                // Any exception produces -1 with a message prefix specific to outpatient
                // registration, so the caller can tell which save failed.
                outParam = "保存门诊登记信息异常：" + e.Message;
                return -1;
            }
        }
    }
}
