/*
 * Builds a JObject for one Chinese herbal slice row read from a text file, combining fixed column
 * positions with the current user, hospital and interface IDs.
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
        /// arr needs at least 11 items, since index 10 is read; shorter rows throw
        /// IndexOutOfRangeException.
        /// </summary>
        private JObject GetChineseDrugJsonByTxt(string[] arr)
        {
            dynamic json = new JObject();
            json.ID = "";
            json.updateUserID = Global.user.ID;
            json.HospitalDr = Global.inf.hospitalDr;
            json.InterfaceDr = Global.inf.interfaceDr;
            json.Code = arr[0];
            json.Name = arr[1];
            json.HisType = "10";//医院操作类型 10
            json.HisTypeName = "中药饮片";//医院操作类型 中药饮片
            json.Connotation = arr[8];
            // Column 3 supplies both ValidFlag and UseFlag.
            json.ValidFlag = arr[3];
            json.Note = arr[9];
            json.VersionNO = arr[7];
            json.VersionName = arr[10];
            json.UseFlag = arr[3];
            json.UniqueRecordNO = arr[4];

            return json;
        }
    }
}
