/*
 * Modal dialog for choosing how to read the card. When OK is clicked, btnOK_Click copies the
 * choices into the public fields and sets DialogResult to OK, which closes the dialog. If the user
 * cancels, the fields keep their initial "" values.
 */
using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 读卡方式选择：01 医保电子凭证，02 身份证号（手工录入），03 社保卡
    /// </summary>
    public partial class ChooseCard : Form
    {
        /// <summary>
        /// 读卡方式 01/02/03
        /// </summary>
        public string cardType = "";
        /// <summary>
        /// 电子凭证业务类型编码（下拉项的编码部分）
        /// </summary>
        public string businessType = "";
        /// <summary>
        /// 录入的证件号码
        /// </summary>
        public string ID = "";

        public ChooseCard()
        {
            InitializeComponent();
            // Starts with the first business type selected and the electronic voucher chosen. The
            // ID group stays disabled until the ID option is picked.
            cbBusinessType.SelectedIndex = 0;
            rbEC.Checked = true;
            gbID.Enabled = false;
        }

        /// <summary>
        /// This handler also fires when rbID loses its check, so the ID group is disabled again.
        /// </summary>
        private void rbID_CheckedChanged(object sender, EventArgs e)
        {
            // 只有身份证号方式才需要录入证件号、密码等
            gbID.Enabled = rbID.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbEC.Checked)
                cardType = "01";
            else if (rbID.Checked)
                cardType = "02";
            else
                cardType = "03";
            // Keeps only the code before the first space. For example, "01101 门诊挂号" becomes
            // "01101".
            businessType = cbBusinessType.Text.Split(' ')[0];
            ID = tbID.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
