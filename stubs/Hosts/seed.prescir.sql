-- Prescription circulation seed: the HIS's doctors and a pharmacist, one prescription for each
-- outpatient visit (written today, so the form's default day finds them) and the service's drug
-- catalogue, which holds the insurance codes the platform maps their drugs to (HB_MedInsuMapping).

INSERT INTO HIS_CareProv (Code, Name, Kind, InsuCode, CredNo, ProfttlCodg, ProfttlName, DeptCode, DeptName, Hosp_Dr) VALUES ('DR01', '赵医生', 'D', 'D650102000001', '650102197501010011', '233', '主治医师', 'D01', '内科门诊', 2);
INSERT INTO HIS_CareProv (Code, Name, Kind, InsuCode, CredNo, ProfttlCodg, ProfttlName, DeptCode, DeptName, Hosp_Dr) VALUES ('DR02', '孙医生', 'D', 'D650102000002', '650102197803030022', '232', '副主任医师', 'D02', '心内科门诊', 2);
INSERT INTO HIS_CareProv (Code, Name, Kind, InsuCode, CredNo, ProfttlCodg, ProfttlName, DeptCode, DeptName, Hosp_Dr) VALUES ('DR11', '钱医生', 'D', 'D650102000011', '650102198006060033', '233', '主治医师', 'D11', '普外科', 2);
INSERT INTO HIS_CareProv (Code, Name, Kind, InsuCode, CredNo, ProfttlCodg, ProfttlName, DeptCode, DeptName, Hosp_Dr) VALUES ('PH01', '刘药师', 'P', 'P650102000001', '650102198209090044', '245', '主管药师', 'Y01', '门诊药房', 2);

INSERT INTO HIS_Presc (PrescNo, Adm_Dr, DocCode, PharCode, PharChkTime, PrescTime, RxTypeCode, ValiDays) VALUES ('CF1001', 1001, 'DR01', 'PH01', datetime('now', 'localtime'), datetime('now', 'localtime'), '1', 3);
INSERT INTO HIS_Presc (PrescNo, Adm_Dr, DocCode, PharCode, PharChkTime, PrescTime, RxTypeCode, ValiDays) VALUES ('CF1003', 1003, 'DR02', 'PH01', datetime('now', 'localtime'), datetime('now', 'localtime'), '1', 3);

INSERT INTO HIS_PrescItem (PrescNo, ItemCode, ItemName, MedCat, Genname, Dosform, Spec, Price, Qty, QtyUnit, MedcWayCodg, MedcWayDscr, SinDoscnt, SinDosunt, UsedFrquCodg, UsedFrquName, MedcDays, HospApprFlag) VALUES ('CF1001', 'Y0001', '阿莫西林胶囊', '西药', '阿莫西林', '胶囊剂', '0.25g*24粒', 12.50, 2, '盒', '1', '口服', 0.5, 'g', 'tid', '每日三次', 7, '0');
INSERT INTO HIS_PrescItem (PrescNo, ItemCode, ItemName, MedCat, Genname, Dosform, Spec, Price, Qty, QtyUnit, MedcWayCodg, MedcWayDscr, SinDoscnt, SinDosunt, UsedFrquCodg, UsedFrquName, MedcDays, HospApprFlag) VALUES ('CF1003', 'Y0201', '硝苯地平缓释片', '西药', '硝苯地平', '缓释片', '20mg*30片', 26.80, 3, '盒', '1', '口服', 20, 'mg', 'bid', '每日两次', 45, '0');


INSERT INTO PC_Drug (medListCodg, drugGenname, drugProdname, drugDosform, drugSpec, prdrName, otcFlag, basMednFlag, updtTime) VALUES ('XJ01CAA040A001010100000', '阿莫西林', '阿莫西林胶囊', '胶囊剂', '0.25g*24粒', '示例制药有限公司', '0', '1', '2025-01-01 00:00:00');
INSERT INTO PC_Drug (medListCodg, drugGenname, drugProdname, drugDosform, drugSpec, prdrName, otcFlag, basMednFlag, updtTime) VALUES ('XC08CAN020A006010100000', '硝苯地平', '硝苯地平缓释片', '缓释片', '20mg*30片', '示例药业股份有限公司', '0', '1', '2025-01-01 00:00:00');
INSERT INTO PC_Drug (medListCodg, drugGenname, drugProdname, drugDosform, drugSpec, prdrName, otcFlag, basMednFlag, updtTime) VALUES ('XN02BEA011E001010100003', '布洛芬', '布洛芬缓释胶囊', '缓释胶囊', '0.3g*20粒', '示例制药有限公司', '1', '1', '2025-06-01 00:00:00');
INSERT INTO PC_Drug (medListCodg, drugGenname, drugProdname, drugDosform, drugSpec, prdrName, otcFlag, basMednFlag, updtTime) VALUES ('XA10BAA047A001010100004', '二甲双胍', '盐酸二甲双胍片', '片剂', '0.5g*48片', '示例药业股份有限公司', '0', '1', '2025-06-01 00:00:00');

INSERT INTO CT_Counter (Name, Value) VALUES ('hi_rxno', 0);
