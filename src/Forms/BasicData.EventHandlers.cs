/*
 * Event handlers for a form that manages medical-insurance directories. It downloads insurance
 * dictionaries, queries directories into grids with paging, and adds or edits single entries
 * through a dialog. It also matches HIS items to the insurance center directory, exports results
 * to Excel and uploads or withdraws mappings. The handlers share form state: the type index of
 * rbgDirecType or rbgInsuDirecType_C, the HIS page size iCount, the error text err and the table
 * dtExport. Helpers such as queryHISDirectory and queryHISInsuDirectory report failure with a
 * nonzero return and an out message.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Business;
using DordaVik.Common;
using DordaVik.Variables;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        /// <summary>
        /// Builds a dynamic JObject request for one dictionary type. The parent value is empty, the
        /// area code comes from Global.inf, the date comes from tbDicDate, and vali_flag is fixed
        /// at "1". The request goes to downloadDicionary along with uiProcessBar1.
        /// </summary>
        private void downloadDict(string dictCode)
        {
            try
            {
                string strRtnMsg = "";
                dynamic joPamam = new JObject();
                joPamam.type = dictCode;
                joPamam.parentValue = "";
                joPamam.admdvs = Global.inf.areaCode;
                joPamam.date = tbDicDate.Text;
                joPamam.vali_flag = "1";
                // A nonzero return means the download failed, and strRtnMsg then holds the reason
                // shown to the user.
                if (downloadDicionary(joPamam, uiProcessBar1, dictCode, out strRtnMsg) != 0)
                {
                    MessageBox.Show("医保字典下载失败：" + strRtnMsg);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Checks the selected query type first. Only indexes 0 to 20 are accepted, so -1 (nothing
        /// selected) stops here. The search then always starts at page 1 with 20 rows.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (rbgDirecType.SelectedIndex < 0 || rbgDirecType.SelectedIndex > 20)
            {
                MessageBox.Show("请先选择查询类型！");
                return;
            }

            // Types above 13 need extra conditions. Type 20 needs a hospital name. Types 14 to 19
            // need a date, a current page and a page size. For example, type 16 with an empty date
            // stops at the date check, while type 5 skips all of these checks.
            if (rbgDirecType.SelectedIndex > 13)
            {
                if (rbgDirecType.SelectedIndex == 20)
                {
                    // The hint text shown in the box is treated the same as an empty box, so an
                    // untouched field fails the check.
                    if (TexYYMC.Text == "" || TexYYMC.Text == "输入医院名称模糊查找")
                    {
                        MessageBox.Show("查询条件-请输入医院名称模糊查找！");
                        return;
                    }
                }
                else
                {
                    if (TexDate.Text == "" || TexDate.Text == "输入日期 2021-01-01")
                    {
                        MessageBox.Show("查询条件-请输入查询日期！");
                        return;
                    }
                    if (TexDQYS.Text == "" || TexDQYS.Text == "当前页数")
                    {
                        MessageBox.Show("查询条件-请输入当前页数！");
                        return;
                    }
                    if (TexBYSJL.Text == "" || TexBYSJL.Text == "本页数据量")
                    {
                        MessageBox.Show("查询条件-请输入本页数据量！");
                        return;
                    }
                }
            }

            queryHISInsuDirectory(rbgDirecType.SelectedIndex, 1, 20, dgvDirectoy, Global.inf.interfaceDr);
        }

        /// <summary>
        /// Paging reuses the type that is currently selected, together with the pager's own page
        /// index and row count.
        /// </summary>
        private void pgDownload_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            queryHISInsuDirectory(rbgDirecType.SelectedIndex, pageIndex, count, dgvDirectoy, Global.inf.interfaceDr);
        }

        /// <summary>
        /// Rearranges the filter panels to suit the chosen type. Types above 13 hide the download
        /// panels and the progress bar. Lower types show every panel and lay them out left to right
        /// with 5-pixel gaps. For example, if rbgDirecType has Left 10 and Width 200, uiGroupBox1
        /// moves to 215. If uiGroupBox1 is 100 wide, uiGroupBox5 then moves to 320.
        /// </summary>
        private void rbgDirecType_ValueChanged(object sender, int index, string text)
        {
            if (rbgDirecType.SelectedIndex > 13)
            {
                uiGroupBox1.Visible = false;
                uiGroupBox5.Visible = false;
                uiGroupBox2.Visible = true;
                uiProcessBar1.Visible = false;
                uiGroupBox2.Left = rbgDirecType.Width + rbgDirecType.Left + 5;
                uiGroupBox3.Left = uiGroupBox2.Width + rbgDirecType.Width + rbgDirecType.Left + 10;
                // Unbinds the grid so that rows from the previous type are not left under the new
                // headers.
                dgvDirectoy.DataSource = null;
            }
            else
            {
                uiGroupBox1.Visible = true;
                uiGroupBox5.Visible = true;
                uiGroupBox2.Visible = true;
                uiProcessBar1.Visible = true;
                uiGroupBox1.Left = rbgDirecType.Width + rbgDirecType.Left + 5;
                uiGroupBox5.Left = +uiGroupBox1.Width + rbgDirecType.Width + rbgDirecType.Left + 10;
                uiGroupBox2.Left = +uiGroupBox5.Width + uiGroupBox1.Width + rbgDirecType.Width + rbgDirecType.Left + 15;
                uiGroupBox3.Left = +uiGroupBox2.Width + uiGroupBox5.Width + uiGroupBox1.Width + rbgDirecType.Width + rbgDirecType.Left + 20;
                uiProcessBar1.Left = rbgDirecType.Width + rbgDirecType.Left + 5;
                uiProcessBar1.Width = uiGroupBox1.Width + uiGroupBox5.Width + uiGroupBox2.Width + 10;
            }

            // Runs for both layouts, so the column headers always follow the selected type.
            setHeaderTxt(rbgDirecType.SelectedIndex, dgvDirectoy);
        }
        /// <summary>
        /// Opens the entry dialog for the current type. On OK, the dialog's joPamam is sent to
        /// mIS.UpdateDirectoryBySelf, and parseIrisRtnValue turns the reply into a status and a
        /// message, where nonzero means failure.
        /// </summary>
        private void btAddDir_Click(object sender, EventArgs e)
        {
            AddSingleDirectory asd = new AddSingleDirectory(rbgDirecType.SelectedIndex);
            if (asd.ShowDialog() == DialogResult.OK)
            {
                JObject joRtn = mIS.UpdateDirectoryBySelf(asd.joPamam);
                string rtnMsg = "";
                if (JsonHelper.parseIrisRtnValue(joRtn, out rtnMsg) != 0)
                {
                    MessageBox.Show("新增失败：" + rtnMsg);
                }
                else
                {
                    MessageBox.Show("新增成功");
                }
            }
        }

        private void btEditDir_Click(object sender, EventArgs e)
        {
            // Requires a bound DataTable with at least one row before a record can be edited.
            DataTable dt = (DataTable)dgvDirectoy.DataSource;
            if (dt == null || dt.Rows.Count < 1)
            {
                MessageBox.Show("表中无数据，请检查！");
                return;
            }

            // Maps the grid's current row to the table through its bound DataRowView, so sorting
            // or filtering the grid does not change which record is taken.
            DataRow dr = ((DataRowView)dgvDirectoy.CurrentRow.DataBoundItem).Row;



            // Passes the selected row so the dialog opens prefilled. The save path is the same as
            // for adding.
            AddSingleDirectory asd = new AddSingleDirectory(rbgDirecType.SelectedIndex, dr);
            if (asd.ShowDialog() == DialogResult.OK)
            {
                JObject joRtn = mIS.UpdateDirectoryBySelf(asd.joPamam);
                string rtnMsg = "";
                if (JsonHelper.parseIrisRtnValue(joRtn, out rtnMsg) != 0)
                {
                    MessageBox.Show("修改失败：" + rtnMsg);
                }
                else
                {
                    MessageBox.Show("修改成功");
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Detaches SelectionChanged while the grid is refilled, so that loading rows does not
        /// rewrite the filter boxes. The handler is attached again only after a successful query.
        /// The early return on failure leaves it detached until a later query succeeds.
        /// </summary>
        private void btnQueryHISDirectory_Click(object sender, EventArgs e)
        {
            dgvHISDirectory.SelectionChanged -= dgvHISDirectory_SelectionChanged;
            if (!string.IsNullOrEmpty(tbCountPerPage.Text))
            {
                // int.Parse throws on text that is not a number, and an empty box keeps the
                // previous iCount.
                iCount = int.Parse(tbCountPerPage.Text);
            }

            // The unmapped view overrides any typed page size with 5000 rows.
            if (rbNoMaped.Checked) iCount = 5000;

            string strRtnMsg = "";
            if (queryHISDirectory(1, iCount, out strRtnMsg) != 0)
            {
                MessageBox.Show(strRtnMsg);
                return;
            }
            dgvHISDirectory.SelectionChanged += dgvHISDirectory_SelectionChanged;
        }

        private void btnQueryCenterDirectory_Click(object sender, EventArgs e)
        {
            // The query type comes from rbgInsuDirecType_C, and paging in
            // pgCenterDirect_PageChanged reads the same group.
            queryHISInsuDirectory(rbgInsuDirecType_C.SelectedIndex, 1, 50, dgvCenterDirectory, Global.inf.interfaceDr);
        }

        /// <summary>
        /// Uses iCount instead of the pager's count, so HIS paging keeps the page size set by the
        /// last query button.
        /// </summary>
        private void pgHISDirect_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            string strRtnMsg = "";
            if (queryHISDirectory(pageIndex, iCount, out strRtnMsg) != 0)
            {
                MessageBox.Show(strRtnMsg);
                return;
            }
        }

        private void pgCenterDirect_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            queryHISInsuDirectory(rbgInsuDirecType_C.SelectedIndex, pageIndex, count, dgvCenterDirectory, Global.inf.interfaceDr);
        }

        /// <summary>
        /// The two context-menu items hand off directly to CancleMapping and Mapping.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            CancleMapping();
        }

        private void tsmiMapping_Click(object sender, EventArgs e)
        {
            Mapping();
        }



        /// <summary>
        /// Choosing "all" reruns the full query button handler, which includes reading the page
        /// size and detaching the event handler.
        /// </summary>
        private void rbAll_ValueChanged(object sender, bool value)
        {
            if (rbAll.Checked)
            {
                btnQueryHISDirectory_Click(null, new EventArgs());
            }
        }

        /// <summary>
        /// Reloads page 1 with the current iCount. Unlike the query button, this does not apply the
        /// 5000-row setting or detach SelectionChanged.
        /// </summary>
        private void rbMaped_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMaped.Checked)
            {
                string strRtnMsg = "";
                if (queryHISDirectory(1, iCount, out strRtnMsg) != 0)
                {
                    MessageBox.Show(strRtnMsg);
                    return;
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Reruns the HIS query for page 1 before reading dtExport. If that query fails,
            // nothing is exported.
            string strRtnMsg = "";
            if (queryHISDirectory(1, iCount, out strRtnMsg) != 0)
            {
                MessageBox.Show(strRtnMsg);
                return;
            }

            if (dtExport.Rows.Count > 0)
            {
                // The range label comes from the radio buttons. The kind label covers only indexes
                // 0 to 2 of rbgDirecType_C, and any other index leaves it empty in the file name.
                string rg = "";
                if (rbAll.Checked) rg = "全部";
                if (rbMaped.Checked) rg = "已对照";
                if (rbNoMaped.Checked) rg = "未对照";
                string drt = string.Empty;
                switch (rbgDirecType_C.SelectedIndex)
                {
                    case 0:
                        drt = "药品";
                        break;
                    case 1:
                        drt = "诊疗";
                        break;
                    case 2:
                        drt = "材料";
                        break;
                }

                // The timestamp goes down to the second, so exports made in different seconds get
                // distinct names in the root of drive D.
                string time = DateTime.Now.ToString("yyyyMMddHHmmss");
                string path = @"D:\" + time + "【" + drt + "】医保目录【" + rg + "】信息.xls";
                string saveFileName = ExportToExcel.DataTabletoExcel(dtExport, path);
                // An empty return from DataTabletoExcel means failure. On success, the file is
                // opened with the program the shell associates with it.
                if (saveFileName != "")
                {
                    MessageBox.Show("导出成功,文件保存路径：【" + saveFileName + "】");
                    System.Diagnostics.Process.Start(saveFileName);
                }
                else
                {
                    MessageBox.Show("导出失败!");
                }
            }
        }

        private void dgvHISDirectory_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Fills the name filter with the item description wrapped in %, for example "Aspirin"
            // becomes "%Aspirin%". It also copies the approval number, both from the first
            // selected row.
            tbCenterDirectoryFilter.Text = "%" + dgvHISDirectory.SelectedRows[0].Cells["itemDesc"].Value.ToString() + "%";
            tbApprovalNO.Text = dgvHISDirectory.SelectedRows[0].Cells["pprovalNo"].Value.ToString();
        }
        private void dgvHISDirectory_SelectionChanged(object sender, EventArgs e)
        {
            // Does nothing if CurrentRow is null, for example when the grid is empty. A row that already
            // has an insurance code shows that code and clears both filters. Otherwise the radio
            // buttons decide which filter gets a % wrapped value.
            if (dgvHISDirectory.CurrentRow == null) return;
            int index = dgvHISDirectory.CurrentRow.Index;
            if (dgvHISDirectory.Rows[index].Cells["insuCode"].Value.ToString() != "")
            {
                tbInsuCode.Text = dgvHISDirectory.Rows[index].Cells["insuCode"].Value.ToString();
                tbCenterDirectoryFilter.Text = "";
                tbApprovalNO.Text = "";
            }
            else
            {
                tbInsuCode.Text = "";
                // These checks do not exclude each other. Each checked option rewrites the boxes,
                // and "both" fills the name and approval filters together.
                if (rbOnlyName.Checked)
                {
                    tbInsuCode.Text = "";
                    tbApprovalNO.Text = "";
                    tbCenterDirectoryFilter.Text = "%" + dgvHISDirectory.Rows[index].Cells["itemDesc"].Value.ToString() + "%";
                }
                if (rbOnlyApprNO.Checked)
                {
                    tbCenterDirectoryFilter.Text = "";
                    tbInsuCode.Text = "";
                    tbApprovalNO.Text = "%" + dgvHISDirectory.Rows[index].Cells["pprovalNo"].Value.ToString() + "%";
                }
                if (rbBoth.Checked)
                {
                    tbInsuCode.Text = "";
                    tbCenterDirectoryFilter.Text = "%" + dgvHISDirectory.Rows[index].Cells["itemDesc"].Value.ToString() + "%";
                    tbApprovalNO.Text = "%" + dgvHISDirectory.Rows[index].Cells["pprovalNo"].Value.ToString() + "%";
                }
            }
        }
        /// <summary>
        /// SingleUpload reports failure through a nonzero return and places the message in the
        /// shared err field.
        /// </summary>
        private void ToolStripMenuItem_Upload_Click(object sender, EventArgs e)
        {
            if (SingleUpload(out err) != 0)
            {
                MessageBox.Show(err);
                return;
            }
            MessageBox.Show("上传成功");
        }

        private void ToolStripMenuItem_CancelUpload_Click(object sender, EventArgs e)
        {
            if (SingleCancelUpload(out err) != 0)
            {
                MessageBox.Show(err);
                return;
            }
            MessageBox.Show("上传撤销成功");
        }

        /// <summary>
        /// The bulk buttons call AllUpLoad and AllCancelUpload, which take no parameters here and
        /// report nothing back to this handler.
        /// </summary>
        private void btnUploadRelation_Click(object sender, EventArgs e)
        {
            AllUpLoad();
        }

        private void btnCancelRelation_Click(object sender, EventArgs e)
        {
            AllCancelUpload();
        }

        /// <summary>
        /// Disposes the designer component container only when called with disposing true, and
        /// always passes the call on to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
