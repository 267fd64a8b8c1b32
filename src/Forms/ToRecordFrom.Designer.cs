namespace DordaVik.Forms
{
    partial class ToRecordFrom
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPsnNo = new Sunny.UI.UILabel();
            this.tbPsnNo = new Sunny.UI.UITextBox();
            this.lbInsutype = new Sunny.UI.UILabel();
            this.cbInsutype = new Sunny.UI.UIComboBox();
            this.lbTel = new Sunny.UI.UILabel();
            this.tbTel = new Sunny.UI.UITextBox();
            this.lbAddr = new Sunny.UI.UILabel();
            this.tbAddr = new Sunny.UI.UITextBox();
            this.lbInsuOptins = new Sunny.UI.UILabel();
            this.tbInsuOptins = new Sunny.UI.UITextBox();
            this.lbMdtrtareaAdmdvs = new Sunny.UI.UILabel();
            this.tbMdtrtareaAdmdvs = new Sunny.UI.UITextBox();
            this.lbDiagCode = new Sunny.UI.UILabel();
            this.tbDiagCode = new Sunny.UI.UITextBox();
            this.lbDiagName = new Sunny.UI.UILabel();
            this.tbDiagName = new Sunny.UI.UITextBox();
            this.lbDiseCondDscr = new Sunny.UI.UILabel();
            this.tbDiseCondDscr = new Sunny.UI.UITextBox();
            this.lbHospAgreSugg = new Sunny.UI.UILabel();
            this.tbHospAgreSugg = new Sunny.UI.UITextBox();
            this.lbReflinMedinsNo = new Sunny.UI.UILabel();
            this.tbReflinMedinsNo = new Sunny.UI.UITextBox();
            this.lbReflinMedinsName = new Sunny.UI.UILabel();
            this.tbReflinMedinsName = new Sunny.UI.UITextBox();
            this.lbReflinType = new Sunny.UI.UILabel();
            this.tbReflinType = new Sunny.UI.UITextBox();
            this.lbReflinDate = new Sunny.UI.UILabel();
            this.dpReflinDate = new Sunny.UI.UIDatetimePicker();
            this.lbReflinRea = new Sunny.UI.UILabel();
            this.tbReflinRea = new Sunny.UI.UITextBox();
            this.lbReflinOpnn = new Sunny.UI.UILabel();
            this.tbReflinOpnn = new Sunny.UI.UITextBox();
            this.lbBegndate = new Sunny.UI.UILabel();
            this.dpBegndate = new Sunny.UI.UIDatetimePicker();
            this.lbEnddate = new Sunny.UI.UILabel();
            this.tbEnddate = new Sunny.UI.UITextBox();
            this.lbTrtDclaDetlSn = new Sunny.UI.UILabel();
            this.tbTrtDclaDetlSn = new Sunny.UI.UITextBox();
            this.btRecord = new Sunny.UI.UIButton();
            this.btExit = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // lbPsnNo
            // 
            this.lbPsnNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPsnNo.Location = new System.Drawing.Point(15, 20);
            this.lbPsnNo.Name = "lbPsnNo";
            this.lbPsnNo.Size = new System.Drawing.Size(150, 25);
            this.lbPsnNo.TabIndex = 0;
            this.lbPsnNo.Text = "人员编号";
            this.lbPsnNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPsnNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbPsnNo
            // 
            this.tbPsnNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbPsnNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPsnNo.Location = new System.Drawing.Point(170, 20);
            this.tbPsnNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbPsnNo.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbPsnNo.Name = "tbPsnNo";
            this.tbPsnNo.ShowText = false;
            this.tbPsnNo.Size = new System.Drawing.Size(220, 29);
            this.tbPsnNo.TabIndex = 1;
            this.tbPsnNo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbPsnNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbInsutype
            // 
            this.lbInsutype.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInsutype.Location = new System.Drawing.Point(415, 20);
            this.lbInsutype.Name = "lbInsutype";
            this.lbInsutype.Size = new System.Drawing.Size(150, 25);
            this.lbInsutype.TabIndex = 2;
            this.lbInsutype.Text = "险种类型";
            this.lbInsutype.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbInsutype.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbInsutype
            // 
            this.cbInsutype.FillColor = System.Drawing.Color.White;
            this.cbInsutype.FilterMaxCount = 50;
            this.cbInsutype.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbInsutype.ItemHeight = 20;
            this.cbInsutype.Items.AddRange(new object[] {
            "310 职工基本医疗保险",
            "320 公务员医疗补助",
            "330 大额医疗费用补助",
            "340 离休人员医疗保障",
            "390 城乡居民基本医疗保险",
            "392 城乡居民大病医疗保险",
            "510 生育保险"});
            this.cbInsutype.Location = new System.Drawing.Point(570, 20);
            this.cbInsutype.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbInsutype.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbInsutype.Name = "cbInsutype";
            this.cbInsutype.Size = new System.Drawing.Size(220, 29);
            this.cbInsutype.TabIndex = 3;
            this.cbInsutype.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbInsutype.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbTel
            // 
            this.lbTel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTel.Location = new System.Drawing.Point(15, 60);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new System.Drawing.Size(150, 25);
            this.lbTel.TabIndex = 4;
            this.lbTel.Text = "联系电话";
            this.lbTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbTel
            // 
            this.tbTel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbTel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbTel.Location = new System.Drawing.Point(170, 60);
            this.tbTel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbTel.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbTel.Name = "tbTel";
            this.tbTel.ShowText = false;
            this.tbTel.Size = new System.Drawing.Size(220, 29);
            this.tbTel.TabIndex = 5;
            this.tbTel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbTel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbAddr
            // 
            this.lbAddr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAddr.Location = new System.Drawing.Point(415, 60);
            this.lbAddr.Name = "lbAddr";
            this.lbAddr.Size = new System.Drawing.Size(150, 25);
            this.lbAddr.TabIndex = 6;
            this.lbAddr.Text = "联系地址";
            this.lbAddr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAddr.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbAddr
            // 
            this.tbAddr.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbAddr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbAddr.Location = new System.Drawing.Point(570, 60);
            this.tbAddr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbAddr.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbAddr.Name = "tbAddr";
            this.tbAddr.ShowText = false;
            this.tbAddr.Size = new System.Drawing.Size(220, 29);
            this.tbAddr.TabIndex = 7;
            this.tbAddr.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbAddr.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbInsuOptins
            // 
            this.lbInsuOptins.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInsuOptins.Location = new System.Drawing.Point(15, 100);
            this.lbInsuOptins.Name = "lbInsuOptins";
            this.lbInsuOptins.Size = new System.Drawing.Size(150, 25);
            this.lbInsuOptins.TabIndex = 8;
            this.lbInsuOptins.Text = "参保机构医保区划";
            this.lbInsuOptins.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbInsuOptins.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbInsuOptins
            // 
            this.tbInsuOptins.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbInsuOptins.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbInsuOptins.Location = new System.Drawing.Point(170, 100);
            this.tbInsuOptins.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbInsuOptins.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbInsuOptins.Name = "tbInsuOptins";
            this.tbInsuOptins.ShowText = false;
            this.tbInsuOptins.Size = new System.Drawing.Size(220, 29);
            this.tbInsuOptins.TabIndex = 9;
            this.tbInsuOptins.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbInsuOptins.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbMdtrtareaAdmdvs
            // 
            this.lbMdtrtareaAdmdvs.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMdtrtareaAdmdvs.Location = new System.Drawing.Point(415, 100);
            this.lbMdtrtareaAdmdvs.Name = "lbMdtrtareaAdmdvs";
            this.lbMdtrtareaAdmdvs.Size = new System.Drawing.Size(150, 25);
            this.lbMdtrtareaAdmdvs.TabIndex = 10;
            this.lbMdtrtareaAdmdvs.Text = "就医地医保区划";
            this.lbMdtrtareaAdmdvs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMdtrtareaAdmdvs.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbMdtrtareaAdmdvs
            // 
            this.tbMdtrtareaAdmdvs.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbMdtrtareaAdmdvs.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbMdtrtareaAdmdvs.Location = new System.Drawing.Point(570, 100);
            this.tbMdtrtareaAdmdvs.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbMdtrtareaAdmdvs.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbMdtrtareaAdmdvs.Name = "tbMdtrtareaAdmdvs";
            this.tbMdtrtareaAdmdvs.ShowText = false;
            this.tbMdtrtareaAdmdvs.Size = new System.Drawing.Size(220, 29);
            this.tbMdtrtareaAdmdvs.TabIndex = 11;
            this.tbMdtrtareaAdmdvs.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbMdtrtareaAdmdvs.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbDiagCode
            // 
            this.lbDiagCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDiagCode.Location = new System.Drawing.Point(15, 140);
            this.lbDiagCode.Name = "lbDiagCode";
            this.lbDiagCode.Size = new System.Drawing.Size(150, 25);
            this.lbDiagCode.TabIndex = 12;
            this.lbDiagCode.Text = "诊断代码";
            this.lbDiagCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDiagCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbDiagCode
            // 
            this.tbDiagCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbDiagCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbDiagCode.Location = new System.Drawing.Point(170, 140);
            this.tbDiagCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbDiagCode.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbDiagCode.Name = "tbDiagCode";
            this.tbDiagCode.ShowText = false;
            this.tbDiagCode.Size = new System.Drawing.Size(220, 29);
            this.tbDiagCode.TabIndex = 13;
            this.tbDiagCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbDiagCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbDiagName
            // 
            this.lbDiagName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDiagName.Location = new System.Drawing.Point(415, 140);
            this.lbDiagName.Name = "lbDiagName";
            this.lbDiagName.Size = new System.Drawing.Size(150, 25);
            this.lbDiagName.TabIndex = 14;
            this.lbDiagName.Text = "诊断名称";
            this.lbDiagName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDiagName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbDiagName
            // 
            this.tbDiagName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbDiagName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbDiagName.Location = new System.Drawing.Point(570, 140);
            this.tbDiagName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbDiagName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbDiagName.Name = "tbDiagName";
            this.tbDiagName.ShowText = false;
            this.tbDiagName.Size = new System.Drawing.Size(220, 29);
            this.tbDiagName.TabIndex = 15;
            this.tbDiagName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbDiagName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbDiseCondDscr
            // 
            this.lbDiseCondDscr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDiseCondDscr.Location = new System.Drawing.Point(15, 180);
            this.lbDiseCondDscr.Name = "lbDiseCondDscr";
            this.lbDiseCondDscr.Size = new System.Drawing.Size(150, 25);
            this.lbDiseCondDscr.TabIndex = 16;
            this.lbDiseCondDscr.Text = "疾病病情描述";
            this.lbDiseCondDscr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDiseCondDscr.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbDiseCondDscr
            // 
            this.tbDiseCondDscr.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbDiseCondDscr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbDiseCondDscr.Location = new System.Drawing.Point(170, 180);
            this.tbDiseCondDscr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbDiseCondDscr.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbDiseCondDscr.Name = "tbDiseCondDscr";
            this.tbDiseCondDscr.ShowText = false;
            this.tbDiseCondDscr.Size = new System.Drawing.Size(220, 29);
            this.tbDiseCondDscr.TabIndex = 17;
            this.tbDiseCondDscr.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbDiseCondDscr.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbHospAgreSugg
            // 
            this.lbHospAgreSugg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHospAgreSugg.Location = new System.Drawing.Point(415, 180);
            this.lbHospAgreSugg.Name = "lbHospAgreSugg";
            this.lbHospAgreSugg.Size = new System.Drawing.Size(150, 25);
            this.lbHospAgreSugg.TabIndex = 18;
            this.lbHospAgreSugg.Text = "医院同意转院标志";
            this.lbHospAgreSugg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbHospAgreSugg.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbHospAgreSugg
            // 
            this.tbHospAgreSugg.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbHospAgreSugg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbHospAgreSugg.Location = new System.Drawing.Point(570, 180);
            this.tbHospAgreSugg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbHospAgreSugg.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbHospAgreSugg.Name = "tbHospAgreSugg";
            this.tbHospAgreSugg.ShowText = false;
            this.tbHospAgreSugg.Size = new System.Drawing.Size(220, 29);
            this.tbHospAgreSugg.TabIndex = 19;
            this.tbHospAgreSugg.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbHospAgreSugg.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbReflinMedinsNo
            // 
            this.lbReflinMedinsNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReflinMedinsNo.Location = new System.Drawing.Point(15, 220);
            this.lbReflinMedinsNo.Name = "lbReflinMedinsNo";
            this.lbReflinMedinsNo.Size = new System.Drawing.Size(150, 25);
            this.lbReflinMedinsNo.TabIndex = 20;
            this.lbReflinMedinsNo.Text = "转往医院编号";
            this.lbReflinMedinsNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbReflinMedinsNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbReflinMedinsNo
            // 
            this.tbReflinMedinsNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbReflinMedinsNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbReflinMedinsNo.Location = new System.Drawing.Point(170, 220);
            this.tbReflinMedinsNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbReflinMedinsNo.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbReflinMedinsNo.Name = "tbReflinMedinsNo";
            this.tbReflinMedinsNo.ShowText = false;
            this.tbReflinMedinsNo.Size = new System.Drawing.Size(220, 29);
            this.tbReflinMedinsNo.TabIndex = 21;
            this.tbReflinMedinsNo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbReflinMedinsNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbReflinMedinsName
            // 
            this.lbReflinMedinsName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReflinMedinsName.Location = new System.Drawing.Point(415, 220);
            this.lbReflinMedinsName.Name = "lbReflinMedinsName";
            this.lbReflinMedinsName.Size = new System.Drawing.Size(150, 25);
            this.lbReflinMedinsName.TabIndex = 22;
            this.lbReflinMedinsName.Text = "转往医院名称";
            this.lbReflinMedinsName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbReflinMedinsName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbReflinMedinsName
            // 
            this.tbReflinMedinsName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbReflinMedinsName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbReflinMedinsName.Location = new System.Drawing.Point(570, 220);
            this.tbReflinMedinsName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbReflinMedinsName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbReflinMedinsName.Name = "tbReflinMedinsName";
            this.tbReflinMedinsName.ShowText = false;
            this.tbReflinMedinsName.Size = new System.Drawing.Size(220, 29);
            this.tbReflinMedinsName.TabIndex = 23;
            this.tbReflinMedinsName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbReflinMedinsName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbReflinType
            // 
            this.lbReflinType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReflinType.Location = new System.Drawing.Point(15, 260);
            this.lbReflinType.Name = "lbReflinType";
            this.lbReflinType.Size = new System.Drawing.Size(150, 25);
            this.lbReflinType.TabIndex = 24;
            this.lbReflinType.Text = "转院类型";
            this.lbReflinType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbReflinType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbReflinType
            // 
            this.tbReflinType.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbReflinType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbReflinType.Location = new System.Drawing.Point(170, 260);
            this.tbReflinType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbReflinType.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbReflinType.Name = "tbReflinType";
            this.tbReflinType.ShowText = false;
            this.tbReflinType.Size = new System.Drawing.Size(220, 29);
            this.tbReflinType.TabIndex = 25;
            this.tbReflinType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbReflinType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbReflinDate
            // 
            this.lbReflinDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReflinDate.Location = new System.Drawing.Point(415, 260);
            this.lbReflinDate.Name = "lbReflinDate";
            this.lbReflinDate.Size = new System.Drawing.Size(150, 25);
            this.lbReflinDate.TabIndex = 26;
            this.lbReflinDate.Text = "转院日期";
            this.lbReflinDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbReflinDate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dpReflinDate
            // 
            this.dpReflinDate.DateFormat = "yyyy-MM-dd";
            this.dpReflinDate.FillColor = System.Drawing.Color.White;
            this.dpReflinDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpReflinDate.Location = new System.Drawing.Point(570, 260);
            this.dpReflinDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpReflinDate.MaxLength = 10;
            this.dpReflinDate.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpReflinDate.Name = "dpReflinDate";
            this.dpReflinDate.Size = new System.Drawing.Size(220, 29);
            this.dpReflinDate.SymbolDropDown = 61555;
            this.dpReflinDate.SymbolNormal = 61555;
            this.dpReflinDate.TabIndex = 27;
            this.dpReflinDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpReflinDate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbReflinRea
            // 
            this.lbReflinRea.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReflinRea.Location = new System.Drawing.Point(15, 300);
            this.lbReflinRea.Name = "lbReflinRea";
            this.lbReflinRea.Size = new System.Drawing.Size(150, 25);
            this.lbReflinRea.TabIndex = 28;
            this.lbReflinRea.Text = "转院原因";
            this.lbReflinRea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbReflinRea.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbReflinRea
            // 
            this.tbReflinRea.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbReflinRea.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbReflinRea.Location = new System.Drawing.Point(170, 300);
            this.tbReflinRea.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbReflinRea.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbReflinRea.Name = "tbReflinRea";
            this.tbReflinRea.ShowText = false;
            this.tbReflinRea.Size = new System.Drawing.Size(220, 29);
            this.tbReflinRea.TabIndex = 29;
            this.tbReflinRea.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbReflinRea.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbReflinOpnn
            // 
            this.lbReflinOpnn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbReflinOpnn.Location = new System.Drawing.Point(415, 300);
            this.lbReflinOpnn.Name = "lbReflinOpnn";
            this.lbReflinOpnn.Size = new System.Drawing.Size(150, 25);
            this.lbReflinOpnn.TabIndex = 30;
            this.lbReflinOpnn.Text = "转院意见";
            this.lbReflinOpnn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbReflinOpnn.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbReflinOpnn
            // 
            this.tbReflinOpnn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbReflinOpnn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbReflinOpnn.Location = new System.Drawing.Point(570, 300);
            this.tbReflinOpnn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbReflinOpnn.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbReflinOpnn.Name = "tbReflinOpnn";
            this.tbReflinOpnn.ShowText = false;
            this.tbReflinOpnn.Size = new System.Drawing.Size(220, 29);
            this.tbReflinOpnn.TabIndex = 31;
            this.tbReflinOpnn.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbReflinOpnn.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbBegndate
            // 
            this.lbBegndate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBegndate.Location = new System.Drawing.Point(15, 340);
            this.lbBegndate.Name = "lbBegndate";
            this.lbBegndate.Size = new System.Drawing.Size(150, 25);
            this.lbBegndate.TabIndex = 32;
            this.lbBegndate.Text = "开始日期";
            this.lbBegndate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBegndate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dpBegndate
            // 
            this.dpBegndate.DateFormat = "yyyy-MM-dd";
            this.dpBegndate.FillColor = System.Drawing.Color.White;
            this.dpBegndate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpBegndate.Location = new System.Drawing.Point(170, 340);
            this.dpBegndate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpBegndate.MaxLength = 10;
            this.dpBegndate.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpBegndate.Name = "dpBegndate";
            this.dpBegndate.Size = new System.Drawing.Size(220, 29);
            this.dpBegndate.SymbolDropDown = 61555;
            this.dpBegndate.SymbolNormal = 61555;
            this.dpBegndate.TabIndex = 33;
            this.dpBegndate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpBegndate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbEnddate
            // 
            this.lbEnddate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbEnddate.Location = new System.Drawing.Point(415, 340);
            this.lbEnddate.Name = "lbEnddate";
            this.lbEnddate.Size = new System.Drawing.Size(150, 25);
            this.lbEnddate.TabIndex = 34;
            this.lbEnddate.Text = "结束日期";
            this.lbEnddate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbEnddate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbEnddate
            // 
            this.tbEnddate.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbEnddate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbEnddate.Location = new System.Drawing.Point(570, 340);
            this.tbEnddate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbEnddate.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbEnddate.Name = "tbEnddate";
            this.tbEnddate.ShowText = false;
            this.tbEnddate.Size = new System.Drawing.Size(220, 29);
            this.tbEnddate.TabIndex = 35;
            this.tbEnddate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbEnddate.Watermark = "yyyy-MM-dd，可空";
            this.tbEnddate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbTrtDclaDetlSn
            // 
            this.lbTrtDclaDetlSn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTrtDclaDetlSn.Location = new System.Drawing.Point(15, 390);
            this.lbTrtDclaDetlSn.Name = "lbTrtDclaDetlSn";
            this.lbTrtDclaDetlSn.Size = new System.Drawing.Size(150, 25);
            this.lbTrtDclaDetlSn.TabIndex = 36;
            this.lbTrtDclaDetlSn.Text = "待遇申报明细流水号";
            this.lbTrtDclaDetlSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTrtDclaDetlSn.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbTrtDclaDetlSn
            // 
            this.tbTrtDclaDetlSn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbTrtDclaDetlSn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbTrtDclaDetlSn.Location = new System.Drawing.Point(170, 390);
            this.tbTrtDclaDetlSn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbTrtDclaDetlSn.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbTrtDclaDetlSn.Name = "tbTrtDclaDetlSn";
            this.tbTrtDclaDetlSn.ReadOnly = true;
            this.tbTrtDclaDetlSn.ShowText = false;
            this.tbTrtDclaDetlSn.Size = new System.Drawing.Size(220, 29);
            this.tbTrtDclaDetlSn.TabIndex = 37;
            this.tbTrtDclaDetlSn.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbTrtDclaDetlSn.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btRecord
            // 
            this.btRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRecord.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btRecord.Location = new System.Drawing.Point(570, 387);
            this.btRecord.MinimumSize = new System.Drawing.Size(1, 1);
            this.btRecord.Name = "btRecord";
            this.btRecord.Size = new System.Drawing.Size(100, 35);
            this.btRecord.TabIndex = 38;
            this.btRecord.Text = "备案";
            this.btRecord.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btRecord.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btRecord.Click += new System.EventHandler(this.btRecord_Click);
            // 
            // btExit
            // 
            this.btExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExit.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btExit.Location = new System.Drawing.Point(680, 387);
            this.btExit.MinimumSize = new System.Drawing.Size(1, 1);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(100, 35);
            this.btExit.TabIndex = 39;
            this.btExit.Text = "退出";
            this.btExit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btExit.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // ToRecordFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 445);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.btRecord);
            this.Controls.Add(this.tbTrtDclaDetlSn);
            this.Controls.Add(this.lbTrtDclaDetlSn);
            this.Controls.Add(this.tbEnddate);
            this.Controls.Add(this.lbEnddate);
            this.Controls.Add(this.dpBegndate);
            this.Controls.Add(this.lbBegndate);
            this.Controls.Add(this.tbReflinOpnn);
            this.Controls.Add(this.lbReflinOpnn);
            this.Controls.Add(this.tbReflinRea);
            this.Controls.Add(this.lbReflinRea);
            this.Controls.Add(this.dpReflinDate);
            this.Controls.Add(this.lbReflinDate);
            this.Controls.Add(this.tbReflinType);
            this.Controls.Add(this.lbReflinType);
            this.Controls.Add(this.tbReflinMedinsName);
            this.Controls.Add(this.lbReflinMedinsName);
            this.Controls.Add(this.tbReflinMedinsNo);
            this.Controls.Add(this.lbReflinMedinsNo);
            this.Controls.Add(this.tbHospAgreSugg);
            this.Controls.Add(this.lbHospAgreSugg);
            this.Controls.Add(this.tbDiseCondDscr);
            this.Controls.Add(this.lbDiseCondDscr);
            this.Controls.Add(this.tbDiagName);
            this.Controls.Add(this.lbDiagName);
            this.Controls.Add(this.tbDiagCode);
            this.Controls.Add(this.lbDiagCode);
            this.Controls.Add(this.tbMdtrtareaAdmdvs);
            this.Controls.Add(this.lbMdtrtareaAdmdvs);
            this.Controls.Add(this.tbInsuOptins);
            this.Controls.Add(this.lbInsuOptins);
            this.Controls.Add(this.tbAddr);
            this.Controls.Add(this.lbAddr);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.cbInsutype);
            this.Controls.Add(this.lbInsutype);
            this.Controls.Add(this.tbPsnNo);
            this.Controls.Add(this.lbPsnNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ToRecordFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "转院备案";
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UILabel lbPsnNo;
        private Sunny.UI.UITextBox tbPsnNo;
        private Sunny.UI.UILabel lbInsutype;
        private Sunny.UI.UIComboBox cbInsutype;
        private Sunny.UI.UILabel lbTel;
        private Sunny.UI.UITextBox tbTel;
        private Sunny.UI.UILabel lbAddr;
        private Sunny.UI.UITextBox tbAddr;
        private Sunny.UI.UILabel lbInsuOptins;
        private Sunny.UI.UITextBox tbInsuOptins;
        private Sunny.UI.UILabel lbMdtrtareaAdmdvs;
        private Sunny.UI.UITextBox tbMdtrtareaAdmdvs;
        private Sunny.UI.UILabel lbDiagCode;
        private Sunny.UI.UITextBox tbDiagCode;
        private Sunny.UI.UILabel lbDiagName;
        private Sunny.UI.UITextBox tbDiagName;
        private Sunny.UI.UILabel lbDiseCondDscr;
        private Sunny.UI.UITextBox tbDiseCondDscr;
        private Sunny.UI.UILabel lbHospAgreSugg;
        private Sunny.UI.UITextBox tbHospAgreSugg;
        private Sunny.UI.UILabel lbReflinMedinsNo;
        private Sunny.UI.UITextBox tbReflinMedinsNo;
        private Sunny.UI.UILabel lbReflinMedinsName;
        private Sunny.UI.UITextBox tbReflinMedinsName;
        private Sunny.UI.UILabel lbReflinType;
        private Sunny.UI.UITextBox tbReflinType;
        private Sunny.UI.UILabel lbReflinDate;
        private Sunny.UI.UIDatetimePicker dpReflinDate;
        private Sunny.UI.UILabel lbReflinRea;
        private Sunny.UI.UITextBox tbReflinRea;
        private Sunny.UI.UILabel lbReflinOpnn;
        private Sunny.UI.UITextBox tbReflinOpnn;
        private Sunny.UI.UILabel lbBegndate;
        private Sunny.UI.UIDatetimePicker dpBegndate;
        private Sunny.UI.UILabel lbEnddate;
        private Sunny.UI.UITextBox tbEnddate;
        private Sunny.UI.UILabel lbTrtDclaDetlSn;
        private Sunny.UI.UITextBox tbTrtDclaDetlSn;
        private Sunny.UI.UIButton btRecord;
        private Sunny.UI.UIButton btExit;
    }
}
