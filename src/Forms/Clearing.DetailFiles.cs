/*
 * Handles settlement reconciliation between the hospital system and the insurance center.
 * Settlement rows in a grid are exported to tab-separated text, the export folder is zipped, and
 * the zip bytes are sent to service 9101 as a JSON array of signed integers. Detail reconciliation
 * (3202) and file download (9102) follow, then the returned zip is extracted and a tab-separated
 * result file is loaded into another grid. The handlers share form state and must run in order:
 * export sets txtName and txtPath, compress sets finalAchPath from them, upload and ZIP-to-decimal
 * read finalAchPath, and unzip reads jo9102Rtn, which only download sets.
 */
using Newtonsoft.Json.Linq;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;


namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {

        /// <summary>
        /// Returns the whole file as bytes, or an empty array if opening or reading throws, so
        /// callers get an empty payload instead of an exception. The length is cast to int, so the
        /// whole file must fit in one array.
        /// </summary>
        public static byte[] ReadFileToByte(string fileName)
        {
            FileStream fs = null;
            byte[] b = new byte[0];
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                br.BaseStream.Seek(0, SeekOrigin.Begin);
                b = br.ReadBytes((int)br.BaseStream.Length);
                return b;
            }
            catch
            {
                return b;
            }
            finally
            {
                if (fs != null) fs.Close();
            }
        }

        public string byteArrayToDecString(byte[] data)
        {
            System.Text.StringBuilder dec = new System.Text.StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // Casting to sbyte maps bytes 128–255 to negatives: byte 200 is written as -56.
                // Every value gets a trailing comma, so {80, 200} gives "80,-56,". Trim removes
                // only whitespace, so the final comma stays.
                dec.Append(((sbyte)data[i]) + ",");
            }
            return dec.ToString().Trim();
        }

        /// <summary>
        /// Builds one line per settlement row of dgvHisSettlRec and writes them through writeToTxt.
        /// Returns 0 on success; on any exception it shows the message and returns -1.
        /// </summary>
        private int HISDetailDataExport(string filePath, string fileName)
        {
            try
            {

                DataTable dt = (DataTable)dgvHisSettlRec.DataSource;
                string txt = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string ValidFlag = "";
                    // A stored ValidFlag of "-1" is written as "1"; any other value, including
                    // empty, is written as "0".
                    if (dt.Rows[i]["ValidFlag"].ToString() == "-1") ValidFlag = "1";
                    else ValidFlag = "0";
                    // Each row's line is put in front of the text built so far, so the file lists
                    // rows in reverse grid order.
                    txt = "\r\n" + dt.Rows[i]["SettlementID"].ToString() + "\t" +
                        dt.Rows[i]["MdtrtID"].ToString() + "\t" +
                        dt.Rows[i]["PersonnelNO"].ToString() + "\t" +
                        dt.Rows[i]["Sumamt"].ToString() + "\t" +
                        dt.Rows[i]["FundPaySumamt"].ToString() + "\t" +
                        dt.Rows[i]["AccountPaySumamt"].ToString() + "\t" +
                        ValidFlag + "" + txt;
                }
                // Strips the "\r\n" in front of the first line. With no rows txt is empty, Remove
                // throws, and the method returns -1.
                txt = txt.Remove(0, 2);
                writeToTxt(txt, filePath, fileName);
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
        }

        private void tsmExport_Click(object sender, EventArgs e)
        {
            // The timestamp down to ten-thousandths of a second becomes the file name that the
            // compress, upload and download steps rebuild their paths from.
            txtName = System.DateTime.Now.ToString("yyyyMMddHHmmssffff");
            txtPath = Global.currentDirectory + "\\Download";
            if (HISDetailDataExport(txtPath, txtName) != 0)
            {
                MessageBox.Show("导出TXT失败！");
            }
            else
            {
                MessageBox.Show("导出TXT成功！");
            }
        }

        private void tsmCompress_Click(object sender, EventArgs e)
        {
            // Zips the folder txtPath\txtName into a .zip beside it and stores that path for the
            // later ZIP handlers. Export must run first or txtName and txtPath are not set.
            string zipPath = txtPath + "\\" + txtName;
            finalAchPath = zipPath + ".zip";
            System.IO.Compression.ZipFile.CreateFromDirectory(zipPath, finalAchPath);
            System.Windows.Forms.MessageBox.Show("将TXT压缩为ZIP成功！");
        }

        private void tsmZIPToSDec_Click(object sender, EventArgs e)
        {
            byte[] dataArray = ReadFileToByte(finalAchPath);
            string strInput = byteArrayToDecString(dataArray);
            // Writes the whole signed-integer text of the zip to the log; nothing is sent to the
            // center.
            Global.writeLog(strInput); //log有符号整数
            System.Windows.Forms.MessageBox.Show("ZIP转为有符号整数成功！");
        }

        private void tsmUploadZIP_Click(object sender, EventArgs e)
        {
            string strError = "";
            byte[] dataArray = ReadFileToByte(finalAchPath);//获取ZIP的byte[]
            // Wrapping the comma list in brackets turns it into a JSON array literal that
            // JArray.Parse can read.
            string dataInf = "[" + byteArrayToDecString(dataArray) + "]";
            JObject jo1 = new JObject();
            jo1.Add("in", JArray.Parse(dataInf));
            jo1.Add("filename", txtName + ".zip");
            // The upload file name is also stored in Global.inf.
            Global.inf.fileName = txtName + ".zip";
            jo1.Add("fixmedins_code", Global.inf.hospitalNO);
            JObject jo2 = new JObject();
            jo2.Add("fsUploadIn", jo1);
            var helper = new InvokeHelper();
            var jo = helper.invokeCenterService("9101", JsonHelper.setCenterInpar("9101", jo2.ToString()));//执行功能获取功能返回参数

            if (JsonHelper.parseCenterRtnValue(jo, out strError) != 0)
            {
                strError = JsonHelper.setExceptionJson(-1, "【9101】文件上传失败", strError).ToString();
                MessageBox.Show(strError);
            }
            else
            {
                MessageBox.Show("【9101】文件上传成功");
            }

        }

        private void tsm3202_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Global.inf.areaCode))
            {
                MessageBox.Show("请先签到!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string strError = "";
            DataTable dt = (DataTable)dgvSettlSummary.DataSource;
            // The grid may show rows in another order than the table, so the current row is
            // located through its DataRowView in the table.
            int index = dt.Rows.IndexOf(((DataRowView)dgvSettlSummary.CurrentRow.DataBoundItem).Row);
            //获取3201表格设置参数
            dynamic json = new JObject();
            // tbTmp must hold a JSON object; a plain query number or invalid text makes
            // JObject.Parse throw.
            json.file_qury_no = JObject.Parse(tbTmp.Text);
            json.clr_type = dt.Rows[index]["clr_type"].ToString();
            json.setl_optins = dt.Rows[index]["setl_optins"].ToString();
            // Both statement dates are sent with a time part, taken from the two date pickers.
            json.stmt_begndate = dpST.Value.ToString("yyyy-MM-dd HH:mm:ss");
            json.stmt_enddate = dpED.Value.ToString("yyyy-MM-dd HH:mm:ss");
            json.medfee_sumamt = dt.Rows[index]["medfee_sumamt"].ToString();
            json.fund_pay_sumamt = dt.Rows[index]["fund_pay_sumamt"].ToString();
            json.cash_payamt = dt.Rows[index]["cash_payamt"].ToString();
            json.fixmedins_setl_cnt = dt.Rows[index]["fixmedins_setl_cnt"].ToString();
            JObject jo3 = new JObject();
            jo3.Add("data", json);
            var helper = new InvokeHelper();
            var jo = helper.invokeCenterService("3202", JsonHelper.setCenterInpar("3202", jo3.ToString()));//执行功能获取功能返回参数

            if (JsonHelper.parseCenterRtnValue(jo, out strError) != 0)
            {
                strError = JsonHelper.setExceptionJson(-1, "【3202】医保明细对账失败", strError).ToString();
                MessageBox.Show(strError);
            }
            else
            {
                MessageBox.Show("【3202】医保明细对账成功");
            }
        }

        private void tsmDownload_Click(object sender, EventArgs e)
        {
            string strError = "";
            JObject jo1 = new JObject();
            // Doubled backslashes in tbTmp are collapsed to single ones before the text is parsed
            // as a JSON object.
            jo1.Add("file_qury_no", JObject.Parse(tbTmp.Text.Replace("\\\\", "\\")));
            jo1.Add("filename", txtName + ".zip");
            jo1.Add("fixmedins_code", Global.inf.hospitalNO);
            JObject jo2 = new JObject();
            jo2.Add("fsDownloadIn", jo1);
            var helper = new InvokeHelper();
            // The reply is kept in a form field because the unzip handler later reads its
            // "filePath".
            jo9102Rtn = helper.invokeCenterService("9102", JsonHelper.setCenterInpar("9102", jo2).ToString());//执行功能获取功能返回参数

            if (JsonHelper.parseCenterRtnValue(jo9102Rtn, out strError) != 0)
            {
                strError = JsonHelper.setExceptionJson(-1, "【9102】文件下载失败", strError).ToString();
                MessageBox.Show(strError);
            }
            else
            {
                MessageBox.Show("【9102】文件下载成功");
            }
        }

        #region 解压
        private void tsmUnCompress_Click(object sender, EventArgs e)
        {
            // Download must succeed first, since the zip path comes from the stored 9102 reply.
            string zipImportPath = jo9102Rtn["filePath"].ToString();
            string dirImportPath = Environment.CurrentDirectory + "\\Download";
            string cifImportPath = dirImportPath;
            //检查解压目录是否存在
            if (File.Exists(cifImportPath))
            {
                File.Delete(cifImportPath);
            }
            System.IO.Compression.ZipFile.ExtractToDirectory(zipImportPath, dirImportPath);
        }
        #endregion

        #region 导入
        private void tsmImport_Click(object sender, EventArgs e)
        {
            GridViewSetter gvSetter = new GridViewSetter();
            gvSetter.SetHeaderTextOfDgvCenterSetlRec(dgvCenterSettlRec);

            // tbTmp must hold the full path of the extracted text file.
            string cifImportPath = tbTmp.Text; //cifImportPath改为txt完整路径
            string[] words = File.ReadAllLines(cifImportPath);//读取txt每一行的内容
            Global.writeLog(words.ToString());

            DataTable tblLocal = new DataTable();
            tblLocal.Columns.Add("sn", typeof(int));
            tblLocal.Columns.Add("psn_no", typeof(string));
            tblLocal.Columns.Add("mdtrt_id", typeof(string));
            tblLocal.Columns.Add("setl_id", typeof(string));
            tblLocal.Columns.Add("msgid", typeof(string));
            tblLocal.Columns.Add("stmt_rslt", typeof(string));
            tblLocal.Columns.Add("refd_setl_flag", typeof(string));
            tblLocal.Columns.Add("memo", typeof(string));
            tblLocal.Columns.Add("medfee_sumamt", typeof(string));
            tblLocal.Columns.Add("fund_pay_sumamt", typeof(string));
            tblLocal.Columns.Add("acct_pay", typeof(string));
            for (int i = 0; i < words.Length; i++)
            {
                // A tab is appended before splitting, so a line with only nine fields still gives
                // ten entries, the last one an empty acct_pay. Lines with fewer than nine fields
                // throw on the index.
                string[] rowWords = (words[i] + "\t").Split('\t');
                DataRow dr = tblLocal.NewRow();
                // sn is the zero-based line number.
                dr["sn"] = i;
                dr["psn_no"] = rowWords[0];
                dr["mdtrt_id"] = rowWords[1];
                dr["setl_id"] = rowWords[2];
                dr["msgid"] = rowWords[3];
                dr["stmt_rslt"] = rowWords[4];
                dr["refd_setl_flag"] = rowWords[5];
                dr["memo"] = rowWords[6];
                dr["medfee_sumamt"] = rowWords[7];
                dr["fund_pay_sumamt"] = rowWords[8];
                dr["acct_pay"] = rowWords[9];
                tblLocal.Rows.Add(dr);
            }
            // Replaces the center grid's data with the parsed table; header texts were set at the
            // start of the handler.
            dgvCenterSettlRec.DataSource = tblLocal;
        }

        #endregion

        #region a-HIS结算编号
        /// <summary>
        /// Exports and zips like the two menu handlers, but in a single call, returning 0 and the
        /// zip path, or -1 with the error text in zipPath.
        /// </summary>
        private int exportAndCompress(out string zipPath)
        {
            zipPath = "";
            try
            {

                // These locals hide the form's txtName and txtPath, so this path leaves the state
                // that the menu handlers share unchanged.
                string txtName = System.DateTime.Now.ToString("yyyyMMddHHmmssffff");
                string txtPath = Global.currentDirectory + "\\Download";
                HISDetailDataExport(txtPath, txtName);

                string zipPathB = txtPath + "\\" + txtName;
                zipPath = zipPathB + ".zip";
                System.IO.Compression.ZipFile.CreateFromDirectory(zipPathB, zipPath);
                return 0;
            }
            catch (Exception ex)
            {
                zipPath = "exportAndCompress:" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Sends the zip to service 9101 the same way as the upload handler, but takes the file
        /// name from the path and reads output.file_qury_no from the reply. Returns 0 with that
        /// number, or -1 with the error text in file_qury_no.
        /// </summary>
        private int uploadFileToCenter(string zipPath, out string file_qury_no)
        {
            string strError = "";
            try
            {
                byte[] dataArray = ReadFileToByte(zipPath);//获取ZIP的byte[]
                string dataInf = "[" + byteArrayToDecString(dataArray) + "]";
                JObject jo1 = new JObject();
                jo1.Add("in", JArray.Parse(dataInf));
                jo1.Add("filename", Path.GetFileName(zipPath));
                jo1.Add("fixmedins_code", Global.inf.hospitalNO);
                JObject jo2 = new JObject();
                jo2.Add("fsUploadIn", jo1);
                var helper = new InvokeHelper();
                var jo4 = helper.invokeCenterService("9101", JsonHelper.setCenterInpar("9101", jo2.ToString()));//执行功能获取功能返回参数
                if (JsonHelper.parseCenterReturnJson(jo4, out strError) != 0)
                {
                    file_qury_no = strError;
                    return -1;
                }
                file_qury_no = JsonHelper.getDestValue(jo4, "output.file_qury_no");
                return 0;
            }
            catch (Exception ex)
            {
                file_qury_no = "uploadFileToCenter:" + ex.Message;
                return -1;
            }
        }

        #endregion
    }
}
