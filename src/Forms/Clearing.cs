using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static PTControl.IFHelper;
using Newtonsoft.Json.Linq;
using PTControl;
using Newtonsoft.Json;
using DordaVik.Variables;
using DordaVik.DataBaseMaintenance.EXERule;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Xml.XPath;
using System.Net.Http.Headers;
using Sunny.UI;
using DordaVik.DataBaseMaintenance;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        private string txtPath;
        private string txtName;
        private string finalAchPath;
        private Sunny.UI.UITabControl uiTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UIPanel uiPanel1;
        private System.Windows.Forms.TabPage tabPage3;
        private Sunny.UI.UITabControl uiTabControl3;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private Sunny.UI.UITabControl uiTabControl2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private Sunny.UI.UIGroupBox uiGroupBox1;
        private Sunny.UI.UIButton btnClose;
        private Sunny.UI.UIButton btnBatchCheck;
        private Sunny.UI.UIGroupBox gbDateTime;
        private Sunny.UI.UIDatetimePicker dpED;
        private Sunny.UI.UIDatetimePicker dpST;
        private Sunny.UI.UIGroupBox gbConditionSet;
        private Sunny.UI.UICheckBoxGroup cbgGroupSet;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UIComboBox cbxValid;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UIComboBox cbxClrType;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UIComboBox cbxInsuType;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UIDataGridView dgvHisSettlRec;
        private Sunny.UI.UIDataGridView dgvCenterSettlRec;
        private Sunny.UI.UIDataGridView dgvSettlSummary;
        private Sunny.UI.UIRichTextBox rtbCheckDetailLog;
        private Sunny.UI.UIRichTextBox rtbCheckLog;
        private Sunny.UI.UITextBox tbSettlOption;
        private Sunny.UI.UIContextMenuStrip cmsCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmCheck_Single;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckDetail_Single;
        private System.Windows.Forms.ToolStripMenuItem tsmCheck_Batch;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckDetail_Batch;
        private System.Windows.Forms.ToolStripMenuItem tsmHisRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmAICheck;
        private Sunny.UI.UIComboBox cbxInterface;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 导出TXTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmExport;
        private System.Windows.Forms.ToolStripMenuItem tsmCompress;
        private System.Windows.Forms.ToolStripMenuItem tsmUploadZIP;
        private System.Windows.Forms.ToolStripMenuItem tsm3202;
        private System.Windows.Forms.ToolStripMenuItem tsmDownload;
        private System.Windows.Forms.ToolStripMenuItem tsmUnCompress;
        private System.Windows.Forms.ToolStripMenuItem tsmImport;
        private System.Windows.Forms.ToolStripMenuItem tsmZIPToSDec;
        private Sunny.UI.UISymbolButton btnReduceOndDay;
        private Sunny.UI.UISymbolButton btnAddOneDay;
        private System.Windows.Forms.TabPage tabPage2;
        private Sunny.UI.UIPanel uiPanel4;
        private Sunny.UI.UITabControl uiTabControl4;
        private System.Windows.Forms.TabPage tabPage9;
        private Sunny.UI.UIDataGridView dgvHisSettlRec_2;
        private Sunny.UI.UITabControl uiTabControl5;
        private System.Windows.Forms.TabPage tabPage12;
        private Sunny.UI.UIDataGridView dgvClearingSum;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UIGroupBox uiGroupBox4;
        private Sunny.UI.UISymbolButton btnReduceMonth;
        private Sunny.UI.UISymbolButton btnAddMonth;
        private Sunny.UI.UIDatetimePicker dpED_2;
        private Sunny.UI.UIDatetimePicker dpST_2;
        private Sunny.UI.UIContextMenuStrip cmsClearing;
        private System.Windows.Forms.ToolStripMenuItem tmsClearing_2;
        private System.Windows.Forms.ToolStripMenuItem tmsHisSettlRecord_2;
        private Sunny.UI.UIDataGridView dgvClearingData;
        private Sunny.UI.UIPanel uiPanel5;
        private Sunny.UI.UIButton btnClose_3;
        private Sunny.UI.UIButton btnQueryClearing;
        private Sunny.UI.UIGroupBox uiGroupBox5;
        private Sunny.UI.UIDatetimePicker dpED_3;
        private Sunny.UI.UIDatetimePicker dpST_3;
        private Sunny.UI.UIRadioButtonGroup rbgTimeWay;
        private Sunny.UI.UIGroupBox uiGroupBox6;
        private Sunny.UI.UIComboBox cbInterface_3;
        private Sunny.UI.UIComboBox cbValid_3;
        private Sunny.UI.UILabel uiLabel13;
        private Sunny.UI.UILabel uiLabel17;
        private Sunny.UI.UIButton btnCancleClearing;
        private System.Windows.Forms.TabPage tabPage10;
        private Sunny.UI.UIPanel uiPanel7;
        private Sunny.UI.UITabControl uiTabControl6;
        private System.Windows.Forms.TabPage tabPage14;
        private Sunny.UI.UIRichTextBox rtbOthCheckResultRecord;
        private Sunny.UI.UITabControl uiTabControl7;
        private System.Windows.Forms.TabPage tabPage15;
        private Sunny.UI.UIDataGridView dgvOthCheck;
        private Sunny.UI.UIPanel uiPanel6;
        private Sunny.UI.UIGroupBox uiGroupBox7;
        private Sunny.UI.UITextBox uiTextBox1;
        private Sunny.UI.UIComboBox cbxValid_O;
        private Sunny.UI.UILabel uiLabel12;
        private Sunny.UI.UILabel uiLabel14;
        private Sunny.UI.UIComboBox cbxClrType_O;
        private Sunny.UI.UILabel uiLabel15;
        private Sunny.UI.UIComboBox uiComboBox4;
        private Sunny.UI.UILabel uiLabel16;
        private Sunny.UI.UIGroupBox uiGroupBox8;
        private Sunny.UI.UIButton uiButton1;
        private Sunny.UI.UIButton uiButton2;
        private Sunny.UI.UIButton uiButton3;
        private Sunny.UI.UIGroupBox uiGroupBox9;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UISymbolButton uiSymbolButton2;
        private Sunny.UI.UIDatetimePicker dpED_O;
        private Sunny.UI.UIDatetimePicker dpST_O;
        private Sunny.UI.UIContextMenuStrip cmdOthPlcCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmOthPlcCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmHandCheck;
        private System.Windows.Forms.RichTextBox tbTmp;
        private Sunny.UI.UIButton btnQuerySettlSummary;
        private Sunny.UI.UIGroupBox uiGroupBox3;
        private Sunny.UI.UIButton btnClose_2;
        private Sunny.UI.UIButton btnPatchClr;
        private Sunny.UI.UIButton btnQueryClrSum;
        private Sunny.UI.UIGroupBox uiGroupBox10;
        private Sunny.UI.UIButton uiButton4;
        private Sunny.UI.UIButton uiButton5;
        private Sunny.UI.UIButton Btn_Query;
        private Sunny.UI.UIContextMenuStrip uiContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private Sunny.UI.UIGroupBox uiGroupBox2;
        private Sunny.UI.UITextBox tbInsuPlc;
        private Sunny.UI.UILabel uiLabel18;
        private Sunny.UI.UIComboBox cbOtherPlaceFlag;
        private Sunny.UI.UILabel uiLabel19;
        private Sunny.UI.UIComboBox cbClrWay_2;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UIComboBox cbInterface_2;
        private Sunny.UI.UITextBox tbSettlOption_2;
        private Sunny.UI.UIComboBox cbValid_2;
        private Sunny.UI.UILabel uiLabel6;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UIComboBox cbClrType_2;
        private Sunny.UI.UILabel uiLabel8;
        private Sunny.UI.UIComboBox cbInsutype_2;
        private Sunny.UI.UILabel uiLabel9;
        private Sunny.UI.UILabel uiLabel10;
        private System.Windows.Forms.ContextMenuStrip contextTable;
        private System.Windows.Forms.ToolStripMenuItem exportToExcel;
        private UIDataGridViewFooter dgvHisSettlRecFooter = new UIDataGridViewFooter();
        private JObject jo9102Rtn = new JObject();
        private System.ComponentModel.IContainer components = null;

        public Clearing()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Loads the dictionary combos with whatever Global.inf.interfaceDr holds when the form
        /// opens, before any interface is picked here; the lists are reloaded when the interface
        /// changes.
        /// </summary>
        private void Clearing_Load(object sender, EventArgs e)
        {
            FormSetter.ComboxSetter comboxSetter = new FormSetter.ComboxSetter();
            comboxSetter.setCbxInterfaceDataSource(this.cbxInterface);
            comboxSetter.setCbxInterfaceDataSource(this.cbInterface_2);
            comboxSetter.setCbxInterfaceDataSource(this.cbInterface_3);
            comboxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "insutype", this.cbxInsuType);
            comboxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_type", this.cbxClrType);
            comboxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_type", this.cbClrType_2);
            comboxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_way", this.cbClrWay_2);
            // The other-region clearing type list always comes from interface "1", whichever
            // interface is current.
            comboxSetter.setCbxDictionaryDataSource("1", "clr_type", this.cbxClrType_O);

            // Subscribed only after the data sources are bound, so binding in Load does not yet
            // run these handlers and overwrite the global settings.
            this.cbxInterface.SelectedValueChanged += new System.EventHandler(this.cbxInterface_SelectedValueChanged);
            this.cbInterface_2.SelectedValueChanged += new System.EventHandler(this.cbInterface_2_SelectedValueChanged);
            this.cbInterface_3.SelectedValueChanged += new System.EventHandler(this.cbInterface_3_SelectedValueChanged);


            FormSetter.GridViewSetter gridViewSetter = new FormSetter.GridViewSetter();
            gridViewSetter.SetHeaderTextOfCheck(this.dgvSettlSummary);
            gridViewSetter.SetHeaderTextOfClearing(this.dgvClearingSum);
            gridViewSetter.SetHeaderTextOfClearingData(this.dgvClearingData);
            gridViewSetter.SetHeaderTextOfOthPlcCheck(this.dgvOthCheck);


            // Every grouping option starts checked except the fifth (index 4).
            this.cbgGroupSet.SelectAll();
            this.cbgGroupSet.SetItemCheckState(4, false);
            // These default indices assume each list holds at least that many items; a shorter
            // list makes the assignment throw.
            this.cbxValid.SelectedIndex = 0;
            this.cbValid_2.SelectedIndex = 1;
            this.cbValid_3.SelectedIndex = 0;
            this.rbgTimeWay.SelectedIndex = 0;
            this.cbOtherPlaceFlag.SelectedIndex = 2;

            // The start is the first of the current month at midnight, set as text so the picker
            // parses it.
            dpST.Text = System.DateTime.Now.ToString("yyyy-MM-01 00:00:00");
            // Last day of the current month: on day 15, AddDays(-14) reaches the 1st, AddMonths(1)
            // the 1st of next month, AddDays(-1) this month's last day. The time of day from Now
            // is kept.
            dpED.Value = System.DateTime.Now.AddDays(1 - System.DateTime.Now.Day).AddMonths(1).AddDays(-1);
            dpST_2.Text = System.DateTime.Now.ToString("yyyy-MM-01 00:00:00");
            dpED_2.Value = System.DateTime.Now.AddDays(1 - System.DateTime.Now.Day).AddMonths(1).AddDays(-1);
            // Only the end is preset; dpST_3 keeps its designer value.
            dpED_3.Value = System.DateTime.Now;

            this.WindowState = FormWindowState.Maximized;

            this.tbTmp.Text = Global.currentDirectory + @"\Download";
        }

        /// <summary>
        /// Switching interface on the reconciliation tab rewrites the shared Global.inf and
        /// Global.user state, so whichever interface combo changed last decides the settings on
        /// every tab.
        /// </summary>
        private void cbxInterface_SelectedValueChanged(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)this.cbxInterface.DataSource;
            int index = this.cbxInterface.SelectedIndex;
            // The insured-place code depends on list position: only the third row (index 2) gets a
            // fixed code, and any other choice clears it. Reordering the interface rows changes
            // which one gets it.
            if (index == 2) { Global.pat.insuplc_admdvs = "530199"; } else { Global.pat.insuplc_admdvs = ""; };
            // Assumes a selection; SelectedIndex -1 makes Rows[-1] throw.
            Global.inf.hospitalNO = dt.Rows[index]["HospitalNO"].ToString();
            Global.inf.hospitalName = dt.Rows[index]["HospitalName"].ToString();
            Global.inf.centerURL = dt.Rows[index]["CenterURL"].ToString();
            Global.inf.areaCode = dt.Rows[index]["AreaCode"].ToString();

            // The user is reset to "0" on every interface change, so any earlier user identity in
            // Global.user is lost.
            Global.user.name = "0";
            Global.user.ID = "0";
            Global.inf.operatoType = "3";
            Global.inf.version = "v1.0";
            Global.inf.recivedSystem = "SY";
            // int.Parse throws if the ID column is empty or not an integer.
            Global.inf.interfaceDr = int.Parse(dt.Rows[index]["ID"].ToString());

            FormSetter.ComboxSetter comboxSetter = new FormSetter.ComboxSetter();

            // Only this tab's insurance type and clearing type lists are reloaded for the new
            // interface.
            comboxSetter.setCbxDictionaryDataSource(dt.Rows[index]["ID"].ToString(), "insutype", this.cbxInsuType);
            comboxSetter.setCbxDictionaryDataSource(dt.Rows[index]["ID"].ToString(), "clr_type", this.cbxClrType);
        }

        private void cbInterface_2_SelectedValueChanged(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)this.cbInterface_2.DataSource;
            int index = this.cbInterface_2.SelectedIndex;
            // Same list-position rule as the first tab, but this tab stores a different fixed code
            // for index 2.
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
            // Reloads only this tab's clearing type and clearing way lists; the first tab keeps
            // lists from its own last choice.
            comboxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_type", this.cbClrType_2);
            comboxSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_way", this.cbClrWay_2);
        }

        /// <summary>
        /// Unlike the other two handlers, this one leaves Global.inf.interfaceDr and all dictionary
        /// lists unchanged, so they still reflect the last interface picked on another tab.
        /// </summary>
        private void cbInterface_3_SelectedValueChanged(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)this.cbInterface_3.DataSource;
            int index = this.cbInterface_3.SelectedIndex;
            // Index 2 gets the same fixed code as the clearing tab.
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

            // Check_Single returns 0 on success; any other value is a failure, and msg carries the
            // reason shown to the user.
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
