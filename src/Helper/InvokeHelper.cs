/*
 * Routes outgoing calls to three kinds of service and turns every answer into a JObject.
 * Insurance-centre trades go through an IInvokeCenter, which getCenter picks per trade and which
 * is initialised before each call. Platform and HIS calls post JSON to the url and authorization
 * of the matching config. Mobile-payment and prescription trades post to a branch base url with
 * the trade number appended. Local exceptions become the -1 error object from
 * JsonHelper.setExceptionJson, so callers inspect the returned JSON rather than catch. All HTTP
 * traffic passes through post, which logs each request and response.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using DordaVik.Common;
using DordaVik.Variables;

namespace DordaVik.Helper
{
    /// <summary>
    /// 服务调用：医保中心（REST/动态库）、医保平台与HIS（INSUConfigure.ini 的 [INSU]/[HIS]）、
    /// 移动支付与处方流转（interfaceinfo.CenterURL2）。返回值均为 JObject，本地失败为 {errorCode, errorMessage}
    /// </summary>
    public class InvokeHelper
    {
        #region 医保中心
        /// <summary>
        /// Serialises the JObject and delegates to the string overload.
        /// </summary>
        public JObject invokeCenterService(string funNO, JObject inParam)
        {
            return invokeCenterService(funNO, inParam.ToString());
        }

        /// <summary>
        /// 调用医保中心交易，inParam 为 JsonHelper.setCenterInpar 组好的报文
        /// </summary>
        public JObject invokeCenterService(string funNO, string inParam)
        {
            string outParam = "", errMsg = "";
            try
            {
                // A new center object is built and initialised on every call; nothing is reused
                // between trades.
                IInvokeCenter center = getCenter(funNO);
                if (center.Init(ref errMsg) != 0)
                {
                    return JsonHelper.setExceptionJson(-1, "invokeCenterService(" + funNO + ")初始化", errMsg);
                }
                // Success is judged by whether outParam came back non-empty. When it is empty,
                // errMsg is reported, or a fixed no-response message if errMsg is also empty.
                center.Business(inParam, ref outParam, ref errMsg);
                if (string.IsNullOrEmpty(outParam))
                {
                    return JsonHelper.setExceptionJson(-1, "invokeCenterService(" + funNO + ")", errMsg == "" ? "医保中心无响应" : errMsg);
                }
                // Output that is not valid JSON throws here, and the catch turns it into the -1
                // error object.
                return JObject.Parse(outParam);
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "invokeCenterService(" + funNO + ")", ex.Message);
            }
        }

        /// <summary>
        /// 下载中心文件（9102），返回 {errorCode, errorMessage, filePath}
        /// </summary>
        public JObject DownloadCenterFile(string inParam)
        {
            string outParam = "", errMsg = "";
            try
            {
                IInvokeCenter center = getCenter("9102");
                if (center.Init(ref errMsg) != 0)
                {
                    return JsonHelper.setExceptionJson(-1, "DownloadCenterFile初始化", errMsg);
                }
                // The file download's outParam is parsed as JSON too; a parse failure lands in the
                // catch like any other error.
                center.DownloadFile(inParam, ref outParam);
                return JObject.Parse(outParam);
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "DownloadCenterFile", ex.Message);
            }
        }

        /// <summary>
        /// [YB] mode 为 3000（Http/Https）时按交易的 TradeAttribute.Mode 调用，其余（默认 1000 Webservice）经医保动态库；
        /// 中心地址取 interfaceinfo.CenterURL
        /// </summary>
        private static IInvokeCenter getCenter(string funNO)
        {
            // The trade's own mode decides only when the extension's centerMode is "3000". With
            // centerMode "1000", for example, every trade gets InvokeDllCenter whatever its funNO.
            // Any mode other than DLL gets the REST implementation.
            ModeEnum mode = Global.curEvt.ext.centerMode == "3000" ? TradeEnum.DEFAULT.GetByCode(funNO).GetMode() : ModeEnum.DLL;
            // Writes the centre URL into the shared Global.curEvt before either implementation is
            // constructed.
            Global.curEvt.URL = Global.inf.centerURL;
            if (mode == ModeEnum.DLL)
                return new InvokeDllCenter();
            return new InvokeRestCenter();
        }
        #endregion

        #region 医保平台与HIS
        public JObject invokeInsuService(string inParam, string businessName)
        {
            return invokeService(Global.insuConfig, inParam, businessName);
        }

        public JObject invokeHISService(string inParam, string businessName)
        {
            return invokeService(Global.hisConfig, inParam, businessName);
        }

        /// <summary>
        /// Uses the same endpoint as invokeInsuService. fromType serves only as the name in the log
        /// and in error messages.
        /// </summary>
        public JObject invokeIrisService(string inParam, string fromType)
        {
            return invokeService(Global.insuConfig, inParam, fromType);
        }

        private static JObject invokeService(IrisConfigue config, string inParam, string businessName)
        {
            try
            {
                // businessName only reaches post's log line and the error message; it is not sent
                // to the service.
                return JObject.Parse(post(config.url, inParam, config.authorization, businessName));
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, businessName, ex.Message);
            }
        }
        #endregion

        #region 移动支付与处方流转
        /// <summary>
        /// 移动支付交易，inParam 为 EncryptHelper.encrypt 后的报文
        /// </summary>
        public JObject invokeMPService(string funNO, string inParam)
        {
            return invokeBranchService(Global.inf.MobilePay, funNO, inParam);
        }

        /// <summary>
        /// 处方流转交易，inParam 为 JsonHelper.setCenterInparPresCirNew 组好的报文
        /// </summary>
        public JObject invokeCenterServicePresCir(string funNO, string inParam)
        {
            return invokeBranchService(Global.inf.PresCir, funNO, inParam);
        }

        private static JObject invokeBranchService(BranchBusinessInfo branch, string funNO, string inParam)
        {
            try
            {
                // TrimEnd('/') prevents a double slash: a base ending ".../api/" and trade 9001
                // give ".../api/9001". No authorization header is sent for branch calls.
                return JObject.Parse(post(branch.url.TrimEnd('/') + "/" + funNO, inParam, null, funNO));
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, funNO, ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// POST JSON，返回响应文本；HTTP 错误时返回服务给出的响应体
        /// </summary>
        private static string post(string url, string body, string authorization, string businessName)
        {
            string outParam = "";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json;charset=utf-8";
                if (!string.IsNullOrEmpty(authorization))
                {
                    request.Headers[HttpRequestHeader.Authorization] = authorization;
                }
                // ContentLength comes from the UTF-8 byte count, not the string length, so
                // multibyte characters are counted correctly.
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                request.ContentLength = bytes.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    response = (HttpWebResponse)ex.Response;
                }
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    outParam = reader.ReadToEnd();
                }
                response.Close();
                return outParam;
            }
            finally
            {
                // Logs every attempt, failures included, with whatever outParam holds; it is empty
                // if the call failed before the body was read.
                Global.writeLog(businessName + "(" + url + ")", body, outParam);
            }
        }
    }
}
