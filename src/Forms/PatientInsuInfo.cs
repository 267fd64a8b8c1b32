/*
 * Shows a person's base, insurance and identity details from a JSON response, and lets the user
 * pick one insurance row and one identity row. The constructor finds the object that holds
 * baseinfo and parses any field sent as JSON text. It then fills the labels and binds both grids.
 * After binding, the headers get Chinese captions and sorting is turned off. On confirm, the
 * chosen row indexes are written to the public fields for the caller to read.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 患者参保信息展示（1101 返回经 09010054 编码转换后的内容），选择参保信息和身份信息
    /// </summary>
    public partial class PatientInsuInfo : Form
    {
        /// <summary>
        /// 选中的参保信息行号（output.insuinfo 下标）
        /// </summary>
        public int insuInfoIndex = -1;
        /// <summary>
        /// 选中的身份信息行号（output.idetinfo 下标），无身份信息时为 -1
        /// </summary>
        public int idInfoIndex = -1;

        /// <summary>
        /// Keys are JSON field names; any column not listed keeps its raw field name as header.
        /// </summary>
        private static readonly Dictionary<string, string> headers = new Dictionary<string, string>
        {
            { "insutype", "险种类型" }, { "psn_type", "人员类别" }, { "psn_insu_stas", "参保状态" },
            { "psn_insu_date", "个人参保日期" }, { "paus_insu_date", "暂停参保日期" }, { "cvlserv_flag", "公务员标志" },
            { "insuplc_admdvs", "参保地医保区划" }, { "emp_name", "单位名称" }, { "balc", "余额" },
            { "psn_idet_type", "人员身份类别" }, { "psn_type_lv", "人员类别等级" }, { "memo", "备注" },
            { "begntime", "开始时间" }, { "endtime", "结束时间" }
        };

        public PatientInsuInfo(JObject joRep)
        {
            InitializeComponent();
            JObject output = getOutput(joRep);
            // If baseinfo is missing or not an object, an empty JObject is used, so each label
            // shows only its caption.
            JObject joBase = parse(output["baseinfo"]) as JObject ?? new JObject();
            lbPsnName.Text = "姓名：" + joBase["psn_name"];
            lbPsnNO.Text = "人员编号：" + joBase["psn_no"];
            lbCertType.Text = "证件类型：" + joBase["psn_cert_type"];
            lbCertNO.Text = "证件号码：" + joBase["certno"];
            lbGend.Text = "性别：" + joBase["gend"];
            lbNaty.Text = "民族：" + joBase["naty"];
            lbBrdy.Text = "出生日期：" + joBase["brdy"];
            lbAge.Text = "年龄：" + joBase["age"];
            // A missing or non-array insuinfo binds an empty array, which leaves the grid with
            // zero rows and makes OK refuse.
            dgvInsuInfo.DataSource = PreAndInProcessAnalysisForm.toTable(parse(output["insuinfo"]) as JArray ?? new JArray());
            dgvIdInfo.DataSource = PreAndInProcessAnalysisForm.toTable(parse(output["idetinfo"]) as JArray ?? new JArray());
        }

        /// <summary>
        /// 找到含 baseinfo 的那一层：output、result.output、result 或本身
        /// </summary>
        private static JObject getOutput(JObject jo)
        {
            // Paths are tried in this order and the first object containing baseinfo wins.
            // Example: {"result":{"output":{"baseinfo":{}}}} fails "output" and matches
            // "result.output".
            foreach (string path in new[] { "output", "result.output", "result" })
            {
                JObject o = parse(jo.SelectToken(path)) as JObject;
                if (o != null && o["baseinfo"] != null)
                    return o;
            }
            return jo;
        }

        /// <summary>
        /// 字符串形式的 JSON 先解析
        /// </summary>
        private static JToken parse(JToken t)
        {
            // Non-string tokens, and strings not starting with "{" or "[", come back unchanged.
            // Malformed text that does start with either bracket makes JToken.Parse throw.
            if (t != null && t.Type == JTokenType.String)
            {
                string s = ((string)t).Trim();
                if (s.StartsWith("{") || s.StartsWith("["))
                    return JToken.Parse(s);
            }
            return t;
        }

        private void dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // 列在绑定完成后才生成，此时换成中文列名；不许排序，行号即中心列表的下标
            foreach (DataGridViewColumn col in ((DataGridView)sender).Columns)
            {
                if (headers.ContainsKey(col.Name)) col.HeaderText = headers[col.Name];
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            ((DataGridView)sender).AutoResizeColumns();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvInsuInfo.Rows.Count == 0)
            {
                MessageBox.Show("没有参保信息，无法确定！");
                return;
            }
            // With no current row, the first row (index 0) is taken.
            insuInfoIndex = dgvInsuInfo.CurrentRow == null ? 0 : dgvInsuInfo.CurrentRow.Index;
            // Identity info is optional: an empty grid yields -1 instead of blocking confirmation.
            if (dgvIdInfo.Rows.Count == 0)
                idInfoIndex = -1;
            else
                idInfoIndex = dgvIdInfo.CurrentRow == null ? 0 : dgvIdInfo.CurrentRow.Index;
            // When the form is shown with ShowDialog, setting DialogResult closes it.
            DialogResult = DialogResult.OK;
        }

        private void dgvInsuInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks report RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
                btnOK_Click(sender, e);
        }
    }
}
