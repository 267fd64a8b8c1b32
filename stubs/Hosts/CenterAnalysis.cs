// Stand-in for the insurance center's pre-analysis (3101) and in-process analysis (3102). They
// check the orders sent against one rule: a drug order (hilist_type 101 or 102) of more than 2
// units (cnt > 2) is an over-quantity order (超量开药), and its whole amount is the amount in
// question. Each encounter with such orders gives one finding, with one detail per order;
// input with none gives an empty result.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Center
    {
        private const decimal MaxDrugUnits = 2;

        /// <summary>
        /// 3101/3102: data{syscode, patient_dtos[{patn_id, fsi_encounter_dtos[{mdtrt_id,
        /// fsi_order_dtos[]}]}], task_id, trig_scen} → result[] of findings.
        /// </summary>
        [Service("3101", "3102")]
        private JsonObject Analyse(JsonObject env)
        {
            JsonObject d = Data(env);
            if (!(d["patient_dtos"] is JsonArray patients) || patients.Count == 0)
                throw new Refusal("患者信息patient_dtos不能为空");
            string taskId = Iris.Str(d["task_id"]);
            JsonArray result = new JsonArray();
            foreach (JsonObject patient in patients.OfType<JsonObject>())
                foreach (JsonObject encounter in (patient["fsi_encounter_dtos"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                {
                    if (!(encounter["fsi_order_dtos"] is JsonArray orders))
                        throw new Refusal("就诊[" + Iris.Str(encounter["mdtrt_id"]) + "]的医嘱信息fsi_order_dtos不能为空");
                    string patnId = Iris.Str(patient["patn_id"]), mdtrtId = Iris.Str(encounter["mdtrt_id"]);
                    string jrId = taskId + "-" + (result.Count + 1);
                    JsonArray details = new JsonArray();
                    decimal amount = 0;
                    List<string> names = new List<string>();
                    foreach (JsonObject order in orders.OfType<JsonObject>())
                    {
                        string type = Iris.Str(order["hilist_type"]);
                        if ((type != "101" && type != "102") || Iris.Dec(order["cnt"]) <= MaxDrugUnits)
                            continue;
                        decimal sum = Iris.Str(order["sumamt"]) == "" ? Iris.Dec(order["cnt"]) * Iris.Dec(order["pric"]) : Iris.Dec(order["sumamt"]);
                        amount += sum;
                        names.Add(Iris.Str(order["hilist_name"]) + " " + Iris.Str(order["cnt"]));
                        details.Add(new JsonObject
                        {
                            ["jrd_id"] = jrId + "-" + (details.Count + 1), ["patn_id"] = patnId, ["mdtrt_id"] = mdtrtId,
                            ["rx_id"] = Iris.Str(order["rx_id"]), ["vola_item_type"] = "1", ["vola_amt"] = sum
                        });
                    }
                    if (details.Count == 0)
                        continue;
                    result.Add(new JsonObject
                    {
                        ["jr_id"] = jrId, ["rule_id"] = "CL001", ["rule_name"] = "超量开药",
                        ["vola_cont"] = "药品单次开药超过" + MaxDrugUnits + "个单位：" + string.Join("，", names),
                        ["patn_id"] = patnId, ["mdtrt_id"] = mdtrtId, ["vola_amt"] = amount, ["vola_amt_stas"] = "1", ["sev_deg"] = "1",
                        ["vola_evid"] = "药品单次开药数量不得超过" + MaxDrugUnits + "个单位", ["vola_bhvr_type"] = "1", ["task_id"] = taskId,
                        ["judge_result_detail_dtos"] = details
                    });
                }
            return new JsonObject { ["result"] = result };
        }
    }
}
