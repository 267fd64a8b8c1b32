/*
 * Builds one diagnosis record as a JSON object from the text fields of an imported row. The
 * current user and the hospital and interface codes come from global state, and the type is fixed
 * to diagnosis. Fields a diagnosis doesn't use are set to empty strings.
 */
using Newtonsoft.Json.Linq;
using System.IO.Compression;
using Newtonsoft.Json;
using DordaVik.Variables;

namespace DordaVik
{
    partial class DataImoport
    {
        /// <summary>
        /// The array must hold at least 24 fields, because index 23 is read, or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        private JObject GetDiagnoseJsonByTxt(string[] arr)
        {
            dynamic json = new JObject();
            json.ID = "";
            json.updateUserID = Global.user.ID;
            json.HospitalDr = Global.inf.hospitalDr;
            json.InterfaceDr = Global.inf.interfaceDr;

            //编码，由于没有ICD，全部存在这个Code中
            json.Code = arr[10];
            json.Name = arr[11];
            //诊断
            json.HisType = "4";
            json.HisTypeName = "诊断";
            json.LocateCode = "";
            json.LocateName = "";
            json.DosageFormCode = "";
            json.DosageFormName = "";
            json.CategoryCode = "";
            json.CategoryName = "";
            json.Specification = "";
            json.SpecificationCode = "";
            json.UnitOfPackag = "";
            json.UnitOfValuation = "";
            json.StartDate = "";
            json.EndDate = "";
            json.Instructions = "";
            json.ExceptContent = "";
            json.Connotation = "";
            // Field 18 fills both ValidFlag and UseFlag.
            json.ValidFlag = arr[18];
            json.Note = arr[17];

            json.VersionNO = arr[22];
            json.VersionName = arr[23];
            json.UseFlag = arr[18];
            json.DrugSafetyStandardCode = "";
            json.ApprovalNO = "";
            json.SpecialFlag = "";
            json.LimitFlag = "";
            json.LimitRange = "";
            //医保编码
            json.UniqueRecordNO = arr[19];
            json.Manufacturers = "";
            // The dynamic value is a JObject underneath, so it returns as the declared type.
            return json;
        }
    }
}
