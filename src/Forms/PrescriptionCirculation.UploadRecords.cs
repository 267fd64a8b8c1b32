/*
 * Builds, records and looks up electronic prescription upload data for the prescription
 * circulation form. MontagePresCiruUploadParam merges a stored pre-check record with electronic
 * signature output into one upload body, and also copies the visit ID, hospital prescription
 * number and patient name into shared state; insertPresCirSignResult later reads that HospRxno
 * field, and both insert methods read Global.pat.mdtrtID. The two insert methods save pre-check
 * and signature results through the IRIS service, returning 0 on success or -1 with a message. The
 * click handlers build SQL text for IRIS queries and fill grids, and the audit handler calls
 * interface 7106 for the selected upload row, decrypts the reply and writes it back to that row's
 * record.
 */
#region using

using System;
using System.Data;
using System.Linq;

using System.Windows.Forms;
using System.IO.Ports;
using Sunny.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using DordaVik.Helper;

using DordaVik.Variables;
using DordaVik.Business;

#endregion using

namespace DordaVik.Forms
{
    public partial class PrescriptionCirculation : Form
    {

        /// <summary>
        /// Reads the capitalised names that insertPresCirPreResult stores (MdtrtID, HospRxno,
        /// PharCode and so on) and writes the camel-case names of the upload body; unknown keys are
        /// passed to JsonHelper.getDestValue as they stand.
        /// </summary>
        private JObject MontagePresCiruUploadParam(JObject joPreCheckInfo,JObject joElectronicSignatureInfo)
        {

            JObject paramJO = new JObject();


            // Shared state is set before the body is built: the visit ID and patient name go into
            // Global.pat, and the hospital prescription number goes into the HospRxno field that
            // insertPresCirSignResult sends later. If this method has not run first, that method
            // sends whatever HospRxno already holds.
            Global.pat.mdtrtID = JsonHelper.getDestValue(joPreCheckInfo, "MdtrtID");
            HospRxno = JsonHelper.getDestValue(joPreCheckInfo, "HospRxno");
            Global.pat.name = JsonHelper.getDestValue(joPreCheckInfo, "PatnName");

            paramJO.Add("rxTraceCode", JsonHelper.getDestValue(joPreCheckInfo, "RxTraceCode"));
            paramJO.Add("hiRxno", JsonHelper.getDestValue(joPreCheckInfo, "HiRxno"));
            paramJO.Add("mdtrtId", JsonHelper.getDestValue(joPreCheckInfo, "MdtrtID"));
            paramJO.Add("patnName", JsonHelper.getDestValue(joPreCheckInfo, "PatnName"));
            paramJO.Add("psnCertType", JsonHelper.getDestValue(joPreCheckInfo, "PsnCertType"));
            paramJO.Add("certno", JsonHelper.getDestValue(joPreCheckInfo, "Certno"));
			// Hospital name and code come from the global interface settings, not from the
			// pre-check record.
			paramJO.Add("fixmedinsName", Global.inf.hospitalName);
			paramJO.Add("fixmedinsCode", Global.inf.hospitalNO);
			paramJO.Add("drCode", JsonHelper.getDestValue(joPreCheckInfo, "DrCode"));
            paramJO.Add("prscDrName", JsonHelper.getDestValue(joPreCheckInfo, "PrscDrName"));
            paramJO.Add("pharDeptName", JsonHelper.getDestValue(joPreCheckInfo, "PharDeptName"));
            paramJO.Add("pharDeptCode", JsonHelper.getDestValue(joPreCheckInfo, "PharDeptCode"));
            // The pharmacist title, certificate type, certificate number and practice certificate
            // number are always sent as empty strings.
            paramJO.Add("pharProfttlCodg", "");
            paramJO.Add("pharProfttlName", "");
            paramJO.Add("pharCode", JsonHelper.getDestValue(joPreCheckInfo, "PharCode"));
            paramJO.Add("pharCertType", "");
            paramJO.Add("pharCertno", "");
            paramJO.Add("pharName", JsonHelper.getDestValue(joPreCheckInfo, "PharName"));
            paramJO.Add("pharPracCertNo", "");
            paramJO.Add("pharChkTime", JsonHelper.getDestValue(joPreCheckInfo, "PharChkTime"));

            // The log is written here, when the body holds its 20 pre-check fields but not yet the
            // three signature fields, so the prescription file and signature digest stay out of
            // the log.
            Global.writeLog("电子处方上传前20位：" + paramJO.ToString());

            // The signed prescription file, digest and extras come from the signature result, not
            // from the pre-check record.
            paramJO.Add("rxFile", JsonHelper.getDestValue(joElectronicSignatureInfo, "RxFile"));
            paramJO.Add("signDigest", JsonHelper.getDestValue(joElectronicSignatureInfo, "SignDigest"));
            paramJO.Add("extras", JsonHelper.getDestValue(joElectronicSignatureInfo, "Extras"));

            return paramJO;

        }

        #region IRIS InsertPresCirPreResult 插入处方上传预核验信息
        /// <summary>
        /// Saves the upload request (JoInput) together with the returned rxTraceCode and hiRxno
        /// (JoRtn) as one record through IRIS service 09010096. It returns 0 with the whole IRIS
        /// reply text in OutMsg, or -1 with the code text from parseIrisRtnValue or the exception
        /// message.
        /// </summary>
        public int insertPresCirPreResult(JObject JoInput, JObject JoRtn, out string OutMsg)
        {
            string rtnCode = "";
            try
            {
                

                    // Each key is added only once, because JObject.Add throws on a duplicate name,
                    // and the catch would turn that into a -1 result.
                    JObject input = new JObject();
                    input.Add("Hospital_Dr", Global.inf.hospitalDr);
                    input.Add("Interface_Dr", Global.inf.interfaceDr);
                    input.Add("MdtrtID", Global.pat.mdtrtID);
                    input.Add("Adm_Dr", Global.pat.adm_Dr);

                    input.Add("HospRxno", JsonHelper.getDestValue(JoInput, "hospRxno"));
                    input.Add("MdtrtCertType", JsonHelper.getDestValue(JoInput, "mdtrtCertType"));
                    input.Add("MdtrtCertNo", JsonHelper.getDestValue(JoInput, "mdtrtCertNo"));
                    // An empty insuPlcNo in the request falls back to the patient's
                    // Global.pat.insuplc_admdvs. For example, a request with insuPlcNo "" stores
                    // the global value instead.
                    if(JsonHelper.getDestValue(JoInput, "insuPlcNo") == "")
                         input.Add("InsuPlcNo", Global.pat.insuplc_admdvs);
                   else
                      input.Add("InsuPlcNo", JsonHelper.getDestValue(JoInput, "insuPlcNo"));
                    input.Add("InitRxno", JsonHelper.getDestValue(JoInput, "initRxno"));
                    input.Add("RxTypeCode", JsonHelper.getDestValue(JoInput, "rxTypeCode"));
                    input.Add("PrscTime", JsonHelper.getDestValue(JoInput, "prscTime"));
                    input.Add("RxDrugCnt", JsonHelper.getDestValue(JoInput, "rxDrugCnt"));
                    input.Add("ValiDays", JsonHelper.getDestValue(JoInput, "valiDays"));
                    input.Add("ValiEndTime", JsonHelper.getDestValue(JoInput, "valiEndTime"));

                    input.Add("MedType", JsonHelper.getDestValue(JoInput, "mdtrtinfo.medType"));
                    input.Add("IptOtpNo", JsonHelper.getDestValue(JoInput, "mdtrtinfo.iptOtpNo"));
                    input.Add("OtpIptFlag", JsonHelper.getDestValue(JoInput, "mdtrtinfo.otpIptFlag"));
                    input.Add("PsnNo", JsonHelper.getDestValue(JoInput, "mdtrtinfo.psnNo"));
                    input.Add("PatnName", JsonHelper.getDestValue(JoInput, "mdtrtinfo.patnName"));
                    // An empty certificate type is stored as "01", the same default
                    // uiButton5_Click applies before querying.
                    if(JsonHelper.getDestValue(JoInput, "mdtrtinfo.PsnCertType")=="")
                        input.Add("PsnCertType",  "01");
                  else
                        input.Add("PsnCertType", JsonHelper.getDestValue(JoInput, "mdtrtinfo.PsnCertType"));
                    input.Add("Certno", JsonHelper.getDestValue(JoInput, "mdtrtinfo.certno"));
                    input.Add("PatnAge", JsonHelper.getDestValue(JoInput, "mdtrtinfo.patnAge"));
                    input.Add("Gend", JsonHelper.getDestValue(JoInput, "mdtrtinfo.gend"));
                    input.Add("PrscDeptName", JsonHelper.getDestValue(JoInput, "mdtrtinfo.prscDeptName"));
                    input.Add("PrscDeptCode", JsonHelper.getDestValue(JoInput, "mdtrtinfo.prscDeptCode"));
                    input.Add("DrCode", JsonHelper.getDestValue(JoInput, "mdtrtinfo.drCode"));
                    input.Add("PrscDrName", JsonHelper.getDestValue(JoInput, "mdtrtinfo.prscDrName"));
                    input.Add("DrProfttlCodg", JsonHelper.getDestValue(JoInput, "mdtrtinfo.drProfttlCodg"));
                    input.Add("DrProfttlName", JsonHelper.getDestValue(JoInput, "mdtrtinfo.drProfttlName"));
                    input.Add("MdtrtTime", JsonHelper.getDestValue(JoInput, "mdtrtinfo.mdtrtTime"));
                    input.Add("DiseCodg", JsonHelper.getDestValue(JoInput, "mdtrtinfo.diseCodg"));
                    input.Add("DiseName", JsonHelper.getDestValue(JoInput, "mdtrtinfo.diseName"));
                    input.Add("SpDiseFlag", JsonHelper.getDestValue(JoInput, "mdtrtinfo.spDiseFlag"));
                    input.Add("MaindiagCode", JsonHelper.getDestValue(JoInput, "mdtrtinfo.maindiagCode"));
                    input.Add("MaindiagName", JsonHelper.getDestValue(JoInput, "mdtrtinfo.maindiagName"));
                    // Local time in yyyy-MM-dd HH:mm:ss form; the query handlers below compare
                    // OccurTime against date-picker text.
                    input.Add("OccurTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    // These two values come from the service reply rather than the request, and
                    // MontagePresCiruUploadParam reads them back as RxTraceCode and HiRxno.
                    input.Add("RxTraceCode", JsonHelper.getDestValue(JoRtn, "rxTraceCode"));
                    input.Add("HiRxno", JsonHelper.getDestValue(JoRtn, "hiRxno"));
                    input.Add("UpdateUserID", Global.user.ID);

                    // These pharmacist columns are the ones MontagePresCiruUploadParam later reads
                    // as PharCode, PharName, PharChkTime, PharDeptCode and PharDeptName.
                    input.Add("PharCode", JsonHelper.getDestValue(JoInput, "mdtrtinfo.pharCode"));
                    input.Add("PharName", JsonHelper.getDestValue(JoInput, "mdtrtinfo.pharName"));
                    input.Add("PharChkTime", JsonHelper.getDestValue(JoInput, "mdtrtinfo.pharChkTime"));
                    input.Add("PharDeptCode", JsonHelper.getDestValue(JoInput, "mdtrtinfo.pharDeptCode"));
                    input.Add("PharDeptName", JsonHelper.getDestValue(JoInput, "mdtrtinfo.pharDeptName"));

                    JObject JoIrisRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010096", input).ToString(), "插入电子处方上传预核验信息");

                    // A nonzero result from parseIrisRtnValue means the insert failed, and rtnCode
                    // carries its text back to the caller.
                    if (JsonHelper.parseIrisRtnValue(JoIrisRtn, out rtnCode) != 0)
                    {
                        OutMsg = rtnCode;
                        return -1;
                    }

                    // On success the caller gets the whole IRIS reply serialized as JSON, not just
                    // a status.
                    OutMsg = JoIrisRtn.ToString();

                    return 0;

                
            }
            catch (Exception ex)
            {
                // Any exception, including a duplicate key or a failed service call, becomes -1
                // with a prefixed message instead of propagating.
                OutMsg = "插入电子处方上传预核验信息：" + ex.Message;
                return -1;
            }
        }
        #endregion
        //插入处方上传医保电子签名结果
        public int insertPresCirSignResult(JObject JoInput,string originalValue,string originalRxFile, JObject JoRtn, out string OutMsg)
        {
            // Saves the signature step through IRIS service 09010097: the original value and file
            // the caller passes in, next to the signed file, digest and certificate serial and DN
            // from JoRtn. It uses the same 0 or -1 and OutMsg rules as insertPresCirPreResult.
            string rtnCode = "";
            try
            {
                

                    JObject input = new JObject();
                    input.Add("Hospital_Dr", Global.inf.hospitalDr);
                    input.Add("Interface_Dr", Global.inf.interfaceDr);
                    input.Add("MdtrtID", Global.pat.mdtrtID);
                    input.Add("Adm_Dr", Global.pat.adm_Dr);
                    input.Add("FixmedinsCode", JsonHelper.getDestValue(JoInput, "fixmedinsCode"));
                    // Uses the HospRxno field set by MontagePresCiruUploadParam, not a value from
                    // JoInput.
                    input.Add("HospRxno", HospRxno);
                    input.Add("IptOtpNo", JsonHelper.getDestValue(JoInput, "iptOtpNo"));
                    input.Add("OriginalValue", originalValue);
                    input.Add("OriginalRxFile", originalRxFile);
                    input.Add("Extras", JsonHelper.getDestValue(JoInput,  "extras"));

                    input.Add("OccurTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    // Signature outputs come from the signing reply. Missing keys are passed
                    // through whatever JsonHelper.getDestValue returns for them.
                    input.Add("RxFile", JsonHelper.getDestValue(JoRtn, "rxFile"));
                    input.Add("SignDigest", JsonHelper.getDestValue(JoRtn, "signDigest"));
                    input.Add("SignCertSn", JsonHelper.getDestValue(JoRtn, "signCertSn"));
                    input.Add("SignCertDn", JsonHelper.getDestValue(JoRtn, "signCertDn"));

                    input.Add("UpdateUserID", Global.user.ID);

                    JObject JoIrisRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010097", input).ToString(), "插入电子处方医保电子签名信息");

                    // A nonzero parse result means failure, and rtnCode goes back to the caller.
                    if (JsonHelper.parseIrisRtnValue(JoIrisRtn, out rtnCode) != 0)
                    {
                        OutMsg = rtnCode;
                        return -1;
                    }

                    OutMsg = JoIrisRtn.ToString();

                    return 0;
               
            }
            catch (Exception ex)
            {
                // Exceptions become -1 with a prefixed message.
                OutMsg = "插入电子处方医保电子签名信息：" + ex.Message;
                return -1;
            }
        }

        //查询处方上传信息
        private void btn_QueryUploadInfo_Click(object sender, EventArgs e)
        {
            // Both grids are cleared first, so audit results from a previously selected record are
            // not left beside a new list.
            dgv_PresUploadInfo.DataSource = null;
            dgv_PresAuditResults.DataSource = null;
            // The SQL is built as text; each single quote in user-entered text is doubled so that
            // it stays inside its quoted literal.
            string sqlStr = " SELECT * FROM BS_MedInsuPresCiruUploadRecord ";
            sqlStr += "WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            sqlStr += " and Interface_Dr= " + Global.inf.interfaceDr.ToString();
            // Both bounds are strict, so records whose OccurTime equals the start or end picker
            // text are left out.
            sqlStr += " and OccurTime>'" + dt_ST_Process.Text.Replace("'", "''") + "'";
            sqlStr += " and OccurTime<'" + dt_ET_Process.Text.Replace("'", "''") + "'";
            if (tb_CertnoQuery.Text != "")
            {
                sqlStr += " and Certno='" + tb_CertnoQuery.Text.Replace("'", "''") + "'";
            }
            // Index 1 keeps uploaded records (Upload='Y'), index 2 keeps records not uploaded
            // ('N'), and any other index adds no filter.
            switch (rg_type.SelectedIndex)
            {
                case 1:
                    sqlStr += " and Upload='Y'";
                    break;
                case 2:
                    sqlStr += " and Upload='N'";
                    break;
            }

            // Request shape: {"params":[{"sqlStr":...}],"code":"09010100"}, sent through the same
            // IRIS invoker as the inserts.
            JObject param = new JObject();
            param.Add("sqlStr", sqlStr);
            JArray paramArray = new JArray();
            paramArray.Add(param);
            JObject paramJa = new JObject();
            paramJa.Add("params", paramArray);
            paramJa.Add("code", "09010100");
            JObject JoRtn = invoker.invokeInsuService(paramJa.ToString(), "查询电子处方上传信息");
            // result.data is converted into a DataTable. When it has no rows the grid stays null,
            // and uiButton5_Click checks for exactly that.
            DataTable dt = (DataTable)JoRtn["result"]["data"].ToObject(typeof(DataTable));
            if (dt.Rows.Count > 0)
                dgv_PresUploadInfo.DataSource = dt;
        }
        /// <summary>
        /// 处方审核结果查询
        /// </summary>
        private void uiButton5_Click(object sender, EventArgs e)
        {
            // A null DataSource means no query has run yet or the last query returned no rows.
            if (dgv_PresUploadInfo.DataSource != null)
            {
                


                                        // The selected row is looked up through its DataRowView,
                                        // so the table index stays right even when the grid is
                                        // sorted differently from the table.
                                        int index = ((DataTable)dgv_PresUploadInfo.DataSource).Rows.IndexOf(((DataRowView)dgv_PresUploadInfo.CurrentRow.DataBoundItem).Row);
                                        DataTable dt = (DataTable)dgv_PresUploadInfo.DataSource;
                                        string hiRxno = dt.Rows[index]["HiRxno"].ToString();
                                        string fixmedinsCode = dt.Rows[index]["FixmedinsCode"].ToString();
                                        string ID = dt.Rows[index]["ID"].ToString();
                                        string mdtrtId = dt.Rows[index]["MdtrtId"].ToString();
                                        string psnName = dt.Rows[index]["PatnName"].ToString();
                                        string psnCertType = dt.Rows[index]["PsnCertType"].ToString();
                                        string certno = dt.Rows[index]["Certno"].ToString();
                                        // An empty certificate type defaults to "01" before it is
                                        // sent.
                                        if (psnCertType=="")
                                            psnCertType = "01";
                                        JObject input = new JObject();
                                        input.Add("hiRxno", hiRxno);
                                        input.Add("fixmedinsCode", fixmedinsCode);
                                        input.Add("mdtrtId", mdtrtId);
                                        input.Add("psnName", psnName);
                                        input.Add("psnCertType", psnCertType);
                                        input.Add("certno", certno);

                                        // The six identifying fields are wrapped by
                                        // setCenterInparPresCirNew and sent as interface 7106. On
                                        // failure a message is shown and nothing else changes.
                                        JObject JoCenterPreRtn = invoker.invokeCenterServicePresCir("7106",
                                            JsonHelper.setCenterInparPresCirNew(input));
                                        string rtnCode = "";
                                        if (JsonHelper.parseCenterRtnValuePresCir(JoCenterPreRtn, out rtnCode) != 0)
                                        {
                                            MessageBox.Show("【7106】电子处方审核结果查询失败！" + rtnCode);
                                            return;
                                        }

                                        // The reply payload is in encData and is decrypted with
                                        // SMUtil.decrypt using the configured PresCir appid and
                                        // secretKey.
                                        JValue encDataTemp = (JValue)JoCenterPreRtn.GetValue("encData");
                                        string encData = encDataTemp.ToString();
                                        string output = SM2Crypto.Lib.SMUtil.decrypt(encData, Global.inf.PresCir.appid, Global.inf.PresCir.secretKey);

                                        // The decrypted text is parsed as a single object and
                                        // wrapped in a one-element array, so ToObject builds a
                                        // one-row DataTable whose columns are the object's
                                        // property names.
                                        JObject jObject = (JObject)JsonConvert.DeserializeObject(output);
                                        JArray jArray = new JArray();
                                        jArray.Add(jObject);
                                        DataTable dtDecryption = (DataTable)jArray.ToObject(typeof(DataTable));
                                        dgv_PresAuditResults.DataSource = dtDecryption;
                                        // If the grid shows no rows, its DataSource is reset to
                                        // null.
                                        if (dgv_PresAuditResults.Rows.Count <= 0)
                                            dgv_PresAuditResults.DataSource = null;
                                        string msg = "";
                                        // The decrypted object is written back to the upload
                                        // record with the selected row's ID. The grid has already
                                        // been filled, so a failure here still leaves the results
                                        // on screen.
                                        if (mIS.UpdatePresCirUpload(jObject, ID, out msg) != 0)
                                        {
                                            MessageBox.Show("【7106】电子处方审核结果查询成功,IRIS服务更新处方上传记录表失败!"+ msg);
                                            return;
                                        }
                                        else
                                        {
                                            MessageBox.Show("【7106】电子处方审核结果查询成功！");
                                        }



            }
            else
            {
                // Asks the user to run the upload-info query before checking audit results.
                MessageBox.Show("请先查询电子处方信息！");
                return;
            }
        }

        //查询处方上传预检验信息
        private void tb_QueryPresPreCheck_Click(object sender, EventArgs e)
        {
            // Same pattern as btn_QueryUploadInfo_Click, but against the pre-check table through
            // service 09010101, with no upload-state filter.
            dgv_PresPreChekInfo.DataSource = null;
            string sqlStr = " SELECT * FROM BS_MedInsuPresCiruUploadPreCheck ";
            sqlStr += " WHERE Hospital_Dr=" + Global.inf.hospitalDr.ToString();
            sqlStr += " and Interface_Dr= " + Global.inf.interfaceDr.ToString();
            // Strict bounds on the picker text, with single quotes doubled as in the upload query.
            sqlStr += " and OccurTime>'" + dt_ST_PPC.Text.Replace("'", "''") + "'";
            sqlStr += " and OccurTime<'" + dt_ET_PPC.Text.Replace("'", "''") + "'";
            // The certificate filter is added only when the box is not empty; an empty box returns
            // every certificate in the time range.
            if (tb_PresCertNo.Text != "")
                sqlStr += " and CertNo='" + tb_PresCertNo.Text.Replace("'", "''") + "'";

            JObject param = new JObject();
            param.Add("sqlStr", sqlStr);
            JArray paramArray = new JArray();
            paramArray.Add(param);
            JObject paramJa = new JObject();
            paramJa.Add("params", paramArray);
            paramJa.Add("code", "09010101");
            JObject JoRtn = invoker.invokeInsuService(paramJa.ToString(), "查询电子处方上传预核验信息");
            // The grid is set only when rows came back, so an empty result leaves it null.
            DataTable dt = (DataTable)JoRtn["result"]["data"].ToObject(typeof(DataTable));
            if (dt.Rows.Count > 0)
                dgv_PresPreChekInfo.DataSource = dt;
        }

    }
}
