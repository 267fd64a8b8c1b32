/*
 * Looks up a patient's unsettled prescriptions and registers insurance visits for prescription
 * circulation. The read-card handler asks HIS for visits in the chosen date window and binds them
 * to a grid. It then takes the doctor, department, prescription number and admission ID from the
 * first row, and loads that prescription's fee lines into a second grid. The HIS helpers build a
 * JObject request, check the reply with parseIrisRtnValue, treat an empty rows array as failure,
 * and return 0 or -1 with the message in a ref string. Card reading and outpatient registration
 * chain hBus, center services 2201 and 2203, mIS and HIS, writing into Global.pat along the way.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class PrescriptionCirculation : Form
    {
        //读卡
        private void btnReadCard_Click(object sender, EventArgs e)
        {
            // Only an empty box is rejected; whitespace passes through to the HIS query.
            if (tb_CertNo.Text == "")
            {
                MessageBox.Show("请先输入患者身份证号进行查找患者未结算处方信息！");
                return;
            }
            // Both grids are cleared before any query, so an early return leaves no rows from the
            // previous patient on screen.
            dgv_HISRegInfo.DataSource = null;
            dgv_PrescriptionInfo.DataSource = null;
            CertNo = tb_CertNo.Text;
            Global.pat.certNO = tb_CertNo.Text;
            //HIS对接查询患者在窗口时间段内的就诊信息
            string errMsg = "";
            DataTable dtsfLoad = null;
            // The date pickers' displayed text is sent as-is, so the HIS side receives whatever
            // format the controls show.
            int iRet = GetHISRegInfo(dtST.Text, dtED.Text, Global.pat.certNO, ref errMsg, ref dtsfLoad);
            if (iRet != 0)
            {
                MessageBox.Show(errMsg);
                return;
            }
            dgv_HISRegInfo.DataSource = dtsfLoad;
            // Only the first returned visit is used even when several match. Rows[0] exists here
            // because GetHISRegInfo returns -1 when rows is "[]".
            presAdmDoc = dgv_HISRegInfo.Rows[0].Cells["doc"].Value.ToString();
            presAdmLoc = dgv_HISRegInfo.Rows[0].Cells["loc"].Value.ToString();
            presNo = dgv_HISRegInfo.Rows[0].Cells["prescNo"].Value.ToString();
            presAdmID = dgv_HISRegInfo.Rows[0].Cells["admID"].Value.ToString();
            // Int32.Parse throws a FormatException if admID is not numeric, and nothing in this
            // handler catches it.
            Global.pat.adm_Dr = Int32.Parse(presAdmID);
            // A visit without a prescription number stops here, leaving the prescription grid
            // empty.
            if (presNo == "") return;

            //HIS对接查询处方详细信息
            DataTable dtPres = null;
            iRet = GetHISPrescFeeInfo(presNo, ref errMsg, ref dtPres);
            if (iRet != 0)
            {
                MessageBox.Show(errMsg);
                return;
            }
            dgv_PrescriptionInfo.DataSource = dtPres;
        }
        //HIS对接查询患者在窗口时间段内的就诊信息
        private int GetHISRegInfo(string dtST, string dtED, string PatInfo, ref string errMsg, ref DataTable DT)
        {
            JObject inParam = new JObject();
            inParam.Add("stDate", dtST);
            inParam.Add("endDate", dtED);
            inParam.Add("patInfo", PatInfo);
            JObject jObj = (Newtonsoft.Json.Linq.JObject)this.hIS.GetHISRegInfo(inParam);
            int iRet = JsonHelper.parseIrisRtnValue(jObj, out errMsg);
            if (iRet != 0)
            {
                errMsg = "获取HIS患者就诊信息失败，请联系管理员！" + errMsg;
                return -1;
            }
            // The rows array is compared by its serialized text, so only an exactly empty array
            // counts as no result.
            if (jObj["result"]["rows"].ToString() == "[]")
            {
                errMsg = "查询HIS就诊信息结果为空！";
                return -1;
            }
            // Newtonsoft's DataTable conversion takes its columns from the row objects, so each
            // JSON property becomes a grid column.
            DT = (DataTable)jObj["result"]["rows"].ToObject(typeof(DataTable));
            return 0;
        }
        //查询处方详细信息
        private int GetHISPrescFeeInfo(string PrescNo, ref string errMsg, ref DataTable DT)
        {
            JObject inParam = new JObject();
            inParam.Add("prescNo", PrescNo);
            JObject jObj = (Newtonsoft.Json.Linq.JObject)this.hIS.GetHISPrescFeeInfo(inParam);
            // Same pattern as GetHISRegInfo: a non-zero return prefixes the HIS error text, and an
            // empty rows array is reported as its own message.
            int iRet = JsonHelper.parseIrisRtnValue(jObj, out errMsg);
            if (iRet != 0)
            {
                errMsg = "获取HIS患者处方信息失败，请联系管理员！" + errMsg;
                return -1;
            }
            if (jObj["result"]["rows"].ToString() == "[]")
            {
                errMsg = "查询HIS处方信息结果为空！";
                return -1;
            }
            DT = (DataTable)jObj["result"]["rows"].ToObject(typeof(DataTable));
            return 0;
        }
        //获取处方流转预核验数据
        private int GetPreVerificationInput(string AdmID, string prescNo, ref string outParam)
        {
            JObject inParam = new JObject();
            inParam.Add("prescNo", prescNo);
            inParam.Add("admID", AdmID);
            JObject jObj = (Newtonsoft.Json.Linq.JObject)this.hIS.GetPreVerificationData(inParam);
            // outParam carries the parse error on failure. On success it is overwritten with the
            // first params element.
            int iRet = JsonHelper.parseIrisRtnValue(jObj, out outParam);
            if (iRet != 0)
            {
                outParam = "获取处方流传预核验数据失败，请联系管理员！" + outParam;
                return -1;
            }
            // This reply is checked under dllinput.params rather than result.rows.
            if (jObj["dllinput"]["params"].ToString() == "[]")
            {
                outParam = "获取处方流传预核验数据结果为空！";
                return -1;
            }
            // Only params[0] is returned as JSON text; any further elements are ignored.
            JObject dllInput = Newtonsoft.Json.Linq.JObject.Parse(jObj["dllinput"].ToString());
            JArray paramList = (Newtonsoft.Json.Linq.JArray)dllInput["params"];
            outParam = paramList[0].ToString();
            return 0;
        }
        //医保读卡
        private int GetPersonInfo(ref string OutParam)
        {
            // The three steps depend on their order. readCard fills the ReadCardOutParam field,
            // showPatInfo turns it into the patInfo field, and that result is then written to the
            // global patient.
            int iRet = this.hBus.readCard(out ReadCardOutParam);
            if (iRet != 0)
            {
                OutParam = JsonHelper.setExceptionJson(-100, "【医保电子处方流转业务】读卡失败！", ReadCardOutParam).ToString();
                return -1;
            }
            iRet = hBus.showPatInfo(ReadCardOutParam, out patInfo);
            if (iRet != 0)
            {
                // On this path patInfo holds the failure text from showPatInfo rather than patient
                // data.
                OutParam = "【医保电子处方流转业务】读卡成功，展示患者信息界面失败：" + patInfo;
                return -1;
            }
            string errMsg;
            iRet = this.hBus.setGlobalPatAfaterShowPatInfo(patInfo, out errMsg);//全局设置，基本信息
            if (iRet != 0)
            {
                OutParam = JsonHelper.setExceptionJson(-1, "setGlobalPatAfaterShowPatInfo", errMsg).ToString();
                return -1;
            }
            OutParam = patInfo;
            return 0;
        }
        #region  门诊挂号登记
        /// <summary>
        /// Registers an outpatient visit with the center (2201), then saves it to mIS and HIS, then
        /// uploads visit details (2203). Each step runs only if the previous one returned 0. A
        /// failure after 2201 leaves the center registration in place, and the returned messages
        /// say which later step failed.
        /// </summary>
        private int MedInsuRegisterAndVisitUpload(string patInfo, out string MdtrtID, out string Msg)
        {
            MdtrtID = "";
            Msg = "";
            try
            {
                String errMsg;
                int iRet = this.hBus.setGlobalPatAfaterShowPatInfo(patInfo, out errMsg);//全局设置
                if (iRet != 0)
                {
                    Msg = JsonHelper.setExceptionJson(-1, "setGlobalPatAfaterShowPatInfo", errMsg).ToString();
                    return -1;
                }
                String resultParameter;
                iRet = this.hBus.showOutPatRegisterForm(out resultParameter);
                if (iRet != 0)
                {
                    Msg = JsonHelper.setExceptionJson(-1, "显示登记面板", resultParameter).ToString();
                    return -1;
                }
                JObject inParam_plain;
                JObject inParam;
                // The "data" part is parsed twice into separate objects, so setCenterInpar and
                // setCenterInpar_plain each wrap their own copy.
                JObject jReg = Newtonsoft.Json.Linq.JObject.Parse(resultParameter);
                inParam_plain = Newtonsoft.Json.Linq.JObject.Parse(JsonHelper.getDestProperty(jReg, "data"));
                inParam = Newtonsoft.Json.Linq.JObject.Parse(JsonHelper.getDestProperty(jReg, "data"));
                inParam = JObject.Parse(JsonHelper.setCenterInpar("2201", inParam));
                inParam_plain = JObject.Parse(JsonHelper.setCenterInpar_plain("2201", inParam_plain));
                JObject mdtrtinfo = new JObject();
                JObject mdtrtinfo_plain = new JObject();
                // The mdtrtinfo object and diseinfo array are taken from the registration form's
                // result and held until the center assigns mdtrt_id.
                mdtrtinfo.Add("mdtrtinfo", JObject.Parse(JsonHelper.getDestValue(jReg, "mdtrtinfo")));
                mdtrtinfo.Add("diseinfo", JArray.Parse(JsonHelper.getDestValue(jReg, "diseinfo")));

                JObject outParam = invoker.invokeCenterService("2201", inParam);
                iRet = JsonHelper.parseCenterRtnValue(outParam, out errMsg);
                if (iRet != 0)
                {
                    Msg = JsonHelper.setExceptionJson(-1, "医保挂号失败", errMsg).ToString();
                    return -1;
                }
                // mdtrt_id exists only after 2201 succeeds. It is stored globally and patched into
                // mdtrtinfo before the 2203 input is built.
                MdtrtID = JsonHelper.getDestValue(outParam, "output.data.mdtrt_id");
                Global.pat.mdtrtID = MdtrtID;
                // The return code is not checked, and resultParameter is reused afterwards for the
                // HIS reply.
                this.hBus.insertPatCurInsuInfo(patInfo, out resultParameter);
                mdtrtinfo["mdtrtinfo"]["mdtrt_id"] = MdtrtID;
                mdtrtinfo_plain = JObject.Parse(JsonHelper.setCenterInpar_plain("2203", mdtrtinfo));
                mdtrtinfo = JObject.Parse(JsonHelper.setCenterInpar("2203", mdtrtinfo));
                // These three flags are appended to the 2201 center response, which mIS then saves
                // along with the plain inputs.
                outParam.Add("validflag", 1);
                outParam.Add("regstate", 1);
                outParam.Add("type", 6);
                Global.writeLog(inParam_plain.ToString());
                iRet = this.mIS.saveOutpatRegisterInfoPresCiru(inParam_plain, outParam, mdtrtinfo_plain, out errMsg);
                if (iRet != 0)
                {
                    Msg = JsonHelper.setExceptionJson(-1, "中心登记成功但医保平台保存失败，请联系管理员！", errMsg).ToString();
                    return -1;
                }
                // HIS receives the plain 2203 payload, not the wrapped one that is sent to the
                // center.
                iRet = this.hIS.returnRegisterInfo(mdtrtinfo_plain, MdtrtID, out resultParameter);
                if (iRet != 0)
                {
                    Msg = JsonHelper.setExceptionJson(-1, "HIS平台保存登记信息", resultParameter).ToString();
                    return -1;
                }
                //上传就诊信息
                JObject outParam2 = invoker.invokeCenterService("2203", mdtrtinfo);
                iRet = JsonHelper.parseCenterRtnValue(outParam2, out errMsg);
                if (iRet != 0)
                {
                    Msg = JsonHelper.setExceptionJson(-1, "门诊就诊信息上传", errMsg).ToString();
                    return -1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                Msg = JsonHelper.setExceptionJson(-1, "医保门诊挂号和就诊信息上传异常", ex.Message).ToString();
                return -1;
            }
        }
        #endregion 门诊挂号登记
        /// <summary>
        /// 获取处方流转参数
        /// </summary>
        private Newtonsoft.Json.Linq.JObject MontageElcSignParam(string sInput)
        {
            // Maps PascalCase keys from the pre-verification data to the camelCase fields for
            // signing. Hospital name and code come from Global.inf, and the pharmacist
            // qualification and certificate fields are sent as empty strings.
            Newtonsoft.Json.Linq.JObject input = Newtonsoft.Json.Linq.JObject.Parse(sInput);
            Newtonsoft.Json.Linq.JObject paraObj = new JObject();
            paraObj.Add("rxTraceCode", JsonHelper.getDestValue(input, "RxTraceCode"));//电子处方编号
            paraObj.Add("hiRxno", JsonHelper.getDestValue(input, "HiRxno"));//医保电子处方编号
            paraObj.Add("mdtrtId", JsonHelper.getDestValue(input, "MdtrtID"));//就诊ID
            paraObj.Add("patnName", JsonHelper.getDestValue(input, "PatnName"));//参保人姓名
            paraObj.Add("psnCertType", JsonHelper.getDestValue(input, "PsnCertType"));//人员证件类型
            paraObj.Add("certno", JsonHelper.getDestValue(input, "Certno"));//证件号码
            paraObj.Add("fixmedinsName", Global.inf.hospitalName);//医疗机构名称
            paraObj.Add("fixmedinsCode", Global.inf.hospitalNO);//医疗机构代码
            paraObj.Add("drCode", JsonHelper.getDestValue(input, "DrCode"));//经办医师编码
            paraObj.Add("prscDrName", JsonHelper.getDestValue(input, "PrscDrName"));//经办医师姓名
            paraObj.Add("pharDeptName", JsonHelper.getDestValue(input, "PharDeptName"));//开方科室名称
            paraObj.Add("pharDeptCode", JsonHelper.getDestValue(input, "PharDeptCode"));//开方科室编码
            paraObj.Add("pharProfttlCodg", "");//药师执业药师编码
            paraObj.Add("pharProfttlName", "");//药师执业药师姓名
            paraObj.Add("pharCode", JsonHelper.getDestValue(input, "PharCode"));//药师编码
            paraObj.Add("pharCertType", "");//药师证件类型
            paraObj.Add("pharCertno", "");//药师证件号码
            paraObj.Add("pharName", JsonHelper.getDestValue(input, "PharName"));//药师姓名
            paraObj.Add("pharPracCertNo", "");//药师执业证书编码
            paraObj.Add("pharChkTime", JsonHelper.getDestValue(input, "PharChkTime"));//药师审核时间
            Global.writeLog("原始待签名处方信息：" + paraObj.ToString());

            // Two side effects follow: the HospRxno field is set, and Global.pat.mdtrtID is
            // overwritten with the MdtrtID from the input.
            HospRxno = JsonHelper.getDestValue(input, "HospRxno");
            Global.pat.mdtrtID = JsonHelper.getDestValue(input, "MdtrtID");
            return paraObj;
        }
    }
}
