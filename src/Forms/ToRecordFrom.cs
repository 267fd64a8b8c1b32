using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 转院备案: sends 2501; the cancel (2502) is in WinFrom1.ToFile.TableButton.
    /// </summary>
    public partial class ToRecordFrom : Form
    {
        public ToRecordFrom()
        {
            InitializeComponent();
            tbMdtrtareaAdmdvs.Text = Global.inf.areaCode;
            dpReflinDate.Value = DateTime.Today;
            dpBegndate.Value = DateTime.Today;
        }

        /// <summary>
        /// The "data" object of 2501, one line per input field.
        /// </summary>
        private JObject getData()
        {
            JObject data = new JObject();
            data.Add("psn_no", tbPsnNo.Text.Trim());
            data.Add("insutype", RecordTrade.codeOf(cbInsutype));
            data.Add("tel", tbTel.Text.Trim());
            data.Add("addr", tbAddr.Text.Trim());
            data.Add("insu_optins", tbInsuOptins.Text.Trim());
            data.Add("diag_code", tbDiagCode.Text.Trim());
            data.Add("diag_name", tbDiagName.Text.Trim());
            data.Add("dise_cond_dscr", tbDiseCondDscr.Text.Trim());
            data.Add("reflin_medins_no", tbReflinMedinsNo.Text.Trim());
            data.Add("reflin_medins_name", tbReflinMedinsName.Text.Trim());
            data.Add("mdtrtarea_admdvs", tbMdtrtareaAdmdvs.Text.Trim());
            data.Add("hosp_agre_sugg", tbHospAgreSugg.Text.Trim());
            data.Add("reflin_type", tbReflinType.Text.Trim());
            data.Add("reflin_date", dpReflinDate.Value.ToString("yyyy-MM-dd"));
            data.Add("reflin_rea", tbReflinRea.Text.Trim());
            data.Add("reflin_opnn", tbReflinOpnn.Text.Trim());
            data.Add("begndate", dpBegndate.Value.ToString("yyyy-MM-dd"));
            data.Add("enddate", tbEnddate.Text.Trim());
            return data;
        }

        private void btRecord_Click(object sender, EventArgs e)
        {
            RecordTrade.send("2501", "转院备案", getData(), tbTrtDclaDetlSn);
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }

    /// <summary>
    /// Shared by the three filing forms (ToRecordFrom, SlowSpecRecord, PerDesigRecord).
    /// </summary>
    internal static class RecordTrade
    {
        /// <summary>
        /// Combo items read "code name"; the code is the text before the first space, so a
        /// typed code is sent as it is.
        /// </summary>
        public static string codeOf(ComboBox cb)
        {
            return cb.Text.Trim().Split(' ')[0];
        }

        /// <summary>
        /// Sends {"data": data} as trade funNO and shows the filing serial number
        /// (output.result.trt_dcla_detl_sn) in tbSn and a message box, or the centre's error.
        /// </summary>
        public static void send(string funNO, string title, JObject data, TextBox tbSn)
        {
            if (data["psn_no"].ToString() == "")
            {
                MessageBox.Show("人员编号不能为空！", title);
                return;
            }
            tbSn.Text = "";
            JObject joIn = new JObject();
            joIn.Add("data", data);
            JObject joRtn = new InvokeHelper().invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, joIn.ToString()));
            string errMsg;
            if (JsonHelper.parseCenterRtnValue(joRtn, out errMsg) != 0)
            {
                MessageBox.Show(title + "失败：" + errMsg, title);
                return;
            }
            tbSn.Text = JsonHelper.getDestValue(joRtn, "output.result.trt_dcla_detl_sn");
            MessageBox.Show(title + "成功！待遇申报明细流水号：" + tbSn.Text, title);
        }
    }
}
