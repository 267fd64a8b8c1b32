/*
 * Registers a person's designated-institution record (2505) from a form. The constructor pre-fills
 * the institution code and name from Global.inf and sets the begin date to today. A click on the
 * record button builds the "data" object from the current field values and passes it to
 * RecordTrade.send.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 人员定点备案: sends 2505; the cancel (2506) is in WinFrom1.ToFile.TableButton.
    /// </summary>
    public partial class PerDesigRecord : Form
    {
        public PerDesigRecord()
        {
            InitializeComponent();
            // These boxes start with the global values but stay editable, and getData reads the
            // box text, so whatever the user leaves in them is what gets sent.
            tbFixmedinsCode.Text = Global.inf.hospitalNO;
            tbFixmedinsName.Text = Global.inf.hospitalName;
            dpBegndate.Value = DateTime.Today;
        }

        /// <summary>
        /// The "data" object of 2505, one line per input field.
        /// </summary>
        private JObject getData()
        {
            JObject data = new JObject();
            data.Add("psn_no", tbPsnNo.Text.Trim());
            data.Add("tel", tbTel.Text.Trim());
            data.Add("addr", tbAddr.Text.Trim());
            data.Add("biz_appy_type", tbBizAppyType.Text.Trim());
            // Only begndate comes from a date picker; it is formatted as a date with no time part,
            // while enddate below is sent as typed text, so an empty box sends an empty string.
            data.Add("begndate", dpBegndate.Value.ToString("yyyy-MM-dd"));
            data.Add("enddate", tbEnddate.Text.Trim());
            data.Add("agnter_name", tbAgnterName.Text.Trim());
            data.Add("agnter_cert_type", RecordTrade.codeOf(cbAgnterCertType));
            data.Add("agnter_certno", tbAgnterCertno.Text.Trim());
            data.Add("agnter_tel", tbAgnterTel.Text.Trim());
            data.Add("agnter_addr", tbAgnterAddr.Text.Trim());
            data.Add("agnter_rlts", tbAgnterRlts.Text.Trim());
            data.Add("fix_srt_no", tbFixSrtNo.Text.Trim());
            data.Add("fixmedins_code", tbFixmedinsCode.Text.Trim());
            data.Add("fixmedins_name", tbFixmedinsName.Text.Trim());
            data.Add("memo", tbMemo.Text.Trim());
            return data;
        }

        private void btRecord_Click(object sender, EventArgs e)
        {
            // getData runs at click time, so each click sends the fields' current contents;
            // tbTrtDclaDetlSn is passed along to RecordTrade.send.
            RecordTrade.send("2505", "人员定点备案", getData(), tbTrtDclaDetlSn);
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
