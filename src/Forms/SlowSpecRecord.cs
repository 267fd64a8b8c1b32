/*
 * A form for filing a person's chronic or special disease record: the user fills the fields, and
 * each click on the record button builds a JSON data object from them and passes it to
 * RecordTrade.send under code 2503. The constructor prefills the identifying institution and both
 * dates.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 人员慢特病备案: sends 2503; the cancel (2504) is in WinFrom1.ToFile.TableButton.
    /// </summary>
    public partial class SlowSpecRecord : Form
    {
        public SlowSpecRecord()
        {
            InitializeComponent();
            // These values come from Global.inf, so getData sends them unless the user edits the
            // boxes.
            tbIdeFixmedinsNo.Text = Global.inf.hospitalNO;
            tbIdeFixmedinsName.Text = Global.inf.hospitalName;
            dpHospIdeDate.Value = DateTime.Today;
            dpBegndate.Value = DateTime.Today;
        }

        /// <summary>
        /// The "data" object of 2503, one line per input field.
        /// </summary>
        private JObject getData()
        {
            JObject data = new JObject();
            data.Add("psn_no", tbPsnNo.Text.Trim());
            data.Add("insutype", RecordTrade.codeOf(cbInsutype));
            data.Add("opsp_dise_code", tbOpspDiseCode.Text.Trim());
            data.Add("opsp_dise_name", tbOpspDiseName.Text.Trim());
            data.Add("tel", tbTel.Text.Trim());
            data.Add("addr", tbAddr.Text.Trim());
            data.Add("insu_optins", tbInsuOptins.Text.Trim());
            data.Add("ide_fixmedins_no", tbIdeFixmedinsNo.Text.Trim());
            data.Add("ide_fixmedins_name", tbIdeFixmedinsName.Text.Trim());
            // Dates from pickers are formatted as yyyy-MM-dd, so March 5 becomes "-03-05" after
            // the year.
            data.Add("hosp_ide_date", dpHospIdeDate.Value.ToString("yyyy-MM-dd"));
            data.Add("diag_dr_codg", tbDiagDrCodg.Text.Trim());
            data.Add("diag_dr_name", tbDiagDrName.Text.Trim());
            data.Add("begndate", dpBegndate.Value.ToString("yyyy-MM-dd"));
            // enddate is sent as typed, unlike begndate, so its format is not checked here.
            data.Add("enddate", tbEnddate.Text.Trim());
            return data;
        }

        private void btRecord_Click(object sender, EventArgs e)
        {
            // getData runs on each click, so the current field values are sent.
            RecordTrade.send("2503", "人员慢特病备案", getData(), tbTrtDclaDetlSn);
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
