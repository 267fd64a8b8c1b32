-- Stand-in for the national insurance center's clearing records: an application (3203, or
-- S3203 for settlements of persons insured in another province, oth_plc_flag 1) covers the
-- institution's settlements of one clearing type in a period; vali_flag 0 once cancelled
-- (3204 / S3204).
CREATE TABLE CT_Clearing (
    clr_appy_evt_id TEXT PRIMARY KEY,
    fixmedins_code TEXT,
    clr_optins TEXT,
    clr_type TEXT,
    clr_way TEXT,
    setlym TEXT,
    psntime INTEGER,
    medfee_sumamt NUMERIC,
    fund_appy_sum NUMERIC,
    acct_pay NUMERIC,
    cash_payamt NUMERIC,
    begndate TEXT,
    enddate TEXT,
    oth_plc_flag INTEGER,
    vali_flag INTEGER DEFAULT 1,
    appy_time TEXT
);
