namespace DordaVik.Forms
{
    partial class PerDesigRecord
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
            this.lbBizAppyType = new Sunny.UI.UILabel();
            this.tbBizAppyType = new Sunny.UI.UITextBox();
            this.lbTel = new Sunny.UI.UILabel();
            this.tbTel = new Sunny.UI.UITextBox();
            this.lbAddr = new Sunny.UI.UILabel();
            this.tbAddr = new Sunny.UI.UITextBox();
            this.lbFixmedinsCode = new Sunny.UI.UILabel();
            this.tbFixmedinsCode = new Sunny.UI.UITextBox();
            this.lbFixmedinsName = new Sunny.UI.UILabel();
            this.tbFixmedinsName = new Sunny.UI.UITextBox();
            this.lbFixSrtNo = new Sunny.UI.UILabel();
            this.tbFixSrtNo = new Sunny.UI.UITextBox();
            this.lbMemo = new Sunny.UI.UILabel();
            this.tbMemo = new Sunny.UI.UITextBox();
            this.lbBegndate = new Sunny.UI.UILabel();
            this.dpBegndate = new Sunny.UI.UIDatetimePicker();
            this.lbEnddate = new Sunny.UI.UILabel();
            this.tbEnddate = new Sunny.UI.UITextBox();
            this.lbAgnterName = new Sunny.UI.UILabel();
            this.tbAgnterName = new Sunny.UI.UITextBox();
            this.lbAgnterCertType = new Sunny.UI.UILabel();
            this.cbAgnterCertType = new Sunny.UI.UIComboBox();
            this.lbAgnterCertno = new Sunny.UI.UILabel();
            this.tbAgnterCertno = new Sunny.UI.UITextBox();
            this.lbAgnterTel = new Sunny.UI.UILabel();
            this.tbAgnterTel = new Sunny.UI.UITextBox();
            this.lbAgnterAddr = new Sunny.UI.UILabel();
            this.tbAgnterAddr = new Sunny.UI.UITextBox();
            this.lbAgnterRlts = new Sunny.UI.UILabel();
            this.tbAgnterRlts = new Sunny.UI.UITextBox();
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
            // lbBizAppyType
            // 
            this.lbBizAppyType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBizAppyType.Location = new System.Drawing.Point(415, 20);
            this.lbBizAppyType.Name = "lbBizAppyType";
            this.lbBizAppyType.Size = new System.Drawing.Size(150, 25);
            this.lbBizAppyType.TabIndex = 2;
            this.lbBizAppyType.Text = "业务申请类型";
            this.lbBizAppyType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBizAppyType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbBizAppyType
            // 
            this.tbBizAppyType.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbBizAppyType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbBizAppyType.Location = new System.Drawing.Point(570, 20);
            this.tbBizAppyType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbBizAppyType.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbBizAppyType.Name = "tbBizAppyType";
            this.tbBizAppyType.ShowText = false;
            this.tbBizAppyType.Size = new System.Drawing.Size(220, 29);
            this.tbBizAppyType.TabIndex = 3;
            this.tbBizAppyType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbBizAppyType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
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
            // lbFixmedinsCode
            // 
            this.lbFixmedinsCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbFixmedinsCode.Location = new System.Drawing.Point(15, 100);
            this.lbFixmedinsCode.Name = "lbFixmedinsCode";
            this.lbFixmedinsCode.Size = new System.Drawing.Size(150, 25);
            this.lbFixmedinsCode.TabIndex = 8;
            this.lbFixmedinsCode.Text = "定点机构编号";
            this.lbFixmedinsCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbFixmedinsCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbFixmedinsCode
            // 
            this.tbFixmedinsCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbFixmedinsCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbFixmedinsCode.Location = new System.Drawing.Point(170, 100);
            this.tbFixmedinsCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbFixmedinsCode.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbFixmedinsCode.Name = "tbFixmedinsCode";
            this.tbFixmedinsCode.ShowText = false;
            this.tbFixmedinsCode.Size = new System.Drawing.Size(220, 29);
            this.tbFixmedinsCode.TabIndex = 9;
            this.tbFixmedinsCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbFixmedinsCode.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbFixmedinsName
            // 
            this.lbFixmedinsName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbFixmedinsName.Location = new System.Drawing.Point(415, 100);
            this.lbFixmedinsName.Name = "lbFixmedinsName";
            this.lbFixmedinsName.Size = new System.Drawing.Size(150, 25);
            this.lbFixmedinsName.TabIndex = 10;
            this.lbFixmedinsName.Text = "定点机构名称";
            this.lbFixmedinsName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbFixmedinsName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbFixmedinsName
            // 
            this.tbFixmedinsName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbFixmedinsName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbFixmedinsName.Location = new System.Drawing.Point(570, 100);
            this.tbFixmedinsName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbFixmedinsName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbFixmedinsName.Name = "tbFixmedinsName";
            this.tbFixmedinsName.ShowText = false;
            this.tbFixmedinsName.Size = new System.Drawing.Size(220, 29);
            this.tbFixmedinsName.TabIndex = 11;
            this.tbFixmedinsName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbFixmedinsName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbFixSrtNo
            // 
            this.lbFixSrtNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbFixSrtNo.Location = new System.Drawing.Point(15, 140);
            this.lbFixSrtNo.Name = "lbFixSrtNo";
            this.lbFixSrtNo.Size = new System.Drawing.Size(150, 25);
            this.lbFixSrtNo.TabIndex = 12;
            this.lbFixSrtNo.Text = "定点排序号";
            this.lbFixSrtNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbFixSrtNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbFixSrtNo
            // 
            this.tbFixSrtNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbFixSrtNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbFixSrtNo.Location = new System.Drawing.Point(170, 140);
            this.tbFixSrtNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbFixSrtNo.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbFixSrtNo.Name = "tbFixSrtNo";
            this.tbFixSrtNo.ShowText = false;
            this.tbFixSrtNo.Size = new System.Drawing.Size(220, 29);
            this.tbFixSrtNo.TabIndex = 13;
            this.tbFixSrtNo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbFixSrtNo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbMemo
            // 
            this.lbMemo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMemo.Location = new System.Drawing.Point(415, 140);
            this.lbMemo.Name = "lbMemo";
            this.lbMemo.Size = new System.Drawing.Size(150, 25);
            this.lbMemo.TabIndex = 14;
            this.lbMemo.Text = "备注";
            this.lbMemo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMemo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbMemo
            // 
            this.tbMemo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbMemo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbMemo.Location = new System.Drawing.Point(570, 140);
            this.tbMemo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbMemo.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbMemo.Name = "tbMemo";
            this.tbMemo.ShowText = false;
            this.tbMemo.Size = new System.Drawing.Size(220, 29);
            this.tbMemo.TabIndex = 15;
            this.tbMemo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbMemo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbBegndate
            // 
            this.lbBegndate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBegndate.Location = new System.Drawing.Point(15, 180);
            this.lbBegndate.Name = "lbBegndate";
            this.lbBegndate.Size = new System.Drawing.Size(150, 25);
            this.lbBegndate.TabIndex = 16;
            this.lbBegndate.Text = "开始日期";
            this.lbBegndate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBegndate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dpBegndate
            // 
            this.dpBegndate.DateFormat = "yyyy-MM-dd";
            this.dpBegndate.FillColor = System.Drawing.Color.White;
            this.dpBegndate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dpBegndate.Location = new System.Drawing.Point(170, 180);
            this.dpBegndate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dpBegndate.MaxLength = 10;
            this.dpBegndate.MinimumSize = new System.Drawing.Size(63, 0);
            this.dpBegndate.Name = "dpBegndate";
            this.dpBegndate.Size = new System.Drawing.Size(220, 29);
            this.dpBegndate.SymbolDropDown = 61555;
            this.dpBegndate.SymbolNormal = 61555;
            this.dpBegndate.TabIndex = 17;
            this.dpBegndate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dpBegndate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbEnddate
            // 
            this.lbEnddate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbEnddate.Location = new System.Drawing.Point(415, 180);
            this.lbEnddate.Name = "lbEnddate";
            this.lbEnddate.Size = new System.Drawing.Size(150, 25);
            this.lbEnddate.TabIndex = 18;
            this.lbEnddate.Text = "结束日期";
            this.lbEnddate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbEnddate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbEnddate
            // 
            this.tbEnddate.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbEnddate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbEnddate.Location = new System.Drawing.Point(570, 180);
            this.tbEnddate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbEnddate.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbEnddate.Name = "tbEnddate";
            this.tbEnddate.ShowText = false;
            this.tbEnddate.Size = new System.Drawing.Size(220, 29);
            this.tbEnddate.TabIndex = 19;
            this.tbEnddate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbEnddate.Watermark = "yyyy-MM-dd，可空";
            this.tbEnddate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbAgnterName
            // 
            this.lbAgnterName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAgnterName.Location = new System.Drawing.Point(15, 220);
            this.lbAgnterName.Name = "lbAgnterName";
            this.lbAgnterName.Size = new System.Drawing.Size(150, 25);
            this.lbAgnterName.TabIndex = 20;
            this.lbAgnterName.Text = "代办人姓名";
            this.lbAgnterName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAgnterName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbAgnterName
            // 
            this.tbAgnterName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbAgnterName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbAgnterName.Location = new System.Drawing.Point(170, 220);
            this.tbAgnterName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbAgnterName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbAgnterName.Name = "tbAgnterName";
            this.tbAgnterName.ShowText = false;
            this.tbAgnterName.Size = new System.Drawing.Size(220, 29);
            this.tbAgnterName.TabIndex = 21;
            this.tbAgnterName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbAgnterName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbAgnterCertType
            // 
            this.lbAgnterCertType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAgnterCertType.Location = new System.Drawing.Point(415, 220);
            this.lbAgnterCertType.Name = "lbAgnterCertType";
            this.lbAgnterCertType.Size = new System.Drawing.Size(150, 25);
            this.lbAgnterCertType.TabIndex = 22;
            this.lbAgnterCertType.Text = "代办人证件类型";
            this.lbAgnterCertType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAgnterCertType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbAgnterCertType
            // 
            this.cbAgnterCertType.FillColor = System.Drawing.Color.White;
            this.cbAgnterCertType.FilterMaxCount = 50;
            this.cbAgnterCertType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbAgnterCertType.ItemHeight = 20;
            this.cbAgnterCertType.Items.AddRange(new object[] {
            "01 居民身份证（户口簿）",
            "90 社会保障卡",
            "99 其他身份证件"});
            this.cbAgnterCertType.Location = new System.Drawing.Point(570, 220);
            this.cbAgnterCertType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbAgnterCertType.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbAgnterCertType.Name = "cbAgnterCertType";
            this.cbAgnterCertType.Size = new System.Drawing.Size(220, 29);
            this.cbAgnterCertType.TabIndex = 23;
            this.cbAgnterCertType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbAgnterCertType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbAgnterCertno
            // 
            this.lbAgnterCertno.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAgnterCertno.Location = new System.Drawing.Point(15, 260);
            this.lbAgnterCertno.Name = "lbAgnterCertno";
            this.lbAgnterCertno.Size = new System.Drawing.Size(150, 25);
            this.lbAgnterCertno.TabIndex = 24;
            this.lbAgnterCertno.Text = "代办人证件号码";
            this.lbAgnterCertno.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAgnterCertno.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbAgnterCertno
            // 
            this.tbAgnterCertno.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbAgnterCertno.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbAgnterCertno.Location = new System.Drawing.Point(170, 260);
            this.tbAgnterCertno.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbAgnterCertno.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbAgnterCertno.Name = "tbAgnterCertno";
            this.tbAgnterCertno.ShowText = false;
            this.tbAgnterCertno.Size = new System.Drawing.Size(220, 29);
            this.tbAgnterCertno.TabIndex = 25;
            this.tbAgnterCertno.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbAgnterCertno.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbAgnterTel
            // 
            this.lbAgnterTel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAgnterTel.Location = new System.Drawing.Point(415, 260);
            this.lbAgnterTel.Name = "lbAgnterTel";
            this.lbAgnterTel.Size = new System.Drawing.Size(150, 25);
            this.lbAgnterTel.TabIndex = 26;
            this.lbAgnterTel.Text = "代办人联系方式";
            this.lbAgnterTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAgnterTel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbAgnterTel
            // 
            this.tbAgnterTel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbAgnterTel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbAgnterTel.Location = new System.Drawing.Point(570, 260);
            this.tbAgnterTel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbAgnterTel.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbAgnterTel.Name = "tbAgnterTel";
            this.tbAgnterTel.ShowText = false;
            this.tbAgnterTel.Size = new System.Drawing.Size(220, 29);
            this.tbAgnterTel.TabIndex = 27;
            this.tbAgnterTel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbAgnterTel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbAgnterAddr
            // 
            this.lbAgnterAddr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAgnterAddr.Location = new System.Drawing.Point(15, 300);
            this.lbAgnterAddr.Name = "lbAgnterAddr";
            this.lbAgnterAddr.Size = new System.Drawing.Size(150, 25);
            this.lbAgnterAddr.TabIndex = 28;
            this.lbAgnterAddr.Text = "代办人联系地址";
            this.lbAgnterAddr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAgnterAddr.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbAgnterAddr
            // 
            this.tbAgnterAddr.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbAgnterAddr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbAgnterAddr.Location = new System.Drawing.Point(170, 300);
            this.tbAgnterAddr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbAgnterAddr.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbAgnterAddr.Name = "tbAgnterAddr";
            this.tbAgnterAddr.ShowText = false;
            this.tbAgnterAddr.Size = new System.Drawing.Size(220, 29);
            this.tbAgnterAddr.TabIndex = 29;
            this.tbAgnterAddr.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbAgnterAddr.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbAgnterRlts
            // 
            this.lbAgnterRlts.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAgnterRlts.Location = new System.Drawing.Point(415, 300);
            this.lbAgnterRlts.Name = "lbAgnterRlts";
            this.lbAgnterRlts.Size = new System.Drawing.Size(150, 25);
            this.lbAgnterRlts.TabIndex = 30;
            this.lbAgnterRlts.Text = "代办人关系";
            this.lbAgnterRlts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAgnterRlts.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbAgnterRlts
            // 
            this.tbAgnterRlts.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbAgnterRlts.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbAgnterRlts.Location = new System.Drawing.Point(570, 300);
            this.tbAgnterRlts.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbAgnterRlts.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbAgnterRlts.Name = "tbAgnterRlts";
            this.tbAgnterRlts.ShowText = false;
            this.tbAgnterRlts.Size = new System.Drawing.Size(220, 29);
            this.tbAgnterRlts.TabIndex = 31;
            this.tbAgnterRlts.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbAgnterRlts.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbTrtDclaDetlSn
            // 
            this.lbTrtDclaDetlSn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTrtDclaDetlSn.Location = new System.Drawing.Point(15, 350);
            this.lbTrtDclaDetlSn.Name = "lbTrtDclaDetlSn";
            this.lbTrtDclaDetlSn.Size = new System.Drawing.Size(150, 25);
            this.lbTrtDclaDetlSn.TabIndex = 32;
            this.lbTrtDclaDetlSn.Text = "待遇申报明细流水号";
            this.lbTrtDclaDetlSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTrtDclaDetlSn.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbTrtDclaDetlSn
            // 
            this.tbTrtDclaDetlSn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbTrtDclaDetlSn.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbTrtDclaDetlSn.Location = new System.Drawing.Point(170, 350);
            this.tbTrtDclaDetlSn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbTrtDclaDetlSn.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbTrtDclaDetlSn.Name = "tbTrtDclaDetlSn";
            this.tbTrtDclaDetlSn.ReadOnly = true;
            this.tbTrtDclaDetlSn.ShowText = false;
            this.tbTrtDclaDetlSn.Size = new System.Drawing.Size(220, 29);
            this.tbTrtDclaDetlSn.TabIndex = 33;
            this.tbTrtDclaDetlSn.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbTrtDclaDetlSn.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btRecord
            // 
            this.btRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRecord.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btRecord.Location = new System.Drawing.Point(570, 347);
            this.btRecord.MinimumSize = new System.Drawing.Size(1, 1);
            this.btRecord.Name = "btRecord";
            this.btRecord.Size = new System.Drawing.Size(100, 35);
            this.btRecord.TabIndex = 34;
            this.btRecord.Text = "备案";
            this.btRecord.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btRecord.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btRecord.Click += new System.EventHandler(this.btRecord_Click);
            // 
            // btExit
            // 
            this.btExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExit.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btExit.Location = new System.Drawing.Point(680, 347);
            this.btExit.MinimumSize = new System.Drawing.Size(1, 1);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(100, 35);
            this.btExit.TabIndex = 35;
            this.btExit.Text = "退出";
            this.btExit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btExit.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // PerDesigRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 405);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.btRecord);
            this.Controls.Add(this.tbTrtDclaDetlSn);
            this.Controls.Add(this.lbTrtDclaDetlSn);
            this.Controls.Add(this.tbAgnterRlts);
            this.Controls.Add(this.lbAgnterRlts);
            this.Controls.Add(this.tbAgnterAddr);
            this.Controls.Add(this.lbAgnterAddr);
            this.Controls.Add(this.tbAgnterTel);
            this.Controls.Add(this.lbAgnterTel);
            this.Controls.Add(this.tbAgnterCertno);
            this.Controls.Add(this.lbAgnterCertno);
            this.Controls.Add(this.cbAgnterCertType);
            this.Controls.Add(this.lbAgnterCertType);
            this.Controls.Add(this.tbAgnterName);
            this.Controls.Add(this.lbAgnterName);
            this.Controls.Add(this.tbEnddate);
            this.Controls.Add(this.lbEnddate);
            this.Controls.Add(this.dpBegndate);
            this.Controls.Add(this.lbBegndate);
            this.Controls.Add(this.tbMemo);
            this.Controls.Add(this.lbMemo);
            this.Controls.Add(this.tbFixSrtNo);
            this.Controls.Add(this.lbFixSrtNo);
            this.Controls.Add(this.tbFixmedinsName);
            this.Controls.Add(this.lbFixmedinsName);
            this.Controls.Add(this.tbFixmedinsCode);
            this.Controls.Add(this.lbFixmedinsCode);
            this.Controls.Add(this.tbAddr);
            this.Controls.Add(this.lbAddr);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.tbBizAppyType);
            this.Controls.Add(this.lbBizAppyType);
            this.Controls.Add(this.tbPsnNo);
            this.Controls.Add(this.lbPsnNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PerDesigRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人员定点备案";
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UILabel lbPsnNo;
        private Sunny.UI.UITextBox tbPsnNo;
        private Sunny.UI.UILabel lbBizAppyType;
        private Sunny.UI.UITextBox tbBizAppyType;
        private Sunny.UI.UILabel lbTel;
        private Sunny.UI.UITextBox tbTel;
        private Sunny.UI.UILabel lbAddr;
        private Sunny.UI.UITextBox tbAddr;
        private Sunny.UI.UILabel lbFixmedinsCode;
        private Sunny.UI.UITextBox tbFixmedinsCode;
        private Sunny.UI.UILabel lbFixmedinsName;
        private Sunny.UI.UITextBox tbFixmedinsName;
        private Sunny.UI.UILabel lbFixSrtNo;
        private Sunny.UI.UITextBox tbFixSrtNo;
        private Sunny.UI.UILabel lbMemo;
        private Sunny.UI.UITextBox tbMemo;
        private Sunny.UI.UILabel lbBegndate;
        private Sunny.UI.UIDatetimePicker dpBegndate;
        private Sunny.UI.UILabel lbEnddate;
        private Sunny.UI.UITextBox tbEnddate;
        private Sunny.UI.UILabel lbAgnterName;
        private Sunny.UI.UITextBox tbAgnterName;
        private Sunny.UI.UILabel lbAgnterCertType;
        private Sunny.UI.UIComboBox cbAgnterCertType;
        private Sunny.UI.UILabel lbAgnterCertno;
        private Sunny.UI.UITextBox tbAgnterCertno;
        private Sunny.UI.UILabel lbAgnterTel;
        private Sunny.UI.UITextBox tbAgnterTel;
        private Sunny.UI.UILabel lbAgnterAddr;
        private Sunny.UI.UITextBox tbAgnterAddr;
        private Sunny.UI.UILabel lbAgnterRlts;
        private Sunny.UI.UITextBox tbAgnterRlts;
        private Sunny.UI.UILabel lbTrtDclaDetlSn;
        private Sunny.UI.UITextBox tbTrtDclaDetlSn;
        private Sunny.UI.UIButton btRecord;
        private Sunny.UI.UIButton btExit;
    }
}
