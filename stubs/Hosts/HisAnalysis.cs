// Stand-in for the HIS service that gives the pre- and in-process analysis its data (05110022):
// the bill's patient, visit, diagnoses and charge lines (as orders) from the HIS_* tables.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class His
    {
        /// <summary>
        /// 05110022: params[0]{billID, recordID} → result.patient_dtos[0].fsi_encounter_dtos[0]
        /// with the bill's fsi_diagnose_dtos, fsi_order_dtos (one per charge line) and an empty
        /// fsi_operation_dtos.
        /// </summary>
        [Service("05110022")]
        private JsonObject AnalysisData(JsonObject req)
        {
            string billID = Str(Param0(req)["billID"]);
            JsonArray adms = db.Query(
                "SELECT a.*, p.Name, p.Gender, p.BirthDate FROM HIS_Bill b JOIN HIS_Adm a ON a.AdmID = b.Adm_Dr" +
                " JOIN HIS_Patient p ON p.PatientID = a.Patient_Dr WHERE b.BillID = @p0", billID);
            if (adms.Count == 0)
                return Reply(-1, "HIS中不存在账单" + billID, null);
            JsonObject a = (JsonObject)adms[0];
            string admID = Str(a["AdmID"]);

            JsonArray diagnoses = new JsonArray();
            JsonObject main = null;
            foreach (JsonObject d in db.Query("SELECT * FROM HIS_Diagnosis WHERE Adm_Dr = @p0 ORDER BY ID", admID).OfType<JsonObject>())
            {
                JsonObject row = new JsonObject
                {
                    ["dise_id"] = Str(d["ID"]), ["inout_dise_type"] = Str(a["AdmType"]) == "O" ? "1" : "2",
                    ["maindise_flag"] = Str(d["MainFlag"]) == "Y" ? "1" : "0", ["dias_srt_no"] = diagnoses.Count + 1,
                    ["dise_codg"] = Str(d["Code"]), ["dise_name"] = Str(d["Name"]), ["dise_date"] = Str(d["DiagDate"])
                };
                diagnoses.Add(row);
                if (main == null || Str(row["maindise_flag"]) == "1")
                    main = row;
            }

            JsonArray orders = new JsonArray();
            decimal sum = 0;
            foreach (JsonObject f in db.Query("SELECT * FROM HIS_FeeDetail WHERE Bill_Dr = @p0 ORDER BY ID", billID).OfType<JsonObject>())
            {
                decimal amount = Math.Round(Iris.Dec(f["Price"]) * Iris.Dec(f["Qty"]), 2);
                sum += amount;
                orders.Add(new JsonObject
                {
                    ["rx_id"] = Str(f["ID"]), ["rxno"] = billID, ["long_drord_flag"] = "0", ["hosp_list_code"] = Str(f["ItemCode"]),
                    ["hosp_list_name"] = Str(f["ItemName"]), ["spec"] = Str(f["Spec"]), ["spec_unt"] = Str(f["Unit"]),
                    ["cnt"] = Iris.Dec(f["Qty"]), ["pric"] = Iris.Dec(f["Price"]), ["sumamt"] = amount,
                    ["drord_begn_date"] = Str(f["FeeTime"]), ["drord_dept_codg"] = Str(f["DeptCode"]), ["drord_dept_name"] = Str(a["DepName"]),
                    ["drord_dr_codg"] = Str(f["DocCode"]), ["drord_dr_name"] = Str(f["DocCode"]) == Str(a["DocCode"]) ? Str(a["DocName"]) : ""
                });
            }

            JsonObject encounter = new JsonObject
            {
                ["mdtrt_id"] = admID, ["wardarea_codg"] = "", ["wardno"] = "", ["bedno"] = Str(a["Bed"]), ["adm_date"] = Str(a["AdmDate"]),
                ["dscg_date"] = Str(a["DischargeDate"]), ["dscg_main_dise_codg"] = Str(main?["dise_codg"]), ["dscg_main_dise_name"] = Str(main?["dise_name"]),
                ["dr_codg"] = Str(a["DocCode"]), ["adm_dept_codg"] = Str(a["DepCode"]), ["adm_dept_name"] = Str(a["DepName"]),
                ["dscg_dept_codg"] = Str(a["DepCode"]), ["dscg_dept_name"] = Str(a["DepName"]), ["med_mdtrt_type"] = Str(a["AdmType"]) == "O" ? "1" : "2",
                ["medfee_sumamt"] = sum, ["fsi_diagnose_dtos"] = diagnoses, ["fsi_order_dtos"] = orders, ["fsi_operation_dtos"] = new JsonArray()
            };
            return Reply(0, "成功", new JsonObject
            {
                ["patient_dtos"] = new JsonArray
                {
                    new JsonObject
                    {
                        ["patn_id"] = Str(a["Patient_Dr"]), ["patn_name"] = Str(a["Name"]), ["gend"] = Str(a["Gender"]), ["brdy"] = Str(a["BirthDate"]),
                        ["fsi_encounter_dtos"] = new JsonArray { encounter }
                    }
                }
            });
        }
    }
}
