-- Stand-in tables for the visits the platform and the HIS keep beside schema.sql's: the
-- platform's copy of each visit's insurance data (09010070), the fee lines uploaded to the
-- center (09010046-09010049) and settlement details (09010056); the HIS's record of the
-- registrations and settlements returned to it (05110002, 05110004, 05110017-05110020, 05110008).

-- ===== insurance platform =====

CREATE TABLE BS_MedInsuPatInsuInfo (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr INTEGER,
    Interface_Dr INTEGER,
    Adm_Dr TEXT,
    PatientName TEXT,
    PersonalNO TEXT,
    MdtrtID TEXT,
    PsnCertType TEXT,
    PsnCertNO TEXT,
    Gend TEXT,
    Naty TEXT,
    Brdy TEXT,
    Age TEXT,
    Balc TEXT,
    Insutype TEXT,
    PsnType TEXT,
    PsnInsuStas TEXT,
    PsnInsuDate TEXT,
    PausInsuDate TEXT,
    Cvlservflag TEXT,
    insuplcAdmdvs TEXT,
    EmpName TEXT,
    PsnIdettype TEXT,
    PsnTypeLv TEXT,
    IdetBegntime TEXT,
    IdetEndtime TEXT,
    UpdateUserID TEXT,
    OccurTime TEXT
);

-- A fee line as sent to the center (09010046), with the center's answer for it (09010047).
CREATE TABLE BS_MedInsuFeeDetail (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr INTEGER,
    Adm_Dr TEXT,
    MdtrtID TEXT,
    FeedetlSn TEXT,
    ChrgBchno TEXT,
    MedType TEXT,
    MedListCodg TEXT,
    MedinsListCodg TEXT,
    FeeOcurTime TEXT,
    Cnt NUMERIC,
    Pric NUMERIC,
    DetItemFeeSumamt NUMERIC,
    FulamtOwnpayAmt NUMERIC DEFAULT 0,
    OverlmtAmt NUMERIC DEFAULT 0,
    PreselfpayAmt NUMERIC DEFAULT 0,
    InscpScpAmt NUMERIC,
    ChrgitmLv TEXT,
    MedChrgitmType TEXT,
    UploadFlag INTEGER DEFAULT 0,
    UpdateUserID TEXT,
    OccurTime TEXT
);

CREATE TABLE BS_MedInsuSettlementDetail (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr INTEGER,
    Interface_Dr INTEGER,
    Adm_Dr TEXT,
    MdtrtID TEXT,
    SettlementID TEXT,
    FundPayType TEXT,
    FundPayTypeName TEXT,
    InscpScpAmt NUMERIC,
    FundPayamt NUMERIC,
    UpdateUserID TEXT,
    OccurTime TEXT
);

-- ===== HIS =====

-- A registration the library returned to the HIS (05110002); ValidFlag 0 once cancelled (05110004).
CREATE TABLE HIS_InsuReg (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Adm_Dr INTEGER,
    Bill_Dr TEXT,
    Interface_Dr INTEGER,
    MdtrtID TEXT,
    InsuType TEXT,
    MedType TEXT,
    PsnNo TEXT,
    Content TEXT,
    ValidFlag INTEGER DEFAULT 1,
    UpdateTime TEXT
);

-- A settlement the library returned to the HIS: Kind is the center trade it came from (2303 and
-- 2206 pre-settlements, 2304 and 2207 settlements); ValidFlag 0 once cancelled (05110008).
CREATE TABLE HIS_InsuSettle (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Adm_Dr INTEGER,
    Bill_Dr TEXT,
    Kind TEXT,
    SetlID TEXT,
    MdtrtID TEXT,
    Sumamt NUMERIC,
    FundPay NUMERIC,
    AcctPay NUMERIC,
    CashPay NUMERIC,
    HospPay NUMERIC,
    Content TEXT,
    ValidFlag INTEGER DEFAULT 1,
    UpdateUserID TEXT,
    UpdateTime TEXT
);
