/*
 * Wraps directory and dictionary operations as calls to the insurance service. Each method packs
 * its input into a JSON request tagged with a service code and sends it through
 * invoker.invokeInsuService, returning the service's reply unchanged. Any exception becomes an
 * error object with code -1 in place of a thrown error. Hospital and interface IDs come from the
 * shared Global.inf state.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// 获取目录版本号
        /// </summary>
        /// <param name="directoryType">1：医疗机构，2：医师(他应该是0起计数)</param>
        /// <returns></returns>
        public JObject getDirectoryMaxVersionNO(int directoryType)
        {
            try
            {
                dynamic joData = new JObject();
                joData.HospitalDr = Global.inf.hospitalDr;
                joData.InterfaceDr = Global.inf.interfaceDr;
                // The caller counts from 0 and the service from 1, so directoryType 0 is sent as
                // HisType 1 and 1 as 2.
                joData.HisType = directoryType + 1;
                JObject pstrInpar = JsonHelper.setIrisInpar("09010037", joData); //获取版本最大号
                JObject joReturn = invoker.invokeInsuService(pstrInpar.ToString(), "获取版本最大号");
                return joReturn;
            }
            catch (System.Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "获取版本号异常：", ex.Message);
            }
        }

        /// <summary>
        /// 插入字典表
        /// </summary>
        public JObject insertDictionary(JObject joData)
        {
            try
            {
                // joData goes to the service as the caller built it, with no hospital or interface
                // fields added here.
                JObject pstrInpar = JsonHelper.setIrisInpar("09010073", joData);
                JObject joReturn = invoker.invokeInsuService(pstrInpar.ToString(), "插入字典表");
                return joReturn;
            }
            catch (System.Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "插入字典表异常：", ex.Message);
            }
        }

        /// <summary>
        /// 插入字典表明细
        /// </summary>
        /// <param name="jaData"></param>
        /// <returns></returns>
        public JObject insertDictionaryDataDetail(JArray jaData)
        {
            try
            {
                // Detail rows go as one JArray in a single request rather than one call per row.
                JObject pstrInpar = JsonHelper.setIrisInpar("09010074", jaData);
                JObject joReturn = invoker.invokeInsuService(pstrInpar.ToString(), "插入字典明细表");
                return joReturn;
            }
            catch (System.Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "插入字典明细表异常：", ex.Message);
            }
        }

        public JObject ConvertHISDir(JObject joHisRtnDir)
        {
            try
            {
                dynamic joData = new JObject();
                // If the HIS reply has no result node, the chained indexer throws, and the catch
                // below turns that into a -1 error.
                joData.TotalCount = joHisRtnDir["result"]["TotalCount"];
                joData.HospitalDr = Global.inf.hospitalDr;
                // Uses mainInterfaceDr, not the interfaceDr that getDirectoryMaxVersionNO sends.
                joData.InterfaceDr = Global.inf.mainInterfaceDr;
                joData.Data = joHisRtnDir["result"]["Data"];
                dynamic pstrInpar = JsonHelper.setIrisInpar("09010057", joData);
                JObject joReturn = invoker.invokeInsuService(pstrInpar.ToString(), "转换HIS目录分页，显示对照状态及对照的医保编码");
                return joReturn;
            }
            catch (System.Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "转换HIS目录分页异常：", ex.Message);
            }

        }

        public JObject GetMappedHISDir(JArray jaPagination, JArray jaParams)
        {
            try
            {
                dynamic joData = new JObject();
                joData.pagination = jaPagination;
                // The envelope is built by hand instead of through setIrisInpar, so the session
                // and code fields are set directly on it.
                joData.session = Global.curEvt.jaSession;
                // Add sets the literal key "params", which is a C# keyword and so is not written
                // as a plain dynamic member.
                joData.Add("params", jaParams);
                joData.code = "09010058";
                JObject joReturn = invoker.invokeInsuService(joData.ToString(), "获取已对照目录分页");
                return joReturn;
            }
            catch (System.Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "获取已对照目录分页异常：", ex.Message);
            }
        }
    }
}
