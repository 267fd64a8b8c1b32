/*
 * Runs the outpatient calls of InsuBusiness against the processes that the StandIns fixture
 * starts, from the example inputs in examples/. Each call is given an operator code of its own,
 * and some are changed to use 王五's visit. The dialog answers are lists built by Register,
 * FeeUpload and Findings and queued with Dialogs.AnswerSoon. They must be listed in the order the
 * call shows the forms, because AnswerSoon only matches the next one in the list. AnalysisOn edits
 * INSUConfigure.ini for the duration of a using block, so the analysis tests see the rule-check
 * forms and later tests do not.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// The outpatient jobs (Register M2, Settlement M5 and M5C) and the pre- and in-process
    /// analysis, from the example inputs, answering their dialogs as the cashier would.
    /// </summary>
    public class OutpatientTests : IClassFixture<StandIns>
    {
        /// <summary>
        /// These are the ID numbers typed into ChooseCard to read the card of the two example
        /// insured people.
        /// </summary>
        private const string ZhangSan = "650102199001010000", WangWu = "650104196203120011";

        /// <summary>
        /// xUnit creates an instance per test, so this resets the shared Global.user.ID before
        /// every test.
        /// </summary>
        public OutpatientTests()
        {
            Global.user.ID = "";
        }

        /// <summary>examples/&lt;file&gt;, called by its own operator.</summary>
        private static string Input(string file, string userCode, Action<JObject> change = null)
        {
            // The session's userCode is replaced before the caller's change runs, so a change can
            // still override it.
            JObject jo = JObject.Parse(File.ReadAllText(Path.Combine(Sample.Root, "examples", file)));
            jo["session"][0]["userCode"] = userCode;
            change?.Invoke(jo);
            return jo.ToString();
        }

        /// <summary>Reads the typed ID number, registers with the personal account (the
        /// OutpatientRegistration dialog), then the answers given.</summary>
        private static (string, Action<Form>)[] Register(string certNo, params (string, Action<Form>)[] then)
        {
            // The resulting order is ChooseCard, PatientInsuInfo, OutpatientRegistration with the
            // account box checked, and then the caller's answers. Since AnswerSoon steps through
            // the list strictly in order, then must follow the order in which the call opens its
            // forms.
            return Dialogs.ReadCard("rbID", certNo).Concat(new (string, Action<Form>)[]
            {
                ("OutpatientRegistration", f =>
                {
                    Dialogs.Get<CheckBox>(f, "chkAcctUsed").Checked = true;
                    Dialogs.Click(f, "btnOK");
                })
            }).Concat(then).ToArray();
        }

        /// <summary>王五's visit 1003 and its bill 5003 instead of the example's.</summary>
        private static void WangWusBill(JObject jo)
        {
            jo["params"][0]["admID"] = "1003";
            jo["params"][0]["billID"] = "5003";
        }

        /// <summary>
        /// The answer does nothing, so the FeeUpload form is matched and the list moves past it
        /// without the form being closed. If it were not listed, AnswerSoon would close the form
        /// when it appears.
        /// </summary>
        private static readonly (string, Action<Form>) FeeUpload = ("FeeUpload", f => { });

        /// <summary>PreAndInProcessAnalysisForm: note the findings shown, then click the button.</summary>
        private static (string, Action<Form>) Findings(Action<DataTable> seen, string button)
        {
            return ("PreAndInProcessAnalysisForm", f =>
            {
                // The grid's DataSource is handed to the callback before the button is clicked, so
                // the table can be inspected after the call.
                seen((DataTable)Dialogs.Get<DataGridView>(f, "dgvResult").DataSource);
                Dialogs.Click(f, button);
            });
        }

        /// <summary>Turns [PreAndInProcessAnalysis] isOpenAnalysis on in the INSUConfigure.ini
        /// next to DordaVik.dll until disposed.</summary>
        private sealed class AnalysisOn : IDisposable
        {
            /// <summary>
            /// This is the INSUConfigure.ini that sits beside the loaded DordaVik.dll, which is the
            /// file the library reads.
            /// </summary>
            private readonly string ini = Path.Combine(Path.GetDirectoryName(typeof(InsuBusiness).Assembly.Location), "INSUConfigure.ini");
            private readonly string text;

            public AnalysisOn()
            {
                // The full original text is kept so that Dispose writes back exactly what was
                // there. Replace changes nothing if the file does not contain "isOpenAnalysis=0"
                // verbatim.
                text = File.ReadAllText(ini);
                File.WriteAllText(ini, text.Replace("isOpenAnalysis=0", "isOpenAnalysis=1"));
            }

            public void Dispose()
            {
                File.WriteAllText(ini, text);
            }
        }

        [Fact]
        public void RegisterM2_RegistersTheVisitAtTheCenterAndHandsItBack()
        {
            JObject reply = Sample.Call(insu =>
            {
                Dialogs.AnswerSoon(Register(ZhangSan));
                return insu.Register(Input("register-m2.json", "0901"));
            });

            Assert.Equal(0, (int)reply["errorCode"]);
            string mdtrtId = (string)reply["result"]["output"]["data"]["mdtrt_id"];
            // The platform stores ZhangSan's personal number "65000000000000000001" against the
            // new visit, and the center keeps the visit valid.
            Assert.Equal("65000000000000000001", (string)Sample.Query("SELECT PersonalNO FROM BS_MedInsuPatInsuInfo WHERE MdtrtID = '" + mdtrtId + "'").Single()["PersonalNO"]);
            Assert.Equal("1", (string)Sample.Query("SELECT vali_flag FROM CT_Mdtrt WHERE mdtrt_id = '" + mdtrtId + "'").Single()["vali_flag"]);
        }

        [Fact]
        public void SettlementM5_SettlesTheVisitInOneStep_AsAChronicVisitForRegisterOP()
        {
            JObject reply = Sample.Call(insu =>
            {
                // The forms are answered in this order: card read, insurance row, registration
                // with the account, fee upload, then the pre-settlement.
                Dialogs.AnswerSoon(Register(WangWu, FeeUpload, ("SettlementInfo", f => Dialogs.Click(f, "btnOK"))));
                return insu.Settlement(Input("settlement-m5.json", "0902", jo =>
                {
                    WangWusBill(jo);
                    // Sent as RegisterOP, the visit is expected to be settled as med_type "12".
                    jo["operationType"] = "RegisterOP";
                }));
            });

            Assert.Equal(0, (int)reply["errorCode"]);
            JObject setl = (JObject)reply["result"]["output"]["setlinfo"];
            // 10.00 + 3 × 26.80: 70% from the employee pool, the rest from the account
            Assert.Equal(90.40m, (decimal)setl["medfee_sumamt"]);
            // 90.40 × 70% = 63.28 comes from the pool, and 90.40 − 63.28 = 27.12 comes from the
            // account.
            Assert.Equal(63.28m, (decimal)setl["hifp_pay"]);
            Assert.Equal(27.12m, (decimal)setl["acct_pay"]);
            Assert.Equal("12", (string)setl["med_type"]);
            Assert.Equal((string)setl["setl_id"], (string)reply["result"]["hisInsuInfo"]["setl_id"]);
            JToken saved = Sample.Query("SELECT Sumamt, ValidFlag FROM BS_MedInsuSettlement WHERE SettlementID = '" + setl["setl_id"] + "'").Single();
            Assert.Equal(90.40m, (decimal)saved["Sumamt"]);
            Assert.Equal(1, (int)saved["ValidFlag"]);
        }

        [Fact]
        public void SettlementM5_ReturnsTheCentersRefusal_When2207IsRefused()
        {
            JObject reply = Sample.Call(insu =>
            {
                // Global.pat.mdtrtID is read at the moment the SettlementInfo form shows, after
                // this call's registration has set it, so it names the visit just created.
                Dialogs.AnswerSoon(Register(ZhangSan, FeeUpload, ("SettlementInfo", f =>
                {
                    // meanwhile another window cancels the visit at the center
                    Sample.Center("2202", new JObject { ["data"] = new JObject { ["mdtrt_id"] = Global.pat.mdtrtID } });
                    Dialogs.Click(f, "btnOK");
                })));
                return insu.Settlement(Input("settlement-m5.json", "0903"));
            });

            Assert.Equal(-1, (int)reply["errorCode"]);
            Assert.StartsWith("结算失败", (string)reply["errorMessage"]);
            Assert.Contains("不存在有效的就诊登记信息", (string)reply["errorMessage"]);
            // The failed 2207 leaves no settlement row on the platform for the visit.
            Assert.Empty(Sample.Query("SELECT ID FROM BS_MedInsuSettlement WHERE MdtrtID = '" + Global.pat.mdtrtID + "'"));
        }

        [Fact]
        public void SettlementM5_Stops_WhenTheCenterRefusesTheRegistration()
        {
            JObject reply = Sample.Call(insu =>
            {
                // Only the ChooseCard answer of ReadCard is taken, because PatientInsuInfo has to
                // pick a specific row instead of the first one.
                Dialogs.AnswerSoon(Dialogs.ReadCard("rbID", ZhangSan)[0],
                    ("PatientInsuInfo", f =>
                    {
                        // 张三's paused insurance (390 in 530100)
                        DataGridView grid = Dialogs.Get<DataGridView>(f, "dgvInsuInfo");
                        // Single throws unless exactly one row is in 530100, and setting
                        // CurrentCell selects that row before OK is clicked.
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["insuplc_admdvs"].Value == "530100").Cells["insuplc_admdvs"];
                        Dialogs.Click(f, "btnOK");
                    }),
                    ("OutpatientRegistration", f => Dialogs.Click(f, "btnOK")));
                return insu.Settlement(Input("settlement-m5.json", "0908"));
            });

            Assert.Equal(-1, (int)reply["errorCode"]);
            Assert.StartsWith("医保挂号", (string)reply["errorMessage"]);
            Assert.Contains("无有效的险种[390]参保信息", (string)reply["errorMessage"]);
        }

        [Fact]
        public void SettlementM5C_CancelsTheSettlementEverywhere()
        {
            JObject reply = Sample.Call(insu =>
            {
                // With no answers, every form the call shows is closed.
                Dialogs.AnswerSoon();
                return insu.Settlement(Input("settlement-m5c.json", "0904"));
            });

            Assert.Equal(0, (int)reply["errorCode"]);
            // The center marks both the settlement and the visit invalid.
            Assert.Equal("0", (string)Sample.Query("SELECT vali_flag FROM CT_Setl WHERE setl_id = '202512010000000901'").Single()["vali_flag"]);
            Assert.Equal("0", (string)Sample.Query("SELECT vali_flag FROM CT_Mdtrt WHERE mdtrt_id = '202512010000000901'").Single()["vali_flag"]);
            // Both the original row (BillType 1) and its reversal (BillType -1) end with ValidFlag
            // 0, listed in insertion order by ID.
            Assert.Equal(new[] { "1 0", "-1 0" }, Sample.Query("SELECT BillType || ' ' || ValidFlag AS s FROM BS_MedInsuSettlement WHERE SettlementID = '202512010000000901' ORDER BY ID").Select(r => (string)r["s"]));
            Assert.Equal("N", (string)Sample.Query("SELECT PayStatus FROM HIS_Bill WHERE BillID = 5901").Single()["PayStatus"]);
        }

        [Fact]
        public void SettlementM5C_Stops_WhenTheCenterRefusesAndTheCashierDeclinesTheLocalCancel()
        {
            bool asked = false;
            JObject reply = Sample.Call(insu =>
            {
                // The No button is found by its text, and asked proves that the local-cancel
                // question was actually put to the cashier.
                Dialogs.AnswerSoon(("MessageBoxForm", f =>
                {
                    asked = true;
                    f.Controls.OfType<Button>().Single(b => b.Text == "No").PerformClick();
                }));
                return insu.Settlement(Input("settlement-m5c.json", "0905", jo => jo["insuAdmObj"]["setl_id"] = "202512019999999999"));
            });

            Assert.True(asked);
            Assert.Equal(-1, (int)reply["errorCode"]);
            Assert.StartsWith("中心取消结算失败", (string)reply["errorMessage"]);
        }

        [Fact]
        public void SettlementM5C_Stops_WhenThePlatformHoldsNoValidSettlement()
        {
            // A real settlement is made first so the center holds it, and then its platform row is
            // made invalid.
            JObject setl = (JObject)Sample.Call(insu =>
            {
                Dialogs.AnswerSoon(Register(ZhangSan, FeeUpload, ("SettlementInfo", f => Dialogs.Click(f, "btnOK"))));
                return insu.Settlement(Input("settlement-m5.json", "0909"));
            })["result"]["output"]["setlinfo"];
            Sample.Query("UPDATE BS_MedInsuSettlement SET ValidFlag = 0 WHERE SettlementID = '" + setl["setl_id"] + "'");

            JObject reply = Sample.Call(insu =>
            {
                Dialogs.AnswerSoon();
                return insu.Settlement(Input("settlement-m5c.json", "0909", jo =>
                {
                    // The IDs of the first settlement replace the example's, so the center would
                    // accept the cancel.
                    jo["params"][0]["billID"] = "5001";
                    jo["insuAdmObj"]["mdtrt_id"] = setl["mdtrt_id"];
                    jo["insuAdmObj"]["setl_id"] = setl["setl_id"];
                }));
            });

            Assert.Equal(-1, (int)reply["errorCode"]);
            Assert.StartsWith("取消平台结算信息", (string)reply["errorMessage"]);
            // The center's visit stays valid, so the call stopped before cancelling anything
            // there.
            Assert.Equal("1", (string)Sample.Query("SELECT vali_flag FROM CT_Mdtrt WHERE mdtrt_id = '" + setl["mdtrt_id"] + "'").Single()["vali_flag"]);
        }

        [Fact]
        public void SettlementM5_Stops_WhenThePreAnalysisFindsFaultsAndTheCashierGoesBack()
        {
            DataTable findings = null;
            JObject reply;
            // The using block restores the ini even if the call throws.
            using (new AnalysisOn())
                reply = Sample.Call(insu =>
                {
                    Dialogs.AnswerSoon(Register(WangWu, Findings(t => findings = t, "btnCancel")));
                    return insu.Settlement(Input("settlement-m5.json", "0906", WangWusBill));
                });

            Assert.Equal("超量开药", findings.Rows.Cast<DataRow>().Single()["rule_name"]);
            Assert.Equal(-1, (int)reply["errorCode"]);
            // Cancelling the analysis form ends the settlement with a 3101-tagged error.
            Assert.StartsWith("【3101】", (string)reply["errorMessage"]);
            Assert.Contains("操作员取消", (string)reply["errorMessage"]);
            // No fee lines reach the center for the visit, so the stop came before the fee upload.
            Assert.Empty(Sample.Query("SELECT ID FROM CT_FeeDetail WHERE mdtrt_id = '" + Global.pat.mdtrtID + "'"));
        }

        [Fact]
        public void AgentFunPreAndInProcessAnalysis_ShowsTheFindingsOnTheCallersData()
        {
            DataTable findings = null;
            string reply;
            using (new AnalysisOn())
                reply = Sample.Run(insu =>
                {
                    Dialogs.AnswerSoon(Findings(t => findings = t, "btnOK"));
                    return insu.AgentFun(Input("agentfun-analysis.json", "0907"));
                });

            Assert.Equal("", reply);
            DataRow finding = findings.Rows.Cast<DataRow>().Single();
            // The finding's fields are compared as the strings the grid's table holds.
            Assert.Equal("1003", finding["mdtrt_id"]);
            Assert.Equal("80.4", finding["vola_amt"]);
            Assert.Contains("硝苯地平缓释片", (string)finding["vola_cont"]);
        }
    }
}
