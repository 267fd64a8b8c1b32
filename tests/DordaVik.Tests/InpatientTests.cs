/*
 * Runs the inpatient calls of InsuBusiness end to end against the processes that the StandIns
 * fixture starts. Each Fact admits its own inpatient n with Register Z2 and then uploads fees,
 * settles or cancels. It checks the reply and then what the platform, HIS and center hold
 * afterwards. Input builds every call's JSON from examples/init.json with IDs derived from n, so
 * each Fact works on its own admission and bill. Dialog answers are queued with Dialogs.AnswerSoon
 * before a call, because the call shows its forms modally on the STA thread that Sample.Call runs
 * it on.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// The inpatient jobs (Register Z2/Z2C/Z6C, FeeUpload Z3/Z3C, Settlement Z4/Z5/Z5C) with
    /// their dialogs. Each test has its own seeded inpatient n (admission 100n, bill 500n,
    /// psn_no 6500000000000000000n): 213.00 of fees, employee insurance with 100.00 on the account.
    /// </summary>
    public class InpatientTests : IClassFixture<StandIns>
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this resets the static Global.user.ID
        /// before each one and keeps a value left by an earlier call from carrying over.
        /// </summary>
        public InpatientTests()
        {
            Global.user.ID = "";
        }

        /// <summary>
        /// The psn_no is the fixed prefix followed by n padded to two digits, so n = 4 gives
        /// "65000000000000000004"; an n above 99 would add a third digit.
        /// </summary>
        private static string PsnNo(int n)
        {
            return "650000000000000000" + n.ToString("D2");
        }

        /// <summary>
        /// The digits after the area code are the birth date 1970-06-n, which is the same brdy that
        /// PatientInfo sends; n = 9 gives "650102197006090011".
        /// </summary>
        private static string CertNo(int n)
        {
            return "650102197006" + n.ToString("D2") + "0011";
        }

        /// <summary>
        /// Takes the column of the first row that Sample.Query returns, cast to string, so a
        /// numeric column such as ValidFlag comes back as text like "-1"; with no rows the [0]
        /// index throws and fails the test.
        /// </summary>
        private static string SqlFirst(string sql, string column)
        {
            return (string)Sample.Query(sql)[0]?[column];
        }

        /// <summary>The input of a business call for inpatient n, with insuAdmObj for visit mdtrtId.</summary>
        private static string Input(string type, int n, string mdtrtId, System.Action<JObject> more = null)
        {
            // The params array holds exactly one entry, with admID 1000 + n and billID 5000 + n as
            // strings, so n = 6 gives "1006" and "5006". insuAdmObj carries a fixed three-day
            // stay.
            return Sample.Input(jo =>
            {
                jo["businessType"] = type;
                jo["params"] = new JArray(new JObject { ["admID"] = (1000 + n).ToString(), ["billID"] = (5000 + n).ToString(), ["psn_no"] = PsnNo(n), ["mdtrt_id"] = mdtrtId });
                jo["insuAdmObj"] = new JObject
                {
                    ["admID"] = (1000 + n).ToString(), ["psn_no"] = PsnNo(n), ["mdtrt_id"] = mdtrtId, ["insuplc_admdvs"] = "650100",
                    ["psn_name"] = "住院病人" + n, ["admDateTime"] = "2025-12-01 09:00:00", ["disDateTime"] = "2025-12-04 10:00:00",
                    ["inDays"] = "3", ["inTimes"] = "1"
                };
                // This runs after every base field is set, so a caller can add or overwrite
                // fields, as the Z5C tests do when they put setl_id into insuAdmObj.
                more?.Invoke(jo);
            });
        }

        /// <summary>What GetPatientInfo Z1 hands the HIS for inpatient n.</summary>
        private static JObject PatientInfo(int n)
        {
            // The shape of what Z1 returns: employee insurance 310 in 650100 with a balance of
            // 100, and the ID number used both as certno and as mdtrt_cert_no.
            string certno = CertNo(n);
            return JObject.FromObject(new
            {
                output = new
                {
                    baseinfo = new { psn_no = PsnNo(n), psn_name = "住院病人" + n, psn_cert_type = "01", certno, gend = "1", naty = "01", brdy = "1970-06-" + n.ToString("D2"), age = "55" },
                    insuinfo = new object[0],
                    idetinfo = new object[0]
                },
                selectedInsuInfo = new { insutype = "310", insuplc_admdvs = "650100", psn_type = "11", mdtrt_cert_type = "02", mdtrt_cert_no = certno, balc = "100", psn_insu_stas = "1" },
                selectedIdInfo = new { },
                cardinfo = new { card_sn = "" }
            });
        }

        /// <summary>Register Z2 for inpatient n, confirming the admission form; the visit's mdtrt_id as the HIS got it.</summary>
        private static string Admit(int n)
        {
            // The registration form's answer must be queued before Register, because Register
            // blocks on that form on the same thread.
            JObject reply = Sample.Call(insu =>
            {
                Dialogs.AnswerSoon(("OutpatientRegistration", f => Dialogs.Click(f, "btnOK")));
                // Z2 is sent with an empty mdtrt_id, and the patient info is attached to params[0]
                // as the HIS would supply it.
                return insu.Register(Input("Z2", n, "", jo => jo["params"][0]["patientInfo"] = PatientInfo(n)));
            });
            Assert.Equal("登记成功", (string)reply["errorMessage"]);
            // The ID is read back from the HIS service 05110014 by admID rather than from the
            // reply, so the test also checks that the HIS stored it.
            return (string)Sample.Post("his", "05110014", new JObject { ["admID"] = 1000 + n })["mdtrtinfo"]["mdtrtId"];
        }

        private static JObject Upload(int n, string mdtrtId)
        {
            // No dialog answers are queued here, so this expects FeeUpload Z3 to succeed without
            // any form needing input.
            JObject reply = Sample.Call(insu => insu.FeeUpload(Input("Z3", n, mdtrtId)));
            Assert.Equal("住院费用上传成功", (string)reply["errorMessage"]);
            return reply;
        }

        /// <summary>Settlement Z5 for inpatient n: the discharge form (the account used or not), the
        /// pre-settlement shown, then the card read again with the typed ID number (or cancelled).</summary>
        private static JObject Settle(int n, string mdtrtId, bool useAccount, bool readCard = true)
        {
            // AnswerSoon matches the forms in the order they are listed and closes any form that
            // is not next in that list. With readCard false the ChooseCard form is cancelled,
            // which leaves the discharge in place, as the Z6C test shows.
            return Sample.Call(insu =>
            {
                Dialogs.AnswerSoon(
                    ("OutpatientRegistration", f =>
                    {
                        Dialogs.Get<CheckBox>(f, "chkAcctUsed").Checked = useAccount;
                        Dialogs.Click(f, "btnOK");
                    }),
                    ("SettlementInfo", f => Dialogs.Click(f, "btnOK")),
                    ("ChooseCard", f =>
                    {
                        Dialogs.Get<RadioButton>(f, "rbID").Checked = true;
                        Dialogs.Get<TextBox>(f, "tbID").Text = CertNo(n);
                        Dialogs.Get<TextBox>(f, "tbName").Text = "住院病人" + n;
                        Dialogs.Click(f, readCard ? "btnOK" : "btnCancel");
                    }));
                return insu.Settlement(Input("Z5", n, mdtrtId));
            });
        }

        private static decimal SumFee(int n, string mdtrtId)
        {
            // Asks the platform service 09010049 directly over HTTP and reads data.Sumamt as a
            // decimal, the uploaded total for the visit.
            using (WebClient web = new WebClient { Encoding = Encoding.UTF8 })
            {
                JObject req = new JObject { ["code"] = "09010049", ["HospitalDr"] = 1, ["admID"] = 1000 + n, ["mdtrt_id"] = mdtrtId };
                return (decimal)JObject.Parse(web.UploadString("http://127.0.0.1:18080/insu", req.ToString()))["data"]["Sumamt"];
            }
        }

        [Fact]
        public void RegisterZ2_AdmitsAtTheCenterAndSavesOnThePlatformAndInTheHis()
        {
            string mdtrtId = Admit(4);

            Assert.False(string.IsNullOrEmpty(mdtrtId));
            // A valid type-1 registration row under this mdtrt_id must record medical type "21".
            Assert.Equal("21", SqlFirst("SELECT * FROM BS_MedInsuRegisterInfo WHERE Type = 1 AND ValidFlag = 1 AND InsuRegID = '" + mdtrtId + "'", "MedicalType"));
        }

        [Fact]
        public void RegisterZ2C_CancelsTheAdmissionEverywhere()
        {
            string mdtrtId = Admit(5);

            JObject reply = Sample.Call(insu => insu.Register(Input("Z2C", 5, mdtrtId)));

            Assert.Equal("取消医保登记成功", (string)reply["errorMessage"]);
            // A cancelled registration keeps its row with ValidFlag -1 rather than deleting it.
            Assert.Equal("-1", SqlFirst("SELECT ValidFlag FROM BS_MedInsuRegisterInfo WHERE InsuRegID = '" + mdtrtId + "'", "ValidFlag"));
            Assert.Equal("", (string)Sample.Post("his", "05110014", new JObject { ["admID"] = 1005 })["mdtrtinfo"]["mdtrtId"]);
        }

        [Fact]
        public void RegisterZ2C_CancelsLocally_WhenTheCashierAcceptsTheCentersRefusal()
        {
            // The upload followed by a cancelled card read leaves the visit with fees and a
            // discharge. This is the state in which the test expects the center to refuse and the
            // confirmation box to appear.
            string mdtrtId = Admit(12);
            Upload(12, mdtrtId);
            Settle(12, mdtrtId, false, readCard: false);

            JObject reply = Sample.Call(insu =>
            {
                // Setting DialogResult on a modal form closes it with that result, which is the
                // same as the cashier choosing Yes.
                Dialogs.AnswerSoon(("MessageBoxForm", f => f.DialogResult = DialogResult.Yes));
                return insu.Register(Input("Z2C", 12, mdtrtId));
            });

            Assert.Equal("取消医保登记成功", (string)reply["errorMessage"]);
            Assert.Equal("-1", SqlFirst("SELECT ValidFlag FROM BS_MedInsuRegisterInfo WHERE InsuRegID = '" + mdtrtId + "'", "ValidFlag"));
        }

        [Fact]
        public void FeeUploadZ3_UploadsTheHisFeeLinesThroughTheDialog()
        {
            string mdtrtId = Admit(6);
            // a last line of no quantity, which is not sent, after the two that are
            Sample.Query("INSERT INTO HIS_FeeDetail (Adm_Dr, Bill_Dr, ItemCode, ItemName, ItemType, Spec, Unit, Price, Qty, DeptCode, DocCode, FeeTime)" +
                " VALUES (1006, 5006, 'F0101', '床位费', '1', '', '日', 40.00, 0, 'D11', 'DR11', '2025-12-04 09:00:00')");

            Upload(6, mdtrtId);

            // The seeded lines total 213.00, so the extra 40.00 line added nothing to what was
            // uploaded.
            Assert.Equal(213.00m, SumFee(6, mdtrtId));
        }

        [Fact]
        public void FeeUploadZ3C_WithdrawsTheUploadedLines()
        {
            string mdtrtId = Admit(7);
            Upload(7, mdtrtId);

            JObject reply = Sample.Call(insu => insu.FeeUpload(Input("Z3C", 7, mdtrtId)));

            Assert.Equal("住院费用上传取消成功", (string)reply["errorMessage"]);
            // After Z3C the center's total for the visit drops to 0.
            Assert.Equal(0m, SumFee(7, mdtrtId));
        }

        [Fact]
        public void SettlementZ4_ShowsThePreSettlementByTheRule()
        {
            string mdtrtId = Admit(8);
            Upload(8, mdtrtId);
            // The label text is captured on the call's STA thread, and Sample.Call joins that
            // thread before returning, so shown is set by the time it is asserted.
            string shown = null;

            JObject reply = Sample.Call(insu =>
            {
                Dialogs.AnswerSoon(
                    ("OutpatientRegistration", f => Dialogs.Click(f, "btnOK")),
                    ("SettlementInfo", f =>
                    {
                        shown = Dialogs.Get<Label>(f, "lbSummary").Text;
                        Dialogs.Click(f, "btnOK");
                    }));
                return insu.Settlement(Input("Z4", 8, mdtrtId));
            });

            Assert.Equal("预结算成功", (string)reply["errorMessage"]);
            // employees (310): the fund pays 70% of 213.00, the person the rest in cash
            Assert.Equal("医疗费总额：213    基金支付：149.1    个人账户：0    个人现金：63.9", shown);
        }

        [Fact]
        public void SettlementZ5_DischargesAndSettlesWithTheAccount()
        {
            string mdtrtId = Admit(9);
            Upload(9, mdtrtId);

            // With the account used, the 63.90 left after the fund's 149.10 is taken from the
            // 100.00 balance, so the cash share is 0.
            JObject reply = Settle(9, mdtrtId, true);

            Assert.Equal("结算成功", (string)reply["errorMessage"]);
            JObject setl = (JObject)reply["result"]["output"]["setlinfo"];
            Assert.Equal(63.90m, (decimal)setl["acct_pay"]);
            Assert.Equal(0m, (decimal)setl["psn_cash_pay"]);
            // The HIS receives the same setl_id that the center returned.
            Assert.Equal((string)setl["setl_id"], (string)reply["result"]["hisInsuInfo"]["setl_id"]);
            Assert.Equal("213", SqlFirst("SELECT Sumamt FROM BS_MedInsuSettlement WHERE ValidFlag = 1 AND SettlementID = '" + setl["setl_id"] + "'", "Sumamt"));
        }

        [Fact]
        public void SettlementZ5C_CancelsTheSettlementTheDischargeAndTheFees()
        {
            string mdtrtId = Admit(10);
            Upload(10, mdtrtId);
            string setlId = (string)Settle(10, mdtrtId, false)["result"]["output"]["setlinfo"]["setl_id"];
            // a settlement ID the platform does not hold for the visit is refused, and nothing is cancelled
            Assert.Contains("可能存在HIS单边账", (string)Sample.Call(insu => insu.Settlement(Input("Z5C", 10, mdtrtId, jo => jo["insuAdmObj"]["setl_id"] = setlId + "9")))["errorMessage"]);

            // The real setl_id is sent after the refused one, which also shows that the refusal
            // left the settlement in place to be cancelled.
            JObject reply = Sample.Call(insu => insu.Settlement(Input("Z5C", 10, mdtrtId, jo => jo["insuAdmObj"]["setl_id"] = setlId)));

            Assert.Equal("取消结算成功", (string)reply["errorMessage"]);
            // The reversal row, BillType -1, is stored with ValidFlag 0 under the cancelled
            // settlement's ID.
            Assert.Equal("0", SqlFirst("SELECT ValidFlag FROM BS_MedInsuSettlement WHERE BillType = -1 AND SettlementID = '" + setlId + "'", "ValidFlag"));
            Assert.Equal(0m, SumFee(10, mdtrtId));
        }

        [Fact]
        public void SettlementZ5C_CancelsInTheHis_AndAsksForAManualDischargeCancel_WhenTheCenterRefusesIt()
        {
            string mdtrtId = Admit(14);
            Upload(14, mdtrtId);
            string setlId = (string)Settle(14, mdtrtId, false)["result"]["output"]["setlinfo"]["setl_id"];
            // meanwhile the discharge is gone at the center
            Sample.Query("UPDATE CT_Mdtrt SET dscg_flag = 0 WHERE mdtrt_id = '" + mdtrtId + "'");

            JObject reply = Sample.Call(insu => insu.Settlement(Input("Z5C", 14, mdtrtId, jo => jo["insuAdmObj"]["setl_id"] = setlId)));

            // The call still reports errorCode 0, with the failed discharge cancel only named in
            // the message, and the HIS bill is returned to PayStatus "N".
            Assert.Equal(0, (int)reply["errorCode"]);
            Assert.Contains("取消出院登记失败", (string)reply["errorMessage"]);
            Assert.Equal("N", SqlFirst("SELECT PayStatus FROM HIS_Bill WHERE BillID = 5014", "PayStatus"));
        }

        [Fact]
        public void RegisterZ6C_CancelsTheDischargeLeftByACancelledCardRead()
        {
            string mdtrtId = Admit(11);
            Upload(11, mdtrtId);
            // The cancelled card read makes Settlement fail after the discharge has been done,
            // which leaves a discharge for Z6C to cancel.
            Assert.StartsWith("结算前读卡失败", (string)Settle(11, mdtrtId, false, readCard: false)["errorMessage"]);

            JObject reply = Sample.Call(insu => insu.Register(Input("Z6C", 11, mdtrtId)));

            Assert.Equal("取消出院登记成功", (string)reply["errorMessage"]);
            // A second Z6C is refused as having no discharge, which confirms that the first one
            // removed it.
            Assert.Contains("未办理出院登记", (string)Sample.Call(insu => insu.Register(Input("Z6C", 11, mdtrtId)))["errorMessage"]);
        }

        [Theory]
        [InlineData("Register", "Z2C")]
        [InlineData("FeeUpload", "Z3C")]
        [InlineData("Settlement", "Z5C")]
        [InlineData("Register", "Z6C")]
        public void Cancels_ReturnTheCentersRefusal_ForAVisitItDoesNotHold(string method, string type)
        {
            // n = 4 only supplies admission and bill IDs; the mdtrt_id is one that no test
            // registers.
            string input = Input(type, 4, "650000999999999999");

            // The method is found by name through reflection, and the single input string is
            // passed to it, so one theory covers three entry points with the same assertions.
            JObject reply = Sample.Call(insu => (string)typeof(InsuBusiness).GetMethod(method).Invoke(insu, new object[] { input }));

            Assert.Equal(-1, (int)reply["errorCode"]);
            Assert.Contains("不存在有效的就诊登记信息[650000999999999999]", (string)reply["errorMessage"]);
        }
    }
}
