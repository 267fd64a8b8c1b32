/*
 * Wraps a native library behind IInvokeCenter, passing JSON strings into it and returning its text
 * output through ref parameters. Init opens the library, and DownloadFile sends its request
 * through Business before wrapping the result in its own JSON. Every public method reports failure
 * by returning -1, catches exceptions into an error message, and writes a log entry in its finally
 * block, so callers get a status code rather than an exception. Shared settings such as paths,
 * URLs and identifiers come from the static Global.inf and Global.curEvt objects.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Entity;
using DordaVik.Variables;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DordaVik.Helper
{
    class InvokeDllCenter : IInvokeCenter
    {
        /// <summary>
        /// Native initializer. It fills pErrMsg with the library's message and returns its status
        /// code, which the managed Init overload passes through unchanged.
        /// </summary>
        [DllImport("SiInterface_hsf.dll",
           EntryPoint = "INIT",
           CharSet = CharSet.Ansi,
           CallingConvention = CallingConvention.StdCall)]
        private static extern Int32 Init(StringBuilder pErrMsg);


        /// <summary>
        /// Native business call. The caller must pass outputData as a preallocated buffer, and the
        /// library writes its reply text into it.
        /// </summary>
        [DllImport("SiInterface_hsf.dll",
           EntryPoint = "BUSINESS_HANDLE",
           CharSet = CharSet.Ansi,
           CallingConvention = CallingConvention.StdCall)]
        private static extern Int32 BusinessHandle(
                            //入参
                            string inputData,
                            //出参
                            StringBuilder outputData);


        //医保动态库通用业务函数
        public Int32 Business(string inputData, ref string outputData, ref string pErrMsg)
        {
            pErrMsg = "";
            outputData = "";
            try
            {
                //替换特殊字符
                inputData = inputData.Replace("\n", "").Replace("\t", "").Replace("\r", "");

                // The capacity of 40960 characters sets the size of the buffer that is marshaled
                // to the native call for its reply.
                StringBuilder outputstr = new StringBuilder(40960);
                // Tab, carriage-return and newline characters have already been removed from
                // inputData at this point, so any of them inside JSON string values are lost as
                // well.
                Int32 result = BusinessHandle(inputData, outputstr);
                outputData = outputstr.ToString();
                return result;


            }
            catch (System.Exception ex)
            {
                pErrMsg = "invokeByDLL.BusinessHandle 异常:" + ex.Message;
                return -1;
            }
            finally
            {
                // The log runs whether the call succeeds or throws, and it records the stripped
                // input rather than the caller's original text.
                Global.writeLog("invokeByDLL.BusinessHandle医保动态库通用业务函数", inputData, outputData);
            }
        }

        //医保动态库通用业务函数
        public Int32 BusinessExt(string inputData, ref string outputData, ref string pErrMsg)
        {
            pErrMsg = "";
            outputData = "";
            try
            {

                StringBuilder errMessage = new StringBuilder(4096);
                StringBuilder outputstr = new StringBuilder(40960);

                StringBuilder pcHospitalNO = new StringBuilder(Global.inf.hospitalNO);

                StringBuilder pcCreditID = new StringBuilder(Global.inf.CreditID);
                StringBuilder pcBusinessID = new StringBuilder(Global.inf.BusinessID);

                StringBuilder inputstr = new StringBuilder(inputData);

                Int32 result=0;
                if (result != 0)
                {
                    outputData = outputstr.ToString();
                    pErrMsg = errMessage.ToString();
                    return -1;

                }
                outputData = outputstr.ToString();
                return 0;


            }
            catch (System.Exception ex)
            {
                pErrMsg = "invokeInitByDLL.BusinessHandle 异常:" + ex.Message;
                return -1;
            }
            finally
            {
                // Logs the credit and business identifiers from Global.inf next to each call.
                Global.writeLog("CreditID12", Global.inf.CreditID, Global.inf.BusinessID);
                Global.writeLog("invokeInitByDLL.BusinessHandleW医保动态库通用业务函数", inputData, outputData);
            }
        }



        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="outputData"></param>
        /// <returns></returns>
        public Int32 DownloadFile(string inputData, ref string outputData)
        {
            outputData = "";
            string pErrMsg = string.Empty;
            Int32 returnValue = 0;
            try
            {
                //下载文件
                JObject inputjson = JObject.Parse(inputData);
                // Throws if input.fsDownloadIn.filename is missing or the input is not valid JSON,
                // and the catch block turns that into a -100 error object.
                string fileName = (string)inputjson["input"]["fsDownloadIn"]["filename"];
                string filePath = Global.curEvt.path + "\\YBDLOAD\\" + fileName;

                // Example: the filename "..\x.txt" resolves to a path beside YBDLOAD rather than
                // inside it, so the check fails and the download is rejected before any directory
                // or file is touched.
                if (!IsInsideFolder(Global.curEvt.path + "\\YBDLOAD", filePath))
                {
                    throw new ArgumentException("下载文件名无效:" + fileName);
                }

                if (!Directory.Exists(Global.curEvt.path + "\\YBDLOAD"))
                {
                    DirectoryInfo directoryInfo = Directory.CreateDirectory(Global.curEvt.path + "\\YBDLOAD");
                }

                // Any earlier copy is deleted before the call, so a file that exists after success
                // comes from this download.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                Int32 iLogServer = Business(inputData, ref outputData, ref pErrMsg);
                Global.writeLog("DLL下载文件返回:[" + iLogServer.ToString() + "]", inputData, outputData);
                // On a zero status the JSON carries errorCode 0 and the target filePath.
                // errorMessage stays empty here because Business sets pErrMsg only in its
                // exception path, which returns -1.
                if (iLogServer == 0)
                {
                    dynamic outData = new JObject();
                    outData.errorCode = returnValue;
                    outData.errorMessage = pErrMsg;
                    outData.filePath = filePath;

                    outputData = Convert.ToString(outData.ToString());
                }
                else
                {
                    // On failure the JSON reports -100, but the method itself returns -1.
                    returnValue = -100;
                    dynamic outData = new JObject();
                    outData.errorCode = returnValue;
                    outData.errorMessage = pErrMsg;

                    outputData = Convert.ToString(outData.ToString());
                    return -1;

                }

            }
            catch (Exception ex)
            {
                returnValue = -100;
                pErrMsg = ex.Message;

                dynamic outData = new JObject();
                outData.errorCode = returnValue;
                outData.errorMessage = pErrMsg;

                outputData = Convert.ToString(outData.ToString());
                return -1;
            }
            finally
            {
                Global.writeLog("DownloadCenterFile(" + Global.curEvt.URL + ")", inputData, outputData);
            }
            // This is reached only on the success path, since every failure branch returns -1
            // earlier.
            return 0;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // Adding a trailing separator stops a sibling folder such as "YBDLOAD2" from passing
            // the prefix test. GetFullPath collapses ".." segments before the comparison, which
            // ignores case.
            string baseFull = Path.GetFullPath(folder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="pErrMsg"></param>
        /// <returns></returns>
        public Int32 Init(ref string pErrMsg)
        {
            // Starts at -1 so the finally log shows -1 if the native call throws before assigning
            // it.
            Int32 res = -1;
            pErrMsg = "";
            JObject outData = new JObject();
            try
            {
                StringBuilder errMessage = new StringBuilder(40960);
                // Resolves to the native extern because the argument is a StringBuilder, not a
                // string.
                res = Init(errMessage);
                pErrMsg = errMessage.ToString();
                Global.writeLog("DLL返回:" + pErrMsg);
                return res;
            }
            catch (System.Exception ex)
            {
                pErrMsg = "invokeInitByDLL.Init 异常:" + ex.Message;
                return -1;
            }
            finally
            {

                // Logs the center URL, the identifiers and the status followed by the message, on
                // both success and failure.
                Global.writeLog("InvokeInitByDLL(" + Global.inf.centerURL + ")", Global.inf.CreditID + ":" + Global.inf.BusinessID, res.ToString() + pErrMsg);
            }
        }

        //医保动态库通用业务函数
        public Int32 UploadFile(string inputData, ref string outputData, ref string pErrMsg)
        {
            pErrMsg = "";
            outputData = "";
            JObject outData = new JObject();
            try
            {
                //替换特殊字符
                inputData = inputData.Replace("\n", "").Replace("\t", "").Replace("\r", "");

                StringBuilder errMessage = new StringBuilder(4096);
                StringBuilder outputstr = new StringBuilder(40960);

                Int32 result=0;
                if (result != 0)
                {
                    outputData = outputstr.ToString();
                    pErrMsg = errMessage.ToString();
                    return -1;
                }
                outputData = outputstr.ToString();
                return 0;


            }
            catch (System.Exception ex)
            {
                pErrMsg = "invokeUploadFileByDLL.UploadFile 异常:" + ex.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("invokeUploadFileByDLL.UploadFile医保动态库上传业务函数", inputData, outputData);
            }
        }
    }
}
