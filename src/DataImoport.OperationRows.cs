/*
 * Turns one split text row into an operation JSON record stamped with the current user, hospital
 * and interface from Global.
 */
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;

namespace DordaVik
{
    partial class DataImoport
    {
        /// <summary>
        /// Rows need at least 24 fields because arr[23] is read; shorter ones throw
        /// IndexOutOfRangeException.
        /// </summary>
        private JObject GetOperationJsonByTxt(string[] arr)
        {
            dynamic jsonObj = new JObject();
            jsonObj.ID = "";
            jsonObj.updateUserID = Global.user.ID;
            jsonObj.HospitalDr = Global.inf.hospitalDr;
            jsonObj.InterfaceDr = Global.inf.interfaceDr;
            jsonObj.Code = arr[10];
            jsonObj.Name = arr[11];
            // Type is fixed to "5", surgery, for every row.
            jsonObj.HisType = "5";
            jsonObj.HisTypeName = "手术";
            jsonObj.ValidFlag = arr[18];
            jsonObj.Note = arr[17];
            jsonObj.VersionNO = arr[22];
            jsonObj.VersionName = arr[23];
            // Shares arr[18] with ValidFlag.
            jsonObj.UseFlag = arr[18];
            jsonObj.UniqueRecordNO = arr[19];

            return jsonObj;
        }
    }
}
