-- Stand-in tables for the filings (备案): the center's record of transfer (2501), chronic or
-- special disease (2503) and designated-institution (2505) filings, and the platform's list of
-- them in the shape its filing list (02030003/6/9) answers.

-- A filing the center accepted; vali_flag 0 once cancelled (2502/2504/2506).
CREATE TABLE CT_Filing (
    trt_dcla_detl_sn TEXT PRIMARY KEY,
    infno TEXT,
    psn_no TEXT,
    fixmedins_code TEXT,
    begndate TEXT,
    enddate TEXT,
    dcla_time TEXT,
    vali_flag INTEGER DEFAULT 1,
    input TEXT,
    memo TEXT,
    undo_time TEXT
);

-- The platform's copy of each filing; ValidFlag 0 once the cancel is recorded (02030002/5/8).
CREATE TABLE BS_MedInsuFiling (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    TransCode TEXT,
    TransDesc TEXT,
    CardID TEXT,
    Name TEXT,
    PsnNo TEXT,
    InsuType TEXT,
    Tel TEXT,
    DiseCodg TEXT,
    DiseName TEXT,
    DiagCode TEXT,
    DiagName TEXT,
    FixmedinsCode TEXT,
    FixmedinsName TEXT,
    ReflinMedinsNo TEXT,
    ReflinMedinsName TEXT,
    BegnDate TEXT,
    EndDate TEXT,
    CreateDate TEXT,
    CreateTime TEXT,
    CreateUserDr TEXT,
    InsuSerNo TEXT,
    FixSrtNo TEXT,
    ValidFlag INTEGER DEFAULT 1,
    CancelDate TEXT
);
