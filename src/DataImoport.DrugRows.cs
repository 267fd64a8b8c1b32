/*
 * Turns one split text row into a JObject for a drug item. Most fields are copied from fixed
 * column positions of the array, and the current user, hospital and interface come from Global.
 * The charge level code and self-pay percent are derived from the level name in column 91.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Data.Common;
using DordaVik.Variables;

namespace DordaVik
{
    partial class DataImoport
    {
        /// <summary>
        /// The array must hold at least 92 columns, since index 91 is read; a shorter row throws
        /// IndexOutOfRangeException. Columns are read by position, not in order.
        /// </summary>
        private JObject GetDrugsJsonByTxt(string[] arr)
        {
            // Typed as dynamic so each property assignment adds a member to the JObject.
            dynamic drugsJson = new JObject();
            drugsJson.ID = "";
            drugsJson.updateUserID = Global.user.ID;
            drugsJson.HospitalDr = Global.inf.hospitalDr;  // 机构字典
            drugsJson.InterfaceDr = Global.inf.interfaceDr;  // 接口字典
            drugsJson.Code = arr[0]; //编码
            drugsJson.Name = arr[7]; //通用名
            drugsJson.HisType = "1";//项目类别
            drugsJson.HisTypeName = "药品";//项目类别名称
            drugsJson.LocateCode = ""; //地方项目唯一码
            drugsJson.LocateName = "";//地方项目名称
            drugsJson.DosageFormCode = arr[9];//剂型
            drugsJson.DosageFormName = arr[10];//剂型名称
            drugsJson.CategoryCode = arr[11];//药品类别
            drugsJson.CategoryName = arr[12];//药品类别
            drugsJson.Specification = arr[13];//规格
            drugsJson.SpecificationCode = arr[14];//规格标注
            drugsJson.UnitOfPackag = arr[42];//包装单位
            drugsJson.UnitOfValuation = arr[40];//计价单位
            drugsJson.StartDate = convertArrayNull(arr[36]); //启用日期
            drugsJson.EndDate = convertArrayNull(arr[37]); //停用日期
            drugsJson.PinyinSearchCode = arr[50];//拼音检索码
            drugsJson.Instructions = arr[35]; //说明书
            drugsJson.ExceptContent = ""; //除外内容备注
            drugsJson.Connotation = "";//内涵
            drugsJson.ValidFlag = convertArrayNull(arr[78]); //有效标志
            drugsJson.Note = arr[77];//备注
            drugsJson.VersionNO = arr[82];//版本号
            drugsJson.VersionName = arr[83];//VersionName
            drugsJson.UseFlag = convertArrayNull(arr[78]);
            drugsJson.DrugSafetyStandardCode = arr[8];
            drugsJson.ApprovalNO = arr[61];
            drugsJson.SpecialFlag = convertArrayNull(arr[55]);
            drugsJson.LimitFlag = convertArrayNull(arr[57]);
            drugsJson.LimitRange = arr[56];
            drugsJson.UniqueRecordNO = arr[79];
            drugsJson.Manufacturers = arr[53];
            drugsJson.Company = arr[85];
            drugsJson.ChargeItemLevelName = arr[91];
            // Compares the stored level name with the text. 甲 and 乙 map to 01 and 02 with
            // SelfPercent 0, while 丙 maps to 03 with 100.
            if (drugsJson.ChargeItemLevelName == "甲")
            {
                drugsJson.ChargeItemLevel = "01";
                drugsJson.SelfPercent = "0";
            }
            else if (drugsJson.ChargeItemLevelName == "乙")
            {
                drugsJson.ChargeItemLevel = "02";
                drugsJson.SelfPercent = "0";
            }
            else if (drugsJson.ChargeItemLevelName == "丙")
            {
                drugsJson.ChargeItemLevel = "03";
                drugsJson.SelfPercent = "100";
            }
            else
            {
                drugsJson.ChargeItemLevel = "04";
                drugsJson.SelfPercent = "100";
                drugsJson.ChargeItemLevelName = "未知";
            }
            return drugsJson;

        }



    }
}
