/*
 * Drives the Clearing form, opened through AgentFun, with Dialog.Drive. Each test passes a list of
 * steps and asserts on the message box texts Drive returns, sometimes also on grids, log text or
 * database rows afterwards. Summary builds the two steps that most tests share: query the local
 * settlement summary from November 1 to a chosen day, then select the row that matches the
 * clearing type, settlement institution and, optionally, insurance type. Tests append the action
 * under test to these steps. The tests cover summary and detail checks, export, the file steps,
 * the manual check, other-region checks, and clearing with its cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// AgentFun Clearing: reconciliation and clearing of the seeded November settlements
    /// (stubs/Hosts/seed.clearing.sql); the platform and the center agree up to 2026-11-24.
    /// </summary>
    public class ClearingTests : IClassFixture<StandIns>
    {
        /// <summary>
        /// Every queried range starts here, at midnight on November 1 2026.
        /// </summary>
        private static readonly DateTime November = new DateTime(2026, 11, 1);

        /// <summary>
        /// Applies the steps to the Clearing form in order and returns the texts of the boxes it
        /// showed.
        /// </summary>
        private static List<string> Run(params Action<Form>[] steps)
        {
            return Dialog.Drive("Clearing", insu => insu.AgentFun(Sample.Input(jo => jo["businessType"] = "Clearing")), steps);
        }

        /// <summary>
        /// Queries the local summary up to the day given and picks the outpatient row of 650100
        /// (of employees, 310, unless the summary is not grouped by insurance type).
        /// </summary>
        private static Action<Form>[] Summary(int lastDay, bool byInsutype = true)
        {
            return new Action<Form>[]
            {
                f =>
                {
                    Dialogs.Field<DateTimePicker>(f, "dpST").Value = November;
                    // This gives the last second of day lastDay. For example, 24 gives 2026-11-24
                    // 23:59:59 and 30 gives 2026-11-30 23:59:59.
                    Dialogs.Field<DateTimePicker>(f, "dpED").Value = November.AddDays(lastDay).AddSeconds(-1);
                    // Item 1 of the group set decides whether the summary has an insutype column.
                    // The select step that follows only reads that column when it is checked.
                    Dialogs.Field<Sunny.UI.UICheckBoxGroup>(f, "cbgGroupSet").SetItemCheckState(1, byInsutype);
                    Dialog.Click(f, "Btn_Query");
                },
                f => Dialog.Select(f, "dgvSettlSummary", r => (!byInsutype || r["insutype"].ToString() == "310") && r["clr_type"].ToString() == "11" && r["setl_optins"].ToString() == "650100")
            };
        }

        [Fact]
        public void SummaryCheck_AgreesWithTheCenter()
        {
            // Up to day 24 the platform and the center agree, so the check passes.
            List<string> boxes = Run(Summary(24).Append(f => Dialog.Click(f, "tsmCheck_Single")).ToArray());

            Assert.Equal(new[] { "对总账成功" }, boxes);
        }

        [Fact]
        public void SummaryCheck_ReportsTheCentersFigures_WhenThePlatformCancelledASettlementAlone()
        {
            // Extending the range to day 30 takes in the cancelled settlement, so the counts and
            // totals differ.
            List<string> boxes = Run(Summary(30).Append(f => Dialog.Click(f, "tsmCheck_Single")).ToArray());

            Assert.Single(boxes);
            // Only the start of the text is fixed; anything after the totals is not checked.
            Assert.StartsWith("对总账失败：对账不平：结算笔数：医药机构4，中心3；医疗费总额：医药机构180.71，中心230.91", boxes[0]);
        }

        [Fact]
        public void DetailCheck_ShowsTheSettlementsThatDiffer_AndTheComparisonMarksTheRest()
        {
            Form form = null;
            // The summary is not grouped by insurance type here, so the selected row covers every
            // insurance type.
            List<string> boxes = Run(Summary(30, false).Concat(new Action<Form>[]
            {
                f => Dialog.Click(f, "tsmCheckDetail_Single"),
                f => Dialog.Tab(f, "uiTabControl3", "tabPage7"),
                f => Dialog.Tab(f, "uiTabControl3", "tabPage8"),
                f => Dialog.Tab(f, "uiTabControl3", "tabPage6"),
                f =>
                {
                    Dialog.Click(f, "tsmAICheck");
                    // The form is kept so its grid and log can be read after Run returns.
                    form = f;
                }
            }).ToArray());

            Assert.Empty(boxes);
            DataTable center = (DataTable)Dialogs.Field<DataGridView>(form, "dgvCenterSettlRec").DataSource;
            // Only C1007 remains in the center grid, and its memo gives the reason.
            Assert.Equal(new[] { "C1007\t医药机构已退费，中心未退费" }, center.Rows.Cast<DataRow>().Select(r => r["setl_id"] + "\t" + r["memo"]));
            string log = Dialogs.Field<Control>(form, "rtbCheckDetailLog").Text;
            Assert.Contains("HIS结算ID:C1001在中心明细中未找到数据！", log);
            // The comparison marks C1007 in the grid, so it does not show up again in the log.
            Assert.DoesNotContain("中心结算ID:C1007", log);
        }

        [Fact]
        public void ExportToExcel_SavesTheHisRecordsWhereTheUserChooses()
        {
            // A unique temporary name, so runs never overwrite each other's file.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "his-" + Guid.NewGuid().ToString("N") + ".xls");
            List<string> boxes = Run(Summary(24).Concat(new Action<Form>[]
            {
                f => Dialog.Click(f, "tsmHisRecord"),
                f =>
                {
                    // The save dialog is modal and the export click blocks until it closes, so the
                    // dialog must be handled from a timer that is started before the click.
                    Timer save = new Timer { Interval = 300 };
                    save.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.GetType().Name == "DialogForm");
                        if (dialog == null)
                            return;
                        // Stopped before filling the dialog, so the save is done only once.
                        save.Stop();
                        List<Control> all = Dialog.Controls(dialog);
                        // The file name box is found by its default .xls text and replaced with
                        // the chosen path.
                        all.OfType<ComboBox>().First(c => c.Text.EndsWith(".xls")).Text = file;
                        // The Save button is matched by its English or Chinese label.
                        all.OfType<Button>().First(b => b.Text.Contains("Save") || b.Text.Contains("保存")).PerformClick();
                    };
                    save.Start();
                    Dialog.Click(f, "exportToExcel");
                }
            }).ToArray());

            Assert.Empty(boxes);
            Assert.True(System.IO.File.Exists(file));
            // The temporary file is removed only after the checks have passed.
            System.IO.File.Delete(file);
        }

        [Fact]
        public void AttachedSteps_ExportCompressAndUploadTheHisRecords()
        {
            List<string> boxes = Run(Summary(24).Concat(new Action<Form>[]
            {
                f => Dialog.Click(f, "tsmHisRecord"),
                f => Dialog.Click(f, "tsmExport"),
                f => Dialog.Click(f, "tsmCompress"),
                f => Dialog.Click(f, "tsmZIPToSDec"),
                f => Dialog.Click(f, "tsmUploadZIP")
            }).ToArray());

            // One box for each step, in the order the steps were clicked.
            Assert.Equal(new[] { "导出TXT成功！", "将TXT压缩为ZIP成功！", "ZIP转为有符号整数成功！", "【9101】文件上传成功" }, boxes);
        }

        [Fact]
        public void ManualCheck_SendsTheTypedDetailCheckTo3202_AndShowsTheCentersAnswer()
        {
            List<string> boxes = Run(f =>
            {
                // The request JSON is typed into the log box, and the manual check sends this text
                // to 3202. The file query number refers to a file the center does not have.
                Dialogs.Field<Control>(f, "rtbCheckDetailLog").Text = "{\"data\": {\"file_qury_no\": \"F-NONE\", \"clr_type\": \"11\", \"setl_optins\": \"650100\"," +
                    " \"stmt_begndate\": \"2026-11-01 00:00:00\", \"stmt_enddate\": \"2026-11-30 23:59:59\"}}";
                Dialog.Click(f, "tsmHandCheck");
            });

            Assert.Single(boxes);
            Assert.Contains("【3202】医保明细对账失败", boxes[0]);
            Assert.Contains("文件[F-NONE]不存在", boxes[0]);
        }

        [Fact]
        public void OtherRegionCheck_OneAndAll()
        {
            Form form = null;
            List<string> boxes = Run(
                f =>
                {
                    Dialog.Tab(f, "uiTabControl1", "tabPage10");
                    Dialogs.Field<DateTimePicker>(f, "dpST_O").Value = November;
                    Dialogs.Field<DateTimePicker>(f, "dpED_O").Value = November.AddMonths(1);
                    // Index 0 of the validity filter is used for the query.
                    Dialogs.Field<ComboBox>(f, "cbxValid_O").SelectedIndex = 0;
                    Dialog.Click(f, "uiButton3");
                },
                f => Dialog.Select(f, "dgvOthCheck", "SettlementID", "C1005"),
                f => Dialog.Click(f, "tsmOthPlcCheck"),
                f =>
                {
                    Dialog.Click(f, "uiButton2");
                    form = f;
                });

            Assert.Equal(new[] { "对账成功" }, boxes);
            // Splitting on either CR or LF and dropping empty entries counts one entry per line,
            // whatever the line endings are.
            string[] failed = Dialogs.Field<Control>(form, "rtbOthCheckResultRecord").Text.Split(new[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            // If the check fails, the message lists every line, so an extra failure can be seen.
            Assert.True(failed.Length == 1, string.Join("\n", failed));
            Assert.Contains("结算编号：C1007", failed[0]);
            Assert.EndsWith("对账失败：中心未退费", failed[0]);
        }

        [Fact]
        public void Clearing_AppliesAtTheCenter_AndTheCancelTakesItBack()
        {
            List<string> boxes = Run(
                f =>
                {
                    Dialog.Tab(f, "uiTabControl1", "tabPage2");
                    Dialogs.Field<DateTimePicker>(f, "dpST_2").Value = November;
                    // The range ends at 2026-11-24 23:59:59, where the platform and the center
                    // agree.
                    Dialogs.Field<DateTimePicker>(f, "dpED_2").Value = November.AddDays(24).AddSeconds(-1);
                    Dialogs.Field<ComboBox>(f, "cbValid_2").SelectedIndex = 0;
                    Dialog.Click(f, "btnQueryClrSum");
                },
                f => Dialog.Select(f, "dgvClearingSum", r => r["clr_type"].ToString() == "11" && r["clr_optins"].ToString() == "650100"),
                f => Dialog.Click(f, "tmsClearing_2"),
                f =>
                {
                    Dialog.Tab(f, "uiTabControl1", "tabPage3");
                    Dialogs.Field<DateTimePicker>(f, "dpST_3").Value = DateTime.Today;
                    Dialog.Click(f, "btnQueryClearing");
                },
                f => Dialog.Select(f, "dgvClearingData", "ClrType", "11"),
                f => Dialog.Click(f, "btnCancleClearing"));

            Assert.Equal(new[] { "清算成功", "清算撤销成功" }, boxes);
            // After the cancel, the CT_Clearing row is still there with its count and sum, but
            // vali_flag is 0.
            Assert.Equal("4|180.71|0", Sample.Scalar("SELECT psntime || '|' || medfee_sumamt || '|' || vali_flag FROM CT_Clearing"));
            // The local clearing record is marked with -1 after the cancel.
            Assert.Equal("-1", Sample.Scalar("SELECT ValidFlag FROM BS_MedInsuClearingRecord"));
        }
    }
}
