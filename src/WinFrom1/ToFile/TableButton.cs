/*
 * Shows a grid of filings of one kind and lets the user revoke each one with a button. The kind
 * comes from the type string passed to the constructor. When the form loads, GetTableData asks the
 * service behind invokeIrisService for the list, builds rows from it, adds a button column and
 * only then attaches the mouse handler. A click on a button cell sends the revocation through
 * invokeInsuService and, only if that reports success, records it through invokeIrisService, then
 * turns the cell into plain text. fromType is the shared state that picks the trade code and
 * request codes in every step.
 */
namespace WinFrom1.ToFile
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using DordaVik.Helper;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TableButton : Form
    {
        private IrisDataHelper irisData = new IrisDataHelper();
        /// <summary>
        /// Carries every outgoing call: list requests and write-backs go through invokeIrisService,
        /// and the revocation itself goes through invokeInsuService.
        /// </summary>
        private InvokeHelper invoker = new InvokeHelper();
        private Panel panel1;
        private Panel panel3;
        /// <summary>
        /// Must match one of the three labels in the switch statements; any other value leaves the
        /// request codes empty. It is also passed as the label argument of each invoke call.
        /// </summary>
        public string fromType = "";
        private string rtn = "{\"body\":{\"output\":{\"medinsinfo\":[{\"fixmedins_code\":\"1200001001569\",\"fixmedins_name\":\"示例医疗机构A\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"05\"},{\"fixmedins_code\":\"5101001002094\",\"fixmedins_name\":\"示例医疗机构B\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"11\"},{\"fixmedins_code\":\"5199001000058\",\"fixmedins_name\":\"示例医疗机构C\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"10\"},{\"fixmedins_code\":\"5299001102440\",\"fixmedins_name\":\"示例医疗机构D\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"02\"},{\"fixmedins_code\":\"5399001000144\",\"fixmedins_name\":\"示例医疗机构E\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"04\"},{\"fixmedins_code\":\"6101001000198\",\"fixmedins_name\":\"示例医疗机构F\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"03\"},{\"fixmedins_code\":\"6201001100030\",\"fixmedins_name\":\"示例医疗机构G\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"06\"},{\"fixmedins_code\":\"6299001100030\",\"fixmedins_name\":\"示例医疗机构G\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"06\"},{\"fixmedins_code\":\"6599001102925\",\"fixmedins_name\":\"示例医疗机构H\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"06\"},{\"fixmedins_code\":\"6600001000519\",\"fixmedins_name\":\"示例医疗机构I\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"05\"},{\"fixmedins_code\":\"H34010202798\",\"uscc\":\"91340102MA2WCNTB23\",\"fixmedins_name\":\"示例医疗机构J\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"07\"},{\"fixmedins_code\":\"H34010400768\",\"uscc\":\"91340100MA2MYPJ64A\",\"fixmedins_name\":\"示例医疗机构K\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"04\"},{\"fixmedins_code\":\"H34012400958\",\"uscc\":\"91340124MA2RG8M04F\",\"fixmedins_name\":\"示例医疗机构L\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"11\"},{\"fixmedins_code\":\"H34017200925\",\"uscc\":\"91340111MA2PGYQ5X2\",\"fixmedins_name\":\"示例医疗机构M\",\"fixmedins_type\":\"1\",\"hosp_lv\":\"11\"}]},\"infcode\":0,\"inf_refmsgid\":\"340121202209022050100314008840\"},\"code\":200,\"csbCode\":200,\"message\":\"SUCCESS\",\"requestId\":\"ac11000116621230090334471d0121\",\"state\":{}}";
        private IContainer components = null;
        private DataGridView dataGridView1;
        /// <summary>
        /// Sent unchanged as the session member of both the list request and the write-back
        /// request.
        /// </summary>
        private JObject userMsg = (JObject) JsonConvert.DeserializeObject("");

        public TableButton(string type = "")
        {
            this.fromType = type;
            this.InitializeComponent();
            this.Text = type;
            // Loading waits for the Load event, so the grid built by InitializeComponent is in
            // place before rows are bound to it.
            base.Load += new EventHandler(this.GetTableData);
        }

        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks report -1 for the row or the column, so they are ignored.
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                // Only cells still showing the button text go on. A revoked cell shows 已撤销 and
                // returns here, which blocks a second revocation of the same row.
                if (this.dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString() != "撤销")
                {
                    return;
                }
                dynamic outData = new JObject();
                DataGridViewRow rowData = this.dataGridView1.Rows[e.RowIndex];
                // Cells 0 and 3 are 人员编号 and 申报流水号. This relies on GetTableData adding the row
                // properties in that order.
                outData.psn_no = rowData.Cells[0].Value.ToString();
                outData.trt_dcla_detl_sn = rowData.Cells[3].Value.ToString();
                outData.memo = "撤销备案";
                JObject result = new JObject();
                // Each type maps to its own trade code, 2502, 2504 or 2506. The same code is sent
                // as TransCode when the list is fetched.
                switch (this.fromType)
                {
                    case "转院备案撤销":
                        result = this.invoker.invokeInsuService(JsonHelper.setCenterInpar("2502", outData.ToString()), "转院备案撤销");
                        break;

                    case "慢特病备案撤销":
                        result = this.invoker.invokeInsuService(JsonHelper.setCenterInpar("2504", outData.ToString()), "慢特病备案撤销");
                        break;

                    case "定点备案撤销":
                        result = this.invoker.invokeInsuService(JsonHelper.setCenterInpar("2506", outData.ToString()), "定点备案撤销");
                        break;
                }
                // A wrapper-level failure carries errorCode -1 and stops here with its message.
                // Other errorCode values fall through to the normal response checks.
                if (result.ToString().IndexOf("errorCode") != -1)
                {
                    string errorCode = result["errorCode"].ToString();
                    if (errorCode == "-1")
                    {
                        MessageBox.Show(result["errorMessage"].ToString());
                        return;
                    }
                }
                string resultCode = result["code"].ToString();
                string csbCode = result["csbCode"].ToString();
                string message = result["message"].ToString();
                // If code is not 200 or message is not SUCCESS, nothing is shown and the cell
                // stays a button.
                if ((resultCode == "200") && (message == "SUCCESS"))
                {
                    string infcode = result["body"]["infcode"].ToString();
                    // An infcode of -1 inside body means the insurance side refused, and the
                    // write-back below is skipped.
                    if (infcode == "-1")
                    {
                        MessageBox.Show("备案撤销失败（医保）！");
                    }
                    else
                    {
                        string code = "";
                        dynamic data = new JObject();
                        // The write-back is built only after the insurance service accepted the
                        // revocation. It carries the same serial number that was just revoked.
                        dynamic backParams = this.SetBackDataJson(this.fromType, out code);
                        backParams.trtDclaDetlSn = outData.trt_dcla_detl_sn;
                        data.@params = backParams;
                        data.code = code;
                        data.session = this.userMsg;
                        // Line breaks from the indented JSON text are removed before sending, as
                        // in GetTableData.
                        dynamic returnData = this.invoker.invokeIrisService(data.ToString().Replace("\r\n", ""), this.fromType);
                        string irisErrorCode = returnData.errorCode.ToString().Trim();
                        if (irisErrorCode == "0")
                        {
                            // Swapping the button cell for a text cell removes the button look.
                            // Its new value also fails the check above on later clicks.
                            this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex] = new DataGridViewTextBoxCell();
                            this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "已撤销";
                        }
                        else
                        {
                            MessageBox.Show("写入IRIS失败！");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For example, when fromType is 定点备案撤销, params get TransCode 2506 and code gets 02030009.
        /// An errorCode other than "0" shows the message and leaves the grid empty.
        /// </summary>
        public void GetTableData(object sender, EventArgs e)
        {
            try
            {
                dynamic request = new JObject();
                dynamic queryParams = new JObject();
                string code = "";
                switch (this.fromType)
                {
                    case "转院备案撤销":
                        queryParams = this.SetGetDataJson("查询转院备案列表", "2502", out code);
                        break;

                    case "慢特病备案撤销":
                        queryParams = this.SetGetDataJson("查询慢特病备案列表", "2504", out code);
                        break;

                    case "定点备案撤销":
                        queryParams = this.SetGetDataJson("查询定点备案列表", "2506", out code);
                        break;
                }
                request.@params = queryParams;
                request.code = code;
                request.session = this.userMsg;
                // Line breaks are stripped so the request goes out as single-line JSON text.
                string requestText = request.ToString().Replace("\r\n", "");
                string responseText = this.invoker.invokeIrisService(requestText, this.fromType).ToString();
                dynamic data = (JObject) JsonConvert.DeserializeObject(responseText);
                // The -1 check shows the message and returns. Any other non-zero errorCode is
                // caught by the next check, which shows the same kind of message.
                if (data.ToString().IndexOf("errorCode") != -1)
                {
                    string errorCode = data.errorCode.ToString();
                    if (errorCode == "-1")
                    {
                        MessageBox.Show(data.errorMessage.ToString());
                        return;
                    }
                }
                if (data.errorCode.ToString() != "0")
                {
                    MessageBox.Show(data.errorMessage.ToString());
                    return;
                }
                JArray array = new JArray();
                // result.data arrives as JSON text, so it is parsed a second time into an array.
                // Each element becomes one row with six named columns, with every value trimmed.
                foreach (dynamic filing in (JArray) JsonConvert.DeserializeObject(data.result.data.ToString()))
                {
                    JObject row = new JObject();
                    row["人员编号"] = filing.PsnNo.ToString().Trim();
                    row["姓名"] = filing.Name.ToString().Trim();
                    row["身份证号"] = filing.CardID.ToString().Trim();
                    row["申报流水号"] = filing.InsuSerNo.ToString().Trim();
                    row["申报时间"] = filing.CreateDate.ToString().Trim();
                    row["定点医疗机构"] = filing.FixmedinsName.ToString().Trim();
                    array.Add(row);
                }
                // Binding the array makes the grid build its data columns from the row properties.
                // count is the number of data columns, so the button column added next sits at
                // index count.
                this.dataGridView1.DataSource = JsonConvert.DeserializeObject(array.ToString());
                int count = this.dataGridView1.Columns.Count;
                DataGridViewButtonColumn column = new DataGridViewButtonColumn();
                column.HeaderText = "撤销备案";
                this.dataGridView1.Columns.Add(column);
                // AllowUserToAddRows is false, so Rows.Count holds only data rows and no button
                // lands on a new-row placeholder.
                int rowCount = this.dataGridView1.Rows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    DataGridViewButtonCell cell = new DataGridViewButtonCell();
                    cell.Value = "撤销";
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.BackColor = Color.Tomato;
                    // The cell at the button column in each row is replaced, so it shows the 撤销
                    // text that the mouse handler checks for.
                    this.dataGridView1.Rows[i].Cells[count] = cell;
                }
                // count + 1 covers the data columns plus the button column.
                for (int j = 0; j < (count + 1); j++)
                {
                    this.dataGridView1.AutoResizeColumn(j);
                }
                // The handler is attached only after the grid is filled. Any early return above
                // leaves it unattached, so clicks then do nothing.
                this.dataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            }
            catch (Exception)
            {
                // Any exception while requesting, parsing or binding ends up here, and the grid is
                // left as it was.
                MessageBox.Show("查询备案列表异常，原因是：\r\n");
            }
        }

        /// <summary>
        /// Builds the list-query params and returns the request code through parNum; an unmatched
        /// type leaves parNum empty. CreateDate is the current local time in yyyy-MM-dd HH:mm:ss
        /// form, and CardID is sent blank.
        /// </summary>
        private JObject SetGetDataJson(string types, string tranSCode, out string parNum)
        {
            parNum = "";
            dynamic data = new JObject();
            switch (types)
            {
                case "查询转院备案列表":
                    parNum = "02030003";
                    break;

                case "查询慢特病备案列表":
                    parNum = "02030006";
                    break;

                case "查询定点备案列表":
                    parNum = "02030009";
                    break;
            }
            data.CardID = "";
            data.TransCode = tranSCode;
            data.CreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            return data;
        }

        /// <summary>
        /// Builds the write-back params with the same shape as the query. The codes 02030002,
        /// 02030005 and 02030008 pair with the query codes 02030003, 02030006 and 02030009 of the
        /// same type. trtDclaDetlSn is left blank here and filled in by the caller.
        /// </summary>
        private JObject SetBackDataJson(string types, out string parNum)
        {
            dynamic data = new JObject();
            switch (types)
            {
                case "转院备案撤销":
                    parNum = "02030002";
                    break;

                case "慢特病备案撤销":
                    parNum = "02030005";
                    break;

                case "定点备案撤销":
                    parNum = "02030008";
                    break;

                default:
                    parNum = "";
                    break;
            }
            data.ID = "";
            data.trtDclaDetlSn = "";
            return data;
        }

        /// <summary>
        /// Disposes the designer components only when disposing explicitly, then lets Form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 fills the form and holds panel3, which holds the grid. Layout stays suspended
        /// during setup and resumes at the end, so all these properties are applied in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.dataGridView1 = new DataGridView();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x3aa, 0x203);
            this.panel1.TabIndex = 0;
            this.panel3.Controls.Add(this.dataGridView1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x3aa, 0x203);
            this.panel3.TabIndex = 2;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.BorderStyle = BorderStyle.Fixed3D;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = style;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = style2;
            style3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.RowsDefaultCellStyle = style3;
            this.dataGridView1.RowTemplate.Height = 0x17;
            this.dataGridView1.Size = new Size(0x3aa, 0x203);
            this.dataGridView1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x3aa, 0x203);
            base.Controls.Add(this.panel1);
            base.Name = "TableButton";
            this.Text = "TableButton";
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize) this.dataGridView1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
