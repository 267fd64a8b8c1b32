-- The names of the person-information codes (09010054) for interface 12, added to what an
-- earlier seed file may already hold of the same dictionaries.

WITH v(InsuCode) AS (VALUES ('gend'), ('naty'), ('psn_cert_type'), ('insutype'), ('psn_type'), ('psn_insu_stas'), ('cvlserv_flag'), ('psn_idet_type'))
INSERT INTO HB_Dictionary (Hospital_Dr, Interface_Dr, InsuCode, UpdateUserID, CreateDate, CreateTime)
SELECT 1, 12, v.InsuCode, '0001', '2025-12-01', '00:00:00' FROM v
WHERE NOT EXISTS (SELECT 1 FROM HB_Dictionary d WHERE d.Interface_Dr = 12 AND d.InsuCode = v.InsuCode);

WITH v(InsuCode, Code, Descripts) AS (VALUES
    ('gend', '1', '男'), ('gend', '2', '女'),
    ('naty', '01', '汉族'), ('naty', '03', '回族'), ('naty', '05', '维吾尔族'),
    ('psn_cert_type', '01', '居民身份证'), ('psn_cert_type', '90', '社会保障卡'),
    ('insutype', '310', '职工基本医疗保险'), ('insutype', '390', '城乡居民基本医疗保险'),
    ('psn_type', '11', '在职'), ('psn_type', '14', '城乡居民'), ('psn_type', '21', '退休'),
    ('psn_insu_stas', '1', '正常参保'), ('psn_insu_stas', '2', '暂停参保'),
    ('cvlserv_flag', '0', '否'), ('cvlserv_flag', '1', '是'),
    ('psn_idet_type', '11', '离休人员'))
INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, UpdateUserID, CreateDate, CreateTime)
SELECT d.ID, 1, 12, v.Code, v.Descripts, '0001', '2025-12-01', '00:00:00'
FROM v JOIN HB_Dictionary d ON d.Interface_Dr = 12 AND d.InsuCode = v.InsuCode
WHERE NOT EXISTS (SELECT 1 FROM HB_DictionaryDataDetail x WHERE x.HBDictionary_Dr = d.ID AND x.Code = v.Code);
