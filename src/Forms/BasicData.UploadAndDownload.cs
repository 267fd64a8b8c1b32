/*
 * Lets the user push mapped local catalogue entries to the insurance center, withdraw them,
 * download center catalogues and dictionaries, and sign in. Upload and cancel read the grid's
 * current row, map it back to its DataTable row, call center transactions, and then record the new
 * state through UpdateUploadStatus. The bulk versions move the current cell row by row so the
 * single-row methods can be reused. Catalogue downloads fetch a file through hBus and import it
 * with DataImoport, and AutoDownload repeats this for each newer version. Several methods write
 * shared settings on Global.inf and Global.curEvt.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Common;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DordaVik.Forms
{
	public partial class BasicData : Form
	{
        /// <summary>
        /// Picks the list type for a center request. A non-empty source from the row is returned
        /// unchanged. Otherwise hisType 1 gives "101", 2 gives "201" and any other value gives
        /// "301". For example, with the first radio option (SelectedIndex 0, hisType 1) and a blank
        /// listType, the result is "101".
        /// </summary>
        private string GetListType(int hisType, string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                if (hisType == 1)
                {
                    return "101";
                }

                if (hisType == 2)
                {
                    return "201";
                }

                return "301";
            }
            return source;
        }

        /// <summary>
        /// Records a new upload state for one mapping through IRIS transaction "09010103", scoped
        /// to the current hospital and interface. It returns 0 only when the reply's errorCode is
        /// "0". An empty ids returns -1 without any call.
        /// </summary>
        private int UpdateUploadStatus(string ids, int state, out string errMsg)
        {
            if (string.IsNullOrEmpty(ids))
            {
                errMsg = "更新状态失败!mapID为空！";
                return -1;
            }
            dynamic jObject = new JObject();
            jObject.HospitalDr = Global.inf.hospitalDr;
            jObject.InterfaceDr = Global.inf.interfaceDr;
            jObject.ID = ids;
            jObject.state = state;
            JObject reply = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010103", jObject).ToString(), "更新上传状态");
            if (reply["errorCode"].Text() != "0")
            {
                errMsg = "更新状态失败!" + reply["errorMessage"].ToString();
                return -1;
            }
            errMsg = "";
            return 0;
        }

        /// <summary>
        /// Uploads the grid's current row as a single-entry "3301" request. The local status update
        /// runs only after the center accepts the request, so a center failure leaves the stored
        /// state unchanged. On success the mapping is marked state 3.
        /// </summary>
        private int SingleUpload(out string errMsg)
		{
            if (dgvHISDirectory.CurrentRow == null)
            {
                errMsg = "请查询HIS目录对照关系";
                return -1;
            }
            // IndexOf on the bound DataRow gives the row's position in the DataTable, which can
            // differ from its grid position when the grid is sorted.
            int index = ((DataTable)dgvHISDirectory.DataSource).Rows.IndexOf(((DataRowView)dgvHISDirectory.CurrentRow.DataBoundItem).Row);
            DataTable dataTable = (DataTable)dgvHISDirectory.DataSource;
            JObject jObject = new JObject();
            jObject.Add("fixmedins_hilist_id", dataTable.Rows[index]["itemCode"].ToString());
            jObject.Add("fixmedins_hilist_name", dataTable.Rows[index]["itemDesc"].ToString());
            // SelectedIndex is zero-based and GetListType expects 1, 2 or 3, hence the +1.
            jObject.Add("list_type", GetListType(rbgDirecType_C.SelectedIndex + 1, dataTable.Rows[index]["listType"].ToString()));
            jObject.Add("med_list_codg", dataTable.Rows[index]["InsuCode"].ToString());
            jObject.Add("begndate", "2023-12-01");
            jObject.Add("enddate", "");
            jObject.Add("aprvno", "");
            jObject.Add("dosform", "");
            jObject.Add("exct_cont", "");
            jObject.Add("item_cont", "");
            jObject.Add("prcunt", "");
            jObject.Add("spec", "");
            jObject.Add("pacspec", "");
            jObject.Add("memo", "");
            // The center expects the entry wrapped in a "data" array, even for one item.
            JObject input = new JObject();
            JArray jArray = new JArray();
            jArray.Add(jObject);
            input.Add("data", jArray);
            JObject reply = invoker.invokeCenterService("3301", JsonHelper.setCenterInpar("3301", input));
            if (JsonHelper.parseCenterRtnValue(reply, out errMsg) != 0)
            {
                return -1;
            }
            return UpdateUploadStatus(dataTable.Rows[index]["MapID"].ToString(), 3, out errMsg);
        }

        /// <summary>
        /// Withdraws the current row's upload with center transaction "3302" and then marks the
        /// mapping state 2. Unlike SingleUpload, it sends the hospital number and reads the HisCode
        /// column, and "data" holds a plain object rather than an array.
        /// </summary>
        private int SingleCancelUpload(out string errMsg)
        {
            if (dgvHISDirectory.CurrentRow == null)
            {
                errMsg = "请查询HIS目录对照关系";
                return -1;
            }
            DataTable dataTable = (DataTable)dgvHISDirectory.DataSource;
            int index = dataTable.Rows.IndexOf(((DataRowView)dgvHISDirectory.CurrentRow.DataBoundItem).Row);
            JObject jObject = new JObject();
            jObject.Add("fixmedins_code", Global.inf.hospitalNO);
            jObject.Add("fixmedins_hilist_id", dataTable.Rows[index]["HisCode"].ToString());
            jObject.Add("list_type", GetListType(rbgDirecType_C.SelectedIndex + 1, dataTable.Rows[index]["listType"].ToString()));
            jObject.Add("med_list_codg", dataTable.Rows[index]["InsuCode"].ToString());
            JObject input = new JObject();
            input.Add("data", jObject);
            JObject reply = invoker.invokeCenterService("3302", JsonHelper.setCenterInpar("3302", input));
            if (JsonHelper.parseCenterRtnValue(reply, out errMsg) != 0)
            {
                return -1;
            }
            return UpdateUploadStatus(dataTable.Rows[index]["MapID"].ToString(), 2, out errMsg);
        }

        /// <summary>
        /// Runs only on the mapped view with a selected row. It uploads every row, and a failed row
        /// does not stop the loop. Each failure message is appended in angle brackets, so the final
        /// dialog lists all of them.
        /// </summary>
        private void AllUpLoad()
        {
            if (dgvHISDirectory.CurrentRow == null || !rbMaped.Checked)
            {
                MessageBox.Show("请查询HIS目录对照关系");
                return;
            }
            string errors = "";
            bool allSucceeded = true;
            DataTable dataTable = (DataTable)dgvHISDirectory.DataSource;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // Setting CurrentCell moves CurrentRow to row i, which SingleUpload reads and maps
                // back to its DataTable row, so each row is uploaded once in any sort order.
                dgvHISDirectory.CurrentCell = dgvHISDirectory.Rows[i].Cells[0];
                if (SingleUpload(out err) != 0)
                {
                    allSucceeded = false;
                    errors = errors + "<" + err + ">";
                }
            }
            if (!allSucceeded)
            {
                MessageBox.Show("全部目录对照关系上传成功，部分上传异常：" + errors);
            }
            else
            {
                MessageBox.Show("全部目录对照关系上传成功！");
            }
        }

        /// <summary>
        /// Mirrors AllUpLoad, calling SingleCancelUpload for every row. It keeps going after
        /// failures and gathers their messages in angle brackets for one final dialog.
        /// </summary>
        private void AllCancelUpload()
        {
            if (dgvHISDirectory.CurrentRow == null || !rbMaped.Checked)
            {
                MessageBox.Show("请查询HIS目录对照关系");
                return;
            }
            string errors = "";
            bool allSucceeded = true;
            DataTable dataTable = (DataTable)dgvHISDirectory.DataSource;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // Moving the current cell makes SingleCancelUpload read row i.
                dgvHISDirectory.CurrentCell = dgvHISDirectory.Rows[i].Cells[0];
                if (SingleCancelUpload(out err) != 0)
                {
                    allSucceeded = false;
                    errors = errors + "<" + err + ">";
                }
            }
            if (!allSucceeded)
            {
                MessageBox.Show("全部撤销目录对照关系上传成功，部分撤销异常：" + errors);
            }
            else
            {
                MessageBox.Show("全部撤销目录对照关系上传成功！");
            }
        }

		/// <summary>
		/// Downloads one catalogue version and imports it. It returns 0 only when both the download
		/// reply and the import reply parse as success. A failed download keeps the parser's
		/// message, a failed import logs the full reply, and any exception becomes -1 with a
		/// prefixed message.
		/// </summary>
		public int SingleDownload(string ver, int directoryType, UIProcessBar uiProcessBar, out string errorMessage)
		{
			string fileName = string.Empty;
			errorMessage = "";
            int result = -1;
            string downloadCode = "";

			// Maps the catalogue type index chosen in the UI to a center transaction code. For
			// example, 0 gives "1301" and 9 gives "1302".
			switch (directoryType)
			{
                case 0:
					downloadCode = "1301";
					break;
                case 1:
					downloadCode = "1305";
					break;
                case 2:
					downloadCode = "1306";
					break;
                case 3:
					downloadCode = "1307";
					break;
                case 4:
					downloadCode = "1308";
					break;
                case 5:
					downloadCode = "1309";
					break;
                case 6:
					downloadCode = "1310";
					break;
                case 7:
					downloadCode = "1311";
					break;
                case 8:
                    break;
                case 9:
					downloadCode = "1302";
					break;
                case 10:
					downloadCode = "1303";
					break;
            }

            try
			{
				JObject jObject = hBus.DownloadDirectory(downloadCode, ver);
				if (JsonHelper.parseIrisRtnValue(jObject, out errorMessage) == 0)
				{
                    fileName = jObject["filePath"].ToString();
                    DataImoport dataImoport = new DataImoport();
					// The import receives the zero-based type plus one as its type argument.
					JObject importReply = dataImoport.importDataToIrisByTxt(fileName, 50, directoryType + 1, uiProcessBar);
					if (JsonHelper.parseIrisRtnValue(importReply, out errorMessage) == 0)
					{
						result = 0;
					}
                    else
                    {
                        Global.writeLog(importReply.ToString());
                        errorMessage = "导入数据出现错误，请查看日志！";
                    }
				}
				return result;
			}
			catch (Exception ex)
			{
				errorMessage = "SingleDownload提示:" + ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Sets Global.inf.mainInterfaceDr from whichever source radio buttons are checked. "Self"
		/// copies the current interface. "Special" reads the InsuCurrencyCataLogue setting of the
		/// interface. "Main" queries the main interface and takes MainInterfaceDr from the first
		/// data row. The checks are separate ifs, so a later checked option overwrites an earlier
		/// one. A missing value shows a message and leaves the setting as it was.
		/// </summary>
		private void GetMainInterfaceDr(object sender, bool value)
		{
			string strErr = "";
			if (rbSelf.Checked)
			{
                Global.inf.mainInterfaceDr = Global.inf.interfaceDr;
			}
			if (rbSpecial.Checked)
			{
				JObject @interface = mIS.getInterface(Global.inf.interfaceDr.ToString());
				string destValue = JsonHelper.getDestValue(@interface, "InsuCurrencyCataLogue");
				if (!string.IsNullOrEmpty(destValue))
				{
					Global.inf.mainInterfaceDr = int.Parse(destValue);
				}
				else
				{
					MessageBox.Show("该接口不存在指定目录");
					return;
				}
			}
			if (rbMain.Checked)
			{
				JObject mainInterface = mIS.getMainInterface(Global.inf.interfaceDr.ToString());
				if (JsonHelper.parseIrisRtnValue(mainInterface, out strErr) != 0)
				{
					MessageBox.Show(strErr);
					return;
				}
				string destValue = JsonHelper.getDestValue(mainInterface, "result.data[0].MainInterfaceDr");
				if (!string.IsNullOrEmpty(destValue))
				{
                    Global.inf.mainInterfaceDr = int.Parse(destValue);
					return;
				}
				MessageBox.Show("该接口不存在主目录");
			}
		}

		/// <summary>
		/// Fetches a dictionary from the center and imports its "output.list" array under dictCode.
		/// It returns 0 only when both the center reply and the import succeed. An import failure
		/// adds the import's own message to a fixed prefix, and exceptions return -1.
		/// </summary>
		public int downloadDicionary(JObject joData, UIProcessBar uiProcessBar, string dictCode, out string errorMessage)
		{
            errorMessage = "";
            int result = -1;
            try
            {
                JObject reply = cBus.DownDictionay(joData);
                if (JsonHelper.parseCenterRtnValue(reply, out errorMessage) == 0)
                {
                    DataImoport dataImoport = new DataImoport();
                    JArray input = JArray.Parse(JsonHelper.getDestValue(reply, "output.list"));
                    JObject jObject = dataImoport.importDictionary(uiProcessBar, input, dictCode);
                    if (JsonHelper.parseIrisRtnValue(jObject, out errorMessage) == 0)
                    {
                        result = 0;
                    }
                    else
                    {
                        errorMessage = "导入数据出现错误，请查看日志！"+errorMessage;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                errorMessage = "downloadDicionary提示:" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Keeps downloading successive versions for one catalogue type until a step fails, as
        /// the center refuses once no newer version is left. A stop after at least one version was
        /// downloaded is the normal finish and returns 0.
        /// </summary>
        public int AutoDownload(int directoryType, UIProcessBar uiProcessBar, out string errorMessage)
        {
            int result = 0;
            bool downloaded = false;
            errorMessage = "";
            try
            {
                while (result == 0)
                {
                    // Each pass asks for the highest stored version and shows it in tbVer, so the
                    // next download requests the version after it.
                    JObject directoryMaxVersionNO = mIS.getDirectoryMaxVersionNO(directoryType);
                    string maxVersionNo = directoryMaxVersionNO["result"]["MaxVersionNO"].ToString();
                    tbVer.Text = maxVersionNo;
                    result = JsonHelper.parseIrisRtnValue(directoryMaxVersionNO, out errorMessage);
                    result = SingleDownload(maxVersionNo, directoryType, uiProcessBar, out errorMessage);
                    // Remembers whether any pass succeeded. The loop ends at the first failed
                    // download.
                    downloaded |= result == 0;
                }
                return downloaded ? 0 : result;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Signs in only when mIS.isSigned reports no active sign-in. isSigned receives
        /// Global.curEvt.signno by ref. The sign number from the center reply is stored globally
        /// before it is saved locally. A center success with a failed local save is reported
        /// separately, and the stored sign number stays set.
        /// </summary>
        private void btSignIn_Click(object sender, EventArgs e)
		{
            if (!mIS.isSigned(ref Global.curEvt.signno))
            {
                string errstr;
                JObject joData = new JObject();
                if (cBus.signIn(out joData) != 0)
                {
                    MessageBox.Show((string)joData["err_msg"]).ToString();
                    return;
                }
                Global.curEvt.signno = JsonHelper.getDestValue(joData, "output.signinoutb.sign_no");
                if (mIS.saveSignRecord(Global.curEvt.signno, out errstr) != 0)
                {
                    MessageBox.Show("中心签到成功但插入签到表失败:" + errstr);
                }
                else
                {
                    MessageBox.Show("签到成功");
                }
            }
        }

        /// <summary>
        /// Draws the 1-based row number in each row header, right-aligned and vertically centred.
        /// The header width minus 4 leaves a small margin on the right.
        /// </summary>
        private void dgvDirectoy_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgvDirectoy.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgvDirectoy.RowHeadersDefaultCellStyle.Font, rectangle, dgvDirectoy.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// Option index 8 switches to dictionary mode. A query date is required, and the codes
        /// typed in tbDicType are split on commas and downloaded one by one. Other options up to
        /// index 10 download a catalogue in single mode, auto mode, or both, and indices above 10
        /// do nothing. A failure shows a dialog and skips the refresh; otherwise btnQuery_Click
        /// refreshes the grid.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            string errorMessage = string.Empty;
            if (rbgDirecType.SelectedIndex == 8)
            {
                if (tbDicDate.Text == "")
                {
                    MessageBox.Show("请输入查询日期！");
                    return;
                }
                string[] array = tbDicType.Text.Trim().Split(",".ToCharArray());
                array.ToList().ForEach(delegate (string dict)
                {
                    downloadDict(dict);
                });
            }
            else
            {
                if (rbgDirecType.SelectedIndex > 10)
                {
                    return;
                }
                if (rbSingleDown.Checked)
                {
                    string ver = tbVer.Text;
                    if (tbVer.Text != "")
                    {
                        ver = tbVer.Text;
                    }
                    // The selected option index is passed directly as directoryType, so the option
                    // order must match SingleDownload's switch.
                    if (SingleDownload(ver, rbgDirecType.SelectedIndex, uiProcessBar1, out errorMessage) != 0)
                    {
                        MessageBox.Show("医保目录下载失败：" + errorMessage);
                        return;
                    }
                }
                // When auto mode is chosen this runs after any single download. It reports a
                // failure when AutoDownload could download no version.
                if (rbAutoDown.Checked && AutoDownload(rbgDirecType.SelectedIndex, uiProcessBar1, out errorMessage) != 0)
                {
                    MessageBox.Show("医保目录下载失败：" + errorMessage);
                    return;
                }
            }
            btnQuery_Click(sender, e);
        }
    }
}
