/*
 * Records and reads electronic prescription data through the shared invoker. The write methods
 * copy fields from request and reply JSON and add hospital, interface and admission keys from
 * Global. They wrap the result with JsonHelper.setIrisInpar under a transaction code and let
 * JsonHelper.parseIrisRtnValue decide success. They return 0 with the serialized reply, or -1 with
 * an error text, and catch exceptions. The three query methods instead build SQL text, send it as
 * sqlStr under their own code and return a part of the reply's result object, with no catch.
 * Values come from Global.inf, Global.pat and Global.user, which must be set before these methods
 * run.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        #region 变量
        /// <summary>
        /// One InvokeHelper serves every method here; each call passes the full request text and a
        /// descriptive label as the second argument.
        /// </summary>
        private InvokeHelper invoker = new InvokeHelper();

        #endregion
        #region 电子处方
        #region 服务

        #region 插入电子处方医保电子签名信息
        /// <summary>
        /// 插入电子处方医保电子签名信息
        /// </summary>
        /// <param name="joInput"></param>
        /// <param name="joOutput"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int InsertElectronicSignature(JObject joInput, JObject joOutput, out string outParam)
        {
            //set inpar
            JObject part = new JObject();
            // Set only by parseIrisRtnValue; if an exception is thrown first, the catch reports
            // ex.Message instead.
            string errMsg = "";
            try
            {
                // JObject.Add throws on a repeated key, and the catch turns that into -1, so each
                // key name in part must appear once.
                part.Add("Hospital_Dr", Global.inf.hospitalDr);
                part.Add("Interface_Dr", Global.inf.interfaceDr);
                // getDestValue copies a camelCase field from joInput into the PascalCase key
                // stored here; joOutput supplies the reply-side fields further down.
                part.Add("MdtrtID", JsonHelper.getDestValue(joInput, "mdtrtID"));
                part.Add("Adm_Dr", Global.pat.adm_Dr);
                part.Add("FixmedinsCode", JsonHelper.getDestValue(joInput, "fixmedinsCode"));
                part.Add("HospRxno", JsonHelper.getDestValue(joInput, "hospRxno"));
                part.Add("IptOtpNo", JsonHelper.getDestValue(joInput, "iptOtpNo"));
                part.Add("OriginalValue", JsonHelper.getDestValue(joInput, "originalValue"));
                part.Add("OriginalRxFile", JsonHelper.getDestValue(joInput, "originalRxFile"));
                part.Add("Extras", JsonHelper.getDestValue(joInput, "extras"));
                // Local time in 24-hour form, so a quarter past three in the afternoon is written
                // 15:15:00, not 03:15:00.
                part.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                //获取返回值信息并插入
                part.Add("RxFile", JsonHelper.getDestValue(joOutput, "rxFile"));
                // SignDigest, SignCertSn and SignCertDn come from the reply and are stored with
                // the RxFile read just above.
                part.Add("SignDigest", JsonHelper.getDestValue(joOutput, "signDigest"));
                part.Add("SignCertSn", JsonHelper.getDestValue(joOutput, "signCertSn"));
                part.Add("SignCertDn", JsonHelper.getDestValue(joOutput, "signCertDn"));
                // The writer is recorded by user name here, while cancelPresCirUpload and
                // UpdatePresCirUpload send Global.user.ID.
                part.Add("UpdateUserID", Global.user.name);
                string code = "09010097";
                // setIrisInpar combines the code and part into the request object; its string form
                // is what invokeInsuService receives.
                string args = JsonHelper.setIrisInpar(code, part).ToString();
                JObject joRtn = invoker.invokeInsuService(args, "插入电子处方医保电子签名信息")
                        ;
                // A nonzero result from parseIrisRtnValue is a service-side failure: errMsg
                // becomes the out text and the reply itself is dropped.
                if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }
                // On success the caller gets the whole reply serialized, not a single data field,
                // and must parse it again to read values.
                outParam = joRtn.ToString();
                return 0;
            }
            catch (System.Exception ex)
            {
                // Failures in building the request, in the call or in parsing are all reported the
                // same way, prefixed with this operation's name.
                outParam = "医保平台插入电子处方医保电子签名信息：" + ex.Message;
                return -1;
            }
        }
        #endregion

        #region 插入电子处方上传信息
        /// <summary>
        /// 插入电子处方上传信息
        /// </summary>
        /// <param name="joInput"></param>
        /// <param name="joOutput"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int InsertUploadRecord(JObject joInput, JObject joOutput, out string outParam)
        {
            //set inpar
            JObject part = new JObject();
            string errMsg = "";

            try
            {
                part.Add("Hospital_Dr", Global.inf.hospitalDr);
                part.Add("Interface_Dr", Global.inf.interfaceDr);
                part.Add("MdtrtID", JsonHelper.getDestValue(joInput, "mdtrtID"));
                part.Add("Adm_Dr", Global.pat.adm_Dr);
                // Unlike the signature insert, this record holds HiRxno, RxTraceCode and the
                // patient, institution and pharmacist details, and RxFile and SignDigest are read
                // from joInput.
                part.Add("HiRxno", JsonHelper.getDestValue(joInput, "hiRxno"));
                part.Add("RxTraceCode", JsonHelper.getDestValue(joInput, "rxTraceCode"));
                part.Add("PatnName", JsonHelper.getDestValue(joInput, "patnName"));
                part.Add("PsnCertType", JsonHelper.getDestValue(joInput, "psnCertType"));
                part.Add("Certno", JsonHelper.getDestValue(joInput, "certno"));
                part.Add("FixmedinsName", JsonHelper.getDestValue(joInput, "fixmedinsName"));
                part.Add("FixmedinsCode", JsonHelper.getDestValue(joInput, "fixmedinsCode"));
                part.Add("FrCode", JsonHelper.getDestValue(joInput, "frCode"));
                part.Add("PrscDrName", JsonHelper.getDestValue(joInput, "prscDrName"));
                part.Add("PharDeptName", JsonHelper.getDestValue(joInput, "pharDeptName"));
                part.Add("PharDeptCode", JsonHelper.getDestValue(joInput, "pharDeptCode"));
                part.Add("PharCode", JsonHelper.getDestValue(joInput, "pharCode"));
                part.Add("PharName", JsonHelper.getDestValue(joInput, "pharName"));
                part.Add("PharChkTime", JsonHelper.getDestValue(joInput, "pharChkTime"));
                part.Add("RxFile", JsonHelper.getDestValue(joInput, "rxFile"));
                part.Add("SignDigest", JsonHelper.getDestValue(joInput, "signDigest"));
                part.Add("Extras", JsonHelper.getDestValue(joInput, "extras"));
                //获取返回值信息
                part.Add("RxStasCodg", JsonHelper.getDestValue(joOutput, "rxStasCodg"));
                part.Add("RxStasName", JsonHelper.getDestValue(joOutput, "rxStasName"));
                // Marks the record as uploaded; GetPresCirUploadRecordInfo selects only rows with
                // Upload='Y', while CancelUploadRecord and cancelPresCirUpload send N.
                part.Add("Upload", "Y");
                part.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                part.Add("UpdateUserID", Global.user.name);
                // Each write has a code: 09010097 for the signature insert, 09010098 here, and
                // 09010099 shared by CancelUploadRecord, cancelPresCirUpload and
                // UpdatePresCirUpload.
                string code = "09010098";
                string args = JsonHelper.setIrisInpar(code, part).ToString();
                JObject joRtn = invoker.invokeInsuService(args, "插入电子处方上传信息")
                        ;
                if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;
            }
            catch (System.Exception ex)
            {
                outParam = "医保平台插入电子处方上传信息：" + ex.Message;
                return -1;
            }
        }
        #endregion

        #region 更新电子处方相关信息

        #region 通过医保处方编号更新处方上传信息
        /// <summary>
        /// 通过医保处方编号更新处方上传信息
        /// </summary>
        /// <param name="mdtrtID"></param>
        /// <param name="joOutput"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int CancelUploadRecord(string mdtrtID, JObject joOutput, out string outParam)
        {
            //set inpar
            JObject part = new JObject();
            string errMsg = "";

            try
            {
                part.Add("Hospital_Dr", Global.inf.hospitalDr);
                part.Add("Interface_Dr", Global.inf.interfaceDr);
                // mdtrtID arrives as a plain string argument here, and HiRxno is taken from the
                // reply in joOutput rather than from a request.
                part.Add("MdtrtID", mdtrtID);
                part.Add("Adm_Dr", Global.pat.adm_Dr);
                //获取返回值信息
                part.Add("HiRxno", JsonHelper.getDestValue(joOutput, "hiRxno"));
                part.Add("RxStasCodg", JsonHelper.getDestValue(joOutput, "rxStasCodg"));
                part.Add("RxStasName", JsonHelper.getDestValue(joOutput, "rxStasName"));
                // Sends Upload as N without a Type or ID key, unlike cancelPresCirUpload and
                // UpdatePresCirUpload, which use the same code and add both.
                part.Add("Upload", "N");     //Y,N
                part.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                part.Add("UpdateUserID", Global.user.name);
                // Only the fields in part tell this request apart from the other two that use code
                // 09010099.
                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010099", part).ToString(), "通过医保处方编号更新处方上传信息");
                if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }
                outParam = joRtn.ToString();
                return 0;
            }
            catch (System.Exception ex)
            {
                outParam = "通过医保处方编号更新处方上传信息：" + ex.Message;
                return -1;
            }
        }
        #endregion

        #endregion
        #endregion
        #region 业务接口
        #region 查询电子处方上传预核验信息

        /// <summary>
        /// 查询电子处方上传预核验信息
        /// </summary>
        /// <param name="HospRxNo">医院处方编号</param>
        /// <param name="OutMsg"></param>
        /// <returns></returns>
        public int GetPresCirPreCheckInfo(string HospRxNo, out string OutMsg)
        {
            // Builds SQL text for the request's sqlStr field; the hospital, interface and
            // admission IDs are appended unquoted.
            string sql = " SELECT * FROM BS_MedInsuPresCiruUploadPreCheck ";
            sql += " WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            sql += " and Interface_Dr= " + Global.inf.interfaceDr.ToString();
            // A null HospRxNo becomes an empty string, and each single quote is doubled, so A'B is
            // sent as 'A''B' and stays inside the literal.
            sql += " and HospRxno='" + (HospRxNo ?? "").Replace("'", "''") + "'";
            sql += " and Adm_Dr=" + Global.pat.adm_Dr.ToString();

            // The request is assembled by hand as code plus params holding one object with sqlStr,
            // not through setIrisInpar.
            JObject jarr1 = new JObject();
            jarr1.Add("sqlStr", sql);

            JArray jsons = new JArray();
            jsons.Add(jarr1);

            JObject invoke = new JObject();
            invoke.Add("params", jsons);
            invoke.Add("code", "09010101");

            // No try/catch and no parseIrisRtnValue check here, so any exception from the call or
            // from reading the reply reaches the caller.
            JObject result = invoker.invokeInsuService(invoke.ToString(), "查询电子处方上传预核验信息");

            // Reads result.dataSingle, where the other two queries read result.data; a JObject
            // indexer yields null for a missing key, so a reply without these keys throws by the
            // time ToString runs.
            OutMsg = result["result"]["dataSingle"].ToString();

            // Every path that returns gives 0; failures surface only as exceptions.
            return 0;
        }
        #endregion

        #region 电子处方获取电子签名信息
        /// <summary>
        /// 电子处方获取电子签名信息
        /// </summary>
        /// <param name="HospRxNo">医院处方编号</param>
        /// <param name="OutMsg"></param>
        /// <returns></returns>
        public int GetPresCirElectronicSignatureInfo(string HospRxNo, out string OutMsg)
        {
            string sql = " SELECT * FROM BS_MedInsuPresCiruElectronicSignature ";
            sql += " WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            sql += " and Interface_Dr= " + Global.inf.interfaceDr.ToString();
            // Same escaping as the pre-check query: null becomes empty and single quotes are
            // doubled.
            sql += " and HospRxno='" + (HospRxNo ?? "").Replace("'", "''") + "'";
            sql += " and Adm_Dr=" + Global.pat.adm_Dr.ToString();

            JObject jarr1 = new JObject();
            jarr1.Add("sqlStr", sql);

            JArray jsons = new JArray();
            jsons.Add(jarr1);

            JObject invoke = new JObject();
            invoke.Add("params", jsons);
            invoke.Add("code", "09010102");

            JObject result = invoker.invokeInsuService(invoke.ToString(), "查询电子处方电子签名信息");

            // Reads result.data, the same key as GetPresCirUploadRecordInfo, and passes its text
            // back unparsed.
            OutMsg = result["result"]["data"].ToString();

            return 0;
        }
        #endregion

        #region 电子处方获取上传记录信息
        /// <summary>
        /// 电子处方获取上传记录信息
        /// </summary>
        /// <param name="HospRxNo">医院处方编号</param>
        /// <param name="OutMsg"></param>
        /// <returns></returns>
        public int GetPresCirUploadRecordInfo(string HospRxNo, out string OutMsg)
        {
            string sql = " SELECT * FROM BS_MedInsuPresCiruUploadRecord ";
            // Only rows flagged Upload='Y' are selected, the value InsertUploadRecord sends.
            sql += " WHERE Upload='Y' And Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            sql += " and Interface_Dr= " + Global.inf.interfaceDr.ToString();
            sql += " and HospRxno='" + (HospRxNo ?? "").Replace("'", "''") + "'";
            sql += " and Adm_Dr=" + Global.pat.adm_Dr.ToString();

            JObject jarr1 = new JObject();
            jarr1.Add("sqlStr", sql);

            JArray jsons = new JArray();
            jsons.Add(jarr1);

            JObject invoke = new JObject();
            invoke.Add("params", jsons);
            // Code 09010100 here, 09010101 for the pre-check query and 09010102 for the signature
            // query.
            invoke.Add("code", "09010100");

            JObject result = invoker.invokeInsuService(invoke.ToString(), "查询电子处方上传信息");

            OutMsg = result["result"]["data"].ToString();

            return 0;
        }
        #endregion

        #region 撤销电子处方上传
        /// <summary>
        /// 撤销电子处方上传
        /// </summary>
        /// <param name="JoRtn">返回json</param>
        /// <param name="OutMsg">返回json字符串</param>
        /// <returns></returns>
        public int cancelPresCirUpload(JObject JoRtn, string ID, string HiRxno, string FixmedinsCode, string CancelReason, string DrInsuCode, string DrName, string DrCertNo, out string OutMsg)
        {
            string errMsg = "";
            try
            {
                // Built from the separate string arguments rather than a request JSON; only the
                // two status fields come from JoRtn.
                JObject joInput = new JObject();
                joInput.Add("ID", ID);
                joInput.Add("HiRxno", HiRxno);
                joInput.Add("FixmedinsCode", FixmedinsCode);
                joInput.Add("UndoDrCode", DrInsuCode);
                joInput.Add("UndoDrName", DrName);
                // The certificate type is fixed at 01 for every call, and DrCertNo is sent with it
                // unchanged.
                joInput.Add("UndoDrCertType", "01");
                joInput.Add("UndoDrCertno", DrCertNo);
                joInput.Add("UndoRea", CancelReason);
                joInput.Add("UndoTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                joInput.Add("RxStasCodg", JsonHelper.getDestValue(JoRtn, "rxStasCodg"));
                joInput.Add("RxStasName", JsonHelper.getDestValue(JoRtn, "rxStasName"));
                joInput.Add("Upload", "N");
                // Records the acting user by Global.user.ID rather than the name used by the
                // insert methods.
                joInput.Add("updateUserID", Global.user.ID);
                // Type Cancel with ID marks this request apart from UpdatePresCirUpload's Type
                // Update under the shared code 09010099.
                joInput.Add("Type", "Cancel");

                string code = "09010099";
                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar(code, joInput).ToString(), "撤销电子处方上传信息")
                        ;
                if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) != 0)
                {
                    OutMsg = errMsg;
                    return -1;
                }
                // As with the insert methods, success returns the full serialized reply.
                OutMsg = joRtn.ToString();
                return 0;
            }
            catch (System.Exception ex)
            {
                OutMsg = "撤销电子处方上传信息：" + ex.Message;
                return -1;
            }
        }
        #endregion

        #region 电子处方状态更新接口
        /// <summary>
        /// 电子处方状态更新接口
        /// </summary>
        /// <param name="JoRtn">返回json</param>
        /// <param name="OutMsg">返回json字符串</param>
        /// <returns></returns>
        public int UpdatePresCirUpload(JObject JoRtn, string ID, out string OutMsg)
        {
            string errMsg = "";

            try
            {
                JObject joInput = new JObject();
                // ID selects the stored record; all other fields except the user are copied from
                // JoRtn, the check result fields first and then the prescription status.
                joInput.Add("ID", ID);
                joInput.Add("HiRxno", JsonHelper.getDestValue(JoRtn, "hiRxno"));
                joInput.Add("RxChkStasCodg", JsonHelper.getDestValue(JoRtn, "rxChkStasCodg"));
                joInput.Add("RxChkStasName", JsonHelper.getDestValue(JoRtn, "rxChkStasName"));
                joInput.Add("RxChkOpnn", JsonHelper.getDestValue(JoRtn, "rxChkOpnn"));
                joInput.Add("RxChkTime", JsonHelper.getDestValue(JoRtn, "rxChkTime"));

                joInput.Add("RxStasCodg", JsonHelper.getDestValue(JoRtn, "rxStasCodg"));
                joInput.Add("RxStasName", JsonHelper.getDestValue(JoRtn, "rxStasName"));
                joInput.Add("UpdateUserID", Global.user.ID);
                // Type Update tells the service this is a status change rather than the cancel
                // sent by cancelPresCirUpload.
                joInput.Add("Type", "Update");

                string code = "09010099";
                JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar(code, joInput).ToString(), "更新电子处方上传信息")
                        ;
                if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) != 0)
                {
                    OutMsg = errMsg;
                    return -1;
                }
                OutMsg = joRtn.ToString();
                return 0;
            }
            catch (System.Exception ex)
            {
                // Exceptions are reported with this operation's prefix and -1, matching the other
                // write methods.
                OutMsg = "更新电子处方上传信息：" + ex.Message;
                return -1;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
