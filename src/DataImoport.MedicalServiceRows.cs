/*
 * Builds the JSON record for one treatment-type charge item from a line of text that has already
 * been split into columns. Fields are copied by fixed column index, and the remaining fields are
 * set to empty strings or to the current global user and interface values. The charge level then
 * decides the level name and the self-pay percent.
 */
using Newtonsoft.Json;
using DordaVik.Variables;
using System;

namespace DordaVik
{
    partial class DataImoport
    {
        /// <summary>
        /// The highest index read is 15, so arr must have at least 16 elements or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject GetMedicalServiceJsonByTxt(String[] arr)
        {
            dynamic medical = new Newtonsoft.Json.Linq.JObject();
            medical.ID = "";
            medical.updateUserID = Global.user.ID;
            medical.HospitalDr = Global.inf.hospitalDr;
            medical.InterfaceDr = Global.inf.interfaceDr;
            medical.Code = arr[0];
            medical.Name = arr[9];
            medical.HisType = "2";
            medical.HisTypeName = "诊疗";
            medical.LocateCode = "";
            medical.LocateName = "";
            medical.CategoryCode = arr[8];
            medical.Specification = "";
            medical.SpecificationCode = "";
            medical.UnitOfValuation = arr[1];
            medical.StartDate = convertArrayNull(arr[11]);
            medical.EndDate = convertArrayNull(arr[12]);
            medical.Instructions = arr[3];
            medical.ExceptContent = arr[4];
            medical.Connotation = arr[5];
            medical.ValidFlag = arr[6];
            medical.Note = arr[7];
            medical.VersionNO = arr[14];
            medical.VersionName = arr[15];
            medical.UseFlag = arr[6];
            medical.DrugSafetyStandardCode = "";
            medical.ApprovalNO = "";
            medical.SpecialFlag = "";
            medical.LimitFlag = "";
            medical.LimitRange = "";
            medical.UniqueRecordNO = arr[13];
            // Column 8 feeds both CategoryCode and ChargeItemLevel; for example "3" gives level
            // name 丙 with SelfPercent "100", while "1" gives 甲 with "0".
            medical.ChargeItemLevel = arr[8];
            if (medical.ChargeItemLevel == "1")
            {
                medical.ChargeItemLevelName = "甲";
                medical.SelfPercent = "0";
            }
            else if (medical.ChargeItemLevel == "2")
            {
                medical.ChargeItemLevelName = "乙";
                medical.SelfPercent = "0";
            }
            else if (medical.ChargeItemLevel == "3")
            {
                medical.ChargeItemLevelName = "丙";
                medical.SelfPercent = "100";
            }
            else
            {
                // Any other value, including an empty column, is replaced by "4" and treated as
                // fully self-paid.
                medical.ChargeItemLevel = "4";
                medical.SelfPercent = "100";
                medical.ChargeItemLevelName = "未知";
            }
            return medical;
        }
    }
}
