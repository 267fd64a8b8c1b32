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
            return JsonHelper.setSignedInpar(JObject.Parse(data), Global.inf.MobilePay, out string timestamp);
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
