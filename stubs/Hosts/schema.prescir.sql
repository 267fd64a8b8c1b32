-- Tables of prescription circulation: the HIS's prescriptions and its doctors and pharmacists,
-- and the prescription-circulation service's drug catalogue (7112) and the prescriptions it
-- holds with their states.

-- ===== HIS =====

-- Doctors (Kind 'D') and pharmacists (Kind 'P') with their insurance codes (01040297).
CREATE TABLE HIS_CareProv (
    Code TEXT PRIMARY KEY,
    Name TEXT,
    Kind TEXT,
    InsuCode TEXT,
    CredNo TEXT,
    ProfttlCodg TEXT,
    ProfttlName TEXT,
    DeptCode TEXT,
    DeptName TEXT,
    Hosp_Dr INTEGER
);

-- A prescription of a visit; Status '' as written, 'B' once uploaded, 'C' once cancelled
-- (09030033), InsuRxNo the insurance prescription number written back with it.
CREATE TABLE HIS_Presc (
    PrescNo TEXT PRIMARY KEY,
    Adm_Dr INTEGER,
    DocCode TEXT,
    PharCode TEXT,
    PharChkTime TEXT,
    PrescTime TEXT,
    RxTypeCode TEXT,
    ValiDays INTEGER,
    Status TEXT DEFAULT '',
    InsuRxNo TEXT DEFAULT '',
    StatusTime TEXT
);

CREATE TABLE HIS_PrescItem (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    PrescNo TEXT,
    ItemCode TEXT,
    ItemName TEXT,
    MedCat TEXT,
    Genname TEXT,
    Dosform TEXT,
    Spec TEXT,
    Price NUMERIC,
    Qty NUMERIC,
    QtyUnit TEXT,
    MedcWayCodg TEXT,
    MedcWayDscr TEXT,
    SinDoscnt NUMERIC,
    SinDosunt TEXT,
    UsedFrquCodg TEXT,
    UsedFrquName TEXT,
    MedcDays INTEGER,
    HospApprFlag TEXT
);

-- ===== prescription circulation (/prescir) =====

-- The drugs the service knows (7112); 7101 refuses a line outside it.
CREATE TABLE PC_Drug (
    medListCodg TEXT PRIMARY KEY,
    drugGenname TEXT,
    drugProdname TEXT,
    drugDosform TEXT,
    drugSpec TEXT,
    prdrName TEXT,
    otcFlag TEXT,
    basMednFlag TEXT,
    updtTime TEXT
);

-- A prescription and its state: prechecked (7101), signed (7102), uploaded (7103), cancelled
-- (7104); audited once 7106 gave its result (chkStasCodg). input is the 7101 data.
CREATE TABLE PC_Rx (
    hiRxno TEXT PRIMARY KEY,
    rxTraceCode TEXT,
    fixmedinsCode TEXT,
    hospRxno TEXT,
    mdtrtId TEXT,
    psnNo TEXT,
    patnName TEXT,
    certno TEXT,
    state TEXT,
    signDigest TEXT,
    chkStasCodg TEXT,
    chkOpnn TEXT,
    chkTime TEXT,
    undoDrCode TEXT,
    undoRea TEXT,
    undoTime TEXT,
    input TEXT,
    prscTime TEXT,
    updtTime TEXT
);
