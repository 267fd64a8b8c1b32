/*
 * Wraps a card-reader native library and a separate electronic-voucher library through P/Invoke.
 * It turns StringBuilder buffers into strings and native return codes into ints or strings. Each
 * public method shares its name with the private extern it calls, and the argument types decide
 * which overload runs. Errors raised while loading or calling a library are caught and reported as
 * -1. Init, ReadCardBas and NationEcTrans log their inputs and outputs through Global.writeLog in
 * finally blocks; the PIN methods do not log.
 */
using DordaVik.Variables;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DordaVik.Common
{
    /// <summary>
    /// 负责读社保卡的类，调用读卡器用户应用程序
    /// </summary>
    internal class CardReader
    {
        private const  string DllPath = "FastReportFrom.dll";
        /// <summary>
        /// Set only by the two-argument constructor and stays null after the parameterless one; new
        /// StringBuilder(null) in Init then hands the library an empty string.
        /// </summary>
        private string InitInfo;
        private string User;

        /// <summary>
        /// 读卡驱动初始化（调用读卡器的动态库）
        /// </summary>
        /// <param name="pInitInfo">初始化参数</param>
        /// <param name="pUser">医院自定义参数</param>
        /// <returns>大于0：驱动句柄； 否则初始化失败</returns>
        [DllImport("HeaSecReadInfo.dll", EntryPoint = "Init", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int Init(StringBuilder pInitInfo, StringBuilder pUser);

        /// <summary>
        /// 读取卡上信息-基本信息+卡片业务信息（调用读卡器的动态库）
        /// </summary>
        /// <param name="pCardInfo">卡基本信息</param>
        /// <param name="pBusiCardInfo">业务信息</param>
        /// <returns>0：成功；否则：失败</returns>
        [DllImport("HeaSecReadInfo.dll", EntryPoint = "ReadCardBas", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int ReadCardBas(StringBuilder pCardInfo, StringBuilder pBusiCardInfo);

        /// <summary>
        /// 验证个人PIN（调用读卡器的动态库）
        /// </summary>
        /// <param name="pErrorMsg">验证成功：空，否则信息提示</param>
        /// <returns>0：成功，1：未插卡 2：PIN码错误 3：非个人卡，-1：异常</returns>
        [DllImport("HeaSecReadInfo.dll", EntryPoint = "VerifyPIN", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int VerifyPIN(StringBuilder pErrorMsg);

        /// <summary>
        /// 修改个人PIN（调用读卡器的动态库）
        /// </summary>
        /// <param name="pErrorMsg">修改成功：空，否则信息提示</param>
        /// <returns>0：成功，1：未插卡 2：PIN码错误 3：非个人卡，-1：异常</returns>
        [DllImport("HeaSecReadInfo.dll", EntryPoint = "ChangePIN", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int ChangePIN(StringBuilder pErrorMsg);

        /// <summary>
        /// 调用国标代码提供的数据加密传输方法（调用国标代码提供的动态库）
        /// </summary>
        /// <param name="URL">上传URL</param>
        /// <param name="InData">上传的数据</param>
        /// <param name="OutData">诺返回的数据</param>
        /// <returns>大于0成功，小于0则失败, 返回-1表示无法分配内存</returns>
        [DllImport(@"NationECCode.dll", EntryPoint = "NationEcTrans", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr NationEcTrans(StringBuilder strUrl, StringBuilder InData, StringBuilder OutData);


        public CardReader()
        {
            
        }

        /// <summary>
        /// 构造读卡器类实例
        /// </summary>
        /// <param name="InitInfo">初始化参数</param>
        /// <param name="User">用户自定义参数</param>
        public CardReader(string InitInfo, string User)
        {
            this.InitInfo = InitInfo;
            this.User = User;
        }
        /// <summary>
        /// 读卡器初始化
        /// </summary>
        /// <remarks>
        /// 通过调用读卡器的接口函数，初始化与卡的连接
        /// </remarks>
        /// <returns>大于0：驱动句柄； 否则初始化失败</returns>
        public int Init()
        {
            string msg = "";
            // Preset to -1 so the log shows -1 when the native call throws before assigning.
            int result = -1;
            try
            {

                StringBuilder pInitInfo = new StringBuilder(this.InitInfo);
                StringBuilder pUser = new StringBuilder(this.User);
                // Resolves to the extern overload because the arguments are StringBuilders; a
                // value above 0 is the driver handle.
                result = Init(pInitInfo, pUser);
                return result;
            }
            catch (Exception e)
            {
                msg = e.Message;
                return -1;
            }
            finally
            {
                // Runs on both paths after the return value is chosen; msg is empty on success.
                Global.writeLog("初始化", InitInfo + ":" + User, result.ToString() + ":" + msg);
            }
        }

        /// <summary>
        /// 读取卡上信息-基本信息+卡片业务信息
        /// </summary>
        /// <param name="CardInfo">卡基本信息</param>
        /// <param name="BusiCardInfo">业务信息</param>
        /// <returns>0：成功；否则：失败</returns>
        public int ReadCardBas(out string CardInfo,out string BusiCardInfo)
        {
            CardInfo = "";
            BusiCardInfo = "";
            try
            {
                // Capacities of 2048 and 8192 set how much room the marshaller gives the native
                // code for each output.
                StringBuilder pCardInfo = new StringBuilder(2048);
                StringBuilder pBusiCardInfo = new StringBuilder(8192);
                int result =  ReadCardBas(pCardInfo, pBusiCardInfo);
                CardInfo = pCardInfo.ToString();
                BusiCardInfo = pBusiCardInfo.ToString();
                return result;
            }
            catch (Exception e)
            {
                // On failure the message goes into CardInfo while BusiCardInfo stays empty, and
                // both are still logged below.
                CardInfo = "ReadCardBas异常:"+ e.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("读社保卡("+this.InitInfo+")", CardInfo, BusiCardInfo);
            }
        }

        /// <summary>
        /// 验证个人PIN
        /// </summary>
        /// <param name="ErrMsg">验证成功：空，否则信息提示</param>
        /// <returns>0：成功，1：未插卡 2：PIN码错误 3：非个人卡，-1：异常</returns>
        public int VerifyPIN(out string ErrMsg)
        {
            ErrMsg = "";
            try
            {
                // Starts empty with room for 1024 characters of native message text.
                StringBuilder pErrMsg = new StringBuilder(ErrMsg, 1024);
                int result = VerifyPIN(pErrMsg);
                ErrMsg = pErrMsg.ToString();
                return result;
            }
            catch (Exception e)
            {
                ErrMsg = "VerifyPIN:" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 修改个人PIN
        /// </summary>
        /// <param name="outBuff">修改成功：空，否则信息提示</param>
        /// <returns>0：成功，1：未插卡 2：PIN码错误 3：非个人卡，4：取消，不修改 -1：异常</returns>
        public int ChangePIN(out string outBuff)
        {
            outBuff = "";
            try
            {
                StringBuilder pOutBuff = new StringBuilder(outBuff, 1024);
                // The native code, including 4 for a cancelled change, is passed back unchanged.
                int result = ChangePIN(pOutBuff);
                outBuff = pOutBuff.ToString();
                return result;
            }
            catch (Exception e)
            {
                outBuff = "ChangePIN:" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 电子凭证交易
        /// </summary>
        /// <param name="URL">上传URL</param>
        /// <param name="InData">上传的数据</param>
        /// <param name="OutData">诺返回的数据</param>
        /// <returns>大于0成功，小于0则失败, 返回-1表示无法分配内存</returns>
        public string NationEcTrans(string URL, string InData, out string OutData)
        {
            OutData = "";
            try
            {
                StringBuilder pURL = new StringBuilder(URL);
                StringBuilder pData = new StringBuilder(InData);
                // OutData is empty at this point, so the buffer starts blank with 1024 characters
                // of capacity.
                StringBuilder pOutData = new StringBuilder(OutData, 1024);
                // The native result is a pointer to ANSI text, or a negative failure code.
                IntPtr result = NationEcTrans(pURL, pData, pOutData);
                // Read before the result check, so OutData is filled on both success and failure.
                OutData = pOutData.ToString();
                if (result.ToInt64() < 0)
                {
                    // A negative pointer value is returned as decimal text; for example, -1
                    // becomes the string -1.
                    return result.ToInt64().ToString();
                }
                // A zero pointer makes PtrToStringAnsi return null, so a result of 0 comes back as
                // null.
                string strResult = Marshal.PtrToStringAnsi(result);
                return strResult;
            }
            catch (Exception e)
            {
                OutData = "NationEcTrans 异常:"+ e.Message;
                // Matches the text of a native -1, so only OutData tells an exception apart from a
                // native failure.
                return "-1";
            }
            finally
            {
                // Logs the URL, the request and either the output or the exception text on every
                // path.
                Global.writeLog("电子凭证(" + URL + ")", InData, OutData);
            }
        }


    }
}
