-- Stand-in seed data for the catalogues: a few entries of each center catalogue in two versions,
-- four 1901 dictionaries, and the platform's copy of the first drug version (imported earlier).

-- ===== national insurance center =====

INSERT INTO CT_Catalogue (infno, code, name, drug_safety_code, dosform_code, dosform_name, category_code, category_name, spec, spec_code, manl, begndate, enddate, prcunt, pacunt, pinyin, prodentp_name, company, special_flag, lmt_flag, lmt_range, aprvno, chrgitm_lv, chrgitm_lv_name, list_type, hilist_pric_uplmt_amt, selfpay_prop, memo, vali_flag, rid, ver, ver_name, updt_time)
VALUES ('1301', 'XJ01CAA040A001010100001', '阿莫西林胶囊', '86900001000011', 'A001', '胶囊剂', '1', '西药', '0.25g*24粒', '0.25g', '口服，一次0.5g，每6～8小时1次', '2024-01-01', '2099-12-31', '盒', '盒', 'AMXLJN', '示例制药有限公司', '示例医药公司', '0', '0', '', '国药准字H00000001', '1', '甲', '101', 15.00, 0, '', '1', '130120240101000001', '20240101', '2024年1月版', '2024-01-01 00:00:00');
INSERT INTO CT_Catalogue (infno, code, name, drug_safety_code, dosform_code, dosform_name, category_code, category_name, spec, spec_code, manl, begndate, enddate, prcunt, pacunt, pinyin, prodentp_name, company, special_flag, lmt_flag, lmt_range, aprvno, chrgitm_lv, chrgitm_lv_name, list_type, hilist_pric_uplmt_amt, selfpay_prop, memo, vali_flag, rid, ver, ver_name, updt_time)
VALUES ('1301', 'XJ01DCC050B002010100002', '头孢呋辛钠注射液', '86900002000022', 'B002', '注射剂', '1', '西药', '0.75g', '0.75g', '肌内注射或静脉注射', '2024-01-01', '2099-12-31', '支', '支', 'TBFXNZSY', '示例制药有限公司', '示例医药公司', '0', '1', '限重症感染', '国药准字H00000002', '2', '乙', '101', NULL, 0.1, '', '1', '130120240101000002', '20240101', '2024年1月版', '2024-01-01 00:00:00');
INSERT INTO CT_Catalogue (infno, code, name, drug_safety_code, dosform_code, dosform_name, category_code, category_name, spec, spec_code, manl, begndate, enddate, prcunt, pacunt, pinyin, prodentp_name, company, special_flag, lmt_flag, lmt_range, aprvno, chrgitm_lv, chrgitm_lv_name, list_type, hilist_pric_uplmt_amt, selfpay_prop, memo, vali_flag, rid, ver, ver_name, updt_time)
VALUES ('1301', 'XC08CAN071A010010100003', '硝苯地平缓释片', '86900003000033', 'A010', '缓释片', '1', '西药', '20mg*30片', '20mg', '口服，一次20mg，一日2次', '2024-06-01', '2099-12-31', '盒', '盒', 'XBDPHSP', '示例药业股份公司', '示例医药公司', '0', '0', '', '国药准字H00000003', '1', '甲', '101', 30.00, 0, '', '1', '130120240601000003', '20240601', '2024年6月版', '2024-06-01 00:00:00');

INSERT INTO CT_Catalogue (infno, code, name, category_code, connotation, except_content, manl, begndate, enddate, prcunt, chrgitm_lv, chrgitm_lv_name, list_type, hilist_pric_uplmt_amt, memo, vali_flag, rid, ver, ver_name, updt_time)
VALUES ('1305', '001101000010000', '普通门诊诊察费', '1', '挂号、诊察', '', '指主治医师以下', '2024-01-01', '2099-12-31', '次', '1', '甲', '201', 10.00, '', '1', '130520240101000001', '20240101', '2024年1月版', '2024-01-01 00:00:00');
INSERT INTO CT_Catalogue (infno, code, name, category_code, connotation, except_content, manl, begndate, enddate, prcunt, chrgitm_lv, chrgitm_lv_name, list_type, memo, vali_flag, rid, ver, ver_name, updt_time)
VALUES ('1305', '001102000010000', '床位费', '1', '床单位、被服', '', '普通病房', '2024-01-01', '2099-12-31', '日', '1', '甲', '201', '', '1', '130520240101000002', '20240101', '2024年1月版', '2024-01-01 00:00:00');
INSERT INTO CT_Catalogue (infno, code, name, category_code, connotation, except_content, manl, begndate, enddate, prcunt, chrgitm_lv, chrgitm_lv_name, list_type, memo, vali_flag, rid, ver, ver_name, updt_time)
VALUES ('1305', '331003010000000', '阑尾切除术', '2', '含腹腔探查', '腹腔镜加收', '', '2024-06-01', '2099-12-31', '次', '2', '乙', '201', '', '1', '130520240601000003', '20240601', '2024年6月版', '2024-06-01 00:00:00');

INSERT INTO CT_Catalogue (infno, code, name, spec, spec_code, manl, except_content, lmt_flag, lmt_range, prcunt, pacunt, begndate, enddate, aprvno, prodentp_name, chrgitm_lv, chrgitm_lv_name, list_type, memo, vali_flag, rid, ver, ver_name, updt_time)
VALUES ('1306', 'C01010101000000000001', '一次性使用无菌注射器', '5ml', '5ml', '一次性使用', '', '0', '', '支', '盒', '2024-01-01', '2099-12-31', '国械注准20240000001', '示例医疗器械公司', '1', '甲', '301', '', '1', '130620240101000001', '20240101', '2024年1月版', '2024-01-01 00:00:00');

INSERT INTO CT_Catalogue (infno, code, name, memo, vali_flag, rid, list_type, ver, ver_name, updt_time)
VALUES ('1307', 'J06.900', '急性上呼吸道感染', '', '1', '130720240101000001', '', '20240101', '2024年1月版', '2024-01-01 00:00:00');
INSERT INTO CT_Catalogue (infno, code, name, memo, vali_flag, rid, list_type, ver, ver_name, updt_time)
VALUES ('1307', 'K35.800', '急性阑尾炎', '', '1', '130720240101000002', '', '20240101', '2024年1月版', '2024-01-01 00:00:00');
INSERT INTO CT_Catalogue (infno, code, name, memo, vali_flag, rid, list_type, ver, ver_name, updt_time)
VALUES ('1307', 'I10.x00', '高血压', '', '1', '130720240101000003', '', '20240101', '2024年1月版', '2024-01-01 00:00:00');

INSERT INTO CT_Catalogue (infno, code, name, memo, vali_flag, rid, ver, ver_name, updt_time)
VALUES ('1308', '47.0901', '阑尾切除术', '', '1', '130820240101000001', '20240101', '2024年1月版', '2024-01-01 00:00:00');

INSERT INTO CT_Catalogue (infno, code, name, connotation, category_code, category_name, memo, vali_flag, rid, ver, ver_name, updt_time)
VALUES ('1309', 'M03900', '高血压', '高血压病门诊治疗', 'M', '门诊慢特病', '', '1', '130920240101000001', '20240101', '2024年1月版', '2024-01-01 00:00:00');

INSERT INTO CT_Catalogue (infno, code, name, manl, except_content, connotation, memo, vali_flag, rid, ver, ver_name, updt_time)
VALUES ('1310', 'K35.800', '急性阑尾炎', '按病种付费', '', '阑尾切除术', '', '1', '131020240101000001', '20240101', '2024年1月版', '2024-01-01 00:00:00');

INSERT INTO CT_Catalogue (infno, code, name, connotation, memo, vali_flag, rid, ver, ver_name, updt_time)
VALUES ('1311', 'K35.800', '急性阑尾炎（日间）', '腹腔镜阑尾切除术', '', '1', '131120240101000001', '20240101', '2024年1月版', '2024-01-01 00:00:00');

INSERT INTO CT_Catalogue (infno, code, name, connotation, memo, vali_flag, rid, list_type, ver, ver_name, updt_time)
VALUES ('1302', 'T000100001', '黄芪', '补气升阳', '', '1', '130220240101000001', '102', '20240101', '2024年1月版', '2024-01-01 00:00:00');

-- The second preparation has no instructions.
INSERT INTO CT_Catalogue (infno, code, name, connotation, memo, nat_code, nat_name, vali_flag, rid, list_type, ver, ver_name, manl, updt_time)
VALUES ('1303', 'ZJ65010200001', '复方甘草口服溶液', '止咳', '', 'ZJ00001', '复方甘草口服溶液', '1', '130320240101000001', '103', '20240101', '2024年1月版', '口服，一次10ml，一日3次', '2024-01-01 00:00:00');
INSERT INTO CT_Catalogue (infno, code, name, connotation, memo, nat_code, nat_name, vali_flag, rid, list_type, ver, ver_name, manl, updt_time)
VALUES ('1303', 'ZJ65010200002', '清热解毒合剂', '清热解毒', '', 'ZJ00002', '清热解毒合剂', '1', '130320240101000002', '103', '20240101', '2024年1月版', '', '2024-01-01 00:00:00');

INSERT INTO CT_Catalogue (infno, code, name, dosform_name, spec, prodentp_name, category_name, vali_flag, rid, ver, ver_name, updt_time)
VALUES ('1304', 'MZ0100001', '十味乳香丸', '丸剂', '0.3g*30丸', '示例藏药厂', '藏药', '1', '130420240101000001', '20240101', '2024年1月版', '2024-01-01 00:00:00');

INSERT INTO CT_Dict (type, value, label, parent_value, admdvs, vali_flag, sort) VALUES ('med_type', '11', '普通门诊', '', '650000', '1', 1);
INSERT INTO CT_Dict (type, value, label, parent_value, admdvs, vali_flag, sort) VALUES ('med_type', '12', '门诊挂号', '', '650000', '1', 2);
INSERT INTO CT_Dict (type, value, label, parent_value, admdvs, vali_flag, sort) VALUES ('med_type', '14', '门诊慢特病', '', '650000', '1', 3);
INSERT INTO CT_Dict (type, value, label, parent_value, admdvs, vali_flag, sort) VALUES ('med_type', '21', '普通住院', '', '650000', '1', 4);
INSERT INTO CT_Dict (type, value, label, parent_value, admdvs, vali_flag, sort) VALUES ('med_type', '13', '急诊（停用）', '', '650000', '0', 5);
INSERT INTO CT_Dict (type, value, label, parent_value, admdvs, vali_flag, sort) VALUES ('insutype', '310', '职工基本医疗保险', '', '650000', '1', 1);
INSERT INTO CT_Dict (type, value, label, parent_value, admdvs, vali_flag, sort) VALUES ('insutype', '390', '城乡居民基本医疗保险', '', '650000', '1', 2);
INSERT INTO CT_Dict (type, value, label, parent_value, admdvs, vali_flag, sort) VALUES ('psn_type', '11', '在职', '', '650000', '1', 1);
INSERT INTO CT_Dict (type, value, label, parent_value, admdvs, vali_flag, sort) VALUES ('psn_type', '21', '退休', '', '650000', '1', 2);
INSERT INTO CT_Dict (type, value, label, parent_value, admdvs, vali_flag, sort) VALUES ('dscg_way', '1', '医嘱离院', '', '650000', '1', 1);
INSERT INTO CT_Dict (type, value, label, parent_value, admdvs, vali_flag, sort) VALUES ('dscg_way', '2', '医嘱转院', '', '650000', '1', 2);

-- ===== insurance platform: the first drug version, imported earlier =====

INSERT INTO HB_MedInsuDirectory (HospitalDr, InterfaceDr, Code, Name, HisType, HisTypeName, DosageFormCode, DosageFormName, CategoryCode, CategoryName, Specification, SpecificationCode, UnitOfPackag, UnitOfValuation, StartDate, EndDate, PinyinSearchCode, Instructions, ValidFlag, VersionNO, VersionName, UseFlag, DrugSafetyStandardCode, ApprovalNO, SpecialFlag, LimitFlag, LimitRange, UniqueRecordNO, Manufacturers, Company, ChargeItemLevel, ChargeItemLevelName, SelfPercent, UpdateTime)
VALUES (1, 12, 'XJ01CAA040A001010100001', '阿莫西林胶囊', '1', '药品', 'A001', '胶囊剂', '1', '西药', '0.25g*24粒', '0.25g', '盒', '盒', '2024-01-01', '2099-12-31', 'AMXLJN', '口服，一次0.5g，每6～8小时1次', '1', '20240101', '2024年1月版', '1', '86900001000011', '国药准字H00000001', '0', '0', '', '130120240101000001', '示例制药有限公司', '示例医药公司', '01', '甲', '0', '2024-01-02 08:00:00');
INSERT INTO HB_MedInsuDirectory (HospitalDr, InterfaceDr, Code, Name, HisType, HisTypeName, DosageFormCode, DosageFormName, CategoryCode, CategoryName, Specification, SpecificationCode, UnitOfPackag, UnitOfValuation, StartDate, EndDate, PinyinSearchCode, Instructions, ValidFlag, VersionNO, VersionName, UseFlag, DrugSafetyStandardCode, ApprovalNO, SpecialFlag, LimitFlag, LimitRange, UniqueRecordNO, Manufacturers, Company, ChargeItemLevel, ChargeItemLevelName, SelfPercent, UpdateTime)
VALUES (1, 12, 'XJ01DCC050B002010100002', '头孢呋辛钠注射液', '1', '药品', 'B002', '注射剂', '1', '西药', '0.75g', '0.75g', '支', '支', '2024-01-01', '2099-12-31', 'TBFXNZSY', '肌内注射或静脉注射', '1', '20240101', '2024年1月版', '1', '86900002000022', '国药准字H00000002', '0', '1', '限重症感染', '130120240101000002', '示例制药有限公司', '示例医药公司', '02', '乙', '0', '2024-01-02 08:00:00');
