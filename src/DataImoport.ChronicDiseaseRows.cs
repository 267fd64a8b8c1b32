/*
 * Builds a JObject for one chronic-disease record from a split text row, combining row columns
 * with the current user, hospital and interface IDs from Global and leaving drug-specific fields
 * empty.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using System.Windows.Forms;

namespace DordaVik
{
    partial class DataImoport
    {
        /// <summary>
        /// 声明全局Json慢性病
        /// </summary>
        private JObject GetChronicDiseaseJsonByTxt(string[] arr)
        {
            // Using dynamic lets each property be assigned by name; every assignment adds a
            // property to the JObject in this order.
            dynamic json = new JObject();
            json.ID = "";
            json.updateUserID = Global.user.ID;
            json.HospitalDr = Global.inf.hospitalDr;
            json.InterfaceDr = Global.inf.interfaceDr;

            // arr needs at least 16 entries because index 15 is read; a shorter row throws
            // IndexOutOfRangeException.
            json.Code = arr[0];
            json.Name = arr[1];
            json.HisType = "6";
            json.HisTypeName = "慢性病";
            json.LocateCode = "";
            json.LocateName = "";
            json.DosageFormCode = "";
            json.DosageFormName = "";
            json.CategoryCode = arr[14];
            json.CategoryName = arr[15];
            json.Specification = "";
            json.SpecificationCode = "";
            json.UnitOfPackag = "";
            json.UnitOfValuation = "";
            json.StartDate = "";
            json.EndDate = "";
            json.Instructions = "";
            json.ExceptContent = "";
            json.Connotation = arr[10];
            // Column 5 fills both ValidFlag and UseFlag, so the two values always match.
            json.ValidFlag = arr[5];
            json.Note = arr[4];
            json.VersionNO = arr[9];
            json.VersionName = arr[11];
            json.UseFlag = arr[5];
            json.DrugSafetyStandardCode = "";
            json.ApprovalNO = "";
            json.SpecialFlag = "";
            json.LimitFlag = "";
            json.LimitRange = "";
            json.UniqueRecordNO = arr[6];
            json.Manufacturers = "";

            return json;

        }
    }
}
