using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using DordaVik.Helper;
using DordaVik.Business;
using DordaVik.FormSetter;
using System.Data;
using System.IO.Compression;

namespace DordaVik.Forms
{
    public partial class HandleException : Form
    {
        private Sunny.UI.UITabControl tcReverse;
        private System.Windows.Forms.TabPage tpLogReverse;
        private System.Windows.Forms.Panel panel1;
        private Sunny.UI.UIDataGridView dgvLog;
        private Sunny.UI.UIPagination pgSettlRecod;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIGroupBox gbInterface;
        private Sunny.UI.UIGroupBox gbDateTime;
        private Sunny.UI.UIDatetimePicker dpED_Log;
        private Sunny.UI.UIDatetimePicker dpST_Log;
        private System.Windows.Forms.TabPage tpHandReverse;
        private System.Windows.Forms.TabPage tpSettlReverse;
        private Sunny.UI.UIButton btnQueryLog;
        private Sunny.UI.UIButton btnReverseByLog;
        private System.Windows.Forms.Panel panel2;
        private Sunny.UI.UIDataGridView dgvSettlRecord;
        private Sunny.UI.UIPagination uiPagination1;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UIGroupBox gbExactLocate;
        private Sunny.UI.UITextBox tbHisNO;
        private Sunny.UI.UITextBox tbPatSettlID;
        private Sunny.UI.UITextBox tbName;
        private Sunny.UI.UIButton btnQuerySettleRec;
        private Sunny.UI.UIButton btnReverseBySettl;
        private Sunny.UI.UIRadioButtonGroup rbgBillType;
        private Sunny.UI.UIRadioButtonGroup rbgAdmType;
        private Sunny.UI.UIGroupBox uiGroupBox2;
        private Sunny.UI.UIDatetimePicker dpED_Settl;
        private Sunny.UI.UIDatetimePicker dpST_Settl;
        private System.Windows.Forms.TabPage tpCancleOutPatReg;
        private System.Windows.Forms.Panel panel3;
        private Sunny.UI.UIDataGridView dgvOutPatReg;
        private Sunny.UI.UIPagination uiPagination2;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UIGroupBox uiGroupBox3;
        private Sunny.UI.UITextBox tbOutPatPsnNO;
        private Sunny.UI.UITextBox tbOutPatRegID;
        private Sunny.UI.UITextBox tbOutPatName;
        private Sunny.UI.UIButton btnQueryOutPatReg;
        private Sunny.UI.UIButton btnCancleOutPatReg;
        private Sunny.UI.UIGroupBox uiGroupBox5;
        private Sunny.UI.UIDatetimePicker dpED_OutPatReg;
        private Sunny.UI.UIDatetimePicker dpST_OutPatReg;
        private Sunny.UI.UIPanel uiPanel4;
        private Sunny.UI.UIButton btnPatInfoShow;
        private Sunny.UI.UIButton btPatInfo_ex;
        private Sunny.UI.UIPanel uiPanel5;
        private Sunny.UI.UISplitContainer uiSplitContainer3;
        private Sunny.UI.UIGroupBox uiGroupBox6;
        private Sunny.UI.UIRichTextBox rtbInparam;
        private Sunny.UI.UIGroupBox uiGroupBox7;
        private Sunny.UI.UIRichTextBox rtbOutparam;
        private Sunny.UI.UITextBox tbPsnNO;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UITextBox tbTransNO;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UIButton btnCancleOutPatFee;
        private Sunny.UI.UIGroupBox gbOther;
        private Sunny.UI.UITextBox tbCBD_Log;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UITextBox tbCBD_Hand;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UIButton btCancleSettl;
        private System.Windows.Forms.TabPage tpSignQuery;
        private Sunny.UI.UIPagination uiPagination3;
        private Sunny.UI.UIPanel uiPanel6;
        private Sunny.UI.UIButton btnCancelSign;
        private Sunny.UI.UIGroupBox gbQuery;
        private Sunny.UI.UITextBox edtSignOpterNo;
        private Sunny.UI.UITextBox edtSignNo;
        private Sunny.UI.UIButton btnSignQuery;
        private Sunny.UI.UIButton btnExit;
        private Sunny.UI.UIGroupBox uiGroupBox4;
        private Sunny.UI.UIDatetimePicker dtSignEnd;
        private Sunny.UI.UIDatetimePicker dtSignBegin;
        private Sunny.UI.UIDataGridView dgvSignQuery;
        private Sunny.UI.UIButton uiButton1;
        private Sunny.UI.UITextBox edtOpterName;
        private Sunny.UI.UIButton uiButton4;
        private Sunny.UI.UIButton uiButton3;
        private Sunny.UI.UIButton uiButton2;
        private Sunny.UI.UITextBox tb_DealNo;
        private Sunny.UI.UICheckBox Chk_DealNo;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls first, then hands the whole form to the resize helper; the helper
        /// calls need the controls to exist, so they must follow InitializeComponent.
        /// </summary>
        public HandleException()
        {
            InitializeComponent();
            asc.controllInitializeSize(this);
            asc.controlAutoSize(this);           
        }
        /// <summary>
        /// Service helpers shared by the handlers below. btnReverseBySettl_Click and
        /// btnPatInfoShow_Click go through the invoker field, while the query and log-reversal
        /// handlers create their own InvokeHelper.
        /// </summary>
        CenterBusiness cBus = new CenterBusiness();
        HisMainBusiness hBus = new HisMainBusiness();
        HisIrisServices hIS = new HisIrisServices();
        MIIrisServices mIS = new MIIrisServices();
        InvokeHelper invoker = new InvokeHelper();
        AutoResizeForm asc = new AutoResizeForm();

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL string literal: a'b
        /// becomes a''b. No other character is changed, and a null value throws.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Sets every date pair to span today, from 00:00:00 to 23:59:59, so the first query on
        /// each tab covers the current day without edits.
        /// </summary>
        private void HandleException_Load(object sender, EventArgs e)
        {          
            (dpST_Log as Control).Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            (dpED_Log as Control).Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

            (dpST_Settl as Control).Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            (dpED_Settl as Control).Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

            (dpST_OutPatReg as Control).Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            (dpED_OutPatReg as Control).Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

            (dtSignBegin as Control).Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            (dtSignEnd as Control).Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");

            // With automatic columns off, the settlement grid shows only the columns defined on
            // it, not one per DataTable column.
            dgvSettlRecord.AutoGenerateColumns = false;
            GridViewSetter gvs = new GridViewSetter();
            gvs.SetHeaderTextOfSettlList(dgvSettlRecord);
            gvs.SetHeaderTextOfCenterLog(dgvLog);
            gvs.SetHeaderTextOfRegister(dgvOutPatReg);


            // Index 0 of the admission-type group adds no admType filter. Index 1 of the bill-type
            // group makes the settlement query filter on BillType=1 by default.
            rbgAdmType.SelectedIndex = 0;
            rbgBillType.SelectedIndex = 1;
        }

        /// <summary>
        /// 查询结算记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuerySettleRec_Click(object sender, EventArgs e)
        {
            // A patient name is required, so every settlement query is narrowed by name.
            if (tbName.Text == "")
            {
                MessageBox.Show("请输入患者姓名！");
                return;
            }

            // Builds a plain SQL string for the remote query service. hospitalDr is appended
            // unquoted, and each text input goes through SqlQuote.
            String sqlStr = @"SELECT * FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + Global.inf.hospitalDr;
            // Both time bounds are strict, so a record stamped exactly at either bound is not
            // matched.
            sqlStr += " and OccurTime>'" + dpST_Settl.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            sqlStr += " and OccurTime<'" + dpED_Settl.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            if (tbName.Text != "")
            {
                sqlStr += " and PatientName='" + SqlQuote(tbName.Text) + "'";
            }
            if (tbPatSettlID.Text != "")
            {
                sqlStr += " and SettlementID='" + SqlQuote(tbPatSettlID.Text) + "'";
            }
            if (tbHisNO.Text != "")
            {
                sqlStr += " and Adm_Dr='" + SqlQuote(tbHisNO.Text) + "'";
            }
            // Admission type index 0 means all types; indexes 1 and 2 map straight onto admType
            // values 1 and 2.
            if (rbgAdmType.SelectedIndex == 1)
            {
                sqlStr += " and admType=1";
            }
            if (rbgAdmType.SelectedIndex == 2)
            {
                sqlStr += " and admType=2";
            }

            // Bill type index 1 filters on BillType=1 and index 2 filters on BillType=-1. Index 0
            // leaves the column unfiltered.
            if (rbgBillType.SelectedIndex == 1)
            {
                sqlStr += " and BillType=1";
            }
            if (rbgBillType.SelectedIndex == 2)
            {
                sqlStr += " and BillType=-1";
            }

            // The request body takes the form {"params":[{"sqlStr":...}],"code":"09010059"}, and
            // the code selects the query the service runs.
            JObject Inpar = new JObject();
            Inpar.Add("sqlStr", sqlStr);
            JArray jary = new JArray();
            jary.Add(Inpar);
            JObject query = new JObject();
            query.Add("params", jary);
            query.Add("code", "09010059");
            InvokeHelper irisService = new InvokeHelper();
            JObject rtn = irisService.invokeInsuService(query.ToString(), "查询结算信息");        
            // Rows arrive under result.data and are converted straight to a DataTable that becomes
            // the grid source. There is no catch here, so a reply without that path throws out of
            // the handler.
            DataTable dt = (DataTable)rtn["result"]["data"].ToObject(typeof(DataTable));
            dgvSettlRecord.DataSource = dt;
        }


        /// <summary>
        /// 按选择的结算记录进行冲正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReverseBySettl_Click(object sender, EventArgs e)
        {
            // Needs a settlement grid already filled by a query and a current row. The bound
            // DataRowView is mapped back to its index in the DataTable so the row's columns can be
            // read by name.
            DataTable dt = (DataTable)dgvSettlRecord.DataSource;
            string errMsg = "";
            int rowCnt = dt.Rows.IndexOf(((DataRowView)dgvSettlRecord.CurrentRow.DataBoundItem).Row);
            // Sets the shared patient's insured-area code from the selected row before the center
            // call, overwriting whatever an earlier action left in Global.pat.
            Global.pat.insuplc_admdvs = dt.Rows[rowCnt]["insuplc_admdvs"].ToString();
            string mdtrt_id = dt.Rows[rowCnt]["MdtrtID"].ToString();
            string psn_no = dt.Rows[rowCnt]["PersonnelNO"].ToString();
            string adm_Dr = dt.Rows[rowCnt]["AdmID"].ToString();
            string setl_id = dt.Rows[rowCnt]["SettlementID"].ToString();
            MessageBox.Show(setl_id);

            JObject data = new JObject();
            data.Add("omsgid", dt.Rows[rowCnt]["MSGID"].ToString());
            data.Add("psn_no", dt.Rows[rowCnt]["PersonnelNO"].ToString());
            string datatype = "";
            // The original transaction code is picked from admType: "1" gives "2207" and "2" gives
            // "2304". Any other value leaves oinfno as an empty string. Together with omsgid and
            // psn_no, it names the transaction to reverse.
            if (dt.Rows[rowCnt]["admType"].ToString() == "1") datatype = "2207";
            if (dt.Rows[rowCnt]["admType"].ToString() == "2") datatype = "2304";
            data.Add("oinfno", datatype);

            JObject csmq = new JObject();
            csmq.Add("data", data);
            MessageBox.Show(csmq.ToString());

            // Sends the reversal as center transaction 2601, with the {"data":{...}} body wrapped
            // by setCenterInpar. Any return value from parseCenterRtnValue other than 0 counts as
            // failure and stops the handler before the HIS step.
            JObject Inpar = invoker.invokeCenterService("2601", JsonHelper.setCenterInpar("2601", csmq.ToString()));
            if (JsonHelper.parseCenterRtnValue(Inpar, out errMsg) != 0)
            {
                MessageBox.Show("冲正失败:" + errMsg);
                return;
            }

            // Property assignments on the dynamic JObject add JSON keys. This yields
            // {"admID":...,"PersonalNO":...,"mdtrt_id":...,"setl_id":...} for the HIS cancel call.
            dynamic hisservice = new JObject();
            hisservice.admID = adm_Dr;
            hisservice.PersonalNO = psn_no;
            hisservice.mdtrt_id = mdtrt_id;
            hisservice.setl_id = setl_id;
            // Runs only after the center reversal has succeeded, which is why its failure message
            // says the center side is already cancelled. Success shows no message.
            if (hIS.cancleSettlementInfo(hisservice, out errMsg) != 0)
            {
                errMsg = "中心取消结算成功但云HIS平台取消失败，请联系管理员！" + errMsg;
                MessageBox.Show(errMsg);
            }
        }

        /// <summary>
        /// 取消结算信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancleSettl_Click(object sender, EventArgs e)
        {
            // Undoes a settlement in three ordered steps: the center settlement cancel (2305), the
            // platform's own settlement record, then the discharge registration (2405). Each step
            // runs only if the previous one returned 0.
            DataTable dt = (DataTable)dgvSettlRecord.DataSource;
            string errMsg;

            int rowCnt = dt.Rows.IndexOf(((DataRowView)dgvSettlRecord.CurrentRow.DataBoundItem).Row);
            MessageBox.Show("111");
            // Copies the selected row's identifiers into Global.pat before any cancel call, since
            // those calls receive only a transaction code or settlement id. AdmID must be an
            // integer string, or int.Parse throws before anything is sent.
            Global.pat.insuplc_admdvs = dt.Rows[rowCnt]["insuplc_admdvs"].ToString();
            MessageBox.Show(dt.Rows[rowCnt]["insuplc_admdvs"].ToString());
            MessageBox.Show(Global.pat.insuplc_admdvs);
            Global.pat.mdtrtID = dt.Rows[rowCnt]["MdtrtID"].ToString();
            Global.pat.psn_no = dt.Rows[rowCnt]["PersonnelNO"].ToString();
            Global.pat.settlID = dt.Rows[rowCnt]["SettlementID"].ToString();
            Global.pat.adm_Dr = int.Parse(dt.Rows[rowCnt]["AdmID"].ToString());

            if (cBus.cancleSettlement("2305", out errMsg) != 0)
            {
                MessageBox.Show("取消中心结算信息失败！" + errMsg);
                return;
            }

            // On success, errMsg carries the center's JSON reply rather than an error.
            // output.setlinfo.setl_id is read from it and passed to mIS.cancleSettlement, so that
            // step cancels the id the center returned.
            if (mIS.cancleSettlement(JsonHelper.getDestValue(JObject.Parse(errMsg), "output.setlinfo.setl_id"), out errMsg) != 0)
            {
                MessageBox.Show("中心结算取消成功，医保平台结算信息取消失败！" + errMsg);
                return;
            }

            // Reached only when both settlement cancels have succeeded. A failure here leaves the
            // settlements cancelled and asks the user to undo the registration by hand.
            if (cBus.cancleRegister("2405", out errMsg) != 0)
            {
                MessageBox.Show("中心，医保平台及HIS结算信息取消成功，取消出院登记失败！请手工取消出院登记！" + errMsg);
                return;
            }
        }

        /// <summary>
        /// 查询中心交易日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQueryLog_Click(object sender, EventArgs e)
        {
            // Log dates are compared by day with inclusive bounds, so a one-day range returns that
            // whole day.
            String sqlStr = @"SELECT * FROM  BS_MedInsuTransactionLog WHERE Hospital_Dr=" + Global.inf.hospitalDr;
            sqlStr += " and InfDate>='" + dpST_Log.Value.ToString("yyyy-MM-dd") + "'";
            sqlStr += " and InfDate<='" + dpED_Log.Value.ToString("yyyy-MM-dd") + "'";
            // Person number and transaction code are optional exact-match filters.
            if (tbPsnNO.Text != "")
            {
                sqlStr += " and PSNNO='" + SqlQuote(tbPsnNO.Text) + "'";
            }
            if (tbTransNO.Text != "")
            {
                sqlStr += " and Infno='" + SqlQuote(tbTransNO.Text) + "'";
            }

            JObject Inpar = new JObject();
            Inpar.Add("sqlStr", sqlStr);
            // Only the {"sqlStr":...} object is passed. This goes through mIS.QueryTransactionLog
            // rather than a coded params array.
            JObject rtn = mIS.QueryTransactionLog(Inpar);
            try
            {
                // A reply without result.data, or data that cannot form a DataTable, is reported
                // in a message box and leaves the grid as it was.
                DataTable dt = (DataTable)rtn["result"]["data"].ToObject(typeof(DataTable));
                dgvLog.DataSource = dt;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 通过日志方式冲正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReverseByLog_Click(object sender, EventArgs e)
        {
            // A local InvokeHelper, separate from the form's invoker field.
            InvokeHelper invoker = new InvokeHelper();
            DataTable dt = (DataTable)dgvLog.DataSource;
            JObject csmq = new JObject();
            JObject data = new JObject();
            int rowCnt = dt.Rows.IndexOf(((DataRowView)dgvLog.CurrentRow.DataBoundItem).Row);
            // A code typed into tbCBD_Log takes precedence over the insured-area code stored on
            // the log row.
            if (tbCBD_Log.Text != "")
            {
                Global.pat.insuplc_admdvs = tbCBD_Log.Text;
            }
            else
                Global.pat.insuplc_admdvs = dt.Rows[rowCnt]["insuplc_admdvs"].ToString();
            // The log table uses lower-case msgid, psn_no and infno columns. The logged infno
            // itself becomes oinfno, so no admType mapping is needed here.
            data.Add("omsgid", dt.Rows[rowCnt]["msgid"].ToString());
            data.Add("psn_no", dt.Rows[rowCnt]["psn_no"].ToString());
            data.Add("oinfno", dt.Rows[rowCnt]["infno"].ToString());

            csmq.Add("data", data);
            // Makes the same 2601 reversal call as the settlement path, but no HIS-side cancel
            // follows; the result is only reported.
            JObject Inpar = invoker.invokeCenterService("2601", JsonHelper.setCenterInpar("2601", csmq.ToString()));

            string errMsg = "";
            if (JsonHelper.parseCenterRtnValue(Inpar, out errMsg) != 0)
            {
                MessageBox.Show("冲正失败" + errMsg);
            }
            else
            {
                MessageBox.Show("冲正成功");
            }
        }

        /// <summary>
        /// Loads a fixed sample reversal body into the input box and re-serializes it, which lays
        /// it out as indented JSON for editing.
        /// </summary>
        private void btPatInfo_ex_Click(object sender, EventArgs e)
        {
            rtbInparam.Text = "{\"data\":{\"omsgid\":\"H00000000000202205280848088230\",\"psn_no\":\"0000000000\",\"oinfno\":\"2201\"}}";
            JObject jsons = JObject.Parse(rtbInparam.Text);
            rtbInparam.Text = jsons.ToString();
        }

        /// <summary>
        /// Sends the input box text as the center request body, after applying the typed
        /// insured-area code.
        /// </summary>
        private void btnPatInfoShow_Click(object sender, EventArgs e)
        {
            string errMsg = "";
            JObject Outpar = new JObject();
            Global.pat.insuplc_admdvs = tbCBD_Hand.Text;
            // When Chk_DealNo is checked, tb_DealNo supplies the transaction code for both the
            // call and the wrapping, so any code can be sent. Otherwise the code is 2601.
            if(Chk_DealNo.Checked)
            {
                Outpar = invoker.invokeCenterService(tb_DealNo.Text, JsonHelper.setCenterInpar(tb_DealNo.Text, rtbInparam.Text));
            }
            else
            {
                Outpar = invoker.invokeCenterService("2601", JsonHelper.setCenterInpar("2601", rtbInparam.Text));
            }
            
            if (JsonHelper.parseCenterRtnValue(Outpar, out errMsg) != 0)
            {
                MessageBox.Show("调用失败：" + errMsg);
                return;
            }

            // The full reply is shown only on success; on failure the output box keeps its
            // previous text.
            rtbOutparam.Text = Outpar.ToString();
            MessageBox.Show("调用成功！：");
        }

        private void btnQueryOutPatReg_Click(object sender, EventArgs e)
        {
           
            // Type=3 is fixed into the base query, so only registration records of that type are
            // listed.
            String sqlStr = @"SELECT * FROM  BS_MedInsuRegisterInfo WHERE Type=3 and Hospital_Dr=" + Global.inf.hospitalDr;
            sqlStr += " and OccurTime>'" + dpST_OutPatReg.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            // Uses strict time bounds, as in the settlement query.
            sqlStr += " and OccurTime<'" + dpED_OutPatReg.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            if (tbOutPatName.Text != "")
            {
                sqlStr += " and Pat_Name='" + SqlQuote(tbOutPatName.Text) + "'";
            }
            if (tbOutPatRegID.Text != "")
            {
                sqlStr += " and InsuRegID='" + SqlQuote(tbOutPatRegID.Text) + "'";
            }
            if (tbOutPatPsnNO.Text != "")
            {
                sqlStr += " and PersonalNO='" + SqlQuote(tbOutPatPsnNO.Text) + "'";
            }

            JObject Inpar = new JObject();
            Inpar.Add("sqlStr", sqlStr);
            JArray jary = new JArray();
            jary.Add(Inpar);
            JObject query = new JObject();
            query.Add("params", jary);
            // Uses the same request shape as the settlement query, with code 09010062. Failures
            // while converting the reply are caught and shown.
            query.Add("code", "09010062");
            InvokeHelper irisService = new InvokeHelper();
            JObject rtn = irisService.invokeInsuService(query.ToString(), "查询门诊挂号");
            try
            {
                DataTable dt = (DataTable)rtn["result"]["data"].ToObject(typeof(DataTable));
                dgvOutPatReg.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
