namespace DordaVik.Forms
{
    partial class SlowSpecRecord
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
            this.lbOpspDiseCode = new Sunny.UI.UILabel();
            this.tbOpspDiseCode = new Sunny.UI.UITextBox();
            this.lbOpspDiseName = new Sunny.UI.UILabel();
            this.tbOpspDiseName = new Sunny.UI.UITextBox();
            this.lbTel = new Sunny.UI.UILabel();
            this.tbTel = new Sunny.UI.UITextBox();
            this.lbAddr = new Sunny.UI.UILabel();
            this.tbAddr = new Sunny.UI.UITextBox();
            this.lbInsuOptins = new Sunny.UI.UILabel();
            this.tbInsuOptins = new Sunny.UI.UITextBox();
            this.lbHospIdeDate = new Sunny.UI.UILabel();
            this.dpHospIdeDate = new Sunny.UI.UIDatetimePicker();
            this.lbIdeFixmedinsNo = new Sunny.UI.UILabel();
            this.tbIdeFixmedinsNo = new Sunny.UI.UITextBox();
            this.lbIdeFixmedinsName = new Sunny.UI.UILabel();
            this.tbIdeFixmedinsName = new Sunny.UI.UITextBox();
            this.lbDiagDrCodg = new Sunny.UI.UILabel();
            this.tbDiagDrCodg = new Sunny.UI.UITextBox();
            this.lbDiagDrName = new Sunny.UI.UILabel();
            this.tbDiagDrName = new Sunny.UI.UITextBox();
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
            // lbOpspDiseCode
            // 
            this.lbOpspDiseCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOpspDiseCode.Location = new System.Drawing.Point(15, 60);
            this.lbOpspDiseCode.Name = "lbOpspDiseCode";
            this.lbOpspDiseCode.Size = new System.Drawing.Size(150, 25);
            this.lbOpspDiseCode.TabIndex = 4;
            this.lbOpspDiseCode.Text = "门慢门特病种代码";
            this.lbOpspDiseCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbOpspDiseCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbOpspDiseCode
            // 
            this.tbOpspDiseCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbOpspDiseCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbOpspDiseCode.Location = new System.Drawing.Point(170, 60);
            this.tbOpspDiseCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbOpspDiseCode.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbOpspDiseCode.Name = "tbOpspDiseCode";
            this.tbOpspDiseCode.ShowText = false;
            this.tbOpspDiseCode.Size = new System.Drawing.Size(220, 29);
            this.tbOpspDiseCode.TabIndex = 5;
            this.tbOpspDiseCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbOpspDiseCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbOpspDiseName
            // 
            this.lbOpspDiseName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOpspDiseName.Location = new System.Drawing.Point(415, 60);
            this.lbOpspDiseName.Name = "lbOpspDiseName";
            this.lbOpspDiseName.Size = new System.Drawing.Size(150, 25);
            this.lbOpspDiseName.TabIndex = 6;
            this.lbOpspDiseName.Text = "门慢门特病种名称";
            this.lbOpspDiseName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbOpspDiseName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbOpspDiseName
            // 
            this.tbOpspDiseName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbOpspDiseName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbOpspDiseName.Location = new System.Drawing.Point(570, 60);
            this.tbOpspDiseName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbOpspDiseName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbOpspDiseName.Name = "tbOpspDiseName";
            this.tbOpspDiseName.ShowText = false;
            this.tbOpspDiseName.Size = new System.Drawing.Size(220, 29);
            this.tbOpspDiseName.TabIndex = 7;
            this.tbOpspDiseName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbOpspDiseName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbTel
            // 
            this.lbTel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTel.Location = new System.Drawing.Point(15, 100);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new System.Drawing.Size(150, 25);
            this.lbTel.TabIndex = 8;
            this.lbTel.Text = "联系电话";
            this.lbTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbTel
            // 
            this.tbTel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbTel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbTel.Location = new System.Drawing.Point(170, 100);
            this.tbTel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbTel.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbTel.Name = "tbTel";
            this.tbTel.ShowText = false;
            this.tbTel.Size = new System.Drawing.Size(220, 29);
            this.tbTel.TabIndex = 9;
            this.tbTel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbTel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbAddr
            // 
            this.lbAddr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAddr.Location = new System.Drawing.Point(415, 100);
            this.lbAddr.Name = "lbAddr";
            this.lbAddr.Size = new System.Drawing.Size(150, 25);
            this.lbAddr.TabIndex = 10;
            this.lbAddr.Text = "联系地址";
            this.lbAddr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAddr.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbAddr
            // 
            this.tbAddr.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbAddr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbAddr.Location = new System.Drawing.Point(570, 100);
            this.tbAddr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbAddr.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbAddr.Name = "tbAddr";
            this.tbAddr.ShowText = false;
            this.tbAddr.Size = new System.Drawing.Size(220, 29);
            this.tbAddr.TabIndex = 11;
            this.tbAddr.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbAddr.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbInsuOptins
            // 
            this.lbInsuOptins.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInsuOptins.Location = new System.Drawing.Point(15, 140);
            this.lbInsuOptins.Name = "lbInsuOptins";
            this.lbInsuOptins.Size = new System.Drawing.Size(150, 25);
            this.lbInsuOptins.TabIndex = 12;
            this.lbInsuOptins.Text = "参保机构医保区划";
            this.lbInsuOptins.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbInsuOptins.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbInsuOptins
            // 
            this.tbInsuOptins.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbInsuOptins.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbInsuOptins.Location = new System.Drawing.Point(170, 140);
            this.tbInsuOptins.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbInsuOptins.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbInsuOptins.Name = "tbInsuOptins";
            this.tbInsuOptins.ShowText = false;
            this.tbInsuOptins.Size = new System.Drawing.Size(220, 29);
            this.tbInsuOptins.TabIndex = 13;
            this.tbInsuOptins.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbInsuOptins.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbHospIdeDate
            // 
            this.lbHospIdeDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHospIdeDate.Location = new System.Drawing.Point(415, 140);
            this.lbHospIdeDate.Name = "lbHospIdeDate";
            this.lbHospIdeDate.Size = new System.Drawing.Size(150, 25);
            this.lbHospIdeDate.TabIndex = 14;
            this.lbHospIdeDate.Text = "医院鉴定日期";
            this.lbHospIdeDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbHospIdeDate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dpHospIdeDate
            // 
            this.dpHospIdeDate.DateFormat = "yyyy-MM-dd";
            this.dpHospIdeDate.FillColor = System.Drawing.Color.White;
            this.dpHospIdeDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpHospIdeDate.Location = new System.Drawing.Point(570, 140);
            this.dpHospIdeDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpHospIdeDate.MaxLength = 10;
            this.dpHospIdeDate.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpHospIdeDate.Name = "dpHospIdeDate";
            this.dpHospIdeDate.Size = new System.Drawing.Size(220, 29);
            this.dpHospIdeDate.SymbolDropDown = 61555;
            this.dpHospIdeDate.SymbolNormal = 61555;
            this.dpHospIdeDate.TabIndex = 15;
            this.dpHospIdeDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpHospIdeDate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbIdeFixmedinsNo
            // 
            this.lbIdeFixmedinsNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbIdeFixmedinsNo.Location = new System.Drawing.Point(15, 180);
            this.lbIdeFixmedinsNo.Name = "lbIdeFixmedinsNo";
            this.lbIdeFixmedinsNo.Size = new System.Drawing.Size(150, 25);
            this.lbIdeFixmedinsNo.TabIndex = 16;
            this.lbIdeFixmedinsNo.Text = "鉴定机构编号";
            this.lbIdeFixmedinsNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbIdeFixmedinsNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbIdeFixmedinsNo
            // 
            this.tbIdeFixmedinsNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbIdeFixmedinsNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbIdeFixmedinsNo.Location = new System.Drawing.Point(170, 180);
            this.tbIdeFixmedinsNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbIdeFixmedinsNo.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbIdeFixmedinsNo.Name = "tbIdeFixmedinsNo";
            this.tbIdeFixmedinsNo.ShowText = false;
            this.tbIdeFixmedinsNo.Size = new System.Drawing.Size(220, 29);
            this.tbIdeFixmedinsNo.TabIndex = 17;
            this.tbIdeFixmedinsNo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbIdeFixmedinsNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbIdeFixmedinsName
            // 
            this.lbIdeFixmedinsName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbIdeFixmedinsName.Location = new System.Drawing.Point(415, 180);
            this.lbIdeFixmedinsName.Name = "lbIdeFixmedinsName";
            this.lbIdeFixmedinsName.Size = new System.Drawing.Size(150, 25);
            this.lbIdeFixmedinsName.TabIndex = 18;
            this.lbIdeFixmedinsName.Text = "鉴定机构名称";
            this.lbIdeFixmedinsName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbIdeFixmedinsName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbIdeFixmedinsName
            // 
            this.tbIdeFixmedinsName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbIdeFixmedinsName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbIdeFixmedinsName.Location = new System.Drawing.Point(570, 180);
            this.tbIdeFixmedinsName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbIdeFixmedinsName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbIdeFixmedinsName.Name = "tbIdeFixmedinsName";
            this.tbIdeFixmedinsName.ShowText = false;
            this.tbIdeFixmedinsName.Size = new System.Drawing.Size(220, 29);
            this.tbIdeFixmedinsName.TabIndex = 19;
            this.tbIdeFixmedinsName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbIdeFixmedinsName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbDiagDrCodg
            // 
            this.lbDiagDrCodg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDiagDrCodg.Location = new System.Drawing.Point(15, 220);
            this.lbDiagDrCodg.Name = "lbDiagDrCodg";
            this.lbDiagDrCodg.Size = new System.Drawing.Size(150, 25);
            this.lbDiagDrCodg.TabIndex = 20;
            this.lbDiagDrCodg.Text = "诊断医师编码";
            this.lbDiagDrCodg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDiagDrCodg.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbDiagDrCodg
            // 
            this.tbDiagDrCodg.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbDiagDrCodg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbDiagDrCodg.Location = new System.Drawing.Point(170, 220);
            this.tbDiagDrCodg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbDiagDrCodg.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbDiagDrCodg.Name = "tbDiagDrCodg";
            this.tbDiagDrCodg.ShowText = false;
            this.tbDiagDrCodg.Size = new System.Drawing.Size(220, 29);
            this.tbDiagDrCodg.TabIndex = 21;
            this.tbDiagDrCodg.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbDiagDrCodg.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbDiagDrName
            // 
            this.lbDiagDrName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDiagDrName.Location = new System.Drawing.Point(415, 220);
            this.lbDiagDrName.Name = "lbDiagDrName";
            this.lbDiagDrName.Size = new System.Drawing.Size(150, 25);
            this.lbDiagDrName.TabIndex = 22;
            this.lbDiagDrName.Text = "诊断医师姓名";
            this.lbDiagDrName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDiagDrName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbDiagDrName
            // 
            this.tbDiagDrName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbDiagDrName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbDiagDrName.Location = new System.Drawing.Point(570, 220);
            this.tbDiagDrName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbDiagDrName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbDiagDrName.Name = "tbDiagDrName";
            this.tbDiagDrName.ShowText = false;
            this.tbDiagDrName.Size = new System.Drawing.Size(220, 29);
            this.tbDiagDrName.TabIndex = 23;
            this.tbDiagDrName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbDiagDrName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbBegndate
            // 
            this.lbBegndate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBegndate.Location = new System.Drawing.Point(15, 260);
            this.lbBegndate.Name = "lbBegndate";
            this.lbBegndate.Size = new System.Drawing.Size(150, 25);
            this.lbBegndate.TabIndex = 24;
            this.lbBegndate.Text = "开始日期";
            this.lbBegndate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBegndate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dpBegndate
            // 
            this.dpBegndate.DateFormat = "yyyy-MM-dd";
            this.dpBegndate.FillColor = System.Drawing.Color.White;
            this.dpBegndate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpBegndate.Location = new System.Drawing.Point(170, 260);
            this.dpBegndate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpBegndate.MaxLength = 10;
            this.dpBegndate.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpBegndate.Name = "dpBegndate";
            this.dpBegndate.Size = new System.Drawing.Size(220, 29);
            this.dpBegndate.SymbolDropDown = 61555;
            this.dpBegndate.SymbolNormal = 61555;
            this.dpBegndate.TabIndex = 25;
            this.dpBegndate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpBegndate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbEnddate
            // 
            this.lbEnddate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbEnddate.Location = new System.Drawing.Point(415, 260);
            this.lbEnddate.Name = "lbEnddate";
            this.lbEnddate.Size = new System.Drawing.Size(150, 25);
            this.lbEnddate.TabIndex = 26;
            this.lbEnddate.Text = "结束日期";
            this.lbEnddate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbEnddate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbEnddate
            // 
            this.tbEnddate.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbEnddate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbEnddate.Location = new System.Drawing.Point(570, 260);
            this.tbEnddate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbEnddate.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbEnddate.Name = "tbEnddate";
            this.tbEnddate.ShowText = false;
            this.tbEnddate.Size = new System.Drawing.Size(220, 29);
            this.tbEnddate.TabIndex = 27;
            this.tbEnddate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbEnddate.Watermark = "yyyy-MM-dd，可空";
            this.tbEnddate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbTrtDclaDetlSn
            // 
            this.lbTrtDclaDetlSn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTrtDclaDetlSn.Location = new System.Drawing.Point(15, 310);
            this.lbTrtDclaDetlSn.Name = "lbTrtDclaDetlSn";
            this.lbTrtDclaDetlSn.Size = new System.Drawing.Size(150, 25);
            this.lbTrtDclaDetlSn.TabIndex = 28;
            this.lbTrtDclaDetlSn.Text = "待遇申报明细流水号";
            this.lbTrtDclaDetlSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTrtDclaDetlSn.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbTrtDclaDetlSn
            // 
            this.tbTrtDclaDetlSn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbTrtDclaDetlSn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbTrtDclaDetlSn.Location = new System.Drawing.Point(170, 310);
            this.tbTrtDclaDetlSn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbTrtDclaDetlSn.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbTrtDclaDetlSn.Name = "tbTrtDclaDetlSn";
            this.tbTrtDclaDetlSn.ReadOnly = true;
            this.tbTrtDclaDetlSn.ShowText = false;
            this.tbTrtDclaDetlSn.Size = new System.Drawing.Size(220, 29);
            this.tbTrtDclaDetlSn.TabIndex = 29;
            this.tbTrtDclaDetlSn.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbTrtDclaDetlSn.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btRecord
            // 
            this.btRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRecord.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btRecord.Location = new System.Drawing.Point(570, 307);
            this.btRecord.MinimumSize = new System.Drawing.Size(1, 1);
            this.btRecord.Name = "btRecord";
            this.btRecord.Size = new System.Drawing.Size(100, 35);
            this.btRecord.TabIndex = 30;
            this.btRecord.Text = "备案";
            this.btRecord.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btRecord.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btRecord.Click += new System.EventHandler(this.btRecord_Click);
            // 
            // btExit
            // 
            this.btExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExit.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btExit.Location = new System.Drawing.Point(680, 307);
            this.btExit.MinimumSize = new System.Drawing.Size(1, 1);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(100, 35);
            this.btExit.TabIndex = 31;
            this.btExit.Text = "退出";
            this.btExit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btExit.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // SlowSpecRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 365);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.btRecord);
            this.Controls.Add(this.tbTrtDclaDetlSn);
            this.Controls.Add(this.lbTrtDclaDetlSn);
            this.Controls.Add(this.tbEnddate);
            this.Controls.Add(this.lbEnddate);
            this.Controls.Add(this.dpBegndate);
            this.Controls.Add(this.lbBegndate);
            this.Controls.Add(this.tbDiagDrName);
            this.Controls.Add(this.lbDiagDrName);
            this.Controls.Add(this.tbDiagDrCodg);
            this.Controls.Add(this.lbDiagDrCodg);
            this.Controls.Add(this.tbIdeFixmedinsName);
            this.Controls.Add(this.lbIdeFixmedinsName);
            this.Controls.Add(this.tbIdeFixmedinsNo);
            this.Controls.Add(this.lbIdeFixmedinsNo);
            this.Controls.Add(this.dpHospIdeDate);
            this.Controls.Add(this.lbHospIdeDate);
            this.Controls.Add(this.tbInsuOptins);
            this.Controls.Add(this.lbInsuOptins);
            this.Controls.Add(this.tbAddr);
            this.Controls.Add(this.lbAddr);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.tbOpspDiseName);
            this.Controls.Add(this.lbOpspDiseName);
            this.Controls.Add(this.tbOpspDiseCode);
            this.Controls.Add(this.lbOpspDiseCode);
            this.Controls.Add(this.cbInsutype);
            this.Controls.Add(this.lbInsutype);
            this.Controls.Add(this.tbPsnNo);
            this.Controls.Add(this.lbPsnNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SlowSpecRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人员慢特病备案";
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UILabel lbPsnNo;
        private Sunny.UI.UITextBox tbPsnNo;
        private Sunny.UI.UILabel lbInsutype;
        private Sunny.UI.UIComboBox cbInsutype;
        private Sunny.UI.UILabel lbOpspDiseCode;
        private Sunny.UI.UITextBox tbOpspDiseCode;
        private Sunny.UI.UILabel lbOpspDiseName;
        private Sunny.UI.UITextBox tbOpspDiseName;
        private Sunny.UI.UILabel lbTel;
        private Sunny.UI.UITextBox tbTel;
        private Sunny.UI.UILabel lbAddr;
        private Sunny.UI.UITextBox tbAddr;
        private Sunny.UI.UILabel lbInsuOptins;
        private Sunny.UI.UITextBox tbInsuOptins;
        private Sunny.UI.UILabel lbHospIdeDate;
        private Sunny.UI.UIDatetimePicker dpHospIdeDate;
        private Sunny.UI.UILabel lbIdeFixmedinsNo;
        private Sunny.UI.UITextBox tbIdeFixmedinsNo;
        private Sunny.UI.UILabel lbIdeFixmedinsName;
        private Sunny.UI.UITextBox tbIdeFixmedinsName;
        private Sunny.UI.UILabel lbDiagDrCodg;
        private Sunny.UI.UITextBox tbDiagDrCodg;
        private Sunny.UI.UILabel lbDiagDrName;
        private Sunny.UI.UITextBox tbDiagDrName;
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
