/*
 * Maps one text row, already split into fields, onto a hospital preparation JSON record stamped
 * with the current user, hospital and interface, and sends a batch of such records with a code to
 * the service method applyDataToIris, returning its reply or an error object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using System;


namespace DordaVik
{
    partial class DataImoport
    {
        /// <summary>
        /// The row must have at least 78 fields, because the highest index read is 77; a shorter
        /// array throws before anything is returned.
        /// </summary>
        private JObject GetHosPreparationJsonByTxt(string[] arr)
        {
            dynamic obj = new JObject();
            obj.ID = "";
            obj.updateUserID = Variables.Global.user.ID;
            obj.HospitalDr = Variables.Global.inf.hospitalDr;
            obj.InterfaceDr = Variables.Global.inf.interfaceDr;
            obj.Code = arr[0];
            obj.Name = arr[1];
            obj.HisType = "11";//医疗机构制剂
            obj.HisTypeName = "医疗机构制剂";
            obj.Connotation = arr[8];
            // ValidFlag and UseFlag both take field 64.
            obj.ValidFlag = arr[64];
            obj.Note = arr[9];
            obj.VersionNO = arr[70];
            obj.VersionName = arr[71];
            obj.UseFlag = arr[64];
            obj.UniqueRecordNO = arr[46];
            obj.Instructions = arr[77];
            obj.NationalCode = arr[57];
            obj.NationalName = arr[58];
            return obj;
        }
        private JObject applyDataToIris(string code, JArray jaParam)
        {
            JObject inputObj = new JObject();
            JObject jo = new JObject();
            string param = "";
            try
            {
                inputObj.Add(new JProperty("params", jaParam));
                inputObj.Add("code", code);
                inputObj.Add("updateUserID", Variables.Global.user.ID);
                InvokeHelper invoke = new InvokeHelper();
                string input = inputObj.ToString();
                jo = invoke.invokeInsuService(input, "applyDataToIris");
                param = jo.ToString();
                return jo;
            }
            catch (Exception ex)
            {
                // A failure is returned as a JSON object built with -1 rather than thrown, so
                // callers must check the result.
                jo = JsonHelper.setExceptionJson(-1, "applyDataToIris", ex.Message);
                param = jo.ToString();
                return jo;
            }
        }
    }
}
