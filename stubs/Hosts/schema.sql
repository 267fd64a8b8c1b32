-- Stand-in for the databases behind the insurance platform, the HIS and the national insurance
-- center. Table and column names of the platform part follow the SQL text DordaVik sends as
-- sqlStr and the fields its platform services send. Columns declared "AS (...)" are generated
-- aliases for names the library's grids show; never name them in an INSERT.

-- ===== insurance platform: configuration =====

CREATE TABLE HB_Hospital (
    ID INTEGER PRIMARY KEY,
    Code TEXT,
    Descripts TEXT,
    HisHospitalDr INTEGER,
    HospitalNO TEXT,
    HospitalLevel TEXT,
    AreaCode TEXT
);

CREATE TABLE HB_MedInsuInterface (
    ID INTEGER PRIMARY KEY,
    Hospital_Dr INTEGER,
    InterfaceNO TEXT,
    InterfaceName TEXT,
    HospitalNO TEXT,
    HospitalLevel TEXT,
    CenterURL TEXT,
    CenterURL2 TEXT,
    DLLName TEXT,
    AreaCode TEXT,
    UseFlag INTEGER,
    InsuRegionDr TEXT,
    InsuRegionFlag TEXT,
    InsuCurrencyCataLogue TEXT,
    HospitalDr_TY TEXT,
    InterfaceName_TY TEXT,
    MainInterface_Dr INTEGER
);

CREATE TABLE HB_MedInsuSignRecord (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr INTEGER,
    Interface_Dr INTEGER,
    OperatorNO TEXT,
    OperatorName TEXT,
    SignDate TEXT,
    Mac TEXT,
    IP TEXT,
    SignNo TEXT,
    Division TEXT,
    CreateTime TEXT,
    HospitalDr INTEGER AS (Hospital_Dr),
    InterfaceDr INTEGER AS (Interface_Dr)
);

CREATE TABLE HB_Dictionary (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr INTEGER,
    Interface_Dr INTEGER,
    InsuCode TEXT,
    UpdateUserID TEXT,
    CreateDate TEXT,
    CreateTime TEXT
);

CREATE TABLE HB_DictionaryDataDetail (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    HBDictionary_Dr INTEGER,
    Hospital_Dr INTEGER,
    Interface_Dr INTEGER,
    Code TEXT,
    Descripts TEXT,
    PinyinSearchCode TEXT,
    UpdateUserID TEXT,
    CreateDate TEXT,
    CreateTime TEXT
);

-- ===== insurance platform: business records =====

CREATE TABLE BS_MedInsuRegisterInfo (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr INTEGER,
    Interface_Dr INTEGER,
    Adm_Dr TEXT,
    Pat_Name TEXT,
    PersonalNO TEXT,
    InsuRegID TEXT,
    RegDate TEXT,
    InsuType TEXT,
    CertificateType TEXT,
    CertificateNO TEXT,
    MedicalType TEXT,
    AttendDoctorNO TEXT,
    ChiefPhyDocName TEXT,
    AdmInDiagDesc TEXT,
    AdmInDepCode TEXT,
    AdmInDepName TEXT,
    AdmBed TEXT,
    MainDiagCode TEXT,
    MainDiagName TEXT,
    MainConditionDesc TEXT,
    DiseasecCode TEXT,
    DiseasecName TEXT,
    OperationCode TEXT,
    OperationName TEXT,
    DiseasecTypeCode TEXT,
    InsuranceAreaCode TEXT,
    TreatmentAreaCode TEXT,
    RegState INTEGER,
    ValidFlag INTEGER,
    Type INTEGER,
    CancleRegDate TEXT,
    MSGID TEXT,
    OccurTime TEXT,
    ConerName TEXT,
    Tel TEXT,
    ExpContent TEXT,
    payToken TEXT,
    UpdateUserID TEXT,
    AdmID TEXT AS (Adm_Dr),
    Cert_Type TEXT AS (CertificateType),
    Cert_NO TEXT AS (CertificateNO),
    med_type TEXT AS (MedicalType),
    insuplc_admdvs TEXT AS (InsuranceAreaCode),
    mdtrtarea_admvs TEXT AS (TreatmentAreaCode)
);

CREATE TABLE BS_MedInsuSettlement (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr INTEGER,
    Interface_Dr INTEGER,
    Adm_Dr TEXT,
    AdmType INTEGER,
    Bill_Dr TEXT,
    Record_Dr TEXT,
    SettlementID TEXT,
    MdtrtID TEXT,
    PersonnelNO TEXT,
    PatientName TEXT,
    InsuranceType TEXT,
    PersonType TEXT,
    MedicalType TEXT,
    SettlementTime TEXT,
    Sumamt NUMERIC,
    OwnPayAmount NUMERIC,
    OverLimitAmount NUMERIC,
    PreSelfPayAmount NUMERIC,
    InPolicyRangeAmount NUMERIC,
    HealthInsurancePay NUMERIC,
    CivilserviceAllowancePay NUMERIC,
    SeriousIllnessPay NUMERIC,
    LargeExpensesSupplementPay NUMERIC,
    EnterpriseSupplementPay NUMERIC,
    MedicalAssistPay NUMERIC,
    HospitalPartAmount NUMERIC,
    OtherPay NUMERIC,
    FundPaySumamt NUMERIC,
    PersonPaySumamt NUMERIC,
    PersonCashPay NUMERIC,
    AccountPaySumamt NUMERIC,
    AccountMutualAidAmount NUMERIC,
    Balance NUMERIC,
    ClearingOrgan TEXT,
    ClearingWay TEXT,
    ClearingType TEXT,
    InsuranceAreaCode TEXT,
    insuplc_admdvs TEXT,
    ValidFlag INTEGER,
    BillType INTEGER,
    ConfirmFlag INTEGER,
    MSGID TEXT,
    OccurTime TEXT,
    HospitalizationsDays TEXT,
    HospitalizationsTimes TEXT,
    HISAdmTime TEXT,
    HISDischargeTime TEXT,
    ExpContent TEXT,
    UpdateUserID TEXT,
    AdmID TEXT AS (Adm_Dr)
);

CREATE TABLE BS_MedInsuTransactionLog (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr INTEGER,
    Interface_Dr INTEGER,
    InfDate TEXT,
    Infno TEXT,
    msgid TEXT,
    PSNNO TEXT,
    inf_time TEXT,
    insuplc_admdvs TEXT,
    mdtrtarea_admvs TEXT,
    inparam TEXT,
    outparam TEXT,
    opter TEXT,
    validflag INTEGER,
    recer_sys_code TEXT,
    dev_no TEXT,
    fixmedins_code TEXT,
    fixmedins_name TEXT,
    psn_no TEXT AS (PSNNO)
);

CREATE TABLE BS_MedInsuClearingRecord (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hosp_Dr INTEGER,
    Interface_Dr INTEGER,
    ApplyID TEXT,
    ClrWay TEXT,
    ClrType TEXT,
    ClearYearMonth TEXT,
    PersonTime INTEGER,
    Sumamt NUMERIC,
    MedAcceptSumamt NUMERIC,
    FundPay NUMERIC,
    CashPay NUMERIC,
    AccountPay NUMERIC,
    Begndate TEXT,
    Enddate TEXT,
    OthPlcFlag INTEGER,
    ValidFlag INTEGER,
    Operator TEXT,
    OccurTime TEXT,
    UpdateUserID TEXT,
    SeriousIllnessPay NUMERIC
);

CREATE TABLE BS_MedInsuPresCiruUploadPreCheck (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr INTEGER,
    Interface_Dr INTEGER,
    MdtrtID TEXT,
    Adm_Dr TEXT,
    HospRxno TEXT,
    MdtrtCertType TEXT,
    MdtrtCertNo TEXT,
    InsuPlcNo TEXT,
    InitRxno TEXT,
    RxTypeCode TEXT,
    PrscTime TEXT,
    RxDrugCnt TEXT,
    ValiDays TEXT,
    ValiEndTime TEXT,
    MedType TEXT,
    IptOtpNo TEXT,
    OtpIptFlag TEXT,
    PsnNo TEXT,
    PatnName TEXT,
    PsnCertType TEXT,
    Certno TEXT,
    PatnAge TEXT,
    Gend TEXT,
    PrscDeptName TEXT,
    PrscDeptCode TEXT,
    DrCode TEXT,
    PrscDrName TEXT,
    DrProfttlCodg TEXT,
    DrProfttlName TEXT,
    MdtrtTime TEXT,
    DiseCodg TEXT,
    DiseName TEXT,
    SpDiseFlag TEXT,
    MaindiagCode TEXT,
    MaindiagName TEXT,
    RxTraceCode TEXT,
    HiRxno TEXT,
    PharCode TEXT,
    PharName TEXT,
    PharChkTime TEXT,
    PharDeptCode TEXT,
    PharDeptName TEXT,
    OccurTime TEXT,
    UpdateUserID TEXT
);

CREATE TABLE BS_MedInsuPresCiruElectronicSignature (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr INTEGER,
    Interface_Dr INTEGER,
    MdtrtID TEXT,
    Adm_Dr TEXT,
    FixmedinsCode TEXT,
    HospRxno TEXT,
    IptOtpNo TEXT,
    OriginalValue TEXT,
    OriginalRxFile TEXT,
    Extras TEXT,
    RxFile TEXT,
    SignDigest TEXT,
    SignCertSn TEXT,
    SignCertDn TEXT,
    OccurTime TEXT,
    UpdateUserID TEXT
);

CREATE TABLE BS_MedInsuPresCiruUploadRecord (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr INTEGER,
    Interface_Dr INTEGER,
    MdtrtID TEXT,
    Adm_Dr TEXT,
    HospRxno TEXT,
    HiRxno TEXT,
    RxTraceCode TEXT,
    PatnName TEXT,
    PsnCertType TEXT,
    Certno TEXT,
    FixmedinsCode TEXT,
    FixmedinsName TEXT,
    DrCode TEXT,
    PrscDrName TEXT,
    PharDeptCode TEXT,
    PharDeptName TEXT,
    PharCode TEXT,
    PharName TEXT,
    PharChkTime TEXT,
    RxFile TEXT,
    SignDigest TEXT,
    Extras TEXT,
    RxStasCodg TEXT,
    RxStasName TEXT,
    RxChkStasCodg TEXT,
    RxChkStasName TEXT,
    RxChkOpnn TEXT,
    RxChkTime TEXT,
    UndoDrCertType TEXT,
    UndoDrCertno TEXT,
    UndoRea TEXT,
    UndoTime TEXT,
    Upload TEXT,
    OccurTime TEXT,
    UpdateUserID TEXT
);

-- ===== HIS =====

CREATE TABLE HIS_User (
    UserCode TEXT PRIMARY KEY,
    UserName TEXT,
    UserType TEXT,
    Hosp_Dr INTEGER
);

CREATE TABLE HIS_Patient (
    PatientID INTEGER PRIMARY KEY,
    Name TEXT,
    Gender TEXT,
    BirthDate TEXT,
    CertType TEXT,
    CertNO TEXT,
    Tel TEXT,
    Address TEXT
);

CREATE TABLE HIS_Adm (
    AdmID INTEGER PRIMARY KEY,
    Patient_Dr INTEGER,
    Hosp_Dr INTEGER,
    AdmType TEXT,
    AdmDate TEXT,
    DischargeDate TEXT,
    DepCode TEXT,
    DepName TEXT,
    DocCode TEXT,
    DocName TEXT,
    Bed TEXT,
    AdmStatus TEXT
);

CREATE TABLE HIS_Bill (
    BillID INTEGER PRIMARY KEY,
    Adm_Dr INTEGER,
    BillDate TEXT,
    PayStatus TEXT
);

CREATE TABLE HIS_Diagnosis (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Adm_Dr INTEGER,
    DiagType TEXT,
    MainFlag TEXT,
    Code TEXT,
    Name TEXT,
    DiagDate TEXT
);

CREATE TABLE HIS_FeeDetail (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Adm_Dr INTEGER,
    Bill_Dr INTEGER,
    ItemCode TEXT,
    ItemName TEXT,
    ItemType TEXT,
    Spec TEXT,
    Unit TEXT,
    Price NUMERIC,
    Qty NUMERIC,
    DeptCode TEXT,
    DocCode TEXT,
    FeeTime TEXT
);

-- ===== national insurance center =====

CREATE TABLE CT_Institution (
    fixmedins_code TEXT PRIMARY KEY,
    fixmedins_name TEXT,
    fixmedins_type TEXT,
    hosp_lv TEXT,
    admdvs TEXT
);

CREATE TABLE CT_Person (
    psn_no TEXT PRIMARY KEY,
    psn_name TEXT,
    psn_cert_type TEXT,
    certno TEXT,
    gend TEXT,
    naty TEXT,
    brdy TEXT
);

CREATE TABLE CT_InsuInfo (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    psn_no TEXT,
    insutype TEXT,
    psn_type TEXT,
    insuplc_admdvs TEXT,
    balc NUMERIC,
    emp_name TEXT,
    cvlserv_flag TEXT,
    psn_insu_stas TEXT,
    psn_insu_date TEXT,
    paus_insu_date TEXT
);

CREATE TABLE CT_IdetInfo (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    psn_no TEXT,
    psn_idet_type TEXT,
    psn_type_lv TEXT,
    memo TEXT,
    begntime TEXT,
    endtime TEXT
);

CREATE TABLE CT_SignIn (
    sign_no TEXT PRIMARY KEY,
    fixmedins_code TEXT,
    opter_no TEXT,
    mac TEXT,
    ip TEXT,
    sign_time TEXT,
    signout_time TEXT
);

CREATE TABLE CT_Counter (
    Name TEXT PRIMARY KEY,
    Value INTEGER
);

CREATE TABLE CT_Transaction (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    infno TEXT,
    msgid TEXT,
    fixmedins_code TEXT,
    opter TEXT,
    inf_time TEXT,
    input TEXT,
    infcode INTEGER,
    reply TEXT,
    refmsg_time TEXT
);

-- A visit the center opened: 2201 (outpatient, kind 'O') or 2401 (inpatient, kind 'I').
-- vali_flag 1 while valid, 0 once cancelled; dscg_flag 1 once discharged (2402).
CREATE TABLE CT_Mdtrt (
    mdtrt_id TEXT PRIMARY KEY,
    kind TEXT,
    psn_no TEXT,
    fixmedins_code TEXT,
    insutype TEXT,
    med_type TEXT,
    begntime TEXT,
    endtime TEXT,
    ipt_otp_no TEXT,
    mdtrt_cert_type TEXT,
    mdtrt_cert_no TEXT,
    dept_code TEXT,
    dept_name TEXT,
    atddr_no TEXT,
    dr_name TEXT,
    dise_codg TEXT,
    dise_name TEXT,
    insuplc_admdvs TEXT,
    dscg_flag INTEGER DEFAULT 0,
    vali_flag INTEGER DEFAULT 1,
    input TEXT
);

-- A fee line uploaded to a visit (2204 / 2301); vali_flag 0 once withdrawn (2205 / 2302).
CREATE TABLE CT_FeeDetail (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    mdtrt_id TEXT,
    psn_no TEXT,
    feedetl_sn TEXT,
    chrg_bchno TEXT,
    med_list_codg TEXT,
    medins_list_codg TEXT,
    med_type TEXT,
    cnt NUMERIC,
    pric NUMERIC,
    det_item_fee_sumamt NUMERIC,
    fee_ocur_time TEXT,
    vali_flag INTEGER DEFAULT 1,
    input TEXT
);

-- A settlement (2207 / 2304), its amounts by Settlement.cs's rule; vali_flag 0 once cancelled
-- (2208 / 2305).
CREATE TABLE CT_Setl (
    setl_id TEXT PRIMARY KEY,
    mdtrt_id TEXT,
    psn_no TEXT,
    infno TEXT,
    insutype TEXT,
    med_type TEXT,
    insuplc_admdvs TEXT,
    setl_time TEXT,
    medfee_sumamt NUMERIC,
    hifp_pay NUMERIC,
    fund_pay_sumamt NUMERIC,
    acct_pay NUMERIC,
    psn_cash_pay NUMERIC,
    balc NUMERIC,
    vali_flag INTEGER DEFAULT 1,
    setlinfo TEXT
);

-- Files the center holds for 9102: catalogue zips, check results and 9101 uploads.
CREATE TABLE CT_File (
    file_qury_no TEXT PRIMARY KEY,
    filename TEXT,
    fixmedins_code TEXT,
    content BLOB,
    upload_time TEXT
);

-- ===== signed-envelope services: mobile pay (/mobilepay) and prescription circulation (/prescir) =====

-- The app each service knows: its SM4 secret, the app's SM2 public key (checks the requests'
-- signData) and the service's own SM2 private key (signs the replies). Base64 keys.
CREATE TABLE SV_App (
    service TEXT,
    appId TEXT PRIMARY KEY,
    secretKey TEXT,
    appPublicKey TEXT,
    servicePrivateKey TEXT
);
