-- Stand-in for the mobile-pay service's orders (MobilePay.cs): one per 6201 fee upload, on a
-- center visit (CT_Mdtrt) that holds the uploaded fee lines. ordStas 1 once the fees are uploaded
-- and the amounts computed, 6 once 6202 has paid it (setl_id: the center's settlement, CT_Setl),
-- 7 once 6203 has refunded it.
CREATE TABLE MP_Order (
    payOrdId TEXT PRIMARY KEY,
    payToken TEXT,
    orgCodg TEXT,
    psn_no TEXT,
    insutype TEXT,
    mdtrt_id TEXT,
    medOrgOrd TEXT,
    chrgBchno TEXT,
    feeType TEXT,
    payAuthNo TEXT,
    ordStas TEXT,
    setl_id TEXT,
    orgBizSer TEXT,
    create_time TEXT,
    pay_time TEXT,
    input TEXT
);
