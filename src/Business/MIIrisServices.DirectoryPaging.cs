/*
 * Builds a paged medical-insurance directory query from an incoming JSON request and sends it
 * through InvokeHelper. Request fields are copied into one filter object, which also carries the
 * hospital and interface identifiers from Global.inf, and a single pagination object is built
 * beside it. An exception anywhere in the method is turned into an error JSON instead of being
 * thrown.
 */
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
        public JObject getMIDirectoryByPagination(JObject jo)
        {
            try
            {
                // Each value is read as a string, and currentPage and pageSize are forwarded
                // unparsed, so no range check happens here.
                string currentPage = JsonHelper.getDestValue(jo, "currentPage");
                string pageSize = JsonHelper.getDestValue(jo, "pageSize");
                string serviceCode = JsonHelper.getDestValue(jo, "serviceCode");
                // The request key directoryType is sent as hisType inside the pagination object,
                // not inside the filter.
                string hisType = JsonHelper.getDestValue(jo, "directoryType");
                string itemCode = JsonHelper.getDestValue(jo, "directoryCode");
                string itemName = JsonHelper.getDestValue(jo, "directoryName");
                string directoryDr = JsonHelper.getDestValue(jo, "directoryDr");
                string approvalNo = JsonHelper.getDestValue(jo, "approvalNO");
                string dosageForm = JsonHelper.getDestValue(jo, "dosageForm");
                string specifications = JsonHelper.getDestValue(jo, "specifications");
                string manufacturer = JsonHelper.getDestValue(jo, "manufacturers");


                InvokeHelper invokeHelper = new InvokeHelper();
                dynamic invokeobj = new JObject();
                invokeobj.code = serviceCode;

                dynamic filter = new JObject();
                JArray filters = new JArray();
                filter.HospitalDr = DordaVik.Variables.Global.inf.hospitalDr;
                filter.InterfaceDr = DordaVik.Variables.Global.inf.interfaceDr;
                filter.Code = itemCode;
                filter.Name = itemName;
                filter.ApprovalNO = approvalNo;
                filter.Manufacturer = manufacturer;
                filter.DosageForm = dosageForm;
                filter.Specifications = specifications;
                filters.Add(filter);

                // Both params and pagination are sent as one-element arrays, even though only one
                // filter and one paging object are built.
                invokeobj.Add("params", JArray.FromObject(filters));
                JArray pagingList = new JArray();
                dynamic paging = new JObject();
                paging.pageSize = pageSize;
                paging.currentPage = currentPage;
                // Sort column and order are sent empty, so no sort is requested.
                paging.sortColumn = "";
                paging.sortOrder = "";
                paging.hisType = hisType;

                pagingList.Add(paging);
                invokeobj.Add("pagination", JArray.FromObject(pagingList));
                return invokeHelper.invokeInsuService(invokeobj.ToString(), "查询医保目录分页");
            }
            catch (Exception ex)
            {
                // A failure here, including one from the service call, returns an error object
                // with code -1 and the exception message.
                return JsonHelper.setExceptionJson(-1, "getDirectoryByPagination", ex.Message);
            }
        }
    }
}
