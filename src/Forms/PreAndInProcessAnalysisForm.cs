/*
 * Shows the audit result array found at output.result in a response. The constructor parses that
 * array, keeps it in jaResult and binds a table of its scalar fields to the top grid. Column
 * headers are switched to Chinese only after binding. Each selection change looks up the matching
 * jaResult element by its table row index and shows its judge_result_detail_dtos in the bottom
 * grid.
 */
using Newtonsoft.Json.Linq;
using DordaVik.FormSetter;
using DordaVik.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 事前事中审核结果（3101/3102 返回的 output.result），继续 = OK，返回修改 = Cancel
    /// </summary>
    public partial class PreAndInProcessAnalysisForm : Form
    {
        private static readonly Dictionary<string, string> headers = new Dictionary<string, string>
        {
            { "jr_id", "违规标识" }, { "rule_id", "规则ID" }, { "rule_name", "规则名称" }, { "vola_cont", "违规内容" },
            { "patn_id", "患者ID" }, { "mdtrt_id", "就诊ID" }, { "vola_amt", "违规金额" }, { "vola_amt_stas", "违规金额计算状态" },
            { "sev_deg", "严重程度" }, { "vola_evid", "违规依据" }, { "vola_bhvr_type", "违规行为分类" },
            { "judge_rslt", "审核结果" }, { "task_id", "任务ID" }
        };

        private JArray jaResult;

        public PreAndInProcessAnalysisForm(JObject jsonIn)
        {
            InitializeComponent();
            new GridViewSetter().SetHeaderTextOfPAIPAVolaDetailDtos(dgvDetail);
            // JArray.Parse throws unless the text at output.result is a JSON array.
            jaResult = JArray.Parse(JsonHelper.getDestValue(jsonIn, "output.result"));
            dgvResult.DataSource = toTable(jaResult);
            // This first call fills the detail grid before any selection. When CurrentRow is null,
            // index 0 is used.
            showDetail();
        }

        private void dgvResult_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // 列在绑定完成后才生成，此时换成中文列名
            foreach (DataGridViewColumn col in dgvResult.Columns)
            {
                // Field names missing from headers keep their raw JSON name as the header.
                if (headers.ContainsKey(col.Name)) col.HeaderText = headers[col.Name];
            }
            dgvResult.AutoResizeColumns();
        }

        /// <summary>
        /// 只取每行的简单字段，数组（如违规明细）不进表格（PatientInsuInfo 也用）
        /// </summary>
        internal static DataTable toTable(JArray ja)
        {
            DataTable dt = new DataTable();
            // A row is added for each object element only, so table row i matches jaResult[i] only
            // when every element is an object.
            foreach (JToken row in ja)
            {
                JObject jo = row as JObject;
                if (jo == null) continue;
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
                foreach (JProperty p in jo.Properties())
                {
                    // Nested arrays and objects are skipped. Columns are added as new names
                    // appear, so earlier rows hold DBNull there. For [{"a":1},{"a":2,"c":"x"}],
                    // the table gets columns a and c, and row 0 has no c.
                    if (!(p.Value is JValue)) continue;
                    if (!dt.Columns.Contains(p.Name)) dt.Columns.Add(p.Name);
                    dr[p.Name] = p.Value.ToString();
                }
            }
            return dt;
        }

        /// <summary>
        /// 显示当前审核结果的违规明细 judge_result_detail_dtos
        /// </summary>
        private void showDetail()
        {
            // The index comes from the bound DataRow rather than the grid position, so it still
            // points to the right table row after the grid is re-sorted.
            int index = dgvResult.CurrentRow == null ? 0 : ((DataTable)dgvResult.DataSource).Rows.IndexOf(((DataRowView)dgvResult.CurrentRow.DataBoundItem).Row);
            JArray jaDetail = null;
            if (index < jaResult.Count && jaResult[index] is JObject)
                jaDetail = jaResult[index]["judge_result_detail_dtos"] as JArray;
            // A null or out-of-range lookup binds an empty table, which clears the grid instead of
            // leaving the previous details.
            dgvDetail.DataSource = toTable(jaDetail ?? new JArray());
        }

        private void dgvResult_SelectionChanged(object sender, EventArgs e)
        {
            showDetail();
        }
    }
}
