/*
 * Lets the Clearing form submit and cancel clearing applications with the center service, record
 * the outcome through the insurance service, and query stored settlement records. Each clearing
 * method reads the selected grid row, builds a JSON request, signs in through CenterBusiness and
 * calls the center service. The local record is written or invalidated with code 09010067 only
 * after the center call succeeds. queryHisSettlementInfo builds a SQL string from the form's
 * filters, sends it with code 09010059 and binds the rows to dgvHisSettlRec. writeToTxt appends
 * text to a file kept in a folder named after that file.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.FormSetter;
using DordaVik.Variables;


using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {

        /// <summary>
        /// Submits a clearing application for the selected dgvClearingSum row and then stores a
        /// local clearing record. It returns 0 on success and -1 when either service reply fails to
        /// parse, with the reason in error. The insert runs only after S3203 succeeds, and a failed
        /// insert is reported through the same -1.
        /// </summary>
        int OthPlcClearing_Single(out string error)
        {
            // Assigned first so that callers see an empty string whenever the method returns 0.
            error = "";

            // An empty text box leaves whatever value Global.inf.areaCode already holds.
            if (tbInsuPlc.Text != "")
                Global.inf.areaCode = tbInsuPlc.Text;
            // The cast assumes the grid is bound directly to a DataTable; any other data source
            // throws InvalidCastException.
            DataTable dtClearingSum = (DataTable)dgvClearingSum.DataSource;
            // CurrentRow is null when no row is selected, which throws. The selected grid row is
            // mapped back to its DataTable row, so sorting the grid does not change the row used.
            int rowIndex = dtClearingSum.Rows.IndexOf(((DataRowView)dgvClearingSum.CurrentRow.DataBoundItem).Row);
            dynamic dt1 = new JObject();
            dt1.clr_type = dtClearingSum.Rows[rowIndex]["clr_type"].ToString();
            dt1.mon_setl_cnt = dtClearingSum.Rows[rowIndex]["psntime"].ToString();
            // The amount is the fund share plus the account share, for example 1200.50 + 300 =
            // 1500.50. The values go through their string forms, so a DBNull cell becomes "" and
            // Convert.ToDecimal throws FormatException.
            dt1.optins_pay_sumamt = Convert.ToDecimal(dtClearingSum.Rows[rowIndex]["fund_appy_sum"].ToString()) +
                Convert.ToDecimal(dtClearingSum.Rows[rowIndex]["acct_pay"].ToString());
            dt1.medfee_sumamt = dtClearingSum.Rows[rowIndex]["medfee_sumamt"].ToString();
            // The center request gets date-only bounds, while the stored record further down gets
            // full-day timestamps.
            dt1.begndate = dpST_2.Value.ToString("yyyy-MM-dd");
            dt1.enddate = dpED_2.Value.ToString("yyyy-MM-dd");
            JObject json = new JObject();
            json.Add("data", dt1);

            //调用3203接口
            CenterBusiness ctClr = new CenterBusiness();
            JObject rtn = new JObject();
            // The sign-in comes before each center call in this file.
            ctClr.signIn(out rtn);
            InvokeHelper invokeH = new InvokeHelper();
            // The service code "S3203" is passed both as the target and to setCenterInpar, which
            // builds the input envelope for that code.
            JObject result = invokeH.invokeCenterService("S3203", JsonHelper.setCenterInpar("S3203", json.ToString()));
            if (JsonHelper.parseCenterReturnJson(result, out error) != 0)
            {
                return -1;
            }

            JObject dt = new JObject();
            dt.Add("HospitalDr", Global.inf.hospitalDr);
            dt.Add("InterfaceDr", Global.inf.interfaceDr);
            // The application ID comes from the S3203 reply. The cancel methods later read an
            // ApplyID column from dgvClearingData and send it back as clr_appy_evt_id.
            dt.Add("ApplyID", JsonHelper.getDestValue(result, "output.result.mon_setl_eid"));//S3203返回医疗待遇清算申请号
            dt.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            dt.Add("ClrWay", dtClearingSum.Rows[rowIndex]["clr_way"].ToString());
            dt.Add("ClrType", dtClearingSum.Rows[rowIndex]["clr_type"].ToString());
            dt.Add("ClearYearMonth", JsonHelper.getDestValue(result, "output.result.data_ym"));
            dt.Add("PersonTime", dtClearingSum.Rows[rowIndex]["psntime"].ToString());
            dt.Add("Sumamt", dtClearingSum.Rows[rowIndex]["medfee_sumamt"].ToString());
            dt.Add("MedAcceptSumamt", dtClearingSum.Rows[rowIndex]["med_sumfee"].ToString());
            dt.Add("FundPay", dtClearingSum.Rows[rowIndex]["fund_appy_sum"].ToString());
            dt.Add("CashPay", dtClearingSum.Rows[rowIndex]["cash_payamt"].ToString());
            dt.Add("AccountPay", dtClearingSum.Rows[rowIndex]["acct_pay"].ToString());
            // The picker dates are widened to whole days, for example 00:00:00 on the start date
            // through 23:59:59 on the end date.
            dt.Add("Begndate", dpST_2.Value.ToString("yyyy-MM-dd 00:00:00"));
            dt.Add("Enddate", dpED_2.Value.ToString("yyyy-MM-dd 23:59:59"));
            // ValidFlag 1 marks the record as active; both cancel methods later send -1 for the
            // same ApplyID.
            dt.Add("OthPlcFlag", 1);
            dt.Add("ValidFlag", 1);
            dt.Add("Operator", "0");

            JArray param = new JArray();
            param.Add(dt);

            JObject dto = new JObject();
            dto.Add("params", param);
            dto.Add("updateUserID", "0");
            dto.Add("HospitalDr", Global.inf.hospitalDr);

            dto.Add("InterfaceDr", Global.inf.interfaceDr);
            // The insert here and the updates in the cancel methods share code 09010067. Only the
            // params and the description text passed to invokeInsuService differ.
            dto.Add("code", "09010067");

            invokeH = new InvokeHelper();
            result = invokeH.invokeInsuService(dto.ToString(), "插入清算记录");
            if (JsonHelper.parseIrisRtnValue(result, out error) != 0)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Cancels the clearing application selected in dgvClearingData through center service
        /// "3204" and then sets its local record's ValidFlag to -1. It returns 0 or -1 in the same
        /// way as OthPlcClearing_Single. The local update is skipped when the center call fails.
        /// </summary>
        int CancleClearing_Single(out string error)
        {
            error = "";

            DataTable dtClearingData = (DataTable)dgvClearingData.DataSource;
            int rowIndex = dtClearingData.Rows.IndexOf(((DataRowView)dgvClearingData.CurrentRow.DataBoundItem).Row);
            dynamic dt1 = new JObject();
            dt1.clr_appy_evt_id = dtClearingData.Rows[rowIndex]["ApplyID"].ToString();
            JObject json = new JObject();
            json.Add("data", dt1);

            //调用3204接口
            CenterBusiness ctClr = new CenterBusiness();
            JObject rtn = new JObject();
            ctClr.signIn(out rtn);
            InvokeHelper invokeH = new InvokeHelper();
            JObject result = invokeH.invokeCenterService("3204", JsonHelper.setCenterInpar("3204", json.ToString()));
            if (JsonHelper.parseCenterReturnJson(result, out error) != 0)
            {
                return -1;
            }

            //更新数据库
            JObject dt = new JObject();
            dt.Add("HospitalDr", Global.inf.hospitalDr);
            dt.Add("InterfaceDr", Global.inf.interfaceDr);
            dt.Add("ApplyID", dtClearingData.Rows[rowIndex]["ApplyID"].ToString());
            dt.Add("ClrType", dtClearingData.Rows[rowIndex]["ClrType"].ToString());
            dt.Add("ValidFlag", -1);
            dt.Add("updateUserID", "0");

            JArray param = new JArray();
            param.Add(dt);

            JObject dto = new JObject();
            dto.Add("params", param);
            dto.Add("updateUserID", "0");
            dto.Add("HospitalDr", Global.inf.hospitalDr);
            dto.Add("InterfaceDr", Global.inf.interfaceDr);
            dto.Add("code", "09010067");
            invokeH = new InvokeHelper();
            result = invokeH.invokeInsuService(dto.ToString(), "更新清算记录");
            if (JsonHelper.parseIrisRtnValue(result, out error) != 0)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Works like CancleClearing_Single but calls "S3204" and also sends the record's
        /// ClearYearMonth as data_ym. That field is the data_ym value that OthPlcClearing_Single
        /// stored from the S3203 reply.
        /// </summary>
        int CancleOthPlcClearing_Single(out string error)
        {
            error = "";
            DataTable dtClearingData = (DataTable)dgvClearingData.DataSource;
            int rowIndex = dtClearingData.Rows.IndexOf(((DataRowView)dgvClearingData.CurrentRow.DataBoundItem).Row);
            dynamic dt1 = new JObject();
            dt1.clr_appy_evt_id = dtClearingData.Rows[rowIndex]["ApplyID"].ToString();
            dt1.data_ym = dtClearingData.Rows[rowIndex]["ClearYearMonth"].ToString();
            JObject json = new JObject();
            json.Add("data", dt1);

            //调用3204接口
            CenterBusiness ctClr = new CenterBusiness();
            JObject rtn = new JObject();
            ctClr.signIn(out rtn);
            InvokeHelper invokeH = new InvokeHelper();
            JObject result = invokeH.invokeCenterService("S3204", JsonHelper.setCenterInpar("S3204", json.ToString()));
            if (JsonHelper.parseCenterReturnJson(result, out error) != 0)
            {
                return -1;
            }

            //更新数据库
            JObject dt = new JObject();
            dt.Add("HospitalDr", Global.inf.hospitalDr);
            dt.Add("InterfaceDr", Global.inf.interfaceDr);
            dt.Add("ApplyID", dtClearingData.Rows[rowIndex]["ApplyID"].ToString());
            dt.Add("ClrType", dtClearingData.Rows[rowIndex]["ClrType"].ToString());
            dt.Add("ValidFlag", -1);
            dt.Add("updateUserID", "0");

            JArray param = new JArray();
            param.Add(dt);

            JObject dto = new JObject();
            dto.Add("params", param);
            dto.Add("updateUserID", "0");
            dto.Add("HospitalDr", Global.inf.hospitalDr);
            dto.Add("InterfaceDr", Global.inf.interfaceDr);
            dto.Add("code", "09010067");
            invokeH = new InvokeHelper();
            result = invokeH.invokeInsuService(dto.ToString(), "更新清算记录");
            if (JsonHelper.parseIrisRtnValue(result, out error) != 0)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, for example
        /// a'b becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        int queryHisSettlementInfo(out string error)
        {
            // The headers are set before the try block, so they are applied even when the query
            // fails.
            GridViewSetter gridSetter = new GridViewSetter();
            gridSetter.SetHeaderTextOfHisSettlRec(dgvHisSettlRec);

            error = "";

            try
            {
                DataTable dtInterface = (DataTable)cbxInterface.DataSource;
                int rowIndexInterface = cbxInterface.SelectedIndex;

                string select_1 = "SELECT SUM(BillType*Sumamt) AS medfee_sumamt,count(*) AS fixmedins_setl_cnt, ";
                select_1 += " SUM(BillType*AccountPaySumamt) AS acct_pay,SUM(BillType*HealthInsurancePay) AS fund_pay_sumamt ";
                // Starts as a single space, and each checked group item appends " and Column
                // ='value'" taken from the selected summary row. For example, with items 0 and 2
                // checked it becomes " and Interface_Dr ='X' and ClearingType ='Y'", which is
                // appended after the WHERE conditions.
                string groupField = " ";
                DataTable dtSettlmentSummary = (DataTable)dgvSettlSummary.DataSource;
                int rowIndex = dtSettlmentSummary.Rows.IndexOf(((DataRowView)dgvSettlSummary.CurrentRow.DataBoundItem).Row);

                // Checked-list indices 0 to 4 map in turn to interface, insurance type, clearing
                // type, clearing organ and bill type.
                if (cbgGroupSet.GetItemCheckState(0))
                {
                    groupField = groupField + " and Interface_Dr ='" + EscapeSqlLiteral(dtSettlmentSummary.Rows[rowIndex]["Interface_dr"].ToString()) + "'";
                }

                if (cbgGroupSet.GetItemCheckState(1))
                {
                    groupField = groupField + " and InsuranceType ='" + EscapeSqlLiteral(dtSettlmentSummary.Rows[rowIndex]["insutype"].ToString()) + "'";
                }

                if (cbgGroupSet.GetItemCheckState(2))
                {
                    groupField = groupField + " and ClearingType ='" + EscapeSqlLiteral(dtSettlmentSummary.Rows[rowIndex]["clr_type"].ToString()) + "'";
                }

                if (cbgGroupSet.GetItemCheckState(3))
                {
                    groupField = groupField + " and ClearingOrgan ='" + EscapeSqlLiteral(dtSettlmentSummary.Rows[rowIndex]["setl_optins"].ToString()) + "'";
                }

                if (cbgGroupSet.GetItemCheckState(4))
                {
                    select_1 += ",BillType";
                    groupField = groupField + " and BillType ='" + EscapeSqlLiteral(dtSettlmentSummary.Rows[rowIndex]["BillType"].ToString()) + "'";
                }

                // The hospital comes from the interface combo box's selected row. A SelectedIndex
                // of -1 throws here and is caught below as an error.
                select_1 = "select *  FROM  BS_MedInsuSettlement WHERE Hospital_Dr='" + EscapeSqlLiteral(dtInterface.Rows[rowIndexInterface]["HospitalDr"].ToString()) + "'";
                // Both bounds are strict and compare against the pickers' displayed text.
                select_1 = select_1 + " and OccurTime>'" + EscapeSqlLiteral(dpST.Text) + "'";
                select_1 = select_1 + " and OccurTime<'" + EscapeSqlLiteral(dpED.Text) + "'";
                // Index 0 applies no validity filter. Index 1 keeps valid records with BillType 1,
                // and any other index keeps records with ValidFlag 0 and BillType -1.
                if (cbxValid.SelectedIndex != 0)
                {
                    if (cbxValid.SelectedIndex == 1)
                        select_1 += " and ValidFlag =1 and BillType=1";
                    else
                        select_1 += " and ValidFlag =0 and BillType=-1";
                }
                select_1 += groupField;

                JObject v1 = new JObject();
                v1.Add("sqlStr", select_1);
                JArray param1 = new JArray();
                param1.Add(v1);
                JObject dto1 = new JObject();
                dto1.Add("params", param1);
                dto1.Add("code", "09010059");

                InvokeHelper invokeH = new InvokeHelper();
                JObject result = invokeH.invokeInsuService(dto1.ToString(), "查询结算信息");

                // The reply code is not checked. A reply without result.data throws and is
                // returned through the catch as error.
                DataTable dtRet = JsonConvert.DeserializeObject<DataTable>(result["result"]["data"].ToString(), new ReadDataTableConverter());
                dgvHisSettlRec.DataSource = dtRet;
            }
            catch (Exception ex)
            {
                error = "queryHisSettlementInfo:" + ex.Message;
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// Runs the history query and then CheckDetail_Single even if the query failed. Each
        /// failure shows its own message box.
        /// </summary>
        private void tsmCheckDetail_Single_Click(object sender, EventArgs e)
        {
            string error;
            if (queryHisSettlementInfo(out error) != 0)
            {
                MessageBox.Show(error);
            }

            if (CheckDetail_Single(out error) != 0)
            {
                MessageBox.Show(error);
            }
        }

        private void tsmHisRecord_Click(object sender, EventArgs e)
        {
            string error;
            if (queryHisSettlementInfo(out error) != 0)
            {
                MessageBox.Show(error);
            }
        }
        /// <summary>
        /// Appends content plus a line break to filePath\fileName\fileName.txt, creating the folder
        /// and the file when they are absent. For example, filePath "D:\out" and fileName "clr"
        /// give D:\out\clr\clr.txt.
        /// </summary>
        public static void writeToTxt(string content, string filePath, string fileName)
        {

            string new_path = filePath + "\\" + fileName;
            if (!Directory.Exists(new_path))
            {
                DirectoryInfo di1 = Directory.CreateDirectory(new_path);
            }

            string path = new_path + "\\" + fileName + ".txt";
            if (!File.Exists(path))
            {
                // The handle returned by File.Create is closed at once so that the append stream
                // below can open the file.
                FileStream f = File.Create(path);
                f.Close();
            }

            FileStream fs = new FileStream(path, FileMode.Append, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs);

            sw.WriteLine(content);
            // Closing the writer flushes its buffer and also closes fs, so the later fs.Close has
            // nothing left to do.
            sw.Close();
            fs.Close();

        }

    }
}
