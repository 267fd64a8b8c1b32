using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DordaVik.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class PrintTests : IClassFixture<StandIns>
    {
        public PrintTests()
        {
            // The machine setting run.sh makes: the print service's fixed address is reached
            // through its stand-in (StandIns starts it on 18081), named as the proxy.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:18081");
            Environment.SetEnvironmentVariable("no_proxy", "127.0.0.1,localhost");
            WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
        }

        /// <summary>The PDF the print saves under the DLL's Download folder.</summary>
        private static readonly string Pdf = Path.Combine(Path.GetDirectoryName(typeof(InsuBusiness).Assembly.Location), "Download", "王五PS2025120300001.pdf");

        /// <summary>
        /// Closes the PDF viewer once it opens; the result tells whether it did. The viewer runs
        /// on the print thread while the form that printed waits for it, so this watches from a
        /// thread of its own.
        /// </summary>
        private static Func<bool> CloseViewerSoon()
        {
            File.Delete(Pdf);
            bool closed = false;
            Thread watcher = new Thread(() =>
            {
                for (DateTime end = DateTime.Now.AddSeconds(30); !closed && DateTime.Now < end; Thread.Sleep(200))
                {
                    try
                    {
                        PDFViewer viewer = Application.OpenForms.OfType<PDFViewer>().FirstOrDefault(f => f.Visible);
                        viewer?.Invoke((Action)(() =>
                        {
                            viewer.Close();
                            closed = true;
                        }));
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }) { IsBackground = true };
            watcher.Start();
            return () =>
            {
                watcher.Join();
                return closed;
            };
        }

        private static void AssertShownPdf(Func<bool> viewerClosed)
        {
            Assert.True(viewerClosed());
            Assert.Equal("%PDF-", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Pdf), 0, 5));
        }

        [Fact]
        public void Print_PrintsTheSettlementNamedByInsuAdmObjAtOnce()
        {
            Func<bool> viewerClosed = CloseViewerSoon();

            JObject reply = JObject.Parse(User.AgentFun(Sample.Input(jo =>
            {
                jo["businessType"] = "Print";
                jo["insuAdmObj"] = new JObject { ["setl_id"] = "PS2025120300001", ["insuplc_admdvs"] = "650100" };
            })));

            Assert.Equal(0, (int)reply["errorCode"]);
            AssertShownPdf(viewerClosed);
        }

        [Fact]
        public void Print_ListsTheSettlementsAndPrintsTheChosenOne()
        {
            Func<bool> viewerClosed = CloseViewerSoon();
            int rows = 0;
            string[] amounts = null;
            User.AgentFun(Sample.Input(jo => jo["businessType"] = "Print"),
                open => User.On<SettlementChecklist>(open, f =>
                {
                    // 张三's whole 35.00 comes first, 王五's 90.40 after it.
                    Dialogs.Get<Control>(f, "dpST").Text = "2025-12-01 00:00:00";
                    Dialogs.Get<Control>(f, "dpED").Text = "2025-12-04 23:59:59";
                    Dialogs.Click(f, "btnQuery");
                    amounts = f.dgvSettlRecord.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Sumamt"].FormattedValue.ToString()).ToArray();
                    Dialogs.Get<Control>(f, "tbPatSettlID").Text = "PS2025120300001";
                    Dialogs.Click(f, "btnQuery");
                    rows = f.dgvSettlRecord.Rows.Count;
                    Dialogs.Click(f, "btnPrint");
                    Dialogs.Click(f, "btnClose");
                }));

            Assert.Equal(new[] { "35.00", "90.40" }, amounts);
            Assert.Equal(1, rows);
            AssertShownPdf(viewerClosed);
        }
    }
}
