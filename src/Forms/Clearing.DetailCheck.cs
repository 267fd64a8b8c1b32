/*
 * Reconciles settlement details with the center and runs the clearing query and cancel actions for
 * the Clearing form. CheckDetail_Single chains the steps: it exports and compresses local
 * settlements, uploads them for a file query number, requests a reconciliation file through
 * checkDetail, downloads the zip through downloadZIP, and then unzips result.txt into
 * dgvCenterSettlRec. Each step hands its result to the next through outParam, and any nonzero
 * return stops the chain. tsmAICheck_Click then matches settlement IDs between the HIS grid and
 * the center grid in both directions. The clearing regions build SQL text from filter controls and
 * send it through InvokeHelper to fill the grids.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DordaVik.Business;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;
using System.IO;
using System.IO.Compression;
using DordaVik.Variables;
using DordaVik.FormSetter;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Sunny.UI;
using System.Data;
using System.Drawing;
using DordaVik.Common;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        #region 下载对账文件
        /// <summary>
        /// 下载对账文件
        /// </summary>
        /// <param name="file_qury_no"></param>
        /// <param name="outParam"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private int checkDetail(string file_qury_no, out string outParam, out string fileName)
        {
            // Both out values must be set on every path, so fileName starts empty and stays empty
            // on early failure; outParam is set by the parser, by the success path or by the
            // catch.
            fileName = "";
            try
            
            {
                DataTable dtDataSource = (DataTable)dgvSettlSummary.DataSource;
                // The current grid row is mapped back to its DataTable row, so the grid's order
                // need not match the table's. With no current row this throws, and the catch
                // returns -1.
                int SelectedIndex = dtDataSource.Rows.IndexOf(((DataRowView)dgvSettlSummary.CurrentRow.DataBoundItem).Row);
                //入参
                dynamic jsonRoot = new JObject();
                // Collapses each pair of backslash characters into one, so a value holding a\\b is
                // sent as a\b; downloadZIP applies the same replacement to the query number it
                // receives.
                jsonRoot.file_qury_no = file_qury_no.Replace("\\\\", "\\");
                // The summary fields are copied as strings from the selected summary row, so the
                // request carries exactly what the grid shows for that row.
                jsonRoot.clr_type = dtDataSource.Rows[SelectedIndex]["clr_type"].ToString();
                jsonRoot.setl_optins = dtDataSource.Rows[SelectedIndex]["setl_optins"].ToString();
                // The statement range comes from dpST and dpED including time of day, so the
                // one-day shift buttons move this range as well.
                jsonRoot.stmt_begndate = dpST.Value.ToString("yyyy-MM-dd HH:mm:ss");
                jsonRoot.stmt_enddate = dpED.Value.ToString("yyyy-MM-dd HH:mm:ss");
                jsonRoot.medfee_sumamt = dtDataSource.Rows[SelectedIndex]["medfee_sumamt"].ToString();
                jsonRoot.fund_pay_sumamt = dtDataSource.Rows[SelectedIndex]["fund_pay_sumamt"].ToString();
                jsonRoot.cash_payamt = dtDataSource.Rows[SelectedIndex]["cash_payamt"].ToString();
                jsonRoot.fixmedins_setl_cnt = dtDataSource.Rows[SelectedIndex]["fixmedins_setl_cnt"].ToString();
                // The fields go under a "data" key, and setCenterInpar then wraps them for the
                // given service code.
                dynamic jsonInpar = new JObject();
                jsonInpar.Add("data", jsonRoot);
                InvokeHelper invoke = new InvokeHelper();
                //结果
                JObject obj = invoke.invokeCenterService("3202", JsonHelper.setCenterInpar("3202", jsonInpar.ToString()));
                // On a nonzero parse result outParam already holds the parser's message, and the
                // method returns -1 with fileName still empty.
                if (JsonHelper.parseCenterReturnJson(obj, out outParam) != 0)
                    return -1;
                // On success outParam is replaced by the query number from output.fileinfo, and
                // that number, not the uploaded one, is what downloadZIP receives; filename from
                // the same node names the zip.
                outParam = JsonHelper.getDestValue(obj, "output.fileinfo.file_qury_no");
                fileName = JsonHelper.getDestValue(obj, "output.fileinfo.filename");
                return 0;
            }
            catch (Exception ex)
            {
                // The method name prefix lets the caller's message show which step of the chain
                // failed.
                outParam = "checkDetail:" + ex.Message;
                return -1;
            }
        }
        #endregion

        #region 下载明细文件并解压
        /// <summary>
        /// 下载明细文件并解压
        /// </summary>
        /// <param name="file_qury_no"></param>
        /// <param name="fileName"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        private int downloadZIP(string file_qury_no, string fileName, out string outParam)
        {
            outParam = "";
            try
            {
                //入参

                JObject fsDownloadIn = new JObject();
                fsDownloadIn = new JObject();
                // The download request carries the query number, the file name from checkDetail
                // and the hospital number from Global.inf.
                fsDownloadIn.Add("file_qury_no", file_qury_no.Replace("\\\\", "\\"));
                fsDownloadIn.Add("filename", fileName);
                fsDownloadIn.Add("fixmedins_code", Global.inf.hospitalNO);
                dynamic jsonInpar = new JObject();
                jsonInpar.Add("fsDownloadIn", fsDownloadIn);
                InvokeHelper invoke = new InvokeHelper();
                // Unlike checkDetail, this call goes through DownloadCenterFile, and its reply is
                // checked with parseIrisRtnValue rather than parseCenterReturnJson.
                JObject obj = invoke.DownloadCenterFile(JsonHelper.setCenterInpar("9102", jsonInpar).ToString());
                string outParamstring = "";
                if (JsonHelper.parseIrisRtnValue(obj, out outParamstring) != 0)
                {
                    outParam = outParamstring;
                    return -1;
                }
                // filePath in the reply is the local zip path that CheckDetail_Single passes on to
                // importToDgvCenterSetlRec.
                outParam = JsonHelper.getDestValue(obj, "filePath"); 
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "downloadZIP:" + ex.Message;
                return -1;
            }
        }
        #endregion

        #region 中心结算明细导入到表格
        /// <summary>
        /// 中心结算明细导入到表格
        /// </summary>
        /// <param name="zipFilePath"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        private int importToDgvCenterSetlRec(string fileName, string zipFilePath, out string outParam)
        {
            outParam = "";
            try
            { 
                // The folder name is fileName without its first character and its last three; for
                // example, a 12-character name yields the 8 characters at indices 1 through 8.
                string unzipFolder = fileName.Substring(1, fileName.Length - 4);
                // The extraction folder sits under Download in the process's current directory, so
                // it moves if the working directory changes.
                string directoryPath = Environment.CurrentDirectory + @"\" + @"Download\" + unzipFolder;
                //压缩提取路径目录
                string unZipDir = zipFilePath.Substring(0, zipFilePath.Length - 4);
                if (File.Exists(unZipDir))
                {
                    File.Delete(unZipDir);
                }
                // An existing extraction folder is removed recursively and then recreated empty,
                // because the two-argument ExtractToDirectory throws when a target file already
                // exists.
                if (Directory.Exists(directoryPath))
                {
                    Directory.Delete(directoryPath, true);
                }
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
                //解压到directoryPath
                System.IO.Compression.ZipFile.ExtractToDirectory(zipFilePath, directoryPath);
               
                //读取清单内容
                GridViewSetter Setter = new GridViewSetter();
                // Header texts are applied before the new table is bound further down.
                Setter.SetHeaderTextOfDgvCenterSetlRec(dgvCenterSettlRec);
                // result.txt is read as one record per line, with fields separated by tabs.
                string[] dataList = System.IO.File.ReadAllLines(directoryPath + "\\" + "result.txt");
                // Only sn is numeric; the amount columns stay strings, exactly as read from the
                // file.
                DataTable dt = new DataTable();
                dt.Columns.Add("sn", typeof(int));
                dt.Columns.Add("psn_no", typeof(string));
                dt.Columns.Add("mdtrt_id", typeof(string));
                dt.Columns.Add("setl_id", typeof(string));
                dt.Columns.Add("msgid", typeof(string));
                dt.Columns.Add("stmt_rslt", typeof(string));
                dt.Columns.Add("refd_setl_flag", typeof(string));
                dt.Columns.Add("memo", typeof(string));
                dt.Columns.Add("medfee_sumamt", typeof(string));
                dt.Columns.Add("fund_pay_sumamt", typeof(string));
                dt.Columns.Add("acct_pay", typeof(string));

                // sn numbers records from 1 in file order, independent of any ID in the data.
                for (int i = 0; i < dataList.Length; i++)
                {
                    // The extra tab adds one empty trailing field, so a line with only nine fields
                    // still fills acct_pay with an empty string; a line with fewer than nine
                    // fields throws here, and the method returns -1.
                    string[] splitData = (dataList[i] + "\t").Split('\t');
                    DataRow dr = dt.NewRow();
                    dr["sn"] = i + 1;
                    dr["psn_no"] = splitData[0];
                    dr["mdtrt_id"] = splitData[1];
                    dr["setl_id"] = splitData[2];
                    dr["msgid"] = splitData[3];
                    dr["stmt_rslt"] = splitData[4];
                    dr["refd_setl_flag"] = splitData[5];
                    dr["memo"] = splitData[6];
                    dr["medfee_sumamt"] = splitData[7];
                    dr["fund_pay_sumamt"] = splitData[8];
                    dr["acct_pay"] = splitData[9];
                    dt.Rows.Add(dr);
                }
                // Binding the new table replaces whatever the grid showed from an earlier run.
                dgvCenterSettlRec.DataSource = dt;
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "importToDgvCenterSetlRec:" + ex.Message;
                return -1;
            }
        }
        #endregion


        #region 核对明细（已清算的结算记录）
        /// <summary>
        /// 核对明细
        /// </summary>
        /// <param name="outParam"></param>
        /// <returns></returns>
        private int CheckDetail_Single(out string outParam)
        {
            outParam = "";
            //1.签到
            CenterBusiness business = new CenterBusiness();
            JObject jObject = new JObject();
            business.signIn(out jObject);
            try
            {
                string fileName=""; 
                //2.根据起止时间从数据库导出要对账的结算数据到文件
                //生成文件
                if (exportAndCompress(out outParam) != 0)
                    return -1;
                // On success exportAndCompress leaves the compressed file's path in outParam.
                string filePath = outParam;
                Global.writeLog("exportAndCompress:"+filePath);
                //上传文件到中心 -> 文件查询号
                if (uploadFileToCenter(filePath, out outParam) != 0)
                    return -1;
                Global.writeLog("uploadFileToCenter:" + outParam);
                // The query number returned by the upload is the input to checkDetail.
                string file_qury_no = outParam;
                //下载对账文件 -> 相对路径
                if (checkDetail(file_qury_no, out outParam, out fileName) != 0)
                    return -1;
                // checkDetail returns a new query number along with fileName; fileName is passed
                // both to downloadZIP and to importToDgvCenterSetlRec.
                file_qury_no = outParam;
                Global.writeLog("checkDetail:" + outParam+"///"+fileName);
                //下载明细文件并解压 -> 明细result.txt文件路径
                if (downloadZIP(file_qury_no, fileName, out outParam) != 0)
                    return -1;
                // filePath is reused to hold the downloaded zip path.
                filePath = outParam;
                Global.writeLog("downloadZIP:" + outParam);
                //中心结算明细导入到表格
                if (importToDgvCenterSetlRec(fileName, filePath, out outParam) != 0)
                    return -1;
                // On success importToDgvCenterSetlRec leaves outParam empty, so this log line
                // carries only its label.
                Global.writeLog("importToDgvCenterSetlRec:" + outParam);
                return 0;
            
            }
            catch (Exception ex)
            {
                outParam = "CheckDetail_Single:" + ex.Message;
                return -1;
            }
        }
        #endregion
      

        #region 表格事件
        /// <summary>
        /// 序号列自动增长
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgvRowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Writes a 1-based row number into each row header; with a single row the header is
            // left blank, because the count must exceed one.
            DataGridView sndr = sender as DataGridView;
            sndr.RowHeadersWidth = 60;
            //  设置行号  
            if (sndr.Rows.Count > 1)
                e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }
        /// <summary>
        /// Same numbering for dgvSettlSummary, without changing the header width.
        /// </summary>
        private void dgvSettlSummary_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            //  设置行号  
            if (dgvSettlSummary.Rows.Count > 1)
                e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        /// <summary>
        /// Same numbering for dgvHisSettlRec, without changing the header width.
        /// </summary>
        private void dgvHisSettlRec_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            //  设置行号  
            if (dgvHisSettlRec.Rows.Count > 1)
                e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }
        #endregion

        #region 账外比对
        /// <summary>
        /// 账内明细比对账外
        /// </summary>
        /// <param name="value"></param>
        /// <param name="colName"></param>
        /// <param name="dgv"></param>
        /// <returns></returns>
        private int compareDataGridView(string value, string colName, UIDataGridView dgv)
        {
            try
            {
                // A linear scan with exact string equality that returns 0 on the first match; no
                // match returns -1. A null cell throws, shows a message box and also returns -1,
                // so the caller treats that row as unmatched.
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    if (dgv.Rows[i].Cells[colName].Value.ToString() == value)
                    {
                        return 0;
                    }
                }
                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("compareDataGridView" + ex.Message);
                return -1;
            }
        }
        #endregion

        #region ToolStripMenu(清分结果)
        /// <summary>
        /// Checks each grid against the other in two passes, each calling compareDataGridView per
        /// row, so the work grows with the product of the two row counts.
        /// </summary>
        private void tsmAICheck_Click(object sender, EventArgs e)
        {
            //账内对账外:

            for (int i = 0; i < dgvHisSettlRec.RowCount; i++)//账内数据比对账外
            {
                // HIS rows are matched on SettlementID against the center grid's setl_id column.
                string value = dgvHisSettlRec.Rows[i].Cells["SettlementID"].Value.ToString();
                string col = "setl_id";
                if (compareDataGridView(value, col, dgvCenterSettlRec) != 0)
                {
                    dgvHisSettlRec.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    // Every unmatched row gets its own line in the log box as well as a red
                    // background.
                    this.rtbCheckDetailLog.AppendText("HIS结算ID:" + value + "在中心明细中未找到数据！" + "\r\n");
                }
            }

            //账外对账内:

            for (int i = 0; i < dgvCenterSettlRec.RowCount; i++)//账外数据比对账内
            {
                // The reverse pass matches center setl_id against the HIS SettlementID column, so
                // IDs missing on either side are reported.
                string value = dgvCenterSettlRec.Rows[i].Cells["setl_id"].Value.ToString();
                string col = "SettlementID";
                if (compareDataGridView(value, col, dgvHisSettlRec) != 0)
                {
                    dgvCenterSettlRec.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    this.rtbCheckDetailLog.AppendText("中心结算ID:" + value + "在HIS明细中未找到数据！" + "\r\n");
                }
            }

        }

        private void tsmCheckDetail_Batch_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The current grid row is mapped back to its DataTable row before AccountPaySumamt is
            // read, so sorting the grid does not change which record is shown.
            int SelectedIndex = ((DataTable)dgvHisSettlRec.DataSource).Rows.IndexOf(((DataRowView)dgvHisSettlRec.CurrentRow.DataBoundItem).Row);
            DataTable dtDataSource = (DataTable)dgvHisSettlRec.DataSource;
            MessageBox.Show(dtDataSource.Rows[SelectedIndex]["AccountPaySumamt"].ToString());
        }
        private void btnAddOneDay_Click(object sender, EventArgs e)
        {
            // Both pickers move by the same day, which keeps the length of the range.
            dpST.Value = dpST.Value.AddDays(1);
            dpED.Value = dpED.Value.AddDays(1);
        }

        private void btnReduceOndDay_Click(object sender, EventArgs e)
        {
            dpST.Value = dpST.Value.AddDays(-1);
            dpED.Value = dpED.Value.AddDays(-1);
        }

       
        #endregion rl







        private void Clearing1()
        {
            int SelectedIndex = dgvSettlSummary.CurrentRow.Index;
            DataTable dtDataSource = (DataTable)dgvSettlSummary.DataSource;
            JObject stmt_inf = new JObject();
            stmt_inf.Add("", dgvSettlSummary.CurrentRow.Cells["exptcnt"].Value.ToString());
        }

        #region 清算
        private void btnQueryClrSum_Click(object sender, EventArgs e)
        {
            // The interface combo's bound table supplies both HospitalDr and the interface ID from
            // the row at the selected index.
            DataTable dt = (DataTable)cbInterface_2.DataSource;
            int curIndex = cbInterface_2.SelectedIndex;

            // Each amount is multiplied by Billtype before summing, so a row's sign follows its
            // bill type, while psntime counts every row regardless; the 0.00+ term makes the inner
            // sums decimal.
            string str = " SELECT SUM(Billtype*Sumamt) AS medfee_sumamt,SUM(Billtype*(0.00+FundPaySumamt+AccountPaySumamt+PersonCashPay)) AS med_sumfee,  SUM(billtype*PersonCashPay) AS cash_payamt,count(*) AS psntime, ";
            str += " SUM(billtype*AccountPaySumamt) AS acct_pay,SUM(Billtype*(0.00+FundPaySumamt+AccountPaySumamt)) AS fund_appy_sum, ";
            // The grouping columns are aliased to the center's field names clr_type, clr_way and
            // clr_optins.
            str += " ClearingType as clr_type,ClearingWay as clr_way,Interface_Dr,ClearingOrgan as clr_optins ";//交易类型01 02 03 04
            str = str + " FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + dt.Rows[curIndex]["HospitalDr"].ToString();
            // Both time bounds are strict and are taken from the pickers' display text.
            str = str + " and OccurTime>'" + this.dpST_2.Text + "'";
            str = str + " and OccurTime<'" + this.dpED_2.Text + "'";
            // Each filter is appended only when its control's text is not empty.
            if (cbInterface_2.Text != "")
            {
                str = str + " and Interface_dr =" + dt.Rows[curIndex]["ID"].ToString();
            }
            if (cbInsutype_2.Text != "")
            {
                str = str + " and InsuranceType ='" + cbInsutype_2.SelectedValue + "'";
            }
            if (cbClrType_2.Text != "")
            {
                str = str + " and ClearingType ='" + cbClrType_2.SelectedValue + "'";
            }
            if (tbSettlOption_2.Text != "")
            {
                // Single quotes in the typed organ text are doubled before it goes into the quoted
                // literal.
                str = str + " and ClearingOrgan ='" + this.tbSettlOption_2.Text.Replace("'", "''") + "'";
            }
            if (cbClrWay_2.Text != "")
            {
                str = str + " and ClearingWay ='" + cbClrWay_2.SelectedValue + "'";
            }
            // Index 0 adds no validity filter, index 1 keeps ValidFlag 1, and any other index
            // keeps ValidFlag -1.
            if (cbValid_2.SelectedIndex != 0)
            {
                if (cbValid_2.SelectedIndex == 1)
                {
                    str += " and ValidFlag =1";
                }
                else
                    str += " and ValidFlag =-1";
            }
            // One summary row comes back for each combination of interface, clearing type,
            // clearing way and clearing organ.
            str += " Group By Interface_Dr,ClearingType,ClearingWay,ClearingOrgan";
            //入参
            dynamic jParams0 = new JObject();
            // The SQL goes as the single element of a params array, together with the service
            // code.
            jParams0.Add("sqlStr", str);
            dynamic jParams1 = new JArray();
            jParams1.Add(jParams0);
            dynamic jsonRoot = new JObject();
            jsonRoot.Add("params", jParams1);
            jsonRoot.Add("code", "09010068");
            InvokeHelper invoke = new InvokeHelper();
            //结果
            JObject obj = invoke.invokeInsuService(jsonRoot.ToString(), "查询汇总结算信息(清算)");
            // The reply's result.data is converted to a DataTable, which replaces the grid's
            // source.
            DataTable dataTable = (DataTable)obj["result"]["data"].ToObject(typeof(DataTable));
            dgvClearingSum.DataSource = dataTable;
        }

        private void tmsClearing_2_Click(object sender, EventArgs e)
        {
            string outParam = "";
            // The other-place path runs only when interfaceDr is 1 and the other-place combo is at
            // index 1; every other case runs the ordinary clearing.
            if (Global.inf.interfaceDr == 1 && cbOtherPlaceFlag.SelectedIndex == 1)
            {
                if (OthPlcClearing_Single(out outParam) !=0)
                {
                    MessageBox.Show("异地清算失败：" + outParam);
                }
                else
                {
                    MessageBox.Show("异地清算成功");
                }
            }
            else
            {
                if (Clearing_Single(out outParam) != 0)
                {
                    MessageBox.Show("清算失败：" + outParam);
                }
                else
                {
                    MessageBox.Show("清算成功");
                }
            }
        }
        private void btnClose_3_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region  取消清算
        private void btnQueryClearing_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)cbInterface_3.DataSource;
            int curIndex = cbInterface_3.SelectedIndex;

            string str = "SELECT * from  BS_MedInsuClearingRecord where Hosp_Dr=" + dt.Rows[curIndex]["HospitalDr"].ToString();
            str = str + " and interface_Dr =" + dt.Rows[curIndex]["ID"].ToString();
                // Index 0 filters OccurTime across whole days; any other index requires Begndate
                // and Enddate to fall inside the chosen days.
                if (rbgTimeWay.SelectedIndex == 0)
                {
                    str = str + " and OccurTime>'" + this.dpST_3.Value.ToString("yyyy-MM-dd 00:00:00") + "'";
                    str = str + " and OccurTime<'" + this.dpED_3.Value.ToString("yyyy-MM-dd 23:59:59") + "'";
                }
                else
                {
                    str = str + " and Begndate>='" + this.dpST_3.Value.ToString("yyyy-MM-dd 00:00:00") + "'";
                    str = str + " and Enddate<='" + this.dpED_3.Value.ToString("yyyy-MM-dd 23:59:59") + "'";
                }
            if (cbValid_3.SelectedIndex != 0)
            {
                if (cbValid_3.SelectedIndex == 1 )
                {
                    str += " and ValidFlag =1";
                }
                else
                    str += " and ValidFlag =-1";
            }
            dynamic jParams0 = new JObject();
            jParams0.Add("sqlStr", str);
            dynamic jParams1 = new JArray();
            jParams1.Add(jParams0);
            dynamic jsonRoot = new JObject();
            jsonRoot.Add("params", jParams1);
            jsonRoot.Add("code", "09010069");
            InvokeHelper invoke = new InvokeHelper();
            //结果
            JObject obj = invoke.invokeInsuService(jsonRoot.ToString(), "查询清算信息");
            DataTable rawTable = (DataTable)obj["result"]["data"].ToObject(typeof(DataTable));
            // Clone copies only the schema, so the column type can still change; a DataColumn's
            // type cannot be changed once its table holds rows.
            DataTable dataTable = rawTable.Clone();
            //SeriousIllnessPay 列由int类型转换为string类型
            dataTable.Columns["SeriousIllnessPay"].DataType = typeof(string);
            // ImportRow copies each row into the string-typed column, converting SeriousIllnessPay
            // values to text.
            foreach (DataRow row in rawTable.Rows)
                dataTable.ImportRow(row);
            dgvClearingData.DataSource = dataTable;
        }


        private void btnCancleClearing_Click(object sender, EventArgs e)
        {
            string outParam = "";
            DataTable dt = (DataTable)dgvClearingData.DataSource;
            // The current row's OthPlcFlag chooses the cancel path: "1" cancels an other-place
            // clearing, and any other value cancels an ordinary one.
            if (((DataRowView)dgvClearingData.CurrentRow.DataBoundItem).Row["OthPlcFlag"].ToString() == "1")
            {
                if (CancleOthPlcClearing_Single(out outParam) != 0)
                {
                    MessageBox.Show("异地清算撤销失败：" + outParam);
                }
                else
                {
                    MessageBox.Show("异地清算撤销成功");
                }
            }
            else
            {
                if (CancleClearing_Single(out outParam) != 0)
                {
                    MessageBox.Show("清算撤销失败：" + outParam);
                }
                else
                {
                    MessageBox.Show("清算撤销成功");
                }
            }
        }

        #endregion

        private void btnAddMonth_Click(object sender, EventArgs e)
        {
            dpST_2.Value = dpST_2.Value.AddMonths(1);
            // The end becomes one minute before the first of the month after the new start. A
            // start on day 15 at 00:00 gives 23:59 on the last day of that month.
            dpED_2.Value = dpST_2.Value.AddDays(1 - dpST_2.Value.Day).AddMonths(1).AddMinutes(-1);

        }

        private void btnReduceMonth_Click(object sender, EventArgs e)
        {
            dpST_2.Value = dpST_2.Value.AddMonths(-1);
            // Same end calculation after moving the start back one month, so the range still
            // closes at the end of the start's month.
            dpED_2.Value = dpST_2.Value.AddDays(1 - dpST_2.Value.Day).AddMonths(1).AddMinutes(-1);
        }

       
    }
}
