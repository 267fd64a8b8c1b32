-- Stand-in seed data for the insurance platform, the HIS and the national insurance center:
-- one hospital with two insurance interfaces, two HIS users, three patients with visits,
-- diagnoses and fee lines, and the center's view of the same people.

-- ===== insurance platform =====

INSERT INTO HB_Hospital (ID, Code, Descripts, HisHospitalDr, HospitalNO, HospitalLevel, AreaCode)
VALUES (1, 'H01', '示例医院', 2, 'H65010200000', '3', '650000');

INSERT INTO HB_MedInsuInterface (ID, Hospital_Dr, InterfaceNO, InterfaceName, HospitalNO, HospitalLevel, CenterURL, CenterURL2, DLLName, AreaCode, UseFlag, InsuRegionDr, InsuRegionFlag, InsuCurrencyCataLogue, HospitalDr_TY, InterfaceName_TY, MainInterface_Dr)
VALUES (12, 1, 'YB01', '国家医保', 'H65010200000', '3', 'http://127.0.0.1:18080/center', 'eyJtb2JpbGVQYXlVUkwiOiJodHRwOi8vMTI3LjAuMC4xOjE4MDgwL21vYmlsZXBheSIsIm1vYmlsZVBheUFwcElkIjoiTE9DQUxNT0JJTEVQQVkwMDAwMDAwMDAxIiwibW9iaWxlUGF5U2VjcmV0S2V5IjoiRUFCQjA0RTM5NjkyMDVEQjc3NzE4OTcyREE5RjI4NzYiLCJtb2JpbGVQYXlQcml2YXRlS2V5IjoiL2M5S0dOUFFxNk15TVZtZTlLWXc4c200ZGxwQTIvaFFEQi9XZmpjejJmWT0iLCJtb2JpbGVQYXlQdWJsaWNLZXkiOiJCSmF4a2EySm0wdW5YMG1hdCtaZy9iNGNLbVN5M1Z3KytsL2xNaVhOZWZFTGdHT2JoVUNMd0Z2SkN3THdFRlZiMmxWNUcvWWFMekdCZzNjc2xWQlU4Q1E9IiwicHJlc0NpclVSTCI6Imh0dHA6Ly8xMjcuMC4wLjE6MTgwODAvcHJlc2NpciIsInByZXNDaXJBcHBJZCI6IkxPQ0FMUFJFU0NJUjAwMDAwMDAwMDAxIiwicHJlc0NpclNlY3JldEtleSI6IkYwNkYwRjg3QjdEMDYyREY0RUY1RDFBMTZCRUI1MTBBIiwicHJlc0NpclByaXZhdGVLZXkiOiI1UU4ySDdPUWR4dnFQT3UvL1NNeDVTT1h3OUJuQ0JQc3puS1J5dDI1UWpZPSIsInByZXNDaXJQdWJsaWNLZXkiOiJCSU53d3FtdWs4ZnFiWEFmYkxSdjZJZWh1eENHbjJWMWZnNWJ6WnBRYXpDYjFrMUpFWURQMGZUMmhLSHNSSEd1cWkweTlkditvc1phVGdrMlplWmY0bHc9In0=', '', '650000', 1, '', '', '', '', '', 12);
INSERT INTO HB_MedInsuInterface (ID, Hospital_Dr, InterfaceNO, InterfaceName, HospitalNO, HospitalLevel, CenterURL, CenterURL2, DLLName, AreaCode, UseFlag, InsuRegionDr, InsuRegionFlag, InsuCurrencyCataLogue, HospitalDr_TY, InterfaceName_TY, MainInterface_Dr)
VALUES (13, 1, 'YB02', '异地医保', 'H65010200000', '3', 'http://127.0.0.1:18080/center', 'eyJtb2JpbGVQYXlVUkwiOiJodHRwOi8vMTI3LjAuMC4xOjE4MDgwL21vYmlsZXBheSIsIm1vYmlsZVBheUFwcElkIjoiTE9DQUxNT0JJTEVQQVkwMDAwMDAwMDAxIiwibW9iaWxlUGF5U2VjcmV0S2V5IjoiRUFCQjA0RTM5NjkyMDVEQjc3NzE4OTcyREE5RjI4NzYiLCJtb2JpbGVQYXlQcml2YXRlS2V5IjoiL2M5S0dOUFFxNk15TVZtZTlLWXc4c200ZGxwQTIvaFFEQi9XZmpjejJmWT0iLCJtb2JpbGVQYXlQdWJsaWNLZXkiOiJCSmF4a2EySm0wdW5YMG1hdCtaZy9iNGNLbVN5M1Z3KytsL2xNaVhOZWZFTGdHT2JoVUNMd0Z2SkN3THdFRlZiMmxWNUcvWWFMekdCZzNjc2xWQlU4Q1E9IiwicHJlc0NpclVSTCI6Imh0dHA6Ly8xMjcuMC4wLjE6MTgwODAvcHJlc2NpciIsInByZXNDaXJBcHBJZCI6IkxPQ0FMUFJFU0NJUjAwMDAwMDAwMDAxIiwicHJlc0NpclNlY3JldEtleSI6IkYwNkYwRjg3QjdEMDYyREY0RUY1RDFBMTZCRUI1MTBBIiwicHJlc0NpclByaXZhdGVLZXkiOiI1UU4ySDdPUWR4dnFQT3UvL1NNeDVTT1h3OUJuQ0JQc3puS1J5dDI1UWpZPSIsInByZXNDaXJQdWJsaWNLZXkiOiJCSU53d3FtdWs4ZnFiWEFmYkxSdjZJZWh1eENHbjJWMWZnNWJ6WnBRYXpDYjFrMUpFWURQMGZUMmhLSHNSSEd1cWkweTlkditvc1phVGdrMlplWmY0bHc9In0=', '', '650000', 1, '', '', '', '', '', 12);

-- ===== HIS =====

INSERT INTO HIS_User (UserCode, UserName, UserType, Hosp_Dr) VALUES ('0001', '收费员', '收费员', 2);
INSERT INTO HIS_User (UserCode, UserName, UserType, Hosp_Dr) VALUES ('0002', '王会计', '收费员', 2);

INSERT INTO HIS_Patient (PatientID, Name, Gender, BirthDate, CertType, CertNO, Tel, Address) VALUES (1, '张三', '1', '1990-01-01', '01', '650102199001010000', '13900000001', '乌鲁木齐市天山区');
INSERT INTO HIS_Patient (PatientID, Name, Gender, BirthDate, CertType, CertNO, Tel, Address) VALUES (2, '李四', '2', '1985-05-15', '01', '650103198505150021', '13900000002', '乌鲁木齐市沙依巴克区');
INSERT INTO HIS_Patient (PatientID, Name, Gender, BirthDate, CertType, CertNO, Tel, Address) VALUES (3, '王五', '1', '1962-03-12', '01', '650104196203120011', '13900000003', '乌鲁木齐市新市区');

-- AdmType O = outpatient, I = inpatient
INSERT INTO HIS_Adm (AdmID, Patient_Dr, Hosp_Dr, AdmType, AdmDate, DischargeDate, DepCode, DepName, DocCode, DocName, Bed, AdmStatus) VALUES (1001, 1, 2, 'O', '2025-12-01 09:10:00', '', 'D01', '内科门诊', 'DR01', '赵医生', '', 'A');
INSERT INTO HIS_Adm (AdmID, Patient_Dr, Hosp_Dr, AdmType, AdmDate, DischargeDate, DepCode, DepName, DocCode, DocName, Bed, AdmStatus) VALUES (1002, 2, 2, 'I', '2025-11-25 14:00:00', '2025-12-02 10:00:00', 'D11', '普外科', 'DR11', '钱医生', '12床', 'D');
INSERT INTO HIS_Adm (AdmID, Patient_Dr, Hosp_Dr, AdmType, AdmDate, DischargeDate, DepCode, DepName, DocCode, DocName, Bed, AdmStatus) VALUES (1003, 3, 2, 'O', '2025-12-03 08:30:00', '', 'D02', '心内科门诊', 'DR02', '孙医生', '', 'A');

INSERT INTO HIS_Bill (BillID, Adm_Dr, BillDate, PayStatus) VALUES (5001, 1001, '2025-12-01 09:40:00', 'N');
INSERT INTO HIS_Bill (BillID, Adm_Dr, BillDate, PayStatus) VALUES (5002, 1002, '2025-12-02 09:30:00', 'N');
INSERT INTO HIS_Bill (BillID, Adm_Dr, BillDate, PayStatus) VALUES (5003, 1003, '2025-12-03 09:00:00', 'N');

INSERT INTO HIS_Diagnosis (Adm_Dr, DiagType, MainFlag, Code, Name, DiagDate) VALUES (1001, '1', 'Y', 'J06.900', '急性上呼吸道感染', '2025-12-01 09:20:00');
INSERT INTO HIS_Diagnosis (Adm_Dr, DiagType, MainFlag, Code, Name, DiagDate) VALUES (1002, '1', 'Y', 'K35.800', '急性阑尾炎', '2025-11-25 14:20:00');
INSERT INTO HIS_Diagnosis (Adm_Dr, DiagType, MainFlag, Code, Name, DiagDate) VALUES (1002, '2', 'N', 'K35.800', '急性阑尾炎', '2025-12-02 09:00:00');
INSERT INTO HIS_Diagnosis (Adm_Dr, DiagType, MainFlag, Code, Name, DiagDate) VALUES (1003, '1', 'Y', 'I10.x00', '高血压', '2025-12-03 08:40:00');

INSERT INTO HIS_FeeDetail (Adm_Dr, Bill_Dr, ItemCode, ItemName, ItemType, Spec, Unit, Price, Qty, DeptCode, DocCode, FeeTime) VALUES (1001, 5001, 'F0001', '普通门诊诊察费', '1', '', '次', 10.00, 1, 'D01', 'DR01', '2025-12-01 09:20:00');
INSERT INTO HIS_FeeDetail (Adm_Dr, Bill_Dr, ItemCode, ItemName, ItemType, Spec, Unit, Price, Qty, DeptCode, DocCode, FeeTime) VALUES (1001, 5001, 'Y0001', '阿莫西林胶囊', '2', '0.25g*24粒', '盒', 12.50, 2, 'D01', 'DR01', '2025-12-01 09:25:00');
INSERT INTO HIS_FeeDetail (Adm_Dr, Bill_Dr, ItemCode, ItemName, ItemType, Spec, Unit, Price, Qty, DeptCode, DocCode, FeeTime) VALUES (1002, 5002, 'F0101', '床位费', '1', '', '日', 40.00, 7, 'D11', 'DR11', '2025-12-02 09:00:00');
INSERT INTO HIS_FeeDetail (Adm_Dr, Bill_Dr, ItemCode, ItemName, ItemType, Spec, Unit, Price, Qty, DeptCode, DocCode, FeeTime) VALUES (1002, 5002, 'S0201', '阑尾切除术', '1', '', '次', 1200.00, 1, 'D11', 'DR11', '2025-11-26 10:00:00');
INSERT INTO HIS_FeeDetail (Adm_Dr, Bill_Dr, ItemCode, ItemName, ItemType, Spec, Unit, Price, Qty, DeptCode, DocCode, FeeTime) VALUES (1002, 5002, 'Y0102', '头孢呋辛钠注射液', '2', '0.75g', '支', 18.60, 10, 'D11', 'DR11', '2025-11-27 08:00:00');
INSERT INTO HIS_FeeDetail (Adm_Dr, Bill_Dr, ItemCode, ItemName, ItemType, Spec, Unit, Price, Qty, DeptCode, DocCode, FeeTime) VALUES (1003, 5003, 'F0001', '普通门诊诊察费', '1', '', '次', 10.00, 1, 'D02', 'DR02', '2025-12-03 08:40:00');
INSERT INTO HIS_FeeDetail (Adm_Dr, Bill_Dr, ItemCode, ItemName, ItemType, Spec, Unit, Price, Qty, DeptCode, DocCode, FeeTime) VALUES (1003, 5003, 'Y0201', '硝苯地平缓释片', '2', '20mg*30片', '盒', 26.80, 3, 'D02', 'DR02', '2025-12-03 08:45:00');

-- ===== national insurance center =====

INSERT INTO CT_Institution (fixmedins_code, fixmedins_name, fixmedins_type, hosp_lv, admdvs) VALUES ('H65010200000', '示例医院', '1', '3', '650000');

INSERT INTO CT_Person (psn_no, psn_name, psn_cert_type, certno, gend, naty, brdy) VALUES ('65000000000000000001', '张三', '01', '650102199001010000', '1', '01', '1990-01-01');
INSERT INTO CT_Person (psn_no, psn_name, psn_cert_type, certno, gend, naty, brdy) VALUES ('65000000000000000002', '李四', '01', '650103198505150021', '2', '01', '1985-05-15');
INSERT INTO CT_Person (psn_no, psn_name, psn_cert_type, certno, gend, naty, brdy) VALUES ('65000000000000000003', '王五', '01', '650104196203120011', '1', '01', '1962-03-12');

INSERT INTO CT_InsuInfo (psn_no, insutype, psn_type, insuplc_admdvs, balc, emp_name, cvlserv_flag, psn_insu_stas, psn_insu_date, paus_insu_date) VALUES ('65000000000000000001', '310', '11', '650100', 1250.50, '示例科技有限公司', '0', '1', '2012-07-01', '');
INSERT INTO CT_InsuInfo (psn_no, insutype, psn_type, insuplc_admdvs, balc, emp_name, cvlserv_flag, psn_insu_stas, psn_insu_date, paus_insu_date) VALUES ('65000000000000000001', '390', '14', '530100', 0, '', '0', '2', '2008-09-01', '2012-06-30');
INSERT INTO CT_InsuInfo (psn_no, insutype, psn_type, insuplc_admdvs, balc, emp_name, cvlserv_flag, psn_insu_stas, psn_insu_date, paus_insu_date) VALUES ('65000000000000000002', '390', '14', '650100', 0, '', '0', '1', '2015-01-01', '');
INSERT INTO CT_InsuInfo (psn_no, insutype, psn_type, insuplc_admdvs, balc, emp_name, cvlserv_flag, psn_insu_stas, psn_insu_date, paus_insu_date) VALUES ('65000000000000000003', '310', '21', '650100', 3200.00, '示例机械厂', '1', '1', '1998-01-01', '');

INSERT INTO CT_IdetInfo (psn_no, psn_idet_type, psn_type_lv, memo, begntime, endtime) VALUES ('65000000000000000003', '11', '1', '离休人员', '2020-01-01 00:00:00', '2099-12-31 23:59:59');

INSERT INTO CT_Counter (Name, Value) VALUES ('sign_no', 0);
INSERT INTO CT_Counter (Name, Value) VALUES ('mdtrt_id', 0);
INSERT INTO CT_Counter (Name, Value) VALUES ('setl_id', 0);
INSERT INTO CT_Counter (Name, Value) VALUES ('file_qury_no', 0);

-- ===== signed-envelope services =====
-- A key set made for this machine only; the example's CenterURL2 (base64 JSON) carries the
-- app's half of it.
INSERT INTO SV_App (service, appId, secretKey, appPublicKey, servicePrivateKey) VALUES ('mobilepay', 'LOCALMOBILEPAY0000000001', 'EABB04E3969205DB77718972DA9F2876', 'BF8kooKZnrEZngqVVqPU2ApbWGlENHStckWA+zvtdxsFiaJCnMcrTYrZCz5+s0M1ASLHEkxpIHp8ohQy6819so4=', '5B1bs758/jqjZMROnbVp4ljyASmoBg76/sp7NDCKTAg=');
INSERT INTO SV_App (service, appId, secretKey, appPublicKey, servicePrivateKey) VALUES ('prescir', 'LOCALPRESCIR00000000001', 'F06F0F87B7D062DF4EF5D1A16BEB510A', 'BGSQDjSgI44NkEXemawkvRnaxmtplAvAGN4V4Nt0Y3d5Yl/BHiI8iHPpmOZy7AMMeWVEabUZwNyNz9wxWLP2mzs=', 'RVhBoVu35Ms6QUBuje0wfe+qfvPfPdPqS81W8jOv/eo=');
