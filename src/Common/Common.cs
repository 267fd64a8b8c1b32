/*
 * Groups small helpers: Unix timestamps, 1-based field lookup in delimited strings, zip
 * extraction, HMAC-SHA1 and SHA-256 digests, and wrappers over the native HaErBinEncrypt.dll for
 * signing, SM4 encryption and decryption, and SM3 hashing. Each native wrapper turns its string
 * inputs and the class's constant keys into UTF-8 bytes, calls the export, and reads the returned
 * pointer back as an ANSI string. Errors come back in-band: ExtractFile returns -1 with a message
 * in its out parameter, and the native wrappers return message text where a result would be.
 */
using System;
using System.Linq;
using System.Text;


using System.Data;
using System.IO;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using DordaVik.Common;
using System.Runtime.InteropServices;
using System.IO.Compression;

namespace DordaVik.Common
{
    public static class TimeStamp
    {

        //获取时间戳（毫秒级）
        public static Int64 get13()
        {
            // Converts local time to UTC before subtracting the epoch, and the cast truncates
            // fractions, so 1.7 ms past a tick yields 1.
            TimeSpan cha = (DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1));
            Int64 t = (Int64)cha.TotalMilliseconds;

            return t;
        }


        //获取时间戳（秒级）
        public static Int64 get10()
        {
            // Same arithmetic in seconds; truncation means 59.9 elapsed seconds give 59.
            TimeSpan cha = (DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1));
            Int64 t = (Int64)cha.TotalSeconds;
            return t;
        }
    }

    public class tools
    {


        /// <summary>
        /// pos is 1-based: for "a|b|c" and pos 2 the result is "b". StringSplitOptions.None keeps
        /// empty fields, so "a||c" at pos 2 gives "". A pos of 0 or past the field count throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string getDestPosStrBySpliter(string source, int pos, string spliter = "|")
        {

            string[] arr = source.Split(new string[] { spliter }, StringSplitOptions.None);
            return arr[pos - 1];

        }

        /// <summary>
        /// 把zip文件解压到指定目录中，恢复数据
        /// </summary>
        /// <param name="sourcePath">zip文件名称</param>
        /// <param name="destPath">文件目录</param>
        /// <param name="error">输入接受错误信息</param>
        /// <returns></returns>
        public static int ExtractFile(string sourcePath, string destPath, out string error)
        {
            // Assigned first so the out parameter carries an empty message on the success path.
            error = "";

            try
            {
                // A missing archive gets its own message and -1 instead of reaching the extraction
                // call.
                if (!System.IO.File.Exists(sourcePath))
                {
                    error = "原始文件不存在";
                    return -1;
                }

                // 提取文件
                ZipFile.ExtractToDirectory(sourcePath, destPath);

                // Both branches use 0 for success and -1 for failure, so callers test the return
                // code and read error only on -1.
                return 0;
            }
            catch (System.Exception e)
            {
                error = "提取文件异常：" + e.Message;
                return -1;
            }
        }

    }

    class Encrypt
    {
        /// <summary>
        /// UTF-8 key and text; the 20-byte SHA-1 HMAC becomes a 28-character base64 string.
        /// </summary>
        public static string ToBase64hmac(string strText, string strKey)
        {
            var Hmac = new HMACSHA1(Encoding.UTF8.GetBytes(strKey));

            var Hash = Hmac.ComputeHash(Encoding.UTF8.GetBytes(strText));

            return Convert.ToBase64String(Hash);

        }

        /// <summary>
        /// HMAC加密方法
        /// </summary>
        static public string HMACSHA1Text(string EncryptText, string EncryptKey)
        {
            string stringToSign = EncryptText;
            string accessKeySecret = EncryptKey;
            // ASCIIEncoding turns non-ASCII characters into '?', so results match ToBase64hmac
            // only when key and text are pure ASCII.
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] keyByte = encoding.GetBytes(accessKeySecret);
            HMACSHA1 hmacsha1 = new HMACSHA1(keyByte);

            byte[] dataBytes = encoding.GetBytes(stringToSign);
            byte[] hashBytes = hmacsha1.ComputeHash(dataBytes);
            return Convert.ToBase64String(hashBytes);

        }

        /// <summary>
        /// HMAC加密方法
        /// </summary>
        static public string HMACSHA1Text2(string EncryptText, string EncryptKey)
        {

            // Setting Key after construction gives the same digest as passing it to the
            // constructor, so this equals ToBase64hmac.
            HMACSHA1 mac = new HMACSHA1();
            mac.Key = System.Text.Encoding.UTF8.GetBytes(EncryptKey);
            byte[] data = System.Text.Encoding.UTF8.GetBytes(EncryptText);
            byte[] result = mac.ComputeHash(data);
            return Convert.ToBase64String(result);

        }

        /// <summary>
        /// SHA256加密方法
        /// </summary>
        static public string SHA256EncryptStr(string data)
        {
            byte[] stream = Encoding.UTF8.GetBytes(data);
            byte[] hashedBytes;
            SHA256 sha256 = SHA256.Create();
            hashedBytes = sha256.ComputeHash(stream);

            StringBuilder EncryptedPassword = new StringBuilder();

            // Each byte becomes two lowercase hex digits, giving 64 characters for the 32-byte
            // digest.
            for (int i = 0; i < hashedBytes.Length; i++)
            {
                EncryptedPassword.Append(hashedBytes[i].ToString("x2"));
            }

            return EncryptedPassword.ToString();
        }
    }


    /// <summary>
    /// Every instance method uses the two constant keys below; no state is kept between calls.
    /// </summary>
    class HaErBinEncrypt
    {
        const string sm2key = "YOUR_SM2_KEY";
        const string sm4key = "YOUR_SM4_KEY";

        /// <summary>
        /// Byte arrays are marshalled as pointers to their data; string results come back as
        /// pointers that are read with PtrToStringAnsi.
        /// </summary>
        [DllImport("HaErBinEncrypt.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern int Signature(byte[] userid, byte[] sm2key, byte[] sm4key, byte[] plain, byte[] type, ref IntPtr pSignature, ref IntPtr pCipher);

        [DllImport("HaErBinEncrypt.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern IntPtr EncryptBySM4(byte[] sm4key, byte[] plain);

        [DllImport("HaErBinEncrypt.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern IntPtr DecryptBySM4_ECB(byte[] sm4key, byte[] pCipher);


        [DllImport("HaErBinEncrypt.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        private static extern IntPtr EncryptBySM3HASH(byte[] plain);

        public string Signature(string plain, ref string cipher)
        {
            byte[] userid = Encoding.UTF8.GetBytes("");
            byte[] m2Key = Encoding.UTF8.GetBytes(sm2key);
            byte[] m4Key = Encoding.UTF8.GetBytes(sm4key);
            byte[] plainBytes = Encoding.UTF8.GetBytes(plain);
            // Passed to the native call as the signature type argument.
            byte[] signatureType = Encoding.UTF8.GetBytes("asn1");

            //签名
            byte[] sign = new byte[1024 * 10];

            try
            {
                IntPtr pSignature = IntPtr.Zero; //签名串
                IntPtr pCipher = IntPtr.Zero;    //加密字符串
                // The native call fills both pointers; PtrToStringAnsi yields null for a zero
                // pointer, so cipher and the return value can be null.
                int result = Signature(userid, m2Key, m4Key, plainBytes, signatureType, ref pSignature, ref pCipher);
                cipher = Marshal.PtrToStringAnsi(pCipher);

                return Marshal.PtrToStringAnsi(pSignature);
            }
            catch (Exception exc)
            {
                // Catches marshalling or load failures such as a missing DLL or entry point;
                // cipher then keeps the value the caller passed in.
                return "签名异常：" + exc.Message;
            }


        }

        public string Encrypt(string plain)
        {

            byte[] m4Key = Encoding.UTF8.GetBytes(sm4key);
        
            byte[] plainBytes = Encoding.UTF8.GetBytes(plain);       
            IntPtr result = IntPtr.Zero;
            try
            {
                // The SM4 key and plaintext go in as UTF-8 bytes; the ciphertext is read back as
                // ANSI text.
                result = EncryptBySM4(m4Key, plainBytes);


                return Marshal.PtrToStringAnsi(result);
            }
            catch (Exception exc)
            {
                return "解密异常：" + exc.Message;
            }
        }

        public string Decrypt(string cipher)
        {

            byte[] m4Key = Encoding.UTF8.GetBytes(sm4key);
          
            // The ciphertext string is sent as its UTF-8 bytes to the ECB-mode export.
            byte[] plainBytes = Encoding.UTF8.GetBytes(cipher);
          
            IntPtr result = IntPtr.Zero;
            try
            {
                result = DecryptBySM4_ECB(m4Key, plainBytes);


                return Marshal.PtrToStringAnsi(result);
            }
            catch (Exception exc)
            {
                return "解密异常：" + exc.Message;
            }
        }

        public static string EncryptBySM3HASH(string plain)
        {
            byte[] plainBytes = Encoding.UTF8.GetBytes(plain);
            IntPtr result = IntPtr.Zero;
            try
            {
                // The argument is byte[], so overload resolution calls the extern, not this string
                // method.
                result = EncryptBySM3HASH(plainBytes);

                return Marshal.PtrToStringAnsi(result);
            }
            catch (Exception exc)
            {
                return "解密异常：" + exc.Message;
            }
        }

    }
}
