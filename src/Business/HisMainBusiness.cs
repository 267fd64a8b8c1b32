/*
 * Drives the insurance side of a hospital cashier client. It loads INI settings and the interface
 * and session data into shared Global state, then reads a patient's medical-insurance credential
 * and queries the center with transaction 1101. It also shows the insurance, registration,
 * fee-upload and settlement forms and builds the JSON each center transaction expects. Methods
 * pass data through Global.inf, Global.pat, Global.user and Global.Set rather than through
 * parameters, so initEnvironment must run first, and readCard, showPatInfo and
 * setGlobalPatAfaterShowPatInfo must run before registration and settlement. Center calls go
 * through invoker, HIS calls through hIS, and the remaining service calls through mIS, with
 * CenterBusiness used for catalogue downloads. Public methods mostly return 0 on success or -1
 * with a message or exception JSON in an out string; exceptions become that error return only
 * where a try block exists.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Utilities.Encoders;
using DordaVik.Common;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace DordaVik.Business
{
    /// <summary>
    /// Holds no business state of its own beyond the four helper objects below. Patient, interface,
    /// user and settlement data all live in Global, so every instance of this class works on the
    /// same shared data.
    /// </summary>
    class HisMainBusiness
    {
        /// <summary>
        /// Sends center transactions such as 1101, 2206, 3101, 3102 and 1901. Callers check each
        /// reply with JsonHelper.parseCenterRtnValue, where 0 means success and the out string
        /// receives the center's message.
        /// </summary>
        InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// HIS-side calls used here: patient diagnoses, patient base info, pre-settlement
        /// write-back and the data for pre- and in-process analysis.
        /// </summary>
        HisIrisServices hIS = new HisIrisServices();
        /// <summary>
        /// Used for interface lookup, main-interface lookup, fee insert and update, summed fees,
        /// registration query, settlement code conversion and storing the patient's current
        /// insurance info.
        /// </summary>
        MIIrisServices mIS = new MIIrisServices();
        /// <summary>
        /// Used only by DownloadDirectory to fetch a catalogue file from the center and save it.
        /// </summary>
        CenterBusiness cBus = new CenterBusiness();
        #region 配置和环境相关
        /// <summary>
        /// Because the out parameter is filled field by field without being constructed,
        /// IrisConfigue is a struct, and every one of its fields must be assigned here before
        /// return. A field added to that struct therefore has to be read here as well, or this
        /// method stops compiling.
        /// </summary>
        public void getHisConfingue(out IrisConfigue con)
        {
            // The INI file is looked up in the folder held by Global.curEvt.path, so that path
            // must already be set. The HIS section supplies ip, url and authorization, which
            // initEnvironment stores in Global.hisConfig.
            IniFile iniFile = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");
            con.ip = iniFile.ReadValue("HIS", "ip");
            con.url = iniFile.ReadValue("HIS", "url");
            con.authorization = iniFile.ReadValue("HIS", "authorization");
        }
        /// <summary>
        /// 获取引擎配置
        /// </summary>
        /// <param name="con"></param>
        public void getInsuConfingue(out IrisConfigue con)
        {
            // Reads the same INI file as getHisConfingue but from the INSU section. The same
            // struct rule applies: all three fields must be assigned for the out parameter.
            IniFile iniFile = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");
            con.ip = iniFile.ReadValue("INSU", "ip");
            con.url = iniFile.ReadValue("INSU", "url");
            con.authorization = iniFile.ReadValue("INSU", "authorization");
        }
        /// <summary>
        /// 获取本地配置
        /// </summary>
        public void getLocalConfingue() {
            IniFile iniFile = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");
            // Analysis is switched on only by the exact text "1". Any other value leaves
            // isOpenAnalysis false, and preSettlement checks this flag before calling
            // InProcessAnalysis.
            Global.curEvt.ext.isOpenAnalysis = ("1" == iniFile.ReadValue("PreAndInProcessAnalysis", "isOpenAnalysis"));
            // The YB mode is copied as raw text with no validation.
            Global.curEvt.ext.centerMode = iniFile.ReadValue("YB", "mode");
        }
        /// <summary>
        /// 获取主业务接口
        /// </summary>
        public void getMainInterface()
        {
            // Setting the default first means that if the main-interface query below fails and the
            // method returns early, mainInterfaceDr still names the current interface instead of a
            // value left from an earlier call.
            Global.inf.mainInterfaceDr = Global.inf.interfaceDr;//先默认是当前接口
            string outParam;
            JObject joInterface = mIS.getInterface(Global.inf.interfaceDr.ToString());
            // When the interface record carries InsuCurrencyCataLogue, that value takes priority
            // and the main-interface query is skipped entirely.
            string baseInterface = JsonHelper.getDestValue(joInterface, "InsuCurrencyCataLogue");
            if (!string.IsNullOrEmpty(baseInterface))
            {
                // int.Parse throws on non-numeric text. This method has no catch, so the exception
                // reaches initEnvironment's catch and becomes its error message.
                Global.inf.mainInterfaceDr = int.Parse(baseInterface);
            }
            else
            {
                JObject joMainInterface = mIS.getMainInterface(Global.inf.interfaceDr.ToString());
                // A non-zero result keeps the default set above, and the error text left in
                // outParam is discarded.
                if (JsonHelper.parseIrisRtnValue(joMainInterface, out outParam) != 0)
                {
                    return;
                }
                // Only the first row of the result is used. An empty MainInterfaceDr also keeps
                // the default.
                string mainInterface = JsonHelper.getDestValue(joMainInterface, "result.data[0].MainInterfaceDr");
                if (!string.IsNullOrEmpty(mainInterface))
                {
                    Global.inf.mainInterfaceDr = int.Parse(mainInterface);
                }
            }
        }
        /// <summary>
        /// 获取收款员的信息
        /// </summary>
        /// <param name="joSession"></param>
        public void getSessionInfo(JObject joSession)
        {
            // An operator ID that is already set wins over the session's userCode. The name and
            // the operator type, by contrast, are overwritten on every call.
            if (string.IsNullOrEmpty(Global.user.ID)) //在his接口读取的时候必须写到配置文件 
            {
                Global.user.ID = JsonHelper.getDestValue(joSession, "userCode");
            }
            Global.user.name = JsonHelper.getDestValue(joSession, "userName");
            Global.user.type = "1"; //收费员
        }
        /// <summary>
        /// 设置系统全局信息
        /// </summary>
        /// <param name="joInpar"></param>
        public void setGlobalInterface(JObject joInpar, out InterfaceInfo inf)
        {
            // A fresh InterfaceInfo is created, so any field not set below keeps its default and
            // nothing carries over from the previous Global.inf.
            inf = new InterfaceInfo();
            // Each int.Parse here throws if its key is missing or not numeric, and initEnvironment
            // reports that as an initialization failure. hisHospitalDr does not come from the HIS
            // interface payload itself: initEnvironment adds it from the session's hospID before
            // this method is called.
            inf.hospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "HospitalDr"));
            inf.hisHospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "hisHospitalDr"));
            inf.hospitalName = JsonHelper.getDestValue(joInpar, "HospitalName");
            inf.interfaceDr = int.Parse(JsonHelper.getDestValue(joInpar, "ID"));
            inf.interfaceID = JsonHelper.getDestValue(joInpar, "InterfaceID");
            inf.centerURL = JsonHelper.getDestValue(joInpar, "CenterURL");
            inf.areaCode = JsonHelper.getDestValue(joInpar, "AreaCode");
            inf.dllName = JsonHelper.getDestValue(joInpar, "DLLName");
            inf.hospitalNO = JsonHelper.getDestValue(joInpar, "HospitalNO");

            // These message-level settings are fixed rather than read from joInpar. dev_no takes
            // the machine MAC held in Global.curEvt, and cardURL reuses the center URL, which
            // readCard uses to create its card reader.
            inf.version = "v1.0";
            inf.signatureType = "SM2";
            inf.recivedSystem = "YBXT";
            inf.AK = "YOUR_ACCESS_KEY";
            inf.SK = "YOUR_SECRET_KEY";
            inf.dev_safe_info = "";
            inf.dev_no = Global.curEvt.mac;
            inf.cardURL = inf.centerURL;
            inf.ecURL = "http://btdzpz.xjbt.hsip.gov.cn/localcfc/api/hsecfc/localQrCodeQuery";

            // CenterURL2 must be Base64-encoded UTF-8 text of a JSON object holding the MobilePay
            // and PresCir settings. If it fails to decode or does not parse as an object, the
            // exception goes to initEnvironment's catch.
            inf.centerURL2 = JsonHelper.getDestValue(joInpar, "CenterURL2");
            byte[] parameterBytes = Base64.Decode(inf.centerURL2);// 把base64编码转为二进制
            string parameterStr = Encoding.UTF8.GetString(parameterBytes);// 转换为字符串
            JObject joCentURL2 = JObject.Parse(parameterStr);
            inf.MobilePay.url = JsonHelper.getDestValue(joCentURL2, "mobilePayURL");
            inf.MobilePay.appid = JsonHelper.getDestValue(joCentURL2, "mobilePayAppId");
            inf.MobilePay.secretKey = JsonHelper.getDestValue(joCentURL2, "mobilePaySecretKey");
            inf.MobilePay.privateKey = JsonHelper.getDestValue(joCentURL2, "mobilePayPrivateKey");
            inf.MobilePay.publicKey = JsonHelper.getDestValue(joCentURL2, "mobilePayPublicKey");
            inf.PresCir.url = JsonHelper.getDestValue(joCentURL2, "presCirURL");
            inf.PresCir.appid = JsonHelper.getDestValue(joCentURL2, "presCirAppId");
            inf.PresCir.secretKey = JsonHelper.getDestValue(joCentURL2, "presCirSecretKey");
            inf.PresCir.privateKey = JsonHelper.getDestValue(joCentURL2, "presCirPrivateKey");
            inf.PresCir.publicKey = JsonHelper.getDestValue(joCentURL2, "presCirPublicKey");
            inf.cainfo = "";
        }

        /// <summary>
        /// 设置系统全局信息
        /// </summary>
        /// <param name="joInpar"></param>
        public void setGlobalInterface_Plat(JObject joInpar, out InterfaceInfo inf)
        {
            // Does the same work as setGlobalInterface but reads the camel-case keys of the P1
            // path, such as hospitalID, medInsuInterfaceID, interfaceNO, dLLName and centerURL2.
            // hisHospitalDr is read under the same key in both methods because initEnvironment
            // adds it either way.
            inf = new InterfaceInfo();
            inf.hospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "hospitalID"));
            inf.hisHospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "hisHospitalDr"));
            inf.hospitalName = JsonHelper.getDestValue(joInpar, "hospitalName");
            inf.interfaceDr = int.Parse(JsonHelper.getDestValue(joInpar, "medInsuInterfaceID")); 
            inf.interfaceID = JsonHelper.getDestValue(joInpar, "interfaceNO");
            inf.centerURL = JsonHelper.getDestValue(joInpar, "centerURL");
            inf.areaCode = JsonHelper.getDestValue(joInpar, "areaCode");
            inf.dllName = JsonHelper.getDestValue(joInpar, "dLLName");
            inf.hospitalNO = JsonHelper.getDestValue(joInpar, "hospitalNO");

            // These fixed values match the ones in setGlobalInterface, so a change to one method
            // has to be repeated in the other.
            inf.version = "v1.0";
            inf.signatureType = "SM2";
            inf.recivedSystem = "YBXT";
            inf.AK = "YOUR_ACCESS_KEY";
            inf.SK = "YOUR_SECRET_KEY";
            inf.dev_safe_info = "";
            inf.dev_no = Global.curEvt.mac;
            inf.cardURL = inf.centerURL;
            inf.ecURL = "http://btdzpz.xjbt.hsip.gov.cn/localcfc/api/hsecfc/localQrCodeQuery";

            // Decoding and parsing work exactly as in setGlobalInterface, and a failure likewise
            // ends in initEnvironment's catch.
            inf.centerURL2 = JsonHelper.getDestValue(joInpar, "centerURL2");
            byte[] parameterBytes = Base64.Decode(inf.centerURL2);// 把base64编码转为二进制
            string parameterStr = Encoding.UTF8.GetString(parameterBytes);// 转换为字符串
            JObject joCentURL2 = JObject.Parse(parameterStr);
            inf.MobilePay.url = JsonHelper.getDestValue(joCentURL2, "mobilePayURL");
            inf.MobilePay.appid = JsonHelper.getDestValue(joCentURL2, "mobilePayAppId");
            inf.MobilePay.secretKey = JsonHelper.getDestValue(joCentURL2, "mobilePaySecretKey");
            inf.MobilePay.privateKey = JsonHelper.getDestValue(joCentURL2, "mobilePayPrivateKey");
            inf.MobilePay.publicKey = JsonHelper.getDestValue(joCentURL2, "mobilePayPublicKey");
            inf.PresCir.url = JsonHelper.getDestValue(joCentURL2, "presCirURL");
            inf.PresCir.appid = JsonHelper.getDestValue(joCentURL2, "presCirAppId");
            inf.PresCir.secretKey = JsonHelper.getDestValue(joCentURL2, "presCirSecretKey");
            inf.PresCir.privateKey = JsonHelper.getDestValue(joCentURL2, "presCirPrivateKey");
            inf.PresCir.publicKey = JsonHelper.getDestValue(joCentURL2, "presCirPublicKey");
            inf.cainfo = "";
        }

        /// <summary>
        /// Returns 0 only when the configuration, interface info and session were all loaded. Every
        /// failure, including parse errors thrown inside the helpers called here, yields -1 with
        /// the reason in error.
        /// </summary>
        public int initEnvironment(string inParam, out string error)
        {
            error = string.Empty;
            try
            {
                // The out arguments write directly into the Global fields, so each configuration
                // is replaced as a whole on every call.
                getHisConfingue(out Global.hisConfig); //获取HIS配置
                getInsuConfingue(out Global.insuConfig); //获取平台配置
                getLocalConfingue();//获取本地配置
                #region 获取接口信息和会话信息
                // inParam must contain a session array and an interfaceinfo value. getDestValue
                // returns them as text, which is parsed again here into objects.
                JObject joInpar = JObject.Parse(inParam);
                JObject joSession = JObject.Parse(JsonHelper.getDestValue(joInpar, "session[0]"));
                string hospDr = JsonHelper.getDestValue(joSession, "hospID");
                JObject joIntf = JObject.Parse(JsonHelper.getDestValue(joInpar, "interfaceinfo"));
                // The session's hospID is copied into the interface object so that either setter
                // can read it as hisHospitalDr. JObject.Add throws if interfaceinfo already has
                // that key, and the catch then returns -1.
                joIntf.Add("hisHospitalDr", hospDr);
                if (joIntf != null)
                {
                    // Global.businessType selects the key naming: "P1" uses the camel-case variant
                    // and any other value uses the original keys. Both variants replace Global.inf
                    // as a whole.
                    if (Global.businessType == "P1") 
                    {
                        setGlobalInterface_Plat(joIntf, out Global.inf);
                    }
                    else
                    {
                        setGlobalInterface(joIntf, out Global.inf); //获取接口信息
                    }
                    
                    // The session is parsed again from the same input. getMainInterface has to
                    // come after the interface setter, because it reads Global.inf.interfaceDr,
                    // which was set just above.
                    JObject joSess = JObject.Parse(JsonHelper.getDestValue(joInpar, "session[0]"));
                    if (joSess != null)
                    {
                        getSessionInfo(joSess);
                        getMainInterface(); //获取主业务接口
                        return 0;
                    }
                    error = "初始化环境失败：session获取失败！";
                    return -1;
                }
                error = "初始化环境失败：interfaceinfo获取失败！";
                return -1;
                #endregion
            }
            catch (Exception e)
            {
                error = "初始化环境失败：" + e.Message;
                return -1;
            }
        }
        #endregion

        #region 获取患者和参保信息
        /// <summary>
        /// 读卡
        /// </summary>
        /// <returns></returns>
        public int readCard(out string outParam)
        {
            outParam = "";
            string outparam = "";
            // ChooseCard lets the cashier pick the credential type. For manual entry it also
            // collects the ID, name, password, card level and insured area.
            ChooseCard f = new ChooseCard();
            f.StartPosition = FormStartPosition.CenterScreen;
            try
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Type 01 is the electronic credential. An ec.query request carrying the
                    // operator, department and hospital code is sent to Global.inf.ecURL, and the
                    // token in the reply becomes the credential number.
                    if (f.cardType == "01")
                    {
                        JObject jb = new JObject();
                        jb.Add("operatorId", Global.user.ID);     //操作员ID
                        jb.Add("operatorName", Global.user.name);   //操作员姓名
                        jb.Add("officeId", Global.user.officeID);  //科室ID
                        jb.Add("officeName", Global.user.officeName); //科室名字
                        jb.Add("orgId", Global.inf.hospitalNO);   //医院编码
                        jb.Add("businessType", f.businessType);  //业务类型
                        jb.Add("deviceType", "");  //设备类型
                        JObject jb2 = new JObject();
                        jb2.Add("orgId", Global.inf.hospitalNO);
                        jb2.Add("transType", "ec.query");
                        jb2.Add("data", jb);

                        CardReader cardReader = new CardReader();
                        string ECdata = "";
                        string param = jb2.ToString();
                        string retcode = cardReader.NationEcTrans(Global.inf.ecURL, param, out ECdata);
                        // Two checks apply in turn: the reader's retcode must be "0000", and then
                        // the JSON reply's own code must be "0". If either fails, the method
                        // returns -1 with the reader output or the reply's message.
                        if (retcode == "0000")
                        {
                            JObject joEcData = JObject.Parse(ECdata);
                            if (JsonHelper.getDestValue(joEcData, "code") != "0")
                            {
                                
                                outParam = JsonHelper.getDestValue(joEcData, "message");
                                return -1;
                            }
                            // For this type the token is the credential number, while the
                            // certificate type and number describe the person's ID document taken
                            // from the reply.
                            Global.pat.mdtrtcertType = "01";
                            Global.pat.mdtrtcertNO = JsonHelper.getDestValue(joEcData, "data.ecToken");
                            Global.pat.name = JsonHelper.getDestValue(joEcData, "data.userName");
                            Global.pat.certType = JsonHelper.getDestValue(joEcData, "data.idType");
                            Global.pat.certNO = JsonHelper.getDestValue(joEcData, "data.idNo");
                        }
                        else
                        {
                            outParam = ECdata;
                            return - 1;
                        }
                        
                    }

                    // For type 02, an ID typed into the form means manual entry. With the ID box
                    // empty, the reader is only initialized and no patient field is set, so the
                    // 1101 request below uses whatever Global.pat already holds.
                    if (f.cardType == "02")
                    {
                        if (string.IsNullOrEmpty(f.tbID.Text))
                        {
                            CardReader cardReader = new CardReader(Global.inf.cardURL, Global.inf.areaCode);
                            cardReader.Init();
                            string cardNo = ""; //读取条码（电子凭证）
                            string cardInfo = "";//电子凭证读卡信息
                        }
                        else
                        {
                            Global.pat.mdtrtcertType = "02";
                            Global.pat.card.SN = "";
                            // Only the SM3 hash of the typed password is kept; the plain text is
                            // not stored.
                            Global.pat.card.password = HaErBinEncrypt.EncryptBySM3HASH(f.tbPassword.Text);
                            Global.pat.certType = "01";
                            // The typed ID fills the card number, certificate number and
                            // credential number alike, with certificate type "01".
                            Global.pat.card.NO = f.ID;
                            Global.pat.certNO = f.ID;
                            Global.pat.mdtrtcertNO = f.ID;
                            // The level is the combo box's position counted from one, with "0" put
                            // in front. For example, SelectedIndex 2 gives "03", and no selection
                            // (-1) gives "00".
                            Global.pat.card.level = "0" + (f.cbCardLevel.SelectedIndex + 1).ToString();
                            Global.pat.name = f.tbName.Text;
                            // The insured area is replaced only when one was typed; otherwise the
                            // previous value stays.
                            if(!string.IsNullOrEmpty(f.cbCBD.Text))
                                Global.pat.insuplc_admdvs = f.cbCBD.Text;
                        }
                      }

                    // Type 03 reads a physical card. The reader is configured from the CardParams
                    // section of XJYB.ini, serialized to JSON and passed with the area code.
                    if (f.cardType == "03")
                    {
                        CardReaderInitInfo curInitInfo = new CardReaderInitInfo();
                        IniFile iniFile = new IniFile(Global.curEvt.path + "\\XJYB.ini");
                        curInitInfo.IP = iniFile.ReadValue("CardParams", "IP");
                        curInitInfo.PORT = iniFile.ReadValue("CardParams", "PORT");
                        curInitInfo.TIMEOUT = iniFile.ReadValue("CardParams", "TIMEOUT");
                        curInitInfo.LOG_PATH = iniFile.ReadValue("CardParams", "LOG_PATH");
                        curInitInfo.SFZ_DRIVER_TYPE = iniFile.ReadValue("CardParams", "SFZ_DRIVER_TYPE");

                        CardReader cardReader = new CardReader(JsonConvert.SerializeObject(curInitInfo),Global.inf.areaCode);

                        cardReader.Init();
                        string outBasic = "";
                        string out3211 = "";
                        // A non-zero reader code is returned to the caller unchanged, with the
                        // reader's basic output as the message.
                        int erroCode = cardReader.ReadCardBas(out outBasic,out out3211);
                        if(erroCode != 0)
                        {
                            outParam = outBasic;
                            return erroCode;
                        }
                        // outBasic is a '|'-separated record. Positions 1, 3, 4, 2 and 5 give, in
                        // the order read below, the insured area, credential number, card SN,
                        // certificate number and name. The certificate type is fixed at "90".
                        Global.pat.insuplc_admdvs = tools.getDestPosStrBySpliter(outBasic, 1, "|");
                        Global.pat.mdtrtcertType = "03";
                        Global.pat.mdtrtcertNO = tools.getDestPosStrBySpliter(outBasic, 3, "|");
                        Global.pat.card.SN = tools.getDestPosStrBySpliter(outBasic, 4, "|");
                        Global.pat.certType = "90";
                        Global.pat.certNO = tools.getDestPosStrBySpliter(outBasic, 2, "|");
                        Global.pat.name = tools.getDestPosStrBySpliter(outBasic, 5, "|");
                        // The reader's second output is stored in Global.inf.dev_safe_info, so it
                        // stays in effect beyond this call.
                        Global.inf.dev_safe_info = out3211;
                    }
                }
                else
                {
                    outParam = "收款员取消读卡！";
                    return -1;
                }
                //组织1101交易入参
                JObject joPatInfo = new JObject();
                // The 1101 query is built only from Global.pat, so it reflects whichever branch
                // above filled the credential fields.
                joPatInfo.Add("mdtrt_cert_type",Global.pat.mdtrtcertType);
                joPatInfo.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                joPatInfo.Add("card_sn", Global.pat.card.SN);
                string admTime = "";
                // begntime is the HIS admission time when GetSettlementHisInfo stored one for Z5.
                // Otherwise it is the current time, in both cases formatted yyyy-MM-dd HH:mm:ss.
                if (string.IsNullOrEmpty(Global.Set.hisAdmTime))
                    admTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                else
                    admTime = Global.Set.hisAdmTime;
                joPatInfo.Add("begntime", admTime);
                joPatInfo.Add("psn_cert_type", Global.pat.certType);
                joPatInfo.Add("certno", Global.pat.certNO);
                joPatInfo.Add("psn_name", Global.pat.name);
                JObject joPat = new JObject();
                joPat.Add("data", joPatInfo);

                //执行1101交易
                JObject joPatRtn = invoker.invokeCenterService("1101", JsonHelper.setCenterInpar("1101", joPat));
                if (JsonHelper.parseCenterRtnValue(joPatRtn, out outparam) != 0)
                {
                    outParam = "读卡失败：" + outparam;
                    return -1;
                }

                // On success only the center's output is returned, wrapped as an object with a
                // single "output" property; this is the shape showPatInfo parses.
                dynamic patOutput = new JObject();
                patOutput.output = JObject.Parse(JsonHelper.getDestValue(joPatRtn, "output"));
                outParam = patOutput.ToString();
                
                return 0;
            }
            catch (Exception e)
            {
                outParam = "异常：" + e.Message;
                return -1;
            }

        }
        /// <summary>
        /// 读卡
        /// </summary>
        /// <returns></returns>
        private int trade1101(out string outParam)
        {
            // Sends the same 1101 query as readCard but always stamps it with the current time. On
            // success it returns the whole center reply and also stores the insured area in
            // Global.pat.
            outParam = "";
            string errMsg = "";
            JObject input = new JObject();
            JObject joOutP = new JObject();
            JObject joInpar = new JObject();
            joInpar.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
            joInpar.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
            joInpar.Add("card_sn", Global.pat.card.SN);
            joInpar.Add("begntime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            joInpar.Add("psn_cert_type", Global.pat.certType);
            joInpar.Add("certno", Global.pat.certNO);
            joInpar.Add("psn_name", Global.pat.name);
            input.Add("data", joInpar);
            joOutP = invoker.invokeCenterService("1101", JsonHelper.setCenterInpar("1101", input));
            if (JsonHelper.parseCenterRtnValue(joOutP, out errMsg) != 0)
            {
                outParam = "获取病人信息失败：" + errMsg;
                return -1;
            }
            outParam = joOutP.ToString();
            JObject output = JObject.Parse(outParam);
            // Only insuinfo[0] is read, so a patient with several insurance records gets the area
            // of the first one.
            Global.pat.insuplc_admdvs = JsonHelper.getDestValue(output, "output.insuinfo[0].insuplc_admdvs");
            return 0;


        }

        /// <summary>
        /// 患者权限卡信息和参保信息展示
        /// </summary>
        /// <param name="patInfo"></param>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int showPatInfo(string patInfo, out string outparam)
        {
            outparam = "";
            // patInfo is the wrapped 1101 reply produced by readCard. The parsing and the
            // conversion call sit before the try block, so malformed input throws to the caller
            // instead of returning -1.
            JObject input = JObject.Parse(patInfo);
            JObject output = JObject.Parse(JsonHelper.getDestValue(input, "output"));
            JObject joBase = JObject.Parse(JsonHelper.getDestValue(output, "baseinfo"));
            JArray jArrInsuInfo = JArray.Parse(JsonHelper.getDestValue(output, "insuinfo"));
            // baseinfo and insuinfo are parsed again from their text and written back, so output
            // holds a JObject and a JArray before it is sent for conversion.
            output["baseinfo"] = joBase;
            output["insuinfo"] = jArrInsuInfo;
            input["output"] = output;
            JArray jaParam = new JArray();
            JObject jPatInfo = new JObject();
            jPatInfo.Add("hospitalDr", Global.inf.hospitalDr);
            jPatInfo.Add("interfaceDr", Global.inf.interfaceDr);
            jPatInfo.Add("output", output);
            jaParam.Add(jPatInfo);
            JObject jChangeInfo = new JObject();
            // Service code 09010054 converts the patient's codes, and the form is built from the
            // converted reply. The selection below, however, is taken from the unconverted output.
            jChangeInfo.Add("code", "09010054");
            jChangeInfo.Add("params", jaParam);
            InvokeHelper invokeHelper = new InvokeHelper();
            JObject joRep = invokeHelper.invokeInsuService(jChangeInfo.ToString(), "患者信息编码转换");
            PatientInsuInfo pat = new PatientInsuInfo(joRep);
            try
            {
                pat.StartPosition = FormStartPosition.CenterScreen;
                pat.BringToFront();
                if (pat.ShowDialog() == DialogResult.OK)
                {
                    // The form's insuInfoIndex and idInfoIndex are applied to the arrays of the
                    // unconverted output, so they pick the row the cashier saw only if the
                    // conversion kept the row order.
                    JArray jaYBInsuInfo = JArray.Parse(JsonHelper.getDestValue(output, "insuinfo"));
                    JArray jaYBIDInfo = JArray.Parse(JsonHelper.getDestValue(output, "idetinfo"));

                    JObject jbPatCardInfo = (JObject)jaYBInsuInfo[pat.insuInfoIndex];
                    JObject jbPatCardIDInfo;
                    // An empty idetinfo array gives an empty object instead of an index error.
                    if (jaYBIDInfo.Count != 0)
                    {
                        jbPatCardIDInfo = (JObject)jaYBIDInfo[pat.idInfoIndex];
                    }
                    else
                    {
                        jbPatCardIDInfo = new JObject();
                    }

                    // The credential type and number are added to the chosen insurance row, which
                    // is where GetRegPatInfo later reads them for Z2. JObject.Add throws if the
                    // row already has these keys, and the catch returns -1.
                    jbPatCardInfo.Add("mdtrt_cert_type",Global.pat.mdtrtcertType);
                    jbPatCardInfo.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    // selectedInsuInfo and selectedIdInfo are replaced if present and otherwise
                    // inserted just before output. The result therefore always carries both next
                    // to output, as insertPatCurInsuInfo and setGlobalPatAfaterShowPatInfo expect.
                    if (input["selectedInsuInfo"] != null)
                    {
                        input["selectedInsuInfo"] = jbPatCardInfo;
                    }
                    else
                    {
                        ((JProperty)input.Property("output")).AddBeforeSelf(
                            new JProperty("selectedInsuInfo", jbPatCardInfo));
                    }

                    if (input["selectedIdInfo"] != null)
                    {
                        input["selectedIdInfo"] = jbPatCardIDInfo;
                    }
                    else
                    {
                        ((JProperty)input.Property("output")).AddBeforeSelf(
                            new JProperty("selectedIdInfo", jbPatCardIDInfo));
                    }

                    outparam = input.ToString();
                    
                    return 0;
                }
                else
                {
                    // Cancelling the dialog is reported as exception JSON with code -1, not as a
                    // plain message.
                    outparam = JsonHelper.setExceptionJson(-1, "门诊读卡", "收款员取消读卡").ToString();
                    return -1;
                }
            }
            catch(Exception e)
            {
                outparam = JsonHelper.setExceptionJson(-1, "患者参保信息展示", e.Message).ToString();
                return -1;
            }

        }
        /// <summary>
        /// 在展示出患者参保信息后设置全局患者变量
        /// </summary>
        /// <param name="patInfo"></param>
        /// <returns></returns>
        public int setGlobalPatAfaterShowPatInfo(string patInfo, out string errMsg)
        {
            errMsg = "";
            try
            {
                // Expects the JSON returned by showPatInfo: personal fields come from
                // output.baseinfo and insurance fields from selectedInsuInfo, so it must run after
                // that method has succeeded.
                JObject output = JObject.Parse(patInfo);
                Global.pat.certNO = JsonHelper.getDestValue(output, "output.baseinfo.certno");
                Global.pat.psn_no = JsonHelper.getDestValue(output, "output.baseinfo.psn_no");
                Global.pat.gend = JsonHelper.getDestValue(output, "output.baseinfo.gend");
                Global.pat.brdy= JsonHelper.getDestValue(output, "output.baseinfo.brdy");
                Global.pat.naty = JsonHelper.getDestValue(output, "output.baseinfo.naty");
                Global.pat.age = JsonHelper.getDestValue(output, "output.baseinfo.age");

                // The certificate type and name are overwritten with the center's values,
                // replacing what readCard took from the credential.
                Global.pat.certType = JsonHelper.getDestValue(output, "output.baseinfo.psn_cert_type");
                Global.pat.name = JsonHelper.getDestValue(output, "output.baseinfo.psn_name");
                Global.pat.insuplc_admdvs = JsonHelper.getDestValue(output, "selectedInsuInfo.insuplc_admdvs");
                Global.pat.psn_insu_date = JsonHelper.getDestValue(output, "selectedInsuInfo.psn_insu_date");
                Global.pat.cvlserv_flag = JsonHelper.getDestValue(output, "selectedInsuInfo.cvlserv_flag");
                Global.pat.balc = JsonHelper.getDestValue(output, "selectedInsuInfo.balc");
                Global.pat.emp_name = JsonHelper.getDestValue(output, "selectedInsuInfo.emp_name");
                Global.pat.psn_type=JsonHelper.getDestValue(output, "selectedInsuInfo.psn_type");
                Global.pat.psn_insu_stas=JsonHelper.getDestValue(output, "selectedInsuInfo.psn_insu_stas");
                Global.pat.insuType = JsonHelper.getDestValue(output, "selectedInsuInfo.insutype");
                Global.pat.paus_insu_date = JsonHelper.getDestValue(output, "selectedInsuInfo.paus_insu_date");
                return 0;
            }
            catch(Exception e)
            {
                errMsg = "获取患者信息发生异常：" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// 核对姓名和医保信息中的姓名保持一致
        /// </summary>
        /// <param name="insuName"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int checkName(string insuName, out string errMsg)
        {
            try
            {
                errMsg = "";
                string outputParam = "";
                // The HIS patient name is read from result.patName. If the HIS call fails, its
                // message is returned unchanged.
                if (hIS.GetHisPatBaseInfo(out outputParam) != 0)
                {
                    errMsg = outputParam;
                    return -1;
                }
                JObject joPatInfo = JObject.Parse(outputParam);
                string hisName = JsonHelper.getDestValue(joPatInfo, "result.patName");
                // The comparison is exact and case-sensitive, so any difference in spacing or
                // characters fails the check.
                if (hisName != insuName)
                {
                    errMsg = "患者姓名("+ hisName + ")与参保人姓名("+ insuName + ")不一致，请检查！";
                    return -1;
                }
                return 0;
            }
            catch(Exception e)
            {
                errMsg = "核对HIS与医保平台姓名一致性发生异常：" + e.Message;
                return -1;
            }
            
        }
        #endregion

        #region 交易相关
        #region 登记界面相关
        /// <summary>
        /// 住院登记信息录入界面
        /// </summary>       
        /// <returns></returns>
        public int showInPatRegisterForm(out string regInfo)
        {

            // Retrieving and parsing the diagnoses happen before the try. A failed call returns
            // exception JSON, while unparsable text throws to the caller.
            if (hIS.getPatDiagnoses(Global.pat, out string outputParam) != 0)
            {
                regInfo = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", outputParam).ToString();
                return -1;
            }

            JObject joOutPutParam = JObject.Parse(outputParam);
            JObject joInPar = new JObject();

            try
            {
                // Every HIS diagnosis row needs diaTypeCode, and every chosen row needs
                // maindiag_flag. If either is absent, the indexer gives null, ToString throws, and
                // the catch returns -1.
                JArray jaHisRtnDiagInfo = JArray.Parse(JsonHelper.getDestValue(joOutPutParam, "diseinfo"));
                string maindiag_flag = "";
                string main_cond_dscr = "";
                JArray jaTemp = new JArray();
                JArray jaTemp2 = new JArray();
                JArray jaOutP = new JArray();
                for (int i = 0; i < jaHisRtnDiagInfo.Count; i++)//对入院诊断进行处理
                {
                    // diag_type 1 to 4 receives a readable type name; any other value gets no
                    // name.
                    string diag_type = JsonHelper.getDestValue((JObject)jaHisRtnDiagInfo[i], "diag_type");
                    switch (diag_type)
                    {
                        case "1":
                            jaHisRtnDiagInfo[i]["diag_type_name"] = new JObject();
                            jaHisRtnDiagInfo[i]["diag_type_name"] = "西医主要诊断";
                            break;
                        case "2":
                            jaHisRtnDiagInfo[i]["diag_type_name"] = new JObject();
                            jaHisRtnDiagInfo[i]["diag_type_name"] = "西医其他诊断";
                            break;
                        case "3":
                            jaHisRtnDiagInfo[i]["diag_type_name"] = new JObject();
                            jaHisRtnDiagInfo[i]["diag_type_name"] = "中医主病诊断";
                            break;
                        case "4":
                            jaHisRtnDiagInfo[i]["diag_type_name"] = new JObject();
                            jaHisRtnDiagInfo[i]["diag_type_name"] = "中医主证诊断";
                            break;
                    }
                    // Rows coded ADD and OPD are collected separately; rows with any other code
                    // are left out of both lists.
                    if (jaHisRtnDiagInfo[i]["diaTypeCode"].ToString() == "ADD")
                    {
                        jaTemp.Add(jaHisRtnDiagInfo[i]);

                    }
                    if (jaHisRtnDiagInfo[i]["diaTypeCode"].ToString() == "OPD") //门诊诊断
                    {
                        jaTemp2.Add(jaHisRtnDiagInfo[i]);
                    }
                }
                // Admission rows win whenever any exist, otherwise the outpatient rows are used.
                // For example, 2 ADD rows and 3 OPD rows give a list of two. DeepClone keeps the
                // renumbering below off the original rows.
                if (jaTemp.Count > 0)
                {
                    jaOutP = (JArray)jaTemp.DeepClone();
                }
                else
                {
                    jaOutP = (JArray)jaTemp2.DeepClone();
                }
                for (int i = 0; i < jaOutP.Count; i++)
                {
                    // diag_srt_no is the row's position in the chosen list, starting at 1.
                    jaOutP[i]["diag_srt_no"] = i + 1;

                    if (jaOutP[i]["maindiag_flag"].ToString() == "1")
                    {
                        maindiag_flag = jaOutP[i]["diag_code"].ToString();
                        main_cond_dscr = jaOutP[i]["diag_name"].ToString();
                    }
                }
                OutpatientRegistration outPatForm = new OutpatientRegistration();
                DataTable dtInsuType = (DataTable)outPatForm.dblkcbxInsuranceType.DataSource;
                int matchedIndex = 0;
                // The insurance-type box is preset to the patient's insuType. If several rows
                // matched, the last one would win; if none matches, the form keeps its own
                // default.
                for (int i = 0; i < dtInsuType.Rows.Count; i++)
                {
                    if (dtInsuType.Rows[i]["Code"].ToString() == Global.pat.insuType)
                    {
                        matchedIndex = i;
                        outPatForm.dblkcbxInsuranceType.Text = dtInsuType.Rows[i]["Name"].ToString();
                        outPatForm.insuType = dtInsuType.Rows[i]["Code"].ToString();
                    }
                }
                DataTable dtMedicalType = (DataTable)outPatForm.dblkcbxMedicalType.DataSource;
                // Inpatient registration always preselects medical type 21.
                for (int i = 0; i < dtMedicalType.Rows.Count; i++)
                {
                    if (dtMedicalType.Rows[i]["Code"].ToString() == "21")
                    {
                        outPatForm.dblkcbxMedicalType.Text = dtMedicalType.Rows[i]["Name"].ToString();
                        outPatForm.med_type = dtMedicalType.Rows[i]["Code"].ToString();
                    }
                }
                // The chosen rows are shown as a DataTable, so they must have matching property
                // names and types for the conversion to succeed.
                outPatForm.DtDiagnose = (DataTable)jaOutP.ToObject(typeof(DataTable));
                if (outPatForm.ShowDialog() == DialogResult.OK)
                {
                    string diseCodg = "";
                    string diseName = "";
                    diseCodg = outPatForm.diseCodg;
                    diseName = outPatForm.diseName;
                    JObject joMdtrtinfoParam = new JObject();
                    joMdtrtinfoParam.Add("psn_no", Global.pat.psn_no);
                    joMdtrtinfoParam.Add("insutype", Global.pat.insuType);
                    // Contact details, times, department, bed and diagnosis texts come from the
                    // HIS mdtrtinfo. The person number, insurance type, credential and area come
                    // from Global.pat and Global.inf, and the medical type, disease and operation
                    // come from the form.
                    joMdtrtinfoParam.Add("coner_name", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.coner_name"));
                    joMdtrtinfoParam.Add("tel", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.tel"));
                    joMdtrtinfoParam.Add("begntime", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.begntime"));
                    joMdtrtinfoParam.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    joMdtrtinfoParam.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    joMdtrtinfoParam.Add("med_type", outPatForm.med_type);
                    // The HIS inpatient number goes through Utils.convertAdmDr before being sent
                    // as ipt_no.
                    string convert_adm_dr = Utils.convertAdmDr(JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.ipt_no"));
                    joMdtrtinfoParam.Add("ipt_no", convert_adm_dr);
                    joMdtrtinfoParam.Add("medrcdno", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.medrcdno"));
                    joMdtrtinfoParam.Add("atddr_no", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.atddr_no"));
                    joMdtrtinfoParam.Add("chfpdr_name", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.chfpdr_name"));
                    joMdtrtinfoParam.Add("adm_diag_dscr", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.adm_diag_dscr"));
                    joMdtrtinfoParam.Add("adm_dept_codg", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.adm_dept_codg"));
                    joMdtrtinfoParam.Add("adm_dept_name", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.adm_dept_name"));
                    joMdtrtinfoParam.Add("adm_bed", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.adm_bed"));
                    joMdtrtinfoParam.Add("dscg_maindiag_code", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.dscg_maindiag_code"));
                    joMdtrtinfoParam.Add("dscg_maindiag_name", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.dscg_maindiag_name"));
                    joMdtrtinfoParam.Add("main_cond_dscr", JsonHelper.getDestValue(joOutPutParam,"mdtrtinfo.main_cond_dscr"));
                    joMdtrtinfoParam.Add("dise_codg", diseCodg);
                    joMdtrtinfoParam.Add("dise_name", diseName);
                    joMdtrtinfoParam.Add("oprn_oprt_code", outPatForm.oprn_oprt_code);
                    joMdtrtinfoParam.Add("oprn_oprt_name", outPatForm.oprn_oprt_name);
                    joMdtrtinfoParam.Add("fpsc_no", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.fpsc_no"));
                    joMdtrtinfoParam.Add("matn_type", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.matn_type"));
                    joMdtrtinfoParam.Add("birctrl_type", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.birctrl_type"));
                    joMdtrtinfoParam.Add("latechb_flag", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.latechb_flag"));
                    joMdtrtinfoParam.Add("dise_type_code", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.dise_type_code"));
                    joMdtrtinfoParam.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);
                    joMdtrtinfoParam.Add("mdtrtarea_admvs",Global.inf.areaCode); 
                    joInPar.Add("mdtrtinfo", joMdtrtinfoParam);
                    // diseinfo carries only the renumbered list chosen above, not every HIS row.
                    joInPar.Add("diseinfo", jaOutP);
                    // These values are stored in Global.pat because the HIS registration still
                    // needs them after this method returns.
                    Global.pat.disCode = diseCodg;
                    Global.pat.disName = diseName;
                    Global.pat.medType = outPatForm.med_type; //保存 HIS那边登记需要信息
                    regInfo = joInPar.ToString();

                    return 0;
                }
                else
                {
                    regInfo = "收费员取消操作！";
                    return -1;
                }
            }
            catch (Exception e)
            {
                regInfo = "登记界面显示异常：" + e.Message;
                return -1;
            }

        }
        /// <summary>
        /// 出院登记信息录入界面
        /// </summary>
        /// <returns></returns>
        public int showDischargeRegisterForm(string funNO,JObject joSumFee, JObject joHisRtnInfo, out string outParam)
        {
            outParam = "";
            try
            {
                // joHisRtnInfo is the diagnosis reply from hIS.getPatDiagnoses and joSumFee the
                // summed-fee reply from mIS.getSumFee. Both are read by path, so their shapes must
                // match those calls.
                JArray jaHisRtnDiagInfo = JArray.Parse(JsonHelper.getDestValue(joHisRtnInfo, "diseinfo"));
                OutpatientRegistration outPatForm = new OutpatientRegistration();
                // Unlike the other registration forms, the insurance type stays editable here, and
                // the final choice is what dscginfo and Settlement send.
                outPatForm.dblkcbxInsuranceType.Enabled = true;
                DataTable dtInsuType = (DataTable)outPatForm.dblkcbxInsuranceType.DataSource;
                int matchedIndex = 0;
                for (int i = 0; i < dtInsuType.Rows.Count; i++)
                {
                    if (dtInsuType.Rows[i]["Code"].ToString() == Global.pat.insuType)
                    {
                        matchedIndex = i;
                        outPatForm.dblkcbxInsuranceType.Text = dtInsuType.Rows[i]["Name"].ToString();
                        outPatForm.insuType = dtInsuType.Rows[i]["Code"].ToString();
                    }
                }
                DataTable dtMedicalType = (DataTable)outPatForm.dblkcbxMedicalType.DataSource;
                for (int i = 0; i < dtMedicalType.Rows.Count; i++)
                {
                    // The medical type read from the platform registration in preSettlement is
                    // preselected. When RYorCY is "1", the block below replaces it with 21.
                    if (dtMedicalType.Rows[i]["Code"].ToString() == Global.pat.medType) //门诊共济选项配置改变需注意
                    {
                        outPatForm.dblkcbxMedicalType.Text = dtMedicalType.Rows[i]["Name"].ToString();
                        outPatForm.med_type = dtMedicalType.Rows[i]["Code"].ToString();
                    }
                }
                if (Global.pat.RYorCY == "1")
                {
                    DataTable dtMedicalType2 = (DataTable)outPatForm.dblkcbxMedicalType.DataSource;
                    for (int i = 0; i < dtMedicalType2.Rows.Count; i++)
                    {
                        if (dtMedicalType2.Rows[i]["Code"].ToString() == "21")
                        {
                            outPatForm.dblkcbxMedicalType.Text = dtMedicalType2.Rows[i]["Name"].ToString();
                            outPatForm.med_type = dtMedicalType2.Rows[i]["Code"].ToString();
                        }
                    }
                }

                // Settlement way 01 is preselected, and the cashier's final choice is sent as
                // psn_setlway.
                DataTable dtSetelWay = (DataTable)outPatForm.dblkcbxSettelmentWay.DataSource;
                for (int i = 0; i < dtSetelWay.Rows.Count; i++)
                {
                    if (dtSetelWay.Rows[i]["Code"].ToString() == "01")
                    {
                        outPatForm.dblkcbxSettelmentWay.Text = dtSetelWay.Rows[i]["Name"].ToString();
                        outPatForm.psn_setlway = dtSetelWay.Rows[i]["Code"].ToString();
                    }
                }

                // The disease saved with the registration is preselected. preSettlement loads it
                // into Global.pat.DiseasecCode only when RYorCY is "2".
                DataTable dtDisease = (DataTable)outPatForm.dblkcbxDisease.DataSource;
                for (int i = 0; i < dtDisease.Rows.Count; i++)
                {
                    if (dtDisease.Rows[i]["Code"].ToString() == Global.pat.DiseasecCode)
                    {
                        outPatForm.dblkcbxDisease.Text = dtDisease.Rows[i]["Name"].ToString();
                        outPatForm.diseCodg = dtDisease.Rows[i]["Code"].ToString();
                    }
                }
                JArray jaTemp = new JArray();
                string maindiag_flag = "";
                string main_cond_dscr = "";
                for (int i = 0; i < jaHisRtnDiagInfo.Count; i++)
                {
                    string diag_type = JsonHelper.getDestValue((JObject)jaHisRtnDiagInfo[i], "diag_type");
                    switch (diag_type)
                    {
                        case "1":
                            jaHisRtnDiagInfo[i]["diag_type_name"] = new JObject();
                            jaHisRtnDiagInfo[i]["diag_type_name"] = "西医主要诊断";
                            break;
                        case "2":
                            jaHisRtnDiagInfo[i]["diag_type_name"] = new JObject();
                            jaHisRtnDiagInfo[i]["diag_type_name"] = "西医其他诊断";
                            break;
                        case "3":
                            jaHisRtnDiagInfo[i]["diag_type_name"] = new JObject();
                            jaHisRtnDiagInfo[i]["diag_type_name"] = "中医主病诊断";
                            break;
                        case "4":
                            jaHisRtnDiagInfo[i]["diag_type_name"] = new JObject();
                            jaHisRtnDiagInfo[i]["diag_type_name"] = "中医主证诊断";
                            break;
                    }
                    // Only discharge rows (DIS) are kept. The loop below numbers them from 1 and
                    // tags each with the current mdtrt_id.
                    if (jaHisRtnDiagInfo[i]["diaTypeCode"].ToString() == "DIS") //出院诊断
                    {
                        jaTemp.Add(jaHisRtnDiagInfo[i]);
                    }
                }

                for (int i = 0; i < jaTemp.Count; i++)
                {
                    jaTemp[i]["diag_srt_no"] = i + 1;
                    if (jaTemp[i]["maindiag_flag"].ToString() == "1")
                    {
                        maindiag_flag = jaTemp[i]["diag_code"].ToString();
                        main_cond_dscr = jaTemp[i]["diag_name"].ToString();
                    }
                    jaTemp[i]["mdtrt_id"] = new JObject();
                    jaTemp[i]["mdtrt_id"] = Global.pat.mdtrtID;
                }
                //加载登记时保存的扩展信息
                if (Global.pat.ExpContent != "" && Global.pat.RYorCY == "2")
                {
                    // ExpContent is the JSON stored with the platform registration. Its flags
                    // prefill the form, and each flag equal to "1" ticks the matching check box.
                    JObject joErrInfo = JObject.Parse(Global.pat.ExpContent);
                    outPatForm.claTrtFlag = JsonHelper.getDestValue(joErrInfo, "cla_trt_flag");
                    outPatForm.unifPayStdType = JsonHelper.getDestValue(joErrInfo, "unif_pay_std_type");
                    outPatForm.traumaFlag = JsonHelper.getDestValue(joErrInfo, "trum_flag");
                    outPatForm.iptTypeCode = JsonHelper.getDestValue(joErrInfo, "ipt_type");
                    outPatForm.relTtpFlag = JsonHelper.getDestValue(joErrInfo, "rel_ttp_flag");
                    outPatForm.mdtrtGrpType = JsonHelper.getDestValue(joErrInfo,"mdtrt_grp_type");
                    if (outPatForm.claTrtFlag == "1") outPatForm.chk_claTrtFlag.Checked = true;
                    if (outPatForm.traumaFlag == "1") outPatForm.Chk_TraumaFlag.Checked = true;
                    if (outPatForm.relTtpFlag == "1") outPatForm.Chk_RelTtpFlag.Checked = true;
                }
                outPatForm.DtDiagnose = (DataTable)jaTemp.ToObject(typeof(DataTable));
                if (outPatForm.ShowDialog() == DialogResult.OK)
                {
                    string diseCodg = outPatForm.diseCodg;
                    string diseName = outPatForm.diseName;
                    // An empty disease name falls back to the HIS discharge main-diagnosis name;
                    // an empty disease code is sent as it is.
                    if (string.IsNullOrEmpty(outPatForm.diseName))
                    {
                        diseName = JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.dscg_maindiag_name");
                    }
                    JObject joParam = new JObject();
                    joParam.Add("mdtrt_id",Global.pat.mdtrtID);
                    joParam.Add("psn_no", Global.pat.psn_no);
                    joParam.Add("insutype", outPatForm.insuType); //只是医保种类
                    joParam.Add("endtime", Global.pat.hisDischargeTime);
                    joParam.Add("dise_codg", diseCodg);
                    joParam.Add("dise_name", diseName);
                    joParam.Add("oprn_oprt_code",outPatForm.oprn_oprt_code);
                    joParam.Add("oprn_oprt_name",outPatForm.oprn_oprt_name);
                    joParam.Add("fpsc_no",JsonHelper.getDestValue(joHisRtnInfo,"mdtrtinfo.fpsc_no"));
                    joParam.Add("matn_type", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.matn_type"));
                    joParam.Add("birctrl_type", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.birctrl_type"));
                    joParam.Add("latechb_flag", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.latechb_flag"));
                    joParam.Add("pret_flag", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.pret_flag"));
                    // cop_flag is filled from the HIS dise_type_code, and the discharge department
                    // and bed reuse the admission department and bed.
                    joParam.Add("cop_flag",JsonHelper.getDestValue(joHisRtnInfo,"mdtrtinfo.dise_type_code"));
                    joParam.Add("dscg_dept_codg", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.adm_dept_codg"));
                    joParam.Add("dscg_dept_name", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.adm_dept_name"));
                    joParam.Add("dscg_bed", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.adm_bed"));
                    // The discharge way is always "1". endtime is Global.pat.hisDischargeTime,
                    // which GetRegPatInfo or GetSettlementHisInfo fill from the HIS discharge
                    // time.
                    joParam.Add("dscg_way", "1");
                    joParam.Add("insuplc_admdvs",Global.pat.insuplc_admdvs);
                    joParam.Add("mdtrtarea_admvs", Global.inf.areaCode);

                    JObject joMdtDig = new JObject();
                    joMdtDig.Add("dscginfo", joParam);
                    joMdtDig.Add("diseinfo", jaTemp);
                    JObject Settlement = new JObject();
                    Settlement.Add("psn_no", Global.pat.psn_no);
                    // chrg_bchno is the HIS admission ID as text, the same value uploadFeeToCenter
                    // stamps on each fee row.
                    Settlement.Add("chrg_bchno", Global.pat.adm_Dr.ToString());
                    Settlement.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    Settlement.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    Settlement.Add("med_type", Global.pat.medType);
                    // The amounts are copied as text from the summed-fee reply, and the trace
                    // counts come from Global.Set as filled by GetSettlementHisInfo.
                    Settlement.Add("medfee_sumamt", JsonHelper.getDestValue(joSumFee, "data.Sumamt"));
                    Settlement.Add("psn_setlway", outPatForm.psn_setlway);
                    Settlement.Add("mdtrt_id", Global.pat.mdtrtID);
                    Settlement.Add("acct_used_flag", outPatForm.personAccountUsedFlag);
                    Settlement.Add("insutype", outPatForm.insuType);
                    Settlement.Add("invono", "");
                    Settlement.Add("mid_setl_flag", "0");
                    Settlement.Add("fulamt_ownpay_amt", JsonHelper.getDestValue(joSumFee, "data.FullOwnPayAmount"));
                    Settlement.Add("overlmt_selfpay", JsonHelper.getDestValue(joSumFee, "data.OverLimitAmount"));
                    Settlement.Add("preselfpay_amt", JsonHelper.getDestValue(joSumFee, "data.PreSelfPayAmount"));
                    Settlement.Add("dscgTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    Settlement.Add("minpacunt_drug_trac_cnt", Global.Set.minpacunt_drug_trac_cnt);
                    Settlement.Add("mcs_trac_cnt", Global.Set.mcs_trac_cnt);

                    // preSettlement sends the Settlement part of this object to the center and
                    // returns the whole object to its own caller.
                    JObject joPar = new JObject();
                    joPar.Add("DischargeRegister", joMdtDig);
                    joPar.Add("Settlement", Settlement);
                    joPar.Add("errorCode", 0);
                    outParam = joPar.ToString();
                    return 0;
                }
                else
                {
                    outParam = "收款员取消结算";
                    return -1;
                }

            }
            catch (Exception e)
            {
                outParam = "showDischargeRegisterForm 异常：" + e.Message;
                return -1;
            }

        }

        /// <summary>
        /// 门诊登记信息录入界面
        /// </summary>
        public int showOutPatRegisterForm(out string regInfo)
        {
            string outputParam = "";
            // Retrieving and parsing the diagnoses happen before the try. A failed call returns
            // exception JSON, while a parse error throws to the caller.
            if (hIS.getPatDiagnoses(Global.pat, out outputParam) != 0)
            {
                regInfo = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", outputParam).ToString();
                return -1;
            }

            JObject joOutPutParam = JObject.Parse(outputParam);
            JObject joInPar = new JObject();

            try
            {
                JArray jaHisRtnDiagInfo = JArray.Parse(JsonHelper.getDestValue(joOutPutParam, "diseinfo"));
                OutpatientRegistration outPatForm = new OutpatientRegistration();
                DataTable dtInsuType = (DataTable)outPatForm.dblkcbxInsuranceType.DataSource;
                for (int i = 0; i < dtInsuType.Rows.Count; i++)
                {
                    if (dtInsuType.Rows[i]["Code"].ToString() == Global.pat.insuType)
                    {
                        outPatForm.dblkcbxInsuranceType.Text = dtInsuType.Rows[i]["Name"].ToString();
                        outPatForm.insuType = dtInsuType.Rows[i]["Code"].ToString();
                    }
                }
                DataTable dtMedicalType = (DataTable)outPatForm.dblkcbxMedicalType.DataSource;
                for (int i = 0; i < dtMedicalType.Rows.Count; i++)
                {
                    // Outpatient registration preselects medical type 11 and, below, settlement
                    // way 01.
                    if (dtMedicalType.Rows[i]["Code"].ToString() == "11")
                    {
                        outPatForm.dblkcbxMedicalType.Text = dtMedicalType.Rows[i]["Name"].ToString();
                        outPatForm.med_type = dtMedicalType.Rows[i]["Code"].ToString();
                    }
                }

                DataTable dtSetelWay = (DataTable)outPatForm.dblkcbxSettelmentWay.DataSource;
                for (int i = 0; i < dtSetelWay.Rows.Count; i++)
                {
                    if (dtSetelWay.Rows[i]["Code"].ToString() == "01")
                    {
                        outPatForm.dblkcbxSettelmentWay.Text = dtSetelWay.Rows[i]["Name"].ToString();
                        outPatForm.psn_setlway = dtSetelWay.Rows[i]["Code"].ToString();
                    }
                }
                // Every HIS diagnosis row is shown and sent, with no filtering by diaTypeCode.
                for (int i = 0; i < jaHisRtnDiagInfo.Count; i++)
                {
                    string diag_type = JsonHelper.getDestValue((JObject)jaHisRtnDiagInfo[i], "diag_type");
                    switch (diag_type)
                    {
                        case "1":
                            jaHisRtnDiagInfo[i]["diag_type_name"] = new JObject();
                            jaHisRtnDiagInfo[i]["diag_type_name"] = "西医主要诊断";
                            break;
                        case "2":
                            jaHisRtnDiagInfo[i]["diag_type_name"] = new JObject();
                            jaHisRtnDiagInfo[i]["diag_type_name"] = "西医其他诊断";
                            break;
                        case "3":
                            jaHisRtnDiagInfo[i]["diag_type_name"] = new JObject();
                            jaHisRtnDiagInfo[i]["diag_type_name"] = "中医主病诊断";
                            break;
                        case "4":
                            jaHisRtnDiagInfo[i]["diag_type_name"] = new JObject();
                            jaHisRtnDiagInfo[i]["diag_type_name"] = "中医主证诊断";
                            break;
                    }
                }
                outPatForm.DtDiagnose = (DataTable)jaHisRtnDiagInfo.ToObject(typeof(DataTable));

                if (outPatForm.ShowDialog() == DialogResult.OK)
                {
                    string disecodg = outPatForm.diseCodg;
                    string disename = outPatForm.diseName;
                    // An empty code or name falls back to the HIS discharge main-diagnosis code or
                    // name.
                    if (string.IsNullOrEmpty(outPatForm.diseCodg))
                    {
                        disecodg = JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.dscg_maindiag_code");
                    }
                    if (string.IsNullOrEmpty(outPatForm.diseName))
                    {
                        disename = JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.dscg_maindiag_name");
                    }
                    JObject joPar = new JObject();
                    string datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    joPar.Add("psn_no", Global.pat.psn_no);
                    joPar.Add("insutype", outPatForm.insuType);
                    joPar.Add("begntime", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.begntime"));
                    joPar.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);  //卡类型
                    joPar.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);  //卡号
                    // ipt_otp_no is built from the admission ID in Global.pat rather than from the
                    // HIS reply.
                    string convert_adm_dr = Utils.convertAdmDr(Global.pat.adm_Dr.ToString());
                    joPar.Add("ipt_otp_no", convert_adm_dr);  //门诊号
                    joPar.Add("atddr_no", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.atddr_no"));
                    joPar.Add("dr_name", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.chfpdr_name"));
                    joPar.Add("dept_code", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.adm_dept_codg"));
                    joPar.Add("dept_name", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.adm_dept_name"));
                    joPar.Add("exp_content", "");
                    joPar.Add("caty", "72");

                    joInPar.Add("data", joPar);
                    // Each diagnosis is marked valid after the dialog closes, so the flag appears
                    // in the sent diseinfo but not in the table the cashier saw.
                    for (int i = 0; i < jaHisRtnDiagInfo.Count; i++)
                    {
                        jaHisRtnDiagInfo[i]["vali_flag"] = new JObject();
                        jaHisRtnDiagInfo[i]["vali_flag"] = "1";
                    }
                    JObject joMdtrtinfoParam = new JObject();
                    joMdtrtinfoParam.Add("mdtrt_id", Global.pat.mdtrtID);
                    joMdtrtinfoParam.Add("psn_no", Global.pat.psn_no);
                    // medType is stored before databalance is built, so the settlement part sends
                    // the type chosen in the form.
                    Global.pat.medType = outPatForm.med_type;
                    joMdtrtinfoParam.Add("med_type", outPatForm.med_type);
                    joMdtrtinfoParam.Add("begntime", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.begntime"));
                    joMdtrtinfoParam.Add("main_cond_dscr", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.main_cond_dscr"));
                    joMdtrtinfoParam.Add("dise_codg", disecodg);
                    joMdtrtinfoParam.Add("dise_name", disename);
                    joMdtrtinfoParam.Add("birctrl_type", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.birctrl_type"));
                    joMdtrtinfoParam.Add("matn_type", JsonHelper.getDestValue(joOutPutParam, "mdtrtinfo.matn_type"));
                    joMdtrtinfoParam.Add("exp_content", "");

                    JObject databalance = new JObject();
                    databalance.Add("psn_no", Global.pat.psn_no);
                    databalance.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);  //卡类型
                    databalance.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);  //卡号
                    databalance.Add("med_type", Global.pat.medType);
                    // medfee_sumamt is left empty in this settlement part.
                    databalance.Add("medfee_sumamt", "");
                    databalance.Add("psn_setlway", outPatForm.psn_setlway);
                    databalance.Add("mdtrt_id", Global.pat.mdtrtID);
                    databalance.Add("chrg_bchno", Global.pat.adm_Dr.ToString());  //门诊号
                    databalance.Add("acct_used_flag", outPatForm.personAccountUsedFlag);
                    databalance.Add("insutype", outPatForm.insuType);
                    databalance.Add("pub_hosp_rfom_flag", "");
                    databalance.Add("exp_content11", "");
                    databalance.Add("minpacunt_drug_trac_cnt", Global.Set.minpacunt_drug_trac_cnt);
                    databalance.Add("mcs_trac_cnt", Global.Set.mcs_trac_cnt);

                    // The result holds data, mdtrtinfo, diseinfo and settlement, each built above.
                    joInPar.Add("mdtrtinfo", joMdtrtinfoParam);
                    joInPar.Add("diseinfo", jaHisRtnDiagInfo);
                    joInPar.Add("settlement", databalance);
                    regInfo = joInPar.ToString();
                    return 0;
                }
                else
                {
                    regInfo = "收费员取消操作！";
                    return -1;
                }
            }
            catch (Exception e)
            {
                regInfo = "登记界面显示异常：" + e.Message;
                return -1;
            }

        }
        #endregion
        #region 上传医保项目费用
        /// <summary>
        /// 上传医保项费用
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="singleCount"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int uploadFee(string funNO,int singleCount, out string outParam)
        {
            outParam = "";
            try
            {
                // The FeeUpload form does the upload itself. A successful dialog returns 0 with an
                // empty message; otherwise the form's outParam is passed back.
                FeeUpload feeUpload = new FeeUpload(funNO, singleCount);
                feeUpload.StartPosition = FormStartPosition.CenterScreen;
                
                if (feeUpload.ShowDialog() == DialogResult.OK)
                {
                    return 0;
                }
                else
                {
                    outParam = feeUpload.outParam;
                    return -1;
                }
            }
            catch (Exception e)
            {
                outParam = "uploadFee 异常：" + e.Message;
                return -1;
            }
        }

        /// <summary>
        /// Sends fee rows to the center in batches of at most singleCount valid rows, then records
        /// each accepted batch through mIS. For example, with 5 rows, singleCount 2 and the third
        /// row marked N: after the second row, rows 1 and 2 are sent; after the fourth, only row 4;
        /// after the fifth, row 5 as the final batch. singleCount 0 makes the modulo throw, and the
        /// catch returns -1.
        /// </summary>
        public int uploadFeeToCenter(string funNO,int singleCount, JArray jaFeeDetail, out string outParam)
        {
            outParam = "";
            try
            {
                string errMsg;
                JArray jaFeedetail = new JArray();
                for (int i = 0; i < jaFeeDetail.Count; i++)
                {
                    // Every row, skipped ones included, is stamped in the caller's array with the
                    // admission ID and medical type.
                    jaFeeDetail[i]["chrg_bchno"] = Global.pat.adm_Dr.ToString();
                    jaFeeDetail[i]["med_type"] = Global.pat.medType;
                    // Rows whose validFlag is N are not sent. A row without validFlag throws here,
                    // and the catch returns -1.
                    if (jaFeeDetail[i]["validFlag"].ToString() != "N")
                    {
                        jaFeedetail.Add(jaFeeDetail[i]);
                    }
                    // A batch is sent on every singleCount-th row and on the last row, but only
                    // when it holds at least one row, so a run of skipped rows sends nothing.
                    if (((i + 1) % singleCount == 0 || (i + 1) == jaFeeDetail.Count) && jaFeedetail.Count > 0)
                    {
                        JObject joPar = new JObject();
                        joPar.Add("feedetail", jaFeedetail);
                        JObject jsonin = invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, joPar.ToString()));
                        if (JsonHelper.parseCenterRtnValue(jsonin, out errMsg) != 0)
                        {
                            outParam = errMsg;
                            return -1;
                        }

                        // After the center accepts a batch, the rows are inserted through mIS and
                        // then updated with the center's output.result. A failure at either step
                        // returns -1, but that batch and the ones before it stay accepted by the
                        // center.
                        if (mIS.insertFee(jaFeedetail, out errMsg) != 0)
                        {
                            outParam = outParam + errMsg;
                            return -1;
                        }
                        JArray ja = JArray.Parse(JsonHelper.getDestValue(jsonin, "output.result"));
                        if (mIS.updateFee(ja, out errMsg) != 0)
                        {
                            outParam = outParam + errMsg;
                            return -1;
                        }
                        // A new array starts the next batch, because the previous one was handed
                        // to the request and to mIS.
                        jaFeedetail = new JArray();
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                outParam = "uploadFee 异常：" + e.Message;
                return -1;
            }
        }
        #endregion
        #endregion

        #region 与结算有关的方法

        /// <summary>
        /// 结算界面
        /// </summary>
        /// <param name="joSettlement"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int showSettlementForm(JObject joSettlement, out string outParam)
        {
            outParam = "";
            try
            {
                // SettlementInfo displays the converted settlement; OK returns 0 and any other
                // result returns -1.
                SettlementInfo set = new SettlementInfo(joSettlement);
                if (set.ShowDialog() == DialogResult.OK)
                {
                    return 0;
                }
                else
                {
                    outParam = "收款员取消";
                    return -1;
                }
            }
            catch (Exception e)
            {
                outParam = "showSettlementForm 异常：" + e.Message;
                return -1;
            }
        }
        /// <summary>
        /// 出院预结算按钮
        /// </summary>
        /// <returns></returns>
        public int preSettlement_OutPat(JObject joSettlement, out string outParam)
        {
            // This method has no try block, so exceptions from parsing or from the services reach
            // the caller.
            outParam = "";
            JObject joInPar = new JObject();
            // joSettlement is sent unchanged as the data of transaction 2206.
            joInPar.Add("data", joSettlement);//include insuplc_admdvs 就诊所在地编码,mdtrt_id  就诊ID,psn_no人员编号等信息
            JObject joSetlRtn = invoker.invokeCenterService("2206", JsonHelper.setCenterInpar("2206", joInPar));
            if (JsonHelper.parseCenterRtnValue(joSetlRtn, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "出院预结算", outParam).ToString();
                return -1;
            }
            else
            {
                // The order is fixed: HIS receives the center's setlinfo first, then the reply is
                // converted, then its amounts are checked, and only then is it displayed.
                JObject joSetl = JObject.Parse(JsonHelper.getDestValue(joSetlRtn, "output.setlinfo"));  //医保结算数据
                //先返回HIS结算数据 然后将医保结算数据转换 进行后续业务
                if (hIS.preSettlement(joSettlement, joSetl,out outParam) != 0)
                {
                    outParam = JsonHelper.setExceptionJson(-1, "返回结算信息给HIS", outParam).ToString();
                    return -1;
                }
                else
                {
                    if (mIS.convertSettlementWithInsuCode(joSetlRtn, out outParam) != 0)
                    {
                        outParam = JsonHelper.setExceptionJson(-1, "结算信息转换", outParam).ToString();
                        return -1;
                    }
                    JObject joRcr = new JObject();
                    string congError = "";
                    // sumInsuRtnSettlInfo checks the amounts in the center's setlinfo against each
                    // other. A mismatch stops before the display, with congError appended to a
                    // fixed message.
                    if (hIS.sumInsuRtnSettlInfo(JObject.Parse(JsonHelper.getDestValue(joSetlRtn, "output.setlinfo")), out joRcr, out congError) != 0)
                    {
                        outParam = "勾稽关系不符合标准，请联系管理员！" + congError;
                        return -1;
                    }
                    // outParam still holds the converted settlement from
                    // convertSettlementWithInsuCode, because the check above writes only to
                    // congError.
                    JObject setl = JObject.Parse(outParam);
                    if (showSettlementForm(setl, out outParam) != 0)
                    {
                        outParam = JsonHelper.setExceptionJson(-1, "结算信息展示", outParam).ToString();
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }
        /// <summary>
        /// 住院预结算
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="joSettlement"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int preSettlement(string funNO, out JObject joSettlement, out string outParam)
        {
            // Runs a discharge pre-settlement in order: summed fees, platform registration,
            // optional in-process analysis, HIS diagnoses, the discharge form, and then
            // transaction funNO. joSettlement is filled only when every step succeeds, and there
            // is no try block.
            joSettlement = new JObject();
            outParam = "";
            //1先获取费用汇总信息
            string outputparam = "";
            if (mIS.getSumFee(out outputparam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "获取医保费用各项汇总金额", outputparam).ToString();
                return -1;
            }
            JObject joFeeInfo = JObject.Parse(outputparam);
            // A total of exactly "" or "0" is taken to mean no fees have been uploaded yet, and
            // the cashier is told to upload first.
            if (JsonHelper.getDestValue(joFeeInfo, "data.Sumamt") == "" || JsonHelper.getDestValue(joFeeInfo, "data.Sumamt") == "0")
            {
                outParam = "请先右击选择【医保费用上传】！";
                return -1;
            }

            //2.查询云平台登记信息
            int operateType;
            // Transaction 2206 queries the registration with operateType 3; every other
            // transaction uses 1.
            if (funNO == "2206")
            {
                operateType = 3; //门诊出院 出院&结算；
            }
            else
            {
                operateType = 1;//住院出院登记--交易前的登记信息
            }
            
            if (mIS.queryRegisterInfo(operateType, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "查询患者云平台登记信息", outParam).ToString();
                return -1;
            }
            JObject joOutParam = JObject.Parse(outParam);

            // The platform registration overrides the patient's medical type, insurance type,
            // credential and area. The certificate type and number are set to the credential's
            // values, and psn_type copies insuType.
            Global.pat.medType = JsonHelper.getDestValue(joOutParam, "data.MedicalType");
            Global.pat.insuType = JsonHelper.getDestValue(joOutParam, "data.InsuType");
            Global.pat.mdtrtcertType = JsonHelper.getDestValue(joOutParam, "data.CertificateType");
            Global.pat.mdtrtcertNO = JsonHelper.getDestValue(joOutParam, "data.CertificateNO");
            Global.pat.certType = JsonHelper.getDestValue(joOutParam, "data.CertificateType");
            Global.pat.certNO = JsonHelper.getDestValue(joOutParam, "data.CertificateNO");
            Global.pat.insuplc_admdvs = JsonHelper.getDestValue(joOutParam, "data.InsuranceAreaCode");
            Global.pat.psn_type = Global.pat.insuType;
            Global.pat.ExpContent = JsonHelper.getDestValue(joOutParam, "data.ExpContent");
            // The disease chosen at registration is loaded only when RYorCY is "2", which is also
            // the only case in which showDischargeRegisterForm loads ExpContent.
            if (Global.pat.RYorCY == "2")
            {
                Global.pat.DiseasecCode = JsonHelper.getDestValue(joOutParam, "data.DiseasecCode");//其实这个诊断应该取第一个的 他这个是参保选择的登记在平台的
                Global.pat.DiseasecName = JsonHelper.getDestValue(joOutParam, "data.DiseasecName");
            }
            //3.做事前事中分析
            if (Global.curEvt.ext.isOpenAnalysis)
            {
                // Runs only when getLocalConfingue found isOpenAnalysis set to "1"; a failure
                // stops the pre-settlement.
                if (InProcessAnalysis(out string outParam1) != 0)
                {
                    outParam = JsonHelper.setExceptionJson(-1, "InProcessAnalysis", outParam1).ToString();
                    return -1;
                }
            }

            //4.获取HIS诊断信息
            if (hIS.getPatDiagnoses(Global.pat, out string regInfo) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", regInfo).ToString();
                return -1;
            }
            JObject joRegInfo = JObject.Parse(regInfo);

            //5.出院登记信息录入
            if (showDischargeRegisterForm(funNO, joFeeInfo, joRegInfo, out outParam) != 0)  //在线登记界面信息展示
            {
                outParam = JsonHelper.setExceptionJson(-1, "展示出院预结算界面", outParam).ToString();
                return -1;
            }
            // The Settlement part of the form's result becomes the data of the funNO request.
            JObject input = JObject.Parse(outParam);
            JObject joSetlInfo = JObject.Parse(JsonHelper.getDestValue(input, "Settlement"));
            JObject joInPar = new JObject();
            joInPar.Add("data", joSetlInfo);
            JObject output = invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, joInPar));
            if (JsonHelper.parseCenterRtnValue(output, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "出院预结算", outParam).ToString();
                return -1;
            }
            else
            {
                //先返回HIS结算数据 然后将医保结算数据转换 进行后续业务
                if (funNO == "2303") //住院结算时传递医保结果至HIS
                {
                    // For 2303 only, the center's setlinfo is passed to HIS together with the
                    // admission, record and bill IDs, before the conversion.
                    JObject joOutSetlIfno = JObject.Parse(JsonHelper.getDestValue(output, "output.setlinfo"));
                    JObject joInPar2 = new JObject();
                    joInPar2.Add("admID", Global.pat.adm_Dr);
                    joInPar2.Add("recordID", Global.pat.recordID);
                    joInPar2.Add("billID", Global.pat.billID);
                    if (hIS.preSettlementInfo(joInPar2, joOutSetlIfno, out outParam) != 0)
                    {
                        outParam = JsonHelper.setExceptionJson(-1, "出院预结算", outParam).ToString();
                        return -1;
                    }
                }
                if (mIS.convertSettlementWithInsuCode(output, out outParam) != 0)
                {
                    outParam = JsonHelper.setExceptionJson(-1, "结算信息转换", outParam).ToString();
                    return -1;
                }
                else
                {
                    // After a successful conversion, outParam holds the converted settlement that
                    // the form displays.
                    JObject joSetl1 = JObject.Parse(outParam);
                    if (showSettlementForm(joSetl1, out outParam) != 0)
                    {
                        outParam = JsonHelper.setExceptionJson(-1, "结算信息展示", outParam).ToString();
                        return -1;
                    }
                    else
                    {
                        // A copy of the whole form result, both DischargeRegister and Settlement,
                        // is handed back to the caller.
                        joSettlement = (JObject)input.DeepClone();
                        return 0;
                    }
                }

            }
        }


        //结算返回给HIS
        /// <summary>
        /// 解析医保结算数据，进行后续的处理
        /// </summary>
        /// <param name="joCenterRtn"></param>
        /// <param name="joHisServieRtn"></param>
        /// <param name="outParam"></param>
        /// <returns></returns>
        public int returnToFrontEndAfterSettlement(JObject joCenterRtn, JObject joHisServieRtn, out string outParam)
        {
            outParam = "";
            try
            {
                //参保结算成功后，需要把his的数据返回交易-医保登记相关的信息
                JObject joHisRtn = JObject.Parse(JsonHelper.getDestValue(joHisServieRtn, "result"));
                // The center's setl_id is added to HIS's result object, which is then attached as
                // hisInsuInfo to a copy of the center reply, leaving joCenterRtn unchanged. Add
                // throws if either key already exists, and the catch returns -1.
                joHisRtn.Add("setl_id", JsonHelper.getDestValue(joCenterRtn, "output.setlinfo.setl_id"));
                JObject outObj = (JObject)joCenterRtn.DeepClone();
                outObj.Add("hisInsuInfo", joHisRtn);
                outParam = outObj.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = "returnToFrontEndAfterSettlement：" + e.Message;
                return -1;
            }
        }
        #endregion

        #region 辅助交易
        /// <summary>
        /// Splits showPatInfo's output into base info, the selected insurance row and the selected
        /// identity row, which may be an empty object, and hands them to mIS. On failure, mIS's
        /// message is returned in outparam.
        /// </summary>
        public int insertPatCurInsuInfo(string patInfo, out string outparam)
        {
            Global.writeLog(" " + patInfo);
            outparam = "";
            try
            {
                JObject output = JObject.Parse(patInfo);
                JObject jBaseInfo = JObject.Parse(JsonHelper.getDestValue(output, "output.baseinfo"));
                JObject jbPatInfo = JObject.Parse(JsonHelper.getDestValue(output, "selectedInsuInfo"));
                JObject jbPatCardIDInfo = JObject.Parse(JsonHelper.getDestValue(output, "selectedIdInfo"));
                if (mIS.insertPatCurInsuInfo(jBaseInfo, jbPatInfo, jbPatCardIDInfo, out outparam) != 0)
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception e)
            {
                outparam = "插入患者该次就诊参保信息失败：" + e.Message;
                return -1;
            }
        }
        public int PreAnalysis(string trig_scen, string inparam, out string outparam)
        {
            outparam = "";
            try
            {
                // Scene 5 analyses the JSON passed in; every other scene first fetches the data
                // from HIS.
                if (trig_scen == "5")
                {
                    outparam = inparam;
                }
                else
                {
                    if (hIS.PreAnalysis(out outparam) != 0)
                    {
                        return -1;
                    }
                }
                // setPatientByHisBaseInfo must succeed before Get3101Inpar, which combines the
                // analysed data with Global.pat for the chosen scene.
                PreAndInProcessAnalysis pre = new PreAndInProcessAnalysis(outparam);
                if (pre.setPatientByHisBaseInfo(out outparam) != 0)
                {
                    return -1;
                }
                outparam = pre.Get3101Inpar(trig_scen, Global.pat).ToString();
                JObject jsonIn = invoker.invokeCenterService("3101", JsonHelper.setCenterInpar("3101", outparam));
                if (JsonHelper.parseCenterRtnValue(jsonIn, out outparam) != 0)
                {
                    return -1;
                }
                JArray ja = JArray.Parse(JsonHelper.getDestValue(jsonIn, "output.result"));
                // An empty result means no findings and returns 0 without showing a form.
                // Otherwise the cashier must accept the findings with OK, and any other result
                // returns -1.
                if (ja.HasValues)
                {
                    PreAndInProcessAnalysisForm preAndInProcessAnalysisForm = new PreAndInProcessAnalysisForm(jsonIn);
                    if (preAndInProcessAnalysisForm.ShowDialog() == DialogResult.OK)
                    {                                       
                        return 0;                        
                    }
                    else  //适用于事前事中审核不通过，操作员取消的情况
                    {   
                        outparam = "事前事中审核不通过，操作员取消!";
                        return -1;                       
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                outparam = e.Message;
                return -1;
            }
        }
        /// <summary>
        /// 事中分析
        /// </summary>
        /// <returns></returns>
        public int InProcessAnalysis(out string outparam) //事中分析
        {
            // Always fetches the data from HIS, builds it for scene 5 and sends it as 3102. It
            // returns the center's result code directly without a form, and the finally block logs
            // outparam on every path.
            outparam = "";
            try
            {
                if (hIS.PreAnalysis(out outparam) != 0)
                {
                    return -1;
                }
                PreAndInProcessAnalysis pre = new PreAndInProcessAnalysis(outparam);
                if (pre.setPatientByHisBaseInfo(out outparam) != 0)
                {
                    return -1;
                }
                outparam = pre.Get3101Inpar("5", Global.pat).ToString();
                JObject jsonIn = invoker.invokeCenterService("3102", JsonHelper.setCenterInpar("3102", outparam));
                return JsonHelper.parseCenterRtnValue(jsonIn, out outparam);
            }
            catch (Exception e)
            {
                outparam = e.Message;
                return -1;
            }
            finally
            {
                Global.writeLog("InProcessAnalysis", "", outparam);
            }
        }
        /// <summary>
        /// Fills a new Patients from the HIS request according to businessType; M2C, Z0 and
        /// unlisted codes leave it at its defaults. Parse errors are logged and swallowed, so the
        /// caller may receive a partly filled pat.
        /// </summary>
        public void GetRegPatInfo(string businessType, JObject joInparam, out Patients pat)
        {
            pat = new Patients();

            try
            {
                switch (businessType)
                {
                    case "M2"://门诊挂号
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        break;
                    case "M2C"://门诊挂号 暂时接口中没有
                        break;
                    case "Z0":  //急诊登记挂号
                        break;
                    case "Z2"://窗口住院登记
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        // Z2 reads the patient from patientInfo as shaped by showPatInfo,
                        // including the credential fields that method added to selectedInsuInfo.
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.psn_no");
                        pat.insuType = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.insutype");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.insuplc_admdvs");
                        pat.mdtrtcertType = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.mdtrt_cert_type");
                        pat.mdtrtcertNO = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.mdtrt_cert_no");
                        pat.name = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.psn_name");
                        pat.psn_type = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.psn_type");
                        pat.certType = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.psn_cert_type");
                        pat.certNO = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.certno");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        pat.card.SN = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.cardinfo.card_sn");
                        break;
                    case "Z2C"://窗口住院登记 登记信息确认
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "params[0].psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "params[0].mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        break;
                    case "Z6"://窗口出院登记
                        // The HIS discharge time is parsed with Convert.ToDateTime and written
                        // back as yyyy-MM-dd HH:mm:ss. An unparsable value throws into the catch.
                        pat.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                        break;
                    case "Z6C"://窗口出院登记确认
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {

                Global.writeLog("GetRegPatInfo(" + businessType + ")", JsonHelper.Compress(joInparam), "PAT结构体设置异常：" + e.Message);
            }
        }
        /// <summary>
        /// Works like GetRegPatInfo for fee upload: Z3 fills the full patient and clears recordID,
        /// Z3C fills only IDs and area, and errors are logged rather than rethrown.
        /// </summary>
        public void GetFeeHisInfo(string businessType, JObject joInparam, out Patients pat)
        {
            pat = new Patients();
            try
            {
                switch (businessType)
                {
                    case "M3"://门诊费用上传
                        break;
                    case "M3C"://门诊费用上传
                        break;
                    case "Z3"://住院费用上传
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        pat.recordID = "";
                        break;
                    case "Z3C"://住院费用上传
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {

                Global.writeLog("GetFeeHisInfo(" + businessType + ")", JsonHelper.Compress(joInparam), "PAT结构体设置异常：" + e.Message);
            }
        }
        public void GetSettlementHisInfo(string businessType, JObject joInparam, out Patients pat)
        {
            // Unlike the two methods above, this one has no try, so a missing or non-numeric admID
            // or an unparsable date throws to the caller.
            pat = new Patients();
            switch (businessType)
            {
                case "M4"://门诊结算中心
                    break;
                case "M4C"://门诊结算中心
                    break;
                case "M5"://住院结算 
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam,"params[0].admID"));
                    pat.recordID = JsonHelper.getDestValue(joInparam,"params[0].recordID");
                    pat.billID = JsonHelper.getDestValue(joInparam,"params[0].billID");
                    // M5 stores the trace counts in Global.Set, where both settlement builders
                    // read them. It also clears the insured area on Global.pat itself, not on the
                    // new pat.
                    Global.Set.minpacunt_drug_trac_cnt = JsonHelper.getDestValue(joInparam, "insuAdmObj.minpacunt_drug_trac_cnt");
                    Global.Set.mcs_trac_cnt = JsonHelper.getDestValue(joInparam, "insuAdmObj.mcs_trac_cnt");
                    Global.pat.insuplc_admdvs = "";
                    break;
                case "M5C"://住院结算 
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                    pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    break;
                case "Z4":
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    pat.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case "Z4C":
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                    pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    break;
                case "Z5"://住院出院结算 
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    Global.Set.minpacunt_drug_trac_cnt = JsonHelper.getDestValue(joInparam, "insuAdmObj.minpacunt_drug_trac_cnt");
                    Global.Set.mcs_trac_cnt = JsonHelper.getDestValue(joInparam, "insuAdmObj.mcs_trac_cnt");
                    pat.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                    // An empty inDays or inTimes becomes 0; a non-empty value must be an integer
                    // or int.Parse throws.
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")))
                    {
                        Global.Set.hospitalizationsDays = 0;
                    }
                    else
                    {
                        Global.Set.hospitalizationsDays = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays"));
                    }
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes")))
                    {
                        Global.Set.hospitalizationsTimes = 0;
                    }
                    else
                    {
                        Global.Set.hospitalizationsTimes = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes"));
                    }
                    // The admission time stored here is what readCard sends as begntime in 1101.
                    // An empty HIS value clears it, so readCard falls back to the current time.
                    if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")))
                        Global.Set.hisAdmTime = "";
                    else
                        Global.Set.hisAdmTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")).ToString("yyyy-MM-dd HH:mm:ss");
                    if (string.IsNullOrEmpty(pat.hisDischargeTime))
                        Global.Set.hisDischargeTime = "";
                    else
                        Global.Set.hisDischargeTime = pat.hisDischargeTime;
                        break;
                case "Z5C"://住院出院结算 
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                    // The settlement ID is also copied into SettID_HISJSB.
                    pat.SettID_HISJSB = pat.settlID;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Handles only the PreAndInProcessAnalysis type. It also writes insutype directly to
        /// Global.pat, which PreAnalysis passes to Get3101Inpar.
        /// </summary>
        public void GetAgentFunHisInfo(string businessType, JObject joInparam, out Patients pat)
        {
            pat = new Patients();
            switch (businessType)
            {
                case "PreAndInProcessAnalysis"://事前事中分析
                    pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                    pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                    pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                    pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                    pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                    pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    Global.pat.insuType = JsonHelper.getDestValue(joInparam, "insuAdmObj.insutype");
                    break;
            }
        }
        public JObject DownloadDirectory(string funNO, string inParam)
        {
            string errMsg = "";
            JObject joRtn = new JObject();
            try
            {
                // The center reply must pass parseCenterRtnValue before its output.filename is
                // trusted; every failure returns exception JSON with code -100.
                JObject centDownRtn = cBus.DownDirecotry(funNO, inParam);
                if (JsonHelper.parseCenterRtnValue(centDownRtn, out errMsg) != 0)
                {
                    joRtn = JsonHelper.setExceptionJson(-100, "下载异常", errMsg);
                    return joRtn;
                }
                string recordFileName = JsonHelper.getDestValue(centDownRtn, "output.filename");
                JObject joSaveRep = cBus.SaveFile(centDownRtn, inParam);
                if (JsonHelper.parseIrisRtnValue(joSaveRep, out errMsg) != 0)
                {
                    joRtn = JsonHelper.setExceptionJson(-100, "保存文件异常", errMsg);
                    return joRtn;
                }
                string zipPath = joSaveRep["filePath"].ToString();
                string outpath = Environment.CurrentDirectory + "\\YBDLOAD";
                // The unzipped folder name is the file name minus its last four characters. For
                // example, "abc.zip" gives YBDLOAD\abc under the current directory. A name shorter
                // than four characters makes Substring throw into the catch.
                string unZipFilePath = outpath + "\\" + recordFileName.Substring(0, recordFileName.Length - 4);
                if (tools.ExtractFile(zipPath, outpath, out errMsg) != 0) //解压缩文件
                {
                    joRtn = JsonHelper.setExceptionJson(-100, "提取文件", errMsg);
                    return joRtn;
                }
                // The save reply is returned with filePath changed from the zip file to the
                // extracted folder.
                joRtn = (JObject)joSaveRep.DeepClone();
                joRtn["filePath"] = unZipFilePath;
                return joRtn;
            }
            catch (Exception e)
            {
                // On an exception, the returned message is whatever errMsg held from the last step
                // that set it.
                joRtn = JsonHelper.setExceptionJson(-100, "下载中心目录", errMsg);
                return joRtn;
            }
            finally
            {
                // The finally block logs the input and the returned JSON for every outcome.
                Global.writeLog("HisMainBusiness.DownloadDirectory", inParam, joRtn.ToString());
            }
        }
        #endregion

        public string downDictionary(string inParam)
        {
            // inParam is sent to 1901 as it is, without setCenterInpar wrapping, and the reply
            // text is returned without checking its result code.
            JObject result = invoker.invokeCenterService("1901", inParam);
            return result.ToString();
        }
    }
}
