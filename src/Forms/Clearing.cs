/*
 * A Windows Forms screen for settlement checking and clearing. On load it fills the interface and
 * dictionary drop-downs, sets grid headers, picks default selections and sets the date ranges to
 * the current month. Each of the three interface drop-downs has a handler that copies the chosen
 * row's hospital and center fields into the shared Global settings, overwriting whatever an
 * earlier selection on any tab wrote there. A context-menu item runs Check_Single and shows the
 * outcome.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PTControl;
using Newtonsoft.Json;
using DordaVik.Variables;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Xml.XPath;
using System.Net.Http.Headers;
using Sunny.UI;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        private string txtPath;
        private string txtName;
        private string finalAchPath;
        private UIDataGridViewFooter dgvHisSettlRecFooter = new UIDataGridViewFooter();
        private JObject jo9102Rtn = new JObject();

        public Clearing()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void Clearing_Load(object sender, EventArgs e)
        {
            FormSetter.ComboxSetter comboxSetter = new FormSetter.ComboxSetter();
            comboxSetter.setCbxInterfaceDataSource(this.cbxInterface);
            comboxSetter.setCbxInterfaceDataSource(this.cbInterface_2);
            comboxSetter.setCbxInterfaceDataSource(this.cbInterface_3);
            // These dictionary lists are keyed by the interfaceDr already in Global at load time,
            // not by the interface drop-downs just filled above.
            comboxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "insutype", this.cbxInsuType);
            comboxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_type", this.cbxClrType);
            comboxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_type", this.cbClrType_2);
            comboxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_way", this.cbClrWay_2);
            // This list is always loaded for interface key "1", whatever interface is current.
            comboxSetter.setCbxDictionaryDataSource("1", "clr_type", this.cbxClrType_O);

            // The handlers are attached only after the data sources are filled, so filling the
            // drop-downs at load does not run them.
            this.cbxInterface.SelectedValueChanged += new System.EventHandler(this.cbxInterface_SelectedValueChanged);
            this.cbInterface_2.SelectedValueChanged += new System.EventHandler(this.cbInterface_2_SelectedValueChanged);
            this.cbInterface_3.SelectedValueChanged += new System.EventHandler(this.cbInterface_3_SelectedValueChanged);


            FormSetter.GridViewSetter gridViewSetter = new FormSetter.GridViewSetter();
            gridViewSetter.SetHeaderTextOfCheck(this.dgvSettlSummary);
            gridViewSetter.SetHeaderTextOfClearing(this.dgvClearingSum);
            gridViewSetter.SetHeaderTextOfClearingData(this.dgvClearingData);
            gridViewSetter.SetHeaderTextOfOthPlcCheck(this.dgvOthCheck);


            this.cbgGroupSet.SelectAll();
            // After selecting all, the item at index 4 (the fifth) is unchecked again, so it
            // starts off.
            this.cbgGroupSet.SetItemCheckState(4, false);
            this.cbxValid.SelectedIndex = 0;
            this.cbValid_2.SelectedIndex = 1;
            this.cbValid_3.SelectedIndex = 0;
            this.rbgTimeWay.SelectedIndex = 0;
            this.cbOtherPlaceFlag.SelectedIndex = 2;

            // The start is the first day of the current month at midnight, set as text in the
            // "yyyy-MM-01 00:00:00" form.
            dpST.Text = System.DateTime.Now.ToString("yyyy-MM-01 00:00:00");
            // The end is the last day of the current month, keeping the current time of day. For
            // example, on 15 March, AddDays(1 - 15) gives 1 March, AddMonths(1) gives 1 April, and
            // AddDays(-1) gives 31 March.
            dpED.Value = System.DateTime.Now.AddDays(1 - System.DateTime.Now.Day).AddMonths(1).AddDays(-1);
            dpST_2.Text = System.DateTime.Now.ToString("yyyy-MM-01 00:00:00");
            dpED_2.Value = System.DateTime.Now.AddDays(1 - System.DateTime.Now.Day).AddMonths(1).AddDays(-1);
            dpED_3.Value = System.DateTime.Now;

            this.WindowState = FormWindowState.Maximized;

            // This sets the default folder to the Download subfolder of Global.currentDirectory.
            this.tbTmp.Text = Global.currentDirectory + @"\Download";
        }

        private void cbxInterface_SelectedValueChanged(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)this.cbxInterface.DataSource;
            int index = this.cbxInterface.SelectedIndex;
            // Only the row at index 2 sets insuplc_admdvs. Every other row clears it to empty.
            if (index == 2) { Global.pat.insuplc_admdvs = "530199"; } else { Global.pat.insuplc_admdvs = ""; };
            // SelectedIndex is used directly as a row index, so the drop-down order must match the
            // DataTable row order.
            Global.inf.hospitalNO = dt.Rows[index]["HospitalNO"].ToString();
            Global.inf.hospitalName = dt.Rows[index]["HospitalName"].ToString();
            Global.inf.centerURL = dt.Rows[index]["CenterURL"].ToString();
            Global.inf.areaCode = dt.Rows[index]["AreaCode"].ToString();

            Global.user.name = "0";
            Global.user.ID = "0";
            Global.inf.operatoType = "3";
            Global.inf.version = "v1.0";
            Global.inf.recivedSystem = "SY";
            // int.Parse throws if the row's ID is not an integer. The parsed value becomes the key
            // for later dictionary lookups.
            Global.inf.interfaceDr = int.Parse(dt.Rows[index]["ID"].ToString());

            FormSetter.ComboxSetter comboxSetter = new FormSetter.ComboxSetter();

            // The insurance-type and clearing-type lists are reloaded for the newly chosen
            // interface ID.
            comboxSetter.setCbxDictionaryDataSource(dt.Rows[index]["ID"].ToString(), "insutype", this.cbxInsuType);
            comboxSetter.setCbxDictionaryDataSource(dt.Rows[index]["ID"].ToString(), "clr_type", this.cbxClrType);
        }

        private void cbInterface_2_SelectedValueChanged(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)this.cbInterface_2.DataSource;
            int index = this.cbInterface_2.SelectedIndex;
            // Unlike the first tab's handler, index 2 here writes a different code into
            // insuplc_admdvs.
            if (index == 2) { Global.pat.insuplc_admdvs = "530100"; } else { Global.pat.insuplc_admdvs = ""; };
            Global.inf.hospitalNO = dt.Rows[index]["HospitalNO"].ToString();
            Global.inf.hospitalName = dt.Rows[index]["HospitalName"].ToString();
            Global.inf.centerURL = dt.Rows[index]["CenterURL"].ToString();
            Global.inf.areaCode = dt.Rows[index]["AreaCode"].ToString();

            Global.user.name = "0";
            Global.user.ID = "0";
            Global.inf.operatoType = "3";
            Global.inf.version = "v1.0";
            Global.inf.recivedSystem = "SY";
            Global.inf.interfaceDr = int.Parse(dt.Rows[index]["ID"].ToString());

            FormSetter.ComboxSetter comboxSetter = new FormSetter.ComboxSetter();
            // Only this tab's clearing-type and clearing-way lists are reloaded, using the
            // interfaceDr just stored.
            comboxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_type", this.cbClrType_2);
            comboxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_way", this.cbClrWay_2);
        }

        private void cbInterface_3_SelectedValueChanged(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)this.cbInterface_3.DataSource;
            int index = this.cbInterface_3.SelectedIndex;
            // This handler updates the hospital and center fields but leaves
            // Global.inf.interfaceDr unchanged and reloads no lists, so interfaceDr stays as the
            // last other handler or the load set it.
            if (index == 2) { Global.pat.insuplc_admdvs = "530100"; } else { Global.pat.insuplc_admdvs = ""; };
            Global.inf.hospitalNO = dt.Rows[index]["HospitalNO"].ToString();
            Global.inf.hospitalName = dt.Rows[index]["HospitalName"].ToString();
            Global.inf.centerURL = dt.Rows[index]["CenterURL"].ToString();
            Global.inf.areaCode = dt.Rows[index]["AreaCode"].ToString();

            Global.user.name = "0";
            Global.user.ID = "0";
            Global.inf.operatoType = "3";
            Global.inf.version = "v1.0";
            Global.inf.recivedSystem = "SY";
        }

        private void cmsCheck_Opening(object sender, CancelEventArgs e)
        {

        }

        private void tsmCheck_Single_Click(object sender, EventArgs e)
        {
            string msg = "";

            // Check_Single returns 0 on success; any other value is shown as a failure together
            // with the text it passes back through msg.
            if (this.Check_Single(out msg) != 0)
            {
                MessageBox.Show("对总账失败：" + msg);
            }
            else
            {
                MessageBox.Show("对总账成功");
            }
        }
    }
}
