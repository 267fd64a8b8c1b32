/*
 * Imports a list of value/label pairs as one dictionary. It first creates a root dictionary record
 * through the service and reads back its id. It then sends the entries as child rows in batches of
 * up to 50, moving a progress bar as it goes. A root failure returns -1 at once, while failed
 * batches are counted and their messages joined into the final result.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
namespace DordaVik {
    partial class DataImoport {
        MIIrisServices mis = new MIIrisServices();
        public JObject importDictionary(UIProcessBar uiProcessBar, JArray jaList, string type) {
            int errCountTotal = 0;
            string errDetailTotalMsg = "";
            string rtnValue = "";
            //插入根节点
            try {
                JObject joDictinary = new JObject();
                joDictinary.Add("HospitalDr", Global.inf.hospitalDr);
                joDictinary.Add("InterfaceDr", Global.inf.interfaceDr);
                joDictinary.Add("InsuCode", type);
                JObject joRtn = mis.insertDictionary(joDictinary);
                // A nonzero parse result means the root insert failed, so no child rows are sent.
                if (JsonHelper.parseIrisRtnValue(joRtn, out errDetailTotalMsg) != 0) {
                    return JsonHelper.setExceptionJson(-1, "insertDictionary", errDetailTotalMsg);
                }
                // This root id is stamped on every child row below.
                rtnValue = JsonHelper.getDestValue(joRtn, "data.HBDictionaryDr");
                if (rtnValue == "") {
                    return JsonHelper.setExceptionJson(-1, "insertDictionary", "HBDictionaryDr返回值为空");
                }
            }
            catch (System.Exception e) {
                return JsonHelper.setExceptionJson(-1, "insertDictionary", e.Message);
            }
            JObject joFinal = new JObject();
            try {
               
                JArray jaDetailList = new JArray();
                int rowCount = jaList.Count;
                // Value is set to index + 1, so the bar reaches this maximum on the last row.
                uiProcessBar.Maximum = rowCount;
                for (int index = 0; index < jaList.Count; index++) {
                    uiProcessBar.Value = index + 1;//索引从零开始
                    //插入子节点
                    dynamic jo = new JObject();
                    jo.ID = "";
                    jo.updateUserID = Global.user.ID;
                    jo.HospitalDr = Global.inf.hospitalDr;
                    jo.InterfaceDr = Global.inf.interfaceDr;
                    jo.HBDictionaryDr = rtnValue;
                    // A missing "value" or "label" key throws into the catch below, which returns
                    // -1 even if earlier batches were already sent.
                    jo.Code = jaList[index]["value"].ToString();
                    jo.Descripts = jaList[index]["label"].ToString();
                    jaDetailList.Add(jo);
                    int rowNumber = index + 1;
                    // 调接口，50条上传一次
                    if (rowNumber % 50 == 0 && index != 0) {
                        JObject jsonResult = mis.insertDictionaryDataDetail(jaDetailList);
                        if (jsonResult["errorCode"].ToString() != "0") {
                            errCountTotal = errCountTotal + 1;
                            // Each message is appended to the earlier text, with a line break put
                            // in front of the whole.
                            errDetailTotalMsg = "\r\n" + errDetailTotalMsg + jsonResult["errorMessage"].ToString();
                        }
                        jaDetailList = new JArray();
                    }
                    // This sends the remainder, the last 20 rows in the 120-row case. An empty
                    // list sends nothing and reports code 0.
                    if (rowNumber == rowCount && rowNumber % 50 != 0) {
                        JObject jsonResult = mis.insertDictionaryDataDetail(jaDetailList);
                        if (jsonResult["errorCode"].ToString() != "0") {
                            errCountTotal = errCountTotal + 1;
                            errDetailTotalMsg = "\r\n" + errDetailTotalMsg + jsonResult["errorMessage"].ToString();
                        }
                        jaDetailList = new JArray();
                    }
                }
                // The code is the negated failed-batch count, so two failed batches give -2.
                joFinal = JsonHelper.setExceptionJson(0 - errCountTotal, errDetailTotalMsg);
                string res = joFinal.ToString();
                return joFinal;
            }catch (System.Exception e) {
                joFinal = JsonHelper.setExceptionJson(-1, "importDictinary", e.Message);
                string ret = joFinal.ToString();
                return joFinal;
            }
        }
    }
}
