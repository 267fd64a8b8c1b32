/*
 * Derives an SM4 key from an app id and secret to turn text into uppercase hex ciphertext and
 * back, and signs or checks JSON objects with SM2 over a text built by SignUtil.getSignText.
 * Encrypt and decrypt repeat the same key derivation, so both sides need the same appId and
 * appSecret. Signing and verifying both use the sign text, the appSecret bytes and a Base64 key.
 * The string overloads only parse JSON first.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Utilities.Encoders;
using System;
using System.Text;

namespace SM2Crypto.Lib
{
    class SMUtil
    {
        /// <summary>
        /// SM4加密
        /// </summary>
        public static string encrypt(string data, string appId, string appSecret)
        {
            // The first 16 characters of appId are the key for encrypting appSecret; an appId
            // shorter than 16 characters makes Substring throw.
            byte[] appIdReciver = EasyGmUtils.sm4Encrypt(Encoding.UTF8.GetBytes(appId.Substring(0, 16)), Encoding.UTF8.GetBytes(appSecret));
            // The working key is the first 16 uppercase hex characters of that ciphertext, taken
            // as 16 ASCII bytes, so it carries only 8 bytes of the ciphertext.
            byte[] realKeyUtf8 = Encoding.UTF8.GetBytes(Hex.ToHexString(appIdReciver).ToUpper().Substring(0, 16));
            // The result is uppercase hex, which is the form decrypt takes back through
            // Hex.Decode.
            return Hex.ToHexString(EasyGmUtils.sm4Encrypt(realKeyUtf8, Encoding.UTF8.GetBytes(data))).ToUpper();
        }

        /// <summary>
        /// SM4解密
        /// </summary>
        public static string decrypt(string data, string appId, string appSecret)
        {
            byte[] appIdReciver = EasyGmUtils.sm4Encrypt(Encoding.UTF8.GetBytes(appId.Substring(0, 16)), Encoding.UTF8.GetBytes(appSecret));
            byte[] realKeyUtf8 = Encoding.UTF8.GetBytes(Hex.ToHexString(appIdReciver).ToUpper().Substring(0, 16));
            // Without the same appId and appSecret, the derived key differs and the data cannot be
            // decrypted back.
            return Encoding.UTF8.GetString(EasyGmUtils.sm4Decrypt(realKeyUtf8, Hex.Decode(data)));
        }

        /// <summary>
        /// SM2签名
        /// </summary>
        public static string sign(JObject jsonObject, string appSecret, string privateKey)
        {
            // appSecret goes into getSignText and is also passed on its own as the second
            // argument, so verify must use the same secret.
            byte[] signData = Encoding.UTF8.GetBytes(SignUtil.getSignText(jsonObject, appSecret));
            byte[] append = Encoding.UTF8.GetBytes(appSecret);
            byte[] privKeyFormat = Base64.Decode(privateKey);
            return Base64.ToBase64String(EasyGmUtils.signSm3WithSm2(signData, append, privKeyFormat));
        }

        /// <summary>
        /// SM2验签
        /// </summary>
        public static bool verify(JObject jsonObject, string appSecret, string publicKey, string responseSign)
        {
            byte[] signData = Encoding.UTF8.GetBytes(SignUtil.getSignText(jsonObject, appSecret));
            byte[] append = Encoding.UTF8.GetBytes(appSecret);
            byte[] pubKeyFormat = Base64.Decode(publicKey);
            byte[] responseSignFormat = Base64.Decode(responseSign);
            // The signature and public key both arrive as Base64, the same form sign returns.
            return EasyGmUtils.verifySm3WithSm2(signData, append, responseSignFormat, pubKeyFormat);
        }

        /// <summary>
        /// SM2签名
        /// </summary>
        public static string sign(string jsonString, string appSecret, string privateKey)
        {
            // JObject.Parse throws if the string is not valid JSON or is not a JSON object.
            JObject jsonObject = JObject.Parse(jsonString);
            byte[] signData = Encoding.UTF8.GetBytes(SignUtil.getSignText(jsonObject, appSecret));
            byte[] append = Encoding.UTF8.GetBytes(appSecret);
            byte[] privKeyFormat = Base64.Decode(privateKey);
            return Base64.ToBase64String(EasyGmUtils.signSm3WithSm2(signData, append, privKeyFormat));
        }

        /// <summary>
        /// SM2验签
        /// </summary>
        public static bool verify(string jsonString, string appSecret, string publicKey, string responseSign)
        {
            JObject jsonObject = JObject.Parse(jsonString);
            byte[] signData = Encoding.UTF8.GetBytes(SignUtil.getSignText(jsonObject, appSecret));
            byte[] append = Encoding.UTF8.GetBytes(appSecret);
            byte[] pubKeyFormat = Base64.Decode(publicKey);
            byte[] responseSignFormat = Base64.Decode(responseSign);
            return EasyGmUtils.verifySm3WithSm2(signData, append, responseSignFormat, pubKeyFormat);
        }
    }
}
