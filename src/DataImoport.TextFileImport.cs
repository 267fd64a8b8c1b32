/*
 * Reads a tab-separated text file line by line, turns each line into a JSON item with the
 * converter chosen by a type code, and uploads the items in batches through applyDataToIris. A
 * progress bar advances once per line, and the UI message loop is pumped so the window stays
 * responsive. Failed batches are counted and their error messages joined into the returned result.
 */
using Newtonsoft.Json.Linq;
using PTControl;
using System;
using System.IO;
using DordaVik.Helper;
using System.Windows.Forms;

namespace DordaVik
{
    partial class DataImoport
    {
        /// <summary>
        /// direcType picks the row converter, size is the number of lines per uploaded batch, and
        /// processBar shows progress.
        /// </summary>
        public JObject importDataToIrisByTxt(string txtPath, int size, int direcType, Sunny.UI.UIProcessBar processBar)
        {
            int count = 0;
            string msg = "";
            try
            {
                // The whole file is read into memory; an empty file skips the loop and returns a
                // zero failure count.
                string[] arrLine = File.ReadAllLines(txtPath);
                dynamic dicArr = new JArray();
                int iCnt = arrLine.Length;
                processBar.Maximum = iCnt;
                for (int i = 0; i < iCnt; i++)
                {
                    processBar.Value = i + 1;

                    // Lets the window repaint and handle input during this synchronous loop.
                    System.Windows.Forms.Application.DoEvents();
                    string text = arrLine[i];
                    var row = text.Split('\t');

                    string actionCode = string.Empty;
                    // Codes not listed here, such as 9, add no item, but the line still counts
                    // toward the batch size.
                    switch (direcType)
                    {
                        case 1:
                            dicArr.Add(GetDrugsJsonByTxt(row));
                            break;
                        case 2:
                            dicArr.Add(GetMedicalServiceJsonByTxt(row));
                            break;
                        case 3:
                            dicArr.Add(GetMaterialJsonByTxt(row));
                            break;
                        case 4:
                            dicArr.Add(GetDiagnoseJsonByTxt(row));
                            break;
                        case 5:
                            dicArr.Add(GetOperationJsonByTxt(row));
                            break;
                        case 6:
                            dicArr.Add(GetChronicDiseaseJsonByTxt(row));
                            break;
                        case 7:
                            dicArr.Add(GetDRGsJsonByTxt(row));
                            break;
                        case 8:
                            dicArr.Add(GetDaySurgeryJsonByTxt(row));
                            break;
                        case 10:
                            dicArr.Add(GetChineseDrugJsonByTxt(row));
                            break;
                        case 11:
                            dicArr.Add(GetHosPreparationJsonByTxt(row));
                            break;
                    }
                    actionCode = "09010035";//数据上传

 
                    if ((i + 1) % size == 0)
                    {
                        JObject result = applyDataToIris(actionCode, dicArr);
                        // Failure is counted per batch, not per row.
                        if (result["errorCode"].ToString() != "0")
                        {
                            count++;
                            msg = "\r\n" + msg + result["errorMessage"].ToString();
                        }
                        dicArr = new JArray();
                    }
                    // Sends the last partial batch, here the final 5 lines; when the line count is
                    // an exact multiple of size, the check above already sent it.
                    if ((i + 1) == iCnt && (i + 1) % size != 0)
                    {
                        JObject result = applyDataToIris(actionCode, dicArr);
                        if (result["errorCode"].ToString() != "0")
                        {
                            count++;
                            msg = "\r\n" + msg + result["errorMessage"].ToString();
                        }
                        dicArr = new JArray();
                    }
                }
                // 0 means every batch succeeded; -n means n batches failed.
                return JsonHelper.setExceptionJson(0 - count, msg, null);
            }
            catch (Exception ex)
            {
                // Any exception ends the import, and batches already uploaded stay uploaded.
                return JsonHelper.setExceptionJson(-1, "importDataToIrisByTxt", ex.Message);
            }
        }
    }
}
