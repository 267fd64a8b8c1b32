-- Stand-in seed data for the visits: the insurance dictionaries the registration and
-- settlement dialogs offer (interface 12) and the mapping of the HIS charge items to the
-- insurance catalogue.

-- ===== insurance platform =====
-- The dictionaries of interface 12, added to what another seed file may already hold of them.

WITH v(InsuCode) AS (VALUES ('insutype'), ('med_type'), ('psn_setlway'), ('dise_codg'), ('psn_type'), ('gend'), ('clr_type'), ('clr_way'))
INSERT INTO HB_Dictionary (Hospital_Dr, Interface_Dr, InsuCode, UpdateUserID, CreateDate, CreateTime)
SELECT 1, 12, v.InsuCode, '0001', '2025-11-01', '08:00:00' FROM v
WHERE NOT EXISTS (SELECT 1 FROM HB_Dictionary d WHERE d.Interface_Dr = 12 AND d.InsuCode = v.InsuCode);

WITH v(InsuCode, Code, Descripts) AS (VALUES
    ('insutype', '310', '职工基本医疗保险'), ('insutype', '320', '公务员医疗补助'), ('insutype', '330', '大额医疗费用补助'), ('insutype', '390', '城乡居民基本医疗保险'),
    ('med_type', '11', '普通门诊'), ('med_type', '12', '门诊挂号'), ('med_type', '13', '急诊'), ('med_type', '14', '门诊慢特病'), ('med_type', '21', '普通住院'), ('med_type', '22', '外伤住院'), ('med_type', '52', '生育住院'),
    ('psn_setlway', '01', '按项目结算'), ('psn_setlway', '02', '按定额结算'),
    ('dise_codg', 'I10.x00', '高血压'), ('dise_codg', 'J06.900', '急性上呼吸道感染'), ('dise_codg', 'K35.800', '急性阑尾炎'),
    ('psn_type', '11', '在职'), ('psn_type', '14', '城乡居民'), ('psn_type', '21', '退休'),
    ('gend', '1', '男'), ('gend', '2', '女'),
    ('clr_type', '11', '普通门诊'), ('clr_type', '21', '住院'),
    ('clr_way', '1', '按项目'), ('clr_way', '2', '单病种'))
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime)
SELECT d.ID, 1, 12, v.Code, v.Descripts, '', '0001', '2025-11-01', '08:00:00'
FROM v JOIN HB_Dictionary d ON d.Interface_Dr = 12 AND d.InsuCode = v.InsuCode
WHERE NOT EXISTS (SELECT 1 FROM HB_DictionaryDataDetail x WHERE x.HBDictionary_Dr = d.ID AND x.Code = v.Code);

-- The HIS charge items mapped for interface 12 (State 1), drugs as HisType 1, services as 2.
INSERT INTO HB_MedInsuMapping (HospitalDr, InterfaceDr, HisCode, HisName, HisType, HisTypeName, InsuCode, InsuName, State, ChrgitmLv, MedChrgitmType) VALUES (1, 12, 'F0001', '普通门诊诊察费', '2', '诊疗', '001102000010000-110200001', '普通门诊诊查费', 1, '01', '01');
INSERT INTO HB_MedInsuMapping (HospitalDr, InterfaceDr, HisCode, HisName, HisType, HisTypeName, InsuCode, InsuName, State, ChrgitmLv, MedChrgitmType) VALUES (1, 12, 'Y0001', '阿莫西林胶囊', '1', '药品', 'XJ01CAA040A001010100000', '阿莫西林胶囊', 1, '01', '09');
INSERT INTO HB_MedInsuMapping (HospitalDr, InterfaceDr, HisCode, HisName, HisType, HisTypeName, InsuCode, InsuName, State, ChrgitmLv, MedChrgitmType) VALUES (1, 12, 'F0101', '床位费', '2', '诊疗', '001101000010000-110100001', '普通病房床位费', 1, '01', '02');
INSERT INTO HB_MedInsuMapping (HospitalDr, InterfaceDr, HisCode, HisName, HisType, HisTypeName, InsuCode, InsuName, State, ChrgitmLv, MedChrgitmType) VALUES (1, 12, 'S0201', '阑尾切除术', '2', '诊疗', '003310000090000-331003007', '阑尾切除术', 1, '01', '07');
INSERT INTO HB_MedInsuMapping (HospitalDr, InterfaceDr, HisCode, HisName, HisType, HisTypeName, InsuCode, InsuName, State, ChrgitmLv, MedChrgitmType) VALUES (1, 12, 'Y0102', '头孢呋辛钠注射液', '1', '药品', 'XJ01DCC030B002010100000', '注射用头孢呋辛钠', 1, '02', '09');
INSERT INTO HB_MedInsuMapping (HospitalDr, InterfaceDr, HisCode, HisName, HisType, HisTypeName, InsuCode, InsuName, State, ChrgitmLv, MedChrgitmType) VALUES (1, 12, 'Y0201', '硝苯地平缓释片', '1', '药品', 'XC08CAN020A006010100000', '硝苯地平缓释片', 1, '01', '09');

-- ===== ten more inpatients (admissions 1004-1012 and 1014), one for each inpatient test =====
-- Patient n (4-12, 14): 住院病人n, admitted 2025-12-01, discharged 2025-12-04; bill 500n; bed 3 days
-- at 40.00 and cefuroxime 5 at 18.60; employee insurance (310) with 100.00 on the account.

WITH n(i) AS (VALUES (4), (5), (6), (7), (8), (9), (10), (11), (12), (14))
INSERT INTO HIS_Patient (PatientID, Name, Gender, BirthDate, CertType, CertNO, Tel, Address)
SELECT i, '住院病人' || i, '1', '1970-06-' || printf('%02d', i), '01', '650102197006' || printf('%02d', i) || '0011', '139000000' || printf('%02d', i), '乌鲁木齐市' FROM n;
WITH n(i) AS (VALUES (4), (5), (6), (7), (8), (9), (10), (11), (12), (14))
INSERT INTO HIS_Adm (AdmID, Patient_Dr, Hosp_Dr, AdmType, AdmDate, DischargeDate, DepCode, DepName, DocCode, DocName, Bed, AdmStatus)
SELECT 1000 + i, i, 2, 'I', '2025-12-01 09:00:00', '2025-12-04 10:00:00', 'D11', '普外科', 'DR11', '钱医生', i || '床', 'D' FROM n;
WITH n(i) AS (VALUES (4), (5), (6), (7), (8), (9), (10), (11), (12), (14))
INSERT INTO HIS_Bill (BillID, Adm_Dr, BillDate, PayStatus) SELECT 5000 + i, 1000 + i, '2025-12-04 09:30:00', 'N' FROM n;
WITH n(i) AS (VALUES (4), (5), (6), (7), (8), (9), (10), (11), (12), (14))
INSERT INTO HIS_Diagnosis (Adm_Dr, DiagType, MainFlag, Code, Name, DiagDate)
SELECT 1000 + i, '1', 'Y', 'K35.800', '急性阑尾炎', '2025-12-01 09:20:00' FROM n
UNION ALL SELECT 1000 + i, '1', 'Y', 'K35.800', '急性阑尾炎', '2025-12-04 09:00:00' FROM n;
WITH n(i) AS (VALUES (4), (5), (6), (7), (8), (9), (10), (11), (12), (14))
INSERT INTO HIS_FeeDetail (Adm_Dr, Bill_Dr, ItemCode, ItemName, ItemType, Spec, Unit, Price, Qty, DeptCode, DocCode, FeeTime)
SELECT 1000 + i, 5000 + i, 'F0101', '床位费', '1', '', '日', 40.00, 3, 'D11', 'DR11', '2025-12-04 08:00:00' FROM n
UNION ALL SELECT 1000 + i, 5000 + i, 'Y0102', '头孢呋辛钠注射液', '2', '0.75g', '支', 18.60, 5, 'D11', 'DR11', '2025-12-02 08:00:00' FROM n;

-- ===== national insurance center: the same ten people =====

WITH n(i) AS (VALUES (4), (5), (6), (7), (8), (9), (10), (11), (12), (14))
INSERT INTO CT_Person (psn_no, psn_name, psn_cert_type, certno, gend, naty, brdy)
SELECT '650000000000000000' || printf('%02d', i), '住院病人' || i, '01', '650102197006' || printf('%02d', i) || '0011', '1', '01', '1970-06-' || printf('%02d', i) FROM n;
WITH n(i) AS (VALUES (4), (5), (6), (7), (8), (9), (10), (11), (12), (14))
INSERT INTO CT_InsuInfo (psn_no, insutype, psn_type, insuplc_admdvs, balc, emp_name, cvlserv_flag, psn_insu_stas, psn_insu_date, paus_insu_date)
SELECT '650000000000000000' || printf('%02d', i), '310', '11', '650100', 100.00, '示例科技有限公司', '0', '1', '2010-01-01', '' FROM n;

-- ===== three HIS drugs no mapping covers yet, for the mapping tab =====
-- Billed on an outpatient visit (admission 1013) that no job settles.

INSERT INTO HIS_Adm (AdmID, Patient_Dr, Hosp_Dr, AdmType, AdmDate, DischargeDate, DepCode, DepName, DocCode, DocName, Bed, AdmStatus) VALUES (1013, 1, 2, 'O', '2025-12-05 09:10:00', '', 'D01', '内科门诊', 'DR01', '赵医生', '', 'A');
INSERT INTO HIS_FeeDetail (Adm_Dr, Bill_Dr, ItemCode, ItemName, ItemType, Spec, Unit, Price, Qty, DeptCode, DocCode, FeeTime) VALUES
    (1013, NULL, 'Y0301', '阿莫西林胶囊', '2', '0.5g*24粒', '盒', 21.00, 1, 'D01', 'DR01', '2025-12-05 09:20:00'),
    (1013, NULL, 'Y0302', '头孢克肟分散片', '2', '0.1g*6片', '盒', 15.80, 1, 'D01', 'DR01', '2025-12-05 09:20:00'),
    (1013, NULL, 'Y0303', '布洛芬缓释胶囊', '2', '0.3g*20粒', '盒', 9.60, 1, 'D01', 'DR01', '2025-12-05 09:20:00');
