using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Entity;
using System;
using System.Security.Cryptography;

namespace DordaVik
{
	#region Variables
	namespace Variables
	{
		/// <summary>
		/// One set of endpoint, app id and key material per branch business; InterfaceInfo holds
		/// one each for mobile payment and for prescription circulation.
		/// </summary>
		public struct BranchBusinessInfo
		{
			public string url;
			public string appid;
			public string secretKey;
			public string privateKey;
			public string channelPublicKey;
			public string publicKey;
		}

		/// <summary>
		/// A value type nested inside Patients, so changing a field of a copied Patients never
		/// touches the card data of the original.
		/// </summary>
		public struct Card
		{
			/// <summary>
			/// 卡类型,01:社会保障卡,02:个人电子凭证,03:身份证
			/// </summary>
			public string type;
			/// <summary>
			/// 卡识别码
			/// </summary>
			public string SN;
			/// <summary>
			/// 卡交易密码
			/// </summary>
			public string password;
			/// <summary>
			/// 1、重度失能；2、中度失能；3、轻度失能；4、完全自理；5、测试失败
			/// </summary>
			public string level;
			/// <summary>
			/// 社会保障卡社会保障号
			/// </summary>
			public string NO;
			/// <summary>
			/// 卡令牌
			/// </summary>
			public string Cardtoken;
			public string SearchAdmKey;
			/// <summary>
			/// 不改院内院区代码
			/// </summary>
			public string SearchAdmCode;
			/// <summary>
			/// 不改院内院区名称
			/// </summary>
			public string SearchAdmName;
			public string ecBizType;
		}

		public struct Fees
		{
			/// <summary>
			/// 医师医嘱：0未上传 1已上传
			/// </summary>
			public int adm_Dr;
			public string mdtrtID;
			public string feeDetlSn;
			public string orderNO;
			public string hisCode;
			public string hisName;
			public string insuCode;
			public string insuName;
			public string sumamt;
			public string count;
			public string price;
			public string billDeptCode;
			public string billDeptName;
			public string billDrCode;
			public string billDrName;
			public string acceptDeptCode;
			public string acceptDeptName;
			public string orderDrCode;
			public string orderDrName;
			public string limitUseFlag;
			/// <summary>
			/// Being private, this field can only be set inside the struct, and no member shown
			/// here sets it, so it stays at default(DateTime) in every copy.
			/// </summary>
			private DateTime occurTime;
			public string insuplc_admdvs;
		}

		public struct InterfaceInfo
		{
			/// <summary>
			/// 院内接口内同一交易的DR
			/// </summary>
			public int interfaceDr;
			/// <summary>
			/// 院内接口总DR
			/// </summary>
			public int mainInterfaceDr;
			/// <summary>
			/// 接口ID
			/// </summary>
			public string interfaceID;
			/// <summary>
			/// 接口名称
			/// </summary>
			public string interfaceName;
			/// <summary>
			/// 院内HIS配置DR
			/// </summary>
			public int hisHospitalDr;
			/// <summary>
			/// 院内院区DR
			/// </summary>
			public int hospitalDr;
			/// <summary>
			/// 医院名称
			/// </summary>
			public string hospitalName;
			/// <summary>
			/// 医院编码
			/// </summary>
			public string hospitalNO;
			/// <summary>
			/// 中心IP地址
			/// </summary>
			public string centerURL;
			/// <summary>
			/// 中心IP地址备用地址
			/// </summary>
			public string centerURL2;
			/// <summary>
			/// 医院上传IP地址
			/// </summary>
			public string uploadURL;
			/// <summary>
			/// 医院下载IP地址
			/// </summary>
			public string downURL;
			/// <summary>
			/// 读卡地址
			/// </summary>
			public string cardURL;
			/// <summary>
			/// 电子凭证读取地址
			/// </summary>
			public string ecURL;
			/// <summary>
			/// 所属医保区域编码
			/// </summary>
			public string areaCode;
			/// <summary>
			/// 接口DLL名称
			/// </summary>
			public string dllName;
			/// <summary>
			/// 接口DLL版本
			/// </summary>
			public string version;
			/// <summary>
			/// 签名方式
			/// </summary>
			public string signatureType;
			/// <summary>
			/// 对方系统名称
			/// </summary>
			public string recivedSystem;
			/// <summary>
			/// API授权码
			/// </summary>
			public string AK;
			/// <summary>
			/// 签名秘钥
			/// </summary>
			public string SK;
			/// <summary>
			/// 初始化需要
			/// </summary>
			public string dev_no;
			/// <summary>
			/// 初始化需要
			/// </summary>
			public string dev_safe_info;
			/// <summary>
			/// 初始化需要
			/// </summary>
			public string cainfo;
			public string BusinessID;
			public string CreditID;
			/// <summary>
			/// 操作员类型
			/// </summary>
			public string operatoType;
			/// <summary>
			/// 病理诊断上传文件路径
			/// </summary>
			public string fileName;
			/// <summary>
			/// MobilePay and PresCir are nested structs, so assigning an InterfaceInfo copies both
			/// key sets by value along with it.
			/// </summary>
			public BranchBusinessInfo MobilePay;
			public BranchBusinessInfo PresCir;
		}

		public struct IrisConfigue
		{
			/// <summary>
			/// 服务器地址
			/// </summary>
			public string ip;
			public string url;
			public string authorization;
		}

		/// <summary>
		/// Being a struct, every assignment or pass by value copies all of these fields, so a
		/// change made on a copy is not seen by the caller unless it is passed by ref or written
		/// back.
		/// </summary>
		public struct Patients
		{
			/// <summary>
			/// 医师诊断：0未上传 1已上传
			/// </summary>
			public int adm_Dr;
			public string mdtrtID;
			public string name;
			public string gend;
			public string naty;
			public string age;
			public string brdy;
			public string psn_no;
			public string insuType;
			public string medType;
			public string IDNO;
			public string IDType;
			public string certNO;
			public string certType;
			public string mdtrtcertNO;
			public string mdtrtcertType;
			public string admDiagCode;
			public string admDiagName;
			public string discDiagCode;
			public string discDiagName;
			public string insuplc_admdvs;
			public string mdtrtarea_admvs;
			/// <summary>
			/// 电子凭证 临时
			/// </summary>
			public string ecToken;
			/// <summary>
			/// Because Card is a struct, patient.card.X = ... only changes the stored card when
			/// patient is a variable or field and not a returned copy; the compiler refuses the
			/// assignment on a property result.
			/// </summary>
			public Card card;
			public string settlID;
			public string billID;
			public string recordID;
			public string psn_insu_date;
			public string cvlserv_flag;
			public string balc;
			public string emp_name;
			public string psn_type;
			public string psn_insu_stas;
			public string paus_insu_date;
			public int OtherProv;
			/// <summary>
			/// 住院号
			/// </summary>
			public string insuAdmNo;
			public string disCode;
			public string disName;
			public string DiseasecCode;
			public string DiseasecName;
			/// <summary>
			/// 院内结算业务号
			/// </summary>
			public string SettID_HISJSB;
			/// <summary>
			/// 医保结算业务号
			/// </summary>
			public string SettID_YBJSB;
			/// <summary>
			/// 入院医嘱调取费用组合无费用数据 标志
			/// </summary>
			public string RYorCY;
			public string hisDischargeTime;
			/// <summary>
			/// 1门诊;2住院
			/// </summary>
			public int admType;
			public string ExpContent;
			/// <summary>
			/// dynamic defers member lookups on this object to run time, so a misspelled member
			/// fails only when that line executes, not at compile time.
			/// </summary>
			public dynamic ExpContentObj;
			public int unifPayStdType;
			public string token;
			/// <summary>
			/// 支付授权码
			/// </summary>
			public string payAuthNo;
			/// <summary>
			/// 用于一码通
			/// </summary>
			public string uldLatlnt;
			/// <summary>
			/// 线上结算返回,用于冲正
			/// </summary>
			public string payOrdId;
			/// <summary>
			/// 一码通中心需要
			/// </summary>
			public string payToken;
			/// <summary>
			/// 住院登记的入院病房
			/// </summary>
			public string AdmInDepCode;
			/// <summary>
			/// 住院医师
			/// </summary>
			public string admAttendDoctorNO;
			/// <summary>
			/// 是否处方流转
			/// </summary>
			public bool bPresCirul;
		}

		/// <summary>
		/// Money fields are decimal, so sums of yuan amounts such as 0.10 + 0.20 come out as
		/// exactly 0.30, with none of the rounding error of double.
		/// </summary>
		public struct Settlements
		{
			/// <summary>
			/// 顺序号
			/// </summary>
			public int adm_Dr;
			public string mdtrtID;
			public string settlID;
			public string billID;
			public string recordID;
			/// <summary>
			/// 清算类别1统筹,2清算
			/// </summary>
			public string clearingType;
			/// <summary>
			/// 清算方式1现金,2卡,3微信,4支付宝,5不需支付
			/// </summary>
			public string clearingWay;
			/// <summary>
			/// 清算经办机构
			/// </summary>
			public string clearingOrgan;
			/// <summary>
			/// Being private, this field can only be set inside the struct, and no member shown
			/// here sets it, so it stays at default(DateTime) in every copy; the public settlTime
			/// is the field that carries a time.
			/// </summary>
			private DateTime occurTime;
			/// <summary>
			/// 结算办理时间YYYYMMDDHHMM
			/// </summary>
			public DateTime settlTime;
			/// <summary>
			/// 住院次数
			/// </summary>
			public int hospitalizationsTimes;
			/// <summary>
			/// 住院天数
			/// </summary>
			public int hospitalizationsDays;
			/// <summary>
			/// 入院时间
			/// </summary>
			public string hisAdmTime;
			/// <summary>
			/// 出院时间
			/// </summary>
			public string hisDischargeTime;
			public string ordStas;
			/// <summary>
			/// 医疗收费总金额 元
			/// </summary>
			public decimal sumamt;
			/// <summary>
			/// 政策范围外自付金额 元
			/// </summary>
			public decimal ownPayAmount;
			/// <summary>
			/// 医保范围超标准自付金额 元
			/// </summary>
			public decimal overLimitAmountmt;
			/// <summary>
			/// 医保起付线内自付金额 元
			/// </summary>
			public decimal preSelfPayAmount;
			/// <summary>
			/// 统筹支付范围内金额 元
			/// </summary>
			public decimal inPolicyRangeAmount;
			/// <summary>
			/// 医保起付线抵顶金额 元 
			/// </summary>
			public decimal actualPayDeductible;
			/// <summary>
			/// 统筹基金支付金额/基本医保统筹基金支出 元
			/// </summary>
			public decimal healthInsurancePay;
			/// <summary>
			/// 基金实际补偿比例%
			/// </summary>
			public decimal healthInsuranceRatio;
			/// <summary>
			/// 基本医疗保险基金补助 元
			/// </summary>
			public decimal civilserviceAllowancePay;
			/// <summary>
			/// 企业补充医疗保险基金支出 元
			/// </summary>
			public decimal enterpriseSupplementPay;
			/// <summary>
			/// 大病保险基金支出 元
			/// </summary>
			public decimal seriousIllnessPay;
			/// <summary>
			/// 大额及特殊疾病医疗保险补充基金支出 元
			/// </summary>
			public decimal largeExpensesSupplementPay;
			/// <summary>
			/// 医疗救助基金支出 元
			/// </summary>
			public decimal medicalAssistPay;
			/// <summary>
			/// 贫困救助部分自负 元
			/// </summary>
			public decimal hospitalPartAmount;
			/// <summary>
			/// 其它支出 元
			/// </summary>
			public decimal otherPay;
			/// <summary>
			/// 基金支付总额 个人+账户+统筹 元
			/// </summary>
			public decimal fundPaySumamt;
			/// <summary>
			/// 个人自付金额 元
			/// </summary>
			public decimal personPaySumamt;
			/// <summary>
			/// 个人账户支出
			/// </summary>
			public decimal accountPaySumamt;
			/// <summary>
			/// 账户支付方式(F为丰都县个账垫付方式)
			/// </summary>
			public string acctPay;
			/// <summary>
			/// 个人现金支付金额 元
			/// </summary>
			public decimal personCashPay;
			/// <summary>
			/// 个人账户余额 元
			/// </summary>
			public decimal balance;
			/// <summary>
			/// 大病救助基金支出 元
			/// </summary>
			public decimal accountMutualAidAmount;
			/// <summary>
			/// 其它缴费金额 元
			/// </summary>
			public decimal deposit;
			/// <summary>
			/// 确认标志 1未确认,2已确认
			/// </summary>
			public int confirmFlag;
			/// <summary>
			/// 用于冲正交易使用（平台传出参数）
			/// </summary>
			public string onlineYBFalg;
			public string payOrdId;
			/// <summary>
			/// 单品可追溯码数
			/// </summary>
			public string minpacunt_drug_trac_cnt;
			/// <summary>
			/// 锁定码数
			/// </summary>
			public string mcs_trac_cnt;
		}

		public struct User
		{
			public string ID;
			public string name;
			public string type;
			public string officeID;
			public string officeName;
			public string deptID;
			public string deptName;
		}

		/// <summary>
		/// jaSession is a reference inside a struct, so copies of this struct share one JArray;
		/// adding to it through one copy is seen through all of them.
		/// </summary>
		public struct currentEnvironment
		{
			/// <summary>
			/// 当前应用工作路径
			/// </summary>
			public string path;
			/// <summary>
			/// 当前服务器网卡MAC地址
			/// </summary>
			public string mac;
			/// <summary>
			/// 当前服务器网卡IP地址
			/// </summary>
			public string ip;
			/// <summary>
			/// 签名原文的签名验签编号
			/// </summary>
			public string signno;
			/// <summary>
			/// 交易流水号
			/// </summary>
			public string msgid;
			public string URL;
			public JArray jaSession;
			/// <summary>
			/// 日志再选项
			/// </summary>
			public bool enabledDebug;
			public MileRen.Variables.CurEvtExtend ext;
		}
	}
	#endregion Variables

	#region Entity
	/// <summary>
	/// Each member maps to a platform transaction through its Trade attribute, whose first argument
	/// is the code string and second the display name. Codes are strings, not numbers, because some
	/// carry a letter suffix such as 2203A, 2206A, 2501A and 3301A, each listed as a member of its
	/// own beside the plain code.
	/// </summary>
	public enum TradeEnum
	{
		/// <summary>
		/// 9001
		/// </summary>
		[Trade("9001", "签到")] SignIn,
		/// <summary>
		/// 9002
		/// </summary>
		[Trade("9002", "签退")] SingOut,
		/// <summary>
		/// 1101
		/// </summary>
		[Trade("1101", "获取个人信息")] PatientInfo,
		/// <summary>
		/// 1161
		/// </summary>
		[Trade("1161", "读卡并获取个人信息")] ReadCardInfo,
		/// <summary>
		/// 1162
		/// </summary>
		[Trade("1162", "读电子凭证")] ReadECToken,
		/// <summary>
		/// 1193
		/// </summary>
		[Trade("1193","修改密码")] ModifyPassword,
		/// <summary>
		/// 1201
		/// </summary>
		[Trade("1201", "签退")] MedicalOrgination,
		/// <summary>
		/// 1301
		/// </summary>
		[Trade("1301", "西药中成药目录")] CMDirectory,
		/// <summary>
		/// 1302
		/// </summary>
		[Trade("1302", "中药饮片目录")] CMPiecesDirectory,
		/// <summary>
		/// 1303
		/// </summary>
		[Trade("1303", "医疗机构制剂")] MedOrgSelfDrug,
		/// <summary>
		/// 1304
		/// </summary>
		[Trade("1304", "民族药品目录")] NationalityDrug,
		/// <summary>
		/// 1305
		/// </summary>
		[Trade("1305", "医疗服务项目目录")] MedicalServiceDirectory,
		/// <summary>
		/// 1306
		/// </summary>
		[Trade("1306", "医用耗材目录")] MaterialDirectory,
		/// <summary>
		/// 1307
		/// </summary>
		[Trade("1307", "疾病与诊断目录")] DiseaseDiagDirectory,
		/// <summary>
		/// 1308
		/// </summary>
		[Trade("1308", "手术操作目录")] OperationDirectory,
		/// <summary>
		/// 1309
		/// </summary>
		[Trade("1309", "门诊慢特病种目录")] OPSDiseaseDirectory,
		/// <summary>
		/// 1310
		/// </summary>
		[Trade("1310", "按病种付费病种目录")] DRGDiseaseDirectory,
		/// <summary>
		/// 1311
		/// </summary>
		[Trade("1311", "日间手术治疗病种目录")] DayOperationDiseaseDirectory,
		/// <summary>
		/// 1312
		/// </summary>
		[Trade("1312", "医保目录信息")] InsuDirectory,
		/// <summary>
		/// 1313
		/// </summary>
		[Trade("1313", "肿瘤形态学目录")] TumorDirectory,
		/// <summary>
		/// 1314
		/// </summary>
		[Trade("1314", "中医疾病目录")] CMDiseaseDirectory,
		/// <summary>
		/// 1315
		/// </summary>
		[Trade("1315", "中医证候目录")] CMSyndromeDirectory,
		/// <summary>
		/// 1316
		/// </summary>
		[Trade("1316", "医疗目录与医保目录匹配")] MedicalAndInsuDirectory,
		/// <summary>
		/// 1317
		/// </summary>
		[Trade("1317", "医药机构目录匹配")] MedcineOrgDirectory,
		/// <summary>
		/// 1318
		/// </summary>
		[Trade("1318", "医保目录限价")] InsuPriceLimitDirectory,
		/// <summary>
		/// 1319
		/// </summary>
		[Trade("1319", "医保目录先自付比例")] PrepayPercentDirectory,
		/// <summary>
		/// 1320
		/// </summary>
		[Trade("1320", "中药配方颗粒目录")] ChineseMedinceDirectory,
		/// <summary>
		/// 1321
		/// </summary>
		[Trade("1321","医疗服务项目（新）")] MedServiceNewDirectory,
		/// <summary>
		/// (ICPC-3)就诊原因和疾病诊断,江苏无锡疾病诊断用这个交易号1361,ICPC-3交易本身原因会有问题。
		/// </summary>
		[Trade("1361", "(ICPC-3)就诊原因和疾病诊断")] ICPC3AdmReason,
		/// <summary>
		/// (ICPC-3)检查和治疗,江苏无锡疾病诊断用这个交易号1362,ICPC-3交易本身原因会有问题。
		/// </summary>
		[Trade("1362", "(ICPC-3)检查和治疗")] ICPC3Treatment,
		/// <summary>
		/// 1901
		/// </summary>
		[Trade("1901", "字典下载")] DictionaryDownload,
		/// <summary>
		/// 2001
		/// </summary>
		[Trade("2001", "待遇检查")] BenefitCheck,
		/// <summary>
		/// 2201
		/// </summary>
		[Trade("2201", "门诊挂号")] OutpatientRegistration,
		/// <summary>
		/// 2202
		/// </summary>
		[Trade("2202", "门诊挂号取消")] OutpatientRegistionCancel,
		/// <summary>
		/// 2203
		/// </summary>
		[Trade("2203", "门诊就诊信息上传")] OutpatientAdmUpload,
		/// <summary>
		/// 2203A
		/// </summary>
		[Trade("2203A", "门诊就诊信息上传A")] OutpatientAdmUploadA,
		/// <summary>
		/// 2204
		/// </summary>
		[Trade("2204", "门诊费用明细上传")] OutpatientFeeUpload,
		/// <summary>
		/// 2205
		/// </summary>
		[Trade("2205", "门诊费用明细撤销")] OutpatientFeeCancel,
		/// <summary>
		/// 2206
		/// </summary>
		[Trade("2206", "门诊预结算")] OutpatientPreSettlement,
		/// <summary>
		/// 2206A
		/// </summary>
		[Trade("2206A", "门诊预结算")] OutpatientPreSettlementA,
		/// <summary>
		/// 2207
		/// </summary>
		[Trade("2207", "门诊结算")] OutpatientSettlement,
		/// <summary>
		/// 2208
		/// </summary>
		[Trade("2208", "门诊结算取消")] OutpatientSettlementCancel,
		/// <summary>
		/// 2401
		/// </summary>
		[Trade("2401", "入院登记")] InpatientReg,
		/// <summary>
		/// 2402
		/// </summary>
		[Trade("2402", "出院办理")] InpatientExit,
		/// <summary>
		/// 2403
		/// </summary>
		[Trade("2403", "入院信息变更")] InpatientInfoChange,
		/// <summary>
		/// 2404
		/// </summary>
		[Trade("2404", "撤销入院登记")] InpaitentRegCancel,
		/// <summary>
		/// 2405
		/// </summary>
		[Trade("2405", "出院撤销")] InpatientExitCancel,
		/// <summary>
		/// 2301
		/// </summary>
		[Trade("2301", "住院费用明细上传")] InpatientFeeUpload,
		/// <summary>
		/// 2302
		/// </summary>
		[Trade("2302", "住院费用明细撤销")] InpatientFeeCancel,
		/// <summary>
		/// 2303
		/// </summary>
		[Trade("2303", "住院预结算")] InpatientPreSettlement,
		/// <summary>
		/// 2304
		/// </summary>
		[Trade("2304", "住院结算")] InpatientSettlement,
		/// <summary>
		/// 2305
		/// </summary>
		[Trade("2305", "住院结算撤销")] InpatientSettlementCancel,
		/// <summary>
		/// 2501
		/// </summary>
		[Trade("2501", "转院备案")] TransferRecord,
		/// <summary>
		/// 2501A
		/// </summary>
		[Trade("2501A", "转院备案")] TransferRecordA,
		/// <summary>
		/// 3101
		/// </summary>
		[Trade("3101", "事前分析")] PreAnalysis,
		/// <summary>
		/// 3102
		/// </summary>
		[Trade("3102", "事中分析")] InProcessAnalysis,
		/// <summary>
		/// 3201
		/// </summary>
		[Trade("3201", "费用结算对总账")] FeeSummaryCheck,
		/// <summary>
		/// 3202
		/// </summary>
		[Trade("3202", "费用结算对明细账")] FeeDetailCheck,
		/// <summary>
		/// 9101
		/// </summary>
		[Trade("9101", "文件上传")] FileUpload,
		/// <summary>
		/// 9102
		/// </summary>
		[Trade("9102", "文件下载")] FileDownload,
		/// <summary>
		/// 1191
		/// </summary>
		[Trade("1191", "身份认证")] Authenticate,
		/// <summary>
		/// 1192
		/// </summary>
		[Trade("1192", "身份核验")] IdentityVerify,
		/// <summary>
		/// 2601
		/// </summary>
		[Trade("2601", "冲正交易")] ReverseTransaction,
		/// <summary>
		/// 3203
		/// </summary>
		[Trade("3203", "清算申请")] ClearingApply,
		/// <summary>
		/// 3204
		/// </summary>
		[Trade("3204", "清算申请撤销")] ClearingCancel,
		/// <summary>
		/// 3301
		/// </summary>
		[Trade("3301", "目录对照上传")] DirectoryContrastUpload,
		/// <summary>
		/// 3301A
		/// </summary>
		[Trade("3301A", "目录对照上传")] DirectoryContrastUploadA,
		/// <summary>
		/// 3302
		/// </summary>
		[Trade("3302", "目录对照撤销")] DirectoryContrastCancel,
		/// <summary>
		/// 4101
		/// </summary>
		[Trade("4101", "结算清单上传")] SettlementBillUpload,
		/// <summary>
		/// 3501
		/// </summary>
		[Trade("3501", "商品盘存上传")] StockUpload,
		/// <summary>
		/// 3568
		/// </summary>
		[Trade("3568", "商品库存信息")] StockInfo,
		/// <summary>
		/// 3502
		/// </summary>
		[Trade("3502", "商品库存变更")] StockChange,
		/// <summary>
		/// 3503
		/// </summary>
		[Trade("3503", "商品采购")] CommodityPurchase,
		/// <summary>
		/// 3504
		/// </summary>
		[Trade("3504", "商品采购退货")] CommodityReturn,
		/// <summary>
		/// 3505
		/// </summary>
		[Trade("3505", "商品销售")] CommoditySale,
		/// <summary>
		/// 3506
		/// </summary>
		[Trade("3506", "商品销售退货")] CommoditySaleReturn,
		/// <summary>
		/// 3507
		/// </summary>
		[Trade("3507", "商品信息删除")] CommodityRemove,
		/// <summary>
		/// 3569
		/// </summary>
		[Trade("3569", "商品企业信息")] CommodityCorp,
		/// <summary>
		/// 3570
		/// </summary>
		[Trade("3570", "商品领用信息")] CommodityReceive,
		/// <summary>
		/// The trade code for each member sits only in its attribute; every member above this one
		/// also carries the code in its summary, so a new member needs the attribute at least, and
		/// the summary if the file's pattern is to hold.
		/// </summary>
		[Trade("5280", "历史处方查询")] HistoryPrescriptionQuery,
		/// <summary>
		/// DEFAULT has no Trade attribute, so any lookup that reads the attribute gets nothing for
		/// it; it carries no trade code.
		/// </summary>
		DEFAULT
	}
	#endregion Entity

	#region Business
	namespace Business
	{
		/// <summary>
		/// Each call takes one string parameter and returns the reply as a JObject.
		/// </summary>
		interface IMobilePay
		{
			JObject parseEcCode(string inParam);
			JObject uploadFeeDetails(string inParam);
			JObject payOrder(string inParam);
			JObject cancelPay(string inParam);
			JObject orderNotify(string inParam);
			JObject orderQuery(string inParam);
			JObject payNotify(string inParam);
		}
	}
	#endregion Business

	#region Helper
	namespace Helper
	{
		/// <summary>
		/// The methods return an int status and pass the result text and error message back through
		/// ref strings, so callers must set up those variables before the call and read them
		/// afterwards.
		/// </summary>
		interface IInvokeCenter
		{
			int Init(ref string pErrMsg);
			int DownloadFile(string inputData, ref string outputData);
			int UploadFile(string inputData, ref string outputData, ref string pErrMsg);
			int Business(string inputData, ref string outputData, ref string pErrMsg);
			int BusinessExt(string inputData, ref string outputData, ref string pErrMsg);
		}
	}
	#endregion Helper

	/// <summary>
	/// The explicit values 1, 2 and 3 are the integers this mode is stored and compared as, so
	/// renumbering or reordering members changes how a saved mode is read back.
	/// </summary>
	public enum ModeEnum : int
	{
		REST = 1,
		DLL = 2,
		COM = 3
	}

	#region IInsuBusiness
	/// <summary>
	/// Each business step takes its parameters as one string and returns its result as one string.
	/// </summary>
	internal interface IInsuBusiness
	{
		string Init(string InParam);
		string GetPatientInfo(string InParam);
		string Register(string InParam);
		string FeeUpload(string InParam);
		string Settlement(string InParam);
		string AgentFun(string InParam);
		string PlatformDirectConnect(string InParam);
	}
	#endregion

}
