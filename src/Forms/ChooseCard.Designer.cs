namespace DordaVik.Forms
{
    partial class ChooseCard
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
            this.gbCardType = new Sunny.UI.UIGroupBox();
            this.rbCard = new Sunny.UI.UIRadioButton();
            this.rbID = new Sunny.UI.UIRadioButton();
            this.rbEC = new Sunny.UI.UIRadioButton();
            this.lbBusinessType = new Sunny.UI.UILabel();
            this.cbBusinessType = new Sunny.UI.UIComboBox();
            this.gbID = new Sunny.UI.UIGroupBox();
            this.cbCBD = new Sunny.UI.UIComboBox();
            this.lbCBD = new Sunny.UI.UILabel();
            this.cbCardLevel = new Sunny.UI.UIComboBox();
            this.lbCardLevel = new Sunny.UI.UILabel();
            this.tbName = new Sunny.UI.UITextBox();
            this.lbName = new Sunny.UI.UILabel();
            this.tbPassword = new Sunny.UI.UITextBox();
            this.lbPassword = new Sunny.UI.UILabel();
            this.tbID = new Sunny.UI.UITextBox();
            this.lbID = new Sunny.UI.UILabel();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.gbCardType.SuspendLayout();
            this.gbID.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCardType
            // 
            this.gbCardType.Controls.Add(this.rbCard);
            this.gbCardType.Controls.Add(this.rbID);
            this.gbCardType.Controls.Add(this.rbEC);
            this.gbCardType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbCardType.Location = new System.Drawing.Point(12, 8);
            this.gbCardType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbCardType.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbCardType.Name = "gbCardType";
            this.gbCardType.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gbCardType.Size = new System.Drawing.Size(456, 75);
            this.gbCardType.TabIndex = 0;
            this.gbCardType.Text = "读卡方式";
            this.gbCardType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbCardType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbEC
            // 
            this.rbEC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbEC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbEC.Location = new System.Drawing.Point(15, 32);
            this.rbEC.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbEC.Name = "rbEC";
            this.rbEC.Size = new System.Drawing.Size(150, 29);
            this.rbEC.TabIndex = 0;
            this.rbEC.Text = "医保电子凭证";
            this.rbEC.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // rbID
            // 
            this.rbID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbID.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbID.Location = new System.Drawing.Point(175, 32);
            this.rbID.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbID.Name = "rbID";
            this.rbID.Size = new System.Drawing.Size(130, 29);
            this.rbID.TabIndex = 1;
            this.rbID.Text = "身份证号";
            this.rbID.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.rbID.CheckedChanged += new System.EventHandler(this.rbID_CheckedChanged);
            // 
            // rbCard
            // 
            this.rbCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbCard.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbCard.Location = new System.Drawing.Point(315, 32);
            this.rbCard.MinimumSize = new System.Drawing.Size(1, 1);
            this.rbCard.Name = "rbCard";
            this.rbCard.Size = new System.Drawing.Size(130, 29);
            this.rbCard.TabIndex = 2;
            this.rbCard.Text = "社保卡";
            this.rbCard.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbBusinessType
            // 
            this.lbBusinessType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBusinessType.Location = new System.Drawing.Point(12, 95);
            this.lbBusinessType.Name = "lbBusinessType";
            this.lbBusinessType.Size = new System.Drawing.Size(100, 29);
            this.lbBusinessType.TabIndex = 1;
            this.lbBusinessType.Text = "业务类型";
            this.lbBusinessType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBusinessType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbBusinessType
            // 
            this.cbBusinessType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBusinessType.FillColor = System.Drawing.Color.White;
            this.cbBusinessType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBusinessType.Items.AddRange(new object[] {
            "01101 门诊挂号",
            "01301 门诊结算",
            "02121 入院登记",
            "02301 住院结算"});
            this.cbBusinessType.Location = new System.Drawing.Point(120, 95);
            this.cbBusinessType.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbBusinessType.Name = "cbBusinessType";
            this.cbBusinessType.Size = new System.Drawing.Size(320, 29);
            this.cbBusinessType.TabIndex = 2;
            this.cbBusinessType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbBusinessType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // gbID
            // 
            this.gbID.Controls.Add(this.cbCBD);
            this.gbID.Controls.Add(this.lbCBD);
            this.gbID.Controls.Add(this.cbCardLevel);
            this.gbID.Controls.Add(this.lbCardLevel);
            this.gbID.Controls.Add(this.tbName);
            this.gbID.Controls.Add(this.lbName);
            this.gbID.Controls.Add(this.tbPassword);
            this.gbID.Controls.Add(this.lbPassword);
            this.gbID.Controls.Add(this.tbID);
            this.gbID.Controls.Add(this.lbID);
            this.gbID.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbID.Location = new System.Drawing.Point(12, 136);
            this.gbID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbID.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbID.Name = "gbID";
            this.gbID.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.gbID.Size = new System.Drawing.Size(456, 240);
            this.gbID.TabIndex = 3;
            this.gbID.Text = "身份证号读卡";
            this.gbID.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbID.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbID
            // 
            this.lbID.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbID.Location = new System.Drawing.Point(8, 35);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(92, 29);
            this.lbID.TabIndex = 0;
            this.lbID.Text = "证件号码";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbID.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbID
            // 
            this.tbID.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbID.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbID.Location = new System.Drawing.Point(108, 35);
            this.tbID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbID.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbID.Name = "tbID";
            this.tbID.ShowText = false;
            this.tbID.Size = new System.Drawing.Size(320, 29);
            this.tbID.TabIndex = 1;
            this.tbID.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbID.Watermark = "证件号码，回车确定";
            this.tbID.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbPassword
            // 
            this.lbPassword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPassword.Location = new System.Drawing.Point(8, 75);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(92, 29);
            this.lbPassword.TabIndex = 2;
            this.lbPassword.Text = "密码";
            this.lbPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPassword.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbPassword
            // 
            this.tbPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbPassword.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPassword.Location = new System.Drawing.Point(108, 75);
            this.tbPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbPassword.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.ShowText = false;
            this.tbPassword.Size = new System.Drawing.Size(320, 29);
            this.tbPassword.TabIndex = 3;
            this.tbPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbPassword.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbName
            // 
            this.lbName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.Location = new System.Drawing.Point(8, 115);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(92, 29);
            this.lbName.TabIndex = 4;
            this.lbName.Text = "姓名";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // tbName
            // 
            this.tbName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbName.Location = new System.Drawing.Point(108, 115);
            this.tbName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbName.MinimumSize = new System.Drawing.Size(1, 16);
            this.tbName.Name = "tbName";
            this.tbName.ShowText = false;
            this.tbName.Size = new System.Drawing.Size(320, 29);
            this.tbName.TabIndex = 5;
            this.tbName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbCardLevel
            // 
            this.lbCardLevel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCardLevel.Location = new System.Drawing.Point(8, 155);
            this.lbCardLevel.Name = "lbCardLevel";
            this.lbCardLevel.Size = new System.Drawing.Size(92, 29);
            this.lbCardLevel.TabIndex = 6;
            this.lbCardLevel.Text = "失能等级";
            this.lbCardLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCardLevel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbCardLevel
            // 
            this.cbCardLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardLevel.FillColor = System.Drawing.Color.White;
            this.cbCardLevel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCardLevel.Items.AddRange(new object[] {
            "1 重度失能",
            "2 中度失能",
            "3 轻度失能",
            "4 完全自理",
            "5 测试失败"});
            this.cbCardLevel.Location = new System.Drawing.Point(108, 155);
            this.cbCardLevel.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbCardLevel.Name = "cbCardLevel";
            this.cbCardLevel.Size = new System.Drawing.Size(320, 29);
            this.cbCardLevel.TabIndex = 7;
            this.cbCardLevel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbCardLevel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbCBD
            // 
            this.lbCBD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCBD.Location = new System.Drawing.Point(8, 195);
            this.lbCBD.Name = "lbCBD";
            this.lbCBD.Size = new System.Drawing.Size(92, 29);
            this.lbCBD.TabIndex = 8;
            this.lbCBD.Text = "参保地";
            this.lbCBD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCBD.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbCBD
            // 
            this.cbCBD.FillColor = System.Drawing.Color.White;
            this.cbCBD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCBD.Location = new System.Drawing.Point(108, 195);
            this.cbCBD.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbCBD.Name = "cbCBD";
            this.cbCBD.Size = new System.Drawing.Size(320, 29);
            this.cbCBD.TabIndex = 9;
            this.cbCBD.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbCBD.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnOK
            // 
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(248, 390);
            this.btnOK.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 35);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(368, 390);
            this.btnCancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // ChooseCard
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 440);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbID);
            this.Controls.Add(this.cbBusinessType);
            this.Controls.Add(this.lbBusinessType);
            this.Controls.Add(this.gbCardType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择读卡方式";
            this.gbCardType.ResumeLayout(false);
            this.gbID.ResumeLayout(false);
            this.gbID.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIGroupBox gbCardType;
        private Sunny.UI.UIRadioButton rbEC;
        private Sunny.UI.UIRadioButton rbID;
        private Sunny.UI.UIRadioButton rbCard;
        private Sunny.UI.UILabel lbBusinessType;
        private Sunny.UI.UIComboBox cbBusinessType;
        private Sunny.UI.UIGroupBox gbID;
        private Sunny.UI.UILabel lbID;
        public Sunny.UI.UITextBox tbID;
        private Sunny.UI.UILabel lbPassword;
        public Sunny.UI.UITextBox tbPassword;
        private Sunny.UI.UILabel lbName;
        public Sunny.UI.UITextBox tbName;
        private Sunny.UI.UILabel lbCardLevel;
        public Sunny.UI.UIComboBox cbCardLevel;
        private Sunny.UI.UILabel lbCBD;
        public Sunny.UI.UIComboBox cbCBD;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnCancel;
    }
}
