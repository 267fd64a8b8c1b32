/*
 * Event handlers for the clearing form build SQL text from the form's pickers, combo boxes and
 * check group. Each query is wrapped as a params array holding one sqlStr object plus a service
 * code, sent through InvokeHelper.invokeInsuService, and the reply's result.data is bound to a
 * grid as a DataTable. The summary query groups by the checked cbgGroupSet items. Double-clicking
 * a summary row passes that row to queryHisSettlementInfo, which reads the same check states to
 * filter the detail grid. The batch check moves CurrentCell to each row in turn before calling
 * OthPlcCheck_Single, logs each failure, and then marks every failure heading in red bold.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System.Management;
using System.Security.Cryptography;
using DordaVik.Helper;
using System.Text.RegularExpressions;
using System.Windows;
using System.IO.Ports;
using DordaVik.Common;
using DordaVik.Variables;



namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        /// <summary>
        /// Lists settlement rows for the global hospital and interface whose OccurTime lies
        /// strictly between the two pickers' display text. Area codes beginning with '50' are
        /// excluded, and optional clearing type and validity filters narrow the result.
        /// </summary>
        private void uiButton3_Click(object sender, EventArgs e)
        {
            string strSql = "SELECT * ";
            strSql = strSql + " FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            strSql = strSql + " and OccurTime>'" + dpST_O.Text + "'";
            strSql = strSql + " and OccurTime<'" + dpED_O.Text + "'";
            strSql = strSql + " and Interface_dr =" + Global.inf.interfaceDr.ToString();
            strSql = strSql + " and (left(InsuranceAreaCode,2)<>'50')";//除已经配置的医保标志
            if (cbxClrType_O.Text != "")
            {
                // The test is on Text but the value comes from SelectedValue, and a null
                // SelectedValue concatenates as an empty string, giving ClearingType =''.
                strSql = strSql + " and ClearingType ='" + cbxClrType_O.SelectedValue?.ToString() + "'";
            }
            // Index 0 adds no filter, index 1 keeps ValidFlag 1 and any other index keeps
            // ValidFlag -1, whereas the summary query pairs ValidFlag 0 with BillType -1.
            if (cbxValid_O.SelectedIndex != 0)
            {
                if (cbxValid_O.SelectedIndex == 1)
                {
                    strSql += " and ValidFlag =1";
                }
                else strSql += " and ValidFlag =-1";
            }
            JObject gwPar = new JObject();
            gwPar.Add("sqlStr", strSql);
            JArray jaPar = new JArray();
            jaPar.Add(gwPar);
            JObject jsonPar = new JObject();
            jsonPar.Add("params", jaPar);
            jsonPar.Add("code", "09010059");
            InvokeHelper ih = new InvokeHelper();
            JObject json = ih.invokeInsuService(jsonPar.ToString(), "查询结算信息");
            // Indexing result.data throws when the reply lacks it, and nothing in this handler
            // catches that.
            DataTable dt = (DataTable)JsonConvert.DeserializeObject(json["result"]["data"].ToString(), typeof(DataTable));
            this.dgvOthCheck.DataSource = dt;
        }

        private void tsmOthPlcCheck_Click(object sender, EventArgs e)
        {
            string Err;
            if (OthPlcCheck_Single(out Err) != 0)
            {
                MessageBox.Show("对账失败：" + Err);
            }
            else
            {
                MessageBox.Show("对账成功");
            }
        }

        /// <summary>
        /// Moves both bounds forward by one day, so a one-day window slides to the next day with
        /// the same length.
        /// </summary>
        private void uiSymbolButton2_Click(object sender, EventArgs e)
        {
            dpST_O.Value = dpST_O.Value.AddDays(1);
            dpED_O.Value = dpED_O.Value.AddDays(1);
        }

        /// <summary>
        /// Collects the start positions of non-overlapping matches by resuming the search just past
        /// each match. For example, "aaaa" with "aa" gives 0 and 2, and an empty input string gives
        /// an empty list.
        /// </summary>
        private ArrayList getIndexArray(String inputStr, String findStr)
        {
            ArrayList arrIndex = new ArrayList();
            int sum = 0;
            while (sum < inputStr.Length)
            {
                int i = inputStr.IndexOf(findStr, sum);
                if (i >= 0)
                {
                    arrIndex.Add(i);
                    sum = i + findStr.Length;
                }
                else
                {
                    break;
                }
            }
            return arrIndex;
        }
        private void uiButton2_Click(object sender, EventArgs e)//批量对账
        {
            String Err = "";
            DataTable dt = (DataTable)this.dgvOthCheck.DataSource;
            int no_success=0;
            // OthPlcCheck_Single takes no row argument, so setting CurrentCell first is what
            // points each call at row i.
            for (int i = 0; i < dt.Rows.Count; i++)//逐条对账
            {
                this.dgvOthCheck.CurrentCell = dgvOthCheck.Rows[i].Cells[0];
                // The bound DataRow is read only to build the failure message.
                DataRow dr = ((DataRowView)dgvOthCheck.Rows[i].DataBoundItem).Row;
                if (OthPlcCheck_Single(out Err) != 0)
                {
                    string tmp = "【当前人员】：";
                    string s = tmp + dr["PatientName"].ToString() + "，结算编号：" + dr["SettlementID"].ToString() +"，清算类别：" +dr["ClearingType"].ToString() + "，就诊类别(1门诊2住院)：" +dr["admType"].ToString();
                    rtbOthCheckResultRecord.AppendText(s+";对账失败："+ Err+"\r\n");
                    no_success++;
                } 
            }
            // no_success counts the failed rows, and a single success line is written only when
            // none failed.
            if(no_success==0)
            {
                rtbOthCheckResultRecord.AppendText("当前所有人员对账成功！\r\n");
            }
            else
            {
                string strWord = "【当前人员】";
                // The whole box text is searched, so headings appended by earlier batches are
                // recoloured again as well.
                ArrayList arIndex = getIndexArray(rtbOthCheckResultRecord.Text, strWord);
                for (int i = 0; i < arIndex.Count; i++)
                {
                    int iIndex = (int)arIndex[i];
                    rtbOthCheckResultRecord.Select(iIndex, strWord.Length);
                    rtbOthCheckResultRecord.SelectionColor = Color.Red;

                    Font fontOld = rtbOthCheckResultRecord.SelectionFont;
                    // Builds the bold font from the selection's current font, keeping any style it
                    // already had.
                    Font fontNew = new Font(fontOld, fontOld.Style | FontStyle.Bold);
                    rtbOthCheckResultRecord.SelectionFont = fontNew;
                }
            }
            
        }

        
        private void tsmHandCheck_Click(object sender, EventArgs e)//手动对账
        {
            // The detail log box must hold one JSON object. JObject.Parse throws on anything else,
            // and that exception is not caught here.
            JObject jObject = JObject.Parse(rtbCheckDetailLog.Text);
            InvokeHelper ih = new InvokeHelper();
            JObject json = ih.invokeCenterService("3202", JsonHelper.setCenterInpar("3202", jObject.ToString()));
            string strError;
            if (JsonHelper.parseCenterRtnValue(json, out strError) != 0)
            {
                MessageBox.Show(JsonHelper.setExceptionJson(-1, "【3202】医保明细对账失败", strError).ToString());
            }
            else
            {
                MessageBox.Show("【3202】医保明细对账成功");
            }
        }

        

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each amount is multiplied by BillType so that reversal rows subtract. BaseFundPay is the
        /// fund payment minus the five supplementary payments listed in the same expression.
        /// </summary>
        private void Btn_Query_Click(object sender, EventArgs e)
        {
            DataTable infDT = (DataTable)this.cbxInterface.DataSource;
            int iIndex = this.cbxInterface.SelectedIndex;
            //生成查询语句
            string strSql = "SELECT SUM(BillType*Sumamt) AS medfee_sumamt,count(*) AS fixmedins_setl_cnt,SUM(BillType*PersonCashPay) AS cash_payamt,  ";
            strSql += " SUM(billType*AccountPaySumamt) AS acct_pay,SUM(BillType*FundPaySumamt) AS fund_pay_sumamt ";
            strSql += ",Sum(BillType*PreSelfPayAmount) as PreSelfPayAmount,sum(BillType*MedicalAssistPay) as MedicalAssistPay,sum(BillType*CivilserviceAllowancePay) as CivilserviceAllowancePay,sum(BillType*AccountMutualAidAmount) as AccountMutualAidAmount ";
            strSql += ",sum(BillType*LargeExpensesSupplementPay) as LargeExpensesSupplementPay,sum(BillType*EnterpriseSupplementPay) as EnterpriseSupplementPay,sum(BillType*SeriousIllnessPay) as SeriousIllnessPay,sum(billType *(FundPaySumamt-MedicalAssistPay-CivilserviceAllowancePay-LargeExpensesSupplementPay-EnterpriseSupplementPay-SeriousIllnessPay)) as BaseFundPay,sum(BillType*OtherPay) as OtherPay ";


            // Each checked item adds its column to the select list and to the group list with a
            // trailing comma. For example, items 1 and 2 give " Group By InsuranceType,
            // ClearingType,".
            string strGroup = " Group By";
            if (this.cbgGroupSet.GetItemCheckState(0))
            {
                strSql += ",Interface_Dr";
                strGroup += " Interface_Dr,";
            }
            if (this.cbgGroupSet.GetItemCheckState(1))
            {
                strSql += ",InsuranceType as insutype";
                strGroup += " InsuranceType,";
            }
            if (this.cbgGroupSet.GetItemCheckState(2))
            {
                strSql += ",ClearingType as clr_type";
                strGroup += " ClearingType,";
            }
            if (this.cbgGroupSet.GetItemCheckState(3))
            {
                strSql += ",ClearingOrgan as setl_optins";
                strGroup += " ClearingOrgan,";
            }
            if (this.cbgGroupSet.GetItemCheckState(4))
            {
                strSql += ",BillType";
                strGroup += " BillType,";
            }
            // HospitalDr is read from the interface table row at the combo's selected index, even
            // when the interface filter below is skipped.
            strSql = strSql + " FROM BS_MedInsuSettlement WHERE Hospital_Dr=" + infDT.Rows[iIndex]["HospitalDr"].ToString();
            strSql = strSql + " and OccurTime>'" + dpST.Text + "'";
            strSql = strSql + " and OccurTime<'" + dpED.Text + "'";
            if (this.cbxInterface.Text != "")
            {
                strSql = strSql + " and Interface_Dr =" + infDT.Rows[iIndex]["ID"].ToString();
            }
            if (this.cbxInsuType.Text != "")
            {
                strSql = strSql + " and InsuranceType ='" + cbxInsuType.SelectedValue?.ToString() + "'";
            }
            if (this.cbxClrType.Text != "")
            {
                strSql = strSql + " and ClearingType ='" + cbxClrType.SelectedValue?.ToString() + "'";
            }
            if (this.tbSettlOption.Text != "")
            {
                // Single quotes in the typed organisation are doubled so they stay inside the
                // literal.
                strSql = strSql + " and ClearingOrgan ='" + tbSettlOption.Text.Replace("'", "''") + "'";
            }
            if (cbxValid.SelectedIndex != 0)
            {
                if (cbxValid.SelectedIndex == 1)
                    strSql += " and ValidFlag =1 and BillType=1";
                else
                    strSql += " and ValidFlag =0 and BillType=-1";
            }
            // A trailing comma exists only when at least one item was checked. Otherwise the bare
            // " Group By" is dropped, and the query returns a single total row.
            if (strGroup.EndsWith(","))
            {
                strGroup = strGroup.Remove(strGroup.Length - 1, 1);
                strSql += strGroup;
            }

            JObject gwPar = new JObject();
            gwPar.Add("sqlStr", strSql);
            JArray jaPar = new JArray();
            jaPar.Add(gwPar);
            JObject jsonPar = new JObject();
            jsonPar.Add("params", jaPar);
            jsonPar.Add("code", "09010061");
            InvokeHelper ih = new InvokeHelper();
            JObject json = ih.invokeInsuService(jsonPar.ToString(), "查询汇总结算信息");
            // Unlike the per-record query, this deserialisation uses ReadDataTableConverter.
            DataTable dt = JsonConvert.DeserializeObject<DataTable>(json["result"]["data"].ToString(), new ReadDataTableConverter());
            this.dgvSettlSummary.DataSource = dt;
            // The detail grid belonged to the previous summary rows, so it is cleared until a
            // summary row is double-clicked.
            this.dgvHisSettlRec.DataSource = null;
        }

        private void btnBatchCheck_Click(object sender, EventArgs e)
        {

        }

        private void btnPatchClr_Click(object sender, EventArgs e)
        {
        }

        private void cmsClearing_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void dgvSettlSummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string Err;
            // Loads the detail records that match the current summary row's grouped values and
            // shows any error text.
            if (queryHisSettlementInfo(out Err) != 0)
            {
                MessageBox.Show(Err);
            }
        }

        private void btnQueryClrSum_Click_1(object sender, EventArgs e)
        {

        }

        private void tsmCheck_Batch_Click(object sender, EventArgs e)
        {

        }

        private void exportToExcel_Click(object sender, EventArgs e)
        {
            // Exports the detail grid, not the summary grid.
            ExportToExcel.GridViewToExcel(this.dgvHisSettlRec);
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, so it is disposed only on an
            // explicit Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
