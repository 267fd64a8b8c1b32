namespace DordaVik.Forms
{
    partial class OutpatientRegistration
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
            this.gbReg = new Sunny.UI.UIGroupBox();
            this.lbInsuranceType = new Sunny.UI.UILabel();
            this.dblkcbxInsuranceType = new PTControl.DBLookupCombox();
            this.lbMedicalType = new Sunny.UI.UILabel();
            this.dblkcbxMedicalType = new PTControl.DBLookupCombox();
            this.lbSettelmentWay = new Sunny.UI.UILabel();
            this.dblkcbxSettelmentWay = new PTControl.DBLookupCombox();
            this.lbDisease = new Sunny.UI.UILabel();
            this.dblkcbxDisease = new PTControl.DBLookupCombox();
            this.chkAcctUsed = new Sunny.UI.UICheckBox();
            this.chk_claTrtFlag = new Sunny.UI.UICheckBox();
            this.Chk_TraumaFlag = new Sunny.UI.UICheckBox();
            this.Chk_RelTtpFlag = new Sunny.UI.UICheckBox();
            this.gbDiagnose = new Sunny.UI.UIGroupBox();
            this.dgvDiagnose = new Sunny.UI.UIDataGridView();
            this.pnlButton = new Sunny.UI.UIPanel();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.gbReg.SuspendLayout();
            this.gbDiagnose.SuspendLayout();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiagnose)).BeginInit();
            this.SuspendLayout();
            // 
            // gbReg
            // 
            this.gbReg.Controls.Add(this.lbInsuranceType);
            this.gbReg.Controls.Add(this.dblkcbxInsuranceType);
            this.gbReg.Controls.Add(this.lbMedicalType);
            this.gbReg.Controls.Add(this.dblkcbxMedicalType);
            this.gbReg.Controls.Add(this.lbSettelmentWay);
            this.gbReg.Controls.Add(this.dblkcbxSettelmentWay);
            this.gbReg.Controls.Add(this.lbDisease);
            this.gbReg.Controls.Add(this.dblkcbxDisease);
            this.gbReg.Controls.Add(this.chkAcctUsed);
            this.gbReg.Controls.Add(this.chk_claTrtFlag);
            this.gbReg.Controls.Add(this.Chk_TraumaFlag);
            this.gbReg.Controls.Add(this.Chk_RelTtpFlag);
            this.gbReg.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbReg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbReg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbReg.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbReg.Name = "gbReg";
            this.gbReg.Size = new System.Drawing.Size(800, 165);
            this.gbReg.TabIndex = 0;
            this.gbReg.Text = "登记信息";
            this.gbReg.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbReg.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbInsuranceType
            // 
            this.lbInsuranceType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInsuranceType.Location = new System.Drawing.Point(10, 35);
            this.lbInsuranceType.Name = "lbInsuranceType";
            this.lbInsuranceType.Size = new System.Drawing.Size(90, 29);
            this.lbInsuranceType.TabIndex = 0;
            this.lbInsuranceType.Text = "险种类型";
            this.lbInsuranceType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbInsuranceType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dblkcbxInsuranceType
            // 
            this.dblkcbxInsuranceType.Enabled = false;
            this.dblkcbxInsuranceType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dblkcbxInsuranceType.Location = new System.Drawing.Point(105, 35);
            this.dblkcbxInsuranceType.Name = "dblkcbxInsuranceType";
            this.dblkcbxInsuranceType.RowFilterVisible = true;
            this.dblkcbxInsuranceType.Size = new System.Drawing.Size(270, 29);
            this.dblkcbxInsuranceType.TabIndex = 1;
            this.dblkcbxInsuranceType.sDisplayField = "Code,Name";
            this.dblkcbxInsuranceType.sDisplayMember = "Name";
            this.dblkcbxInsuranceType.sKeyWords = "Code,Name";
            // 
            // lbMedicalType
            // 
            this.lbMedicalType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMedicalType.Location = new System.Drawing.Point(400, 35);
            this.lbMedicalType.Name = "lbMedicalType";
            this.lbMedicalType.Size = new System.Drawing.Size(90, 29);
            this.lbMedicalType.TabIndex = 2;
            this.lbMedicalType.Text = "医疗类别";
            this.lbMedicalType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMedicalType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dblkcbxMedicalType
            // 
            this.dblkcbxMedicalType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dblkcbxMedicalType.Location = new System.Drawing.Point(495, 35);
            this.dblkcbxMedicalType.Name = "dblkcbxMedicalType";
            this.dblkcbxMedicalType.RowFilterVisible = true;
            this.dblkcbxMedicalType.Size = new System.Drawing.Size(270, 29);
            this.dblkcbxMedicalType.TabIndex = 3;
            this.dblkcbxMedicalType.sDisplayField = "Code,Name";
            this.dblkcbxMedicalType.sDisplayMember = "Name";
            this.dblkcbxMedicalType.sKeyWords = "Code,Name";
            // 
            // lbSettelmentWay
            // 
            this.lbSettelmentWay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSettelmentWay.Location = new System.Drawing.Point(10, 75);
            this.lbSettelmentWay.Name = "lbSettelmentWay";
            this.lbSettelmentWay.Size = new System.Drawing.Size(90, 29);
            this.lbSettelmentWay.TabIndex = 4;
            this.lbSettelmentWay.Text = "结算方式";
            this.lbSettelmentWay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSettelmentWay.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dblkcbxSettelmentWay
            // 
            this.dblkcbxSettelmentWay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dblkcbxSettelmentWay.Location = new System.Drawing.Point(105, 75);
            this.dblkcbxSettelmentWay.Name = "dblkcbxSettelmentWay";
            this.dblkcbxSettelmentWay.RowFilterVisible = true;
            this.dblkcbxSettelmentWay.Size = new System.Drawing.Size(270, 29);
            this.dblkcbxSettelmentWay.TabIndex = 5;
            this.dblkcbxSettelmentWay.sDisplayField = "Code,Name";
            this.dblkcbxSettelmentWay.sDisplayMember = "Name";
            this.dblkcbxSettelmentWay.sKeyWords = "Code,Name";
            // 
            // lbDisease
            // 
            this.lbDisease.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDisease.Location = new System.Drawing.Point(400, 75);
            this.lbDisease.Name = "lbDisease";
            this.lbDisease.Size = new System.Drawing.Size(90, 29);
            this.lbDisease.TabIndex = 6;
            this.lbDisease.Text = "病种";
            this.lbDisease.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDisease.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dblkcbxDisease
            // 
            this.dblkcbxDisease.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dblkcbxDisease.Location = new System.Drawing.Point(495, 75);
            this.dblkcbxDisease.Name = "dblkcbxDisease";
            this.dblkcbxDisease.RowFilterVisible = true;
            this.dblkcbxDisease.Size = new System.Drawing.Size(270, 29);
            this.dblkcbxDisease.TabIndex = 7;
            this.dblkcbxDisease.sDisplayField = "Code,Name";
            this.dblkcbxDisease.sDisplayMember = "Name";
            this.dblkcbxDisease.sKeyWords = "Code,Name";
            // 
            // chkAcctUsed
            // 
            this.chkAcctUsed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAcctUsed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAcctUsed.Location = new System.Drawing.Point(105, 118);
            this.chkAcctUsed.Name = "chkAcctUsed";
            this.chkAcctUsed.Size = new System.Drawing.Size(150, 29);
            this.chkAcctUsed.TabIndex = 8;
            this.chkAcctUsed.Text = "使用个人账户";
            // 
            // chk_claTrtFlag
            // 
            this.chk_claTrtFlag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chk_claTrtFlag.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_claTrtFlag.Location = new System.Drawing.Point(270, 118);
            this.chk_claTrtFlag.Name = "chk_claTrtFlag";
            this.chk_claTrtFlag.Size = new System.Drawing.Size(120, 29);
            this.chk_claTrtFlag.TabIndex = 9;
            this.chk_claTrtFlag.Text = "分级诊疗";
            // 
            // Chk_TraumaFlag
            // 
            this.Chk_TraumaFlag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Chk_TraumaFlag.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Chk_TraumaFlag.Location = new System.Drawing.Point(400, 118);
            this.Chk_TraumaFlag.Name = "Chk_TraumaFlag";
            this.Chk_TraumaFlag.Size = new System.Drawing.Size(100, 29);
            this.Chk_TraumaFlag.TabIndex = 10;
            this.Chk_TraumaFlag.Text = "外伤";
            // 
            // Chk_RelTtpFlag
            // 
            this.Chk_RelTtpFlag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Chk_RelTtpFlag.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Chk_RelTtpFlag.Location = new System.Drawing.Point(510, 118);
            this.Chk_RelTtpFlag.Name = "Chk_RelTtpFlag";
            this.Chk_RelTtpFlag.Size = new System.Drawing.Size(150, 29);
            this.Chk_RelTtpFlag.TabIndex = 11;
            this.Chk_RelTtpFlag.Text = "涉及第三方";
            // 
            // gbDiagnose
            // 
            this.gbDiagnose.Controls.Add(this.dgvDiagnose);
            this.gbDiagnose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDiagnose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbDiagnose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbDiagnose.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbDiagnose.Name = "gbDiagnose";
            this.gbDiagnose.Size = new System.Drawing.Size(800, 345);
            this.gbDiagnose.TabIndex = 1;
            this.gbDiagnose.Text = "诊断信息";
            this.gbDiagnose.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbDiagnose.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvDiagnose
            // 
            this.dgvDiagnose.AllowUserToAddRows = false;
            this.dgvDiagnose.AllowUserToDeleteRows = false;
            this.dgvDiagnose.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvDiagnose.BackgroundColor = System.Drawing.Color.White;
            this.dgvDiagnose.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDiagnose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDiagnose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvDiagnose.MultiSelect = false;
            this.dgvDiagnose.Name = "dgvDiagnose";
            this.dgvDiagnose.ReadOnly = true;
            this.dgvDiagnose.RowHeadersVisible = false;
            this.dgvDiagnose.RowTemplate.Height = 23;
            this.dgvDiagnose.SelectedIndex = -1;
            this.dgvDiagnose.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDiagnose.ShowGridLine = false;
            this.dgvDiagnose.ShowRect = false;
            this.dgvDiagnose.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvDiagnose.TabIndex = 0;
            this.dgvDiagnose.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.dgvDiagnose.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDiagnose_DataBindingComplete);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnOK);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlButton.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(800, 50);
            this.pnlButton.TabIndex = 2;
            this.pnlButton.Text = null;
            this.pnlButton.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlButton.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(570, 8);
            this.btnOK.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 35);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(685, 8);
            this.btnCancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // OutpatientRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.gbDiagnose);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.gbReg);
            this.CancelButton = this.btnCancel;
            this.Name = "OutpatientRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "医保登记信息";
            this.Load += new System.EventHandler(this.OutpatientRegistration_Load);
            this.gbReg.ResumeLayout(false);
            this.gbDiagnose.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiagnose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIGroupBox gbReg;
        private Sunny.UI.UILabel lbInsuranceType;
        public PTControl.DBLookupCombox dblkcbxInsuranceType;
        private Sunny.UI.UILabel lbMedicalType;
        public PTControl.DBLookupCombox dblkcbxMedicalType;
        private Sunny.UI.UILabel lbSettelmentWay;
        public PTControl.DBLookupCombox dblkcbxSettelmentWay;
        private Sunny.UI.UILabel lbDisease;
        public PTControl.DBLookupCombox dblkcbxDisease;
        private Sunny.UI.UICheckBox chkAcctUsed;
        public Sunny.UI.UICheckBox chk_claTrtFlag;
        public Sunny.UI.UICheckBox Chk_TraumaFlag;
        public Sunny.UI.UICheckBox Chk_RelTtpFlag;
        private Sunny.UI.UIGroupBox gbDiagnose;
        private Sunny.UI.UIDataGridView dgvDiagnose;
        private Sunny.UI.UIPanel pnlButton;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnCancel;
    }
}
