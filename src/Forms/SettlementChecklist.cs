/*
 * Lists settlement records in a grid, filtered by date range, patient fields, interface, visit
 * type and bill type, and downloads and shows the selected record's settlement document as a PDF.
 * Each query builds a SQL string, sends it in a JObject under "sqlStr" to
 * MIIrisServices.QuerySettlementInfo, converts result.data to a DataTable and binds it to
 * dgvSettlRecord. Hospital and interface fields start from Global.inf and are overwritten from the
 * interface combo's selected row. Load attaches that combo handler only after filling the combo.
 * Printing runs on an STA worker thread that the click handler joins.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Common;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class SettlementChecklist : Form
    {

        /// <summary>
        /// Query context. Both constructors seed it from Global.inf, and
        /// cbxInterface_SelectedValueChanged overwrites it. hospitalDr and interfaceDr are the
        /// values btnQuery_Click_1 puts into its filter.
        /// </summary>
        int hospitalDr;
        int interfaceDr;
        string hospitalNO;
        string interfaceNO;
        string hospitalName;
        string hospitalAreaCode;
        InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// Thread started by the design button. Dispose1 returns at once while this is null, so the
        /// abort-and-join teardown only runs after that button has been clicked.
        /// </summary>
        System.Threading.Thread thread_test;


        public SettlementChecklist()
        {
            InitializeComponent();
            hospitalDr = Global.inf.hospitalDr;
            hospitalNO = Global.inf.hospitalNO;
            hospitalName = Global.inf.hospitalName;
            hospitalAreaCode = Global.inf.areaCode;
            interfaceDr = Global.inf.interfaceDr;
        }
        /// <summary>
        /// Sets up the same context as the parameterless constructor, then copies insuplc_admdvs
        /// into Global.pat. When setl_id is non-empty, it preloads the grid with the rows of the
        /// current hospital that carry that settlement id. The Load handler still runs later, when
        /// the form is shown.
        /// </summary>
        public SettlementChecklist(JObject joParam)
        {
            InitializeComponent();
            hospitalDr = Global.inf.hospitalDr;
            hospitalNO = Global.inf.hospitalNO;
            hospitalName = Global.inf.hospitalName;
            hospitalAreaCode = Global.inf.areaCode;
            interfaceDr = Global.inf.interfaceDr;
            // With no parameters the form behaves like the default constructor.
            if (joParam == null) return;
            Global.pat.insuplc_admdvs = JsonHelper.getDestValue(joParam, "insuplc_admdvs");
            string settlId = JsonHelper.getDestValue(joParam, "setl_id");
            if (settlId == "")
            {
                MessageBox.Show("根据传入的结算编号为查询到相关信息，请手动输入查询！");
                return;
            }
            else
            {

                // This query qualifies the table with SQLUser and takes the hospital from
                // Global.inf directly, rather than from the hospitalDr field.
                string sqlStr = "SELECT * FROM  SQLUser.BS_MedInsuSettlement WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
                sqlStr = sqlStr + " and SettlementID='" + EscapeSql(settlId) + "'";
                JObject joData = new JObject();
                joData.Add("sqlStr", sqlStr);
                MIIrisServices miiris = new MIIrisServices();
                JObject joResult = miiris.QuerySettlementInfo(joData);
                DataTable dataTable = (DataTable)joResult["result"]["data"].ToObject(typeof(DataTable));
                dgvSettlRecord.DataSource = dataTable;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal; for example a'b
        /// becomes a''b. Null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Picks settlement_other.frx when Utils.isOtherCityPatient() is true and settlement.frx
        /// otherwise, both in the frx folder under Global.curEvt.path.
        /// </summary>
        private string getTemplatePath()
        {
            if (Utils.isOtherCityPatient())
            {
                return Global.curEvt.path + @"\frx\settlement_other.frx";
            }
            else
                return Global.curEvt.path + @"\frx\settlement.frx";
        }

        private void rbgDirecType_ValueChanged(object sender, int index, string text)
        {
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Filters OccurTime with strict &gt; and &lt; on the picker texts. With the Load defaults
        /// of 00:00:00 and 23:59:59, a row stamped exactly at either bound is left out. Each other
        /// control adds its own clause only when it is set.
        /// </summary>
        private void btnQuery_Click_1(object sender, EventArgs e)
        {
            //执行查询
            string sqlStr = " SELECT * FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + hospitalDr.ToString();
            sqlStr = sqlStr + " and OccurTime>'" + EscapeSql(dpST.Text) + "'";
            sqlStr = sqlStr + " and OccurTime<'" + EscapeSql(dpED.Text) + "'";
            if (tbName.Text != "")
            {
                sqlStr = sqlStr + " and PatientName='" + EscapeSql(tbName.Text) + "'";

            }

            if (tbPatSettlID.Text != "")
            {
                sqlStr = sqlStr + " and SettlementID='" + EscapeSql(tbPatSettlID.Text) + "'";
            }

            if (tbHisNO.Text != "")
            {

                sqlStr = sqlStr + " and Adm_Dr='" + EscapeSql(tbHisNO.Text) + "'";
            }
            // Any non-empty interface text adds the interfaceDr field, which the combo selection
            // sets, to the filter.
            if (cbxInterface.Text != "")
            {
                sqlStr = sqlStr + " and Interface_Dr=" + interfaceDr.ToString();
            }
            // The radio index and the stored code run opposite: index 1 filters AdmType=2 and
            // index 2 filters AdmType=1. Index 0 adds no clause.
            if (rbgAdmType.SelectedIndex == 1)
            {
                sqlStr += " and AdmType=2";
            }
            if (rbgAdmType.SelectedIndex == 2)
            {
                sqlStr += " and AdmType=1";
            }
            // Index 1 requires BillType=1 with ValidFlag=1, and index 2 requires BillType=-1 with
            // ValidFlag=0. Index 0 filters neither column. Load preselects index 1.
            if (rbgBillType.SelectedIndex == 1)
            {
                sqlStr += " and BillType=1 and ValidFlag=1 ";
            }
            if (rbgBillType.SelectedIndex == 2)
            {
                sqlStr += " and BillType=-1 and ValidFlag=0 ";
            }

            JObject joData = new JObject();
            joData.Add("sqlStr", sqlStr);
            MIIrisServices miiris = new MIIrisServices();
            JObject joResult = miiris.QuerySettlementInfo(joData);
            DataTable dataTable = (DataTable)joResult["result"]["data"].ToObject(typeof(DataTable));
            dgvSettlRecord.DataSource = dataTable;

        }

        private void SettlementChecklist_Load(object sender, EventArgs e)
        {
            // Sets the default range to the whole of the current day, in the text format the query
            // inserts as is.
            dpST.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            dpED.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
            ComboxSetter comboxSetter = new ComboxSetter();
            comboxSetter.setCbxInterfaceDataSource(cbxInterface);
            GridViewSetter gridViewSetter = new GridViewSetter();
            gridViewSetter.SetHeaderTextOfSettlList(dgvSettlRecord);
            rbgAdmType.SelectedIndex = 0;
            rbgBillType.SelectedIndex = 1;
            // The handler is attached after setCbxInterfaceDataSource, so any selection change
            // raised while the combo is being filled does not reach it.
            cbxInterface.SelectedValueChanged += cbxInterface_SelectedValueChanged;
        }

        private void cbxInterface_SelectedValueChanged(object sender, EventArgs e)
        {
            // Reads the selected row by position from the combo's DataTable. An index outside the
            // table, or a non-numeric HospitalDr or ID, makes the lookup or int.Parse throw.
            DataTable dt = (DataTable)cbxInterface.DataSource;
            int index = cbxInterface.SelectedIndex;
            hospitalNO = dt.Rows[index]["HospitalNO"].ToString();
            hospitalDr = int.Parse(dt.Rows[index]["HospitalDr"].ToString());
            interfaceNO = dt.Rows[index]["InterfaceNO"].ToString();
            interfaceDr = int.Parse(dt.Rows[index]["ID"].ToString());
            hospitalAreaCode = dt.Rows[index]["AreaCode"].ToString();
        }

        [STAThread]
        public void design()
        {
            try
            {
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }


        }

        [STAThread]
        private void print()
        {
            try
            {
                // Maps the current grid row back to its DataTable row through DataBoundItem, so
                // the index stays right even when the grid is sorted. Having no current row or no
                // bound table throws, and the catch below reports it.
                int index = ((DataTable)dgvSettlRecord.DataSource).Rows.IndexOf(((DataRowView)dgvSettlRecord.CurrentRow.DataBoundItem).Row);
                DataTable selectdt = (DataTable)dgvSettlRecord.DataSource;
                JObject obj = new JObject();
                obj.Add("fixmedinsCode", Global.inf.hospitalNO);
                obj.Add("businesstype", "1");
                obj.Add("psnno", selectdt.Rows[index]["PersonnelNO"].ToString());
                obj.Add("setlid", selectdt.Rows[index]["SettlementID"].ToString());
                string fileName = selectdt.Rows[index]["PatientName"].ToString() + selectdt.Rows[index]["SettlementID"].ToString();
                InvokeRestCenter invokeRestCenter = new InvokeRestCenter() { };
                string msgText;
                // Builds the file name by joining PatientName and SettlementID with no separator,
                // and saves it under the Download folder.
                string path = Global.curEvt.path + "\\Download\\" + fileName + ".pdf";
                int iResult = invokeRestCenter.DownloadPDF(obj.ToString(), path, out msgText);
                // A non-zero result means the download failed; msgText is shown and the viewer is
                // not opened.
                if (iResult != 0)
                {
                    MessageBox.Show("下载失败！" + msgText);
                    return;
                }
                PDFViewer pdf = new PDFViewer();
                pdf.webBrowser1.Url = new Uri(path);
                pdf.WindowState = FormWindowState.Maximized;
                pdf.ShowDialog();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        private void uiButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The apartment state must be set before Start. Exceptions inside print are caught
                // there, so this catch only sees failures in creating or starting the thread.
                Thread thread_print = new Thread(new ThreadStart(this.print));
                thread_print.SetApartmentState(ApartmentState.STA);
                thread_print.Start();
                thread_print.Join(); //打印会阻塞当前线程，这里需要等打印返回后再结束，不然可能会出现调用打印组件异常
            }
            catch (Exception er)
            {
                Global.writeLog("结算单打印异常:" + er.Message);
                MessageBox.Show("打印异常:" + er.Message);
            }
        }

        private void btnDesign_Click(object sender, EventArgs e)
        {
            // Unlike printing, this thread is not joined; it is kept in thread_test so Dispose1
            // can stop it.
            thread_test = new Thread(new ThreadStart(design));
            thread_test.SetApartmentState(ApartmentState.STA);
            thread_test.Start();
        }

        private void SettlementChecklist_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Calls this class's parameterless Dispose, which hides the inherited one and goes on
            // to Dispose1.
            Dispose();
        }

        #region Dispose

        /// <summary>
        /// Set by Dispose1 only once thread_test exists, so a second call does not abort the thread
        /// again.
        /// </summary>
        bool disposed = false;

        public void Dispose()
        {
            Dispose1(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// On the first call with disposing true, it waits 100 ms, then aborts and joins the design
        /// thread, logging before and after.
        /// </summary>
        protected virtual void Dispose1(bool disposing)
        {
            if (thread_test == null)
            {
                return;
            }
            if (!this.disposed)
            {
                if (disposing)
                {
                    Thread.Sleep(100);
                    Global.writeLog("Main - aborting my thread.");
                    thread_test.Abort();
                    thread_test.Join();
                    Global.writeLog("Main - ending.");
                }
            }
            disposed = true;
        }

        #endregion

    }

}
