/*
 * Cancels insurance records for the selected outpatient row, closes the form, and queries sign-in
 * records. For both cancel buttons, the selected grid row supplies the IDs, which are wrapped
 * under a "data" key and sent to the center service by code. Only when that reply reports success
 * is a second call made to record the result locally. The sign query builds one SQL string from
 * the date and text filters, sends it through invokeInsuService, and binds the returned rows to a
 * grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Forms
{
    public partial class HandleException : Form
    {
        /// <summary>
        /// Cancels the selected row's registration. The center reply must parse to 0 before the
        /// cancellation is written through InsuServices, and a failure at either step shows a
        /// message and stops.
        /// </summary>
        private void btnCancleOutPatReg_Click(object sender, EventArgs e)
        {
            InvokeHelper invokeInterface = new InvokeHelper();
            // The grid's source is cast to DataTable, and the selected row's index is found
            // through DataBoundItem. A row must be selected, since CurrentRow is null otherwise.
            DataTable regDt = (DataTable)dgvOutPatReg.DataSource;
            string msg = "";
            // 撤销挂号
            int currRow = regDt.Rows.IndexOf(((DataRowView)dgvOutPatReg.CurrentRow.DataBoundItem).Row);
            // 业务参数
            JObject inParams = new JObject();
            // The row's insuplc_admdvs is stored in shared Global.pat before the request is built,
            // and it stays there after the handler returns.
            Global.pat.insuplc_admdvs = regDt.Rows[currRow]["insuplc_admdvs"].ToString();
            inParams.Add("psn_no", regDt.Rows[currRow]["PersonalNO"].ToString());
            inParams.Add("mdtrt_id", regDt.Rows[currRow]["InsuRegID"].ToString());
            inParams.Add("ipt_otp_no", regDt.Rows[currRow]["AdmID"].ToString());
            // The fields are nested under "data" before setCenterInpar turns them into the request
            // for the given interface code.
            JObject inData = new JObject();
            inData.Add("data", inParams);
            JObject cancleReg = invokeInterface.invokeCenterService("2202", JsonHelper.setCenterInpar("2202", inData.ToString()));// 调用医保撤销挂号接口
            if (JsonHelper.parseCenterRtnValue(cancleReg, out msg) != 0)
            {
                MessageBox.Show("取消挂号失败" + msg);
                return;
            }
            else
            {
                dynamic regModel = new JObject();
                regModel.admID = regDt.Rows[currRow]["AdmID"].ToString();
                regModel.PersonalNO = regDt.Rows[currRow]["PersonalNO"].ToString();
                regModel.InsuRegID = regDt.Rows[currRow]["InsuRegID"].ToString();
                regModel.Add("billID", "");
                regModel.Type = 3; //记录上传平台状态存为取消挂号
                // The 24-hour format writes 2:05 PM as 14:05:00.
                regModel.CancleRegDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // 写入上传记录
                JObject writeResult = new InsuServices().cancleRegisterInfo(regModel);
                if (JsonHelper.parseIrisRtnValue(writeResult, out msg) != 0)
                {
                    MessageBox.Show(msg);
                    return;
                }
                else
                    MessageBox.Show("取消挂号成功");
            }
        }

        /// <summary>
        /// Cancels the selected row's outpatient fee details. Unlike the registration cancel,
        /// success is judged only by the reply's infcode being the string "0". After that, a
        /// deletion record carrying the hospital, the visit IDs and the current user ID is written
        /// through invokeInsuService.
        /// </summary>
        private void btnCancleOutPatFee_Click(object sender, EventArgs e)
        {
            InvokeHelper invokeInterface = new InvokeHelper();
            DataTable regDt = (DataTable)dgvOutPatReg.DataSource;
            string msg = "";
            int currRow = regDt.Rows.IndexOf(((DataRowView)dgvOutPatReg.CurrentRow.DataBoundItem).Row);
            Global.pat.insuplc_admdvs = regDt.Rows[currRow]["insuplc_admdvs"].ToString();
            // 撤销门诊费用
            string InsuRegID = regDt.Rows[currRow]["InsuRegID"].ToString();
            string PersonalNO = regDt.Rows[currRow]["PersonalNO"].ToString();
            string admID = regDt.Rows[currRow]["AdmID"].ToString();
            dynamic inParams = new JObject();
            inParams.chrg_bchno = "0000";
            inParams.mdtrt_id = InsuRegID;
            inParams.psn_no = PersonalNO;

            JObject inData = new JObject();
            inData.Add("data", inParams);
            JObject opBackOut = invokeInterface.invokeCenterService("2205", JsonHelper.setCenterInpar("2205", inData.ToString()));// 调用医保门诊费用明细撤销接口
            if (opBackOut["infcode"].ToString() == "0")
            {
                dynamic billRecord = new JObject();
                billRecord.code = "09010048";
                billRecord.HospitalDr = Global.inf.hospitalDr;
                billRecord.admID = admID;
                billRecord.mdtrt_id = InsuRegID;
                billRecord.updateUserID = Global.user.ID;
                // 写记录
                JObject writeResult = invokeInterface.invokeInsuService(billRecord.ToString(), "删除门诊明细");
                if (JsonHelper.parseIrisRtnValue(writeResult, out msg) != 0)
                {
                    MessageBox.Show("取消门诊费用失败"+msg);
                    return;
                }
                else
                    MessageBox.Show("取消门诊费用成功");
            }
            else
                MessageBox.Show("取消门诊费用失败");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSignQuery_Click(object sender, EventArgs e)
        {
            // Asks for at most 50 records of the current hospital and interface, newest first.
            // CreateTime must lie strictly between the two date fields, so rows exactly on either
            // bound are left out.
            string Sql = "SELECT Top 50 * FROM  HB_MedInsuSignRecord WHERE Hospital_Dr="+ Global.inf.hospitalDr.ToString();
            Sql = Sql + " and Interface_Dr=" + Global.inf.interfaceDr.ToString();
            // Doubling each single quote keeps typed text inside the SQL string literal, so a'b
            // becomes a''b.
            Sql = Sql + " and CreateTime>'" + dtSignBegin.Text.Replace("'", "''") + "'";
            Sql = Sql + " and CreateTime<'" + dtSignEnd.Text.Replace("'", "''") + "'";
            // Each text box that is not empty adds one exact-match condition, and the conditions
            // are joined with AND.
            if (edtSignNo.Text != "")
            {
                Sql = Sql + " and SignNo='"+ edtSignNo.Text.Replace("'", "''") + "'";
            }
            if (edtSignOpterNo.Text != "")
            {
                Sql = Sql + " and OperatorNO='"+ edtSignOpterNo.Text.Replace("'", "''") + "'";
            }
            if (edtOpterName.Text != "")
            {
                Sql = Sql + " and OperatorName='" + edtOpterName.Text.Replace("'", "''") + "'";
            }
            Sql += " Order By CreateTime DESC ";
            
            // The SQL travels as the only element of a params array, alongside the query code and
            // queryType "All".
            JObject MedInsuPara = new JObject();
            MedInsuPara.Add("sqlStr", Sql);
            JArray par = new JArray();
            par.Add(MedInsuPara);

            JObject ObjInTown = new JObject();
            ObjInTown.Add("params", par);
            ObjInTown.Add("code", "09010064");
            ObjInTown.Add("queryType", "All");           
            InvokeHelper invokeInterface = new InvokeHelper();
            JObject rtnResult = invokeInterface.invokeInsuService(ObjInTown.ToString(), "查询签到信息");
            try
            {
                // The result's data array is converted to a DataTable for the grid. A missing or
                // unconvertible result shows the exception message and leaves the grid as it was.
                DataTable table = (DataTable)rtnResult["result"]["data"].ToObject(typeof(DataTable));// 返回查询的签到信息
                dgvSignQuery.DataSource = table;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
