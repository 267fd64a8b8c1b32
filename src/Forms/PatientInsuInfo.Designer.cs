namespace DordaVik.Forms
{
    partial class PatientInsuInfo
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
            this.gbBase = new Sunny.UI.UIGroupBox();
            this.lbPsnName = new Sunny.UI.UILabel();
            this.lbPsnNO = new Sunny.UI.UILabel();
            this.lbGend = new Sunny.UI.UILabel();
            this.lbAge = new Sunny.UI.UILabel();
            this.lbCertType = new Sunny.UI.UILabel();
            this.lbCertNO = new Sunny.UI.UILabel();
            this.lbNaty = new Sunny.UI.UILabel();
            this.lbBrdy = new Sunny.UI.UILabel();
            this.gbInsuInfo = new Sunny.UI.UIGroupBox();
            this.dgvInsuInfo = new Sunny.UI.UIDataGridView();
            this.gbIdInfo = new Sunny.UI.UIGroupBox();
            this.dgvIdInfo = new Sunny.UI.UIDataGridView();
            this.pnlButton = new Sunny.UI.UIPanel();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.gbBase.SuspendLayout();
            this.gbInsuInfo.SuspendLayout();
            this.gbIdInfo.SuspendLayout();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIdInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBase
            // 
            this.gbBase.Controls.Add(this.lbPsnName);
            this.gbBase.Controls.Add(this.lbPsnNO);
            this.gbBase.Controls.Add(this.lbGend);
            this.gbBase.Controls.Add(this.lbAge);
            this.gbBase.Controls.Add(this.lbCertType);
            this.gbBase.Controls.Add(this.lbCertNO);
            this.gbBase.Controls.Add(this.lbNaty);
            this.gbBase.Controls.Add(this.lbBrdy);
            this.gbBase.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbBase.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbBase.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbBase.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbBase.Name = "gbBase";
            this.gbBase.Size = new System.Drawing.Size(960, 110);
            this.gbBase.TabIndex = 0;
            this.gbBase.Text = "基本信息";
            this.gbBase.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbBase.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbPsnName
            // 
            this.lbPsnName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPsnName.Location = new System.Drawing.Point(15, 35);
            this.lbPsnName.Name = "lbPsnName";
            this.lbPsnName.Size = new System.Drawing.Size(240, 29);
            this.lbPsnName.TabIndex = 0;
            this.lbPsnName.Text = "姓名：";
            this.lbPsnName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPsnName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbPsnNO
            // 
            this.lbPsnNO.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPsnNO.Location = new System.Drawing.Point(260, 35);
            this.lbPsnNO.Name = "lbPsnNO";
            this.lbPsnNO.Size = new System.Drawing.Size(330, 29);
            this.lbPsnNO.TabIndex = 1;
            this.lbPsnNO.Text = "人员编号：";
            this.lbPsnNO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPsnNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbGend
            // 
            this.lbGend.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbGend.Location = new System.Drawing.Point(595, 35);
            this.lbGend.Name = "lbGend";
            this.lbGend.Size = new System.Drawing.Size(150, 29);
            this.lbGend.TabIndex = 2;
            this.lbGend.Text = "性别：";
            this.lbGend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbGend.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbAge
            // 
            this.lbAge.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAge.Location = new System.Drawing.Point(750, 35);
            this.lbAge.Name = "lbAge";
            this.lbAge.Size = new System.Drawing.Size(190, 29);
            this.lbAge.TabIndex = 3;
            this.lbAge.Text = "年龄：";
            this.lbAge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAge.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbCertType
            // 
            this.lbCertType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCertType.Location = new System.Drawing.Point(15, 70);
            this.lbCertType.Name = "lbCertType";
            this.lbCertType.Size = new System.Drawing.Size(240, 29);
            this.lbCertType.TabIndex = 4;
            this.lbCertType.Text = "证件类型：";
            this.lbCertType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCertType.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbCertNO
            // 
            this.lbCertNO.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCertNO.Location = new System.Drawing.Point(260, 70);
            this.lbCertNO.Name = "lbCertNO";
            this.lbCertNO.Size = new System.Drawing.Size(330, 29);
            this.lbCertNO.TabIndex = 5;
            this.lbCertNO.Text = "证件号码：";
            this.lbCertNO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCertNO.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbNaty
            // 
            this.lbNaty.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNaty.Location = new System.Drawing.Point(595, 70);
            this.lbNaty.Name = "lbNaty";
            this.lbNaty.Size = new System.Drawing.Size(150, 29);
            this.lbNaty.TabIndex = 6;
            this.lbNaty.Text = "民族：";
            this.lbNaty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNaty.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // lbBrdy
            // 
            this.lbBrdy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBrdy.Location = new System.Drawing.Point(750, 70);
            this.lbBrdy.Name = "lbBrdy";
            this.lbBrdy.Size = new System.Drawing.Size(190, 29);
            this.lbBrdy.TabIndex = 7;
            this.lbBrdy.Text = "出生日期：";
            this.lbBrdy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbBrdy.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // gbInsuInfo
            // 
            this.gbInsuInfo.Controls.Add(this.dgvInsuInfo);
            this.gbInsuInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInsuInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbInsuInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbInsuInfo.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbInsuInfo.Name = "gbInsuInfo";
            this.gbInsuInfo.Size = new System.Drawing.Size(960, 300);
            this.gbInsuInfo.TabIndex = 1;
            this.gbInsuInfo.Text = "参保信息（双击选择）";
            this.gbInsuInfo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbInsuInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvInsuInfo
            // 
            this.dgvInsuInfo.AllowUserToAddRows = false;
            this.dgvInsuInfo.AllowUserToDeleteRows = false;
            this.dgvInsuInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvInsuInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvInsuInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInsuInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInsuInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvInsuInfo.MultiSelect = false;
            this.dgvInsuInfo.Name = "dgvInsuInfo";
            this.dgvInsuInfo.ReadOnly = true;
            this.dgvInsuInfo.RowHeadersVisible = false;
            this.dgvInsuInfo.RowTemplate.Height = 23;
            this.dgvInsuInfo.SelectedIndex = -1;
            this.dgvInsuInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInsuInfo.ShowGridLine = false;
            this.dgvInsuInfo.ShowRect = false;
            this.dgvInsuInfo.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvInsuInfo.TabIndex = 0;
            this.dgvInsuInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.dgvInsuInfo.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_DataBindingComplete);
            this.dgvInsuInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInsuInfo_CellDoubleClick);
            // 
            // gbIdInfo
            // 
            this.gbIdInfo.Controls.Add(this.dgvIdInfo);
            this.gbIdInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbIdInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbIdInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbIdInfo.MinimumSize = new System.Drawing.Size(1, 1);
            this.gbIdInfo.Name = "gbIdInfo";
            this.gbIdInfo.Size = new System.Drawing.Size(960, 170);
            this.gbIdInfo.TabIndex = 2;
            this.gbIdInfo.Text = "身份信息";
            this.gbIdInfo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.gbIdInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // dgvIdInfo
            // 
            this.dgvIdInfo.AllowUserToAddRows = false;
            this.dgvIdInfo.AllowUserToDeleteRows = false;
            this.dgvIdInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvIdInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvIdInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIdInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIdInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvIdInfo.MultiSelect = false;
            this.dgvIdInfo.Name = "dgvIdInfo";
            this.dgvIdInfo.ReadOnly = true;
            this.dgvIdInfo.RowHeadersVisible = false;
            this.dgvIdInfo.RowTemplate.Height = 23;
            this.dgvIdInfo.SelectedIndex = -1;
            this.dgvIdInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIdInfo.ShowGridLine = false;
            this.dgvIdInfo.ShowRect = false;
            this.dgvIdInfo.StripeOddColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this.dgvIdInfo.TabIndex = 0;
            this.dgvIdInfo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.dgvIdInfo.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_DataBindingComplete);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnOK);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlButton.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(960, 50);
            this.pnlButton.TabIndex = 3;
            this.pnlButton.Text = null;
            this.pnlButton.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlButton.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(730, 8);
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
            this.btnCancel.Location = new System.Drawing.Point(845, 8);
            this.btnCancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // PatientInsuInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 640);
            this.Controls.Add(this.gbInsuInfo);
            this.Controls.Add(this.gbIdInfo);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.gbBase);
            this.CancelButton = this.btnCancel;
            this.Name = "PatientInsuInfo";
            this.Text = "患者参保信息";
            this.gbBase.ResumeLayout(false);
            this.gbInsuInfo.ResumeLayout(false);
            this.gbIdInfo.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIdInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIGroupBox gbBase;
        private Sunny.UI.UILabel lbPsnName;
        private Sunny.UI.UILabel lbPsnNO;
        private Sunny.UI.UILabel lbGend;
        private Sunny.UI.UILabel lbAge;
        private Sunny.UI.UILabel lbCertType;
        private Sunny.UI.UILabel lbCertNO;
        private Sunny.UI.UILabel lbNaty;
        private Sunny.UI.UILabel lbBrdy;
        private Sunny.UI.UIGroupBox gbInsuInfo;
        private Sunny.UI.UIDataGridView dgvInsuInfo;
        private Sunny.UI.UIGroupBox gbIdInfo;
        private Sunny.UI.UIDataGridView dgvIdInfo;
        private Sunny.UI.UIPanel pnlButton;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnCancel;
    }
}
