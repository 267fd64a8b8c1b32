using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Settlement M6 (6201 fee upload, 6202 pay), M6Confirm (6301) and M6C (6203 refund, platform cancel)
    /// against the mobile-pay stand-in, for admission 1001 (35.00 of fees, an employee: the fund
    /// pays 70%, the account the rest).
    /// </summary>
    public class MobilePayTests : IClassFixture<StandIns>
    {
        /// <summary>
        /// One folder under the temp path, shared by every test of the class.
        /// </summary>
        private static readonly string work = Path.Combine(Path.GetTempPath(), "dordavik-mobilepay");

        static MobilePayTests()
        {
            // M6* change the working directory to D:\HttpServerAPI\bin\libs, a relative folder here:
            // the calls run in a folder that has it (made outside Mono, whose IOMAP would split it).
            Process.Start(new ProcessStartInfo("mkdir", "-p \"" + work + "/D:\\HttpServerAPI\\bin\\libs\"") { UseShellExecute = false }).WaitForExit();
        }

        private static JObject Settle(string businessType, string payOrdId = "", string mdtrtId = "")
        {
            string input = Sample.Input(jo =>
            {
                jo["businessType"] = businessType;
                // params[0] is replaced whole with the admission, record and bill ids.
                jo["params"][0] = new JObject { ["admID"] = "1001", ["recordID"] = "R5001", ["billID"] = "5001" };
                jo["insuAdmObj"] = new JObject
                {
                    ["medType"] = "11", ["mdtrtCertType"] = "01", ["ecToken"] = "T1", ["payAuthNo"] = "A1", ["uldLatlnt"] = "87.6,43.8",
                    ["payOrdId"] = payOrdId, ["mdtrtId"] = mdtrtId, ["psnSetlway"] = "01", ["feeType"] = "01", ["PersonCashPay"] = "0"
                };
            });
            string cwd = Environment.CurrentDirectory;
            // Settlement runs with work as the current directory, so its relative libs folder
            // resolves there.
            Environment.CurrentDirectory = work;
            try
            {
                return Sample.Call(insu => insu.Settlement(input));
            }
            finally
            {
                // Restored in finally, so a throwing Settlement still leaves the process in its
                // earlier directory.
                Environment.CurrentDirectory = cwd;
            }
        }

        /// <summary>Rows of a SELECT through the platform's sqlStr query service (09010081).</summary>
        private static JArray Query(string sql)
        {
            using (WebClient wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/json;charset=utf-8";
                JObject req = new JObject { ["code"] = "09010081", ["params"] = new JArray(new JObject { ["sqlStr"] = sql }) };
                return (JArray)JObject.Parse(wc.UploadString("http://127.0.0.1:18080/insu", req.ToString()))["result"]["data"];
            }
        }

        private static JObject Paid()
        {
            JObject reply = Settle("M6");
            // Paid checks success here, so a failed payment stops the test at the payment.
            Assert.Equal(0, (int)reply["errorCode"]);
            return (JObject)reply["result"];
        }

        [Fact]
        public void M6_PaysTheOrder_AndSavesTheSettlementOnThePlatformAndTheHis()
        {
            JObject paid = Paid();

            Assert.Equal(35m, (decimal)paid["sumamt"]);
            // 35.00 × 70% = 24.50 from the fund; 35.00 − 24.50 = 10.50 from the account, and no
            // cash.
            Assert.Equal(24.5m, (decimal)paid["ybAmt"]);
            Assert.Equal(10.5m, (decimal)paid["psnAcctAmt"]);
            Assert.Equal(0m, (decimal)paid["psnCashAmt"]);
            // The platform row for the order has AdmType 3 and SettlementID equal to payOrdId;
            // ConfirmFlag is still "0" before M6Confirm.
            JObject row = (JObject)Query("SELECT PersonnelNO, InsuranceType, Sumamt, ConfirmFlag FROM BS_MedInsuSettlement WHERE AdmType = 3" +
                " AND SettlementID = '" + paid["payOrdId"] + "'")[0];
            Assert.Equal("65000000000000000001", (string)row["PersonnelNO"]);
            Assert.Equal("310", (string)row["InsuranceType"]);
            Assert.Equal(35m, (decimal)row["Sumamt"]);
            Assert.Equal("0", (string)row["ConfirmFlag"]);
            // Exactly one HIS settlement row for that settlement and visit pair.
            Assert.Single(Query("SELECT ID FROM HIS_InsuSettle WHERE SetlID = '" + paid["payOrdId"] + "' AND MdtrtID = '" + paid["mdtrtId"] + "'"));
        }

        [Fact]
        public void M6Confirm_ConfirmsThePaidOrderOnThePlatform()
        {
            JObject paid = Paid();

            JObject reply = Settle("M6Confirm", (string)paid["payOrdId"], (string)paid["mdtrtId"]);

            Assert.Equal(0, (int)reply["errorCode"]);
            Assert.Equal("云医保平台提示：确认成功！", (string)reply["errorMessage"]);
            JArray rows = Query("SELECT ConfirmFlag, Sumamt FROM BS_MedInsuSettlement WHERE SettlementID = '" + paid["payOrdId"] + "'");
            // M6Confirm turns ConfirmFlag to "1" and leaves Sumamt at 35.
            Assert.Equal("1", (string)rows[0]["ConfirmFlag"]);
            Assert.Equal(35m, (decimal)rows[0]["Sumamt"]);
        }

        [Fact]
        public void M6C_RefundsTheOrder_AndCancelsTheSettlementOnTheCenterAndThePlatform_Once()
        {
            string balance = "SELECT balc FROM CT_InsuInfo WHERE psn_no = '65000000000000000001' AND insutype = '310'";
            // Balance before paying; the payment takes 10.5 from it and the refund must bring it
            // back.
            decimal before = (decimal)Sample.Query(balance)[0]["balc"];
            JObject paid = Paid();
            Assert.Equal(before - 10.5m, (decimal)Sample.Query(balance)[0]["balc"]);

            JObject reply = Settle("M6C", (string)paid["payOrdId"], (string)paid["mdtrtId"]);
            // A second refund of the same order, expected to be refused.
            JObject again = Settle("M6C", (string)paid["payOrdId"], (string)paid["mdtrtId"]);

            Assert.Equal(0, (int)reply["errorCode"]);
            // Order status and settlement validity flag, joined with '|'.
            Assert.Equal("7|0", Sample.Scalar("SELECT o.ordStas || '|' || s.vali_flag FROM MP_Order o JOIN CT_Setl s ON s.setl_id = o.setl_id" +
                " WHERE o.payOrdId = '" + paid["payOrdId"] + "'"));
            Assert.Equal(before, (decimal)Sample.Query(balance)[0]["balc"]);
            JArray rows = Query("SELECT BillType, ValidFlag FROM BS_MedInsuSettlement WHERE SettlementID = '" + paid["payOrdId"] + "' ORDER BY ID");
            // Rows in ID order: the first with BillType 1, then one with BillType -1, both with
            // ValidFlag 0.
            Assert.Equal("1/0,-1/0", string.Join(",", rows.Select(r => r["BillType"] + "/" + r["ValidFlag"])));
            Assert.Equal(-1, (int)again["errorCode"]);
            Assert.Contains("订单[" + paid["payOrdId"] + "]已退款", (string)again["errorMessage"]);
        }

        [Fact]
        public void M6Confirm_ReturnsTheServicesRefusal_WhenItHoldsNoSuchOrder()
        {
            JObject paid = Paid();

            JObject reply = Settle("M6Confirm", "ORD9999999999", (string)paid["mdtrtId"]);

            Assert.Equal(-1, (int)reply["errorCode"]);
            Assert.Contains("订单[ORD9999999999]不存在", (string)reply["errorMessage"]);
        }
    }
}
