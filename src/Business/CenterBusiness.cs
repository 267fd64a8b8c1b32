/*
 * Builds JSON requests for the center's numbered functions, sends them and hands the replies back
 * to callers. Each method takes its values from its arguments and from the Global patient, user,
 * event and institution fields. It nests them under a key such as "data", and
 * JsonHelper.setCenterInpar wraps them with the function number. InvokeHelper then sends the
 * request, through invokeCenterService or, for file download, DownloadCenterFile. The methods that
 * return JObject pass the reply through unchanged, or on an exception return setExceptionJson(-1,
 * ...). Most int-returning methods map the reply to an EnumColl.OptResult code and put the text in
 * an out string. signIn writes Global.curEvt.signno, and Authenticate may write
 * Global.pat.card.Cardtoken.
 */
using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json;

namespace DordaVik.Business
{
    class CenterBusiness
    {
        /// <summary>
        /// Shared sender used by every method that calls the center, except DealFor2001, which
        /// creates its own InvokeHelper.
        /// </summary>
        InvokeHelper invoker = new InvokeHelper();

        /// <summary>
        /// 公共 -数据字典
        /// </summary>
        /// <param name="joData"></param>
        /// <returns></returns>
        public JObject DownDictionay(JObject joData)
        {
            String outParam = "";
            try
            {
                // The caller's object is nested unchanged under "data", giving {"data": joData},
                // before setCenterInpar wraps it for function 1901.
                dynamic data = new JObject();
                data.data = joData;
                // The center's reply is returned as is; any exception on the way is turned into
                // setExceptionJson(-1, ...) with the method name as prefix.
                JObject map = invoker.invokeCenterService("1901", JsonHelper.setCenterInpar("1901", data));
                outParam = map.ToString();
                return map;
            }
            catch (Exception e)
            {
                JObject exMaps = JsonHelper.setExceptionJson(-1, "DownDictionay:", e.Message);
                outParam = exMaps.ToString();
                return exMaps;
            }


        }
        /// <summary>
        /// 公共-下载目录
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="ver"></param>
        /// <returns></returns>
        public JObject DownDirecotry(String funNO, String ver)
        {
            try
            {
                // The body carries only the version, as {"data":{"ver":ver}}. The caller chooses
                // funNO, so this one method serves whatever directory function number it is given.
                dynamic inData = new JObject();

                inData.ver = ver;
                JObject data = new JObject();
                data.Add("data", inData);
                return invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, data));
            }
            catch (Exception e)
            {
                return JsonHelper.setExceptionJson(-1, "DownDirecotry:", e.Message);
            }
        }
        /// <summary>
        /// 9102 公共-文件下载
        /// </summary>
        /// <param name="jo"></param>
        /// <param name="ver"></param>
        /// <returns></returns>
        public JObject SaveFile(JObject jo, String ver)
        {
            try
            {
                // The three values are read by dotted path from the output section of an earlier
                // reply, which the caller passes in as jo.
                String filename = JsonHelper.getDestValue(jo, "output.filename");
                String file_qury_no = JsonHelper.getDestValue(jo, "output.file_qury_no");
                String data_cnt = JsonHelper.getDestValue(jo, "output.data_cnt");
                dynamic input = new JObject();
                dynamic downloadIn = new JObject();
                downloadIn.filename = filename;//文件名称
                downloadIn.file_qury_no = file_qury_no;//文件后缀下标
                // The institution code comes from Global.inf.hospitalNO rather than from jo, so a
                // reply from any institution is downloaded under this one's code.
                downloadIn.fixmedins_code = Global.inf.hospitalNO;
                // Unlike the other requests, this body is nested under "fsDownloadIn" instead of
                // "data".
                input.fsDownloadIn = downloadIn;

                string fileTemp = JsonHelper.setCenterInpar("9102", input.ToString());
                // The request goes through DownloadCenterFile rather than invokeCenterService, and
                // its JObject result is returned unchanged.
                return invoker.DownloadCenterFile(fileTemp);
            }
            catch (Exception e)
            {
                return JsonHelper.setExceptionJson(-1, "9102保存文件", e.Message);
            }

        }

        /// <summary>
        /// 公共-病患类交易【1101】【1102】【1201-1203】【3101】
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="joInData"></param>
        /// <returns></returns>
        public JObject InvokeMedicalInsuranceInquiry(String funNO, JObject joInData)
        {
            try
            {
                JObject joIndata = new JObject();
                // Only "1201" nests the input under "medinsinfo". Every other number, for example
                // "1101", sends {"data": joInData}.
                if (funNO != "1201")
                {
                    joIndata.Add("data", joInData);
                }
                else
                {
                    joIndata.Add("medinsinfo", joInData);//这个是生育登记类交易
                }
                return invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, joIndata.ToString()));
            }
            catch (Exception e)
            {
                return JsonHelper.setExceptionJson(-1, "InvokeMedicalInsuranceInquiry:", e.Message);
            }
        }
        /// <summary>
        /// 公共-签到
        /// </summary>
        /// <param name="joRtn"></param>
        /// <returns></returns>
        public int signIn(out JObject joRtn)
        {
            String retypeValue = "";
            String mapStr = "";
            try
            {
                // The operator number, MAC and IP come from Global.user and Global.curEvt, and are
                // nested under "signIn" rather than "data".
                dynamic indata = new JObject();
                indata.opter_no = Global.user.ID;
                indata.mac = Global.curEvt.mac;
                indata.ip = Global.curEvt.ip;

                dynamic data = new JObject();
                data.signIn = indata;

                mapStr = JsonHelper.setCenterInpar("9001", data.ToString());
                // The reply is turned into text and then parsed again at the next line.
                // retypeValue holds the raw text, so the catch block can include it in its
                // message.
                retypeValue = invoker.invokeCenterService("9001", mapStr).ToString();
                joRtn = JObject.Parse(retypeValue);
                // infcode is compared as the string "0". If infcode or output.signinoutb.sign_no
                // is missing, the indexer returns null and the following ToString throws, so the
                // catch block handles it.
                if (joRtn["infcode"].ToString().Equals("0"))
                {
                    Global.curEvt.signno = joRtn["output"]["signinoutb"]["sign_no"].ToString();
                    return (int)EnumColl.OptResult.RESULT_SUCCESS;
                }
                else
                {
                    // The sign number is cleared on any non-zero infcode, so Global.curEvt.signno
                    // holds a value only after a successful sign-in.
                    Global.curEvt.signno = "";
                    return (int)EnumColl.OptResult.RESULT_ERROR;
                }
            }
            catch (Exception e)
            {
                // On an exception, a reply is built with infcode -1 and err_msg set to the raw
                // reply text (empty if the call never returned) plus the exception message. The
                // method returns RESULT_EXCEPTION, which is a different code from RESULT_ERROR.
                joRtn = new JObject();
                joRtn.Add("infcode", -1);
                joRtn.Add("err_msg", retypeValue + e.Message);
                return (int)EnumColl.OptResult.RESULT_EXCEPTION;
            }

        }
        /// <summary>
        /// 1191，刷卡时判断卡有效性及用户权限交易
        /// </summary>
        /// <param name="outPar"></param>
        /// <returns></returns>
        public int Authenticate(out String outPar)
        {
            // The out string must be assigned on every path. Because it starts empty, the catch
            // block returns RESULT_ERROR with outPar holding whatever was set before the
            // exception.
            outPar = "";
            String cardType = "";
            String operId = Global.user.ID;
            String operName = Global.user.name;
            // The office id and office name are fixed values, sent unchanged on every call of
            // 1191.
            String officeId = "A10";
            String officeName = "眼科";
            try
            {
                // cardtype is "1" only when the certificate type is "01"; any other value,
                // including null, gives "0".
                if (Global.pat.mdtrtcertType == "01")
                {//'若使用患者ID卡，则cardtype = 1 ,其他置空,若为ID卡，必须保证会话全局性，，然后调用query_readmsg,再调用此交易
                    cardType = "1";
                }
                else
                {
                    cardType = "0";
                }

                dynamic d = new JObject();
                d.mdtrt_cert_type = Global.pat.mdtrtcertType;
                d.cardtype = cardType;
                d.businesstype = Global.businessType; //、readcard、inquiry、register、signin、signout、med_list、func_list、feedetail、settle、settlefail
                d.operatorid = operId;
                d.operatorname = operName;
                d.officeid = officeId;  //科室id（编码）
                d.officename = officeName;  //科室名称


                dynamic inData = new JObject();
                inData.data = d;
                string FUN = "1191";
                JObject map = invoker.invokeCenterService(FUN, JsonHelper.setCenterInpar(FUN, inData));
                string errMsg;
                // parseCenterRtnValue reduces the reply to an OptResult code and error text. On
                // failure, only that text is returned to the caller.
                if (JsonHelper.parseCenterRtnValue(map, out errMsg) != (int)EnumColl.OptResult.RESULT_SUCCESS)
                {
                    outPar = errMsg;

                    return (int)EnumColl.OptResult.RESULT_ERROR;
                }
                outPar = map.ToString();
                // Only for certificate type "03", the token at output.cardinfo.cardtoken is read
                // from the string just stored and saved into Global.pat.card.Cardtoken.
                if (Global.pat.mdtrtcertType == "03") Global.pat.card.Cardtoken = JsonHelper.getDestValue( JObject.Parse(outPar), "output.cardinfo.cardtoken");
                return (int)EnumColl.OptResult.RESULT_SUCCESS;
            }
            catch (Exception )
            {
                return (int)EnumColl.OptResult.RESULT_ERROR;
            }

        }
        /// <summary>
        /// 住院登记
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int inPatReg(String inParam, out String outparam)
        {
            outparam = "";
            try
            {
                return (int)EnumColl.OptResult.RESULT_SUCCESS;
            }
            catch (Exception)
            {
                return (int)EnumColl.OptResult.RESULT_ERROR;
            }
        }
        /// <summary>
        /// 取消登记交易（2202，2207）
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int cancleRegister(String funNO, out String outparam)
        {
            outparam = "";
            try
            {
                string outPar;
                dynamic d = new JObject();

                d.mdtrt_id = Global.pat.mdtrtID;
                d.psn_no = Global.pat.psn_no;
                // ipt_otp_no, taken from Global.pat.adm_Dr, is added only for "2202". Other
                // numbers such as "2207" send only mdtrt_id and psn_no.
                if (funNO == "2202")
                {
                    d.ipt_otp_no = Global.pat.adm_Dr.ToString();

                }

                dynamic data = new JObject();
                data.data = d;

                JObject map = invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, data).ToString());
                if (JsonHelper.parseCenterRtnValue(map, out outPar) != (int)EnumColl.OptResult.RESULT_SUCCESS)
                {
                    outparam = outPar;
                    return (int)EnumColl.OptResult.RESULT_ERROR;
                }
                // On success outparam holds the whole reply, and on failure only the error text,
                // so callers must check the return code before parsing it.
                outparam = map.ToString();

                return (int)EnumColl.OptResult.RESULT_SUCCESS;
            }
            catch (Exception e)
            {
                // The exception message is prefixed with the function number, so the caller can
                // tell which cancellation failed.
                outparam = "取消登记异常" + funNO + ":" + e.Message;
                return (int)EnumColl.OptResult.RESULT_ERROR;
            }

        }
        /// <summary>
        /// 费用明细上传取消
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int cancleFeeUpload(String funNO, out String errMsg)
        {
            errMsg = "";
            try
            {
                dynamic data = new JObject();
                // For "2205" the fixed value goes into chrg_bchno; every other number puts the
                // same value into feedetl_sn.
                if (funNO == "2205")
                {
                    data.chrg_bchno = "0000";           //这是固定流水号 0000
                }
                else
                {
                    data.feedetl_sn = "0000"; //费用明细的流水号，
                }
                data.mdtrt_id = Global.pat.mdtrtID;
                data.psn_no = Global.pat.psn_no;

                dynamic inData = new JObject();
                // "2205" sends data as a single object. Other numbers wrap it in a one-element
                // array, for example {"data":[{"feedetl_sn":"0000","mdtrt_id":...,"psn_no":...}]}.
                if (funNO == "2205")
                {
                    inData.data = data;
                }
                else
                {
                    JArray jarr1 = new JArray();
                    jarr1.Add(data);
                    inData.data = jarr1;
                }

                JObject mapOut = invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, inData.ToString()));
                // errMsg is filled in by parseCenterRtnValue on both paths, so on success it holds
                // whatever that method returns.
                if (JsonHelper.parseCenterRtnValue(mapOut, out errMsg) != (int)EnumColl.OptResult.RESULT_SUCCESS)
                {
                    return (int)EnumColl.OptResult.RESULT_ERROR;
                }
                return (int)EnumColl.OptResult.RESULT_SUCCESS;
            }
            catch (Exception e)
            {
                errMsg = "cancleFeeUpload异常：" + e.Message;
                return (int)EnumColl.OptResult.RESULT_ERROR;
            }
        }

        /// <summary>
        /// 取消结算交易（【2206】【2208】）
        /// </summary>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int cancleSettlement(String funNO, out String outparam)
        {
            outparam = "";
            try
            {
                String outPar;
                // The visit, person and settlement ids all come from Global.pat, so they must
                // refer to the settlement being cancelled before this is called. The same body is
                // sent for every function number.
                dynamic data = new JObject();
                data.mdtrt_id = Global.pat.mdtrtID;
                data.psn_no = Global.pat.psn_no;
                data.setl_id = Global.pat.settlID;
                data.exp_content = "";

                dynamic d = new JObject();
                d.data = data;

                JObject mapOut = invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, d).ToString());
                if (JsonHelper.parseCenterRtnValue(mapOut, out outPar) != (int)EnumColl.OptResult.RESULT_SUCCESS)
                {
                    outparam = outPar;
                    return (int)EnumColl.OptResult.RESULT_ERROR;
                }
                outparam = mapOut.ToString();
                return (int)EnumColl.OptResult.RESULT_SUCCESS;
            }
            catch (Exception e)
            {
                outparam = "取消结算异常" + funNO + ":" + e.Message;
                return (int)EnumColl.OptResult.RESULT_ERROR;
            }
        }

        /// <summary>
        /// 人员待遇享受检查
        /// </summary>
        /// <param name="funNO"></param>
        public int DealFor2001(String funNO, out String errMsg)
        {
            // This method has no try/catch, so exceptions from reading Global or from the call
            // reach the caller, unlike the other methods here.
            JObject join = new JObject();
            join.Add("psn_no", Global.pat.psn_no);
            join.Add("insutype", Global.pat.insuType);
            join.Add("fixmedins_code", Global.inf.hospitalNO);
            join.Add("med_type", Global.pat.medType);
            // begntime is the current local time in "yyyy-MM-dd HH:mm:ss" form. endtime and the
            // operation, maternity and birth-control fields are sent as empty strings.
            join.Add("begntime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            join.Add("endtime", "");
            join.Add("dise_codg", Global.pat.disCode);
            join.Add("dise_name", Global.pat.disName);
            join.Add("oprn_oprt_code", "");
            join.Add("oprn_oprt_name", "");
            join.Add("matn_type", "");
            join.Add("birctrl_type", "");
            JObject jo = new JObject();
            jo.Add("data", join);

            InvokeHelper ih = new InvokeHelper();
            JObject map = ih.invokeCenterService("2001", JsonHelper.setCenterInpar("2001", jo));
            // The result code is checked, and on failure the center's error text gets a fixed
            // prefix. On success, errMsg keeps the text from parseCenterRtnValue.
            int queryret = JsonHelper.parseCenterRtnValue(map, out errMsg);
            if ( queryret != (int)EnumColl.OptResult.RESULT_SUCCESS)
            {
                errMsg = "人员待遇享受检查调用失败，中心返回错误信息：" + errMsg;
                return (int)EnumColl.OptResult.RESULT_ERROR;
            }

            return (int)EnumColl.OptResult.RESULT_SUCCESS;
        }

    }
}
