namespace DordaVik.Forms
{
    partial class PrescriptionCirculation
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tc_Main = new Sunny.UI.UITabControl();
            this.tb_PresUpload = new System.Windows.Forms.TabPage();
            this.gb_Prescription = new Sunny.UI.UIGroupBox();
            this.dgv_PrescriptionInfo = new Sunny.UI.UIDataGridView();
            this.gb_HISInsuReg = new Sunny.UI.UIGroupBox();
            this.dgv_HISRegInfo = new Sunny.UI.UIDataGridView();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.dtST = new Sunny.UI.UIDatetimePicker();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.dtED = new Sunny.UI.UIDatetimePicker();
            this.tb_CertNo = new Sunny.UI.UITextBox();
            this.btnGetInfo = new Sunny.UI.UIButton();
            this.btnUpload_Pre = new Sunny.UI.UIButton();
            this.btnElcSign = new Sunny.UI.UIButton();
            this.btnPresUpload = new Sunny.UI.UIButton();
            this.btnClose = new Sunny.UI.UIButton();
            this.tb_CancelPres = new System.Windows.Forms.TabPage();
            this.dgv_Master = new Sunny.UI.UIDataGridView();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.dt_St = new Sunny.UI.UIDatetimePicker();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.dt_Et = new Sunny.UI.UIDatetimePicker();
            this.tb_CertnoQuery = new Sunny.UI.UITextBox();
            this.btnQuery = new Sunny.UI.UIButton();
            this.rg_type = new Sunny.UI.UIRadioButtonGroup();
            this.label4 = new System.Windows.Forms.Label();
            this.cbx_DocInfo = new PTControl.DBLookupCombox();
            this.rtb_CancelReason = new Sunny.UI.UIRichTextBox();
            this.btnCancel = new Sunny.UI.UIButton();
            this.uiButton3 = new Sunny.UI.UIButton();
            this.tb_PresToExaInfo = new System.Windows.Forms.TabPage();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.dgv_PresUploadInfo = new Sunny.UI.UIDataGridView();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.dgv_PresAuditResults = new Sunny.UI.UIDataGridView();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.dt_ST_Process = new Sunny.UI.UIDatetimePicker();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.dt_ET_Process = new Sunny.UI.UIDatetimePicker();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.btn_QueryUploadInfo = new Sunny.UI.UIButton();
            this.uiButton5 = new Sunny.UI.UIButton();
            this.uiButton4 = new Sunny.UI.UIButton();
            this.tb_PresInfo = new System.Windows.Forms.TabPage();
            this.uiGroupBox4 = new Sunny.UI.UIGroupBox();
            this.uiTabControl2 = new Sunny.UI.UITabControl();
            this.tp_PresMain = new System.Windows.Forms.TabPage();
            this.dgv_Main_tb = new Sunny.UI.UIDataGridView();
            this.tp_DetlList = new System.Windows.Forms.TabPage();
            this.dgv_DetlList_tb = new Sunny.UI.UIDataGridView();
            this.tp_Otpinfo = new System.Windows.Forms.TabPage();
            this.dgv_Otpinfo_tb = new Sunny.UI.UIDataGridView();
            this.tp_DiseList = new System.Windows.Forms.TabPage();
            this.dgv_DiseList_tb = new Sunny.UI.UIDataGridView();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.dgv_PresPreChekInfo = new Sunny.UI.UIDataGridView();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.dt_ST_PPC = new Sunny.UI.UIDatetimePicker();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.dt_ET_PPC = new Sunny.UI.UIDatetimePicker();
            this.tb_PresCertNo = new Sunny.UI.UITextBox();
            this.tb_QueryPresPreCheck = new Sunny.UI.UIButton();
            this.btn_InsuQuery = new Sunny.UI.UIButton();
            this.uiButton6 = new Sunny.UI.UIButton();
            this.uiButton8 = new Sunny.UI.UIButton();
            this.tab_InsuDrugList = new System.Windows.Forms.TabPage();
            this.uiGroupBox5 = new Sunny.UI.UIGroupBox();
            this.dgv_InsuDrugList = new Sunny.UI.UIDataGridView();
            this.uiPanel5 = new Sunny.UI.UIPanel();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.edt_InsuCode = new Sunny.UI.UITextBox();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.edt_PageNum = new Sunny.UI.UITextBox();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.edt_PageSize = new Sunny.UI.UITextBox();
            this.btn_InsuDrugList = new Sunny.UI.UIButton();
            this.tc_Main.SuspendLayout();
            this.tb_PresUpload.SuspendLayout();
            this.gb_Prescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PrescriptionInfo)).BeginInit();
            this.gb_HISInsuReg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_HISRegInfo)).BeginInit();
            this.uiPanel1.SuspendLayout();
            this.tb_CancelPres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Master)).BeginInit();
            this.uiPanel2.SuspendLayout();
            this.tb_PresToExaInfo.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PresUploadInfo)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PresAuditResults)).BeginInit();
            this.uiPanel3.SuspendLayout();
            this.tb_PresInfo.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.uiTabControl2.SuspendLayout();
            this.tp_PresMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main_tb)).BeginInit();
            this.tp_DetlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DetlList_tb)).BeginInit();
            this.tp_Otpinfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Otpinfo_tb)).BeginInit();
            this.tp_DiseList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DiseList_tb)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PresPreChekInfo)).BeginInit();
            this.uiPanel4.SuspendLayout();
            this.tab_InsuDrugList.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_InsuDrugList)).BeginInit();
            this.uiPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_Main
            // 
            this.tc_Main.Controls.Add(this.tb_PresUpload);
            this.tc_Main.Controls.Add(this.tb_CancelPres);
            this.tc_Main.Controls.Add(this.tb_PresToExaInfo);
            this.tc_Main.Controls.Add(this.tb_PresInfo);
            this.tc_Main.Controls.Add(this.tab_InsuDrugList);
            this.tc_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Main.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tc_Main.ItemSize = new System.Drawing.Size(150, 40);
            this.tc_Main.Location = new System.Drawing.Point(0, 0);
            this.tc_Main.MainPage = "";
            this.tc_Main.Name = "tc_Main";
            this.tc_Main.SelectedIndex = 0;
            this.tc_Main.Size = new System.Drawing.Size(1200, 760);
            this.tc_Main.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tc_Main.TabIndex = 0;
            this.tc_Main.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tc_Main.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tb_PresUpload
            // 
            this.tb_PresUpload.Controls.Add(this.gb_Prescription);
            this.tb_PresUpload.Controls.Add(this.gb_HISInsuReg);
            this.tb_PresUpload.Controls.Add(this.uiPanel1);
            this.tb_PresUpload.Location = new System.Drawing.Point(0, 40);
            this.tb_PresUpload.Name = "tb_PresUpload";
            this.tb_PresUpload.Size = new System.Drawing.Size(1200, 720);
            this.tb_PresUpload.TabIndex = 0;
            this.tb_PresUpload.Text = "处方上传";
            this.tb_PresUpload.UseVisualStyleBackColor = true;
            // 
            // gb_Prescription
            // 
            this.gb_Prescription.Controls.Add(this.dgv_PrescriptionInfo);
            this.gb_Prescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Prescription.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb_Prescription.Location = new System.Drawing.Point(0, 340);
            this.gb_Prescription.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gb_Prescription.MinimumSize = new System.Drawing.Size(1, 1);
            this.gb_Prescription.Name = "gb_Prescription";
            this.gb_Prescription.Size = new System.Drawing.Size(1200, 380);
            this.gb_Prescription.TabIndex = 0;
            this.gb_Prescription.Text = "处方明细";
            this.gb_Prescription.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gb_Prescription.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgv_PrescriptionInfo
            // 
            this.dgv_PrescriptionInfo.AllowUserToAddRows = false;
            this.dgv_PrescriptionInfo.AllowUserToDeleteRows = false;
            this.dgv_PrescriptionInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgv_PrescriptionInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_PrescriptionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_PrescriptionInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_PrescriptionInfo.Location = new System.Drawing.Point(0, 32);
            this.dgv_PrescriptionInfo.MultiSelect = false;
            this.dgv_PrescriptionInfo.Name = "dgv_PrescriptionInfo";
            this.dgv_PrescriptionInfo.ReadOnly = true;
            this.dgv_PrescriptionInfo.RowTemplate.Height = 23;
            this.dgv_PrescriptionInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_PrescriptionInfo.Size = new System.Drawing.Size(1200, 348);
            this.dgv_PrescriptionInfo.TabIndex = 0;
            this.dgv_PrescriptionInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.dgv_PrescriptionInfo.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_PrescriptionInfo_CellContentClick);
            // 
            // gb_HISInsuReg
            // 
            this.gb_HISInsuReg.Controls.Add(this.dgv_HISRegInfo);
            this.gb_HISInsuReg.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_HISInsuReg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb_HISInsuReg.Location = new System.Drawing.Point(0, 100);
            this.gb_HISInsuReg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gb_HISInsuReg.MinimumSize = new System.Drawing.Size(1, 1);
            this.gb_HISInsuReg.Name = "gb_HISInsuReg";
            this.gb_HISInsuReg.Size = new System.Drawing.Size(1200, 240);
            this.gb_HISInsuReg.TabIndex = 1;
            this.gb_HISInsuReg.Text = "HIS就诊信息";
            this.gb_HISInsuReg.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gb_HISInsuReg.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgv_HISRegInfo
            // 
            this.dgv_HISRegInfo.AllowUserToAddRows = false;
            this.dgv_HISRegInfo.AllowUserToDeleteRows = false;
            this.dgv_HISRegInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgv_HISRegInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_HISRegInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_HISRegInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_HISRegInfo.Location = new System.Drawing.Point(0, 32);
            this.dgv_HISRegInfo.MultiSelect = false;
            this.dgv_HISRegInfo.Name = "dgv_HISRegInfo";
            this.dgv_HISRegInfo.ReadOnly = true;
            this.dgv_HISRegInfo.RowTemplate.Height = 23;
            this.dgv_HISRegInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_HISRegInfo.Size = new System.Drawing.Size(1200, 208);
            this.dgv_HISRegInfo.TabIndex = 0;
            this.dgv_HISRegInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.dgv_HISRegInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_HISRegInfo_CellClick);
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.uiLabel1);
            this.uiPanel1.Controls.Add(this.dtST);
            this.uiPanel1.Controls.Add(this.uiLabel2);
            this.uiPanel1.Controls.Add(this.dtED);
            this.uiPanel1.Controls.Add(this.tb_CertNo);
            this.uiPanel1.Controls.Add(this.btnGetInfo);
            this.uiPanel1.Controls.Add(this.btnUpload_Pre);
            this.uiPanel1.Controls.Add(this.btnElcSign);
            this.uiPanel1.Controls.Add(this.btnPresUpload);
            this.uiPanel1.Controls.Add(this.btnClose);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(1200, 100);
            this.uiPanel1.TabIndex = 2;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.Location = new System.Drawing.Point(8, 18);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(90, 23);
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "开始时间";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dtST
            // 
            this.dtST.FillColor = System.Drawing.Color.White;
            this.dtST.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtST.Location = new System.Drawing.Point(102, 15);
            this.dtST.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtST.MaxLength = 19;
            this.dtST.MinimumSize = new System.Drawing.Size(63, 0);
            this.dtST.Name = "dtST";
            this.dtST.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dtST.Size = new System.Drawing.Size(200, 29);
            this.dtST.SymbolDropDown = 61555;
            this.dtST.SymbolNormal = 61555;
            this.dtST.TabIndex = 1;
            this.dtST.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtST.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.Location = new System.Drawing.Point(310, 18);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(90, 23);
            this.uiLabel2.TabIndex = 2;
            this.uiLabel2.Text = "结束时间";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dtED
            // 
            this.dtED.FillColor = System.Drawing.Color.White;
            this.dtED.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtED.Location = new System.Drawing.Point(404, 15);
            this.dtED.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtED.MaxLength = 19;
            this.dtED.MinimumSize = new System.Drawing.Size(63, 0);
            this.dtED.Name = "dtED";
            this.dtED.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dtED.Size = new System.Drawing.Size(200, 29);
            this.dtED.SymbolDropDown = 61555;
            this.dtED.SymbolNormal = 61555;
            this.dtED.TabIndex = 3;
            this.dtED.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtED.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tb_CertNo
            // 
            this.tb_CertNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_CertNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_CertNo.Location = new System.Drawing.Point(620, 15);
            this.tb_CertNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_CertNo.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_CertNo.Name = "tb_CertNo";
            this.tb_CertNo.ShowText = false;
            this.tb_CertNo.Size = new System.Drawing.Size(220, 29);
            this.tb_CertNo.TabIndex = 4;
            this.tb_CertNo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tb_CertNo.Watermark = "身份证号";
            this.tb_CertNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnGetInfo
            // 
            this.btnGetInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetInfo.Location = new System.Drawing.Point(855, 13);
            this.btnGetInfo.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnGetInfo.Name = "btnGetInfo";
            this.btnGetInfo.Size = new System.Drawing.Size(134, 32);
            this.btnGetInfo.TabIndex = 5;
            this.btnGetInfo.Text = "查询患者";
            this.btnGetInfo.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnGetInfo.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // btnUpload_Pre
            // 
            this.btnUpload_Pre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload_Pre.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpload_Pre.Location = new System.Drawing.Point(102, 58);
            this.btnUpload_Pre.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnUpload_Pre.Name = "btnUpload_Pre";
            this.btnUpload_Pre.Size = new System.Drawing.Size(134, 32);
            this.btnUpload_Pre.TabIndex = 6;
            this.btnUpload_Pre.Text = "上传预核验";
            this.btnUpload_Pre.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUpload_Pre.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnUpload_Pre.Click += new System.EventHandler(this.btnUpload_Pre_Click);
            // 
            // btnElcSign
            // 
            this.btnElcSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnElcSign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnElcSign.Location = new System.Drawing.Point(250, 58);
            this.btnElcSign.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnElcSign.Name = "btnElcSign";
            this.btnElcSign.Size = new System.Drawing.Size(134, 32);
            this.btnElcSign.TabIndex = 7;
            this.btnElcSign.Text = "电子签名";
            this.btnElcSign.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnElcSign.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnElcSign.Click += new System.EventHandler(this.btnElcSign_Click);
            // 
            // btnPresUpload
            // 
            this.btnPresUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPresUpload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPresUpload.Location = new System.Drawing.Point(398, 58);
            this.btnPresUpload.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPresUpload.Name = "btnPresUpload";
            this.btnPresUpload.Size = new System.Drawing.Size(134, 32);
            this.btnPresUpload.TabIndex = 8;
            this.btnPresUpload.Text = "处方上传";
            this.btnPresUpload.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPresUpload.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnPresUpload.Click += new System.EventHandler(this.btnPresUpload_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(1050, 58);
            this.btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(134, 32);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "退出";
            this.btnClose.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tb_CancelPres
            // 
            this.tb_CancelPres.Controls.Add(this.dgv_Master);
            this.tb_CancelPres.Controls.Add(this.uiPanel2);
            this.tb_CancelPres.Location = new System.Drawing.Point(0, 40);
            this.tb_CancelPres.Name = "tb_CancelPres";
            this.tb_CancelPres.Size = new System.Drawing.Size(1200, 720);
            this.tb_CancelPres.TabIndex = 1;
            this.tb_CancelPres.Text = "处方撤销";
            this.tb_CancelPres.UseVisualStyleBackColor = true;
            // 
            // dgv_Master
            // 
            this.dgv_Master.AllowUserToAddRows = false;
            this.dgv_Master.AllowUserToDeleteRows = false;
            this.dgv_Master.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Master.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Master.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Master.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_Master.Location = new System.Drawing.Point(0, 120);
            this.dgv_Master.MultiSelect = false;
            this.dgv_Master.Name = "dgv_Master";
            this.dgv_Master.ReadOnly = true;
            this.dgv_Master.RowTemplate.Height = 23;
            this.dgv_Master.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Master.Size = new System.Drawing.Size(1200, 600);
            this.dgv_Master.TabIndex = 0;
            this.dgv_Master.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel2
            // 
            this.uiPanel2.Controls.Add(this.uiLabel3);
            this.uiPanel2.Controls.Add(this.dt_St);
            this.uiPanel2.Controls.Add(this.uiLabel4);
            this.uiPanel2.Controls.Add(this.dt_Et);
            this.uiPanel2.Controls.Add(this.tb_CertnoQuery);
            this.uiPanel2.Controls.Add(this.btnQuery);
            this.uiPanel2.Controls.Add(this.rg_type);
            this.uiPanel2.Controls.Add(this.label4);
            this.uiPanel2.Controls.Add(this.cbx_DocInfo);
            this.uiPanel2.Controls.Add(this.rtb_CancelReason);
            this.uiPanel2.Controls.Add(this.btnCancel);
            this.uiPanel2.Controls.Add(this.uiButton3);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.Location = new System.Drawing.Point(0, 0);
            this.uiPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(1200, 120);
            this.uiPanel2.TabIndex = 1;
            this.uiPanel2.Text = null;
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.Location = new System.Drawing.Point(8, 18);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(90, 23);
            this.uiLabel3.TabIndex = 0;
            this.uiLabel3.Text = "开始时间";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dt_St
            // 
            this.dt_St.FillColor = System.Drawing.Color.White;
            this.dt_St.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dt_St.Location = new System.Drawing.Point(102, 15);
            this.dt_St.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dt_St.MaxLength = 19;
            this.dt_St.MinimumSize = new System.Drawing.Size(63, 0);
            this.dt_St.Name = "dt_St";
            this.dt_St.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dt_St.Size = new System.Drawing.Size(200, 29);
            this.dt_St.SymbolDropDown = 61555;
            this.dt_St.SymbolNormal = 61555;
            this.dt_St.TabIndex = 1;
            this.dt_St.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dt_St.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.Location = new System.Drawing.Point(310, 18);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(90, 23);
            this.uiLabel4.TabIndex = 2;
            this.uiLabel4.Text = "结束时间";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dt_Et
            // 
            this.dt_Et.FillColor = System.Drawing.Color.White;
            this.dt_Et.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dt_Et.Location = new System.Drawing.Point(404, 15);
            this.dt_Et.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dt_Et.MaxLength = 19;
            this.dt_Et.MinimumSize = new System.Drawing.Size(63, 0);
            this.dt_Et.Name = "dt_Et";
            this.dt_Et.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dt_Et.Size = new System.Drawing.Size(200, 29);
            this.dt_Et.SymbolDropDown = 61555;
            this.dt_Et.SymbolNormal = 61555;
            this.dt_Et.TabIndex = 3;
            this.dt_Et.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dt_Et.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tb_CertnoQuery
            // 
            this.tb_CertnoQuery.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_CertnoQuery.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_CertnoQuery.Location = new System.Drawing.Point(620, 15);
            this.tb_CertnoQuery.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_CertnoQuery.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_CertnoQuery.Name = "tb_CertnoQuery";
            this.tb_CertnoQuery.ShowText = false;
            this.tb_CertnoQuery.Size = new System.Drawing.Size(220, 29);
            this.tb_CertnoQuery.TabIndex = 4;
            this.tb_CertnoQuery.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tb_CertnoQuery.Watermark = "身份证号";
            this.tb_CertnoQuery.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuery.Location = new System.Drawing.Point(855, 13);
            this.btnQuery.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(134, 32);
            this.btnQuery.TabIndex = 5;
            this.btnQuery.Text = "查询";
            this.btnQuery.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuery.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // rg_type
            // 
            this.rg_type.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rg_type.ItemSize = new System.Drawing.Size(120, 26);
            this.rg_type.Items.AddRange(new object[] {
            "全部",
            "已上传",
            "未上传"});
            this.rg_type.Location = new System.Drawing.Point(1000, 4);
            this.rg_type.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rg_type.MinimumSize = new System.Drawing.Size(1, 1);
            this.rg_type.Name = "rg_type";
            this.rg_type.SelectedIndex = 0;
            this.rg_type.Size = new System.Drawing.Size(190, 112);
            this.rg_type.TabIndex = 6;
            this.rg_type.Text = "上传状态";
            this.rg_type.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rg_type.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(8, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 23);
            this.label4.TabIndex = 7;
            this.label4.Text = "撤销医师";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbx_DocInfo
            // 
            this.cbx_DocInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbx_DocInfo.Location = new System.Drawing.Point(102, 69);
            this.cbx_DocInfo.Name = "cbx_DocInfo";
            this.cbx_DocInfo.Size = new System.Drawing.Size(200, 29);
            this.cbx_DocInfo.TabIndex = 8;
            this.cbx_DocInfo.AfterSelector += new PTControl.AfterSelectorEventHandler(this.cbx_DocInfo_AfterSelector);
            // 
            // rtb_CancelReason
            // 
            this.rtb_CancelReason.FillColor = System.Drawing.Color.White;
            this.rtb_CancelReason.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtb_CancelReason.Location = new System.Drawing.Point(310, 62);
            this.rtb_CancelReason.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rtb_CancelReason.MinimumSize = new System.Drawing.Size(1, 1);
            this.rtb_CancelReason.Name = "rtb_CancelReason";
            this.rtb_CancelReason.Padding = new System.Windows.Forms.Padding(2);
            this.rtb_CancelReason.ShowText = false;
            this.rtb_CancelReason.Size = new System.Drawing.Size(530, 44);
            this.rtb_CancelReason.TabIndex = 9;
            this.rtb_CancelReason.Text = "请输入撤销原因";
            this.rtb_CancelReason.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rtb_CancelReason.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(855, 68);
            this.btnCancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(134, 32);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "撤销处方";
            this.btnCancel.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // uiButton3
            // 
            this.uiButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton3.Location = new System.Drawing.Point(855, 68);
            this.uiButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton3.Name = "uiButton3";
            this.uiButton3.Size = new System.Drawing.Size(134, 32);
            this.uiButton3.TabIndex = 11;
            this.uiButton3.Text = "uiButton3";
            this.uiButton3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton3.Visible = false;
            this.uiButton3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tb_PresToExaInfo
            // 
            this.tb_PresToExaInfo.Controls.Add(this.uiGroupBox1);
            this.tb_PresToExaInfo.Controls.Add(this.uiGroupBox2);
            this.tb_PresToExaInfo.Controls.Add(this.uiPanel3);
            this.tb_PresToExaInfo.Location = new System.Drawing.Point(0, 40);
            this.tb_PresToExaInfo.Name = "tb_PresToExaInfo";
            this.tb_PresToExaInfo.Size = new System.Drawing.Size(1200, 720);
            this.tb_PresToExaInfo.TabIndex = 2;
            this.tb_PresToExaInfo.Text = "处方审核";
            this.tb_PresToExaInfo.UseVisualStyleBackColor = true;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.dgv_PresUploadInfo);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 60);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(1200, 410);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "处方上传信息";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiGroupBox1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgv_PresUploadInfo
            // 
            this.dgv_PresUploadInfo.AllowUserToAddRows = false;
            this.dgv_PresUploadInfo.AllowUserToDeleteRows = false;
            this.dgv_PresUploadInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgv_PresUploadInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_PresUploadInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_PresUploadInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_PresUploadInfo.Location = new System.Drawing.Point(0, 32);
            this.dgv_PresUploadInfo.MultiSelect = false;
            this.dgv_PresUploadInfo.Name = "dgv_PresUploadInfo";
            this.dgv_PresUploadInfo.ReadOnly = true;
            this.dgv_PresUploadInfo.RowTemplate.Height = 23;
            this.dgv_PresUploadInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_PresUploadInfo.Size = new System.Drawing.Size(1200, 378);
            this.dgv_PresUploadInfo.TabIndex = 0;
            this.dgv_PresUploadInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.dgv_PresAuditResults);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 470);
            this.uiGroupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(1200, 250);
            this.uiGroupBox2.TabIndex = 1;
            this.uiGroupBox2.Text = "审核结果";
            this.uiGroupBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiGroupBox2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgv_PresAuditResults
            // 
            this.dgv_PresAuditResults.AllowUserToAddRows = false;
            this.dgv_PresAuditResults.AllowUserToDeleteRows = false;
            this.dgv_PresAuditResults.BackgroundColor = System.Drawing.Color.White;
            this.dgv_PresAuditResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_PresAuditResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_PresAuditResults.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_PresAuditResults.Location = new System.Drawing.Point(0, 32);
            this.dgv_PresAuditResults.MultiSelect = false;
            this.dgv_PresAuditResults.Name = "dgv_PresAuditResults";
            this.dgv_PresAuditResults.ReadOnly = true;
            this.dgv_PresAuditResults.RowTemplate.Height = 23;
            this.dgv_PresAuditResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_PresAuditResults.Size = new System.Drawing.Size(1200, 218);
            this.dgv_PresAuditResults.TabIndex = 0;
            this.dgv_PresAuditResults.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.uiLabel5);
            this.uiPanel3.Controls.Add(this.dt_ST_Process);
            this.uiPanel3.Controls.Add(this.uiLabel6);
            this.uiPanel3.Controls.Add(this.dt_ET_Process);
            this.uiPanel3.Controls.Add(this.uiTextBox1);
            this.uiPanel3.Controls.Add(this.btn_QueryUploadInfo);
            this.uiPanel3.Controls.Add(this.uiButton5);
            this.uiPanel3.Controls.Add(this.uiButton4);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(0, 0);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(1200, 60);
            this.uiPanel3.TabIndex = 2;
            this.uiPanel3.Text = null;
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel5.Location = new System.Drawing.Point(8, 18);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(90, 23);
            this.uiLabel5.TabIndex = 0;
            this.uiLabel5.Text = "开始时间";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dt_ST_Process
            // 
            this.dt_ST_Process.FillColor = System.Drawing.Color.White;
            this.dt_ST_Process.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dt_ST_Process.Location = new System.Drawing.Point(102, 15);
            this.dt_ST_Process.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dt_ST_Process.MaxLength = 19;
            this.dt_ST_Process.MinimumSize = new System.Drawing.Size(63, 0);
            this.dt_ST_Process.Name = "dt_ST_Process";
            this.dt_ST_Process.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dt_ST_Process.Size = new System.Drawing.Size(200, 29);
            this.dt_ST_Process.SymbolDropDown = 61555;
            this.dt_ST_Process.SymbolNormal = 61555;
            this.dt_ST_Process.TabIndex = 1;
            this.dt_ST_Process.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dt_ST_Process.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel6
            // 
            this.uiLabel6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel6.Location = new System.Drawing.Point(310, 18);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(90, 23);
            this.uiLabel6.TabIndex = 2;
            this.uiLabel6.Text = "结束时间";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel6.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dt_ET_Process
            // 
            this.dt_ET_Process.FillColor = System.Drawing.Color.White;
            this.dt_ET_Process.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dt_ET_Process.Location = new System.Drawing.Point(404, 15);
            this.dt_ET_Process.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dt_ET_Process.MaxLength = 19;
            this.dt_ET_Process.MinimumSize = new System.Drawing.Size(63, 0);
            this.dt_ET_Process.Name = "dt_ET_Process";
            this.dt_ET_Process.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dt_ET_Process.Size = new System.Drawing.Size(200, 29);
            this.dt_ET_Process.SymbolDropDown = 61555;
            this.dt_ET_Process.SymbolNormal = 61555;
            this.dt_ET_Process.TabIndex = 3;
            this.dt_ET_Process.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dt_ET_Process.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.uiTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTextBox1.Location = new System.Drawing.Point(620, 15);
            this.uiTextBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiTextBox1.MinimumSize = new System.Drawing.Size(1, 16);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.ShowText = false;
            this.uiTextBox1.Size = new System.Drawing.Size(220, 29);
            this.uiTextBox1.TabIndex = 4;
            this.uiTextBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiTextBox1.Visible = false;
            this.uiTextBox1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btn_QueryUploadInfo
            // 
            this.btn_QueryUploadInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_QueryUploadInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_QueryUploadInfo.Location = new System.Drawing.Point(620, 13);
            this.btn_QueryUploadInfo.MinimumSize = new System.Drawing.Size(1, 1);
            this.btn_QueryUploadInfo.Name = "btn_QueryUploadInfo";
            this.btn_QueryUploadInfo.Size = new System.Drawing.Size(134, 32);
            this.btn_QueryUploadInfo.TabIndex = 5;
            this.btn_QueryUploadInfo.Text = "流转查询";
            this.btn_QueryUploadInfo.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_QueryUploadInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btn_QueryUploadInfo.Click += new System.EventHandler(this.btn_QueryUploadInfo_Click);
            // 
            // uiButton5
            // 
            this.uiButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton5.Location = new System.Drawing.Point(768, 13);
            this.uiButton5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton5.Name = "uiButton5";
            this.uiButton5.Size = new System.Drawing.Size(150, 32);
            this.uiButton5.TabIndex = 6;
            this.uiButton5.Text = "审核结果查询";
            this.uiButton5.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.uiButton5.Click += new System.EventHandler(this.uiButton5_Click);
            // 
            // uiButton4
            // 
            this.uiButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton4.Location = new System.Drawing.Point(932, 13);
            this.uiButton4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton4.Name = "uiButton4";
            this.uiButton4.Size = new System.Drawing.Size(134, 32);
            this.uiButton4.TabIndex = 7;
            this.uiButton4.Text = "uiButton4";
            this.uiButton4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton4.Visible = false;
            this.uiButton4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tb_PresInfo
            // 
            this.tb_PresInfo.Controls.Add(this.uiGroupBox4);
            this.tb_PresInfo.Controls.Add(this.uiGroupBox3);
            this.tb_PresInfo.Controls.Add(this.uiPanel4);
            this.tb_PresInfo.Location = new System.Drawing.Point(0, 40);
            this.tb_PresInfo.Name = "tb_PresInfo";
            this.tb_PresInfo.Size = new System.Drawing.Size(1200, 720);
            this.tb_PresInfo.TabIndex = 3;
            this.tb_PresInfo.Text = "处方信息查询";
            this.tb_PresInfo.UseVisualStyleBackColor = true;
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Controls.Add(this.uiTabControl2);
            this.uiGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox4.Location = new System.Drawing.Point(0, 310);
            this.uiGroupBox4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(1200, 410);
            this.uiGroupBox4.TabIndex = 0;
            this.uiGroupBox4.Text = "处方信息";
            this.uiGroupBox4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiGroupBox4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiTabControl2
            // 
            this.uiTabControl2.Controls.Add(this.tp_PresMain);
            this.uiTabControl2.Controls.Add(this.tp_DetlList);
            this.uiTabControl2.Controls.Add(this.tp_Otpinfo);
            this.uiTabControl2.Controls.Add(this.tp_DiseList);
            this.uiTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTabControl2.ItemSize = new System.Drawing.Size(150, 40);
            this.uiTabControl2.Location = new System.Drawing.Point(0, 0);
            this.uiTabControl2.MainPage = "";
            this.uiTabControl2.Name = "uiTabControl2";
            this.uiTabControl2.SelectedIndex = 0;
            this.uiTabControl2.Size = new System.Drawing.Size(1200, 378);
            this.uiTabControl2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.uiTabControl2.TabIndex = 0;
            this.uiTabControl2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiTabControl2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tp_PresMain
            // 
            this.tp_PresMain.Controls.Add(this.dgv_Main_tb);
            this.tp_PresMain.Location = new System.Drawing.Point(0, 40);
            this.tp_PresMain.Name = "tp_PresMain";
            this.tp_PresMain.Size = new System.Drawing.Size(1200, 338);
            this.tp_PresMain.TabIndex = 0;
            this.tp_PresMain.Text = "处方信息";
            this.tp_PresMain.UseVisualStyleBackColor = true;
            // 
            // dgv_Main_tb
            // 
            this.dgv_Main_tb.AllowUserToAddRows = false;
            this.dgv_Main_tb.AllowUserToDeleteRows = false;
            this.dgv_Main_tb.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Main_tb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Main_tb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Main_tb.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_Main_tb.Location = new System.Drawing.Point(0, 0);
            this.dgv_Main_tb.MultiSelect = false;
            this.dgv_Main_tb.Name = "dgv_Main_tb";
            this.dgv_Main_tb.ReadOnly = true;
            this.dgv_Main_tb.RowTemplate.Height = 23;
            this.dgv_Main_tb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Main_tb.Size = new System.Drawing.Size(1200, 338);
            this.dgv_Main_tb.TabIndex = 0;
            this.dgv_Main_tb.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tp_DetlList
            // 
            this.tp_DetlList.Controls.Add(this.dgv_DetlList_tb);
            this.tp_DetlList.Location = new System.Drawing.Point(0, 40);
            this.tp_DetlList.Name = "tp_DetlList";
            this.tp_DetlList.Size = new System.Drawing.Size(1200, 338);
            this.tp_DetlList.TabIndex = 1;
            this.tp_DetlList.Text = "处方明细";
            this.tp_DetlList.UseVisualStyleBackColor = true;
            // 
            // dgv_DetlList_tb
            // 
            this.dgv_DetlList_tb.AllowUserToAddRows = false;
            this.dgv_DetlList_tb.AllowUserToDeleteRows = false;
            this.dgv_DetlList_tb.BackgroundColor = System.Drawing.Color.White;
            this.dgv_DetlList_tb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_DetlList_tb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_DetlList_tb.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_DetlList_tb.Location = new System.Drawing.Point(0, 0);
            this.dgv_DetlList_tb.MultiSelect = false;
            this.dgv_DetlList_tb.Name = "dgv_DetlList_tb";
            this.dgv_DetlList_tb.ReadOnly = true;
            this.dgv_DetlList_tb.RowTemplate.Height = 23;
            this.dgv_DetlList_tb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_DetlList_tb.Size = new System.Drawing.Size(1200, 338);
            this.dgv_DetlList_tb.TabIndex = 0;
            this.dgv_DetlList_tb.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tp_Otpinfo
            // 
            this.tp_Otpinfo.Controls.Add(this.dgv_Otpinfo_tb);
            this.tp_Otpinfo.Location = new System.Drawing.Point(0, 40);
            this.tp_Otpinfo.Name = "tp_Otpinfo";
            this.tp_Otpinfo.Size = new System.Drawing.Size(1200, 338);
            this.tp_Otpinfo.TabIndex = 2;
            this.tp_Otpinfo.Text = "就诊信息";
            this.tp_Otpinfo.UseVisualStyleBackColor = true;
            // 
            // dgv_Otpinfo_tb
            // 
            this.dgv_Otpinfo_tb.AllowUserToAddRows = false;
            this.dgv_Otpinfo_tb.AllowUserToDeleteRows = false;
            this.dgv_Otpinfo_tb.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Otpinfo_tb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Otpinfo_tb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Otpinfo_tb.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_Otpinfo_tb.Location = new System.Drawing.Point(0, 0);
            this.dgv_Otpinfo_tb.MultiSelect = false;
            this.dgv_Otpinfo_tb.Name = "dgv_Otpinfo_tb";
            this.dgv_Otpinfo_tb.ReadOnly = true;
            this.dgv_Otpinfo_tb.RowTemplate.Height = 23;
            this.dgv_Otpinfo_tb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Otpinfo_tb.Size = new System.Drawing.Size(1200, 338);
            this.dgv_Otpinfo_tb.TabIndex = 0;
            this.dgv_Otpinfo_tb.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tp_DiseList
            // 
            this.tp_DiseList.Controls.Add(this.dgv_DiseList_tb);
            this.tp_DiseList.Location = new System.Drawing.Point(0, 40);
            this.tp_DiseList.Name = "tp_DiseList";
            this.tp_DiseList.Size = new System.Drawing.Size(1200, 338);
            this.tp_DiseList.TabIndex = 3;
            this.tp_DiseList.Text = "诊断信息";
            this.tp_DiseList.UseVisualStyleBackColor = true;
            // 
            // dgv_DiseList_tb
            // 
            this.dgv_DiseList_tb.AllowUserToAddRows = false;
            this.dgv_DiseList_tb.AllowUserToDeleteRows = false;
            this.dgv_DiseList_tb.BackgroundColor = System.Drawing.Color.White;
            this.dgv_DiseList_tb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_DiseList_tb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_DiseList_tb.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_DiseList_tb.Location = new System.Drawing.Point(0, 0);
            this.dgv_DiseList_tb.MultiSelect = false;
            this.dgv_DiseList_tb.Name = "dgv_DiseList_tb";
            this.dgv_DiseList_tb.ReadOnly = true;
            this.dgv_DiseList_tb.RowTemplate.Height = 23;
            this.dgv_DiseList_tb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_DiseList_tb.Size = new System.Drawing.Size(1200, 338);
            this.dgv_DiseList_tb.TabIndex = 0;
            this.dgv_DiseList_tb.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.dgv_PresPreChekInfo);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 60);
            this.uiGroupBox3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(1200, 250);
            this.uiGroupBox3.TabIndex = 1;
            this.uiGroupBox3.Text = "预核验信息";
            this.uiGroupBox3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiGroupBox3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgv_PresPreChekInfo
            // 
            this.dgv_PresPreChekInfo.AllowUserToAddRows = false;
            this.dgv_PresPreChekInfo.AllowUserToDeleteRows = false;
            this.dgv_PresPreChekInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgv_PresPreChekInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_PresPreChekInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_PresPreChekInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_PresPreChekInfo.Location = new System.Drawing.Point(0, 32);
            this.dgv_PresPreChekInfo.MultiSelect = false;
            this.dgv_PresPreChekInfo.Name = "dgv_PresPreChekInfo";
            this.dgv_PresPreChekInfo.ReadOnly = true;
            this.dgv_PresPreChekInfo.RowTemplate.Height = 23;
            this.dgv_PresPreChekInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_PresPreChekInfo.Size = new System.Drawing.Size(1200, 218);
            this.dgv_PresPreChekInfo.TabIndex = 0;
            this.dgv_PresPreChekInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel4
            // 
            this.uiPanel4.Controls.Add(this.uiLabel7);
            this.uiPanel4.Controls.Add(this.dt_ST_PPC);
            this.uiPanel4.Controls.Add(this.uiLabel8);
            this.uiPanel4.Controls.Add(this.dt_ET_PPC);
            this.uiPanel4.Controls.Add(this.tb_PresCertNo);
            this.uiPanel4.Controls.Add(this.tb_QueryPresPreCheck);
            this.uiPanel4.Controls.Add(this.btn_InsuQuery);
            this.uiPanel4.Controls.Add(this.uiButton6);
            this.uiPanel4.Controls.Add(this.uiButton8);
            this.uiPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel4.Location = new System.Drawing.Point(0, 0);
            this.uiPanel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.Size = new System.Drawing.Size(1200, 60);
            this.uiPanel4.TabIndex = 2;
            this.uiPanel4.Text = null;
            this.uiPanel4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel7
            // 
            this.uiLabel7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel7.Location = new System.Drawing.Point(8, 18);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(90, 23);
            this.uiLabel7.TabIndex = 0;
            this.uiLabel7.Text = "开始时间";
            this.uiLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel7.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dt_ST_PPC
            // 
            this.dt_ST_PPC.FillColor = System.Drawing.Color.White;
            this.dt_ST_PPC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dt_ST_PPC.Location = new System.Drawing.Point(102, 15);
            this.dt_ST_PPC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dt_ST_PPC.MaxLength = 19;
            this.dt_ST_PPC.MinimumSize = new System.Drawing.Size(63, 0);
            this.dt_ST_PPC.Name = "dt_ST_PPC";
            this.dt_ST_PPC.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dt_ST_PPC.Size = new System.Drawing.Size(200, 29);
            this.dt_ST_PPC.SymbolDropDown = 61555;
            this.dt_ST_PPC.SymbolNormal = 61555;
            this.dt_ST_PPC.TabIndex = 1;
            this.dt_ST_PPC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dt_ST_PPC.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel8
            // 
            this.uiLabel8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel8.Location = new System.Drawing.Point(310, 18);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(90, 23);
            this.uiLabel8.TabIndex = 2;
            this.uiLabel8.Text = "结束时间";
            this.uiLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel8.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dt_ET_PPC
            // 
            this.dt_ET_PPC.FillColor = System.Drawing.Color.White;
            this.dt_ET_PPC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dt_ET_PPC.Location = new System.Drawing.Point(404, 15);
            this.dt_ET_PPC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dt_ET_PPC.MaxLength = 19;
            this.dt_ET_PPC.MinimumSize = new System.Drawing.Size(63, 0);
            this.dt_ET_PPC.Name = "dt_ET_PPC";
            this.dt_ET_PPC.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dt_ET_PPC.Size = new System.Drawing.Size(200, 29);
            this.dt_ET_PPC.SymbolDropDown = 61555;
            this.dt_ET_PPC.SymbolNormal = 61555;
            this.dt_ET_PPC.TabIndex = 3;
            this.dt_ET_PPC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dt_ET_PPC.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tb_PresCertNo
            // 
            this.tb_PresCertNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_PresCertNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_PresCertNo.Location = new System.Drawing.Point(620, 15);
            this.tb_PresCertNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_PresCertNo.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_PresCertNo.Name = "tb_PresCertNo";
            this.tb_PresCertNo.ShowText = false;
            this.tb_PresCertNo.Size = new System.Drawing.Size(220, 29);
            this.tb_PresCertNo.TabIndex = 4;
            this.tb_PresCertNo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tb_PresCertNo.Watermark = "身份证号";
            this.tb_PresCertNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tb_QueryPresPreCheck
            // 
            this.tb_QueryPresPreCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tb_QueryPresPreCheck.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_QueryPresPreCheck.Location = new System.Drawing.Point(855, 13);
            this.tb_QueryPresPreCheck.MinimumSize = new System.Drawing.Size(1, 1);
            this.tb_QueryPresPreCheck.Name = "tb_QueryPresPreCheck";
            this.tb_QueryPresPreCheck.Size = new System.Drawing.Size(134, 32);
            this.tb_QueryPresPreCheck.TabIndex = 5;
            this.tb_QueryPresPreCheck.Text = "预核验查询";
            this.tb_QueryPresPreCheck.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_QueryPresPreCheck.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.tb_QueryPresPreCheck.Click += new System.EventHandler(this.tb_QueryPresPreCheck_Click);
            // 
            // btn_InsuQuery
            // 
            this.btn_InsuQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_InsuQuery.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_InsuQuery.Location = new System.Drawing.Point(1003, 13);
            this.btn_InsuQuery.MinimumSize = new System.Drawing.Size(1, 1);
            this.btn_InsuQuery.Name = "btn_InsuQuery";
            this.btn_InsuQuery.Size = new System.Drawing.Size(150, 32);
            this.btn_InsuQuery.TabIndex = 6;
            this.btn_InsuQuery.Text = "处方信息查询";
            this.btn_InsuQuery.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_InsuQuery.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btn_InsuQuery.Click += new System.EventHandler(this.btn_InsuQuery_Click);
            // 
            // uiButton6
            // 
            this.uiButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton6.Location = new System.Drawing.Point(1003, 13);
            this.uiButton6.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton6.Name = "uiButton6";
            this.uiButton6.Size = new System.Drawing.Size(134, 32);
            this.uiButton6.TabIndex = 7;
            this.uiButton6.Text = "uiButton6";
            this.uiButton6.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton6.Visible = false;
            this.uiButton6.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiButton8
            // 
            this.uiButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton8.Location = new System.Drawing.Point(1003, 13);
            this.uiButton8.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton8.Name = "uiButton8";
            this.uiButton8.Size = new System.Drawing.Size(134, 32);
            this.uiButton8.TabIndex = 8;
            this.uiButton8.Text = "uiButton8";
            this.uiButton8.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton8.Visible = false;
            this.uiButton8.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tab_InsuDrugList
            // 
            this.tab_InsuDrugList.Controls.Add(this.uiGroupBox5);
            this.tab_InsuDrugList.Controls.Add(this.uiPanel5);
            this.tab_InsuDrugList.Location = new System.Drawing.Point(0, 40);
            this.tab_InsuDrugList.Name = "tab_InsuDrugList";
            this.tab_InsuDrugList.Size = new System.Drawing.Size(1200, 720);
            this.tab_InsuDrugList.TabIndex = 4;
            this.tab_InsuDrugList.Text = "药品目录查询";
            this.tab_InsuDrugList.UseVisualStyleBackColor = true;
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.Controls.Add(this.dgv_InsuDrugList);
            this.uiGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox5.Location = new System.Drawing.Point(0, 60);
            this.uiGroupBox5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(1200, 660);
            this.uiGroupBox5.TabIndex = 0;
            this.uiGroupBox5.Text = "药品目录";
            this.uiGroupBox5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiGroupBox5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgv_InsuDrugList
            // 
            this.dgv_InsuDrugList.AllowUserToAddRows = false;
            this.dgv_InsuDrugList.AllowUserToDeleteRows = false;
            this.dgv_InsuDrugList.BackgroundColor = System.Drawing.Color.White;
            this.dgv_InsuDrugList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_InsuDrugList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_InsuDrugList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgv_InsuDrugList.Location = new System.Drawing.Point(0, 32);
            this.dgv_InsuDrugList.MultiSelect = false;
            this.dgv_InsuDrugList.Name = "dgv_InsuDrugList";
            this.dgv_InsuDrugList.ReadOnly = true;
            this.dgv_InsuDrugList.RowTemplate.Height = 23;
            this.dgv_InsuDrugList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_InsuDrugList.Size = new System.Drawing.Size(1200, 628);
            this.dgv_InsuDrugList.TabIndex = 0;
            this.dgv_InsuDrugList.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel5
            // 
            this.uiPanel5.Controls.Add(this.uiLabel11);
            this.uiPanel5.Controls.Add(this.edt_InsuCode);
            this.uiPanel5.Controls.Add(this.uiLabel9);
            this.uiPanel5.Controls.Add(this.edt_PageNum);
            this.uiPanel5.Controls.Add(this.uiLabel10);
            this.uiPanel5.Controls.Add(this.edt_PageSize);
            this.uiPanel5.Controls.Add(this.btn_InsuDrugList);
            this.uiPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel5.Location = new System.Drawing.Point(0, 0);
            this.uiPanel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel5.Name = "uiPanel5";
            this.uiPanel5.Size = new System.Drawing.Size(1200, 60);
            this.uiPanel5.TabIndex = 1;
            this.uiPanel5.Text = null;
            this.uiPanel5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel11
            // 
            this.uiLabel11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel11.Location = new System.Drawing.Point(8, 18);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(120, 23);
            this.uiLabel11.TabIndex = 0;
            this.uiLabel11.Text = "医保目录编码";
            this.uiLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel11.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // edt_InsuCode
            // 
            this.edt_InsuCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_InsuCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.edt_InsuCode.Location = new System.Drawing.Point(132, 15);
            this.edt_InsuCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.edt_InsuCode.MinimumSize = new System.Drawing.Size(1, 16);
            this.edt_InsuCode.Name = "edt_InsuCode";
            this.edt_InsuCode.ShowText = false;
            this.edt_InsuCode.Size = new System.Drawing.Size(220, 29);
            this.edt_InsuCode.TabIndex = 1;
            this.edt_InsuCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.edt_InsuCode.Watermark = "空则查全部";
            this.edt_InsuCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel9
            // 
            this.uiLabel9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel9.Location = new System.Drawing.Point(360, 18);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(60, 23);
            this.uiLabel9.TabIndex = 2;
            this.uiLabel9.Text = "页码";
            this.uiLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel9.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // edt_PageNum
            // 
            this.edt_PageNum.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_PageNum.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.edt_PageNum.Location = new System.Drawing.Point(424, 15);
            this.edt_PageNum.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.edt_PageNum.MinimumSize = new System.Drawing.Size(1, 16);
            this.edt_PageNum.Name = "edt_PageNum";
            this.edt_PageNum.ShowText = false;
            this.edt_PageNum.Size = new System.Drawing.Size(80, 29);
            this.edt_PageNum.TabIndex = 3;
            this.edt_PageNum.Text = "1";
            this.edt_PageNum.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.edt_PageNum.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel10
            // 
            this.uiLabel10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel10.Location = new System.Drawing.Point(512, 18);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(90, 23);
            this.uiLabel10.TabIndex = 4;
            this.uiLabel10.Text = "每页条数";
            this.uiLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel10.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // edt_PageSize
            // 
            this.edt_PageSize.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edt_PageSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.edt_PageSize.Location = new System.Drawing.Point(606, 15);
            this.edt_PageSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.edt_PageSize.MinimumSize = new System.Drawing.Size(1, 16);
            this.edt_PageSize.Name = "edt_PageSize";
            this.edt_PageSize.ShowText = false;
            this.edt_PageSize.Size = new System.Drawing.Size(80, 29);
            this.edt_PageSize.TabIndex = 5;
            this.edt_PageSize.Text = "100";
            this.edt_PageSize.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.edt_PageSize.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btn_InsuDrugList
            // 
            this.btn_InsuDrugList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_InsuDrugList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_InsuDrugList.Location = new System.Drawing.Point(710, 13);
            this.btn_InsuDrugList.MinimumSize = new System.Drawing.Size(1, 1);
            this.btn_InsuDrugList.Name = "btn_InsuDrugList";
            this.btn_InsuDrugList.Size = new System.Drawing.Size(134, 32);
            this.btn_InsuDrugList.TabIndex = 6;
            this.btn_InsuDrugList.Text = "查询";
            this.btn_InsuDrugList.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_InsuDrugList.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btn_InsuDrugList.Click += new System.EventHandler(this.btn_InsuDrugList_Click);
            // 
            // PrescriptionCirculation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.tc_Main);
            this.Name = "PrescriptionCirculation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "处方流转";
            this.Load += new System.EventHandler(this.PrescriptionCirculation_Load);
            this.Shown += new System.EventHandler(this.PrescriptionCirculation_Shown);
            this.tc_Main.ResumeLayout(false);
            this.tb_PresUpload.ResumeLayout(false);
            this.gb_Prescription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PrescriptionInfo)).EndInit();
            this.gb_HISInsuReg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_HISRegInfo)).EndInit();
            this.uiPanel1.ResumeLayout(false);
            this.tb_CancelPres.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Master)).EndInit();
            this.uiPanel2.ResumeLayout(false);
            this.tb_PresToExaInfo.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PresUploadInfo)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PresAuditResults)).EndInit();
            this.uiPanel3.ResumeLayout(false);
            this.tb_PresInfo.ResumeLayout(false);
            this.uiGroupBox4.ResumeLayout(false);
            this.uiTabControl2.ResumeLayout(false);
            this.tp_PresMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main_tb)).EndInit();
            this.tp_DetlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DetlList_tb)).EndInit();
            this.tp_Otpinfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Otpinfo_tb)).EndInit();
            this.tp_DiseList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DiseList_tb)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PresPreChekInfo)).EndInit();
            this.uiPanel4.ResumeLayout(false);
            this.tab_InsuDrugList.ResumeLayout(false);
            this.uiGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_InsuDrugList)).EndInit();
            this.uiPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
