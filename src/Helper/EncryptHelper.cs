using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SM2Crypto.Lib;
using DordaVik.Variables;

namespace DordaVik.Helper
{
    /// <summary>
    /// 移动支付报文加解密：SM4 加密业务数据、SM3withSM2 签名，密钥取 interfaceinfo.CenterURL2 中的 mobilePay*
    /// </summary>
    public class EncryptHelper
    {
        /// <summary>
        /// 明文业务数据（JSON）→ 请求报文 {appId, version, encType, signType, timestamp, encData, signData}
        /// </summary>
        public string encrypt(string data)
        {
            BranchBusinessInfo mp = Global.inf.MobilePay;
            JObject joData = JObject.Parse(data);
            JObject head = new JObject();
            head.Add("appId", mp.appid);
            head.Add("version", "1.0.0");
            head.Add("encType", "SM4");
            head.Add("signType", "SM2");
            head.Add("timestamp", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString());
            JObject joSign = (JObject)head.DeepClone();
            joSign.Add("data", joData);
            head.Add("encData", SMUtil.encrypt(JsonConvert.SerializeObject(joData, Formatting.None), mp.appid, mp.secretKey));
            head.Add("signData", SMUtil.sign(joSign, mp.secretKey, mp.privateKey));
            return head.ToString();
        }

        /// <summary>
        /// 应答报文 → 解密后的业务数据（JSON）
        /// </summary>
        public string decrypt(string response)
        {
            BranchBusinessInfo mp = Global.inf.MobilePay;
            return SMUtil.decrypt(JsonHelper.getDestValue(JObject.Parse(response), "encData"), mp.appid, mp.secretKey);
        }
    }
}
