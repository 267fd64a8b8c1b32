/*
 * Shows a settlement result in a read-only two-column grid with a one-line money summary, in a
 * dialog whose OK and Cancel buttons close it with those results. The constructor finds the
 * settlement object through getSetlInfo, turns each scalar property into a row labelled from the
 * names table, and builds the summary from four amount fields.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 预结算结果展示（setlinfo，可能已经 09010055 编码转换），确定 = 继续结算，取消 = 放弃
    /// </summary>
    public partial class SettlementInfo : Form
    {
        /// <summary>
        /// Maps response field keys to display labels; a key not listed here is shown under its raw
        /// name.
        /// </summary>
        private static readonly Dictionary<string, string> names = new Dictionary<string, string>
        {
            { "mdtrt_id", "就诊ID" }, { "setl_id", "结算ID" }, { "psn_no", "人员编号" }, { "psn_name", "人员姓名" },
            { "psn_cert_type", "人员证件类型" }, { "certno", "证件号码" }, { "gend", "性别" }, { "naty", "民族" },
            { "brdy", "出生日期" }, { "age", "年龄" }, { "insutype", "险种类型" }, { "psn_type", "人员类别" },
            { "cvlserv_flag", "公务员标志" }, { "setl_time", "结算时间" }, { "mdtrt_cert_type", "就诊凭证类型" },
            { "med_type", "医疗类别" }, { "medfee_sumamt", "医疗费总额" }, { "fulamt_ownpay_amt", "全自费金额" },
            { "overlmt_selfpay", "超限价自费费用" }, { "preselfpay_amt", "先行自付金额" }, { "inscp_scp_amt", "符合政策范围金额" },
            { "act_pay_dedc", "实际支付起付线" }, { "hifp_pay", "基本医疗保险统筹基金支出" }, { "pool_prop_selfpay", "基本医疗保险统筹基金支付比例" },
            { "cvlserv_pay", "公务员医疗补助资金支出" }, { "hifes_pay", "企业补充医疗保险基金支出" }, { "hifmi_pay", "居民大病保险资金支出" },
            { "hifob_pay", "职工大额医疗费用补助基金支出" }, { "maf_pay", "医疗救助基金支出" }, { "oth_pay", "其他支出" },
            { "fund_pay_sumamt", "基金支付总额" }, { "psn_part_amt", "个人负担总金额" }, { "acct_pay", "个人账户支出" },
            { "psn_cash_pay", "个人现金支出" }, { "hosp_part_amt", "医院负担金额" }, { "balc", "余额" },
            { "acct_mulaid_pay", "个人账户共济支付金额" }, { "medins_setl_id", "医药机构结算ID" }, { "clr_optins", "清算经办机构" },
            { "clr_way", "清算方式" }, { "clr_type", "清算类别" }, { "hifdm_pay", "伤残人员医疗保障基金支出" }
        };

        public SettlementInfo(JObject joSettlement)
        {
            // Must run first, because it creates the grid and label that the following lines fill.
            InitializeComponent();
            JObject joSetlInfo = getSetlInfo(joSettlement);
            DataTable dt = new DataTable();
            dt.Columns.Add("项目");
            dt.Columns.Add("内容");
            foreach (JProperty p in joSetlInfo.Properties())
            {
                // Nested objects and arrays are skipped, so only scalar fields become rows.
                if (!(p.Value is JValue)) continue;
                dt.Rows.Add(names.ContainsKey(p.Name) ? names[p.Name] : p.Name, p.Value.ToString());
            }
            dgvSetlInfo.DataSource = dt;
            // A missing key gives null from the indexer, which concatenates as an empty string, so
            // the summary still builds.
            lbSummary.Text = "医疗费总额：" + joSetlInfo["medfee_sumamt"] + "    基金支付：" + joSetlInfo["fund_pay_sumamt"]
                + "    个人账户：" + joSetlInfo["acct_pay"] + "    个人现金：" + joSetlInfo["psn_cash_pay"];
        }

        /// <summary>
        /// 找到 setlinfo：output.setlinfo、result.output.setlinfo、result.setlinfo、setlinfo，都没有时用本身
        /// </summary>
        private static JObject getSetlInfo(JObject jo)
        {
            // Paths are tried in this order and the first that yields an object wins; for
            // {"output":{"setlinfo":{...}}} the first path matches.
            foreach (string path in new[] { "output.setlinfo", "result.output.setlinfo", "result.setlinfo", "setlinfo" })
            {
                JToken t = jo.SelectToken(path);
                // A setlinfo stored as JSON text beginning with "{" is parsed into an object;
                // malformed text makes JObject.Parse throw.
                if (t != null && t.Type == JTokenType.String && ((string)t).Trim().StartsWith("{"))
                    t = JObject.Parse((string)t);
                if (t is JObject)
                    return (JObject)t;
            }
            // With no match, the whole input is treated as the settlement object.
            return jo;
        }
    }
}
