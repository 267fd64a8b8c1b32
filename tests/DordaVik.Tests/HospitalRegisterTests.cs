using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DordaVik.Forms;
using Newtonsoft.Json.Linq;
using WinFrom1.ToFile;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// A user at the dialogs: each step waits for the form it needs, then acts on it.
    /// </summary>
    internal static class User
    {
        /// <summary>Runs the steps in order from a timer on this thread.</summary>
        private static void Steps(Func<Form[], Action>[] steps)
        {
            // Index of the next step, captured by the tick handler; it only advances when a step
            // returns an action, so a step whose form is not open yet returns null and is tried
            // again on the next tick.
            int i = 0;
            // CreateControl gives the hidden control a handle on this thread, which BeginInvoke
            // needs; the posted actions then run on the same thread as the timer and the forms.
            Control here = new Control();
            here.CreateControl();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // When every step has acted, the timer stops. A step whose form never appears is
                // retried on every tick.
                if (i == steps.Length)
                {
                    timer.Stop();
                    return;
                }
                // Only visible forms are offered, so forms still listed in OpenForms but hidden
                // cannot satisfy a step.
                Action act = steps[i](Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray());
                if (act != null)
                {
                    // Posted, so that a dialog the action opens does not hold the timer's tick.
                    i++;
                    here.BeginInvoke(act);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Returns null while no open form is a T, which makes Steps retry; otherwise it returns an
        /// action bound to the first T found.
        /// </summary>
        public static Action On<T>(Form[] open, Action<T> act) where T : Form
        {
            T form = open.OfType<T>().FirstOrDefault();
            return form == null ? null : (Action)(() => act(form));
        }

        /// <summary>Reads and closes the open message box.</summary>
        public static Action Message(Form[] open, Action<string> read)
        {
            // The box is matched by its runtime type name, so only a visible form whose class is
            // named exactly MessageBoxForm counts.
            Form box = open.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            return box == null ? null : (Action)(() =>
            {
                read(Dialogs.Text(box));
                box.Close();
            });
        }

        /// <summary>
        /// Calls AgentFun on an STA thread where the steps run and, as the HIS's message loop
        /// would, keeps the forms the call leaves open working until they close.
        /// </summary>
        public static string AgentFun(string input, params Func<Form[], Action>[] steps)
        {
            return Sample.Run(insu =>
            {
                Steps(steps);
                string reply = insu.AgentFun(input);
                // Deadline for the pump below: after 60 seconds the reply is returned even if
                // forms are still visible.
                DateTime end = DateTime.Now.AddSeconds(60);
                while (Application.OpenForms.Cast<Form>().Any(f => f.Visible) && DateTime.Now < end)
                {
                    // DoEvents keeps the timer ticking and the open forms responding while this
                    // thread waits for them to close.
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                return reply;
            });
        }
    }

    public class HospitalRegisterTests : IClassFixture<StandIns>
    {
        /// <summary>
        /// The sample input with businessType HospitalRegister, built once and shared by every test
        /// in the class.
        /// </summary>
        private static readonly string Input = Sample.Input(jo => jo["businessType"] = "HospitalRegister");

        private static string[] Listed(string code)
        {
            return Sample.Post("insu", code, new JObject()).SelectTokens("result.data[*].InsuSerNo").Select(t => (string)t).ToArray();
        }

        /// <summary>Clicks 撤销 in the list row of the filing and returns the cell text after it.</summary>
        private static Action Cancel(Form[] open, string sn, Action<string> read)
        {
            return User.On<TableButton>(open, f =>
            {
                DataGridView grid = Dialogs.Get<DataGridView>(f, "dataGridView1");
                // The row is the one whose fourth cell (index 3) holds the serial number; First
                // throws if none does, which fails the step.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[3].Value.ToString() == sn);
                int col = grid.Columns.Count - 1;
                // OnCellMouseDown is not public, so reflection raises a left click at (5, 5)
                // inside the last column's cell of that row.
                typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid,
                    new object[] { new DataGridViewCellMouseEventArgs(col, row.Index, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                // Read right after the click handler returns. A cancel that succeeds leaves "已撤销";
                // a refused one leaves "撤销".
                read(row.Cells[col].Value.ToString());
            });
        }

        /// <summary>
        /// A user who opens the filing form T from the menu, fills the fields (name, text, ...),
        /// files, reads the reply and leaves.
        /// </summary>
        private static Func<Form[], Action>[] Filing<T>(string menuButton, Action<string> reply, params string[] fields) where T : Form
        {
            return new Func<Form[], Action>[]
            {
                open => User.On<ToRecordChoose>(open, f => Dialogs.Click(f, menuButton)),
                open => User.On<T>(open, f =>
                {
                    // fields holds name/value pairs: even indexes name a control and the next
                    // index is its text, so the count must be even.
                    for (int i = 0; i < fields.Length; i += 2)
                        Dialogs.Get<Control>(f, fields[i]).Text = fields[i + 1];
                    Dialogs.Click(f, "btRecord");
                }),
                open => User.Message(open, reply),
                open => User.On<T>(open, f => Dialogs.Click(f, "btExit")),
            };
        }

        [Fact]
        public void TransferFiling_IsRecordedAtTheCenterAndListedByThePlatform()
        {
            string message = null;
            User.AgentFun(Input, Filing<ToRecordFrom>("btn_ToRec", text => message = text,
                "tbPsnNo", "65000000000000000001", "cbInsutype", "310", "tbDiagCode", "J06.900",
                "tbReflinMedinsNo", "H65010100001", "tbReflinMedinsName", "自治区人民医院"));

            // The reply ends with the serial number, which begins at its first 'B'; the next line
            // takes the text from there and expects it under 02030003.
            Assert.StartsWith("转院备案成功！待遇申报明细流水号：B", message);
            Assert.Contains(message.Substring(message.IndexOf('B')), Listed("02030003"));
        }

        [Fact]
        public void ChronicDiseaseFiling_CanBeCancelledFromTheList()
        {
            string message = null, cell = null;
            User.AgentFun(Input, Filing<SlowSpecRecord>("btn_Slow", text => message = text,
                "tbPsnNo", "65000000000000000003", "cbInsutype", "310", "tbOpspDiseCode", "M03900", "tbOpspDiseName", "高血压"));
            // Serial number cut from the reply the same way, at the first 'B'; the list code here
            // is 02030006.
            string sn = message.Substring(message.IndexOf('B'));
            Assert.Contains(sn, Listed("02030006"));

            // A second AgentFun session: opens the list from the menu, cancels the row of that
            // serial number and closes the list.
            User.AgentFun(Input,
                open => User.On<ToRecordChoose>(open, f => Dialogs.Click(f, "btn_SlowBack")),
                open => Cancel(open, sn, text => cell = text),
                open => User.On<TableButton>(open, f => f.Close()));

            Assert.Equal("已撤销", cell);
            Assert.DoesNotContain(sn, Listed("02030006"));
        }

        [Fact]
        public void Cancel_IsRefused_WhenTheCenterNoLongerHoldsTheFiling()
        {
            // seed.filing.sql: the platform still lists it; the center cancelled it already.
            string message = null, cell = null;
            // The refused cancel opens a message box, so a Message step reads and closes it before
            // the list is closed.
            User.AgentFun(Input,
                open => User.On<ToRecordChoose>(open, f => Dialogs.Click(f, "btn_SlowBack")),
                open => Cancel(open, "B2025110100000001", text => cell = text),
                open => User.Message(open, text => message = text),
                open => User.On<TableButton>(open, f => f.Close()));

            Assert.Equal("备案撤销失败（医保）！", message);
            // The cell keeps "撤销", and the next line finds the filing still listed under 02030006.
            Assert.Equal("撤销", cell);
            Assert.Contains("B2025110100000001", Listed("02030006"));
        }
    }

    public class AgentFunMessageTests : IClassFixture<StandIns>
    {
        [Theory]
        [InlineData("Log")]
        [InlineData("RecordUpload")]
        public void ShowsItsBusinessType(string businessType)
        {
            string message = null;
            // The only step reads the message box; for these business types AgentFun shows a box
            // whose text is the business type.
            User.AgentFun(Sample.Input(jo => jo["businessType"] = businessType), open => User.Message(open, text => message = text));

            Assert.Equal(businessType, message);
        }
    }
}
