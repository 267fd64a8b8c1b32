/*
 * xUnit tests that ask InsuBusiness for a patient through Sample.Call while Dialogs.AnswerSoon
 * fills in the dialogs the call opens, then check the JSON reply and the static Global state it
 * leaves behind. Card and voucher data reach the read through a temporary file whose path a test
 * puts in DORDAVIK_CARD or DORDAVIK_VOUCHER. The constructor and Dispose reset the shared user ID,
 * those variables and the file around every test. One test also edits INSUConfigure.ini beside the
 * assembly and restores it in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DordaVik.Demo;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Reading the patient: ChooseCard, the chosen device (stubs/Devices), center 1101, then
    /// PatientInsuInfo over platform 09010054.
    /// </summary>
    public class CardReadTests : IClassFixture<StandIns>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty temp file;
        /// tests that read a card or voucher write its data here, and Dispose deletes it.
        /// </summary>
        private readonly string device = Path.GetTempFileName();

        public CardReadTests()
        {
            // Global is static and shared by all tests in the run, so the user ID is emptied
            // before each test rather than left over from the last one.
            Global.user.ID = "";
        }

        public void Dispose()
        {
            // nothing scanned or inserted for the next test
            Environment.SetEnvironmentVariable("DORDAVIK_VOUCHER", null);
            Environment.SetEnvironmentVariable("DORDAVIK_CARD", null);
            // GetTempFileName already created the file, so it exists to delete even when a test
            // never wrote to it.
            File.Delete(device);
        }

        /// <summary>
        /// Sets the first session's userCode and the businessType on the sample input; change runs
        /// last, so it can overwrite any field, as the mode test does with CenterURL.
        /// </summary>
        private static string Input(string userCode, string businessType, Action<JObject> change = null)
        {
            return Sample.Input(jo =>
            {
                jo["session"][0]["userCode"] = userCode;
                jo["businessType"] = businessType;
                change?.Invoke(jo);
            });
        }

        /// <summary>
        /// The answers are queued before GetPatientInfo is called, so they are in place for the
        /// dialogs it opens; each tuple pairs a form name with the action run on that form.
        /// </summary>
        private static JObject GetPatientInfo(string input, params (string, Action<System.Windows.Forms.Form>)[] answers)
        {
            return Sample.Call(insu =>
            {
                Dialogs.AnswerSoon(answers);
                return insu.GetPatientInfo(input);
            });
        }

        [Fact]
        public void GetPatientInfoM1_ReadsTheTypedIdNumber()
        {
            JObject reply = GetPatientInfo(Input("0101", "M1"), Dialogs.ReadCard("rbID", "650102199001010000", "张三", "123456"));

            Assert.Equal(0, (int)reply["errorCode"]);
            Assert.Equal("65000000000000000001", (string)reply["result"]["output"]["baseinfo"]["psn_no"]);
            Assert.Equal("310", (string)reply["result"]["selectedInsuInfo"]["insutype"]);
            Assert.Equal("02", (string)reply["result"]["selectedInsuInfo"]["mdtrt_cert_type"]);
            // the SM3 hash of the typed password, not the password
            Assert.Equal("2072c3188ece286ca1bd0f9cc81f6e7584b9ef3bf41a4bff1e741b05f827748d", Global.pat.card.password);
        }

        [Fact]
        public void GetPatientInfoM1_ReturnsTheChosenInsuranceRow_AfterAClickOnAColumnHeader()
        {
            // ReadCard gives an array of answers; [0] keeps only its first answer and replaces the
            // rest with a PatientInsuInfo step that sorts the grid and picks a row itself.
            JObject reply = GetPatientInfo(Input("0107", "M1"), Dialogs.ReadCard("rbID", "650102199001010000", "张三", "123456")[0],
                ("PatientInsuInfo", f =>
                {
                    DataGridView grid = Dialogs.Get<DataGridView>(f, "dgvInsuInfo");
                    // a click on 参保地医保区划, which would put 张三's second row first
                    typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[]
                    {
                        new DataGridViewCellMouseEventArgs(grid.Columns["insuplc_admdvs"].Index, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0))
                    });
                    // The row is found by its value, not its position, because the sort moved it;
                    // Single throws unless exactly one row holds 530100, and the asserts then show
                    // that the reply follows the current cell.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["insuplc_admdvs"].Value == "530100").Cells["insuplc_admdvs"];
                    Dialogs.Click(f, "btnOK");
                }));

            Assert.Equal(0, (int)reply["errorCode"]);
            Assert.Equal("530100", (string)reply["result"]["selectedInsuInfo"]["insuplc_admdvs"]);
            Assert.Equal("390", (string)reply["result"]["selectedInsuInfo"]["insutype"]);
        }

        [Fact]
        public void GetPatientInfoZ1_ReadsTheInsertedCard()
        {
            File.WriteAllText(device, "650100|650104196203120011|650104196203120011|K65000003|王五|0000|3.00|20200101|20300101\n650100|K65000003|BUSINESS-INFO\n");
            // Points the card read at the file just written; Dispose clears the variable again.
            Environment.SetEnvironmentVariable("DORDAVIK_CARD", device);

            JObject reply = GetPatientInfo(Input("0102", "Z1"), Dialogs.ReadCard("rbCard"));

            Assert.Equal(0, (int)reply["errorCode"]);
            Assert.Equal("王五", (string)reply["result"]["output"]["baseinfo"]["psn_name"]);
            Assert.Equal("03", (string)reply["result"]["selectedInsuInfo"]["mdtrt_cert_type"]);
            Assert.Equal("11", (string)reply["result"]["selectedIdInfo"]["psn_idet_type"]);
            Assert.Equal("650100|K65000003|BUSINESS-INFO", Global.inf.dev_safe_info);
        }

        [Fact]
        public void GetPatientInfoZ1_ShowsTheReadersError_WhenNoCardIsInserted()
        {
            // DORDAVIK_CARD is unset here, since Dispose clears it after every test, so choosing
            // rbCard finds no card and the reply carries the reader's message.
            JObject reply = GetPatientInfo(Input("0103", "Z1"), Dialogs.ReadCard("rbCard"));

            Assert.Equal(-100, (int)reply["errorCode"]);
            Assert.Contains("未插卡", (string)reply["errorMessage"]);
        }

        [Fact]
        public void TesterReadCard_ReadsTheScannedVoucher()
        {
            File.WriteAllText(device, "EC65000000000002|李四|01|650103198505150021\n");
            Environment.SetEnvironmentVariable("DORDAVIK_VOUCHER", device);
            string outParam = null;
            // Starts at -1, so the assert fails if readCard never ran.
            int ret = -1;

            Sample.Run(insu =>
            {
                insu.Init(Input("0104", ""));
                Dialogs.AnswerSoon(Dialogs.ReadCard("rbEC"));
                ret = new Tester().readCard(out outParam);
                return "";
            });

            Assert.Equal(0, ret);
            Assert.Equal("65000000000000000002", (string)JObject.Parse(outParam)["output"]["baseinfo"]["psn_no"]);
            Assert.Equal("EC65000000000002", Global.pat.mdtrtcertNO);
        }

        [Fact]
        public void GetPatientInfo_ReturnsTheCentersRefusal_ForAPersonItDoesNotKnow()
        {
            JObject reply = GetPatientInfo(Input("0105", "M1"), Dialogs.ReadCard("rbID", "650100200001010000", "赵六"));

            Assert.Equal(-100, (int)reply["errorCode"]);
            Assert.Contains("未查询到参保人员信息", (string)reply["errorMessage"]);
        }

        [Fact]
        public void GetPatientInfo_GoesThroughTheCentersDll_WhenModeIsNot3000()
        {
            string ini = Path.Combine(Path.GetDirectoryName(typeof(InsuBusiness).Assembly.Location), "INSUConfigure.ini");
            string text = File.ReadAllText(ini);
            // Switches mode from 3000 to 1000 for this test only; if the file holds no mode=3000,
            // the text stays unchanged and the test runs in the usual mode.
            File.WriteAllText(ini, text.Replace("mode=3000", "mode=1000"));
            Environment.SetEnvironmentVariable("DORDAVIK_CENTER_URL", "http://127.0.0.1:18080/center");
            try
            {
                // The center is reachable only through SiInterface_hsf: sign-in (9001) and 1101.
                JObject reply = GetPatientInfo(Input("0106", "M1", jo => jo["interfaceinfo"]["CenterURL"] = "http://127.0.0.1:9/none"),
                    Dialogs.ReadCard("rbID", "650103198505150021", "李四"));

                Assert.Equal(0, (int)reply["errorCode"]);
                Assert.Equal("李四", (string)reply["result"]["output"]["baseinfo"]["psn_name"]);
            }
            finally
            {
                // Restores the ini and the variable even when an assert fails, so later tests read
                // the original mode.
                File.WriteAllText(ini, text);
                Environment.SetEnvironmentVariable("DORDAVIK_CENTER_URL", null);
            }
        }
    }
}
