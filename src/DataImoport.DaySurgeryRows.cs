/*
 * Maps one split text row of a day-surgery record onto a JObject, mixing the row's columns with
 * the current user and interface settings from Global.
 */
using Newtonsoft.Json.Linq;
using PTControl;
using DordaVik.Variables;
using System.IO.Compression;
using System.Management;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace DordaVik
{
    partial class DataImoport
    {



        /// <summary>
        /// 日间手术文本
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        private JObject GetDaySurgeryJsonByTxt(string[] arr)
        {
            // Typed as dynamic so each assignment below adds a JSON property of that name; arr
            // must hold at least 11 entries, because indexes up to 10 are read.
            dynamic jObject = new JObject();
            jObject.ID = "";
            jObject.updateUserID = Global.user.ID;
            jObject.HospitalDr = Global.inf.hospitalDr;
            jObject.InterfaceDr = Global.inf.interfaceDr;
            jObject.Code = arr[1];
            jObject.Name = arr[2];
            jObject.HisType = "8";//医疗类型
            jObject.HisTypeName = "日间手术";
            jObject.Connotation = arr[8];
            // Column 3 feeds both ValidFlag and UseFlag, so the two always match.
            jObject.ValidFlag = arr[3];
            jObject.Note = arr[9];
            jObject.VersionNO = arr[7];
            jObject.VersionName = arr[10];
            jObject.UseFlag = arr[3];
            jObject.UniqueRecordNO = arr[4];
            return jObject;
        }
    }
}
