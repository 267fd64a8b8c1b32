/*
 * Turns one split text row into a JSON material record, copying fixed column positions into named
 * properties alongside the current user, hospital and interface IDs from global state. It then
 * sets the charge level and self-pay percent from the row's level label.
 */
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik
{
    internal partial class DataImoport
    {
        /// <summary>
        /// The row must hold at least 71 columns, since index 70 is read, or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        private JObject GetMaterialJsonByTxt(string[] arr)
        {
            // Because the object is dynamic, each assignment below adds a property to the JObject.
            dynamic jo = new JObject();
            jo.ID = "";
            jo.updateUserID = DordaVik.Variables.Global.user.ID;
            jo.HospitalDr = DordaVik.Variables.Global.inf.hospitalDr;
            jo.InterfaceDr = DordaVik.Variables.Global.inf.interfaceDr;
            jo.Code = arr[0];
            jo.Name = arr[1];
            jo.HisType = "3";
            jo.HisTypeName = "材料";
            jo.LocateCode = "";
            jo.LocateName = "";
            jo.DosageFormCode = "";
            jo.DosageFormName = "";
            jo.CategoryCode = "";
            jo.CategoryName = "";
            jo.Specification = arr[7];
            jo.SpecificationCode = arr[6];
            jo.UnitOfPackag = arr[15];
            // Only some columns pass through convertArrayNull; the others are copied as they are.
            jo.UnitOfValuation = convertArrayNull(arr[35]);
            jo.StartDate = convertArrayNull(arr[46]);
            jo.EndDate = convertArrayNull(arr[47]);
            jo.Instructions = arr[27];
            jo.ExceptContent = arr[63];
            jo.Connotation = "";
            jo.ValidFlag = arr[67];
            jo.Note = arr[7];
            jo.VersionNO = arr[69];
            jo.VersionName = arr[70];
            jo.UseFlag = arr[67];
            jo.DrugSafetyStandardCode = "";
            jo.ApprovalNO = arr[50];
            jo.SpecialFlag = "";
            jo.LimitFlag = convertArrayNull(arr[33]);
            jo.LimitRange = arr[34];
            jo.UniqueRecordNO = arr[68];
            jo.Manufacturers = arr[59];
            jo.ChargeItemLevelName = arr[37];
            // 甲 maps to 01 and 乙 to 02, both with SelfPercent 0; 丙 maps to 03 with 100.
            if (jo.ChargeItemLevelName == "甲")
            {
                jo.ChargeItemLevel = "01";
                jo.SelfPercent = "0";
            }
            else if (jo.ChargeItemLevelName == "乙")
            {
                jo.ChargeItemLevel = "02";
                jo.SelfPercent = "0";
            }
            else if (jo.ChargeItemLevelName == "丙")
            {
                jo.ChargeItemLevel = "03";
                jo.SelfPercent = "100";
            }
            else
            {
                jo.ChargeItemLevel = "04";
                jo.SelfPercent = "100";
                // Any other label, including an empty column 37, becomes level 04 at 100 percent,
                // and its name is replaced with 未知.
                jo.ChargeItemLevelName = "未知";
            }
            return jo;
        }
    }
}
