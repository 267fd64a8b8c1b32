/*
 * Implements a two-tab Windows Forms screen that pages through medical-insurance directory data
 * and shows it in grids. queryHISInsuDirectory is the entry point. On the first tab it reads the
 * directory-type selector and either hands off to queryInsuDirectory or runs a transaction-coded
 * inquiry through cBus and binds that output itself. queryInsuDirectory reads the active tab's
 * filter boxes, sends a paged request through mIS and binds the returned rows. setHeaderTxt then
 * labels the columns by directory type. Each path writes into the grid and pagination control
 * belonging to the active tab, so a later query replaces what an earlier one showed.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Helper;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        public JObject joSelectedInsuInfo;
        /// <summary>
        /// Each form instance builds its own service objects. In the query code shown here, mIS
        /// serves the paged directory lookups and cBus serves the transaction-coded inquiries.
        /// </summary>
        CenterBusiness cBus = new CenterBusiness();
        HisMainBusiness hBus = new HisMainBusiness();
        HisIrisServices hIS = new HisIrisServices();
        MIIrisServices mIS = new MIIrisServices();
        DataTable dtExport = null;
        InvokeHelper invoker = new InvokeHelper();
        InsuServices Iis = new InsuServices();

        /// <summary>
        /// Designer-created controls. The first tab queries with tbDirectoryCode, tbDircetoryName,
        /// dgvDirectoy and pgDownload. The other tab uses tbInsuCode, tbCenterDirectoryFilter,
        /// tbApprovalNO, dgvCenterDirectory and pgCenterDirect, and queryInsuDirectory chooses
        /// between the two sets by tabControl1.SelectedIndex.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel2;
        private Panel panel1;
        private UIPagination pgDownload;
        private UIProcessBar uiProcessBar1;
        private UIButton btnQuery;
        private UIButton btnDownload;
        private UIGroupBox uiGroupBox1;
        private UITextBox tbVer;
        private UIDataGridView dgvDirectoy;
        private UIContextMenuStrip cmsMapping;
        private ToolStripMenuItem tsmiMapping;
        private ToolStripMenuItem tsmiCancleMapping;
        private ToolStripSeparator toolStripSeparator1;
        private UIGroupBox uiGroupBox2;
        private UITextBox tbDircetoryName;
        private UITextBox tbDirectoryCode;
        private UIRadioButton rbAutoDown;
        private UIRadioButton rbSingleDown;
        private ToolStripMenuItem ToolStripMenuItem_Upload;
        private UIGroupBox uiGroupBox5;
        private UITextBox tbDicType;
        private UITextBox tbDicDate;
        private UIButton btAddDir;
        private UIContextMenuStrip cmsUpdateAuxInfo;
        private ToolStripMenuItem tsmiSingleUpdateAuxInfo;
        private ToolStripMenuItem tsmiUpdateAllAuxInfo;
        private UIButton btEditDir;
        private UIContextMenuStrip cmsUpdateInsuDir;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem3;
        private UIGroupBox uiGroupBox3;
        private UITextBox TexYYMC;
        private UITextBox TexBYSJL;
        private UITextBox TexDQYS;
        private UITextBox TexDate;
        private UIButton btnExit;
        private BackgroundWorker backgroundWorker1;
        private ToolStripMenuItem ToolStripMenuItem_CancelUpload;
        private UIRadioButtonGroup rbgDirecType;
        private UIButton btSignIn;
        private Panel panel7;
        private UISplitContainer uiSplitContainer1;
        private Panel panel3;
        private UIDataGridView dgvHISDirectory;
        private Panel panel5;
        private UITextBox tbMappedInfo;
        private UIButton btnQueryHISDirectory;
        private UITextBox tbHISDirectoryFilter;
        private UIPagination pgHISDirect;
        private Panel panel4;
        private UIDataGridView dgvCenterDirectory;
        private Panel panel6;
        private UIRadioButton rbOnlyName;
        private UIRadioButton rbBoth;
        private UIRadioButton rbOnlyApprNO;
        private UITextBox tbApprovalNO;
        private UITextBox tbInsuCode;
        private UIButton btnQueryCenterDirectory;
        private UITextBox tbCenterDirectoryFilter;
        private UIPagination pgCenterDirect;
        private UIPanel uiPanel3;
        private UIRadioButtonGroup rbgInsuDirecType_C;
        private UIRadioButtonGroup rbgDirecType_C;
        private UILabel LabExplain;
        private UIButton btnCancelRelation;
        private UIButton btnUploadRelation;
        private UIGroupBox uiGroupBox4;
        private UIRadioButton rbAll;
        private UIRadioButton rbNoMaped;
        private UIRadioButton rbMaped;
        private UIGroupBox uiGroupBox6;
        private UIRadioButton rbSelf;
        private UIRadioButton rbMain;
        private UIRadioButton rbSpecial;
        private UIButton btnExport;
        private UITextBox tbCountPerPage;
        private IContainer components = null;

        public BasicData()
        {
            InitializeComponent();
            rbgDirecType.SelectedIndex = 0;
            rbgDirecType_C.SelectedIndex = 0;
          
            rbgInsuDirecType_C.SelectedIndex = 0;
            // These radio defaults are set before any ValueChanged handler added below is
            // attached, so none of those handlers runs for these initial values.
            rbSingleDown.Checked = true;
            rbOnlyName.Checked = true;
            rbSelf.Checked = true;
            // The three pagination controls get their page-change handlers here. Any page change,
            // including one caused by a query resetting TotalCount, goes through these handlers.
            pgDownload.PageChanged += pgDownload_PageChanged;
            pgCenterDirect.PageChanged += pgCenterDirect_PageChanged;
            pgHISDirect.PageChanged += pgHISDirect_PageChanged;
            Font smallFont = new Font("UTF-8", 8f);
            Font largeFont = new Font("UTF-8", 9f);
            // This runs before the handler on the next lines is attached but after the designer
            // attached the selector's, so it fires rbgDirecType_ValueChanged once during construction.
            rbgDirecType.SelectedIndex = 8;
            // rbAll is checked before rbAll_ValueChanged is attached, so the initial "all" state
            // does not trigger that handler during construction.
            rbAll.Checked = true;
            rbAll.ValueChanged += rbAll_ValueChanged;
            
            // The three mutually exclusive radios share one handler. The explicit
            // GetMainInterfaceDr call at the end of the constructor covers the initial rbSelf
            // state, because rbSelf was checked before this handler was attached.
            rbSelf.ValueChanged += GetMainInterfaceDr;
            rbSpecial.ValueChanged += GetMainInterfaceDr;
            rbMain.ValueChanged += GetMainInterfaceDr;
            // asc is usable here even though its field is declared further down the class, because
            // C# field initializers run before the constructor body. Sizes are recorded first and
            // then auto-sizing is applied.
            asc.controllInitializeSize(this);
            asc.controlAutoSize(this);
            GridViewSetter gridViewSetter = new GridViewSetter();
            gridViewSetter.SetHeaderTextOfMapping_HisDirectory(dgvHISDirectory);
            GetMainInterfaceDr(null, true);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The form opens maximised, and LabExplain stays hidden until other code shows it.
            this.WindowState = FormWindowState.Maximized;
            LabExplain.Visible = false;
        }

        AutoResizeForm asc = new AutoResizeForm();
        public int insuInfoIndex = 0; //全局变量如何取到 当前插在tabpage里的目录信息为另一界面行信息
        public int idInfoIndex = 0; //全局变量如何取到 当前插在tabpage里的目录信息为另一界面行信息

        #region 医保方按钮点击事件
        /// <summary>
        /// Builds the paged directory request from the active tab's filters and binds the result.
        /// currentPage and pageSize pass straight through. directoryType is already 1-based,
        /// because queryHISInsuDirectory adds 1 to the selector index. interfaceDr is sent as
        /// directoryDr, and code becomes serviceCode.
        /// </summary>
        private void queryInsuDirectory(int currentPage, int pageSize, int directoryType,int interfaceDr,string code)
        {
            try
            {
                string directoryCode = "";
                string directoryName = "";
                string approvalNO = "";
                string dosageForm = "";
                string specifications = "";
                string manufacturers = "";
                UIDataGridView dgv;
                UIPagination pg;
                // On the first tab the approval number is always sent empty. Only the second tab
                // sends tbApprovalNO. Dosage form, specifications and manufacturers are sent empty
                // on both tabs.
                if (tabControl1.SelectedIndex == 0)
                {
                    directoryCode = tbDirectoryCode.Text;
                    directoryName = tbDircetoryName.Text;
                    approvalNO = "";
                    dgv = dgvDirectoy;
                    pg = pgDownload;
                }
                else
                {
                    directoryName = tbCenterDirectoryFilter.Text;
                    directoryCode = tbInsuCode.Text;
                    dgv = dgvCenterDirectory;
                    approvalNO = tbApprovalNO.Text;
                    pg = pgCenterDirect;
                }

                JObject joInput = new JObject
                {
                    { "currentPage",currentPage},
                    { "pageSize",pageSize },
                    { "serviceCode",code},//医保服务代码   查询类 0901001,药品目录 09010042  //医疗服务目录 09010043  // 诊断目录  09010007
                    { "directoryType" , directoryType},//目录类型  1-药品 2-医疗服务 3-医用耗材
                    { "directoryCode", directoryCode },
                    { "directoryName" , directoryName },//可以不填
                    { "approvalNO" ,approvalNO },//可以不填
                    { "dosageForm" , dosageForm },//可以不填
                    { "specifications" , specifications },//可以不填
                    { "manufacturers" , manufacturers }, //可以不填
                    { "directoryDr" ,interfaceDr }
                };

                JObject outData = mIS.getMIDirectoryByPagination(joInput);
                // If the response is null or lacks errorCode, the indexing throws. That exception
                // reaches the catch at the end of this method and is shown as a query error.
                if (outData["errorCode"].ToString() != "0")
                {
                    MessageBox.Show("IRIS数据返回错误:" + outData["errorMessage"].ToString());
                }
                else
                {
                    // If the result has no rows node, the method returns without touching the grid
                    // or pagination, so the previous query's data stays visible.
                    if (outData["result"]["rows"] == null)
                    {
                        MessageBox.Show("该节点不存在");
                        return;
                    }
                    // A total of "0" clears the grid but leaves the pagination's old TotalCount in
                    // place.
                    if (outData["result"]["total"].ToString() == "0")
                    {
                        MessageBox.Show("未查询到数据");
                        dgv.DataSource = null;
                        return;
                    }

                    // Json.NET converts the rows array into a DataTable, with columns taken from
                    // the JSON property names. The pagination then gets the server's total and the
                    // requested page size. For example, a total of 120 with pageSize 50 sets
                    // TotalCount 120 and PageSize 50.
                    DataTable dt = (DataTable)outData["result"]["rows"].ToObject(typeof(DataTable));
                    int total = int.Parse(outData["result"]["total"].ToString());
                    pg.TotalCount = total;
                    pg.PageSize = pageSize;
                    dgv.DataSource = dt;
                    dgv.Columns[0].ReadOnly = true;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show("查询异常：" + x.Message);
            }
        }
        /// <summary>
        /// Maps a 0-based selector index to a header layout for dgv. Indices 3 to 7 all use the
        /// diagnosis headers. An index outside 0 to 20 matches no case, so the headers stay
        /// unchanged, but column widths are still adapted.
        /// </summary>
        private void setHeaderTxt(int directoryType, UIDataGridView dgv)
        {
            GridViewSetter gridViewSetter = new GridViewSetter();

            switch (directoryType)
            {
                case 0:
                    gridViewSetter.SetHeaderTextOfDrug(dgv);
                    break;
                case 1:
                    gridViewSetter.SetHeaderTextOfMedicalService(dgv);
                    break;
                case 2:
                    gridViewSetter.SetHeaderTextOfMaterials(dgv);
                    break;
                case 3:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 4:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 5:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 6:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 7:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 8:
                    gridViewSetter.SetHeaderTextOfDictionary(dgv);
                    break;
                case 9:
                    gridViewSetter.SetHeaderTextOfChineseMedicine(dgv);
                    break;
                case 10:
                    gridViewSetter.SetHeaderTextOfPreparation(dgv);
                    break;
                case 11:
                    gridViewSetter.SetHeaderTextOfTumorMorphology(dgv);
                    break;
                case 12:
                    gridViewSetter.GetChineseDiagnoseJsonByTxt(dgv);
                    break;
                case 13:
                    gridViewSetter.GetTCMSyndromeJsonByTxt(dgv);
                    break;
                case 14:
                    gridViewSetter.GetEthnicMedicineJsonByTxt(dgv);
                    break;
                case 15:
                    gridViewSetter.GetMedInsuCatalogJsonByTxt(dgv);
                    break;
                case 16:
                    gridViewSetter.GetMedInsuCorrespondencJsonByTxt(dgv);
                    break;
                case 17:
                    gridViewSetter.GetMedInstCorrespondencJsonByTxt(dgv);
                    break;
                case 18:
                    gridViewSetter.GetMedInsuFixedPriceJsonByTxt(dgv);
                    break;
                case 19:
                    gridViewSetter.GetMedInsuFirstPayProportionJsonByTxt(dgv);
                    break;
                case 20:
                    gridViewSetter.GetMedicalInstitutionJsonByTxt(dgv);
                    break;

            }
            gridViewSetter.DatagridviewColumnWidthAdaptation(dgv);
        }
        #endregion 医保方按钮点击事件 end

        #region HIS方按钮点击事件
        /// <summary>
        /// Entry point for directory queries on either tab. directoryType is the 0-based selector
        /// index. It is passed as-is to setHeaderTxt and incremented for the service request.
        /// pageIndex and count become the request's currentPage and pageSize.
        /// </summary>
        private void queryHISInsuDirectory(int directoryType, int pageIndex, int count, UIDataGridView dgv, int interfaceDr)
        {
            string code = "09010042";
            // On the first tab the service code depends on the selector. Index 8 yields
            // "09010043", and every other index up to 13 keeps "09010042". The code chosen here
            // only reaches the request when the index is 13 or lower.
            if (tabControl1.SelectedIndex == 0)
            {
                if (rbgDirecType.SelectedIndex == 20)
                {
                    code = "090100XX";
                }
                else if (rbgDirecType.SelectedIndex == 8)
                {
                    code = "09010043";
                }
                else
                {
                    code = "09010042";
                }
                // Indices 0 to 13 use the paged directory service. For example, index 0 sends
                // directoryType 1, which the request comment maps to drugs, and setHeaderTxt(0)
                // then applies the drug headers.
                if (rbgDirecType.SelectedIndex <= 13)
                {
                    queryInsuDirectory(pageIndex, count, directoryType + 1,interfaceDr,code);
                    setHeaderTxt(directoryType, dgv);
                }
                else
                {
                    string pages;
                    string recordCounts;
                    // Indices above 13 go through GetInput, which supplies both the input and the
                    // transaction code. Exceptions from GetInput, from the inquiry call or from
                    // reading infcode are not caught in this method.
                    dynamic inputParam = GetInput(rbgDirecType.SelectedIndex, out string transCode);
                    JObject outputParam = cBus.InvokeMedicalInsuranceInquiry(transCode, inputParam);
                    if (outputParam["infcode"].ToString() == "0")
                    {
                        try
                        {
                            // The results of these inquiries always go to the first tab's grid and
                            // pagination, whatever grid the caller passed, and setHeaderTxt is not
                            // applied on this path.
                            dgv = dgvDirectoy;
                            var pg = pgDownload;
                            DataTable result;
                            if (rbgDirecType.SelectedIndex == 20)
                            {
                                result = (DataTable)outputParam["output"]["medinsinfo"].ToObject(typeof(DataTable));
                                if (outputParam["output"]["medinsinfo"].ToString() == "")
                                {
                                    MessageBox.Show("查询成功,但返回结果集为空！");
                                }
                                // This output carries no paging totals, so the pagination is fixed
                                // at TotalCount 50 with PageSize 50, which is a single page.
                                pg.TotalCount = 50;
                                pg.PageSize = 50;
                            }
                            else
                            {
                                pages = outputParam["output"]["pages"].ToString();
                                recordCounts = outputParam["output"]["recordCounts"].ToString();
                                result = (DataTable)outputParam["output"]["data"].ToObject(typeof(DataTable));
                                if (recordCounts == "0")
                                {
                                    MessageBox.Show("查询成功,但返回结果集为空！");
                                }
                                pg.TotalCount = int.Parse(recordCounts);
                                // The page size comes from the TexBYSJL text box. Non-numeric text
                                // makes int.Parse throw, and the catch below reports it.
                                // TotalCount has already been updated by then, but the grid has
                                // not.
                                pg.PageSize = int.Parse(TexBYSJL.Text);
                            }

                            dgv.DataSource = result;
                            dgv.Columns[0].ReadOnly = true;
                        }
                        catch (Exception x)
                        {
                            MessageBox.Show("查询异常：" + x.Message);
                        }
                    }
                    else
                    {
                        string stip = "调用交易" + transCode + "出现错误，请查看日志！";
                        MessageBox.Show(stip);
                        // Returning here skips the column-width adaptation at the end of the
                        // method.
                        return;
                    }
                }
            }
            else
            {
                // The second tab always uses the default service code "09010042".
                // queryInsuDirectory then picks that tab's filters, grid and pagination itself.
                queryInsuDirectory(pageIndex, count, directoryType + 1,interfaceDr,code);
                setHeaderTxt(directoryType, dgv);
            }
            // Column widths are always adapted on the center-directory grid, whichever tab ran the
            // query. Only the failed-inquiry return above skips this step.
            GridViewSetter gridViewSetter = new GridViewSetter();
            gridViewSetter.DatagridviewColumnWidthAdaptation(dgvCenterDirectory);
        }
        #endregion HIS方按钮点击事件 end

        #region Insudirectory相关control
        int iCount = 50;
        private string err = "";
        #endregion Insudirectory相关control end
    }
}
