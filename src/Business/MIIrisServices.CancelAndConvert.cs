/*
 * Wraps several cloud medical-insurance (IRIS) calls: cancelling a visit registration, deleting
 * uploaded fee details, mapping HIS fee details to insurance codes, and converting prescription
 * data. Each method builds a JSON request from the current patient, interface and user held in
 * Global, sends it as a string through invoker.invokeInsuService, and checks the reply with
 * JsonHelper.parseIrisRtnValue. Every method returns 0 on success and -1 on failure, and never
 * lets an exception escape. The out string holds an error message on failure, but on success it
 * holds the full reply JSON, or nothing in deleteFee.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography.X509Certificates;
using DordaVik.Variables;
using DordaVik.Helper;

namespace DordaVik.Business
{
    #region IRIS医保服务
    internal partial class MIIrisServices
    {
        #region 登记相关

        /// <summary>
        /// 取消登记
        /// </summary>
        /// <param name="type">类型1住院2门诊急诊</param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int cancleRegister(int type, out string outParam)
        {
            outParam = "";
            try
            {
                string errMsg;
                //组织入参
                dynamic valInDto = new JObject();
                // All identifiers come from Global, so the patient, interface and user must
                // already be loaded before this is called.
                valInDto.Add("HospitalDr", Global.inf.hospitalDr);
                valInDto.Add("InterfaceDr", Global.inf.interfaceDr);
                valInDto.Add("AdmDr", Global.pat.adm_Dr);
                valInDto.Add("PersonalNO", Global.pat.psn_no);
                valInDto.Add("InsuRegID", Global.pat.mdtrtID);
                // Local time with a 24-hour clock and seconds, for example 14:05:09 rather than
                // 2:05 PM.
                valInDto.Add("CancleRegDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                valInDto.Add("Type", type);
                // Sent as a fixed value whatever the type passed in.
                valInDto.Add("ValidFlag", -1);
                valInDto.Add("updateUserID", Global.user.ID);
                
                // setIrisInpar wraps the DTO with service code 09010044, and the result is
                // serialized because invokeInsuService takes a string.
                string iris = JsonHelper.setIrisInpar("09010044", valInDto).ToString();
                JObject joIris = invoker.invokeInsuService(iris, "取消云医保平台登记信息");

                // A non-zero parse result means the service reported failure, and its errMsg is
                // appended after the fixed prefix.
                if (JsonHelper.parseIrisRtnValue(joIris, out errMsg) != 0)
                {
                    outParam = "退结算失败，请根据输入条件检查是否存在该笔数据！" + errMsg;
                    return -1;
                }
                // Callers must use the return code to tell this reply JSON apart from an error
                // text.
                outParam = joIris.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "取消登记异常:" + e.Message;
                return -1;
            }
        }

        #endregion

        #region 费用相关

        /// <summary>
        /// 删除2301费用明细接口
        /// </summary>
        /// <returns></returns>
        public int deleteFee(out string errMsg)
        {
            try
            {
                dynamic valInDto = new JObject();
                valInDto = new JObject();
                // Unlike the other methods, the service code and fields are set directly on one
                // flat object instead of going through setIrisInpar.
                valInDto.code = "09010048";
                valInDto.HospitalDr = Global.inf.hospitalDr;
                valInDto.admID = Global.pat.adm_Dr;
                valInDto.mdtrt_id = Global.pat.mdtrtID;
                valInDto.updateUserID = Global.user.ID;

                // errMsg is assigned by parseIrisRtnValue on both outcomes, and no reply content
                // is passed back on success.
                JObject res = invoker.invokeInsuService(valInDto.ToString(), "删除2301明细");
                if (JsonHelper.parseIrisRtnValue(res, out errMsg) != 0)
                {
                    return -1;
                }

                return 0;
            }
            catch (Exception e)
            {
                // Needed because the exception may come before parseIrisRtnValue has assigned
                // errMsg.
                errMsg = "deleteFee 异常：" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 根据HIS的费用明细信息获取药品/项目的对照结果
        /// </summary>
        /// <param name="joHisFee">费用明细</param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int convertHisFeeWithInsuCode(JObject joHisFee, out string outParam)
        {
            outParam = "";

            try
            {
                string errMsg = "";
                //组织IRIS入参
                JArray ja = JArray.FromObject(joHisFee["result"]);
                JObject joIris = JsonHelper.setIrisInpar("09010045", ja);
                // The visit, medical type and person numbers are added at the top level of the
                // wrapped request, next to the fee array.
                joIris.Add("mdtrt_id", Global.pat.mdtrtID);
                joIris.Add("med_type", Global.pat.medType);
                joIris.Add("psn_no", Global.pat.psn_no);
                JObject joRtn = invoker.invokeInsuService(joIris.ToString(), "根据HIS的费用明细获取对照关系");
                //解析IRIS的出参
                if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }

                // On success the whole reply, which holds the mapping results, is handed back as
                // text.
                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "convertHisFeeWithInsuCode 异常：" + e.Message;
                return -1;
            }
        }

        #endregion

        #region 处方相关

        /// <summary>
        /// 事前事中处方信息数据
        /// </summary>
        /// <param name="fsiOrderDtos"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int convertFsiOrderDtos(JArray fsiOrderDtos, out string outParam)
        {
            outParam = "";

            try
            {
                string errMsg = "";
                //组织IRIS入参
                JObject joIris = JsonHelper.setIrisInpar("09010077", fsiOrderDtos);
                JObject joRtn = invoker.invokeInsuService(joIris.ToString(), "转换事前事中处方信息集合");
                //解析IRIS的出参
                if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) != 0)
                {
                    outParam = errMsg;
                    return -1;
                }

                // The converted result is returned as the full reply JSON.
                outParam = joRtn.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "convertHisFeeWithInsuCode 异常：" + e.Message;
                return -1;
            }
        }

        #endregion
    }
    #endregion
}
