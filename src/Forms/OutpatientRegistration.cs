using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using PTControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 门诊登记 / 入院登记 / 出院登记共用的登记信息录入界面
    /// </summary>
    public partial class OutpatientRegistration : Form
    {
        public string insuType = "";
        public string med_type = "";
        public string psn_setlway = "";
        public string diseCodg = "";
        public string diseName = "";
        public string oprn_oprt_code = "";
        public string oprn_oprt_name = "";
        public string claTrtFlag = "";
        public string unifPayStdType = "";
        public string traumaFlag = "";
        public string iptTypeCode = "";
        public string relTtpFlag = "";
        public string mdtrtGrpType = "";
        public string personAccountUsedFlag = "";

        private static readonly Dictionary<string, string> headers = new Dictionary<string, string>
        {
            { "diag_type_name", "诊断类别" }, { "diag_srt_no", "诊断排序号" }, { "diag_code", "诊断代码" },
            { "diag_name", "诊断名称" }, { "maindiag_flag", "主诊断标志" }, { "diag_dept", "诊断科室" },
            { "dise_dor_no", "诊断医生编码" }, { "dise_dor_name", "诊断医生姓名" }, { "diag_time", "诊断时间" }
        };

        private DataTable dtDiagnose;

        /// <summary>
        /// HIS 诊断信息，设置后显示在诊断表格中
        /// </summary>
        public DataTable DtDiagnose
        {
            get { return dtDiagnose; }
            set
            {
                dtDiagnose = value;
                // Rebinding raises DataBindingComplete, which swaps in the Chinese headers.
                dgvDiagnose.DataSource = value;
            }
        }

        public OutpatientRegistration()
        {
            InitializeComponent();
            // Lookups are filled in the constructor, so their rows exist before the caller sets a
            // value and before Load checks the text.
            setLookup(dblkcbxInsuranceType, "insutype");
            setLookup(dblkcbxMedicalType, "med_type");
            setLookup(dblkcbxSettelmentWay, "psn_setlway");
            setLookup(dblkcbxDisease, "dise_codg");
        }

        /// <summary>
        /// 用医保字典（Code、Name）填充下拉选择；取不到时给一张只有列的空表
        /// </summary>
        private void setLookup(DBLookupCombox cbx, string dicType)
        {
            DataTable dt = null;
            try
            {
                JObject joRtn = new InsuServices().getSpecDictionary(Global.inf.interfaceDr.ToString(), dicType);
                string errMsg;
                if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) == 0)
                    dt = JArray.Parse(JsonHelper.getDestValue(joRtn, "result.data")).ToObject<DataTable>();
                else
                    Global.writeLog("获取字典" + dicType + "失败：" + errMsg);
            }
            catch (Exception e)
            {
                Global.writeLog("获取字典" + dicType + "异常：" + e.Message);
            }
            // Both columns are guaranteed even when the dictionary call fails, so the header lines
            // below and codeOf never index a missing column.
            if (dt == null) dt = new DataTable();
            if (!dt.Columns.Contains("Code")) dt.Columns.Add("Code");
            if (!dt.Columns.Contains("Name")) dt.Columns.Add("Name");
            cbx.DataSource = dt;
            cbx.DataGridView.Columns["Code"].HeaderText = "编码";
            cbx.DataGridView.Columns["Name"].HeaderText = "名称";
            cbx.DataGridView.Columns["Name"].Width = 180;
        }

        /// <summary>
        /// 按显示的名称找回编码，名称为空或不在字典中时返回空
        /// </summary>
        private static string codeOf(DBLookupCombox cbx)
        {
            // The cast relies on setLookup having bound a DataTable to every combo.
            foreach (DataRow dr in ((DataTable)cbx.DataSource).Rows)
            {
                // Matching is by display name, so if two entries share a name the first row's code
                // wins. Empty text never matches, even a row with an empty name.
                if (cbx.Text != "" && dr["Name"].ToString() == cbx.Text)
                    return dr["Code"].ToString();
            }
            return "";
        }

        private void dgvDiagnose_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // 列在绑定完成后才生成，此时换成中文列名
            foreach (DataGridViewColumn col in dgvDiagnose.Columns)
            {
                if (headers.ContainsKey(col.Name)) col.HeaderText = headers[col.Name];
            }
            dgvDiagnose.AutoResizeColumns();
        }

        private void OutpatientRegistration_Load(object sender, EventArgs e)
        {
            // 险种默认不可改；调用方没能带出险种时放开让收费员选
            if (dblkcbxInsuranceType.Text == "")
                dblkcbxInsuranceType.Enabled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string insu = codeOf(dblkcbxInsuranceType);
            string med = codeOf(dblkcbxMedicalType);
            if (insu == "")
            {
                MessageBox.Show("请选择险种类型！");
                return;
            }
            if (med == "")
            {
                MessageBox.Show("请选择医疗类别！");
                return;
            }
            insuType = insu;
            med_type = med;
            // Settlement way and disease are optional and may stay empty.
            psn_setlway = codeOf(dblkcbxSettelmentWay);
            diseCodg = codeOf(dblkcbxDisease);
            // The disease name is kept only when its code resolved, so code and name stay paired;
            // both are empty otherwise.
            diseName = diseCodg == "" ? "" : dblkcbxDisease.Text;
            // Flags are passed on as "1" or "0", never empty.
            personAccountUsedFlag = chkAcctUsed.Checked ? "1" : "0";
            claTrtFlag = chk_claTrtFlag.Checked ? "1" : "0";
            traumaFlag = Chk_TraumaFlag.Checked ? "1" : "0";
            relTtpFlag = Chk_RelTtpFlag.Checked ? "1" : "0";
            // This is set only after validation passes; setting it closes the modal form with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
