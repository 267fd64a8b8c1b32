/*
 * Turns one split text row of a DRGs dictionary into a JSON object, adding the current user and
 * interface settings from global variables.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PTControl;
using System.Data.SqlClient;
using System.Net.Http;
using System.Windows.Forms;

namespace DordaVik
{
    partial class DataImoport
    {
        /// <summary>
        /// The row needs at least 13 fields, because index 12 is read; a shorter row throws
        /// IndexOutOfRangeException.
        /// </summary>
        private JObject GetDRGsJsonByTxt(string[] arr)
        {
            dynamic json = new JObject();
            json.ID = "";
            json.updateUserID = Variables.Global.user.ID;
            json.HospitalDr = Variables.Global.inf.hospitalDr;
            json.InterfaceDr = Variables.Global.inf.interfaceDr;
            json.Code = arr[1];
            json.Name = arr[2];
            json.HisType = "7";
            json.HisTypeName = "DRGs";
            json.Connotation = arr[10];
            json.Instructions = arr[3];
            json.ExceptContent = arr[4];
            // ValidFlag and UseFlag both come from arr[5], so they always match.
            json.ValidFlag = arr[5];
            json.Note = arr[11];
            json.VersionNO = arr[9];
            json.VersionName = arr[12];//版本名称
            json.UseFlag = arr[5];
            json.UniqueRecordNO = arr[6];//字典唯一记录号

            return json;
        }
    }
}
