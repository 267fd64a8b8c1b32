/*
 * Drives the BasicData form opened through AgentFun and also checks the Download and
 * PlatformDirectConnect calls. OnBasicData does the work: a 300 ms WinForms timer runs while
 * AgentFun is called. On each tick it closes any message box it finds and records its text, or
 * else hands the next step to the form through BeginInvoke, and closes the form after the last
 * step. Download fills the download tab and clicks Download in one step, then reads the refreshed
 * grid through Column in the next. Tests assert on the collected box texts and grid columns, and
 * some read the center's data back through Sample.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DordaVik.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// AgentFun BasicData (catalogue download and mapping), Download and PlatformDirectConnect.
    /// </summary>
    public class CatalogueTests : IClassFixture<StandIns>
    {
        /// <summary>
        /// Opens BasicData through AgentFun and, one timer tick at a time, runs the steps on it as
        /// a user would, closing (and recording the text of) each message box it shows; the form
        /// is closed after the last step. Returns the messages.
        /// </summary>
        private static List<string> OnBasicData(params Action<BasicData>[] steps)
        {
            // Filled from timer ticks in the order the boxes were seen, and returned once
            // Sample.Run has finished.
            List<string> messages = new List<string>();
            Sample.Run(insu =>
            {
                // Index of the next step. It is advanced only inside the BeginInvoke callback, so
                // each step runs once and in order.
                int next = 0;
                // Stays true from queuing a step until that step returns. Ticks keep firing while
                // a step's modal box is open, and without this flag they would queue the next step
                // or close the form too early.
                bool busy = false;
                // This is the System.Windows.Forms timer, so Tick runs on the UI thread inside
                // whichever message loop is pumping, including a modal box's loop.
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
                    // The box check comes before the form lookup, so an open box is always closed
                    // before any further step is queued.
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        // The text is taken before Close, while the box's controls still exist.
                        messages.Add(Dialogs.Text(box));
                        box.Close();
                        return;
                    }
                    BasicData form = forms.OfType<BasicData>().FirstOrDefault();
                    // Either the form is not shown yet or a step is still running; the next tick
                    // tries again.
                    if (form == null || busy)
                        return;
                    // The step runs from the message loop, not inside this tick, so the ticks
                    // go on while it shows a message box.
                    busy = true;
                    form.BeginInvoke(new Action(() =>
                    {
                        // After the last step, one more queued callback closes the form. For
                        // example, with two steps the third callback closes it.
                        if (next < steps.Length)
                            steps[next++](form);
                        else
                            form.Close();
                        // This is reached only after the step returns, which includes the
                        // dismissal of any box it opened.
                        busy = false;
                    }));
                };
                timer.Start();
                // The timer was started before this call because the ticks that drive the form
                // must run during it.
                string reply = insu.AgentFun(Sample.Input(jo => jo["businessType"] = "BasicData"));
                timer.Stop();
                return reply;
            });
            return messages;
        }

        /// <summary>
        /// Casts the grid's DataSource to a DataTable. It returns an empty list when nothing is
        /// bound, and DBNull cells come back as empty strings.
        /// </summary>
        private static List<string> Column(Form form, string grid, string column)
        {
            DataTable dt = (DataTable)Dialogs.Field<DataGridView>(form, grid).DataSource;
            return dt == null ? new List<string>() : dt.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToList();
        }

        /// <summary>
        /// Downloads catalogue type (rbgDirecType index) on the 数据下载 tab, dictionary dicType
        /// for type 8, and lists the given column of the grid the download refreshes.
        /// </summary>
        private static List<string> Download(int type, string dicType, string column, out List<string> messages, bool auto = false)
        {
            // Stays null if the second step never runs, for example when the form closes early.
            List<string> listed = null;
            messages = OnBasicData(
                f =>
                {
                    // Every field is set on each call, so a download does not depend on what an
                    // earlier step left in the form.
                    Dialogs.Field<RadioButton>(f, "rbAutoDown").Checked = auto;
                    Dialogs.Field<Sunny.UI.UIRadioButtonGroup>(f, "rbgDirecType").SelectedIndex = type;
                    Dialogs.Field<TextBox>(f, "tbVer").Text = "";
                    Dialogs.Field<TextBox>(f, "tbDicType").Text = dicType;
                    // The listing runs as a separate step after this click and any boxes it raised
                    // are done, so the grid is read only after the refresh.
                    Dialogs.Field<Button>(f, "btnDownload").PerformClick();
                },
                f => listed = Column(f, "dgvDirectoy", column));
            return listed;
        }

        [Fact]
        public void BasicData_DownloadsACatalogueAndImportsItThroughThePlatform()
        {
            // Index 1 is a plain catalogue, so no dictionary type is given.
            List<string> codes = Download(1, "", "Code", out List<string> messages);

            Assert.Empty(messages);
            Assert.Equal(new[] { "001101000010000", "001102000010000", "331003010000000" }, codes);
        }

        [Fact]
        public void BasicData_DownloadsEveryNewerVersion_InAutomaticMode()
        {
            // In automatic mode the rows can come in any order, so the codes are sorted before
            // comparing.
            List<string> codes = Download(3, "", "Code", out List<string> messages, auto: true);

            Assert.Empty(messages);
            Assert.Equal(new[] { "I10.x00", "J06.900", "K35.800" }, codes.OrderBy(c => c));
        }

        [Fact]
        public void BasicData_DownloadsADictionary()
        {
            // 离院方式 is a dictionary the platform does not hold before the download.
            List<string> labels = Download(8, "dscg_way", "descripts", out List<string> messages);

            Assert.Empty(messages);
            Assert.Contains("医嘱离院", labels);
            Assert.Contains("医嘱转院", labels);
        }

        [Fact]
        public void BasicData_RefusesTheImport_WhenARowIsTooShortForItsCatalogue()
        {
            // imported is captured after the first download and listed after a fresh query, so the
            // two can be compared.
            List<string> imported = null, listed = null;
            List<string> messages = OnBasicData(
                f =>
                {
                    // 医疗机构制剂 (1303): both seeded preparations are imported.
                    Dialogs.Field<Sunny.UI.UIRadioButtonGroup>(f, "rbgDirecType").SelectedIndex = 10;
                    Dialogs.Field<TextBox>(f, "tbVer").Text = "";
                    Dialogs.Field<Button>(f, "btnDownload").PerformClick();
                },
                f =>
                {
                    imported = Column(f, "dgvDirectoy", "Code");
                    // A newer preparation whose instructions break the line: the file's last row
                    // holds only what follows the break.
                    Sample.Query("INSERT INTO CT_Catalogue (infno, code, name, vali_flag, ver, manl)" +
                        " VALUES ('1303', 'ZJ65010200003', '止咳糖浆', '1', '20250101', '口服，' || char(10) || '一次10ml')");
                    // Downloading the same catalogue again should fail on the short row and raise
                    // the single expected box.
                    Dialogs.Field<Button>(f, "btnDownload").PerformClick();
                },
                f =>
                {
                    // The fresh query shows what the table holds after the failed import.
                    Dialogs.Field<Button>(f, "btnQuery").PerformClick();
                    listed = Column(f, "dgvDirectoy", "Code");
                });

            Assert.Equal(new[] { "医保目录下载失败：导入数据出现错误，请查看日志！" }, messages);
            Assert.Equal(new[] { "ZJ65010200001", "ZJ65010200002" }, imported);
            // The listing is the same as the first import, so the failed import added no rows.
            Assert.Equal(imported, listed);
        }

        [Fact]
        public void BasicData_MapsAHisItemAndUploadsTheMapping()
        {
            // Read right after the mapping, before the later steps change the grid's filter.
            List<string> flags = null;
            List<string> messages = OnBasicData(
                f => Dialogs.Field<TabControl>(f, "tabControl1").SelectedIndex = 1,
                f =>
                {
                    // The seeded visits' drugs are mapped already; Y0301-Y0303 are not.
                    Dialogs.Field<TextBox>(f, "tbHISDirectoryFilter").Text = "Y030";
                    Dialogs.Field<Button>(f, "btnQueryHISDirectory").PerformClick();
                },
                f =>
                {
                    // Choosing the HIS item puts its name into the center filter.
                    DataGridView his = Dialogs.Field<DataGridView>(f, "dgvHISDirectory");
                    // The row is found by itemCode rather than by position. If Y0301 is missing,
                    // IndexOf gives -1 and the row lookup throws.
                    his.CurrentCell = his.Rows[Column(f, "dgvHISDirectory", "itemCode").IndexOf("Y0301")].Cells["itemDesc"];
                    Dialogs.Field<Button>(f, "btnQueryCenterDirectory").PerformClick();
                },
                f =>
                {
                    DataGridView center = Dialogs.Field<DataGridView>(f, "dgvCenterDirectory");
                    center.CurrentCell = center.Rows[0].Cells["Code"];
                    // The mapping runs from the HIS grid's context menu, using the current rows of
                    // both grids.
                    Dialogs.Field<DataGridView>(f, "dgvHISDirectory").ContextMenuStrip.Items["tsmiMapping"].PerformClick();
                    flags = Column(f, "dgvHISDirectory", "flag");
                },
                f =>
                {
                    // With the mapped filter on and the text empty, the grid lists the mapped
                    // items, so Y0301 can be chosen for upload.
                    Dialogs.Field<RadioButton>(f, "rbMaped").Checked = true;
                    Dialogs.Field<TextBox>(f, "tbHISDirectoryFilter").Text = "";
                    Dialogs.Field<Button>(f, "btnQueryHISDirectory").PerformClick();
                },
                f =>
                {
                    DataGridView his = Dialogs.Field<DataGridView>(f, "dgvHISDirectory");
                    his.CurrentCell = his.Rows[Column(f, "dgvHISDirectory", "itemCode").IndexOf("Y0301")].Cells["itemDesc"];
                    his.ContextMenuStrip.Items["ToolStripMenuItem_Upload"].PerformClick();
                });

            // The order follows Y0301 to Y0303: only Y0301 was mapped.
            Assert.Equal(new[] { "已对照", "未对照", "未对照" }, flags);
            Assert.Equal(new[] { "上传成功" }, messages);
            // Queries the center with 1317 for valid mappings of Y0301. Single() then also asserts
            // that exactly one mapping exists.
            JObject held = Sample.Center("1317", new JObject { ["data"] = new JObject { ["medins_list_codg"] = "Y0301", ["vali_flag"] = "1" } });
            JToken mapping = held["output"]["data"].Single();
            Assert.Equal("XJ01CAA040A001010100001", (string)mapping["med_list_codg"]);
            Assert.Equal("101", (string)mapping["list_type"]);
        }

        [Fact]
        public void Download_DirectoryDownload_UnzipsTheRowsNewerThanTheVersionGiven()
        {
            // Download is called directly, without any form.
            JObject reply = Sample.Call(insu => insu.Download(Sample.Input(jo =>
            {
                jo["businessType"] = "DirectoryDownload";
                jo["params"] = new JArray(new JObject { ["funNO"] = "1301", ["data"] = new JObject { ["ver"] = "20240101" } });
            })));

            Assert.Equal(0, (int)reply["errorCode"]);
            // Backslashes are turned into forward slashes so the file path also opens where only /
            // separates directories.
            string[] rows = File.ReadAllLines(((string)reply["filePath"]).Replace('\\', '/'));
            // Only one row is newer than ver 20240101, and its first tab-separated field is the
            // code.
            Assert.Equal("XC08CAN071A010010100003", rows.Single().Split('\t')[0]);
        }

        [Fact]
        public void PlatformDirectConnect_PassesTheFunNOAndInputToTheCenter()
        {
            JObject reply = Sample.Call(insu => insu.PlatformDirectConnect(Sample.Input(jo =>
            {
                jo["businessType"] = "PlatformDirectConnect";
                jo["funNO"] = "1201";
                jo["params"] = new JArray(new JObject { ["medinsinfo"] = new JObject { ["fixmedins_name"] = "示例" } });
            })));

            Assert.Equal(0, (int)reply["errorCode"]);
            // The reply's result carries the center's answer unchanged, so the center's own output
            // fields can be checked.
            Assert.Equal("H65010200000", (string)reply["result"]["output"]["medinsinfo"][0]["fixmedins_code"]);
        }
    }
}
