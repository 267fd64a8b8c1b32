/*
 * Submits a clearing request for the grid row currently selected in dgvClearingSum to the central
 * service, then stores a matching clearing record through the insurance service. Clearing_Single
 * reads the row's fields from the grid's DataTable and sends them with the date pickers' range
 * under a "data" key as service "3203". Only if that reply parses to 0 does it build the local
 * record, using the application event id taken from the reply. It returns 0 when both calls
 * succeed and -1 otherwise, with error filled by the parse step that failed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        private int Clearing_Single(out string error)
        {
            error = "";
            DataTable dt = dgvClearingSum.DataSource as DataTable;
            // Resolves the selected row's index in the underlying DataTable through its bound
            // DataRowView, so the index matches dt.Rows even if the grid shows rows in another
            // order; with no current row this throws.
            int i = dt.Rows.IndexOf(((DataRowView)dgvClearingSum.CurrentRow.DataBoundItem).Row);
            dynamic post = new JObject();
            // Shared global state is set before the request and stays set even when the request
            // fails.
            Global.pat.insuplc_admdvs = dt.Rows[i]["clr_optins"].ToString();
            // For this option value the request uses a fixed clearing type, while the local record
            // at ClrType still stores the row's own clr_type.
            if (dt.Rows[i]["clr_optins"].ToString() == "410000")
                post.clr_type = "9909";
            else
                post.clr_type = dt.Rows[i]["clr_type"].ToString();
            post.clr_way = dt.Rows[i]["clr_way"].ToString();
            // The settlement month comes only from the start picker, so a range spanning months is
            // sent as the start month.
            post.setlym = dpST_2.Value.ToString("yyyyMM");
            post.psntime = dt.Rows[i]["psntime"].ToString();
            post.medfee_sumamt = dt.Rows[i]["medfee_sumamt"].ToString();
            post.med_sumfee = dt.Rows[i]["med_sumfee"].ToString();
            post.fund_appy_sum = dt.Rows[i]["fund_appy_sum"].ToString();
            post.cash_payamt = dt.Rows[i]["cash_payamt"].ToString();
            post.acct_pay = dt.Rows[i]["acct_pay"].ToString();
            // The request carries plain dates; the local record widens the same range to whole
            // days, from 00:00:00 to 23:59:59.
            post.begndate = dpST_2.Value.ToString("yyyy-MM-dd");
            post.enddate = dpED_2.Value.ToString("yyyy-MM-dd");

            dynamic pd = new JObject();
            pd.Add("data", post);
            InvokeHelper ih = new InvokeHelper();
            string inPar = JsonHelper.setCenterInpar("3203", pd.ToString());
            JObject jRtn = ih.invokeCenterService("3203", inPar);
            if (JsonHelper.parseCenterReturnJson(jRtn, out error) != 0)
            {
                return -1;
            }
            else
            {
                dynamic g3 = new JObject();
                g3.Add("HospitalDr", Global.inf.hospitalDr);
                g3.Add("InterfaceDr", Global.inf.interfaceDr);
                // The application id is read from output.result.clr_appy_evt_id in the central
                // reply, linking the local record to the accepted request.
                g3.Add("ApplyID", JsonHelper.getDestValue(jRtn, "output.result.clr_appy_evt_id"));
                g3.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                g3.Add("ClrWay", dt.Rows[i]["clr_way"].ToString());
                g3.Add("ClrType", dt.Rows[i]["clr_type"].ToString());
                g3.Add("ClearYearMonth", dpST_2.Value.ToString("yyyyMM"));
                g3.Add("PersonTime", dt.Rows[i]["psntime"].ToString());
                g3.Add("Sumamt", dt.Rows[i]["medfee_sumamt"].ToString());
                g3.Add("MedAcceptSumamt", dt.Rows[i]["med_sumfee"].ToString());
                g3.Add("FundPay", dt.Rows[i]["fund_appy_sum"].ToString());
                g3.Add("CashPay", dt.Rows[i]["cash_payamt"].ToString());
                g3.Add("AccountPay", dt.Rows[i]["acct_pay"].ToString());
                g3.Add("Begndate", dpST_2.Value.ToString("yyyy-MM-dd 00:00:00"));
                g3.Add("Enddate", dpED_2.Value.ToString("yyyy-MM-dd 23:59:59"));
                g3.Add("OthPlcFlag", 0);
                g3.Add("ValidFlag", 1);
                g3.Add("Operator", "0");

                dynamic g2 = new JArray();
                g2.Add(g3);
                dynamic g4 = new JObject();
                g4.Add("params", g2);
                g4.Add("updateUserID", "0");
                g4.Add("HospitalDr", Global.inf.hospitalDr);
                g4.Add("InterfaceDr", Global.inf.interfaceDr);
                g4.Add("code", "09010067");

                ih = new InvokeHelper();
                jRtn = ih.invokeInsuService(g4.ToString(), "插入清算记录");
                // A failure here replaces error with this step's message.
                if (JsonHelper.parseIrisRtnValue(jRtn, out error) != 0)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }

            }
        }
    }
}
