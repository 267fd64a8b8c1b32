-- Stand-in tables for the catalogues and mappings: the center's catalogues, dictionaries and the
-- mappings institutions uploaded (3301/3302); the platform's imported catalogue entries
-- (09010035), its HIS-to-insurance mappings (09010040/09010041) and their upload state
-- (09010103). The platform's dictionaries use HB_Dictionary / HB_DictionaryDataDetail of
-- schema.sql.

-- ===== national insurance center =====

-- One entry of a center catalogue. infno names the catalogue whose file carries it (1301 drugs,
-- 1302 Chinese herbal pieces, 1303 institution preparations, 1304 ethnic drugs, 1305 medical
-- services, 1306 materials, 1307 diagnoses, 1308 operations, 1309 chronic diseases, 1310 DRGs,
-- 1311 day surgery); ver is the catalogue version that brought it.
CREATE TABLE CT_Catalogue (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    infno TEXT,
    code TEXT,
    name TEXT,
    drug_safety_code TEXT,
    dosform_code TEXT,
    dosform_name TEXT,
    category_code TEXT,
    category_name TEXT,
    spec TEXT,
    spec_code TEXT,
    manl TEXT,
    except_content TEXT,
    connotation TEXT,
    begndate TEXT,
    enddate TEXT,
    prcunt TEXT,
    pacunt TEXT,
    pinyin TEXT,
    prodentp_name TEXT,
    company TEXT,
    special_flag TEXT,
    lmt_flag TEXT,
    lmt_range TEXT,
    aprvno TEXT,
    nat_code TEXT,
    nat_name TEXT,
    chrgitm_lv TEXT,
    chrgitm_lv_name TEXT,
    list_type TEXT,
    hilist_pric_uplmt_amt NUMERIC,
    selfpay_prop NUMERIC,
    memo TEXT,
    vali_flag TEXT,
    rid TEXT,
    ver TEXT,
    ver_name TEXT,
    updt_time TEXT
);

-- One entry of a 1901 dictionary.
CREATE TABLE CT_Dict (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    type TEXT,
    value TEXT,
    label TEXT,
    parent_value TEXT,
    admdvs TEXT,
    vali_flag TEXT,
    sort INTEGER
);

-- A mapping an institution uploaded with 3301; vali_flag 0 once withdrawn (3302).
CREATE TABLE CT_MedinsMapping (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    fixmedins_code TEXT,
    medins_list_codg TEXT,
    medins_list_name TEXT,
    list_type TEXT,
    med_list_codg TEXT,
    begndate TEXT,
    enddate TEXT,
    aprvno TEXT,
    dosform TEXT,
    exct_cont TEXT,
    item_cont TEXT,
    prcunt TEXT,
    spec TEXT,
    pacspec TEXT,
    memo TEXT,
    vali_flag TEXT,
    rid TEXT,
    updt_time TEXT
);

-- ===== insurance platform =====

-- A catalogue entry the platform holds for one interface: imported from a center file or added
-- by hand (09010035). HisType is the catalogue kind (1 drugs ... 11 institution preparations).
CREATE TABLE HB_MedInsuDirectory (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    HospitalDr INTEGER,
    InterfaceDr INTEGER,
    Code TEXT,
    Name TEXT,
    HisType TEXT,
    HisTypeName TEXT,
    LocateCode TEXT,
    LocateName TEXT,
    DosageFormCode TEXT,
    DosageFormName TEXT,
    CategoryCode TEXT,
    CategoryName TEXT,
    Specification TEXT,
    SpecificationCode TEXT,
    UnitOfPackag TEXT,
    UnitOfValuation TEXT,
    StartDate TEXT,
    EndDate TEXT,
    PinyinSearchCode TEXT,
    Instructions TEXT,
    ExceptContent TEXT,
    Connotation TEXT,
    ValidFlag TEXT,
    Note TEXT,
    VersionNO TEXT,
    VersionName TEXT,
    UseFlag TEXT,
    DrugSafetyStandardCode TEXT,
    ApprovalNO TEXT,
    SpecialFlag TEXT,
    LimitFlag TEXT,
    LimitRange TEXT,
    UniqueRecordNO TEXT,
    Manufacturers TEXT,
    Company TEXT,
    ChargeItemLevel TEXT,
    ChargeItemLevelName TEXT,
    SelfPercent TEXT,
    NationalCode TEXT,
    NationalName TEXT,
    ChargeStandards TEXT,
    CeilingPrice TEXT,
    UpdateUserID TEXT,
    UpdateTime TEXT
);

-- A HIS item mapped to a catalogue entry of an interface. State: 1 mapped, 3 uploaded to the
-- center, 2 upload withdrawn. The fee upload (09010045), the prescription (09010106) and the
-- analysis orders (09010077) read their insurance codes here; the last also the charge level
-- and type.
CREATE TABLE HB_MedInsuMapping (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    HospitalDr INTEGER,
    InterfaceDr INTEGER,
    HisCode TEXT,
    HisName TEXT,
    ChargeItemDr TEXT,
    DirectoryDr TEXT,
    HisType TEXT,
    HisTypeName TEXT,
    InsuCode TEXT,
    InsuName TEXT,
    State INTEGER,
    UpdateUserID TEXT,
    UpdateDate TEXT,
    ChrgitmLv TEXT,
    MedChrgitmType TEXT
);
