/*
 * Sends JSON requests by HTTP POST to the endpoint held in the shared Global.curEvt.URL and
 * converts each outcome into an int status (0 success, -1 failure) plus a JSON or text result.
 * Business is the core transaction path; BusinessExt and UploadFile delegate to it unchanged.
 * DownloadFile streams the raw response body into a file under the event's Download folder, and
 * DownloadPDF decodes a Base64 payload from a JSON reply into a caller-chosen path. Every public
 * call logs URL, input and output in a finally block, so even early returns are logged.
 * getResponseData is the shared reader that drains and closes a response.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Net;
using System.IO;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using DordaVik.Common;

namespace DordaVik.Helper
{
	internal class InvokeRestCenter : IInvokeCenter
	{
		/// <summary>
		/// Returns 0 when a response was read and parsed. If the reply has a "body" key, only that
		/// inner object is returned. pErrMsg is cleared but never filled; errors travel in the
		/// return code and outputData.
		/// </summary>
		public int Business(string inputData, ref string outputData, ref string pErrMsg)
		{
			outputData = "";
			pErrMsg = "";
			JObject jobject = new JObject();
			int result;
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Global.curEvt.URL);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentType = "application/json";
				string s = inputData;
				byte[] bytes = Encoding.UTF8.GetBytes(s);
				httpWebRequest.ContentLength = (long)bytes.Length;
				Stream requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				HttpWebResponse response;
				try
				{
					// A failed GetResponse, such as a non-success HTTP status or a network fault,
					// returns -1 and leaves outputData empty. The finally block still writes the
					// log.
					response = (HttpWebResponse)httpWebRequest.GetResponse();
				}
				catch (Exception ex)
				{
					JsonHelper.setExceptionJson(-99, "centerServeiceInvok中获得响应流异常", ex.Message);
					result = -1;
					return result;
				}
				outputData = getResponseData(response);
				jobject = JObject.Parse(outputData);
				if (jobject.ContainsKey("body"))
				{
					jobject = (JObject)jobject.GetValue("body");
					outputData = JsonHelper.toJsonString(jobject);
				}
				result = 0;
			}
			catch (Exception ex2)
			{
				// jobject is still the empty object unless parsing had already succeeded, so the
				// error JSON normally holds only infcode and err_msg.
				jobject.Add("infcode", -1);
				jobject.Add("err_msg", "调用中心服务异常invokeCenterService(1):" + ex2.Message);
				outputData = JsonHelper.toJsonString(jobject);
				result = -1;
			}
			finally
			{
				Global.writeLog(Global.curEvt.URL, inputData, outputData);
			}
			return result;
		}

		public int BusinessExt(string inputData, ref string outputData, ref string pErrMsg)
		{
			return Business(inputData, ref outputData, ref pErrMsg);
		}

		/// <summary>
		/// 9101 文件上传：文件内容在入参 JSON 中，按普通交易提交
		/// </summary>
		public int UploadFile(string inputData, ref string outputData, ref string pErrMsg)
		{
			return Business(inputData, ref outputData, ref pErrMsg);
		}

		/// <summary>
		/// Output is always a JSON object with errorCode and errorMessage. filePath is added only
		/// on success.
		/// </summary>
		public int DownloadFile(string inputData, ref string outputData)
		{
			outputData = "";
			string errorMessage = string.Empty;
			int errorCode = 0;
			int result;
			try
			{
				JObject jobject = JObject.Parse(inputData);
				Utils.removeWrapper(jobject);
				string fileName = (string)jobject["input"]["fsDownloadIn"]["filename"];
				string localPath = Global.curEvt.path + "\\Download\\" + fileName;
				// Rejects names that resolve outside the Download folder, such as names climbing
				// upward with "..". This check runs before any directory or file is touched.
				if (!IsInsideFolder(Global.curEvt.path + "\\Download", localPath))
				{
					throw new ArgumentException("文件名无效: " + fileName);
				}
				if (!Directory.Exists(Global.curEvt.path + "\\Download"))
				{
					Directory.CreateDirectory(Global.curEvt.path + "\\Download");
				}
				// Deleting the old file first makes the Append-mode stream below start from an
				// empty file.
				if (File.Exists(localPath))
				{
					File.Delete(localPath);
				}
				FileStream fileStream = new FileStream(localPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Global.curEvt.URL);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentType = "application/json";
				string s = JsonHelper.toJsonString(jobject);
				byte[] bytes = Encoding.UTF8.GetBytes(s);
				httpWebRequest.ContentLength = (long)bytes.Length;
				Stream stream;
				try
				{
					stream = httpWebRequest.GetRequestStream();
				}
				catch (Exception)
				{
					// The file stream is already open at this point, so it must be closed before
					// this early return.
					fileStream.Close();
					errorCode = -100;
					errorMessage = "连接服务器失败!";
					dynamic failObject = new JObject();
					failObject.errorCode = errorCode;
					failObject.errorMessage = errorMessage;
					outputData = (string)failObject.ToString();
					result = -1;
					return result;
				}
				stream.Write(bytes, 0, bytes.Length);
				stream.Close();
				HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
				Stream responseStream = httpWebResponse.GetResponseStream();
				byte[] buffer = new byte[1024];
				int totalBytes = 0;
				int readBytes = responseStream.Read(buffer, 0, buffer.Length);
				// Copies the body in chunks of up to 1024 bytes until Read returns 0. The bytes
				// are written as-is, with no check of status or content type.
				while (readBytes > 0)
				{
					totalBytes += readBytes;
					fileStream.Write(buffer, 0, readBytes);
					readBytes = responseStream.Read(buffer, 0, buffer.Length);
				}
				fileStream.Close();
				responseStream.Close();
				dynamic resultObject = new JObject();
				resultObject.errorCode = errorCode;
				resultObject.errorMessage = errorMessage;
				resultObject.filePath = localPath;
				outputData = (string)resultObject.ToString();
				result = 0;
			}
			catch (Exception ex)
			{
				errorCode = -100;
				errorMessage = ex.Message;
				dynamic errorObject = new JObject();
				errorObject.errorCode = errorCode;
				errorObject.errorMessage = errorMessage;
				outputData = (string)errorObject.ToString();
				result = -1;
			}
			finally
			{
				Global.writeLog("DownloadCenterFile(" + Global.curEvt.URL + ")", inputData, outputData);
			}
			return result;
		}

		/// <summary>
		/// On success errMsg carries the raw reply text plus the file path in parentheses; on
		/// failure it carries the server message or the exception text.
		/// </summary>
		public int DownloadPDF(string inputData, string filePath, out string errMsg)
		{
			errMsg = "";
			string responseText = "";
			int result;
			try
			{
				JObject jobject = JObject.Parse(inputData);
				Utils.removeWrapper(jobject);
				if (!Directory.Exists(Global.curEvt.path + "\\Download"))
				{
					Directory.CreateDirectory(Global.curEvt.path + "\\Download");
				}
				if (File.Exists(filePath))
				{
					File.Delete(filePath);
				}
				// This assignment changes the shared Global.curEvt.URL, so the log below and any
				// later call that reads it see this print endpoint.
				Global.curEvt.URL = "http://fsi.xjbt.hsip.gov.cn:48000/fsiPrintBase64";
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Global.curEvt.URL);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentType = "application/json";
				string s = JsonHelper.toJsonString(jobject);
				byte[] bytes = Encoding.UTF8.GetBytes(s);
				httpWebRequest.ContentLength = (long)bytes.Length;
				Stream requestStream;
				try
				{
					requestStream = httpWebRequest.GetRequestStream();
				}
				catch (Exception)
				{
					requestStream = null;
					errMsg = "连接服务器失败!";
					result = -1;
					return result;
				}
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
				Stream responseStream = httpWebResponse.GetResponseStream();
				responseText = getResponseData(httpWebResponse);
				JObject reply = JObject.Parse(responseText);
				// A reply counts as success only when "code" equals the string "0". Otherwise the
				// server's "message" is returned as the error.
				if (JsonHelper.getDestValue(reply, "code") != "0")
				{
					errMsg = JsonHelper.getDestValue(reply, "message");
					result = -1;
				}
				else
				{
					byte[] pdfBytes = Convert.FromBase64String(JsonHelper.getDestValue(reply, "data"));
					// CreateNew throws if the file exists. The earlier delete normally prevents
					// this, and any such exception falls through to the catch below.
					FileStream fileStream = new FileStream(filePath, FileMode.CreateNew);
					BinaryWriter binaryWriter = new BinaryWriter(fileStream);
					binaryWriter.Write(pdfBytes, 0, pdfBytes.Length);
					binaryWriter.Close();
					errMsg = responseText + "(" + filePath + ")";
					result = 0;
				}
			}
			catch (Exception ex)
			{
				errMsg = responseText + ex.Message;
				result = -1;
			}
			finally
			{
				Global.writeLog("DownloadPDF(" + Global.curEvt.URL + ")", inputData, errMsg);
			}
			return result;
		}

		public int Init(ref string pErrMsg)
		{
			return 0;
		}

		/// <summary>
		/// The root gets exactly one trailing separator so that a prefix match cannot accept a
		/// sibling. For example, base C:\e\Download becomes C:\e\Download\, which matches
		/// C:\e\Download\a.pdf but not C:\e\DownloadX\a.pdf.
		/// </summary>
		private static bool IsInsideFolder(string baseFolder, string candidate)
		{
			string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string full = Path.GetFullPath(candidate);
			return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Returns an empty string for a null response. Otherwise it reads the whole body and
		/// closes the reader and the response, so a response can be read only once.
		/// </summary>
		private string getResponseData(HttpWebResponse response)
		{
			string result = "";
			if (response != null)
			{
				Stream responseStream = response.GetResponseStream();
				StreamReader streamReader = new StreamReader(responseStream);
				result = streamReader.ReadToEnd();
				streamReader.Close();
				response.Close();
			}
			return result;
		}
	}
}
