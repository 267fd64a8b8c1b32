/*
 * Runs the insurance lookup and registration steps of the prescription-circulation form. Each
 * query handler builds a JSON request and sends it through invoker under a transaction code. It
 * checks the reply with a JsonHelper parser, SM-decrypts the encData field using the app id and
 * secret key in Global.inf.PresCir, and binds the JSON arrays to grids as DataTables. The
 * registration helpers read the card and upload the visit, cancel an insurance registration with
 * 2202, or fetch the newest registration row by SQL through service 09010062. The upload recorder
 * reads the form's presNo and writes hiRxno, which it shares with the rest of the class.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

using Newtonsoft.Json.Linq;

using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using SM2Crypto.Lib;
using Sunny.UI;


namespace DordaVik.Forms
{
    public partial class PrescriptionCirculation : Form
    {
        /// <summary>
        /// 4.4处方信息查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_InsuQuery_Click(object sender, EventArgs e)
        {
            // All four result grids are cleared before any check, so a failed or aborted query
            // leaves them empty instead of showing the previous prescription.
            dgv_Main_tb.DataSource = null;
            dgv_DetlList_tb.DataSource = null;
            dgv_Otpinfo_tb.DataSource = null;
            dgv_DiseList_tb.DataSource = null;

            // The 7105 request is built from the row chosen in the pre-check grid, so that grid
            // must be filled and have a current row.
            if (dgv_PresPreChekInfo.DataSource == null || dgv_PresPreChekInfo.CurrentRow == null)
            {
                MessageBox.Show("请先查询电子处方预核验信息！");
                return;
            }
            string outep;
            // Goes from the grid row to its DataRowView and then to the row's index in the bound
            // DataTable. The lookup therefore follows the table's row order even when the grid
            // shows rows in a different order. It assumes DataSource is a DataTable.
            int i = ((DataTable)dgv_PresPreChekInfo.DataSource).Rows.IndexOf(((DataRowView)dgv_PresPreChekInfo.CurrentRow.DataBoundItem).Row);
            DataTable dt = (DataTable)(dgv_PresPreChekInfo.DataSource);
            JObject input7105 = new JObject();
            input7105.Add("fixmedinsCode", Global.inf.hospitalNO);
            input7105.Add("hiRxno", dt.Rows[i]["HiRxno"].ToString());
            input7105.Add("mdtrtId", dt.Rows[i]["MdtrtId"].ToString());
            // The token is always sent empty and the certificate type as 01; only the prescription
            // number, visit id, name and certificate number come from the selected row.
            input7105.Add("ecToken", "");
            input7105.Add("psnName", dt.Rows[i]["PatnName"].ToString());
            input7105.Add("psnCertType", "01");
            input7105.Add("certno", dt.Rows[i]["Certno"].ToString());

            // setCenterInparPresCirNew wraps the body for the centre. A nonzero result from
            // parseCenterRtnValuePresCir means failure, and the reason is returned in outep.
            JObject retObj = invoker.invokeCenterServicePresCir("7105", JsonHelper.setCenterInparPresCirNew(input7105));
            if (JsonHelper.parseCenterRtnValuePresCir(retObj, out outep) != 0)
            {
                MessageBox.Show("【7105】电子处方信息查询失败" + outep);
            }
            else
            {
                // The payload arrives encrypted in encData. It is decrypted, written to the log as
                // plain text, and then parsed into a JObject.
                JValue encData = (JValue)retObj.GetValue("encData");

                string enPatientStr = encData.ToString();
                string decPatientStr = SMUtil.decrypt(enPatientStr, Global.inf.PresCir.appid, Global.inf.PresCir.secretKey);
                Global.writeLog(decPatientStr);
                var berDt = (JObject)JsonConvert.DeserializeObject(decPatientStr);

                // rxOtpinfo is read as a single object. Putting it in a one-element array under
                // rxOtpinfoList lets ToObject turn it into a one-row DataTable.
                var berArray = new JArray();
                berArray.Add(JObject.Parse(JsonHelper.getDestValue(berDt, "rxOtpinfo")));
                JObject rootPatJsonMain = new JObject();
                rootPatJsonMain.Add("rxOtpinfoList", berArray);

                // Thirteen top-level header fields are copied into one object. That object is
                // wrapped in a one-element array below, so the main grid shows exactly one row
                // with these columns.
                var resultJsonSub = new JObject();

                resultJsonSub.Add("fixmedinsCode", JsonHelper.getDestValue(berDt, "fixmedinsCode"));
                resultJsonSub.Add("fixmedinsName", JsonHelper.getDestValue(berDt, "fixmedinsName"));
                resultJsonSub.Add("hiRxno", JsonHelper.getDestValue(berDt, "hiRxno"));
                resultJsonSub.Add("longRxFlag", JsonHelper.getDestValue(berDt, "longRxFlag"));
                resultJsonSub.Add("prscTime", JsonHelper.getDestValue(berDt, "prscTime"));
                resultJsonSub.Add("rxStasCodg", JsonHelper.getDestValue(berDt, "rxStasCodg"));
                resultJsonSub.Add("rxStasName", JsonHelper.getDestValue(berDt, "rxStasName"));
                resultJsonSub.Add("rxTypeCode", JsonHelper.getDestValue(berDt, "rxTypeCode"));
                resultJsonSub.Add("rxTypeName", JsonHelper.getDestValue(berDt, "rxTypeName"));
                resultJsonSub.Add("rxUsedStasCodg", JsonHelper.getDestValue(berDt, "rxUsedStasCodg"));
                resultJsonSub.Add("rxUsedStasName", JsonHelper.getDestValue(berDt, "rxUsedStasName"));
                resultJsonSub.Add("valiDays", JsonHelper.getDestValue(berDt, "valiDays"));
                resultJsonSub.Add("valiEndTime", JsonHelper.getDestValue(berDt, "valiEndTime"));

                JArray rxDataArray = new JArray();
                rxDataArray.Add(resultJsonSub);

                // JObject.Add throws if the decrypted response already holds an rxDataList key.
                berDt.Add("rxDataList", rxDataArray);

                DataTable input = (DataTable)berDt["rxDataList"].ToObject(typeof(DataTable));
                // rxDetlList and rxDiseList are taken directly from the response. Both keys must
                // be present as arrays, and each array element becomes one grid row.
                DataTable dtDetail = (DataTable)berDt["rxDetlList"].ToObject(typeof(DataTable));
                DataTable dtRxOtpinfoList = (DataTable)rootPatJsonMain["rxOtpinfoList"].ToObject(typeof(DataTable));
                DataTable dtDiseDetail = (DataTable)berDt["rxDiseList"].ToObject(typeof(DataTable));
                dgv_Main_tb.DataSource = input;
                dgv_DetlList_tb.DataSource = dtDetail;
                dgv_Otpinfo_tb.DataSource = dtRxOtpinfoList;
                dgv_DiseList_tb.DataSource = dtDiseDetail;
            }
        }


        /// <summary>
        /// 上传电子处方
        /// </summary>
        /// <param name="JoInput"></param>
        /// <param name="JoRtn"></param>
        /// <param name="OutMsg"></param>
        /// <returns></returns>
        public int insertPresCirUploadRecord(JObject JoInput, JObject JoRtn, out string OutMsg)
        {

            // Saves a record of an uploaded prescription through service 09010098. The record
            // combines the request (JoInput), the centre's reply (JoRtn), and the current
            // hospital, interface, patient and user values. It returns 0 with the raw reply text
            // in OutMsg, or -1 with the reason. Any exception is caught and also gives -1.
            string outMsg = "";
            try
            {

                JObject input = new JObject();
                input.Add("Hospital_Dr", Global.inf.hospitalDr);
                input.Add("Interface_Dr", Global.inf.interfaceDr);
                input.Add("MdtrtID", Global.pat.mdtrtID);
                input.Add("Adm_Dr", Global.pat.adm_Dr);


                /* 电子处方二维码 */
                input.Add("HiRxno", JsonHelper.getDestValue(JoRtn, "hiRxno"));
                // The form-level hiRxno is set here, before the save call, so it keeps the reply's
                // number even if the save later fails.
                hiRxno = JsonHelper.getDestValue(JoRtn, "hiRxno");

                input.Add("PatnName", JsonHelper.getDestValue(JoInput, "patnName"));
                input.Add("RxTraceCode", JsonHelper.getDestValue(JoInput, "rxTraceCode"));
                input.Add("PsnCertType", JsonHelper.getDestValue(JoInput, "psnCertType"));
                input.Add("Certno", JsonHelper.getDestValue(JoInput, "certno"));
                input.Add("FixmedinsName", JsonHelper.getDestValue(JoInput, "fixmedinsName"));
                input.Add("FixmedinsCode", JsonHelper.getDestValue(JoInput, "fixmedinsCode"));
                input.Add("DrCode", JsonHelper.getDestValue(JoInput, "drCode"));
                input.Add("PrscDrName", JsonHelper.getDestValue(JoInput, "prscDrName"));

                input.Add("PharDeptName", JsonHelper.getDestValue(JoInput, "pharDeptName"));
                input.Add("PharDeptCode", JsonHelper.getDestValue(JoInput, "pharDeptCode"));
                input.Add("PharCode", JsonHelper.getDestValue(JoInput, "pharCode"));
                input.Add("PharName", JsonHelper.getDestValue(JoInput, "pharName"));
                input.Add("PharChkTime", JsonHelper.getDestValue(JoInput, "pharChkTime"));
                input.Add("RxFile", JsonHelper.getDestValue(JoInput, "rxFile"));
                input.Add("SignDigest", JsonHelper.getDestValue(JoInput, "signDigest"));
                input.Add("Extras", JsonHelper.getDestValue(JoInput, "extras"));

                input.Add("RxStasCodg", JsonHelper.getDestValue(JoRtn, "rxStasCodg"));

                input.Add("RxStasName", JsonHelper.getDestValue(JoRtn, "rxStasName"));

                // Upload is always recorded as Y, and OccurTime is the local time of the save in
                // yyyy-MM-dd HH:mm:ss.
                input.Add("Upload", "Y");

                input.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                input.Add("UpdateUserID", Global.user.ID);

                // HospRxno is taken from the form's presNo field, so presNo must be set before
                // this method is called.
                input.Add("HospRxno", presNo);//HIS处方号
                JObject retObj = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010098", input).ToString(), "插入电子处方上传信息");
                // A nonzero parse result stops here with the service's message; otherwise the
                // whole reply text is handed back.
                if (JsonHelper.parseIrisRtnValue(retObj, out outMsg) != 0)
                {
                    OutMsg = outMsg;
                    return -1;
                }
                OutMsg = retObj.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                OutMsg = "插入电子处方上传信息：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 5.2 统筹区目录库查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_InsuDrugList_Click(object sender, EventArgs e)
        {
            dgv_InsuDrugList.DataSource = null;

            string outep;

            // Only the list code and the paging values come from the edit boxes, sent as raw text.
            // The code list and the time range are sent empty.
            JObject input2501 = new JObject();
            input2501.Add("fixmedinsCode", Global.inf.hospitalNO);
            input2501.Add("medListCodg", edt_InsuCode.Text);
            input2501.Add("medListCodgs", "");
            input2501.Add("begntime", "");
            input2501.Add("endtime", "");
            input2501.Add("pageNum", edt_PageNum.Text);
            input2501.Add("pageSize", edt_PageSize.Text);

            JObject retObj = invoker.invokeCenterServicePresCir("7112", JsonHelper.setCenterInparPresCirNew(input2501));
            if (JsonHelper.parseCenterRtnValuePresCir(retObj, out outep) != 0)
            {
                MessageBox.Show("【7112】电子处方药品目录查询失败 :" + outep);
            }
            else
            {
                // The reply's encData is decrypted the same way as in the 7105 query and logged
                // before parsing.
                string retStr = JsonHelper.getDestValue(retObj, "encData");

                string deserializeObject = SMUtil.decrypt(retStr, Global.inf.PresCir.appid, Global.inf.PresCir.secretKey);
                Global.writeLog(deserializeObject);
                JObject reqPara = JObject.Parse(deserializeObject);
                // The decrypted object must contain a list array; each element becomes one grid
                // row.
                JArray jsonObjectArray = JArray.FromObject(reqPara["list"]);
                foreach (JObject jo in jsonObjectArray)
                {
                    // extras is replaced by its JSON text so that every column holds a scalar
                    // value the DataTable converter can read. Each item must have an extras key,
                    // or this line throws.
                    jo["extras"] = jo["extras"].ToString();
                }
                DataTable dtMain = (DataTable)((JToken)jsonObjectArray).ToObject(typeof(DataTable));

                dgv_InsuDrugList.DataSource = dtMain;
            }
        }

        private void PrescriptionCirculation_Shown(object sender, EventArgs e)
        {
            // Sets the column headers of every grid before the first query fills them.
            PrescriptionCirculations.GridViewSetter gridSetter = new PrescriptionCirculations.GridViewSetter();
            //初始化显示内容
            //初始化主DGV标题栏
            gridSetter.SetHeaderTextOfHISRegister(dgv_HISRegInfo);
            gridSetter.SetHeaderTextOfHISPrescFee(dgv_PrescriptionInfo);
            gridSetter.SetHeaderTextOfPresUploadInfo(dgv_Master);
            gridSetter.SetHeaderTextOfPresUploadProcessInfo(dgv_PresUploadInfo);
            gridSetter.SetHeaderTextOfPresPresAuditResults(dgv_PresAuditResults);
            gridSetter.SetHeaderTextOfPresPresCheckInfo(dgv_PresPreChekInfo);
            //3-4
            gridSetter.SetHeaderTextOfPresDataInfo(dgv_Main_tb);
            gridSetter.SetHeaderTextOfPresDetlListInfo(dgv_DetlList_tb);
            gridSetter.SetHeaderTextOfPresOtpinfoInfo(dgv_Otpinfo_tb);
            gridSetter.SetHeaderTextOfPresDiseListInfo(dgv_DiseList_tb);


            // dtST and dtED cover today only, for example 00:00:00 to 23:59:59 of the current day.
            // GetInsuRegIDFromHIS later uses them as its time window. The other three ranges run
            // from the first of the month to the end of today.
            this.dtST.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            this.dtED.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

            this.dt_St.Text = DateTime.Now.ToString("yyyy-MM-01 00:00:00");
            this.dt_Et.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

            this.dt_ST_Process.Text = DateTime.Now.ToString("yyyy-MM-01 00:00:00");//处方流转
            this.dt_ET_Process.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

            this.dt_ST_PPC.Text = DateTime.Now.ToString("yyyy-MM-01 00:00:00");//电子处方预校验
            this.dt_ET_PPC.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            tb_CertNo.Text = "000000199001010000";//默认测试身份证号
            rg_type.SelectedIndex = 0;


            // Loads hospital users into cbx_DocInfo. The reply must contain result.rows, or the
            // conversion throws when the form is shown.
            string param = "";
            JObject retobj = hIS.GetHosUserInfo(param);
            DataTable dtMain = (DataTable)retobj["result"]["rows"].ToObject(typeof(DataTable));
            SetDBLKCombox(ref cbx_DocInfo, dtMain);
        }
        /// <summary>
        /// 7105 表格双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_PrescriptionInfo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }


        /// <summary>
        /// 电子处方就诊信息上传
        /// </summary>
        /// <param name="MdtrtIDNew"></param>
        /// <param name="OutMsg"></param>
        /// <returns></returns>
        public int GetPresCirInsuRegID(out string MdtrtIDNew, out string OutMsg)
        {
            // The presCirul flag on Global.pat is set before the card is read and stays set on
            // every return path. The card-read text is then passed unchanged into the registration
            // and visit upload.
            MdtrtIDNew = "";
            string readCardMsg = "";
            Global.pat.bPresCirul = true;
            if (GetPersonInfo(ref readCardMsg) != 0)
            {
                OutMsg = "读卡失败：" + readCardMsg;
                return -1;
            }
            if (MedInsuRegisterAndVisitUpload(readCardMsg, out MdtrtIDNew, out OutMsg) != 0)
            {
                OutMsg = "医保挂号和医保就诊信息上传失败：" + OutMsg;
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 撤销医保挂号
        /// </summary>
        /// <page name="PsnNo">人员编号</page>
        /// <page name="OutMsg">返回信息描述</page>
        /// <returns>-1=失败；0=成功</returns>
        public int CancelInsuReg(string PsnNo, string MdtrtID, string IptotpNo, out string OutMsg)
        {

            // Only empty strings are rejected here; a null value passes this check.
            if (PsnNo == "" || MdtrtID == "" || IptotpNo == "")
            {
                OutMsg = "撤销医保挂号PsnNo或MdtrtID或IptotpNo入参不能为空";
                return -1;
            }

            JObject input = new JObject();
            input.Add("psn_no", PsnNo);
            input.Add("mdtrt_id", MdtrtID);
            input.Add("ipt_otp_no", IptotpNo);

            // The three fields are wrapped under a data key before setCenterInpar builds the 2202
            // request. A nonzero parse result prefixes the service message and returns -1.
            JObject inputPar = new JObject();
            inputPar.Add("data", input);
            JObject retObj = invoker.invokeCenterService("2202", JsonHelper.setCenterInpar("2202", inputPar.ToString()));
            if (JsonHelper.parseCenterRtnValue(retObj, out OutMsg) != 0)
            {
                OutMsg = "取消医保挂号失败：" + OutMsg;
                return -1;
            }

            OutMsg = "取消挂号成功";
            return 0;
        }

        /// <summary>
        /// 从数据库中获取最新医保挂号
        /// 因为HIS机架在可能不会传输医保挂号ID给Iris机架
        /// </summary>
        /// <page name="AdmID">本次就诊号</page>
        /// <page name="AdmDoc">挂号医生编码</page>
        /// <page name="AdmLoc">挂号科室编码</page>
        /// <page name="MdtrtID">医保挂号ID</page>
        /// <page name="OutMsg">返回信息描述</page>
        /// <returns></returns>
        public int GetInsuRegIDFromHIS(string AdmID, string AdmDoc, string AdmLoc, out string MdtrtID, out string OutMsg)
        {
            MdtrtID = "";
            OutMsg = "";

            if (AdmID == "" || AdmDoc == "" || AdmLoc == "")
            {
                OutMsg = "获取HIS历史医保挂号信息AdmID或AdmDoc或AdmLoc入参不能为空";
                return -1;
            }
            // Picks the newest matching registration, using Top 1 with OccurTime descending. The
            // OccurTime bounds are exclusive and come from the dtST and dtED boxes, and the person
            // number comes from Global.pat. Every interpolated value passes through
            // EscapeSqlValue.
            string sqlStr = " SELECT Top 1 * FROM " +
                         " BS_MedInsuRegisterInfo " +
                         " WHERE Type=3" +
                         " And RegState=1 and OccurTime> " +
                         "'" + EscapeSqlValue(dtST.Text) + "'" +
                         " And OccurTime<" +
                         "'" + EscapeSqlValue(dtED.Text) + "'" +
                         " AND CertificateType='01' " +
                         " and PersonalNO='" + EscapeSqlValue(Global.pat.psn_no) + "'" +
                         " and Hospital_Dr='" + EscapeSqlValue(Global.inf.hospitalDr.ToString()) + "'" +
                         " and Adm_Dr='" + EscapeSqlValue(AdmID) + "'" +
                         " And AdmInDepName='" + EscapeSqlValue(AdmLoc) + "'" +
                         " And ChiefPhyDocName='" + EscapeSqlValue(AdmDoc) + "'" +
                         " Order By OccurTime DESC ";
            JObject para = new JObject();
            para.Add("sqlStr", sqlStr);
            JArray arr = new JArray();
            arr.Add(para);
            JObject inputPara = new JObject();
            inputPara.Add("params", arr);
            inputPara.Add("code", "09010062");

            // A local InvokeHelper is used for this call instead of the form's invoker.
            InvokeHelper invoker = new InvokeHelper();
            JObject retobj = invoker.invokeInsuService(inputPara.ToString(), "查询门诊挂号");
            try
            {
                // An empty result is recognised by its JSON text []. A missing result or data key
                // throws and is reported by the catch below.
                if (retobj["result"]["data"].ToString() == "[]")
                {
                    OutMsg = "查询结果为空";
                    return -1;
                }
                DataTable dt = (DataTable)retobj["result"]["data"].ToObject(typeof(DataTable));

                // Only InsuRegID of the first returned row is used.
                MdtrtID = dt.Rows[0]["InsuRegID"].ToString();//医保挂号ID
                return 0;
            }
            catch (Exception ex)
            {
                MdtrtID = "";
                OutMsg = "查询获取HIS历史医保挂号信息异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// SQL字符串值中的单引号转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Each single quote is doubled, so O'Neil becomes O''Neil inside the quoted SQL
            // literal. Null stays null, which string concatenation then adds as empty text.
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// 字符串转base64编码字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Base64Encrypt(string str) //加密方法  
        {
            // Encodes the string's UTF-8 bytes. Base64Decrypt reverses this, and
            // Convert.FromBase64String throws FormatException on input that is not valid Base64.
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            return Convert.ToBase64String(bytes);
        }

        public static string Base64Decrypt(string str) //解密 
        {
            byte[] bytes = Convert.FromBase64String(str);
            return Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// 把文件转base64编码图片字符串
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string DocumentToBase64Str(string fileName)
        {
            // FileMode.Open throws if the file does not exist. The buffer is sized to the stream
            // length before the bytes are read and encoded.
            System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
            byte[] bt = new byte[fs.Length];
            fs.Read(bt, 0, bt.Length);
            string base64str = Convert.ToBase64String(bt);
            fs.Close();
            return base64str;
        }


        /// <summary>
        /// Base64字符串转换成图片并保存
        /// </summary>
        /// <page name="base64String"></page>
        /// <page name="fileFullPath">文件路径</page>
        /// <page name="fileName"></page>
        /// <returns></returns>
        public bool Base64StringToFile(string base64String, string fileFullPath, string fileName)
        {
            bool success = false;
            try
            {
                //判断文件是否存在，不存在创建
                if (!System.IO.Directory.Exists(fileFullPath))
                {
                    System.IO.Directory.CreateDirectory(fileFullPath);
                }

                // Decodes the string and writes it to the folder path joined with a backslash and
                // the file name. The folder is created when missing, and FileMode.Create
                // overwrites an existing file. Any failure is shown in a message box, and the
                // method then returns false.
                System.IO.MemoryStream stream = new System.IO.MemoryStream(Convert.FromBase64String(base64String));
                System.IO.FileStream fileStream = new System.IO.FileStream(fileFullPath + "\\" + fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                var barray = stream.ToArray();
                fileStream.Write(barray, 0, barray.Length);
                fileStream.Close();
                success = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Base64字符串转文件并保存异常" + ex.Message);
            }
            return success;
        }

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
