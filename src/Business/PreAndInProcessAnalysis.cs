/*
 * Builds the request body for a rule-check call from a JSON message whose result.patient_dtos
 * array supplies encounter, diagnosis, order and operation data. The constructor parses that
 * message once and keeps the first patient's first-encounter lists in fields. Get3101Inpar nests
 * GetPatient_dtos, which calls GetFsi_encounter_dtos, which in turn pulls the diagnosis, order and
 * operation lists, so the output keeps the patient, encounter, detail shape. Values missing from
 * the Patients argument or from the stored encounter fall back to Global.pat, Global.inf or fixed
 * defaults. A failed order conversion shows a message box and returns null, and each level above
 * passes that null up. setPatientByHisBaseInfo separately fills Global.pat from the HIS patient
 * record.
 */
using System;
using Newtonsoft.Json.Linq;
using DordaVik.Common;
using DordaVik.Helper;
using DordaVik.Variables;
using System.Windows.Forms;

namespace DordaVik.Business
{
    /// <summary>
    /// 智能审核：预前分析和实时调用，由于其调用接口和门诊接口的3101、2201完全一致，因此没有必要再另做一套代码实现
    /// </summary>
    class PreAndInProcessAnalysis
    {
        /// <summary>
        /// Patient list taken from result.patient_dtos; only element 0 is read further.
        /// </summary>
        private JArray patient_dtos;
        /// <summary>
        /// Encounter list of the first patient; GetFsi_encounter_dtos copies its scalar fields from
        /// element 0.
        /// </summary>
        private JArray fsi_encounter_dtos;
        private JArray fsi_diagnose_dtos;
        /// <summary>
        /// Order list of the first encounter; GetFsi__order_dtos rewrites its price fields in
        /// place, so a second call reformats the already formatted values.
        /// </summary>
        private JArray fsi_order_dtos;
        private JArray fsi_operation_dtos;
        /// <summary>
        /// hIS supplies the patient base info in setPatientByHisBaseInfo, and mis converts the
        /// order list in GetFsi__order_dtos.
        /// </summary>
        private HisIrisServices hIS = new HisIrisServices();
        private MIIrisServices mis = new MIIrisServices();

        /// <summary>
        /// Expects JSON holding result.patient_dtos[0].fsi_encounter_dtos[0] with
        /// fsi_diagnose_dtos, fsi_order_dtos and fsi_operation_dtos. A missing key or an empty
        /// array throws here, so no half-filled instance is returned.
        /// </summary>
        public PreAndInProcessAnalysis(string inpar)
        {
            try
            {
                JObject inJSON = JObject.Parse(inpar);
                JObject data = JObject.FromObject(inJSON["result"]);
                patient_dtos = JArray.FromObject(data["patient_dtos"]);
                fsi_encounter_dtos = JArray.FromObject(patient_dtos[0]["fsi_encounter_dtos"]);
                fsi_diagnose_dtos = JArray.FromObject(fsi_encounter_dtos[0]["fsi_diagnose_dtos"]);
                fsi_order_dtos = JArray.FromObject(fsi_encounter_dtos[0]["fsi_order_dtos"]);
                fsi_operation_dtos = JArray.FromObject(fsi_encounter_dtos[0]["fsi_operation_dtos"]);
            }
            catch (Exception exp)
            {
                Global.writeLog("PreAndInProcessAnalysis构造异常：" + exp.Message);
                // Rethrows after logging so the caller still gets the exception with its original
                // stack trace.
                throw;
            }
        }

        /// <summary>
        /// Copies name, birth date, sex, age, nationality and certificate number and type from the
        /// result object of the HIS reply into Global.pat. It returns 0 on success. It returns -1
        /// with msg set to the service text when the call returns nonzero, or to the exception
        /// message when the reply cannot be parsed.
        /// </summary>
        public int setPatientByHisBaseInfo(out string msg)
        {
            string result = string.Empty;
            msg = "";
            try
            {
                if (hIS.GetHisPatBaseInfo(out result) != 0)
                {
                    msg = result;
                    return -1;
                }
                JObject inpar = JObject.Parse(result);
                Global.pat.name = JsonHelper.getDestValue(inpar, "result.patName");
                Global.pat.brdy = JsonHelper.getDestValue(inpar, "result.patBirthdate");
                Global.pat.gend = JsonHelper.getDestValue(inpar, "result.patSex");
                Global.pat.age = JsonHelper.getDestValue(inpar, "result.Age");
                Global.pat.naty = JsonHelper.getDestValue(inpar, "result.naty");
                Global.pat.certNO = JsonHelper.getDestValue(inpar, "result.credNo");
                Global.pat.certType = JsonHelper.getDestValue(inpar, "result.credCode");
                return 0;
            }
            catch (Exception exp)
            {
                msg = exp.Message;
                return -1;
            }
        }
        /// <summary>
        /// Wraps the patient list as {"data": {...}} with a fixed syscode, rule_ids, a generated
        /// task_id and the trigger scenario. It returns null when the nested builders return null
        /// or when an exception occurs, which is shown in a message box.
        /// </summary>
        public JObject Get3101Inpar(string trig_scen, Patients p)
        {
            try
            {
                JObject data = new JObject();
                data.Add("syscode", "YBJK");
                JArray patients = GetPatient_dtos(trig_scen, p);
                if (patients == null) return null;
                data.Add("patient_dtos", patients);
                data.Add("rule_ids", null);
                data.Add("task_id", GetMsgID());
                data.Add("trig_scen", trig_scen);

                JObject inpar = new JObject();
                inpar.Add("data", data);
                return inpar;
            }
            catch (Exception e)
            {
                MessageBox.Show("Get3101Inpar:" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Hospital number followed by an 18-digit local timestamp down to ten-thousandths of a
        /// second. Two calls within the same 0.1 ms therefore produce the same id.
        /// </summary>
        private string GetMsgID()
        {
            return Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
        }

        /// <summary>
        /// Builds a one-element patient array from p. The encounter id falls back to
        /// Global.pat.adm_Dr when p.mdtrtID is null or empty, matching the fallback in
        /// GetFsi_encounter_dtos.
        /// </summary>
        public JArray GetPatient_dtos(string trig_scen, Patients p)
        {
            try
            {
                string mdtrtID = p.mdtrtID;
                if (string.IsNullOrEmpty(mdtrtID))
                {
                    mdtrtID = Global.pat.adm_Dr.ToString();
                }
                JObject patient = new JObject();
                patient.Add("patn_id", p.psn_no);
                patient.Add("patn_name", p.name);

                // Maps the two sex labels to codes "1" and "2". Any other value, such as an
                // already numeric code, passes through unchanged.
                string gend = p.gend;
                if (gend == "男") gend = "1";
                if (gend == "女") gend = "2";

                patient.Add("gend", gend);
                patient.Add("brdy", p.brdy);
                // Only an exactly empty string triggers the fallback, so a null area code stays
                // null. The fallback is assigned into p itself rather than into a local variable.
                if (p.insuplc_admdvs == "") p.insuplc_admdvs = Global.pat.insuplc_admdvs;
                patient.Add("poolarea", p.insuplc_admdvs);
                patient.Add("curr_mdtrt_id", mdtrtID);
                // A null here means the order conversion failed. The null is passed upward instead
                // of producing a patient with no encounters.
                JArray encounters = GetFsi_encounter_dtos(trig_scen, p);
                if (encounters == null) return null;
                patient.Add("fsi_encounter_dtos", encounters);
                patient.Add("fsi_his_data_dto", new JArray());

                JArray patient_dtos = new JArray();
                patient_dtos.Add(patient);
                return patient_dtos;
            }
            catch (Exception e)
            {
                MessageBox.Show("GetPatient_dtos:" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds one encounter from element 0 of the stored encounter list plus hospital identity
        /// from Global.inf. Most fields are copied verbatim by key, and defaults are applied where
        /// the stored value is empty.
        /// </summary>
        public JArray GetFsi_encounter_dtos(string trig_scen, Patients p)
        {
            try
            {
                JObject tmp = JObject.FromObject(fsi_encounter_dtos[0]);
                JObject encounter = new JObject();
                string mdtrtID = p.mdtrtID;
                if (string.IsNullOrEmpty(mdtrtID)) mdtrtID = Global.pat.adm_Dr.ToString();

                encounter.Add("mdtrt_id", mdtrtID);
                encounter.Add("medins_id", Global.inf.hospitalNO);
                encounter.Add("medins_name", Global.inf.hospitalName);
                encounter.Add("medins_admdvs", Global.inf.areaCode);
                // Institution type and level are fixed literals, not read from tmp or Global.inf.
                encounter.Add("medins_type", "A512");
                encounter.Add("medins_lv", "04");
                encounter.Add("wardarea_codg", JsonHelper.getDestValue(tmp, "wardarea_codg"));
                encounter.Add("wardno", JsonHelper.getDestValue(tmp, "wardno"));
                encounter.Add("bedno", JsonHelper.getDestValue(tmp, "bedno"));
                encounter.Add("adm_date", JsonHelper.getDestValue(tmp, "adm_date"));
                encounter.Add("dscg_date", JsonHelper.getDestValue(tmp, "dscg_date"));
                encounter.Add("dscg_main_dise_codg", JsonHelper.getDestValue(tmp, "dscg_main_dise_codg"));
                encounter.Add("dscg_main_dise_name", JsonHelper.getDestValue(tmp, "dscg_main_dise_name"));
                // Diagnoses are the constructor's stored list, with no transformation.
                encounter.Add("fsi_diagnose_dtos", GetFsi_diagnose__dtos(trig_scen, p));
                encounter.Add("dr_codg", JsonHelper.getDestValue(tmp, "dr_codg"));
                encounter.Add("adm_dept_codg", JsonHelper.getDestValue(tmp, "adm_dept_codg"));
                encounter.Add("adm_dept_name", JsonHelper.getDestValue(tmp, "adm_dept_name"));
                encounter.Add("dscg_dept_codg", JsonHelper.getDestValue(tmp, "dscg_dept_codg"));
                encounter.Add("dscg_dept_name", JsonHelper.getDestValue(tmp, "dscg_dept_name"));
                encounter.Add("med_mdtrt_type", JsonHelper.getDestValue(tmp, "med_mdtrt_type"));
                // An empty or missing med_type falls back to Global.pat.medType.
                string med_type = JsonHelper.getDestValue(tmp, "med_type");
                if (string.IsNullOrEmpty(med_type))
                {
                    med_type = Global.pat.medType;
                }
                encounter.Add("med_type", med_type);
                // The order builder is the only nested call whose null aborts the encounter.
                JArray orders = GetFsi__order_dtos(trig_scen, p);
                if (orders == null) return null;
                encounter.Add("fsi_order_dtos", orders);
                string matn_stas = JsonHelper.getDestValue(tmp, "matn_stas");
                // Maternity status defaults to "0" when absent or empty.
                if (string.IsNullOrEmpty(matn_stas)) matn_stas = "0";
                encounter.Add("matn_stas", matn_stas);
                encounter.Add("medfee_sumamt", JsonHelper.getDestValue(tmp, "medfee_sumamt"));
                encounter.Add("ownpay_amt", JsonHelper.getDestValue(tmp, "ownpay_amt"));
                encounter.Add("selfpay_amt", JsonHelper.getDestValue(tmp, "selfpay_amt"));
                encounter.Add("acct_payamt", JsonHelper.getDestValue(tmp, "acct_payamt"));
                encounter.Add("ma_amt", JsonHelper.getDestValue(tmp, "ma_amt"));
                encounter.Add("hifp_payamt", JsonHelper.getDestValue(tmp, "hifp_payamt"));
                encounter.Add("setl_totlnum", JsonHelper.getDestValue(tmp, "setl_totlnum"));
                string insutype = JsonHelper.getDestValue(tmp, "insutype");
                // Unlike med_type, only an exactly empty string falls back here, so a null
                // insutype is kept.
                if (insutype == "") insutype = Global.pat.insuType;
                    encounter.Add("insutype", insutype);
                string reim_flag = JsonHelper.getDestValue(tmp, "reim_flag");
                if (string.IsNullOrEmpty(reim_flag))
                {
                    // Reimbursement flag defaults to "1".
                    reim_flag = "1";
                }
                encounter.Add("reim_flag", reim_flag);
                string outsetlFlag = JsonHelper.getDestValue(tmp, "out_setl_flag");
                if (string.IsNullOrEmpty(outsetlFlag))
                {
                    // When the stored flag is absent, Utils.isOtherCityPatient decides it: true
                    // gives "1" and false gives "0".
                    outsetlFlag = Common.Utils.isOtherCityPatient() ? "1" : "0";
                }
                encounter.Add("out_setl_flag", outsetlFlag);//是否属于异地就医
                encounter.Add("fsi_operation_dtos", GetFsi__operation__dtos(trig_scen, p));

                JArray encounter_dtos = new JArray();
                encounter_dtos.Add(encounter);
                return encounter_dtos;
            }
            catch (Exception e)
            {
                MessageBox.Show("GetPatient_dtos:" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the diagnosis list captured in the constructor as it is.
        /// </summary>
        public JArray GetFsi_diagnose__dtos(string trig_scen, Patients p)
        {
            try
            {
                return fsi_diagnose_dtos;
            }
            catch (Exception e)
            {
                MessageBox.Show("GetPatient_dtos:" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the operation list captured in the constructor as it is.
        /// </summary>
        public JArray GetFsi__operation__dtos(string trig_scen, Patients p)
        {
            try
            {
                return fsi_operation_dtos;
            }
            catch (Exception e)
            {
                MessageBox.Show("GetPatient_dtos:" + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Normalises each order's pric to two decimals, copies that into hilist_pric, then sends
        /// the whole list to mis.convertFsiOrderDtos and returns the data array of its JSON reply.
        /// A nonzero service return or any exception shows a message box and yields null.
        /// </summary>
        public JArray GetFsi__order_dtos(string trig_scen, Patients p)
        {
            string result = "";
            try
            {
                //专门做格式化前的数据处理，否则会导致最终价格坐标不符
                for (int i = 0; i < fsi_order_dtos.Count; i++)
                {
                    // decimal.Parse uses the current culture and throws on a missing or
                    // non-numeric pric, which abandons the whole list through the catch. For
                    // example, 12.5 becomes "12.50" and 7 becomes "7.00".
                    decimal price = decimal.Parse(fsi_order_dtos[i]["pric"].ToString());
                    fsi_order_dtos[i]["pric"] = price.ToString("#0.00");
                    // hilist_pric is overwritten with the same formatted price, whatever value it
                    // held before.
                    fsi_order_dtos[i]["hilist_pric"] = price.ToString("#0.00");
                }
                if (mis.convertFsiOrderDtos(fsi_order_dtos, out result) != 0)
                {
                    MessageBox.Show("GetFsi__order_dtos:" + result);
                    return null;
                }
                JObject inJSON = JObject.Parse(result);
                // A reply without a data key throws here and also ends in the catch with null.
                return JArray.FromObject(inJSON["data"]);
            }
            catch (Exception e)
            {
                MessageBox.Show("GetFsi__order_dtos:" + e.Message);
                return null;
            }
        }
    }
}
