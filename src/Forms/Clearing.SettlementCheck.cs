/*
 * Checks a settlement against the center for the row selected in one of two grids. Each method
 * finds the row's index in the grid's bound DataTable, builds a JSON request from that row, calls
 * CenterBusiness.signIn, and then sends the request through InvokeHelper. Check_Single sends one
 * object to service 3201 and checks stmt_rslt. OthPlcCheck_Single sends a one-element array to
 * S3501 and checks the first result's succ_flag. Before the call, each writes to shared Global
 * state: Global.pat.insuplc_admdvs or Global.inf.areaCode. Both return 0 on success and -1 on
 * failure, with the reason in error.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Sunny.UI;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        #region 单病种结算入口
        //单病种结算入口
        private int Check_Single(out string error)
        {
            error = "";
            string rateType = "";
            DataTable dt = (DataTable)dgvSettlSummary.DataSource;
            // Maps the grid's current row back to its position in the DataTable, so a sorted grid
            // still reads the matching row. The grid must have a current row bound to a
            // DataRowView.
            int dgvCurrentIndex = dt.Rows.IndexOf(((DataRowView)dgvSettlSummary.CurrentRow.DataBoundItem).Row);
            //dynamic输入参数
            dynamic inData = new JObject();
            inData.insutype = dt.Rows[dgvCurrentIndex]["insutype"].ToString();
            inData.clr_type = dt.Rows[dgvCurrentIndex]["clr_type"].ToString();
            // A non-empty option box overrides the row's setl_optins. Whichever value is used is
            // also kept in rateType.
            if (tbSettlOption.Text != "")
            {
                inData.setl_optins = tbSettlOption.Text;
                rateType = tbSettlOption.Text;
            }
            else
            {
                inData.setl_optins = dt.Rows[dgvCurrentIndex]["setl_optins"].ToString();
                rateType = dt.Rows[dgvCurrentIndex]["setl_optins"].ToString();
            }
            inData.medfee_sumamt = dt.Rows[dgvCurrentIndex]["medfee_sumamt"].ToString();
            inData.fund_pay_sumamt = dt.Rows[dgvCurrentIndex]["fund_pay_sumamt"].ToString();
            inData.acct_pay = dt.Rows[dgvCurrentIndex]["acct_pay"].ToString();
            inData.fixmedins_setl_cnt = dt.Rows[dgvCurrentIndex]["fixmedins_setl_cnt"].ToString();
            // Both statement bounds carry date and time, taken from the two pickers.
            inData.stmt_begndate = dpST.Value.ToString("yyyy-MM-dd HH:mm:ss");
            inData.stmt_enddate = dpED.Value.ToString("yyyy-MM-dd HH:mm:ss");

            //输入参数说明
            JObject data = new JObject();
            data.Add("data", inData);

            #region 上传结算单病种结算信息
            CenterBusiness centerBusiness = new CenterBusiness();
            JObject output = new JObject();
            // The output from signing in is not read here. The service call follows regardless.
            centerBusiness.signIn(out output);

            //赋值经办机构医保区划 
            Global.pat.insuplc_admdvs = rateType;
            InvokeHelper invokeHelper = new InvokeHelper();
            JObject result = invokeHelper.invokeCenterService("3201", JsonHelper.setCenterInpar("3201", data.ToString()));
            // A nonzero parse result means the center call itself failed, and error is filled by
            // the parser. Only after that is the statement result examined, where anything other
            // than "0" fails with the center's description.
            if (JsonHelper.parseCenterReturnJson(result, out error) != 0)
            {
                return -1;
            }
            else
            {
                if (JsonHelper.getDestValue(result, "output.stmtinfo.stmt_rslt") != "0")
                {
                    error = JsonHelper.getDestValue(result, "output.stmtinfo.stmt_rslt_dscr");
                    return -1;
                }
            }
            return 0;
            #endregion
        }
        #endregion

        #region 其他机构单病种结算入口
        private int OthPlcCheck_Single(out string error)
        {
            error = "";
            DataTable dt = (DataTable)dgvOthCheck.DataSource;
            int dgvCurrentIndex = dt.Rows.IndexOf(((DataRowView)dgvOthCheck.CurrentRow.DataBoundItem).Row);
            //赋值经办机构医保区划
            Global.inf.areaCode = dt.Rows[dgvCurrentIndex]["insuplc_admdvs"].ToString();
            // BillType is used as an integer multiplier on every amount, and int.Parse throws if
            // it is not an integer. For example, with BillType -1, FundPaySumamt 60 and
            // AccountPaySumamt 20, optins_pay_sumamt becomes -80.
            int zfBT = int.Parse(dt.Rows[dgvCurrentIndex]["BillType"].ToString());
            dynamic inData = new JObject();
            inData.psn_no = dt.Rows[dgvCurrentIndex]["PersonnelNO"].ToString();
            inData.medfee_sumamt = zfBT * Convert.ToDecimal(dt.Rows[dgvCurrentIndex]["Sumamt"].ToString());
            inData.optins_pay_sumamt = zfBT * (Convert.ToDecimal(dt.Rows[dgvCurrentIndex]["FundPaySumamt"].ToString()) +
                                 Convert.ToDecimal(dt.Rows[dgvCurrentIndex]["AccountPaySumamt"].ToString()));
            // The settlement time is re-emitted in compact yyyyMMddHHmmss form, unlike the dashed
            // format used for 3201.
            inData.mdtrt_setl_time = Convert.ToDateTime(dt.Rows[dgvCurrentIndex]["SettlementTime"].ToString()).ToString("yyyyMMddHHmmss");
            inData.trns_type = dt.Rows[dgvCurrentIndex]["BillType"].ToString();
            inData.mdtrt_id = dt.Rows[dgvCurrentIndex]["MdtrtID"].ToString();
            inData.setl_id = dt.Rows[dgvCurrentIndex]["SettlementID"].ToString();
            // S3501 takes its data as an array. Only one row is sent, so only result[0] is checked
            // below.
            JArray data = new JArray();
            data.Add(inData);

            //输入参数说明
            JObject inputData = new JObject();
            inputData.Add("data", data);

            #region 上传结算信息
            CenterBusiness centerBusiness = new CenterBusiness();
            JObject output = new JObject();
            centerBusiness.signIn(out output);

            InvokeHelper invokeHelper = new InvokeHelper();
            JObject result = invokeHelper.invokeCenterService("S3501", JsonHelper.setCenterInpar("S3501", inputData.ToString()));
            if (JsonHelper.parseCenterReturnJson(result, out error) != 0)
            {
                return -1;
            }
            else
            {
                if (JsonHelper.getDestValue(result, "output.result[0].succ_flag") != "0")
                {
                    error = JsonHelper.getDestValue(result, "output.result[0].prmmsg");
                    return -1;
                }
            }
            return 0;
            #endregion
        }
        #endregion
    }
}
