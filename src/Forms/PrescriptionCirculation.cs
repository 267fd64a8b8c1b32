/*
 * Windows form that runs the insurance e-prescription circulation workflow for one patient. It
 * lists the patient's HIS registrations and prescription fees, then runs central-service steps
 * 7101 (upload pre-verification), 7102 (electronic signature), 7103 (upload) and 7104 (cancel).
 * The constructor, or a click on a registration row, stores the chosen visit's doctor, department,
 * prescription number and admission ID in form fields, and the pre-verify, sign and upload buttons
 * read those fields rather than the grids. Each central call wraps its JSON with
 * setCenterInparPresCirNew, sends it through invokeCenterServicePresCir and checks it with
 * parseCenterRtnValuePresCir; on success it decrypts the encData reply with the PresCir appid and
 * secret key and saves it through a back-end call. The steps must run in order, because signing
 * and upload both read back a pre-check for presNo, and upload also needs a stored signature.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PTControl;
using DordaVik.Business;
using DordaVik.Forms.PrescriptionCirculations;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using SM2Crypto.Lib;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class PrescriptionCirculation : Form
    {
        private UITabControl tc_Main;
        private TabPage tb_PresUpload;
        private UIPanel uiPanel1;
        private UIButton btnClose;
        private UIButton btnPresUpload;
        private TabPage tb_CancelPres;
        private TabPage tb_PresInfo;
        private TabPage tb_PresToExaInfo;
        private UIButton btnUpload_Pre;
        private UIButton btnGetInfo;
        private UIGroupBox gb_Prescription;
        private UITextBox tb_CertNo;
        private UILabel uiLabel2;
        private UILabel uiLabel1;
        /// <summary>
        /// dtST and dtED bound the HIS registration lookup that the constructor runs, and they
        /// default to the current month so far.
        /// </summary>
        private UIDatetimePicker dtED;
        private UIDatetimePicker dtST;
        private UIDataGridView dgv_PrescriptionInfo;
        private UIGroupBox gb_HISInsuReg;
        private UIDataGridView dgv_HISRegInfo;
        private UIPanel uiPanel2;
        private UILabel uiLabel3;
        private UILabel uiLabel4;
        /// <summary>
        /// dt_St and dt_Et bound OccurTime in btnQuery_Click, with both ends excluded because the
        /// comparisons are strict.
        /// </summary>
        private UIDatetimePicker dt_Et;
        private UIDatetimePicker dt_St;
        private UITextBox tb_CertnoQuery;
        private UIButton btnQuery;
        private UIButton uiButton3;
        private UIButton btnCancel;
        /// <summary>
        /// Holds the upload-record query result. It is set to null when the query returns no rows,
        /// and btnCancel_Click treats null as "nothing queried".
        /// </summary>
        private UIDataGridView dgv_Master;
        private UIButton btnElcSign;
        /// <summary>
        /// Index 1 limits the query to Upload='Y' and index 2 to Upload='N'; any other index adds
        /// no Upload filter.
        /// </summary>
        private UIRadioButtonGroup rg_type;
        /// <summary>
        /// Its text is rejected as a cancel reason when empty or when it still equals the prompt
        /// "请输入撤销原因".
        /// </summary>
        private UIRichTextBox rtb_CancelReason;
        /// <summary>
        /// Doctor picker for cancellation. Its rows must carry the columns Code, descripts,
        /// insuUserCode and credNo, which cbx_DocInfo_AfterSelector reads by name.
        /// </summary>
        public DBLookupCombox cbx_DocInfo;
        private System.Windows.Forms.Label label4;
        //参保登记
        public string patInfo = "";
        public string ReadCardOutParam = "";
        public string CertNo = "";
        //建处方传入参数
        public string presAdmLoc = "";//处方就诊科室
        public string presAdmDoc = "";//处方医师
        public string presAdmID = "";//电子处方关联登记ID
        public string presNo = "";//电子处方关联处方号
        public string hiRxno = "";//医保处方外键
        /// <summary>
        /// These four are set together from the row picked in cbx_DocInfo. DrInsuCode, DrName and
        /// DrCertNo go into the 7104 request, and DrCode is stored but not sent.
        /// </summary>
        public string DrCode = "";//导诊台医师code
        public string DrName = "";//导诊台医师姓名
        public string DrInsuCode = "";//导诊台医师医保code
        public string DrCertNo = "";//导诊台医师身份证
        public string HospRxno = "";//医保处方外键
        private UIPanel uiPanel3;
        private UILabel uiLabel5;
        private UILabel uiLabel6;
        private UIDatetimePicker dt_ET_Process;
        private UIDatetimePicker dt_ST_Process;
        private UITextBox uiTextBox1;
        private UIButton btn_QueryUploadInfo;
        private UIButton uiButton4;
        private UIButton uiButton5;
        private UIGroupBox uiGroupBox2;
        private UIDataGridView dgv_PresAuditResults;
        private UIGroupBox uiGroupBox1;
        private UIDataGridView dgv_PresUploadInfo;
        private UIGroupBox uiGroupBox4;
        private UITabControl uiTabControl2;
        private TabPage tp_PresMain;
        private UIDataGridView dgv_Main_tb;
        private TabPage tp_DetlList;
        private UIDataGridView dgv_DetlList_tb;
        private TabPage tp_Otpinfo;
        private UIDataGridView dgv_Otpinfo_tb;
        private TabPage tp_DiseList;
        private UIDataGridView dgv_DiseList_tb;

        //通用业务
        private AutoResizeForm asc = new AutoResizeForm();
        private CenterBusiness cBus = new CenterBusiness();
        private HisMainBusiness hBus = new HisMainBusiness();
        /// <summary>
        /// HIS-side calls used here: cancelling the HIS registration, fetching the prescription PDF
        /// as Base64, and setting the HIS prescription status.
        /// </summary>
        private HisIrisServices hIS = new HisIrisServices();
        /// <summary>
        /// Insurance-side calls used here: building the 7101 input, cancelling the platform
        /// registration, reading the stored pre-check and signature by presNo, and recording a
        /// cancellation.
        /// </summary>
        private MIIrisServices mIS = new MIIrisServices();
        /// <summary>
        /// Sends coded requests to the central prescription service and to the insurance query
        /// service, and returns their replies as JObject.
        /// </summary>
        private InvokeHelper invoker = new InvokeHelper();
        private IContainer components = null;
        private UIGroupBox uiGroupBox3;
        private UIDataGridView dgv_PresPreChekInfo;
        private UIPanel uiPanel4;
        private UILabel uiLabel7;
        private UILabel uiLabel8;
        private UIDatetimePicker dt_ET_PPC;
        private UIDatetimePicker dt_ST_PPC;
        private UITextBox tb_PresCertNo;
        private UIButton tb_QueryPresPreCheck;
        private UIButton uiButton6;
        private UIButton uiButton8;
        private UIButton btn_InsuQuery;
        private TabPage tab_InsuDrugList;
        private UIGroupBox uiGroupBox5;
        private UIDataGridView dgv_InsuDrugList;
        private UIPanel uiPanel5;
        private UILabel uiLabel10;
        private UITextBox edt_PageSize;
        private UILabel uiLabel9;
        private UITextBox edt_PageNum;
        private UIButton btn_InsuDrugList;
        private UILabel uiLabel11;
        private UITextBox edt_InsuCode;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="PatInfo">患者证件号码</param>
        public PrescriptionCirculation(string PatInfo)
        {
            // Runs before the sizing helper and grid header setup, both of which act on the
            // controls it creates.
            InitializeComponent();


            #region 窗体变大缩小设置
            this.asc.controllInitializeSize(this);//自动伸缩
            this.asc.controlAutoSize(this);
            #endregion

            #region 设置表头
            PrescriptionCirculations.GridViewSetter gvSetter = new PrescriptionCirculations.GridViewSetter();
            gvSetter.SetHeaderTextOfHISRegister(this.dgv_HISRegInfo);
            gvSetter.SetHeaderTextOfHISPrescFee(this.dgv_PrescriptionInfo);

            #endregion

            #region 处方费用查询信息初始化
            // The default range runs from midnight on the 1st of the current month to 23:59:59
            // today, as text in the pickers' format.
            this.dtST.Text = DateTime.Now.ToString("yyyy-MM-01 00:00:00");
            this.dtED.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            #endregion

            #region 个人信息初始化

            // With an empty PatInfo the form opens with empty grids and presNo stays "", so the
            // upload-tab buttons refuse to run until a lookup is done.
            if (PatInfo != "")
            {
                string strOut = "";
                DataTable dtOut = null;
                // A non-zero return means failure, with the message in strOut. The constructor
                // then stops, leaving both grids unbound.
                if (GetHISRegInfo(this.dtST.Text, this.dtED.Text, PatInfo, ref strOut, ref dtOut) != 0)
                {
                    MessageBox.Show(strOut);
                    return;
                }
                else
                {
                    //更新HIS登记信息列表
                    this.dgv_HISRegInfo.DataSource = dtOut;
                    //显示已读取患者信息
                    this.tb_CertNo.Text = PatInfo;

                    #region 处方检索
                    // Only the first registration row is taken automatically; other rows are
                    // picked through dgv_HISRegInfo_CellClick, which repeats the steps below.
                    if (dtOut.Rows.Count == 0)
                        return;
                    if (this.dgv_HISRegInfo.Rows[0].Cells["ID"].Value.ToString() == "")
                        return;
                    DataTable dt = null;
                    //处方相关参数赋值
                    presAdmDoc = this.dgv_HISRegInfo.Rows[0].Cells["doc"].Value.ToString();
                    presAdmLoc = this.dgv_HISRegInfo.Rows[0].Cells["loc"].Value.ToString();
                    presNo = this.dgv_HISRegInfo.Rows[0].Cells["prescNo"].Value.ToString();
                    presAdmID = this.dgv_HISRegInfo.Rows[0].Cells["admID"].Value.ToString();

                    // admID must be a decimal integer string, otherwise int.Parse throws
                    // FormatException and the form is not constructed.
                    Global.pat.adm_Dr = int.Parse(presAdmID);

                    // A visit without a prescription number leaves the prescription grid unbound,
                    // and presNo "" blocks the action buttons.
                    if (presNo == "")
                        return;
                    //查询处方信息
                    if (GetHISPrescFeeInfo(presNo, ref strOut, ref dt) != 0)
                    {
                        MessageBox.Show(strOut);
                        return;
                    }
                    else
                    {
                        this.dgv_PrescriptionInfo.DataSource = dt;
                    }


                    #endregion
                }

            }
            else
            {
                return;
            }

            #endregion

        }

        //退出处理
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fixes a base size and then maximizes. It repeats the constructor's two sizing calls
        /// after those changes.
        /// </summary>
        private void PrescriptionCirculation_Load(object sender, EventArgs e)
        {
            //设置大小
            this.Height = 800;
            this.Width = 1500;
            //设置默认放大窗体
            this.WindowState = FormWindowState.Maximized;

            //自动伸缩
            this.asc.controllInitializeSize(this);//自动伸缩
            this.asc.controlAutoSize(this);

        }

        #region 表格初始化
        /// <summary>
        /// 设置医护人员下拉table
        /// </summary>
        /// <param name="dblcbx"></param>
        /// <param name="dtUserInfo"></param>
        private void SetDBLKCombox(ref DBLookupCombox dblcbx, DataTable dtUserInfo)
        {
            // The four source columns listed here are the ones cbx_DocInfo_AfterSelector reads
            // back by name. The renames at indexes 0 to 3 assume the grid shows them in this
            // order.
            dblcbx.sDisplayField = "Code,descripts,insuUserCode,credNo";
            dblcbx.sDisplayMember = "姓名";
            dblcbx.sKeyWords = "Code,descripts";
            //给combox复制显示一行，修改大小，添加数据源
            dblcbx.DataSource = dtUserInfo;
            dblcbx.RowFilterVisible = true;
            dblcbx.TextBox.Width = 400;
            dblcbx.DataGridView.Width = 400;
            dblcbx.DataGridView.Columns[0].Name = "编码";
            dblcbx.DataGridView.Columns[1].Name = "姓名";
            dblcbx.DataGridView.Columns[2].Name = "医保医师代码";
            dblcbx.DataGridView.Columns[3].Name = "证件号码";
            dblcbx.DataGridView.Columns[0].Width = 55;
            dblcbx.DataGridView.Columns[1].Width = 55;
            dblcbx.DataGridView.Columns[2].Width = 115;
            dblcbx.DataGridView.Columns[3].Width = 200;
        }
        #endregion


        #region Eprescription模块


        //his登记表选择
        private void dgv_HISRegInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //判断表格是否为空
            if (this.dgv_HISRegInfo.DataSource == null)
                return;
            //判断是否选择
            if (this.dgv_HISRegInfo.Rows[this.dgv_HISRegInfo.CurrentRow.Index].Cells["ID"].Value.ToString() == "")
                return;
            // Same steps as the constructor but for the clicked row. They overwrite the shared
            // presAdmDoc, presAdmLoc, presNo and presAdmID fields that the action buttons use.
            string strOut = "";
            DataTable dt = null;
            //处方相关参数赋值
            presAdmDoc = this.dgv_HISRegInfo.Rows[this.dgv_HISRegInfo.CurrentRow.Index].Cells["doc"].Value.ToString();
            presAdmLoc = this.dgv_HISRegInfo.Rows[this.dgv_HISRegInfo.CurrentRow.Index].Cells["loc"].Value.ToString();
            presNo = this.dgv_HISRegInfo.Rows[this.dgv_HISRegInfo.CurrentRow.Index].Cells["prescNo"].Value.ToString();
            presAdmID = this.dgv_HISRegInfo.Rows[this.dgv_HISRegInfo.CurrentRow.Index].Cells["admID"].Value.ToString();

            // Throws FormatException if the row's admID is not numeric, leaving presNo and the
            // other fields already overwritten.
            Global.pat.adm_Dr = int.Parse(presAdmID);
            
            // presNo is already "" here, so the prescription grid keeps its old rows but the
            // action buttons refuse until a row with a prescription number is clicked.
            if (presNo == "")
                return;
            //查询处方信息
            if (GetHISPrescFeeInfo(presNo, ref strOut, ref dt) != 0)
            {
                MessageBox.Show(strOut);
                return;
            }
            else
            {
                this.dgv_PrescriptionInfo.DataSource = dt;
            }

        }

        //【医保电子处方上传预核验业务】
        private void btnUpload_Pre_Click(object sender, EventArgs e)
        {
            //1.查看数据集
            string strOut = "";string strRtn = "";  string strErr = "";
            // Both grids must be bound, which means a registration lookup and a prescription fee
            // lookup have succeeded.
            if (this.dgv_HISRegInfo.DataSource == null || this.dgv_PrescriptionInfo.DataSource == null)
            {
                MessageBox.Show("请先查询该患者就诊处方信息！");
                return;
            }
            if (presNo == "")
            {
                MessageBox.Show("请选择处方就诊记录！");
                return;
            }

            #region 获取处方详细数据，医师信息，医院信息
            Global.pat.adm_Dr = int.Parse(presAdmID);
            // Fetches the prescription, doctor and hospital data as a JSON string in strOut; a
            // non-zero return means failure.
            if (GetPreVerificationInput(presAdmID, presNo, ref strOut) != 0)
            {
                MessageBox.Show("【医保电子处方流转业务】获取电子处方上传预核验业务入参失败："+ strOut);
                return;
            }
            JObject jPresInfo = JObject.Parse(strOut);
            // A reviewing pharmacist's insurance code is required in mdtrtinfo.pharCode; when it
            // is empty, the flow stops before any insurance registration is made.
            string presAuditDoctorCode = jPresInfo["mdtrtinfo"]["pharCode"].ToString();
            if (presAuditDoctorCode =="")
            {
                MessageBox.Show("【医保电子处方流转业务】获取电子处方上传预核验入参成功,但返回审方医保药师代码信息为空！");
                return;
            }
            //设置入参
            JObject jInParam = mIS.ConvertPrescriptionDetail(jPresInfo);//设置处方业务入参
            // The converted input carries a status that parseIrisRtnValue checks. Only its
            // "result" part is used below.
            if (JsonHelper.parseIrisRtnValue(jInParam, out strErr) != 0)
            {
                MessageBox.Show("【医保电子处方流转业务】获取电子处方上传预核验业务入参失败："+ strErr);
                return;
            }
            #endregion

            //2. 医保挂号
            if (GetPresCirInsuRegID(out Global.pat.mdtrtID, out strErr) != 0)
            {
                MessageBox.Show("【医保电子处方流转业务】医保挂号失败：" +strErr);
                return;
            }
            else
            {
                //获取凭证参数信息。替换
                JObject jParam = JObject.FromObject(jInParam["result"]);
                jParam["mdtrtinfo"]["mdtrtId"] = Global.pat.mdtrtID;
                jParam["mdtrtinfo"]["psnNo"] = Global.pat.psn_no;
                jParam["mdtrtinfo"]["medType"] = Global.pat.medType;
                jParam["mdtrtinfo"]["fixmedinsName"] = Global.inf.hospitalName;
                jParam["mdtrtinfo"]["fixmedinsCode"] = Global.inf.hospitalNO;
                jParam["insuPlcNo"]= Global.pat.insuplc_admdvs;

                //设置传入参数,调用中心服务【7101】
                jInParam = this.invoker.invokeCenterServicePresCir("7101", JsonHelper.setCenterInparPresCirNew(jParam));
                // On failure the registration is undone in order: first the insurance
                // registration, then the platform registration, then the HIS registration. Each
                // step runs only if the one before succeeded, and the message names the first step
                // that failed.
                if (JsonHelper.parseCenterRtnValuePresCir(jInParam, out strRtn)!= 0)
                {
                    //撤销医保挂号信息
                    if (CancelInsuReg(Global.pat.psn_no, Global.pat.mdtrtID, presAdmID, out strOut) != 0)
                    {
                        MessageBox.Show("【7101】电子处方上传预核验失败:"+ strRtn+ "\r\n,撤销医保挂号失败："+ strOut);
                    }
                    else
                    {
                        //撤销医保平台挂号信息
                        if (this.mIS.cancleRegister(6, out strErr) != 0)
                        {
                            MessageBox.Show("【7101】电子处方上传预核验失败,撤销医保挂号成功，但云医保平台取消失败:"+ strErr);
                        }
                        else
                        {
                            //撤销His登记信息
                            if (this.hIS.cancleRegister(out strOut) != 0)
                            {
                                MessageBox.Show("【7101】电子处方上传预核验失败,云医保平台取消登记成功，但HIS取消失败，" + strOut+strRtn);
                                return;
                            }
                            MessageBox.Show("【7101】电子处方上传预核验失败,撤销医保挂号成功 :" + strRtn);
                        }
                    }
                    return;
                }
                else
                {
                    // encData holds the encrypted reply, and the PresCir appid and secret key from
                    // Global.inf decrypt it to a JSON object string.
                    JValue encData = (JValue)jInParam.GetValue("encData");
                    string encDataValue = encData.ToString();
                    string rtnData = SM2Crypto.Lib.SMUtil.decrypt(encDataValue, Global.inf.PresCir.appid, Global.inf.PresCir.secretKey);
                    JObject pResult = (JObject)JsonConvert.DeserializeObject(rtnData);//解密后的真实字符串

                    // Saves the request and the decrypted reply. The insurance registration is
                    // left in place, because signing and upload later require a pre-check for this
                    // presNo.
                    if (insertPresCirPreResult(jParam, pResult, out strErr)!= 0)
                    {
                        MessageBox.Show("【7101】电子处方上传预核验成功，调用IRIS服务插入记录失败：" + strErr);
                        return;
                    }
                    MessageBox.Show("电子处方上传预核验成功！");
                    return;
                }
            }

        }

        //【医保电子处方医保电子签名业务】
        private void btnElcSign_Click(object sender, EventArgs e)
        {
            //1.查看数据集
            string strErr = ""; string strOut = ""; string strRtn = "";
            // Only the registration grid is checked here; presNo must still name a prescription.
            if (this.dgv_HISRegInfo.DataSource == null)
            {
                MessageBox.Show("请先查询该患者就诊处方信息！");
                return;
            }
            if (presNo == "")
            {
                MessageBox.Show("请选择处方记录！");
                return;
            }

            //2.后端查询处方上传预核验信息
            if  (mIS.GetPresCirPreCheckInfo(presNo, out strOut) != 0)
            {
                MessageBox.Show("查询电子处方上传预核验信息失败："+ strOut);
                return;
            }
            //处理加密字段
            JObject jparas = MontageElcSignParam(strOut);
            // JToken.ToString() gives indented JSON, so the signed originalValue depends on that
            // exact text. The same string is saved with the signature result below.
            string originalValueBase64 = Base64Encrypt(jparas.ToString());
            //3. 根据处方号查询电子处方PDF文件的Base64字符流。
            if (hIS.GetPrescPDFBase64Str("处方笺", presNo, Global.inf.hisHospitalDr.ToString(), out strOut) != 0)
            {
                MessageBox.Show("【7102】电子处方医保电子签名GetPrescPDFBase64Str失败, :" + strOut);
                return;
            }
            //4.调用接口
            JObject returnData = JObject.Parse(JsonHelper.getDestValue(JObject.Parse(strOut), "result"));
            string originalRxFile = JsonHelper.getDestValue(returnData, "base64Str");
            if (originalRxFile == "")
            {
                MessageBox.Show("【7102】电子处方医保电子签名失败,电子处方PDF生成Base64Str失败 :" + strOut);
                return;
            }
            //5.生成电子处方医保电子签名Json入参
            JObject param1 = new JObject();
            param1.Add("fixmedinsCode", Global.inf.hospitalNO);
            param1.Add("originalValue", originalValueBase64);
            param1.Add("originalRxFile", originalRxFile);
            param1.Add("extras", "1");
            //6.调用中心服务【7102】电子签名
            strRtn = "";
            // The reply replaces param1; on success its encData is decrypted the same way as in
            // the 7101 step.
            param1 = this.invoker.invokeCenterServicePresCir("7102", JsonHelper.setCenterInparPresCirNew(param1));
            if (JsonHelper.parseCenterRtnValuePresCir(param1, out strRtn) != 0)
            {
                MessageBox.Show("【7102】电子处方医保电子签名失败 :" + strRtn);
                return;
            }
            else
            {
                JValue encData = (JValue)param1.GetValue("encData");
                string encDataValue = encData.ToString();
                string rtnData = SM2Crypto.Lib.SMUtil.decrypt(encDataValue, Global.inf.PresCir.appid, Global.inf.PresCir.secretKey);
                JObject pResult = (JObject)JsonConvert.DeserializeObject(rtnData);//解密后的真实字符串

                // Stores the signed JSON, its encoded form, the PDF and the decrypted reply. The
                // certificate SN and DN shown afterwards come from that reply.
                if (insertPresCirSignResult(jparas, originalValueBase64, originalRxFile, pResult, out strErr) != 0)
                {
                    MessageBox.Show("【7102】电子处方医保电子签名成功，调用IRIS服务插入记录失败：" + strErr);
                    return;
                }
                MessageBox.Show(" 电子处方医保电子签名成功！\r\n 签名机构证书SN：" + JsonHelper.getDestValue(pResult, "signCertSn") + "\r\n 签名机构证书DN：" + JsonHelper.getDestValue(pResult, "signCertDn"));
                return;
            }
        }

        //【医保电子处方上传业务】
        private void btnPresUpload_Click(object sender, EventArgs e)
        {
            //1.查看数据集
            string strErr = ""; string strOut = ""; string strRtn = "";
            if (this.dgv_HISRegInfo.DataSource == null)
            {
                MessageBox.Show("请先查询该患者就诊处方信息！");
                return;
            }
            if (presNo == "")
            {
                MessageBox.Show("请选择处方记录！");
                return;
            }

            //2.查询处方上传预核验信息
            if (mIS.GetPresCirPreCheckInfo(presNo, out strOut) != 0)
            {
                MessageBox.Show("查询电子处方上传预核验信息失败：" + strOut);
                return;
            }

            //3.查询电子处方签名信息
            if (mIS.GetPresCirElectronicSignatureInfo (presNo,out strErr) != 0)
            {
                MessageBox.Show("查询电子处方电子签名信息失败,请重新执行一次电子签名操作：" + strErr);
                return;
            }
            //4 .生成电子处方上传 调用接口
            JObject prescCirUploadParam = MontagePresCiruUploadParam(JObject.Parse(strOut), JObject.Parse(strErr));
            strErr = "";
            // The request built from the pre-check and signature records is also what gets saved
            // with the decrypted reply below.
            JObject returnData = this.invoker.invokeCenterServicePresCir("7103", JsonHelper.setCenterInparPresCirNew(prescCirUploadParam));
            if (JsonHelper.parseCenterRtnValuePresCir(returnData, out strErr) != 0)
            {
                MessageBox.Show("【7103】电子处方上传失败 :" + strErr);
                return;
            }
            else
            {
                JValue encData = (JValue)returnData.GetValue("encData");
                string encDataValue = encData.ToString();
                string rtnData = SM2Crypto.Lib.SMUtil.decrypt(encDataValue, Global.inf.PresCir.appid, Global.inf.PresCir.secretKey);
                JObject pResult = (JObject)JsonConvert.DeserializeObject(rtnData);//解密后的真实字符串

                //5.保存
                strOut = "";
                // The HIS status is set to "B" only after the upload record is saved, so a save
                // failure leaves the HIS status unchanged.
                if (insertPresCirUploadRecord(prescCirUploadParam, pResult, out strOut) != 0)
                {
                    MessageBox.Show("【7101】电子处方上传预核验成功，调用IRIS服务插入记录失败：" + strOut);
                    return;
                }
                //6.更新HIS处方状态
                else if (hIS.updateHISPrecNoStatus(presNo,hiRxno, "B",out strOut) != 0)
                {
                    MessageBox.Show("【7101】电子处方上传预核验成功，调用IRIS服务插入记录成功，更新HIS处方状态失败：" + strOut);
                    return;
                }
                MessageBox.Show("【7103】电子处方上传成功！");
                return;
            }

        }

        //查询
        private void btnQuery_Click(object sender, EventArgs e)
        {
            #region 查询电子处方-上传信息

            //1. 查询
            string sqlStr = " SELECT * FROM BS_MedInsuPresCiruUploadRecord ";
            //条件
            sqlStr += "WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            // Results are limited to this hospital and interface. An empty ID-number box adds no
            // Certno filter.
            sqlStr += " and Interface_Dr= " + Global.inf.interfaceDr.ToString();
            sqlStr += " and OccurTime>'"+this.dt_St.Text+"'";
            sqlStr += " and OccurTime<'"+this.dt_Et.Text+"'";
            if (tb_CertnoQuery.Text != "")
            {
                // Single quotes in the ID number are doubled so the value stays inside its SQL
                // string literal.
                sqlStr += " and Certno='" + this.tb_CertnoQuery.Text.Replace("'", "''") + "'";
            }
            
            switch (this.rg_type.SelectedIndex)
            {
                case 1:
                    sqlStr = sqlStr + " and Upload='Y'";
                    break;
                case 2:
                    sqlStr = sqlStr + " and Upload='N'";
                    break;
            }
           
            //入参
            JObject param = new JObject
            {
                { "sqlStr", sqlStr },
            };
            JArray ary = new JArray()
            {
                param
            };
            // The service expects the SQL text inside a one-element "params" array together with
            // the query code.
            JObject param2 = new JObject()
            {
                { "params", ary },
                { "code", "09010100" }
            };
            //调用后台服务，返回Json对象
            JObject rtnData = invoker.invokeInsuService(param2.ToString(), "查询电子处方上传信息");

            //2. 更新数据集信息
            DataTable dt = (DataTable)rtnData["result"]["data"].ToObject(typeof(DataTable));
            //绑定表格显示
            this.dgv_Master.DataSource = dt;
            // Zero rows unbind the grid, so btnCancel_Click reports that nothing has been queried.
            if (!(dt.Rows.Count >0))
                this.dgv_Master.DataSource = null;
            #endregion
        }


        //选择操作人回调
        private void cbx_DocInfo_AfterSelector(object sender, AfterSelectorEventArgs e)
        {
            // e.Value is the picked lookup row, and its bound DataRowView gives the column values
            // by source name.
            DataGridViewRow row = e.Value as DataGridViewRow;
            DataRowView v = row.DataBoundItem as DataRowView;

            DrCode = v["Code"].ToString().Trim();
            DrName = v["descripts"].ToString().Trim();
            DrInsuCode = v["insuUserCode"].ToString().Trim();
            DrCertNo = v["credNo"].ToString().Trim();

            // The combo shows the name, and btnCancel_Click only checks that this text is
            // non-empty.
            this.cbx_DocInfo.Text = DrName;
        }


        //撤销电子处方
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //1.查看数据集
            string strErr = ""; 
            if (this.dgv_Master.DataSource == null)
            {
                MessageBox.Show("请先查询电子处方信息！");
                return;
            }
            // Rejects a reason that is empty or still the prompt text.
            if (this.rtb_CancelReason.Text == ""|| this.rtb_CancelReason.Text =="请输入撤销原因")
            {
                MessageBox.Show("请输入撤销原因！");
                return;
            }
            if (this.cbx_DocInfo.Text=="")
            {
                MessageBox.Show("请选择撤销医师！");
                return;
            }
            DataTable dttmp = (DataTable)this.dgv_Master.DataSource;
            // Maps the current grid row to its DataRow through DataBoundItem, so the right table
            // row is found even when the grid is sorted differently from the table.
            int rowindex = dttmp.Rows.IndexOf(((DataRowView)this.dgv_Master.CurrentRow.DataBoundItem).Row);
            // This hiRxno is a local that hides the field of the same name; the field keeps its
            // value.
            string hiRxno = dttmp.Rows[rowindex]["HiRxno"].ToString();
            string fixmedinsCode = dttmp.Rows[rowindex]["FixmedinsCode"].ToString();
            string dr = dttmp.Rows[rowindex]["ID"].ToString();
            // Overwrites the shared presNo with the record's HospRxno, so the sign and upload
            // buttons use this number until a registration row is clicked again.
            presNo = dttmp.Rows[rowindex]["HospRxno"].ToString();
            JObject param = new JObject
            {
                { "hiRxno", hiRxno },
                { "fixmedinsCode", fixmedinsCode },
                { "drCode", this.DrInsuCode },
                { "undoDrName", this.DrName },
                { "undoDrCertType", "01" },
                { "undoDrCertno",this.DrCertNo },
                { "undoRea", this.rtb_CancelReason.Text },
                { "undoTime",System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            };
            strErr = "";

            JObject rst = this.invoker.invokeCenterServicePresCir("7104", JsonHelper.setCenterInparPresCirNew(param));
            if (JsonHelper.parseCenterRtnValuePresCir(rst, out strErr) != 0)
            {
                MessageBox.Show("【7104】电子处方撤销！" +strErr);
                return;
            }
            else
            {
                JValue encData = (JValue)rst.GetValue("encData");
                string encDataValue = encData.ToString();
                string rtnData = SM2Crypto.Lib.SMUtil.decrypt(encDataValue, Global.inf.PresCir.appid, Global.inf.PresCir.secretKey);
                JObject pResult = (JObject)JsonConvert.DeserializeObject(rtnData);//解密后的真实字符串
                //调用服务插入记录
                string strOut = "";
                // dr is the record ID from the queried row, and it is passed along with the cancel
                // details so the stored upload record can be updated.
                if (mIS.cancelPresCirUpload(pResult, dr, hiRxno, fixmedinsCode, this.rtb_CancelReason.Text, this.DrInsuCode, this.DrName, this.DrCertNo,out strOut) != 0)
                {
                    MessageBox.Show("【7104】电子处方撤销成功,IRIS服务更新处方上传记录表失败!" + strOut);
                    return;
                }
                else if (hIS.updateHISPrecNoStatus(presNo, hiRxno, "C", out strOut) != 0)
                {
                    MessageBox.Show("【7104】电子处方撤销成功,IRIS服务更新处方上传记录表成功，更新HIS处方状态失败：" + strOut);
                    return;
                }
                MessageBox.Show("【7104】医保电子处方撤销成功！");
                return;
            }
        }
       

        #endregion

    }
}
