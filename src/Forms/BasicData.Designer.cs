using System.Windows.Forms;

namespace DordaVik.Forms
{
    partial class BasicData
    {
        #region Windows 窗体设计器生成的代码


        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            panel1 = new Panel();
            dgvDirectoy = new Sunny.UI.UIDataGridView();
            cmsUpdateInsuDir = new Sunny.UI.UIContextMenuStrip();
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripMenuItem3 = new ToolStripMenuItem();
            pgDownload = new Sunny.UI.UIPagination();
            panel2 = new Panel();
            btSignIn = new Sunny.UI.UIButton();
            cmsMapping = new Sunny.UI.UIContextMenuStrip();
            tsmiMapping = new ToolStripMenuItem();
            tsmiCancleMapping = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            ToolStripMenuItem_Upload = new ToolStripMenuItem();
            ToolStripMenuItem_CancelUpload = new ToolStripMenuItem();
            rbgDirecType = new Sunny.UI.UIRadioButtonGroup();
            btnExit = new Sunny.UI.UIButton();
            uiGroupBox3 = new Sunny.UI.UIGroupBox();
            TexYYMC = new Sunny.UI.UITextBox();
            TexBYSJL = new Sunny.UI.UITextBox();
            TexDQYS = new Sunny.UI.UITextBox();
            TexDate = new Sunny.UI.UITextBox();
            btEditDir = new Sunny.UI.UIButton();
            btAddDir = new Sunny.UI.UIButton();
            uiGroupBox5 = new Sunny.UI.UIGroupBox();
            tbDicType = new Sunny.UI.UITextBox();
            tbDicDate = new Sunny.UI.UITextBox();
            uiGroupBox2 = new Sunny.UI.UIGroupBox();
            tbDircetoryName = new Sunny.UI.UITextBox();
            tbDirectoryCode = new Sunny.UI.UITextBox();
            uiGroupBox1 = new Sunny.UI.UIGroupBox();
            rbAutoDown = new Sunny.UI.UIRadioButton();
            rbSingleDown = new Sunny.UI.UIRadioButton();
            tbVer = new Sunny.UI.UITextBox();
            btnQuery = new Sunny.UI.UIButton();
            btnDownload = new Sunny.UI.UIButton();
            uiProcessBar1 = new Sunny.UI.UIProcessBar();
            tabPage2 = new TabPage();
            panel7 = new Panel();
            uiSplitContainer1 = new Sunny.UI.UISplitContainer();
            panel3 = new Panel();
            dgvHISDirectory = new Sunny.UI.UIDataGridView();
            panel5 = new Panel();
            btnExport = new Sunny.UI.UIButton();
            uiGroupBox6 = new Sunny.UI.UIGroupBox();
            rbSelf = new Sunny.UI.UIRadioButton();
            rbMain = new Sunny.UI.UIRadioButton();
            rbSpecial = new Sunny.UI.UIRadioButton();
            uiGroupBox4 = new Sunny.UI.UIGroupBox();
            rbAll = new Sunny.UI.UIRadioButton();
            rbNoMaped = new Sunny.UI.UIRadioButton();
            rbMaped = new Sunny.UI.UIRadioButton();
            btnCancelRelation = new Sunny.UI.UIButton();
            btnUploadRelation = new Sunny.UI.UIButton();
            tbMappedInfo = new Sunny.UI.UITextBox();
            btnQueryHISDirectory = new Sunny.UI.UIButton();
            tbHISDirectoryFilter = new Sunny.UI.UITextBox();
            pgHISDirect = new Sunny.UI.UIPagination();
            LabExplain = new Sunny.UI.UILabel();
            panel4 = new Panel();
            dgvCenterDirectory = new Sunny.UI.UIDataGridView();
            panel6 = new Panel();
            rbOnlyName = new Sunny.UI.UIRadioButton();
            rbBoth = new Sunny.UI.UIRadioButton();
            rbOnlyApprNO = new Sunny.UI.UIRadioButton();
            tbApprovalNO = new Sunny.UI.UITextBox();
            tbInsuCode = new Sunny.UI.UITextBox();
            btnQueryCenterDirectory = new Sunny.UI.UIButton();
            tbCenterDirectoryFilter = new Sunny.UI.UITextBox();
            pgCenterDirect = new Sunny.UI.UIPagination();
            uiPanel3 = new Sunny.UI.UIPanel();
            rbgInsuDirecType_C = new Sunny.UI.UIRadioButtonGroup();
            rbgDirecType_C = new Sunny.UI.UIRadioButtonGroup();
            cmsUpdateAuxInfo = new Sunny.UI.UIContextMenuStrip();
            tsmiSingleUpdateAuxInfo = new ToolStripMenuItem();
            tsmiUpdateAllAuxInfo = new ToolStripMenuItem();
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            tbCountPerPage = new Sunny.UI.UITextBox();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvDirectoy).BeginInit();
            cmsUpdateInsuDir.SuspendLayout();
            panel2.SuspendLayout();
            cmsMapping.SuspendLayout();
            uiGroupBox3.SuspendLayout();
            uiGroupBox5.SuspendLayout();
            uiGroupBox2.SuspendLayout();
            uiGroupBox1.SuspendLayout();
            tabPage2.SuspendLayout();
            panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)uiSplitContainer1).BeginInit();
            uiSplitContainer1.Panel1.SuspendLayout();
            uiSplitContainer1.Panel2.SuspendLayout();
            uiSplitContainer1.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvHISDirectory).BeginInit();
            panel5.SuspendLayout();
            uiGroupBox6.SuspendLayout();
            uiGroupBox4.SuspendLayout();
            pgHISDirect.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvCenterDirectory).BeginInit();
            panel6.SuspendLayout();
            uiPanel3.SuspendLayout();
            cmsUpdateAuxInfo.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Font = new System.Drawing.Font("华文隶书", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Margin = new Padding(3, 2, 3, 2);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1468, 583);
            tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(panel1);
            tabPage1.Location = new System.Drawing.Point(4, 31);
            tabPage1.Margin = new Padding(3, 2, 3, 2);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3, 2, 3, 2);
            tabPage1.Size = new System.Drawing.Size(1460, 548);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "数据下载";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(dgvDirectoy);
            panel1.Controls.Add(pgDownload);
            panel1.Controls.Add(panel2);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 2);
            panel1.Margin = new Padding(3, 2, 3, 2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1454, 544);
            panel1.TabIndex = 0;
            // 
            // dgvDirectoy
            // 
            dgvDirectoy.AllowUserToAddRows = false;
            dgvDirectoy.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dgvDirectoy.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvDirectoy.BackgroundColor = System.Drawing.Color.White;
            dgvDirectoy.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvDirectoy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvDirectoy.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDirectoy.ContextMenuStrip = cmsUpdateInsuDir;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgvDirectoy.DefaultCellStyle = dataGridViewCellStyle3;
            dgvDirectoy.Dock = DockStyle.Fill;
            dgvDirectoy.EnableHeadersVisualStyles = false;
            dgvDirectoy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dgvDirectoy.GridColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dgvDirectoy.Location = new System.Drawing.Point(0, 0);
            dgvDirectoy.Margin = new Padding(3, 2, 3, 2);
            dgvDirectoy.Name = "dgvDirectoy";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgvDirectoy.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvDirectoy.RowHeadersWidth = 51;
            dgvDirectoy.RowHeight = 0;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dgvDirectoy.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dgvDirectoy.RowTemplate.Height = 23;
            dgvDirectoy.SelectedIndex = -1;
            dgvDirectoy.ShowGridLine = false;
            dgvDirectoy.ShowRect = false;
            dgvDirectoy.Size = new System.Drawing.Size(1454, 264);
            dgvDirectoy.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dgvDirectoy.TabIndex = 3;
            dgvDirectoy.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            dgvDirectoy.RowPostPaint += dgvDirectoy_RowPostPaint;
            // 
            // cmsUpdateInsuDir
            // 
            cmsUpdateInsuDir.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            cmsUpdateInsuDir.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cmsUpdateInsuDir.ImageScalingSize = new System.Drawing.Size(24, 24);
            cmsUpdateInsuDir.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2, toolStripSeparator2, toolStripMenuItem3 });
            cmsUpdateInsuDir.Name = "uiContextMenuStrip1";
            cmsUpdateInsuDir.Size = new System.Drawing.Size(289, 88);
            cmsUpdateInsuDir.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(288, 26);
            toolStripMenuItem1.Text = "医保目录信息查询";
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(288, 26);
            toolStripMenuItem2.Text = "医保目录限价信息查询";
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(285, 6);
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(288, 26);
            toolStripMenuItem3.Text = "医保目录先自付比例信息查询";
            // 
            // pgDownload
            // 
            pgDownload.Dock = DockStyle.Bottom;
            pgDownload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pgDownload.Location = new System.Drawing.Point(0, 264);
            pgDownload.Margin = new Padding(4, 6, 4, 6);
            pgDownload.MinimumSize = new System.Drawing.Size(2, 2);
            pgDownload.Name = "pgDownload";
            pgDownload.PagerCount = 13;
            pgDownload.RectSides = ToolStripStatusLabelBorderSides.None;
            pgDownload.ShowJumpButton = false;
            pgDownload.ShowText = false;
            pgDownload.Size = new System.Drawing.Size(1454, 30);
            pgDownload.TabIndex = 2;
            pgDownload.Text = "uiPagination1";
            pgDownload.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pgDownload.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // panel2
            // 
            panel2.Controls.Add(btSignIn);
            panel2.Controls.Add(rbgDirecType);
            panel2.Controls.Add(btnExit);
            panel2.Controls.Add(uiGroupBox3);
            panel2.Controls.Add(btEditDir);
            panel2.Controls.Add(btAddDir);
            panel2.Controls.Add(uiGroupBox5);
            panel2.Controls.Add(uiGroupBox2);
            panel2.Controls.Add(uiGroupBox1);
            panel2.Controls.Add(btnQuery);
            panel2.Controls.Add(btnDownload);
            panel2.Controls.Add(uiProcessBar1);
            panel2.Dock = DockStyle.Bottom;
            panel2.Font = new System.Drawing.Font("华文隶书", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            panel2.Location = new System.Drawing.Point(0, 294);
            panel2.Margin = new Padding(3, 2, 3, 2);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1454, 250);
            panel2.TabIndex = 1;
            // 
            // btSignIn
            // 
            btSignIn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btSignIn.ContextMenuStrip = cmsMapping;
            btSignIn.Cursor = Cursors.Hand;
            btSignIn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btSignIn.Location = new System.Drawing.Point(1297, 26);
            btSignIn.Margin = new Padding(3, 2, 3, 2);
            btSignIn.MinimumSize = new System.Drawing.Size(2, 2);
            btSignIn.Name = "btSignIn";
            btSignIn.Size = new System.Drawing.Size(140, 32);
            btSignIn.TabIndex = 25;
            btSignIn.Text = "签到";
            btSignIn.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btSignIn.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btSignIn.Click += btSignIn_Click;
            // 
            // cmsMapping
            // 
            cmsMapping.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            cmsMapping.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cmsMapping.ImageScalingSize = new System.Drawing.Size(24, 24);
            cmsMapping.Items.AddRange(new ToolStripItem[] { tsmiMapping, tsmiCancleMapping, toolStripSeparator1, ToolStripMenuItem_Upload, ToolStripMenuItem_CancelUpload });
            cmsMapping.Name = "uiContextMenuStrip1";
            cmsMapping.Size = new System.Drawing.Size(273, 114);
            cmsMapping.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tsmiMapping
            // 
            tsmiMapping.Name = "tsmiMapping";
            tsmiMapping.Size = new System.Drawing.Size(272, 26);
            tsmiMapping.Text = "对照";
            tsmiMapping.Click += tsmiMapping_Click;
            // 
            // tsmiCancleMapping
            // 
            tsmiCancleMapping.Name = "tsmiCancleMapping";
            tsmiCancleMapping.Size = new System.Drawing.Size(272, 26);
            tsmiCancleMapping.Text = "取消对照";
            tsmiCancleMapping.Click += toolStripMenuItem2_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(269, 6);
            // 
            // ToolStripMenuItem_Upload
            // 
            ToolStripMenuItem_Upload.Name = "ToolStripMenuItem_Upload";
            ToolStripMenuItem_Upload.Size = new System.Drawing.Size(272, 26);
            ToolStripMenuItem_Upload.Text = "单条目录对照关系上传";
            ToolStripMenuItem_Upload.Click += ToolStripMenuItem_Upload_Click;
            // 
            // ToolStripMenuItem_CancelUpload
            // 
            ToolStripMenuItem_CancelUpload.Name = "ToolStripMenuItem_CancelUpload";
            ToolStripMenuItem_CancelUpload.Size = new System.Drawing.Size(272, 26);
            ToolStripMenuItem_CancelUpload.Text = "单条目录对照关系上传撤销";
            ToolStripMenuItem_CancelUpload.Click += ToolStripMenuItem_CancelUpload_Click;
            // 
            // rbgDirecType
            // 
            rbgDirecType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            rbgDirecType.AutoSize = true;
            rbgDirecType.ColumnCount = 3;
            rbgDirecType.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbgDirecType.Items.AddRange(new object[] { "药品", "诊疗", "材料", "疾病诊断", "手术", "门诊慢特病种", "按病种付费", "日间手术", "字典表", "中药饮片", "医疗机构制剂", "肿瘤形态学", "中医疾病", "中医证候", "民族药品", "目录信息查询", "医疗与医保目录匹配", "医药机构目录匹配", "医保目录限价", "医保目录先自付比例", "医药机构信息" });
            rbgDirecType.ItemSize = new System.Drawing.Size(150, 30);
            rbgDirecType.Location = new System.Drawing.Point(7, -8);
            rbgDirecType.Margin = new Padding(4, 6, 4, 6);
            rbgDirecType.MinimumSize = new System.Drawing.Size(2, 2);
            rbgDirecType.Name = "rbgDirecType";
            rbgDirecType.Padding = new Padding(0, 32, 0, 0);
            rbgDirecType.Size = new System.Drawing.Size(480, 242);
            rbgDirecType.TabIndex = 24;
            rbgDirecType.Text = "请选择下载类型";
            rbgDirecType.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbgDirecType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            rbgDirecType.ValueChanged += rbgDirecType_ValueChanged;
            // 
            // btnExit
            // 
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExit.ContextMenuStrip = cmsMapping;
            btnExit.Cursor = Cursors.Hand;
            btnExit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnExit.Location = new System.Drawing.Point(1296, 134);
            btnExit.Margin = new Padding(3, 2, 3, 2);
            btnExit.MinimumSize = new System.Drawing.Size(2, 2);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(142, 32);
            btnExit.TabIndex = 23;
            btnExit.Text = "退出";
            btnExit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnExit.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnExit.Click += btnExit_Click;
            // 
            // uiGroupBox3
            // 
            uiGroupBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            uiGroupBox3.AutoSize = true;
            uiGroupBox3.Controls.Add(TexYYMC);
            uiGroupBox3.Controls.Add(TexBYSJL);
            uiGroupBox3.Controls.Add(TexDQYS);
            uiGroupBox3.Controls.Add(TexDate);
            uiGroupBox3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiGroupBox3.Location = new System.Drawing.Point(1042, 18);
            uiGroupBox3.Margin = new Padding(4, 6, 4, 6);
            uiGroupBox3.MinimumSize = new System.Drawing.Size(2, 2);
            uiGroupBox3.Name = "uiGroupBox3";
            uiGroupBox3.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox3.Size = new System.Drawing.Size(176, 216);
            uiGroupBox3.TabIndex = 22;
            uiGroupBox3.Text = "查询条件";
            uiGroupBox3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            uiGroupBox3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // TexYYMC
            // 
            TexYYMC.AutoSize = true;
            TexYYMC.Cursor = Cursors.IBeam;
            TexYYMC.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            TexYYMC.Location = new System.Drawing.Point(9, 150);
            TexYYMC.Margin = new Padding(4, 5, 4, 5);
            TexYYMC.MinimumSize = new System.Drawing.Size(1, 16);
            TexYYMC.Name = "TexYYMC";
            TexYYMC.ShowText = false;
            TexYYMC.Size = new System.Drawing.Size(158, 27);
            TexYYMC.TabIndex = 7;
            TexYYMC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            TexYYMC.Watermark = "输入医院名称模糊查找";
            TexYYMC.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // TexBYSJL
            // 
            TexBYSJL.AutoSize = true;
            TexBYSJL.Cursor = Cursors.IBeam;
            TexBYSJL.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            TexBYSJL.Location = new System.Drawing.Point(9, 111);
            TexBYSJL.Margin = new Padding(4, 5, 4, 5);
            TexBYSJL.MinimumSize = new System.Drawing.Size(1, 16);
            TexBYSJL.Name = "TexBYSJL";
            TexBYSJL.ShowText = false;
            TexBYSJL.Size = new System.Drawing.Size(158, 27);
            TexBYSJL.TabIndex = 6;
            TexBYSJL.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            TexBYSJL.Watermark = "本页数据量";
            TexBYSJL.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // TexDQYS
            // 
            TexDQYS.AutoSize = true;
            TexDQYS.Cursor = Cursors.IBeam;
            TexDQYS.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            TexDQYS.Location = new System.Drawing.Point(9, 72);
            TexDQYS.Margin = new Padding(4, 5, 4, 5);
            TexDQYS.MinimumSize = new System.Drawing.Size(1, 16);
            TexDQYS.Name = "TexDQYS";
            TexDQYS.ShowText = false;
            TexDQYS.Size = new System.Drawing.Size(158, 27);
            TexDQYS.TabIndex = 5;
            TexDQYS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            TexDQYS.Watermark = "当前页数";
            TexDQYS.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // TexDate
            // 
            TexDate.AutoSize = true;
            TexDate.Cursor = Cursors.IBeam;
            TexDate.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            TexDate.Location = new System.Drawing.Point(9, 33);
            TexDate.Margin = new Padding(4, 5, 4, 5);
            TexDate.MinimumSize = new System.Drawing.Size(1, 16);
            TexDate.Name = "TexDate";
            TexDate.ShowText = false;
            TexDate.Size = new System.Drawing.Size(158, 27);
            TexDate.TabIndex = 4;
            TexDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            TexDate.Watermark = "输入日期 2021-01-01";
            TexDate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btEditDir
            // 
            btEditDir.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btEditDir.ContextMenuStrip = cmsMapping;
            btEditDir.Cursor = Cursors.Hand;
            btEditDir.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btEditDir.Location = new System.Drawing.Point(1370, 98);
            btEditDir.Margin = new Padding(3, 2, 3, 2);
            btEditDir.MinimumSize = new System.Drawing.Size(2, 2);
            btEditDir.Name = "btEditDir";
            btEditDir.Size = new System.Drawing.Size(67, 32);
            btEditDir.TabIndex = 19;
            btEditDir.Text = "修改";
            btEditDir.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btEditDir.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btEditDir.Click += btEditDir_Click;
            // 
            // btAddDir
            // 
            btAddDir.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btAddDir.ContextMenuStrip = cmsMapping;
            btAddDir.Cursor = Cursors.Hand;
            btAddDir.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btAddDir.Location = new System.Drawing.Point(1370, 62);
            btAddDir.Margin = new Padding(3, 2, 3, 2);
            btAddDir.MinimumSize = new System.Drawing.Size(2, 2);
            btAddDir.Name = "btAddDir";
            btAddDir.Size = new System.Drawing.Size(67, 32);
            btAddDir.TabIndex = 18;
            btAddDir.Text = "新增";
            btAddDir.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btAddDir.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btAddDir.Click += btAddDir_Click;
            // 
            // uiGroupBox5
            // 
            uiGroupBox5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            uiGroupBox5.AutoSize = true;
            uiGroupBox5.Controls.Add(tbDicType);
            uiGroupBox5.Controls.Add(tbDicDate);
            uiGroupBox5.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiGroupBox5.Location = new System.Drawing.Point(688, -94);
            uiGroupBox5.Margin = new Padding(4, 6, 4, 6);
            uiGroupBox5.MinimumSize = new System.Drawing.Size(2, 2);
            uiGroupBox5.Name = "uiGroupBox5";
            uiGroupBox5.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox5.Size = new System.Drawing.Size(170, 290);
            uiGroupBox5.TabIndex = 17;
            uiGroupBox5.Text = "字典下载";
            uiGroupBox5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            uiGroupBox5.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbDicType
            // 
            tbDicType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            tbDicType.AutoSize = true;
            tbDicType.Cursor = Cursors.IBeam;
            tbDicType.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tbDicType.Location = new System.Drawing.Point(12, 181);
            tbDicType.Margin = new Padding(4, 5, 4, 5);
            tbDicType.MinimumSize = new System.Drawing.Size(1, 16);
            tbDicType.Name = "tbDicType";
            tbDicType.ShowText = false;
            tbDicType.Size = new System.Drawing.Size(153, 27);
            tbDicType.TabIndex = 5;
            tbDicType.Text = "med_type";
            tbDicType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tbDicType.Watermark = "med_type";
            tbDicType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbDicDate
            // 
            tbDicDate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            tbDicDate.AutoSize = true;
            tbDicDate.Cursor = Cursors.IBeam;
            tbDicDate.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tbDicDate.Location = new System.Drawing.Point(13, 144);
            tbDicDate.Margin = new Padding(4, 5, 4, 5);
            tbDicDate.MinimumSize = new System.Drawing.Size(1, 16);
            tbDicDate.Name = "tbDicDate";
            tbDicDate.ShowText = false;
            tbDicDate.Size = new System.Drawing.Size(153, 27);
            tbDicDate.TabIndex = 4;
            tbDicDate.Text = "2021-01-01";
            tbDicDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tbDicDate.Watermark = "2021-01-01";
            tbDicDate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox2
            // 
            uiGroupBox2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            uiGroupBox2.AutoSize = true;
            uiGroupBox2.Controls.Add(tbDircetoryName);
            uiGroupBox2.Controls.Add(tbDirectoryCode);
            uiGroupBox2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiGroupBox2.Location = new System.Drawing.Point(862, -94);
            uiGroupBox2.Margin = new Padding(4, 6, 4, 6);
            uiGroupBox2.MinimumSize = new System.Drawing.Size(2, 2);
            uiGroupBox2.Name = "uiGroupBox2";
            uiGroupBox2.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox2.Size = new System.Drawing.Size(175, 290);
            uiGroupBox2.TabIndex = 15;
            uiGroupBox2.Text = "查询";
            uiGroupBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            uiGroupBox2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbDircetoryName
            // 
            tbDircetoryName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            tbDircetoryName.AutoSize = true;
            tbDircetoryName.Cursor = Cursors.IBeam;
            tbDircetoryName.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tbDircetoryName.Location = new System.Drawing.Point(11, 183);
            tbDircetoryName.Margin = new Padding(4, 5, 4, 5);
            tbDircetoryName.MinimumSize = new System.Drawing.Size(1, 16);
            tbDircetoryName.Name = "tbDircetoryName";
            tbDircetoryName.ShowText = false;
            tbDircetoryName.Size = new System.Drawing.Size(156, 27);
            tbDircetoryName.TabIndex = 2;
            tbDircetoryName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tbDircetoryName.Watermark = "名称";
            tbDircetoryName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbDirectoryCode
            // 
            tbDirectoryCode.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            tbDirectoryCode.AutoSize = true;
            tbDirectoryCode.Cursor = Cursors.IBeam;
            tbDirectoryCode.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tbDirectoryCode.Location = new System.Drawing.Point(11, 144);
            tbDirectoryCode.Margin = new Padding(4, 5, 4, 5);
            tbDirectoryCode.MinimumSize = new System.Drawing.Size(1, 16);
            tbDirectoryCode.Name = "tbDirectoryCode";
            tbDirectoryCode.ShowText = false;
            tbDirectoryCode.Size = new System.Drawing.Size(156, 27);
            tbDirectoryCode.TabIndex = 1;
            tbDirectoryCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tbDirectoryCode.Watermark = "编码";
            tbDirectoryCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox1
            // 
            uiGroupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            uiGroupBox1.AutoSize = true;
            uiGroupBox1.Controls.Add(rbAutoDown);
            uiGroupBox1.Controls.Add(rbSingleDown);
            uiGroupBox1.Controls.Add(tbVer);
            uiGroupBox1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiGroupBox1.Location = new System.Drawing.Point(492, -98);
            uiGroupBox1.Margin = new Padding(4, 6, 4, 6);
            uiGroupBox1.MinimumSize = new System.Drawing.Size(2, 2);
            uiGroupBox1.Name = "uiGroupBox1";
            uiGroupBox1.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox1.Size = new System.Drawing.Size(194, 294);
            uiGroupBox1.TabIndex = 14;
            uiGroupBox1.Text = "目录下载";
            uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            uiGroupBox1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbAutoDown
            // 
            rbAutoDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            rbAutoDown.Cursor = Cursors.Hand;
            rbAutoDown.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbAutoDown.Location = new System.Drawing.Point(15, 224);
            rbAutoDown.MinimumSize = new System.Drawing.Size(1, 1);
            rbAutoDown.Name = "rbAutoDown";
            rbAutoDown.Padding = new Padding(22, 0, 0, 0);
            rbAutoDown.Size = new System.Drawing.Size(175, 25);
            rbAutoDown.TabIndex = 2;
            rbAutoDown.Text = "自动检索最大版本号";
            rbAutoDown.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbSingleDown
            // 
            rbSingleDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            rbSingleDown.Cursor = Cursors.Hand;
            rbSingleDown.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbSingleDown.Location = new System.Drawing.Point(15, 191);
            rbSingleDown.MinimumSize = new System.Drawing.Size(1, 1);
            rbSingleDown.Name = "rbSingleDown";
            rbSingleDown.Padding = new Padding(22, 0, 0, 0);
            rbSingleDown.Size = new System.Drawing.Size(141, 25);
            rbSingleDown.TabIndex = 1;
            rbSingleDown.Text = "手工输入版本号";
            rbSingleDown.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbVer
            // 
            tbVer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            tbVer.AutoSize = true;
            tbVer.Cursor = Cursors.IBeam;
            tbVer.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tbVer.Location = new System.Drawing.Point(15, 145);
            tbVer.Margin = new Padding(4, 5, 4, 5);
            tbVer.MinimumSize = new System.Drawing.Size(1, 16);
            tbVer.Name = "tbVer";
            tbVer.ShowText = false;
            tbVer.Size = new System.Drawing.Size(147, 27);
            tbVer.TabIndex = 0;
            tbVer.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tbVer.Watermark = "版本号";
            tbVer.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnQuery
            // 
            btnQuery.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnQuery.ContextMenuStrip = cmsMapping;
            btnQuery.Cursor = Cursors.Hand;
            btnQuery.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnQuery.Location = new System.Drawing.Point(1297, 62);
            btnQuery.Margin = new Padding(3, 2, 3, 2);
            btnQuery.MinimumSize = new System.Drawing.Size(2, 2);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new System.Drawing.Size(67, 32);
            btnQuery.TabIndex = 13;
            btnQuery.Text = "查询";
            btnQuery.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnQuery.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnQuery.Click += btnQuery_Click;
            // 
            // btnDownload
            // 
            btnDownload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnDownload.ContextMenuStrip = cmsMapping;
            btnDownload.Cursor = Cursors.Hand;
            btnDownload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnDownload.Location = new System.Drawing.Point(1296, 98);
            btnDownload.Margin = new Padding(3, 2, 3, 2);
            btnDownload.MinimumSize = new System.Drawing.Size(2, 2);
            btnDownload.Name = "btnDownload";
            btnDownload.Size = new System.Drawing.Size(67, 32);
            btnDownload.TabIndex = 12;
            btnDownload.Text = "下载";
            btnDownload.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnDownload.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnDownload.Click += btnDownload_Click;
            // 
            // uiProcessBar1
            // 
            uiProcessBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            uiProcessBar1.FillColor = System.Drawing.Color.FromArgb(235, 243, 255);
            uiProcessBar1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiProcessBar1.Location = new System.Drawing.Point(492, 204);
            uiProcessBar1.Margin = new Padding(3, 2, 3, 2);
            uiProcessBar1.MinimumSize = new System.Drawing.Size(70, 2);
            uiProcessBar1.Name = "uiProcessBar1";
            uiProcessBar1.Size = new System.Drawing.Size(546, 30);
            uiProcessBar1.TabIndex = 11;
            uiProcessBar1.Text = "uiProcessBar1";
            uiProcessBar1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(panel7);
            tabPage2.Controls.Add(uiPanel3);
            tabPage2.Location = new System.Drawing.Point(4, 31);
            tabPage2.Margin = new Padding(3, 2, 3, 2);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3, 2, 3, 2);
            tabPage2.Size = new System.Drawing.Size(1460, 548);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "数据对照";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            panel7.Controls.Add(uiSplitContainer1);
            panel7.Dock = DockStyle.Fill;
            panel7.Location = new System.Drawing.Point(148, 2);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(1309, 544);
            panel7.TabIndex = 7;
            // 
            // uiSplitContainer1
            // 
            uiSplitContainer1.Cursor = Cursors.Default;
            uiSplitContainer1.Dock = DockStyle.Fill;
            uiSplitContainer1.Location = new System.Drawing.Point(0, 0);
            uiSplitContainer1.MinimumSize = new System.Drawing.Size(20, 20);
            uiSplitContainer1.Name = "uiSplitContainer1";
            uiSplitContainer1.Orientation = Orientation.Horizontal;
            uiSplitContainer1.Panel1.Controls.Add(panel3);
            uiSplitContainer1.Panel1MinSize = 0;
            uiSplitContainer1.Panel2.Controls.Add(panel4);
            uiSplitContainer1.Size = new System.Drawing.Size(1309, 544);
            uiSplitContainer1.SplitterDistance = 277;
            uiSplitContainer1.SplitterWidth = 11;
            uiSplitContainer1.TabIndex = 3;
            uiSplitContainer1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // panel3
            // 
            panel3.Controls.Add(dgvHISDirectory);
            panel3.Controls.Add(panel5);
            panel3.Controls.Add(pgHISDirect);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1309, 277);
            panel3.TabIndex = 2;
            // 
            // dgvHISDirectory
            // 
            dgvHISDirectory.AllowUserToAddRows = false;
            dgvHISDirectory.AllowUserToDeleteRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dgvHISDirectory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            dgvHISDirectory.BackgroundColor = System.Drawing.Color.White;
            dgvHISDirectory.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            dgvHISDirectory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgvHISDirectory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvHISDirectory.ContextMenuStrip = cmsMapping;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            dgvHISDirectory.DefaultCellStyle = dataGridViewCellStyle8;
            dgvHISDirectory.Dock = DockStyle.Fill;
            dgvHISDirectory.EnableHeadersVisualStyles = false;
            dgvHISDirectory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dgvHISDirectory.GridColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dgvHISDirectory.Location = new System.Drawing.Point(0, 73);
            dgvHISDirectory.Name = "dgvHISDirectory";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            dgvHISDirectory.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dgvHISDirectory.RowHeight = 25;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dgvHISDirectory.RowsDefaultCellStyle = dataGridViewCellStyle10;
            dgvHISDirectory.RowTemplate.Height = 25;
            dgvHISDirectory.SelectedIndex = -1;
            dgvHISDirectory.ShowGridLine = false;
            dgvHISDirectory.ShowRect = false;
            dgvHISDirectory.Size = new System.Drawing.Size(1309, 169);
            dgvHISDirectory.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dgvHISDirectory.TabIndex = 4;
            dgvHISDirectory.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // panel5
            // 
            panel5.Controls.Add(btnExport);
            panel5.Controls.Add(uiGroupBox6);
            panel5.Controls.Add(uiGroupBox4);
            panel5.Controls.Add(btnCancelRelation);
            panel5.Controls.Add(btnUploadRelation);
            panel5.Controls.Add(tbMappedInfo);
            panel5.Controls.Add(btnQueryHISDirectory);
            panel5.Controls.Add(tbHISDirectoryFilter);
            panel5.Dock = DockStyle.Top;
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(1309, 73);
            panel5.TabIndex = 1;
            // 
            // btnExport
            // 
            btnExport.Cursor = Cursors.Hand;
            btnExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnExport.Location = new System.Drawing.Point(10, 37);
            btnExport.MinimumSize = new System.Drawing.Size(1, 1);
            btnExport.Name = "btnExport";
            btnExport.Size = new System.Drawing.Size(150, 28);
            btnExport.TabIndex = 21;
            btnExport.Text = "导出";
            btnExport.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnExport.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnExport.Click += btnExport_Click;
            // 
            // uiGroupBox6
            // 
            uiGroupBox6.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            uiGroupBox6.Controls.Add(rbSelf);
            uiGroupBox6.Controls.Add(rbMain);
            uiGroupBox6.Controls.Add(rbSpecial);
            uiGroupBox6.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiGroupBox6.Location = new System.Drawing.Point(835, 8);
            uiGroupBox6.Margin = new Padding(4, 5, 4, 5);
            uiGroupBox6.MinimumSize = new System.Drawing.Size(1, 1);
            uiGroupBox6.Name = "uiGroupBox6";
            uiGroupBox6.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox6.Size = new System.Drawing.Size(280, 48);
            uiGroupBox6.TabIndex = 20;
            uiGroupBox6.Text = "对照关系目录选择";
            uiGroupBox6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            uiGroupBox6.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbSelf
            // 
            rbSelf.Cursor = Cursors.Hand;
            rbSelf.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbSelf.Location = new System.Drawing.Point(4, 23);
            rbSelf.MinimumSize = new System.Drawing.Size(1, 1);
            rbSelf.Name = "rbSelf";
            rbSelf.Padding = new Padding(22, 0, 0, 0);
            rbSelf.Size = new System.Drawing.Size(77, 23);
            rbSelf.TabIndex = 11;
            rbSelf.Text = "本目录";
            rbSelf.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbMain
            // 
            rbMain.Cursor = Cursors.Hand;
            rbMain.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbMain.Location = new System.Drawing.Point(170, 22);
            rbMain.MinimumSize = new System.Drawing.Size(1, 1);
            rbMain.Name = "rbMain";
            rbMain.Padding = new Padding(22, 0, 0, 0);
            rbMain.Size = new System.Drawing.Size(106, 23);
            rbMain.TabIndex = 10;
            rbMain.Text = "区域主目录";
            rbMain.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbSpecial
            // 
            rbSpecial.Cursor = Cursors.Hand;
            rbSpecial.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbSpecial.Location = new System.Drawing.Point(87, 23);
            rbSpecial.MinimumSize = new System.Drawing.Size(1, 1);
            rbSpecial.Name = "rbSpecial";
            rbSpecial.Padding = new Padding(22, 0, 0, 0);
            rbSpecial.Size = new System.Drawing.Size(77, 23);
            rbSpecial.TabIndex = 9;
            rbSpecial.Text = "指向目录";
            rbSpecial.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiGroupBox4
            // 
            uiGroupBox4.Controls.Add(rbAll);
            uiGroupBox4.Controls.Add(rbNoMaped);
            uiGroupBox4.Controls.Add(rbMaped);
            uiGroupBox4.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiGroupBox4.Location = new System.Drawing.Point(583, 8);
            uiGroupBox4.Margin = new Padding(4, 5, 4, 5);
            uiGroupBox4.MinimumSize = new System.Drawing.Size(1, 1);
            uiGroupBox4.Name = "uiGroupBox4";
            uiGroupBox4.Padding = new Padding(0, 32, 0, 0);
            uiGroupBox4.Size = new System.Drawing.Size(238, 48);
            uiGroupBox4.TabIndex = 19;
            uiGroupBox4.Text = "对照状态选择";
            uiGroupBox4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            uiGroupBox4.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbAll
            // 
            rbAll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            rbAll.Cursor = Cursors.Hand;
            rbAll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbAll.Location = new System.Drawing.Point(4, 23);
            rbAll.MinimumSize = new System.Drawing.Size(1, 1);
            rbAll.Name = "rbAll";
            rbAll.Padding = new Padding(22, 0, 0, 0);
            rbAll.Size = new System.Drawing.Size(77, 23);
            rbAll.TabIndex = 11;
            rbAll.Text = "全部";
            rbAll.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbNoMaped
            // 
            rbNoMaped.Cursor = Cursors.Hand;
            rbNoMaped.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbNoMaped.Location = new System.Drawing.Point(152, 23);
            rbNoMaped.MinimumSize = new System.Drawing.Size(1, 1);
            rbNoMaped.Name = "rbNoMaped";
            rbNoMaped.Padding = new Padding(22, 0, 0, 0);
            rbNoMaped.Size = new System.Drawing.Size(77, 23);
            rbNoMaped.TabIndex = 10;
            rbNoMaped.Text = "未对照";
            rbNoMaped.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbMaped
            // 
            rbMaped.Cursor = Cursors.Hand;
            rbMaped.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbMaped.Location = new System.Drawing.Point(78, 23);
            rbMaped.MinimumSize = new System.Drawing.Size(1, 1);
            rbMaped.Name = "rbMaped";
            rbMaped.Padding = new Padding(22, 0, 0, 0);
            rbMaped.Size = new System.Drawing.Size(77, 23);
            rbMaped.TabIndex = 9;
            rbMaped.Text = "已对照";
            rbMaped.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnCancelRelation
            // 
            btnCancelRelation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancelRelation.Cursor = Cursors.Hand;
            btnCancelRelation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnCancelRelation.Location = new System.Drawing.Point(166, 36);
            btnCancelRelation.Margin = new Padding(2, 2, 2, 2);
            btnCancelRelation.MinimumSize = new System.Drawing.Size(2, 2);
            btnCancelRelation.Name = "btnCancelRelation";
            btnCancelRelation.Size = new System.Drawing.Size(140, 28);
            btnCancelRelation.TabIndex = 17;
            btnCancelRelation.Text = "撤销全部目录上传";
            btnCancelRelation.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnCancelRelation.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnCancelRelation.Click += btnCancelRelation_Click;
            // 
            // btnUploadRelation
            // 
            btnUploadRelation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            btnUploadRelation.Cursor = Cursors.Hand;
            btnUploadRelation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnUploadRelation.Location = new System.Drawing.Point(166, 4);
            btnUploadRelation.Margin = new Padding(2, 2, 2, 2);
            btnUploadRelation.MinimumSize = new System.Drawing.Size(2, 2);
            btnUploadRelation.Name = "btnUploadRelation";
            btnUploadRelation.Size = new System.Drawing.Size(140, 28);
            btnUploadRelation.TabIndex = 16;
            btnUploadRelation.Text = "全部对照目录上传";
            btnUploadRelation.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnUploadRelation.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnUploadRelation.Click += btnUploadRelation_Click;
            // 
            // tbMappedInfo
            // 
            tbMappedInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            tbMappedInfo.Cursor = Cursors.IBeam;
            tbMappedInfo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tbMappedInfo.Location = new System.Drawing.Point(324, 34);
            tbMappedInfo.Margin = new Padding(4, 5, 4, 5);
            tbMappedInfo.MinimumSize = new System.Drawing.Size(1, 16);
            tbMappedInfo.Name = "tbMappedInfo";
            tbMappedInfo.ShowText = false;
            tbMappedInfo.Size = new System.Drawing.Size(242, 29);
            tbMappedInfo.TabIndex = 9;
            tbMappedInfo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tbMappedInfo.Watermark = "已对照医保名称/编码";
            tbMappedInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnQueryHISDirectory
            // 
            btnQueryHISDirectory.Cursor = Cursors.Hand;
            btnQueryHISDirectory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnQueryHISDirectory.Location = new System.Drawing.Point(11, 3);
            btnQueryHISDirectory.MinimumSize = new System.Drawing.Size(1, 1);
            btnQueryHISDirectory.Name = "btnQueryHISDirectory";
            btnQueryHISDirectory.Size = new System.Drawing.Size(150, 28);
            btnQueryHISDirectory.TabIndex = 5;
            btnQueryHISDirectory.Text = "查询HIS目录";
            btnQueryHISDirectory.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnQueryHISDirectory.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnQueryHISDirectory.Click += btnQueryHISDirectory_Click;
            // 
            // tbHISDirectoryFilter
            // 
            tbHISDirectoryFilter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            tbHISDirectoryFilter.Cursor = Cursors.IBeam;
            tbHISDirectoryFilter.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tbHISDirectoryFilter.Location = new System.Drawing.Point(324, 2);
            tbHISDirectoryFilter.Margin = new Padding(4, 5, 4, 5);
            tbHISDirectoryFilter.MinimumSize = new System.Drawing.Size(1, 16);
            tbHISDirectoryFilter.Name = "tbHISDirectoryFilter";
            tbHISDirectoryFilter.ShowText = false;
            tbHISDirectoryFilter.Size = new System.Drawing.Size(242, 29);
            tbHISDirectoryFilter.TabIndex = 4;
            tbHISDirectoryFilter.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tbHISDirectoryFilter.Watermark = "HIS名称/编码";
            tbHISDirectoryFilter.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // pgHISDirect
            // 
            pgHISDirect.Controls.Add(tbCountPerPage);
            pgHISDirect.Controls.Add(LabExplain);
            pgHISDirect.Dock = DockStyle.Bottom;
            pgHISDirect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pgHISDirect.Location = new System.Drawing.Point(0, 242);
            pgHISDirect.Margin = new Padding(4, 5, 4, 5);
            pgHISDirect.MinimumSize = new System.Drawing.Size(1, 1);
            pgHISDirect.Name = "pgHISDirect";
            pgHISDirect.RectSides = ToolStripStatusLabelBorderSides.None;
            pgHISDirect.ShowJumpButton = false;
            pgHISDirect.ShowText = false;
            pgHISDirect.Size = new System.Drawing.Size(1309, 35);
            pgHISDirect.TabIndex = 6;
            pgHISDirect.Text = "uiPagination2";
            pgHISDirect.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pgHISDirect.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LabExplain
            // 
            LabExplain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            LabExplain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            LabExplain.Location = new System.Drawing.Point(785, 0);
            LabExplain.Name = "LabExplain";
            LabExplain.Size = new System.Drawing.Size(504, 30);
            LabExplain.TabIndex = 27;
            LabExplain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LabExplain.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // panel4
            // 
            panel4.Controls.Add(dgvCenterDirectory);
            panel4.Controls.Add(panel6);
            panel4.Controls.Add(pgCenterDirect);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(1309, 256);
            panel4.TabIndex = 3;
            // 
            // dgvCenterDirectory
            // 
            dgvCenterDirectory.AllowUserToAddRows = false;
            dgvCenterDirectory.AllowUserToDeleteRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dgvCenterDirectory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            dgvCenterDirectory.BackgroundColor = System.Drawing.Color.White;
            dgvCenterDirectory.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            dgvCenterDirectory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            dgvCenterDirectory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.False;
            dgvCenterDirectory.DefaultCellStyle = dataGridViewCellStyle13;
            dgvCenterDirectory.Dock = DockStyle.Fill;
            dgvCenterDirectory.EnableHeadersVisualStyles = false;
            dgvCenterDirectory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dgvCenterDirectory.GridColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dgvCenterDirectory.Location = new System.Drawing.Point(0, 45);
            dgvCenterDirectory.Name = "dgvCenterDirectory";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.True;
            dgvCenterDirectory.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            dgvCenterDirectory.RowHeight = 0;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dgvCenterDirectory.RowsDefaultCellStyle = dataGridViewCellStyle15;
            dgvCenterDirectory.RowTemplate.Height = 23;
            dgvCenterDirectory.SelectedIndex = -1;
            dgvCenterDirectory.ShowGridLine = false;
            dgvCenterDirectory.ShowRect = false;
            dgvCenterDirectory.Size = new System.Drawing.Size(1309, 176);
            dgvCenterDirectory.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dgvCenterDirectory.TabIndex = 4;
            dgvCenterDirectory.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // panel6
            // 
            panel6.Controls.Add(rbOnlyName);
            panel6.Controls.Add(rbBoth);
            panel6.Controls.Add(rbOnlyApprNO);
            panel6.Controls.Add(tbApprovalNO);
            panel6.Controls.Add(tbInsuCode);
            panel6.Controls.Add(btnQueryCenterDirectory);
            panel6.Controls.Add(tbCenterDirectoryFilter);
            panel6.Dock = DockStyle.Top;
            panel6.Location = new System.Drawing.Point(0, 0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(1309, 45);
            panel6.TabIndex = 2;
            // 
            // rbOnlyName
            // 
            rbOnlyName.Cursor = Cursors.Hand;
            rbOnlyName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbOnlyName.Location = new System.Drawing.Point(899, 12);
            rbOnlyName.MinimumSize = new System.Drawing.Size(1, 1);
            rbOnlyName.Name = "rbOnlyName";
            rbOnlyName.Padding = new Padding(22, 0, 0, 0);
            rbOnlyName.Size = new System.Drawing.Size(98, 23);
            rbOnlyName.TabIndex = 11;
            rbOnlyName.Text = "仅带入名称";
            rbOnlyName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbBoth
            // 
            rbBoth.Cursor = Cursors.Hand;
            rbBoth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbBoth.Location = new System.Drawing.Point(1131, 12);
            rbBoth.MinimumSize = new System.Drawing.Size(1, 1);
            rbBoth.Name = "rbBoth";
            rbBoth.Padding = new Padding(22, 0, 0, 0);
            rbBoth.Size = new System.Drawing.Size(100, 23);
            rbBoth.TabIndex = 10;
            rbBoth.Text = "两者都带入";
            rbBoth.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbOnlyApprNO
            // 
            rbOnlyApprNO.Cursor = Cursors.Hand;
            rbOnlyApprNO.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbOnlyApprNO.Location = new System.Drawing.Point(1003, 12);
            rbOnlyApprNO.MinimumSize = new System.Drawing.Size(1, 1);
            rbOnlyApprNO.Name = "rbOnlyApprNO";
            rbOnlyApprNO.Padding = new Padding(22, 0, 0, 0);
            rbOnlyApprNO.Size = new System.Drawing.Size(122, 23);
            rbOnlyApprNO.TabIndex = 9;
            rbOnlyApprNO.Text = "仅带入批准文号";
            rbOnlyApprNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbApprovalNO
            // 
            tbApprovalNO.Cursor = Cursors.IBeam;
            tbApprovalNO.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tbApprovalNO.Location = new System.Drawing.Point(727, 5);
            tbApprovalNO.Margin = new Padding(4, 5, 4, 5);
            tbApprovalNO.MinimumSize = new System.Drawing.Size(1, 16);
            tbApprovalNO.Name = "tbApprovalNO";
            tbApprovalNO.ShowText = false;
            tbApprovalNO.Size = new System.Drawing.Size(150, 30);
            tbApprovalNO.TabIndex = 8;
            tbApprovalNO.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tbApprovalNO.Watermark = "批准文号";
            tbApprovalNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbInsuCode
            // 
            tbInsuCode.Cursor = Cursors.IBeam;
            tbInsuCode.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tbInsuCode.Location = new System.Drawing.Point(482, 5);
            tbInsuCode.Margin = new Padding(4, 5, 4, 5);
            tbInsuCode.MinimumSize = new System.Drawing.Size(1, 16);
            tbInsuCode.Name = "tbInsuCode";
            tbInsuCode.ShowText = false;
            tbInsuCode.Size = new System.Drawing.Size(230, 30);
            tbInsuCode.TabIndex = 7;
            tbInsuCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tbInsuCode.Watermark = "输入准确编码";
            tbInsuCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnQueryCenterDirectory
            // 
            btnQueryCenterDirectory.Cursor = Cursors.Hand;
            btnQueryCenterDirectory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnQueryCenterDirectory.Location = new System.Drawing.Point(11, 5);
            btnQueryCenterDirectory.MinimumSize = new System.Drawing.Size(1, 1);
            btnQueryCenterDirectory.Name = "btnQueryCenterDirectory";
            btnQueryCenterDirectory.Size = new System.Drawing.Size(149, 31);
            btnQueryCenterDirectory.TabIndex = 6;
            btnQueryCenterDirectory.Text = "查询中心目录";
            btnQueryCenterDirectory.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnQueryCenterDirectory.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnQueryCenterDirectory.Click += btnQueryCenterDirectory_Click;
            // 
            // tbCenterDirectoryFilter
            // 
            tbCenterDirectoryFilter.Cursor = Cursors.IBeam;
            tbCenterDirectoryFilter.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tbCenterDirectoryFilter.Location = new System.Drawing.Point(176, 5);
            tbCenterDirectoryFilter.Margin = new Padding(4, 5, 4, 5);
            tbCenterDirectoryFilter.MinimumSize = new System.Drawing.Size(1, 16);
            tbCenterDirectoryFilter.Name = "tbCenterDirectoryFilter";
            tbCenterDirectoryFilter.ShowText = false;
            tbCenterDirectoryFilter.Size = new System.Drawing.Size(298, 30);
            tbCenterDirectoryFilter.TabIndex = 5;
            tbCenterDirectoryFilter.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tbCenterDirectoryFilter.Watermark = "名称/缩写";
            tbCenterDirectoryFilter.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // pgCenterDirect
            // 
            pgCenterDirect.Dock = DockStyle.Bottom;
            pgCenterDirect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            pgCenterDirect.Location = new System.Drawing.Point(0, 221);
            pgCenterDirect.Margin = new Padding(4, 5, 4, 5);
            pgCenterDirect.MinimumSize = new System.Drawing.Size(1, 1);
            pgCenterDirect.Name = "pgCenterDirect";
            pgCenterDirect.RectSides = ToolStripStatusLabelBorderSides.None;
            pgCenterDirect.ShowJumpButton = false;
            pgCenterDirect.ShowText = false;
            pgCenterDirect.Size = new System.Drawing.Size(1309, 35);
            pgCenterDirect.TabIndex = 0;
            pgCenterDirect.Text = "uiPagination3";
            pgCenterDirect.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            pgCenterDirect.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // uiPanel3
            // 
            uiPanel3.Controls.Add(rbgInsuDirecType_C);
            uiPanel3.Controls.Add(rbgDirecType_C);
            uiPanel3.Dock = DockStyle.Left;
            uiPanel3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel3.Location = new System.Drawing.Point(3, 2);
            uiPanel3.Margin = new Padding(4, 5, 4, 5);
            uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel3.Name = "uiPanel3";
            uiPanel3.Size = new System.Drawing.Size(145, 544);
            uiPanel3.TabIndex = 6;
            uiPanel3.Text = null;
            uiPanel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            uiPanel3.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbgInsuDirecType_C
            // 
            rbgInsuDirecType_C.Dock = DockStyle.Top;
            rbgInsuDirecType_C.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbgInsuDirecType_C.Items.AddRange(new object[] { "药品", "诊疗", "材料" });
            rbgInsuDirecType_C.Location = new System.Drawing.Point(0, 232);
            rbgInsuDirecType_C.Margin = new Padding(4, 5, 4, 5);
            rbgInsuDirecType_C.MinimumSize = new System.Drawing.Size(1, 1);
            rbgInsuDirecType_C.Name = "rbgInsuDirecType_C";
            rbgInsuDirecType_C.Padding = new Padding(0, 32, 0, 0);
            rbgInsuDirecType_C.Size = new System.Drawing.Size(145, 279);
            rbgInsuDirecType_C.TabIndex = 7;
            rbgInsuDirecType_C.Text = "医保目录类型";
            rbgInsuDirecType_C.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbgInsuDirecType_C.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbgDirecType_C
            // 
            rbgDirecType_C.Dock = DockStyle.Top;
            rbgDirecType_C.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rbgDirecType_C.Items.AddRange(new object[] { "药品", "诊疗", "材料" });
            rbgDirecType_C.Location = new System.Drawing.Point(0, 0);
            rbgDirecType_C.Margin = new Padding(4, 5, 4, 5);
            rbgDirecType_C.MinimumSize = new System.Drawing.Size(1, 1);
            rbgDirecType_C.Name = "rbgDirecType_C";
            rbgDirecType_C.Padding = new Padding(0, 32, 0, 0);
            rbgDirecType_C.Size = new System.Drawing.Size(145, 232);
            rbgDirecType_C.TabIndex = 6;
            rbgDirecType_C.Text = "HIS目录类型";
            rbgDirecType_C.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            rbgDirecType_C.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cmsUpdateAuxInfo
            // 
            cmsUpdateAuxInfo.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            cmsUpdateAuxInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cmsUpdateAuxInfo.ImageScalingSize = new System.Drawing.Size(20, 20);
            cmsUpdateAuxInfo.Items.AddRange(new ToolStripItem[] { tsmiSingleUpdateAuxInfo, tsmiUpdateAllAuxInfo });
            cmsUpdateAuxInfo.Name = "cmsUpdateAuxInfo";
            cmsUpdateAuxInfo.Size = new System.Drawing.Size(241, 56);
            cmsUpdateAuxInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tsmiSingleUpdateAuxInfo
            // 
            tsmiSingleUpdateAuxInfo.Name = "tsmiSingleUpdateAuxInfo";
            tsmiSingleUpdateAuxInfo.Size = new System.Drawing.Size(240, 26);
            tsmiSingleUpdateAuxInfo.Text = "单新单条目录附属信息";
            // 
            // tsmiUpdateAllAuxInfo
            // 
            tsmiUpdateAllAuxInfo.Name = "tsmiUpdateAllAuxInfo";
            tsmiUpdateAllAuxInfo.Size = new System.Drawing.Size(240, 26);
            tsmiUpdateAllAuxInfo.Text = "更新所有目录附属信息";
            // 
            // tbCountPerPage
            // 
            tbCountPerPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            tbCountPerPage.Cursor = Cursors.IBeam;
            tbCountPerPage.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tbCountPerPage.Location = new System.Drawing.Point(1023, 1);
            tbCountPerPage.Margin = new Padding(4, 5, 4, 5);
            tbCountPerPage.MinimumSize = new System.Drawing.Size(1, 16);
            tbCountPerPage.Name = "tbCountPerPage";
            tbCountPerPage.ShowText = false;
            tbCountPerPage.Size = new System.Drawing.Size(242, 29);
            tbCountPerPage.TabIndex = 28;
            tbCountPerPage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            tbCountPerPage.Watermark = "每页显示条数";
            tbCountPerPage.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // BasicData
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(1468, 583);
            Controls.Add(tabControl1);
            Margin = new Padding(3, 2, 3, 2);
            Name = "BasicData";
            Text = "医保基础数据平台";
            Load += Form1_Load;
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvDirectoy).EndInit();
            cmsUpdateInsuDir.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            cmsMapping.ResumeLayout(false);
            uiGroupBox3.ResumeLayout(false);
            uiGroupBox3.PerformLayout();
            uiGroupBox5.ResumeLayout(false);
            uiGroupBox5.PerformLayout();
            uiGroupBox2.ResumeLayout(false);
            uiGroupBox2.PerformLayout();
            uiGroupBox1.ResumeLayout(false);
            uiGroupBox1.PerformLayout();
            tabPage2.ResumeLayout(false);
            panel7.ResumeLayout(false);
            uiSplitContainer1.Panel1.ResumeLayout(false);
            uiSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)uiSplitContainer1).EndInit();
            uiSplitContainer1.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvHISDirectory).EndInit();
            panel5.ResumeLayout(false);
            uiGroupBox6.ResumeLayout(false);
            uiGroupBox4.ResumeLayout(false);
            pgHISDirect.ResumeLayout(false);
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvCenterDirectory).EndInit();
            panel6.ResumeLayout(false);
            uiPanel3.ResumeLayout(false);
            cmsUpdateAuxInfo.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
