-- ===== insurance platform: the persons read (09010054) =====

CREATE TABLE BS_MedInsuPersonInfo (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr INTEGER,
    Interface_Dr INTEGER,
    PersonalNO TEXT,
    PatientName TEXT,
    Output TEXT,
    CreateTime TEXT
);
