/*
 * Loads one page of the HIS directory (drugs, diagnoses or consumables, picked by a radio group)
 * into dgvHISDirectory, filtered by the alias text box and by mapping state. Each of three modes
 * builds two JSON arrays, one with paging and sort settings and one with query criteria, and sends
 * them through the hIS and mIS services. Each mode leaves its answer in hisDir as result.Data and
 * result.TotalCount, which the shared tail turns into a DataTable for the grid, the export field
 * dtExport and the pager. It returns 0 on success and -1 with errMsg set on failure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        /// <summary>
        /// currentPage and pageSize are passed through unchanged in the paging object sent to the
        /// services.
        /// </summary>
        private int queryHISDirectory(int currentPage, int pageSize, out string errMsg)
        {
            // Cleared first so a successful run returns an empty message; failing calls fill it
            // through their own out parameter.
            errMsg = "";
            //HIS端数据
            var strHISType = string.Empty;
            // Indexes 0, 1 and 2 map to the type strings below; any other index leaves the type
            // empty, and an empty string is sent.
            switch (rbgDirecType_C.SelectedIndex)
            {
                case 0:
                    strHISType = "drugs";
                    break;
                case 1:
                    strHISType = "diagnosi";
                    break;
                case 2:
                    strHISType = "consumables";
                    break;
            }

            JObject drugs = new JObject();
            JObject hisDir = new JObject();
            var invoker = new InvokeHelper();
            var errFlag = "";
            DataTable hisDirectoryTab;
            int totalCount;
            //查询全部
            if (rbAll.Checked)
            {
                JArray mappingDr = new JArray();
                JArray mappedMainDr = new JArray();
                // The unmapped mode also uses this "All" flag, because it asks for the same full
                // list and filters it afterwards.
                errFlag = "All";
                dynamic input = new JObject();
                input.code = "";
                input.descripts = "";
                input.FindType = new JArray();
                input.TypeID = "";
                input.alias = tbHISDirectoryFilter.Text;
                input.include = "Hosp";
                input.groupID = "324";
                input.hospID = Global.inf.hisHospitalDr;
                input.interfaceDr = Global.inf.mainInterfaceDr;
                input.type = strHISType;
                input.flag = errFlag;
                input.specInput = "";
                // mappedMainDr holds the query criteria and mappingDr the paging and sort
                // settings; getHISDir takes them in that order.
                mappedMainDr.Add(input);
                dynamic input2 = new JObject();
                input2.pageSize = pageSize;
                input2.currentPage = currentPage;
                input2.sortColumn = "Code";
                input2.sortOrder = "asc";
                mappingDr.Add(input2);
                if (hIS.getHISDir(mappingDr, mappedMainDr, out drugs, out errMsg) != 0)
                {
                    return -1;
                }
                // The raw HIS answer passes through mIS.ConvertHISDir, and only the converted
                // object is checked for a return status.
                hisDir = mIS.ConvertHISDir(drugs);
                if (JsonHelper.parseIrisRtnValue(hisDir, out errMsg) != 0)
                {
                    return -1;
                }
            }
            //查询对照
            if (rbMaped.Checked)
            {
                JArray mappingDr = new JArray();
                JArray mappedMainDr = new JArray();
                errFlag = "Maped";
                dynamic input = new JObject();
                input.alias = tbHISDirectoryFilter.Text;
                // This mode starts on the mapping side and filters by both the HIS alias and the
                // text in tbMappedInfo.
                input.InsuAlias = tbMappedInfo.Text;
                input.HospitalDr = Global.inf.hospitalDr;
                input.InterfaceDr = Global.inf.mainInterfaceDr;
                input.hisType = strHISType;
                mappedMainDr.Add(input);
                dynamic input2 = new JObject();
                input2.pageSize = pageSize;
                input2.currentPage = currentPage;
                input2.sortColumn = "HisCode";
                input2.sortOrder = "asc";
                mappingDr.Add(input2);
                var drugsMaped = mIS.GetMappedHISDir(mappingDr, mappedMainDr);
                if (JsonHelper.parseIrisRtnValue(drugsMaped, out errMsg) != 0)
                {
                    return -1;
                }
                // An empty mapping result ends the query early and clears the grid, so rows from
                // an earlier query do not stay on screen.
                var jarrHisData = JArray.FromObject(drugsMaped["result"]["Data"]);
                if (jarrHisData.Count < 1)
                {
                    errMsg = "未查询到对照数据！";
                    dgvHISDirectory.DataSource = null;
                    return -1;
                }

                //获取HIS端数据
                dynamic inputhis = new JObject();
                // The second request sends the mapped rows and their total to the HIS service as
                // compareArr, so HIS returns details for those entries. The paging array from the
                // first request is reused unchanged.
                inputhis.TotalCount = drugsMaped["result"]["TotalCount"];
                inputhis.type = strHISType;
                inputhis.flag = errFlag;
                inputhis.hospID = Global.inf.hisHospitalDr; //HIS测医院ID
                inputhis.mainInterfaceDr = Global.inf.mainInterfaceDr;
                inputhis.alias = tbHISDirectoryFilter.Text;
                inputhis.include = "Hosp";
                inputhis.groupID = "324";
                inputhis.compareArr = drugsMaped["result"]["Data"];
                mappedMainDr = new JArray();
                mappedMainDr.Add(inputhis);
                if (hIS.getHISDir(mappingDr, mappedMainDr, out hisDir, out errMsg) != 0)
                {
                    return -1;
                }

                // Each returned row gets a flag value marking it as mapped, and the edited array
                // then replaces result.Data so the shared tail shows it.
                var hisData = JArray.Parse(JsonHelper.getDestValue( hisDir,"result.Data"));
                for (var i = 0; i < hisData.Count; i++)
                {
                    hisData[i]["flag"] = new JObject();
                    hisData[i]["flag"] = "已对照";
                }

                hisDir["result"]["Data"] = hisData;
            }
            //查询未对照
            if (rbNoMaped.Checked)
            {
                JArray mappingDr = new JArray();
                JArray mappedMainDr = new JArray();
                // Fetches the full HIS page in the same way as the All mode, then GetNoMappHISDir
                // reduces it to the entries that have no mapping.
                errFlag = "All";
                dynamic input = new JObject();
                input.code = "";
                input.descripts = "";
                input.FindType = new JArray();
                input.TypeID = "";
                input.alias = tbHISDirectoryFilter.Text;
                input.include = "Hosp";
                input.groupID = "324";
                input.hospID = Global.inf.hisHospitalDr;
                input.interfaceDr = Global.inf.mainInterfaceDr;
                input.type = strHISType;
                input.flag = errFlag;
                input.specInput = "";
                mappedMainDr.Add(input);
                dynamic input2 = new JObject();
                input2.pageSize = pageSize;
                input2.currentPage = currentPage;
                input2.sortColumn = "Code";
                input2.sortOrder = "asc";
                mappingDr.Add(input2);
                if (hIS.getHISDir(mappingDr, mappedMainDr, out drugs, out errMsg) != 0)
                {
                    return -1;
                }
                hisDir = mIS.GetNoMappHISDir(drugs);
                if (JsonHelper.parseIrisRtnValue(hisDir, out errMsg) != 0)
                {
                    return -1;
                }
            }
            // Newtonsoft builds the table's columns from the JSON row objects. dtExport refers to
            // the same table instance, so an export uses what the grid shows.
            hisDirectoryTab = (DataTable)hisDir["result"]["Data"].ToObject(typeof(DataTable));
            dtExport = hisDirectoryTab;
            // TotalCount must parse as an integer, otherwise int.Parse throws before the grid is
            // rebound.
            totalCount = int.Parse(hisDir["result"]["TotalCount"].ToString());
            pgHISDirect.TotalCount = totalCount;
            pgHISDirect.PageSize = 50;
            dgvHISDirectory.DataSource = null;
            dgvHISDirectory.DataSource = hisDirectoryTab;
            dgvHISDirectory.Columns[0].ReadOnly = true;
            return 0;
        }

    }
}
