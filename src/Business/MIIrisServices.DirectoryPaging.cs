using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Net.Http;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// Builds one paginated catalogue query and sends it to the insurance service; returns the
        /// service's reply, or an error object with code -1 when any step throws.
        /// </summary>
        public JObject getMIDirectoryByPagination(JObject jo)
        {
            try
            {
                string currentPage1 = JsonHelper.getDestValue(jo, "currentPage");
                string pagesize1 = JsonHelper.getDestValue(jo, "pageSize");
                string ServiceCode1 = JsonHelper.getDestValue(jo, "serviceCode");
                string HIS_type1 = JsonHelper.getDestValue(jo, "directoryType");
                string Hos_Medical_item_NO1 = JsonHelper.getDestValue(jo, "directoryCode");
                string Hos_Medical_item_Name1 = JsonHelper.getDestValue(jo, "directoryName");
                // Read from the request but never placed in the outgoing query.
                string Hos_Medical_item_D = JsonHelper.getDestValue(jo, "directoryDr");
                string Approval_NO1 = JsonHelper.getDestValue(jo, "approvalNO");
                string Dosage_form1 = JsonHelper.getDestValue(jo, "dosageForm");
                string Specifications1 = JsonHelper.getDestValue(jo, "specifications");
                string Manufacturer1 = JsonHelper.getDestValue(jo, "manufacturers");


                InvokeHelper invokeHelper = new InvokeHelper();
                dynamic invokeobj = new JObject();
                // The service code chooses which insurance service handles the call, so it goes at
                // the top level rather than in the filters.
                invokeobj.code = ServiceCode1;

                dynamic obj1 = new JObject();
                JArray invoke_arr1 = new JArray();
                // Hospital and interface identifiers come from global state, not the request, so
                // they must be set before this is called.
                obj1.HospitalDr = DordaVik.Variables.Global.inf.hospitalDr;
                obj1.InterfaceDr = DordaVik.Variables.Global.inf.interfaceDr;
                obj1.Code = Hos_Medical_item_NO1;
                obj1.Name = Hos_Medical_item_Name1;
                obj1.ApprovalNO = Approval_NO1;
                obj1.Manufacturer = Manufacturer1;
                obj1.DosageForm = Dosage_form1;
                obj1.Specifications = Specifications1;
                // Filters are sent as a one-element array under "params".
                invoke_arr1.Add(obj1);

                invokeobj.Add("params", JArray.FromObject(invoke_arr1));
                JArray invoke_arr2 = new JArray();
                dynamic obj2 = new JObject();
                // Paging values pass through as the strings read, without numeric checks.
                obj2.pageSize = pagesize1;
                obj2.currentPage = currentPage1;
                obj2.sortColumn = "";
                obj2.sortOrder = "";
                obj2.hisType = HIS_type1;

                invoke_arr2.Add(obj2);
                invokeobj.Add("pagination", JArray.FromObject(invoke_arr2));
                return invokeHelper.invokeInsuService(invokeobj.ToString(), "查询医保目录分页");
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "getDirectoryByPagination", ex.Message);
            }
        }
    }
}
