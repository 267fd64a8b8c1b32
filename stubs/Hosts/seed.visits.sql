-- Stand-in seed data for the visits: the insurance dictionaries the registration and
-- settlement dialogs offer (interface 12) and the mapping of the HIS charge items to the
-- insurance catalogue.

-- ===== insurance platform =====
INSERT INTO HB_Dictionary (Hospital_Dr, Interface_Dr, InsuCode, UpdateUserID, CreateDate, CreateTime) VALUES (1, 12, 'insutype', '0001', '2025-11-01', '08:00:00');
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '310', '职工基本医疗保险', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'insutype';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '320', '公务员医疗补助', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'insutype';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '330', '大额医疗费用补助', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'insutype';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '390', '城乡居民基本医疗保险', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'insutype';

INSERT INTO HB_Dictionary (Hospital_Dr, Interface_Dr, InsuCode, UpdateUserID, CreateDate, CreateTime) VALUES (1, 12, 'med_type', '0001', '2025-11-01', '08:00:00');
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '11', '普通门诊', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'med_type';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '12', '门诊挂号', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'med_type';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '13', '急诊', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'med_type';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '14', '门诊慢特病', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'med_type';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '21', '普通住院', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'med_type';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '22', '外伤住院', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'med_type';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '52', '生育住院', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'med_type';

INSERT INTO HB_Dictionary (Hospital_Dr, Interface_Dr, InsuCode, UpdateUserID, CreateDate, CreateTime) VALUES (1, 12, 'psn_setlway', '0001', '2025-11-01', '08:00:00');
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '01', '按项目结算', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'psn_setlway';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '02', '按定额结算', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'psn_setlway';

INSERT INTO HB_Dictionary (Hospital_Dr, Interface_Dr, InsuCode, UpdateUserID, CreateDate, CreateTime) VALUES (1, 12, 'dise_codg', '0001', '2025-11-01', '08:00:00');
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, 'I10.x00', '高血压', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'dise_codg';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, 'J06.900', '急性上呼吸道感染', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'dise_codg';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, 'K35.800', '急性阑尾炎', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'dise_codg';

INSERT INTO HB_Dictionary (Hospital_Dr, Interface_Dr, InsuCode, UpdateUserID, CreateDate, CreateTime) VALUES (1, 12, 'psn_type', '0001', '2025-11-01', '08:00:00');
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '11', '在职', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'psn_type';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '14', '城乡居民', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'psn_type';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '21', '退休', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'psn_type';

INSERT INTO HB_Dictionary (Hospital_Dr, Interface_Dr, InsuCode, UpdateUserID, CreateDate, CreateTime) VALUES (1, 12, 'gend', '0001', '2025-11-01', '08:00:00');
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '1', '男', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'gend';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '2', '女', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'gend';

INSERT INTO HB_Dictionary (Hospital_Dr, Interface_Dr, InsuCode, UpdateUserID, CreateDate, CreateTime) VALUES (1, 12, 'clr_type', '0001', '2025-11-01', '08:00:00');
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '11', '普通门诊', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'clr_type';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '21', '住院', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'clr_type';

INSERT INTO HB_Dictionary (Hospital_Dr, Interface_Dr, InsuCode, UpdateUserID, CreateDate, CreateTime) VALUES (1, 12, 'clr_way', '0001', '2025-11-01', '08:00:00');
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '1', '按项目', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'clr_way';
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, PinyinSearchCode, UpdateUserID, CreateDate, CreateTime) SELECT ID, 1, 12, '2', '单病种', '', '0001', '2025-11-01', '08:00:00' FROM HB_Dictionary WHERE Interface_Dr = 12 AND InsuCode = 'clr_way';

INSERT INTO HB_FeeItemMapping (Hospital_Dr, HISCode, HISName, InsuCode, InsuName, ChrgitmLv, MedChrgitmType) VALUES (1, 'F0001', '普通门诊诊察费', '001102000010000-110200001', '普通门诊诊查费', '01', '01');
INSERT INTO HB_FeeItemMapping (Hospital_Dr, HISCode, HISName, InsuCode, InsuName, ChrgitmLv, MedChrgitmType) VALUES (1, 'Y0001', '阿莫西林胶囊', 'XJ01CAA040A001010100000', '阿莫西林胶囊', '01', '09');
INSERT INTO HB_FeeItemMapping (Hospital_Dr, HISCode, HISName, InsuCode, InsuName, ChrgitmLv, MedChrgitmType) VALUES (1, 'F0101', '床位费', '001101000010000-110100001', '普通病房床位费', '01', '02');
INSERT INTO HB_FeeItemMapping (Hospital_Dr, HISCode, HISName, InsuCode, InsuName, ChrgitmLv, MedChrgitmType) VALUES (1, 'S0201', '阑尾切除术', '003310000090000-331003007', '阑尾切除术', '01', '07');
INSERT INTO HB_FeeItemMapping (Hospital_Dr, HISCode, HISName, InsuCode, InsuName, ChrgitmLv, MedChrgitmType) VALUES (1, 'Y0102', '头孢呋辛钠注射液', 'XJ01DCC030B002010100000', '注射用头孢呋辛钠', '02', '09');
INSERT INTO HB_FeeItemMapping (Hospital_Dr, HISCode, HISName, InsuCode, InsuName, ChrgitmLv, MedChrgitmType) VALUES (1, 'Y0201', '硝苯地平缓释片', 'XC08CAN020A006010100000', '硝苯地平缓释片', '01', '09');
