/*
 * Tests of the exception-handling form, each run by Dialog.Drive. AgentFun with businessType
 * ExceptionDeal opens the HandleException form. The steps fill its fields, pick a tab and a grid
 * row, and click its buttons. The test then checks the texts of the message boxes raised along the
 * way and, through Sample.Scalar, the rows left in the center and HIS tables. Steps run one per
 * timer tick and only while no message box is open, so every box a step raises is answered and
 * recorded before the next step starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// AgentFun ExceptionDeal: the HandleException form's tabs against the seeded past visits
    /// (stubs/Hosts/seed.clearing.sql).
    /// </summary>
    public class ExceptionDealTests : IClassFixture<StandIns>
    {
        /// <summary>
        /// Start of every query window in these tests; each search runs from here for a month or,
        /// in the log test, 29 days.
        /// </summary>
        private static readonly DateTime November = new DateTime(2026, 11, 1);

        /// <summary>
        /// Returns the message box texts in the order the boxes were answered; an exception in a
        /// step shows up in the list as a text starting with "exception:".
        /// </summary>
        private static List<string> Run(params Action<Form>[] steps)
        {
            return Dialog.Drive("HandleException", insu => insu.AgentFun(Sample.Input(jo => jo["businessType"] = "ExceptionDeal")), steps);
        }

        /// <summary>
        /// Builds one step: the settlement tab is picked first so its grid is bound, then the
        /// window, the name and the radio index admType are set before the query fills the grid for
        /// the steps that follow.
        /// </summary>
        private static Action<Form> QuerySettlements(string name, int admType = 0)
        {
            return f =>
            {
                Dialog.Tab(f, "tcReverse", "tpSettlReverse");
                Dialogs.Field<DateTimePicker>(f, "dpST_Settl").Value = November;
                Dialogs.Field<DateTimePicker>(f, "dpED_Settl").Value = November.AddMonths(1);
                Dialogs.Field<Control>(f, "tbName").Text = name;
                Dialogs.Field<Sunny.UI.UIRadioButtonGroup>(f, "rbgAdmType").SelectedIndex = admType;
                Dialog.Click(f, "btnQuerySettleRec");
            };
        }

        [Fact]
        public void LogReversal_ReversesTheLoggedSettlementAtTheCenter()
        {
            // Three steps, each on its own tick: query the log, make the row with that msgid
            // current, then reverse; the single expected box shows the reversal raised no other
            // message.
            List<string> boxes = Run(
                f =>
                {
                    Dialogs.Field<DateTimePicker>(f, "dpST_Log").Value = November;
                    Dialogs.Field<DateTimePicker>(f, "dpED_Log").Value = November.AddDays(29);
                    Dialogs.Field<Control>(f, "tbPsnNO").Text = "65000000000000000001";
                    Dialogs.Field<Control>(f, "tbTransNO").Text = "2207";
                    Dialog.Click(f, "btnQueryLog");
                },
                f => Dialog.Select(f, "dgvLog", "msgid", "H65010200000202611051020000000"),
                f => Dialog.Click(f, "btnReverseByLog"));

            Assert.Equal(new[] { "冲正成功" }, boxes);
            Assert.Equal("0", Sample.Scalar("SELECT vali_flag FROM CT_Setl WHERE setl_id = 'C1001'"));
        }

        [Fact]
        public void SettlementReversal_SendsTheSettlementsMessageTo2601_ThenCancelsItAtTheHIS()
        {
            List<string> boxes = Run(
                QuerySettlements("王五"),
                // a click on the header that puts 王五's later settlement C1007 first
                f => Dialogs.Field<DataGridView>(f, "dgvSettlRecord").Sort(Dialogs.Field<DataGridView>(f, "dgvSettlRecord").Columns["SettlementID"], ListSortDirection.Descending),
                f => Dialog.Select(f, "dgvSettlRecord", "SettlementID", "C1002"),
                f => Dialog.Click(f, "btnReverseBySettl"));

            // The first box holds the settlement ID, which shows that the reversal used the row
            // picked after the descending sort, not the first row, C1007.
            Assert.Equal("C1002", boxes[0]);
            Assert.DoesNotContain(boxes, b => b.Contains("失败"));
            Assert.Equal("0", Sample.Scalar("SELECT vali_flag FROM CT_Setl WHERE setl_id = 'C1002'"));
            Assert.Equal("0", Sample.Scalar("SELECT ValidFlag FROM HIS_InsuSettle WHERE SetlID = 'C1002'"));
            Assert.Equal("N", Sample.Scalar("SELECT PayStatus FROM HIS_Bill WHERE BillID = 9102"));
        }

        [Fact]
        public void CancelInpatientSettlement_CancelsAtTheCenterThenOnThePlatform()
        {
            // Index 2 picks the third option of rbgAdmType, under which 李四's C1004 is listed.
            List<string> boxes = Run(
                QuerySettlements("李四", 2),
                f => Dialog.Select(f, "dgvSettlRecord", "SettlementID", "C1004"),
                f => Dialog.Click(f, "btCancleSettl"));

            Assert.DoesNotContain(boxes, b => b.Contains("失败"));
            Assert.Equal("0", Sample.Scalar("SELECT vali_flag FROM CT_Setl WHERE setl_id = 'C1004'"));
            Assert.Equal("1", Sample.Scalar("SELECT count(*) FROM BS_MedInsuSettlement WHERE SettlementID = 'C1004' AND BillType = -1"));
        }

        [Fact]
        public void ManualTransaction_Sends2601_AndTheCenterRefusesItTwice()
        {
            // The same request is sent twice, on two ticks; the first succeeds, and the second is
            // refused because the original transaction is already reversed, as the second box text
            // shows.
            Action<Form> send = f =>
            {
                Dialogs.Field<Control>(f, "rtbInparam").Text =
                    "{\"data\":{\"omsgid\":\"H65010200000202611201000000000\",\"psn_no\":\"53010000000000000001\",\"oinfno\":\"2207\"}}";
                Dialog.Click(f, "btnPatInfoShow");
            };
            List<string> boxes = Run(f => Dialog.Tab(f, "tcReverse", "tpHandReverse"), send, send);

            Assert.Equal("调用成功！：", boxes[0]);
            Assert.StartsWith("调用失败：冲正失败：原交易[H65010200000202611201000000000]已冲正", boxes[1]);
            Assert.Equal("0", Sample.Scalar("SELECT vali_flag FROM CT_Setl WHERE setl_id = 'C1005'"));
        }

        [Fact]
        public void ManualTransaction_ShowsTheCentersReplyInOutparam()
        {
            // Read in a second step, which runs only after the first step's box was answered, so
            // the reply is already in rtbOutparam.
            string outparam = null;
            List<string> boxes = Run(
                f =>
                {
                    Dialog.Tab(f, "tcReverse", "tpHandReverse");
                    // With Chk_DealNo checked, the code typed in tb_DealNo, 1101, is the
                    // transaction sent, as the baseinfo in the reply shows.
                    Dialogs.Field<CheckBox>(f, "Chk_DealNo").Checked = true;
                    Dialogs.Field<Control>(f, "tb_DealNo").Text = "1101";
                    Dialogs.Field<Control>(f, "rtbInparam").Text = "{\"data\":{\"psn_cert_type\":\"01\",\"certno\":\"650104196203120011\",\"psn_name\":\"王五\"}}";
                    Dialog.Click(f, "btnPatInfoShow");
                },
                f => outparam = Dialogs.Field<Control>(f, "rtbOutparam").Text);

            Assert.Equal(new[] { "调用成功！：" }, boxes);
            Assert.Equal("65000000000000000003", (string)JObject.Parse(outparam)["output"]["baseinfo"]["psn_no"]);
        }

        [Fact]
        public void CancelOutpatientRegistration_WithdrawsTheFeesThenTheVisit()
        {
            // The fees are cancelled before the registration, each click in its own step, and the
            // boxes must come in that order.
            List<string> boxes = Run(
                f =>
                {
                    Dialog.Tab(f, "tcReverse", "tpCancleOutPatReg");
                    Dialogs.Field<DateTimePicker>(f, "dpST_OutPatReg").Value = November;
                    Dialogs.Field<DateTimePicker>(f, "dpED_OutPatReg").Value = November.AddMonths(1);
                    Dialogs.Field<Control>(f, "tbOutPatName").Text = "张三";
                    Dialog.Click(f, "btnQueryOutPatReg");
                },
                f => Dialog.Select(f, "dgvOutPatReg", "InsuRegID", "C0006"),
                f => Dialog.Click(f, "btnCancleOutPatFee"),
                f => Dialog.Click(f, "btnCancleOutPatReg"));

            Assert.Equal(new[] { "取消门诊费用成功", "取消挂号成功" }, boxes);
            // Afterwards no valid fee detail is left for C0006, the visit is invalid at the
            // center, and the registration has ValidFlag -1.
            Assert.Equal("0", Sample.Scalar("SELECT count(*) FROM CT_FeeDetail WHERE mdtrt_id = 'C0006' AND vali_flag = 1"));
            Assert.Equal("0", Sample.Scalar("SELECT vali_flag FROM CT_Mdtrt WHERE mdtrt_id = 'C0006'"));
            Assert.Equal("-1", Sample.Scalar("SELECT ValidFlag FROM BS_MedInsuRegisterInfo WHERE InsuRegID = 'C0006'"));
        }

        [Fact]
        public void SignQuery_ListsTodaysSignIn_AndSignsItOut()
        {
            string signNo = null;
            List<string> boxes = Run(
                f =>
                {
                    Dialog.Tab(f, "tcReverse", "tpSignQuery");
                    Dialog.Click(f, "btnSignQuery");
                },
                f =>
                {
                    DataGridView grid = Dialogs.Field<DataGridView>(f, "dgvSignQuery");
                    // WinForms throws when CurrentCell is set to a hidden cell, so the first
                    // visible cell of row 0 is used.
                    grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    // Row 0 of the DataTable is taken as the same sign-in as grid row 0, which
                    // holds while the grid is not sorted.
                    signNo = ((DataTable)grid.DataSource).Rows[0]["SignNo"].ToString();
                    Dialog.Click(f, "btnCancelSign");
                });

            Assert.Equal(new[] { "医保签退成功" }, boxes);
            // ifnull turns a missing sign-out time into '', so the assert fails on NULL as well as
            // on an empty value.
            Assert.NotEqual("", Sample.Scalar("SELECT ifnull(signout_time, '') FROM CT_SignIn WHERE sign_no = '" + signNo + "'"));
        }
    }

    /// <summary>
    /// Drives the dialog a call opens, as a user would: one step per timer tick on the
    /// dialog's thread, every message box answered with its default button and its text kept,
    /// the dialog closed after the last step.
    /// </summary>
    public static class Dialog
    {
        /// <summary>
        /// Both timers are made inside the lambda Sample.Run calls, so they tick on the thread that
        /// runs call and the form it opens.
        /// </summary>
        public static List<string> Drive(string formName, Func<InsuBusiness, string> call, params Action<Form>[] steps)
        {
            List<string> boxes = new List<string>();
            Sample.Run(insu =>
            {
                // Under Mono a timer does not tick again while its own handler runs, so the
                // boxes a step opens are answered by a second timer.
                Timer answer = new Timer { Interval = 200 };
                // Closes every open form whose type name contains MessageBox, keeping its text
                // first; ToArray copies the list because closing a form changes OpenForms.
                answer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
                    {
                        boxes.Add(Dialogs.Text(box));
                        box.Close();
                    }
                };
                answer.Start();
                int next = 0;
                Timer step = new Timer { Interval = 300 };
                step.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formName);
                    // A tick does nothing until the form is open, or while any box is open, so
                    // each step acts on a settled form and its boxes are recorded before the next
                    // step.
                    if (form == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name.Contains("MessageBox")))
                        return;
                    try
                    {
                        if (next < steps.Length)
                            steps[next++](form);
                        else
                        {
                            // After the last step both timers stop and the form is closed, so
                            // nothing keeps ticking once Drive returns.
                            step.Stop();
                            answer.Stop();
                            form.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing step is recorded as a box text, and next jumps to the end, so
                        // the following tick closes the form instead of running later steps.
                        boxes.Add("exception: " + ex);
                        next = steps.Length;
                    }
                };
                step.Start();
                return call(insu);
            });
            return boxes;
        }

        /// <summary>The control and all controls inside it.</summary>
        public static List<Control> Controls(Control control)
        {
            // Depth-first: the control itself comes first, then each child's subtree in Controls
            // order.
            List<Control> all = new List<Control> { control };
            foreach (Control child in control.Controls)
                all.AddRange(Controls(child));
            return all;
        }

        /// <summary>Shows a tab page, as a user picks it (its grids bind only once shown).</summary>
        public static void Tab(Form form, string tabControl, string page)
        {
            Dialogs.Field<TabControl>(form, tabControl).SelectedTab = Dialogs.Field<TabPage>(form, page);
        }

        public static void Click(Form form, string name)
        {
            // A ToolStripItem is clicked as a menu item; anything else is cast to Button, so a
            // field of another type throws InvalidCastException.
            object item = Dialogs.Field<object>(form, name);
            if (item is ToolStripItem menu)
                menu.PerformClick();
            else
                ((Button)item).PerformClick();
        }

        /// <summary>Makes the grid row whose column holds value the current row.</summary>
        public static void Select(Form form, string grid, string column, string value)
        {
            Select(form, grid, r => r[column].ToString() == value);
        }

        /// <summary>Makes the first grid row that matches the current row.</summary>
        public static void Select(Form form, string grid, Func<DataRow, bool> match)
        {
            DataGridView dgv = Dialogs.Field<DataGridView>(form, grid);
            // The index is taken in the grid's displayed order, so it follows any sort; FindIndex
            // gives -1 when no row matches, Rows[-1] then throws, and Drive records that as an
            // exception text.
            int row = dgv.Rows.Cast<DataGridViewRow>().ToList().FindIndex(r => match(((DataRowView)r.DataBoundItem).Row));
            // The first visible cell is used for the same reason as in the sign-in test: a hidden
            // cell cannot be made current.
            dgv.CurrentCell = dgv.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }
    }
}
