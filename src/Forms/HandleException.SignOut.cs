/*
 * Signs out the sign-in record selected in the grid. It reads that record's sign number and
 * operator number, wraps them under a "signOut" key, and sends them to the center service with
 * code "9002". The outcome is shown in a message box. It also shows or hides a text box as a
 * checkbox changes, and releases the form's components.
 */
using DordaVik.Helper;
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    /// <summary>
    /// 异常处理
    /// </summary>
    public partial class HandleException : Form
    {
        // 签退
        private void btnCancelSign_Click(object sender, EventArgs e)
        {
            InvokeHelper invoke = new InvokeHelper();//服务类
            String error = "";
            // With no current row this gives -1, so the method stops before building or sending
            // any request.
            int selectIndex = dgvSignQuery.CurrentRow?.Index ?? -1;

            if (selectIndex < 0)
            {
                MessageBox.Show("请先选中需要签退的签到记录信息！");
                return;
            }
            //签退报文
            JObject signInJson = new JObject();
            // The table row is taken from the item bound to the current grid row, so sorting or
            // filtering the grid does not change which record is read.
            DataRow selectRow = ((DataRowView)dgvSignQuery.CurrentRow.DataBoundItem).Row;
            signInJson.Add("sign_no", selectRow["SignNo"].ToString());
            signInJson.Add("opter_no", selectRow["OperatorNO"].ToString());

            JObject jsonSignOut = new JObject();
            jsonSignOut.Add("signOut", signInJson);

            JObject signInOutPar = JObject.Parse(JsonHelper.setCenterInpar("9002", jsonSignOut.ToString()));
            JObject signOutOutMess = invoke.invokeCenterService("9002", signInOutPar);
            // A nonzero result means failure; the parser's error text is appended to the message.
            if (JsonHelper.parseCenterRtnValue(signOutOutMess, out error) != 0)
            {
                MessageBox.Show("医保签退失败" + error);
                return;
            }
            MessageBox.Show("医保签退成功");
        }

        private void Chk_DealNo_ValueChanged(object sender, bool value)
        {
            // The text box is shown only while the checkbox is checked.
            if (Chk_DealNo.Checked == true)
            {
                tb_DealNo.Visible = true;
            }
            else
            {
                tb_DealNo.Visible = false;
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
