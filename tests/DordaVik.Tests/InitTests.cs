using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    public class InitWithoutPlatformTests
    {
        [Fact]
        public void Init_ReturnsTheErrorReply_WhenThePlatformIsNotReachable()
        {
            JObject reply = Sample.Call(insu => insu.Init(Sample.Input()));

            Assert.Equal(-100, (int)reply["errorCode"]);
            Assert.StartsWith("initEnvironment 失败", (string)reply["errorMessage"]);
        }
    }

    public class InitTests : IClassFixture<StandIns>
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test of the
        /// class.
        /// </summary>
        public InitTests()
        {
            // The operator of the first call in a process sticks (HisMainBusiness.getSessionInfo);
            // each test signs in as its own operator.
            Global.user.ID = "";
        }

        private static string As(string userCode, System.Action<JObject> change = null)
        {
            return Sample.Input(jo =>
            {
                // Only the first session entry's userCode is set; change runs afterwards and may
                // override other fields.
                jo["session"][0]["userCode"] = userCode;
                change?.Invoke(jo);
            });
        }

        [Fact]
        public void Init_SignsInAtTheCenterOnceADay()
        {
            JObject first = Sample.Call(insu => insu.Init(As("0001")));
            Assert.Equal(0, (int)first["errorCode"]);
            Assert.Equal("签到成功", (string)first["errorMessage"]);
            string signNo = (string)first["result"]["output"]["signinoutb"]["sign_no"];
            Assert.False(string.IsNullOrEmpty(signNo));

            // With signno cleared, the second Init for the same operator answers "初始化成功！" and puts
            // back the first sign number, showing it did not sign in again.
            Global.curEvt.signno = "";
            JObject second = Sample.Call(insu => insu.Init(As("0001")));
            Assert.Equal("初始化成功！", (string)second["errorMessage"]);
            Assert.Equal(signNo, Global.curEvt.signno);
        }

        [Fact]
        public void Init_ReturnsTheCentersRefusal_WhenTheHospitalIsUnknownThere()
        {
            // A hospital number the center does not know; its refusal comes back with -1 and names
            // that number.
            JObject reply = Sample.Call(insu => insu.Init(As("0002", jo => jo["interfaceinfo"]["HospitalNO"] = "H00000000000")));

            Assert.Equal(-1, (int)reply["errorCode"]);
            Assert.StartsWith("签到异常", (string)reply["errorMessage"]);
            Assert.Contains("H00000000000", (string)reply["errorMessage"]);
        }

        [Fact]
        public void Init_ReturnsTheErrorReply_WhenInterfaceinfoCannotBeRead()
        {
            // CenterURL2 is read as base64 JSON (the prescription test decodes it so); a value
            // that is neither makes Init return -100.
            JObject reply = Sample.Call(insu => insu.Init(As("0003", jo => jo["interfaceinfo"]["CenterURL2"] = "not base64 json")));

            Assert.Equal(-100, (int)reply["errorCode"]);
        }

        [Fact]
        public void AgentFunBasicData_SkipsTheSignIn()
        {
            string reply = Sample.Run(insu =>
            {
                // Closes the dialogs BasicData opens, so AgentFun returns.
                Sample.CloseDialogsSoon();
                return insu.AgentFun(As("0004", jo => jo["businessType"] = "BasicData"));
            });
            Assert.Equal("", reply);
            // After BasicData, signno holds "ABC123" and no sign-in happened, so the later Init
            // for the same operator still signs in.
            Assert.Equal("ABC123", Global.curEvt.signno);

            JObject init = Sample.Call(insu => insu.Init(As("0004")));
            Assert.Equal("签到成功", (string)init["errorMessage"]);
        }
    }
}
