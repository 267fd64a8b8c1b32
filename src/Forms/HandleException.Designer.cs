namespace DordaVik.Forms
{
    partial class HandleException
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tcReverse = new Sunny.UI.UITabControl();
            this.tpLogReverse = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvLog = new Sunny.UI.UIDataGridView();
            this.pgSettlRecod = new Sunny.UI.UIPagination();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.gbDateTime = new Sunny.UI.UIGroupBox();
            this.dpST_Log = new Sunny.UI.UIDatetimePicker();
            this.dpED_Log = new Sunny.UI.UIDatetimePicker();
            this.gbInterface = new Sunny.UI.UIGroupBox();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.tbPsnNO = new Sunny.UI.UITextBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.tbTransNO = new Sunny.UI.UITextBox();
            this.gbOther = new Sunny.UI.UIGroupBox();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.tbCBD_Log = new Sunny.UI.UITextBox();
            this.btnQueryLog = new Sunny.UI.UIButton();
            this.btnReverseByLog = new Sunny.UI.UIButton();
            this.tpSettlReverse = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvSettlRecord = new Sunny.UI.UIDataGridView();
            this.uiPagination1 = new Sunny.UI.UIPagination();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.dpST_Settl = new Sunny.UI.UIDatetimePicker();
            this.dpED_Settl = new Sunny.UI.UIDatetimePicker();
            this.rbgAdmType = new Sunny.UI.UIRadioButtonGroup();
            this.rbgBillType = new Sunny.UI.UIRadioButtonGroup();
            this.gbExactLocate = new Sunny.UI.UIGroupBox();
            this.tbName = new Sunny.UI.UITextBox();
            this.tbPatSettlID = new Sunny.UI.UITextBox();
            this.tbHisNO = new Sunny.UI.UITextBox();
            this.btnQuerySettleRec = new Sunny.UI.UIButton();
            this.btnReverseBySettl = new Sunny.UI.UIButton();
            this.btCancleSettl = new Sunny.UI.UIButton();
            this.tpHandReverse = new System.Windows.Forms.TabPage();
            this.uiPanel5 = new Sunny.UI.UIPanel();
            this.uiSplitContainer3 = new Sunny.UI.UISplitContainer();
            this.uiGroupBox6 = new Sunny.UI.UIGroupBox();
            this.rtbInparam = new Sunny.UI.UIRichTextBox();
            this.uiGroupBox7 = new Sunny.UI.UIGroupBox();
            this.rtbOutparam = new Sunny.UI.UIRichTextBox();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.tbCBD_Hand = new Sunny.UI.UITextBox();
            this.Chk_DealNo = new Sunny.UI.UICheckBox();
            this.tb_DealNo = new Sunny.UI.UITextBox();
            this.btPatInfo_ex = new Sunny.UI.UIButton();
            this.btnPatInfoShow = new Sunny.UI.UIButton();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.uiButton3 = new Sunny.UI.UIButton();
            this.uiButton4 = new Sunny.UI.UIButton();
            this.tpCancleOutPatReg = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvOutPatReg = new Sunny.UI.UIDataGridView();
            this.uiPagination2 = new Sunny.UI.UIPagination();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiGroupBox5 = new Sunny.UI.UIGroupBox();
            this.dpST_OutPatReg = new Sunny.UI.UIDatetimePicker();
            this.dpED_OutPatReg = new Sunny.UI.UIDatetimePicker();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.tbOutPatName = new Sunny.UI.UITextBox();
            this.tbOutPatRegID = new Sunny.UI.UITextBox();
            this.tbOutPatPsnNO = new Sunny.UI.UITextBox();
            this.btnQueryOutPatReg = new Sunny.UI.UIButton();
            this.btnCancleOutPatReg = new Sunny.UI.UIButton();
            this.btnCancleOutPatFee = new Sunny.UI.UIButton();
            this.tpSignQuery = new System.Windows.Forms.TabPage();
            this.dgvSignQuery = new Sunny.UI.UIDataGridView();
            this.uiPagination3 = new Sunny.UI.UIPagination();
            this.uiPanel6 = new Sunny.UI.UIPanel();
            this.uiGroupBox4 = new Sunny.UI.UIGroupBox();
            this.dtSignBegin = new Sunny.UI.UIDatetimePicker();
            this.dtSignEnd = new Sunny.UI.UIDatetimePicker();
            this.gbQuery = new Sunny.UI.UIGroupBox();
            this.edtSignNo = new Sunny.UI.UITextBox();
            this.edtSignOpterNo = new Sunny.UI.UITextBox();
            this.edtOpterName = new Sunny.UI.UITextBox();
            this.btnSignQuery = new Sunny.UI.UIButton();
            this.btnCancelSign = new Sunny.UI.UIButton();
            this.btnExit = new Sunny.UI.UIButton();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.tcReverse.SuspendLayout();
            this.tpLogReverse.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).BeginInit();
            this.uiPanel1.SuspendLayout();
            this.gbDateTime.SuspendLayout();
            this.gbInterface.SuspendLayout();
            this.gbOther.SuspendLayout();
            this.tpSettlReverse.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlRecord)).BeginInit();
            this.uiPanel2.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.gbExactLocate.SuspendLayout();
            this.tpHandReverse.SuspendLayout();
            this.uiPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer3)).BeginInit();
            this.uiSplitContainer3.Panel1.SuspendLayout();
            this.uiSplitContainer3.Panel2.SuspendLayout();
            this.uiSplitContainer3.SuspendLayout();
            this.uiGroupBox6.SuspendLayout();
            this.uiGroupBox7.SuspendLayout();
            this.uiPanel4.SuspendLayout();
            this.tpCancleOutPatReg.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutPatReg)).BeginInit();
            this.uiPanel3.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.tpSignQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSignQuery)).BeginInit();
            this.uiPanel6.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcReverse
            // 
            this.tcReverse.Controls.Add(this.tpLogReverse);
            this.tcReverse.Controls.Add(this.tpSettlReverse);
            this.tcReverse.Controls.Add(this.tpHandReverse);
            this.tcReverse.Controls.Add(this.tpCancleOutPatReg);
            this.tcReverse.Controls.Add(this.tpSignQuery);
            this.tcReverse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcReverse.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tcReverse.ItemSize = new System.Drawing.Size(150, 40);
            this.tcReverse.Location = new System.Drawing.Point(0, 0);
            this.tcReverse.MainPage = "";
            this.tcReverse.Name = "tcReverse";
            this.tcReverse.SelectedIndex = 0;
            this.tcReverse.Size = new System.Drawing.Size(1200, 760);
            this.tcReverse.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tcReverse.TabIndex = 0;
            this.tcReverse.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tcReverse.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tpLogReverse
            // 
            this.tpLogReverse.Controls.Add(this.panel1);
            this.tpLogReverse.Location = new System.Drawing.Point(0, 40);
            this.tpLogReverse.Name = "tpLogReverse";
            this.tpLogReverse.Size = new System.Drawing.Size(1200, 720);
            this.tpLogReverse.TabIndex = 0;
            this.tpLogReverse.Text = "日志冲正";
            this.tpLogReverse.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvLog);
            this.panel1.Controls.Add(this.pgSettlRecod);
            this.panel1.Controls.Add(this.uiPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 720);
            this.panel1.TabIndex = 0;
            // 
            // dgvLog
            // 
            this.dgvLog.AllowUserToAddRows = false;
            this.dgvLog.AllowUserToDeleteRows = false;
            this.dgvLog.BackgroundColor = System.Drawing.Color.White;
            this.dgvLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLog.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvLog.Location = new System.Drawing.Point(0, 130);
            this.dgvLog.MultiSelect = false;
            this.dgvLog.Name = "dgvLog";
            this.dgvLog.ReadOnly = true;
            this.dgvLog.RowTemplate.Height = 23;
            this.dgvLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLog.Size = new System.Drawing.Size(1200, 555);
            this.dgvLog.TabIndex = 0;
            this.dgvLog.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // pgSettlRecod
            // 
            this.pgSettlRecod.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgSettlRecod.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pgSettlRecod.Location = new System.Drawing.Point(0, 685);
            this.pgSettlRecod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pgSettlRecod.MinimumSize = new System.Drawing.Size(1, 1);
            this.pgSettlRecod.Name = "pgSettlRecod";
            this.pgSettlRecod.PagerCount = 13;
            this.pgSettlRecod.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pgSettlRecod.ShowJumpButton = false;
            this.pgSettlRecod.ShowText = false;
            this.pgSettlRecod.Size = new System.Drawing.Size(1200, 35);
            this.pgSettlRecod.TabIndex = 1;
            this.pgSettlRecod.Text = "pgSettlRecod";
            this.pgSettlRecod.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pgSettlRecod.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.gbDateTime);
            this.uiPanel1.Controls.Add(this.gbInterface);
            this.uiPanel1.Controls.Add(this.gbOther);
            this.uiPanel1.Controls.Add(this.btnQueryLog);
            this.uiPanel1.Controls.Add(this.btnReverseByLog);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(1200, 130);
            this.uiPanel1.TabIndex = 2;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // gbDateTime
            // 
            this.gbDateTime.Controls.Add(this.dpST_Log);
            this.gbDateTime.Controls.Add(this.dpED_Log);
            this.gbDateTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbDateTime.Location = new System.Drawing.Point(8, 4);
            this.gbDateTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbDateTime.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbDateTime.Name = "gbDateTime";
            this.gbDateTime.Size = new System.Drawing.Size(226, 122);
            this.gbDateTime.TabIndex = 0;
            this.gbDateTime.Text = "起止时间";
            this.gbDateTime.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbDateTime.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dpST_Log
            // 
            this.dpST_Log.FillColor = System.Drawing.Color.White;
            this.dpST_Log.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpST_Log.Location = new System.Drawing.Point(13, 40);
            this.dpST_Log.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpST_Log.MaxLength = 19;
            this.dpST_Log.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpST_Log.Name = "dpST_Log";
            this.dpST_Log.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dpST_Log.Size = new System.Drawing.Size(200, 29);
            this.dpST_Log.SymbolDropDown = 61555;
            this.dpST_Log.SymbolNormal = 61555;
            this.dpST_Log.TabIndex = 0;
            this.dpST_Log.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpST_Log.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dpED_Log
            // 
            this.dpED_Log.FillColor = System.Drawing.Color.White;
            this.dpED_Log.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpED_Log.Location = new System.Drawing.Point(13, 80);
            this.dpED_Log.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpED_Log.MaxLength = 19;
            this.dpED_Log.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpED_Log.Name = "dpED_Log";
            this.dpED_Log.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dpED_Log.Size = new System.Drawing.Size(200, 29);
            this.dpED_Log.SymbolDropDown = 61555;
            this.dpED_Log.SymbolNormal = 61555;
            this.dpED_Log.TabIndex = 1;
            this.dpED_Log.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpED_Log.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // gbInterface
            // 
            this.gbInterface.Controls.Add(this.uiLabel3);
            this.gbInterface.Controls.Add(this.tbPsnNO);
            this.gbInterface.Controls.Add(this.uiLabel2);
            this.gbInterface.Controls.Add(this.tbTransNO);
            this.gbInterface.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbInterface.Location = new System.Drawing.Point(242, 4);
            this.gbInterface.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbInterface.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbInterface.Name = "gbInterface";
            this.gbInterface.Size = new System.Drawing.Size(310, 122);
            this.gbInterface.TabIndex = 1;
            this.gbInterface.Text = "交易条件";
            this.gbInterface.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbInterface.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel3
            // 
            this.uiLabel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.Location = new System.Drawing.Point(8, 43);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(90, 23);
            this.uiLabel3.TabIndex = 0;
            this.uiLabel3.Text = "人员编号";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbPsnNO
            // 
            this.tbPsnNO.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbPsnNO.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPsnNO.Location = new System.Drawing.Point(102, 40);
            this.tbPsnNO.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbPsnNO.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbPsnNO.Name = "tbPsnNO";
            this.tbPsnNO.ShowText = false;
            this.tbPsnNO.Size = new System.Drawing.Size(195, 29);
            this.tbPsnNO.TabIndex = 1;
            this.tbPsnNO.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbPsnNO.Watermark = "人员编号";
            this.tbPsnNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel2
            // 
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.Location = new System.Drawing.Point(8, 83);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(90, 23);
            this.uiLabel2.TabIndex = 2;
            this.uiLabel2.Text = "交易编号";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbTransNO
            // 
            this.tbTransNO.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbTransNO.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbTransNO.Location = new System.Drawing.Point(102, 80);
            this.tbTransNO.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbTransNO.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbTransNO.Name = "tbTransNO";
            this.tbTransNO.ShowText = false;
            this.tbTransNO.Size = new System.Drawing.Size(195, 29);
            this.tbTransNO.TabIndex = 3;
            this.tbTransNO.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbTransNO.Watermark = "如 2207";
            this.tbTransNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // gbOther
            // 
            this.gbOther.Controls.Add(this.uiLabel5);
            this.gbOther.Controls.Add(this.tbCBD_Log);
            this.gbOther.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbOther.Location = new System.Drawing.Point(560, 4);
            this.gbOther.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbOther.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbOther.Name = "gbOther";
            this.gbOther.Size = new System.Drawing.Size(270, 122);
            this.gbOther.TabIndex = 2;
            this.gbOther.Text = "其他";
            this.gbOther.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbOther.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel5
            // 
            this.uiLabel5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel5.Location = new System.Drawing.Point(8, 43);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(70, 23);
            this.uiLabel5.TabIndex = 0;
            this.uiLabel5.Text = "参保地";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbCBD_Log
            // 
            this.tbCBD_Log.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbCBD_Log.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCBD_Log.Location = new System.Drawing.Point(82, 40);
            this.tbCBD_Log.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbCBD_Log.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbCBD_Log.Name = "tbCBD_Log";
            this.tbCBD_Log.ShowText = false;
            this.tbCBD_Log.Size = new System.Drawing.Size(175, 29);
            this.tbCBD_Log.TabIndex = 1;
            this.tbCBD_Log.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbCBD_Log.Watermark = "空则取日志中的";
            this.tbCBD_Log.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnQueryLog
            // 
            this.btnQueryLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueryLog.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQueryLog.Location = new System.Drawing.Point(850, 27);
            this.btnQueryLog.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnQueryLog.Name = "btnQueryLog";
            this.btnQueryLog.Size = new System.Drawing.Size(134, 32);
            this.btnQueryLog.TabIndex = 3;
            this.btnQueryLog.Text = "查询";
            this.btnQueryLog.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQueryLog.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnQueryLog.Click += new System.EventHandler(this.btnQueryLog_Click);
            // 
            // btnReverseByLog
            // 
            this.btnReverseByLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReverseByLog.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReverseByLog.Location = new System.Drawing.Point(850, 82);
            this.btnReverseByLog.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnReverseByLog.Name = "btnReverseByLog";
            this.btnReverseByLog.Size = new System.Drawing.Size(134, 32);
            this.btnReverseByLog.TabIndex = 4;
            this.btnReverseByLog.Text = "冲正";
            this.btnReverseByLog.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReverseByLog.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnReverseByLog.Click += new System.EventHandler(this.btnReverseByLog_Click);
            // 
            // tpSettlReverse
            // 
            this.tpSettlReverse.Controls.Add(this.panel2);
            this.tpSettlReverse.Location = new System.Drawing.Point(0, 40);
            this.tpSettlReverse.Name = "tpSettlReverse";
            this.tpSettlReverse.Size = new System.Drawing.Size(1200, 720);
            this.tpSettlReverse.TabIndex = 1;
            this.tpSettlReverse.Text = "结算冲正";
            this.tpSettlReverse.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvSettlRecord);
            this.panel2.Controls.Add(this.uiPagination1);
            this.panel2.Controls.Add(this.uiPanel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1200, 720);
            this.panel2.TabIndex = 0;
            // 
            // dgvSettlRecord
            // 
            this.dgvSettlRecord.AllowUserToAddRows = false;
            this.dgvSettlRecord.AllowUserToDeleteRows = false;
            this.dgvSettlRecord.BackgroundColor = System.Drawing.Color.White;
            this.dgvSettlRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSettlRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSettlRecord.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvSettlRecord.Location = new System.Drawing.Point(0, 130);
            this.dgvSettlRecord.MultiSelect = false;
            this.dgvSettlRecord.Name = "dgvSettlRecord";
            this.dgvSettlRecord.ReadOnly = true;
            this.dgvSettlRecord.RowTemplate.Height = 23;
            this.dgvSettlRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSettlRecord.Size = new System.Drawing.Size(1200, 555);
            this.dgvSettlRecord.TabIndex = 0;
            this.dgvSettlRecord.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPagination1
            // 
            this.uiPagination1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPagination1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPagination1.Location = new System.Drawing.Point(0, 685);
            this.uiPagination1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPagination1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPagination1.Name = "uiPagination1";
            this.uiPagination1.PagerCount = 13;
            this.uiPagination1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPagination1.ShowJumpButton = false;
            this.uiPagination1.ShowText = false;
            this.uiPagination1.Size = new System.Drawing.Size(1200, 35);
            this.uiPagination1.TabIndex = 1;
            this.uiPagination1.Text = "uiPagination1";
            this.uiPagination1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPagination1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel2
            // 
            this.uiPanel2.Controls.Add(this.uiGroupBox2);
            this.uiPanel2.Controls.Add(this.rbgAdmType);
            this.uiPanel2.Controls.Add(this.rbgBillType);
            this.uiPanel2.Controls.Add(this.gbExactLocate);
            this.uiPanel2.Controls.Add(this.btnQuerySettleRec);
            this.uiPanel2.Controls.Add(this.btnReverseBySettl);
            this.uiPanel2.Controls.Add(this.btCancleSettl);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.Location = new System.Drawing.Point(0, 0);
            this.uiPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(1200, 130);
            this.uiPanel2.TabIndex = 2;
            this.uiPanel2.Text = null;
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.dpST_Settl);
            this.uiGroupBox2.Controls.Add(this.dpED_Settl);
            this.uiGroupBox2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox2.Location = new System.Drawing.Point(8, 4);
            this.uiGroupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(226, 122);
            this.uiGroupBox2.TabIndex = 0;
            this.uiGroupBox2.Text = "起止时间";
            this.uiGroupBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiGroupBox2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dpST_Settl
            // 
            this.dpST_Settl.FillColor = System.Drawing.Color.White;
            this.dpST_Settl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpST_Settl.Location = new System.Drawing.Point(13, 40);
            this.dpST_Settl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpST_Settl.MaxLength = 19;
            this.dpST_Settl.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpST_Settl.Name = "dpST_Settl";
            this.dpST_Settl.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dpST_Settl.Size = new System.Drawing.Size(200, 29);
            this.dpST_Settl.SymbolDropDown = 61555;
            this.dpST_Settl.SymbolNormal = 61555;
            this.dpST_Settl.TabIndex = 0;
            this.dpST_Settl.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpST_Settl.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dpED_Settl
            // 
            this.dpED_Settl.FillColor = System.Drawing.Color.White;
            this.dpED_Settl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpED_Settl.Location = new System.Drawing.Point(13, 80);
            this.dpED_Settl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpED_Settl.MaxLength = 19;
            this.dpED_Settl.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpED_Settl.Name = "dpED_Settl";
            this.dpED_Settl.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dpED_Settl.Size = new System.Drawing.Size(200, 29);
            this.dpED_Settl.SymbolDropDown = 61555;
            this.dpED_Settl.SymbolNormal = 61555;
            this.dpED_Settl.TabIndex = 1;
            this.dpED_Settl.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpED_Settl.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbgAdmType
            // 
            this.rbgAdmType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbgAdmType.ItemSize = new System.Drawing.Size(90, 28);
            this.rbgAdmType.Items.AddRange(new object[] {
            "全部",
            "门诊",
            "住院"});
            this.rbgAdmType.Location = new System.Drawing.Point(242, 4);
            this.rbgAdmType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbgAdmType.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbgAdmType.Name = "rbgAdmType";
            this.rbgAdmType.SelectedIndex = 0;
            this.rbgAdmType.Size = new System.Drawing.Size(100, 122);
            this.rbgAdmType.TabIndex = 1;
            this.rbgAdmType.Text = "就诊类型";
            this.rbgAdmType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbgAdmType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbgBillType
            // 
            this.rbgBillType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbgBillType.ItemSize = new System.Drawing.Size(90, 28);
            this.rbgBillType.Items.AddRange(new object[] {
            "全部",
            "正票",
            "负票"});
            this.rbgBillType.Location = new System.Drawing.Point(350, 4);
            this.rbgBillType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbgBillType.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbgBillType.Name = "rbgBillType";
            this.rbgBillType.SelectedIndex = 0;
            this.rbgBillType.Size = new System.Drawing.Size(100, 122);
            this.rbgBillType.TabIndex = 2;
            this.rbgBillType.Text = "票据类型";
            this.rbgBillType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbgBillType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // gbExactLocate
            // 
            this.gbExactLocate.Controls.Add(this.tbName);
            this.gbExactLocate.Controls.Add(this.tbPatSettlID);
            this.gbExactLocate.Controls.Add(this.tbHisNO);
            this.gbExactLocate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbExactLocate.Location = new System.Drawing.Point(458, 4);
            this.gbExactLocate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbExactLocate.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbExactLocate.Name = "gbExactLocate";
            this.gbExactLocate.Size = new System.Drawing.Size(210, 122);
            this.gbExactLocate.TabIndex = 3;
            this.gbExactLocate.Text = "精确定位";
            this.gbExactLocate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbExactLocate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbName
            // 
            this.tbName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbName.Location = new System.Drawing.Point(10, 28);
            this.tbName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbName.Name = "tbName";
            this.tbName.ShowText = false;
            this.tbName.Size = new System.Drawing.Size(190, 29);
            this.tbName.TabIndex = 0;
            this.tbName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbName.Watermark = "姓名(必填)";
            this.tbName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbPatSettlID
            // 
            this.tbPatSettlID.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbPatSettlID.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPatSettlID.Location = new System.Drawing.Point(10, 58);
            this.tbPatSettlID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbPatSettlID.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbPatSettlID.Name = "tbPatSettlID";
            this.tbPatSettlID.ShowText = false;
            this.tbPatSettlID.Size = new System.Drawing.Size(190, 29);
            this.tbPatSettlID.TabIndex = 1;
            this.tbPatSettlID.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbPatSettlID.Watermark = "结算编号";
            this.tbPatSettlID.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHisNO
            // 
            this.tbHisNO.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHisNO.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHisNO.Location = new System.Drawing.Point(10, 88);
            this.tbHisNO.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHisNO.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHisNO.Name = "tbHisNO";
            this.tbHisNO.ShowText = false;
            this.tbHisNO.Size = new System.Drawing.Size(190, 29);
            this.tbHisNO.TabIndex = 2;
            this.tbHisNO.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHisNO.Watermark = "就诊号";
            this.tbHisNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnQuerySettleRec
            // 
            this.btnQuerySettleRec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuerySettleRec.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuerySettleRec.Location = new System.Drawing.Point(690, 27);
            this.btnQuerySettleRec.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnQuerySettleRec.Name = "btnQuerySettleRec";
            this.btnQuerySettleRec.Size = new System.Drawing.Size(134, 32);
            this.btnQuerySettleRec.TabIndex = 4;
            this.btnQuerySettleRec.Text = "查询";
            this.btnQuerySettleRec.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuerySettleRec.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnQuerySettleRec.Click += new System.EventHandler(this.btnQuerySettleRec_Click);
            // 
            // btnReverseBySettl
            // 
            this.btnReverseBySettl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReverseBySettl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReverseBySettl.Location = new System.Drawing.Point(690, 82);
            this.btnReverseBySettl.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnReverseBySettl.Name = "btnReverseBySettl";
            this.btnReverseBySettl.Size = new System.Drawing.Size(134, 32);
            this.btnReverseBySettl.TabIndex = 5;
            this.btnReverseBySettl.Text = "结算冲正";
            this.btnReverseBySettl.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReverseBySettl.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnReverseBySettl.Click += new System.EventHandler(this.btnReverseBySettl_Click);
            // 
            // btCancleSettl
            // 
            this.btCancleSettl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancleSettl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btCancleSettl.Location = new System.Drawing.Point(840, 27);
            this.btCancleSettl.MinimumSize = new System.Drawing.Size(1, 1);
            this.btCancleSettl.Name = "btCancleSettl";
            this.btCancleSettl.Size = new System.Drawing.Size(134, 32);
            this.btCancleSettl.TabIndex = 6;
            this.btCancleSettl.Text = "取消结算";
            this.btCancleSettl.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btCancleSettl.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btCancleSettl.Click += new System.EventHandler(this.btCancleSettl_Click);
            // 
            // tpHandReverse
            // 
            this.tpHandReverse.Controls.Add(this.uiPanel5);
            this.tpHandReverse.Controls.Add(this.uiPanel4);
            this.tpHandReverse.Location = new System.Drawing.Point(0, 40);
            this.tpHandReverse.Name = "tpHandReverse";
            this.tpHandReverse.Size = new System.Drawing.Size(1200, 720);
            this.tpHandReverse.TabIndex = 2;
            this.tpHandReverse.Text = "手工交易";
            this.tpHandReverse.UseVisualStyleBackColor = true;
            // 
            // uiPanel5
            // 
            this.uiPanel5.Controls.Add(this.uiSplitContainer3);
            this.uiPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel5.Location = new System.Drawing.Point(0, 60);
            this.uiPanel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel5.Name = "uiPanel5";
            this.uiPanel5.Size = new System.Drawing.Size(1200, 660);
            this.uiPanel5.TabIndex = 0;
            this.uiPanel5.Text = null;
            this.uiPanel5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiSplitContainer3
            // 
            this.uiSplitContainer3.Panel1.Controls.Add(this.uiGroupBox6);
            this.uiSplitContainer3.Panel2.Controls.Add(this.uiGroupBox7);
            this.uiSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer3.Location = new System.Drawing.Point(0, 0);
            this.uiSplitContainer3.Name = "uiSplitContainer3";
            this.uiSplitContainer3.Size = new System.Drawing.Size(1200, 660);
            this.uiSplitContainer3.SplitterDistance = 598;
            this.uiSplitContainer3.TabIndex = 0;
            this.uiSplitContainer3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox6
            // 
            this.uiGroupBox6.Controls.Add(this.rtbInparam);
            this.uiGroupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox6.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox6.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox6.Name = "uiGroupBox6";
            this.uiGroupBox6.Size = new System.Drawing.Size(598, 660);
            this.uiGroupBox6.TabIndex = 0;
            this.uiGroupBox6.Text = "入参";
            this.uiGroupBox6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiGroupBox6.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rtbInparam
            // 
            this.rtbInparam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbInparam.FillColor = System.Drawing.Color.White;
            this.rtbInparam.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtbInparam.Location = new System.Drawing.Point(0, 32);
            this.rtbInparam.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rtbInparam.MinimumSize = new System.Drawing.Size(1, 1);
            this.rtbInparam.Name = "rtbInparam";
            this.rtbInparam.Padding = new System.Windows.Forms.Padding(2);
            this.rtbInparam.ShowText = false;
            this.rtbInparam.Size = new System.Drawing.Size(598, 628);
            this.rtbInparam.TabIndex = 0;
            this.rtbInparam.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rtbInparam.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox7
            // 
            this.uiGroupBox7.Controls.Add(this.rtbOutparam);
            this.uiGroupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox7.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox7.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox7.Name = "uiGroupBox7";
            this.uiGroupBox7.Size = new System.Drawing.Size(598, 660);
            this.uiGroupBox7.TabIndex = 0;
            this.uiGroupBox7.Text = "出参";
            this.uiGroupBox7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiGroupBox7.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rtbOutparam
            // 
            this.rtbOutparam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbOutparam.FillColor = System.Drawing.Color.White;
            this.rtbOutparam.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtbOutparam.Location = new System.Drawing.Point(0, 32);
            this.rtbOutparam.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rtbOutparam.MinimumSize = new System.Drawing.Size(1, 1);
            this.rtbOutparam.Name = "rtbOutparam";
            this.rtbOutparam.Padding = new System.Windows.Forms.Padding(2);
            this.rtbOutparam.ShowText = false;
            this.rtbOutparam.Size = new System.Drawing.Size(598, 628);
            this.rtbOutparam.TabIndex = 0;
            this.rtbOutparam.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.rtbOutparam.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel4
            // 
            this.uiPanel4.Controls.Add(this.uiLabel4);
            this.uiPanel4.Controls.Add(this.tbCBD_Hand);
            this.uiPanel4.Controls.Add(this.Chk_DealNo);
            this.uiPanel4.Controls.Add(this.tb_DealNo);
            this.uiPanel4.Controls.Add(this.btPatInfo_ex);
            this.uiPanel4.Controls.Add(this.btnPatInfoShow);
            this.uiPanel4.Controls.Add(this.uiButton2);
            this.uiPanel4.Controls.Add(this.uiButton3);
            this.uiPanel4.Controls.Add(this.uiButton4);
            this.uiPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel4.Location = new System.Drawing.Point(0, 0);
            this.uiPanel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.Size = new System.Drawing.Size(1200, 60);
            this.uiPanel4.TabIndex = 1;
            this.uiPanel4.Text = null;
            this.uiPanel4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiLabel4
            // 
            this.uiLabel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.Location = new System.Drawing.Point(8, 18);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(70, 23);
            this.uiLabel4.TabIndex = 0;
            this.uiLabel4.Text = "参保地";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiLabel4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbCBD_Hand
            // 
            this.tbCBD_Hand.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbCBD_Hand.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCBD_Hand.Location = new System.Drawing.Point(82, 15);
            this.tbCBD_Hand.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbCBD_Hand.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbCBD_Hand.Name = "tbCBD_Hand";
            this.tbCBD_Hand.ShowText = false;
            this.tbCBD_Hand.Size = new System.Drawing.Size(170, 29);
            this.tbCBD_Hand.TabIndex = 1;
            this.tbCBD_Hand.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbCBD_Hand.Watermark = "参保地区划";
            this.tbCBD_Hand.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // Chk_DealNo
            // 
            this.Chk_DealNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Chk_DealNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Chk_DealNo.Location = new System.Drawing.Point(275, 17);
            this.Chk_DealNo.MinimumSize = new System.Drawing.Size(1, 1);
            this.Chk_DealNo.Name = "Chk_DealNo";
            this.Chk_DealNo.Size = new System.Drawing.Size(130, 26);
            this.Chk_DealNo.TabIndex = 2;
            this.Chk_DealNo.Text = "指定交易号";
            this.Chk_DealNo.ValueChanged += this.Chk_DealNo_ValueChanged;
            // 
            // tb_DealNo
            // 
            this.tb_DealNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_DealNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_DealNo.Location = new System.Drawing.Point(410, 15);
            this.tb_DealNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tb_DealNo.MinimumSize = new System.Drawing.Size(1, 16);
            this.tb_DealNo.Name = "tb_DealNo";
            this.tb_DealNo.ShowText = false;
            this.tb_DealNo.Size = new System.Drawing.Size(120, 29);
            this.tb_DealNo.TabIndex = 3;
            this.tb_DealNo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tb_DealNo.Visible = false;
            this.tb_DealNo.Watermark = "交易编号";
            this.tb_DealNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btPatInfo_ex
            // 
            this.btPatInfo_ex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPatInfo_ex.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btPatInfo_ex.Location = new System.Drawing.Point(560, 13);
            this.btPatInfo_ex.MinimumSize = new System.Drawing.Size(1, 1);
            this.btPatInfo_ex.Name = "btPatInfo_ex";
            this.btPatInfo_ex.Size = new System.Drawing.Size(134, 32);
            this.btPatInfo_ex.TabIndex = 4;
            this.btPatInfo_ex.Text = "入参示例";
            this.btPatInfo_ex.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btPatInfo_ex.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btPatInfo_ex.Click += new System.EventHandler(this.btPatInfo_ex_Click);
            // 
            // btnPatInfoShow
            // 
            this.btnPatInfoShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPatInfoShow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPatInfoShow.Location = new System.Drawing.Point(710, 13);
            this.btnPatInfoShow.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPatInfoShow.Name = "btnPatInfoShow";
            this.btnPatInfoShow.Size = new System.Drawing.Size(134, 32);
            this.btnPatInfoShow.TabIndex = 5;
            this.btnPatInfoShow.Text = "调用交易";
            this.btnPatInfoShow.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPatInfoShow.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnPatInfoShow.Click += new System.EventHandler(this.btnPatInfoShow_Click);
            // 
            // uiButton2
            // 
            this.uiButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.Location = new System.Drawing.Point(860, 13);
            this.uiButton2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(134, 32);
            this.uiButton2.TabIndex = 6;
            this.uiButton2.Text = "uiButton2";
            this.uiButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton2.Visible = false;
            this.uiButton2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiButton3
            // 
            this.uiButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton3.Location = new System.Drawing.Point(860, 13);
            this.uiButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton3.Name = "uiButton3";
            this.uiButton3.Size = new System.Drawing.Size(134, 32);
            this.uiButton3.TabIndex = 7;
            this.uiButton3.Text = "uiButton3";
            this.uiButton3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton3.Visible = false;
            this.uiButton3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiButton4
            // 
            this.uiButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton4.Location = new System.Drawing.Point(860, 13);
            this.uiButton4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton4.Name = "uiButton4";
            this.uiButton4.Size = new System.Drawing.Size(134, 32);
            this.uiButton4.TabIndex = 8;
            this.uiButton4.Text = "uiButton4";
            this.uiButton4.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton4.Visible = false;
            this.uiButton4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tpCancleOutPatReg
            // 
            this.tpCancleOutPatReg.Controls.Add(this.panel3);
            this.tpCancleOutPatReg.Location = new System.Drawing.Point(0, 40);
            this.tpCancleOutPatReg.Name = "tpCancleOutPatReg";
            this.tpCancleOutPatReg.Size = new System.Drawing.Size(1200, 720);
            this.tpCancleOutPatReg.TabIndex = 3;
            this.tpCancleOutPatReg.Text = "门诊挂号撤销";
            this.tpCancleOutPatReg.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvOutPatReg);
            this.panel3.Controls.Add(this.uiPagination2);
            this.panel3.Controls.Add(this.uiPanel3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1200, 720);
            this.panel3.TabIndex = 0;
            // 
            // dgvOutPatReg
            // 
            this.dgvOutPatReg.AllowUserToAddRows = false;
            this.dgvOutPatReg.AllowUserToDeleteRows = false;
            this.dgvOutPatReg.BackgroundColor = System.Drawing.Color.White;
            this.dgvOutPatReg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOutPatReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOutPatReg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvOutPatReg.Location = new System.Drawing.Point(0, 130);
            this.dgvOutPatReg.MultiSelect = false;
            this.dgvOutPatReg.Name = "dgvOutPatReg";
            this.dgvOutPatReg.ReadOnly = true;
            this.dgvOutPatReg.RowTemplate.Height = 23;
            this.dgvOutPatReg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOutPatReg.Size = new System.Drawing.Size(1200, 555);
            this.dgvOutPatReg.TabIndex = 0;
            this.dgvOutPatReg.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPagination2
            // 
            this.uiPagination2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPagination2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPagination2.Location = new System.Drawing.Point(0, 685);
            this.uiPagination2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPagination2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPagination2.Name = "uiPagination2";
            this.uiPagination2.PagerCount = 13;
            this.uiPagination2.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPagination2.ShowJumpButton = false;
            this.uiPagination2.ShowText = false;
            this.uiPagination2.Size = new System.Drawing.Size(1200, 35);
            this.uiPagination2.TabIndex = 1;
            this.uiPagination2.Text = "uiPagination2";
            this.uiPagination2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPagination2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.uiGroupBox5);
            this.uiPanel3.Controls.Add(this.uiGroupBox3);
            this.uiPanel3.Controls.Add(this.btnQueryOutPatReg);
            this.uiPanel3.Controls.Add(this.btnCancleOutPatReg);
            this.uiPanel3.Controls.Add(this.btnCancleOutPatFee);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(0, 0);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(1200, 130);
            this.uiPanel3.TabIndex = 2;
            this.uiPanel3.Text = null;
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.Controls.Add(this.dpST_OutPatReg);
            this.uiGroupBox5.Controls.Add(this.dpED_OutPatReg);
            this.uiGroupBox5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox5.Location = new System.Drawing.Point(8, 4);
            this.uiGroupBox5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(226, 122);
            this.uiGroupBox5.TabIndex = 0;
            this.uiGroupBox5.Text = "起止时间";
            this.uiGroupBox5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiGroupBox5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dpST_OutPatReg
            // 
            this.dpST_OutPatReg.FillColor = System.Drawing.Color.White;
            this.dpST_OutPatReg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpST_OutPatReg.Location = new System.Drawing.Point(13, 40);
            this.dpST_OutPatReg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpST_OutPatReg.MaxLength = 19;
            this.dpST_OutPatReg.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpST_OutPatReg.Name = "dpST_OutPatReg";
            this.dpST_OutPatReg.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dpST_OutPatReg.Size = new System.Drawing.Size(200, 29);
            this.dpST_OutPatReg.SymbolDropDown = 61555;
            this.dpST_OutPatReg.SymbolNormal = 61555;
            this.dpST_OutPatReg.TabIndex = 0;
            this.dpST_OutPatReg.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpST_OutPatReg.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dpED_OutPatReg
            // 
            this.dpED_OutPatReg.FillColor = System.Drawing.Color.White;
            this.dpED_OutPatReg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpED_OutPatReg.Location = new System.Drawing.Point(13, 80);
            this.dpED_OutPatReg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpED_OutPatReg.MaxLength = 19;
            this.dpED_OutPatReg.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpED_OutPatReg.Name = "dpED_OutPatReg";
            this.dpED_OutPatReg.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dpED_OutPatReg.Size = new System.Drawing.Size(200, 29);
            this.dpED_OutPatReg.SymbolDropDown = 61555;
            this.dpED_OutPatReg.SymbolNormal = 61555;
            this.dpED_OutPatReg.TabIndex = 1;
            this.dpED_OutPatReg.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpED_OutPatReg.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.tbOutPatName);
            this.uiGroupBox3.Controls.Add(this.tbOutPatRegID);
            this.uiGroupBox3.Controls.Add(this.tbOutPatPsnNO);
            this.uiGroupBox3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox3.Location = new System.Drawing.Point(242, 4);
            this.uiGroupBox3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(210, 122);
            this.uiGroupBox3.TabIndex = 1;
            this.uiGroupBox3.Text = "精确定位";
            this.uiGroupBox3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiGroupBox3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbOutPatName
            // 
            this.tbOutPatName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbOutPatName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbOutPatName.Location = new System.Drawing.Point(10, 28);
            this.tbOutPatName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbOutPatName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbOutPatName.Name = "tbOutPatName";
            this.tbOutPatName.ShowText = false;
            this.tbOutPatName.Size = new System.Drawing.Size(190, 29);
            this.tbOutPatName.TabIndex = 0;
            this.tbOutPatName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbOutPatName.Watermark = "姓名";
            this.tbOutPatName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbOutPatRegID
            // 
            this.tbOutPatRegID.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbOutPatRegID.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbOutPatRegID.Location = new System.Drawing.Point(10, 58);
            this.tbOutPatRegID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbOutPatRegID.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbOutPatRegID.Name = "tbOutPatRegID";
            this.tbOutPatRegID.ShowText = false;
            this.tbOutPatRegID.Size = new System.Drawing.Size(190, 29);
            this.tbOutPatRegID.TabIndex = 1;
            this.tbOutPatRegID.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbOutPatRegID.Watermark = "医保就诊ID";
            this.tbOutPatRegID.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbOutPatPsnNO
            // 
            this.tbOutPatPsnNO.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbOutPatPsnNO.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbOutPatPsnNO.Location = new System.Drawing.Point(10, 88);
            this.tbOutPatPsnNO.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbOutPatPsnNO.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbOutPatPsnNO.Name = "tbOutPatPsnNO";
            this.tbOutPatPsnNO.ShowText = false;
            this.tbOutPatPsnNO.Size = new System.Drawing.Size(190, 29);
            this.tbOutPatPsnNO.TabIndex = 2;
            this.tbOutPatPsnNO.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbOutPatPsnNO.Watermark = "人员编号";
            this.tbOutPatPsnNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnQueryOutPatReg
            // 
            this.btnQueryOutPatReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQueryOutPatReg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQueryOutPatReg.Location = new System.Drawing.Point(480, 27);
            this.btnQueryOutPatReg.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnQueryOutPatReg.Name = "btnQueryOutPatReg";
            this.btnQueryOutPatReg.Size = new System.Drawing.Size(134, 32);
            this.btnQueryOutPatReg.TabIndex = 2;
            this.btnQueryOutPatReg.Text = "查询";
            this.btnQueryOutPatReg.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQueryOutPatReg.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnQueryOutPatReg.Click += new System.EventHandler(this.btnQueryOutPatReg_Click);
            // 
            // btnCancleOutPatReg
            // 
            this.btnCancleOutPatReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancleOutPatReg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancleOutPatReg.Location = new System.Drawing.Point(480, 82);
            this.btnCancleOutPatReg.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancleOutPatReg.Name = "btnCancleOutPatReg";
            this.btnCancleOutPatReg.Size = new System.Drawing.Size(134, 32);
            this.btnCancleOutPatReg.TabIndex = 3;
            this.btnCancleOutPatReg.Text = "撤销挂号";
            this.btnCancleOutPatReg.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancleOutPatReg.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCancleOutPatReg.Click += new System.EventHandler(this.btnCancleOutPatReg_Click);
            // 
            // btnCancleOutPatFee
            // 
            this.btnCancleOutPatFee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancleOutPatFee.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancleOutPatFee.Location = new System.Drawing.Point(630, 27);
            this.btnCancleOutPatFee.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancleOutPatFee.Name = "btnCancleOutPatFee";
            this.btnCancleOutPatFee.Size = new System.Drawing.Size(150, 32);
            this.btnCancleOutPatFee.TabIndex = 4;
            this.btnCancleOutPatFee.Text = "撤销门诊费用";
            this.btnCancleOutPatFee.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancleOutPatFee.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCancleOutPatFee.Click += new System.EventHandler(this.btnCancleOutPatFee_Click);
            // 
            // tpSignQuery
            // 
            this.tpSignQuery.Controls.Add(this.dgvSignQuery);
            this.tpSignQuery.Controls.Add(this.uiPagination3);
            this.tpSignQuery.Controls.Add(this.uiPanel6);
            this.tpSignQuery.Location = new System.Drawing.Point(0, 40);
            this.tpSignQuery.Name = "tpSignQuery";
            this.tpSignQuery.Size = new System.Drawing.Size(1200, 720);
            this.tpSignQuery.TabIndex = 4;
            this.tpSignQuery.Text = "签到查询";
            this.tpSignQuery.UseVisualStyleBackColor = true;
            // 
            // dgvSignQuery
            // 
            this.dgvSignQuery.AllowUserToAddRows = false;
            this.dgvSignQuery.AllowUserToDeleteRows = false;
            this.dgvSignQuery.BackgroundColor = System.Drawing.Color.White;
            this.dgvSignQuery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSignQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSignQuery.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvSignQuery.Location = new System.Drawing.Point(0, 130);
            this.dgvSignQuery.MultiSelect = false;
            this.dgvSignQuery.Name = "dgvSignQuery";
            this.dgvSignQuery.ReadOnly = true;
            this.dgvSignQuery.RowTemplate.Height = 23;
            this.dgvSignQuery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSignQuery.Size = new System.Drawing.Size(1200, 555);
            this.dgvSignQuery.TabIndex = 0;
            this.dgvSignQuery.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPagination3
            // 
            this.uiPagination3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPagination3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPagination3.Location = new System.Drawing.Point(0, 685);
            this.uiPagination3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPagination3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPagination3.Name = "uiPagination3";
            this.uiPagination3.PagerCount = 13;
            this.uiPagination3.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.uiPagination3.ShowJumpButton = false;
            this.uiPagination3.ShowText = false;
            this.uiPagination3.Size = new System.Drawing.Size(1200, 35);
            this.uiPagination3.TabIndex = 1;
            this.uiPagination3.Text = "uiPagination3";
            this.uiPagination3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPagination3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel6
            // 
            this.uiPanel6.Controls.Add(this.uiGroupBox4);
            this.uiPanel6.Controls.Add(this.gbQuery);
            this.uiPanel6.Controls.Add(this.btnSignQuery);
            this.uiPanel6.Controls.Add(this.btnCancelSign);
            this.uiPanel6.Controls.Add(this.btnExit);
            this.uiPanel6.Controls.Add(this.uiButton1);
            this.uiPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel6.Location = new System.Drawing.Point(0, 0);
            this.uiPanel6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel6.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.Size = new System.Drawing.Size(1200, 130);
            this.uiPanel6.TabIndex = 2;
            this.uiPanel6.Text = null;
            this.uiPanel6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.uiPanel6.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Controls.Add(this.dtSignBegin);
            this.uiGroupBox4.Controls.Add(this.dtSignEnd);
            this.uiGroupBox4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox4.Location = new System.Drawing.Point(8, 4);
            this.uiGroupBox4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(226, 122);
            this.uiGroupBox4.TabIndex = 0;
            this.uiGroupBox4.Text = "起止时间";
            this.uiGroupBox4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiGroupBox4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dtSignBegin
            // 
            this.dtSignBegin.FillColor = System.Drawing.Color.White;
            this.dtSignBegin.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtSignBegin.Location = new System.Drawing.Point(13, 40);
            this.dtSignBegin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtSignBegin.MaxLength = 19;
            this.dtSignBegin.MinimumSize = new System.Drawing.Size(63, 0);
            this.dtSignBegin.Name = "dtSignBegin";
            this.dtSignBegin.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dtSignBegin.Size = new System.Drawing.Size(200, 29);
            this.dtSignBegin.SymbolDropDown = 61555;
            this.dtSignBegin.SymbolNormal = 61555;
            this.dtSignBegin.TabIndex = 0;
            this.dtSignBegin.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtSignBegin.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dtSignEnd
            // 
            this.dtSignEnd.FillColor = System.Drawing.Color.White;
            this.dtSignEnd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtSignEnd.Location = new System.Drawing.Point(13, 80);
            this.dtSignEnd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtSignEnd.MaxLength = 19;
            this.dtSignEnd.MinimumSize = new System.Drawing.Size(63, 0);
            this.dtSignEnd.Name = "dtSignEnd";
            this.dtSignEnd.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.dtSignEnd.Size = new System.Drawing.Size(200, 29);
            this.dtSignEnd.SymbolDropDown = 61555;
            this.dtSignEnd.SymbolNormal = 61555;
            this.dtSignEnd.TabIndex = 1;
            this.dtSignEnd.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtSignEnd.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.edtSignNo);
            this.gbQuery.Controls.Add(this.edtSignOpterNo);
            this.gbQuery.Controls.Add(this.edtOpterName);
            this.gbQuery.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbQuery.Location = new System.Drawing.Point(242, 4);
            this.gbQuery.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbQuery.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(420, 122);
            this.gbQuery.TabIndex = 1;
            this.gbQuery.Text = "查询条件";
            this.gbQuery.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbQuery.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // edtSignNo
            // 
            this.edtSignNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edtSignNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.edtSignNo.Location = new System.Drawing.Point(10, 40);
            this.edtSignNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.edtSignNo.MinimumSize = new System.Drawing.Size(1, 16);
            this.edtSignNo.Name = "edtSignNo";
            this.edtSignNo.ShowText = false;
            this.edtSignNo.Size = new System.Drawing.Size(195, 29);
            this.edtSignNo.TabIndex = 0;
            this.edtSignNo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.edtSignNo.Watermark = "签到编号";
            this.edtSignNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // edtSignOpterNo
            // 
            this.edtSignOpterNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edtSignOpterNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.edtSignOpterNo.Location = new System.Drawing.Point(213, 40);
            this.edtSignOpterNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.edtSignOpterNo.MinimumSize = new System.Drawing.Size(1, 16);
            this.edtSignOpterNo.Name = "edtSignOpterNo";
            this.edtSignOpterNo.ShowText = false;
            this.edtSignOpterNo.Size = new System.Drawing.Size(195, 29);
            this.edtSignOpterNo.TabIndex = 1;
            this.edtSignOpterNo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.edtSignOpterNo.Watermark = "操作员编号";
            this.edtSignOpterNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // edtOpterName
            // 
            this.edtOpterName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edtOpterName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.edtOpterName.Location = new System.Drawing.Point(10, 80);
            this.edtOpterName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.edtOpterName.MinimumSize = new System.Drawing.Size(1, 16);
            this.edtOpterName.Name = "edtOpterName";
            this.edtOpterName.ShowText = false;
            this.edtOpterName.Size = new System.Drawing.Size(195, 29);
            this.edtOpterName.TabIndex = 2;
            this.edtOpterName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.edtOpterName.Watermark = "操作员姓名";
            this.edtOpterName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnSignQuery
            // 
            this.btnSignQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSignQuery.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSignQuery.Location = new System.Drawing.Point(690, 27);
            this.btnSignQuery.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSignQuery.Name = "btnSignQuery";
            this.btnSignQuery.Size = new System.Drawing.Size(134, 32);
            this.btnSignQuery.TabIndex = 2;
            this.btnSignQuery.Text = "查询";
            this.btnSignQuery.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSignQuery.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSignQuery.Click += new System.EventHandler(this.btnSignQuery_Click);
            // 
            // btnCancelSign
            // 
            this.btnCancelSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelSign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancelSign.Location = new System.Drawing.Point(690, 82);
            this.btnCancelSign.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancelSign.Name = "btnCancelSign";
            this.btnCancelSign.Size = new System.Drawing.Size(134, 32);
            this.btnCancelSign.TabIndex = 3;
            this.btnCancelSign.Text = "签退";
            this.btnCancelSign.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancelSign.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCancelSign.Click += new System.EventHandler(this.btnCancelSign_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Location = new System.Drawing.Point(1050, 82);
            this.btnExit.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(134, 32);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "退出";
            this.btnExit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // uiButton1
            // 
            this.uiButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton1.Location = new System.Drawing.Point(840, 27);
            this.uiButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new System.Drawing.Size(134, 32);
            this.uiButton1.TabIndex = 5;
            this.uiButton1.Text = "uiButton1";
            this.uiButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiButton1.Visible = false;
            this.uiButton1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // HandleException
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.tcReverse);
            this.Name = "HandleException";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "异常处理";
            this.Load += new System.EventHandler(this.HandleException_Load);
            this.tcReverse.ResumeLayout(false);
            this.tpLogReverse.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).EndInit();
            this.uiPanel1.ResumeLayout(false);
            this.gbDateTime.ResumeLayout(false);
            this.gbInterface.ResumeLayout(false);
            this.gbOther.ResumeLayout(false);
            this.tpSettlReverse.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlRecord)).EndInit();
            this.uiPanel2.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            this.gbExactLocate.ResumeLayout(false);
            this.tpHandReverse.ResumeLayout(false);
            this.uiPanel5.ResumeLayout(false);
            this.uiSplitContainer3.Panel1.ResumeLayout(false);
            this.uiSplitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer3)).EndInit();
            this.uiSplitContainer3.ResumeLayout(false);
            this.uiGroupBox6.ResumeLayout(false);
            this.uiGroupBox7.ResumeLayout(false);
            this.uiPanel4.ResumeLayout(false);
            this.tpCancleOutPatReg.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutPatReg)).EndInit();
            this.uiPanel3.ResumeLayout(false);
            this.uiGroupBox5.ResumeLayout(false);
            this.uiGroupBox3.ResumeLayout(false);
            this.tpSignQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSignQuery)).EndInit();
            this.uiPanel6.ResumeLayout(false);
            this.uiGroupBox4.ResumeLayout(false);
            this.gbQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
