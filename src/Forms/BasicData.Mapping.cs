/*
 * 基础数据对照
 */

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Rectangle = System.Drawing.Rectangle;
using DordaVik.Helper;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        /// <summary>
        /// Links the selected hospital row to the selected center row and stores the link through
        /// the insurance service. The hospital grid's insuCode and insuName cells are filled from
        /// the center row before the call, so they keep the new values whatever the call returns;
        /// only the flag cell shows the outcome.
        /// </summary>
        private void Mapping()
        {
            JArray info = new JArray();
            dynamic param = new JObject();
            // Shows a message and stops if no hospital row is selected.
            if (dgvHISDirectory.CurrentRow == null)
            {
                MessageBox.Show("请查询医院目录");
                return;
            }
            // The hospital row index is read once, so the cell writes and the record built below
            // all refer to the same row.
            int hisRowIndex = dgvHISDirectory.CurrentRow.Index;
            if (dgvCenterDirectory.CurrentRow == null)
            {
                // No return is needed here because all the mapping work sits in the else branch.
                MessageBox.Show("请查询中心目录");
            }
            else
            {
                int centerRowIndex = dgvCenterDirectory.CurrentRow.Index;
                dgvHISDirectory.Rows[hisRowIndex].Cells["insuCode"].Value = dgvCenterDirectory.Rows[centerRowIndex].Cells["Code"].Value.ToString();
                dgvHISDirectory.Rows[hisRowIndex].Cells["insuName"].Value = dgvCenterDirectory.Rows[centerRowIndex].Cells["Name"].Value.ToString();
                // The radio group's zero-based index is stored one-based, e.g. the first option
                // gives HisType 1, and its label is read back from Items[0].
                int hisType = rbgDirecType_C.SelectedIndex + 1;
                string hisTypeName = rbgDirecType_C.Items[hisType - 1].ToString();
                // Table values are read through each grid row's bound item, so the grid's sort
                // order does not change which record is used.
                param.ID = ((DataRowView)dgvHISDirectory.Rows[hisRowIndex].DataBoundItem)["MapID"];
                param.HospitalDr = Variables.Global.inf.hospitalDr;
                param.updateUserID = Variables.Global.user.ID;
                param.InterfaceDr = Variables.Global.inf.mainInterfaceDr;
                param.HISCode = dgvHISDirectory.Rows[hisRowIndex].Cells["itemCode"].Value;
                param.HISName = dgvHISDirectory.Rows[hisRowIndex].Cells["itemDesc"].Value;
                // ChargeItemDr and DiretoryDr are key columns read from the two bound rows. They
                // differ from the visible code cells, which are sent separately as HISCode and
                // InsuCode.
                param.ChargeItemDr = ((DataRowView)dgvHISDirectory.Rows[hisRowIndex].DataBoundItem)["ID"];
                param.DiretoryDr = ((DataRowView)dgvCenterDirectory.Rows[centerRowIndex].DataBoundItem)["medInsuDirectoryID"];
                param.State = 1;
                param.HisType = hisType;
                param.HisTypeName = hisTypeName;
                // CurrentRow is read again here; it is the same row as centerRowIndex.
                param.InsuCode = dgvCenterDirectory.Rows[dgvCenterDirectory.CurrentRow.Index].Cells["Code"].Value;
                param.InsuName = dgvCenterDirectory.Rows[dgvCenterDirectory.CurrentRow.Index].Cells["Name"].Value;
                // The timestamp uses local time in a 24-hour format with no time zone.
                param.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                info.Add(param);
                // The request body takes the form {"params":[param],"code":"09010040"}, with a
                // single record in the array.
                dynamic methodInfo = new JObject();
                methodInfo.Add(
                    new JProperty(
                        "params",
                        info
                    )
                );
                methodInfo.code = "09010040";
                InvokeHelper invoker = new InvokeHelper();
                JObject result = invoker.invokeInsuService(methodInfo.ToString(), "插入对照信息");
                // An errorCode of 0 counts as success; any other value marks the row as failed.
                if ((int)result["errorCode"] == 0)
                {
                    dgvHISDirectory.Rows[hisRowIndex].Cells["flag"].Value = "已对照";
                }
                else
                {
                    dgvHISDirectory.Rows[hisRowIndex].Cells["flag"].Value = "对照失败";
                }
            }
        }

        /// <summary>
        /// Removes the selected hospital row's mapping. Only the hospital grid is needed, because
        /// the mapping is identified by MapID from the row's bound item and the center grid is not
        /// read.
        /// </summary>
        private void CancleMapping()
        {
            JArray info = new JArray();
            dynamic param = new JObject();
            if (dgvHISDirectory.CurrentRow == null)
            {
                MessageBox.Show("请查询医院目录");
                return;
            }
            int hisRowIndex = dgvHISDirectory.CurrentRow.Index;
            param.ID = ((DataRowView)dgvHISDirectory.Rows[hisRowIndex].DataBoundItem)["MapID"];
            param.HospitalDr = Variables.Global.inf.hospitalDr;
            param.updateUserID = Variables.Global.user.ID;
            param.InterfaceDr = Variables.Global.inf.mainInterfaceDr;
            param.HISCode = dgvHISDirectory.Rows[hisRowIndex].Cells["itemCode"].Value;
            param.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            info.Add(param);
            dynamic methodInfo = new JObject();
            methodInfo.Add(
                new JProperty(
                    "params",
                    info
                )
            );
            // This operation uses code 09010041 in place of the insert code, and the same params
            // array layout.
            methodInfo.code = "09010041";
            InvokeHelper invoker = new InvokeHelper();
            JObject result = invoker.invokeInsuService(methodInfo.ToString(), "取消对照");
            if ((int)result["errorCode"] == 0)
            {
                // On success the three cells are set to empty strings, so the row shows as
                // unmapped.
                dgvHISDirectory.Rows[hisRowIndex].Cells["insuCode"].Value = "";
                dgvHISDirectory.Rows[hisRowIndex].Cells["insuName"].Value = "";
                dgvHISDirectory.Rows[hisRowIndex].Cells["flag"].Value = "";
            }
            else
            {
                // On failure the existing codes stay visible and only the flag changes.
                dgvHISDirectory.Rows[hisRowIndex].Cells["flag"].Value = "取消失败";
            }
        }
    }
}
