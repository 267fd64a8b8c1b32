-- Stand-in seed for the filings: the serial-number counter, and a chronic-disease filing of 李四
-- that the platform still lists although the center has already cancelled it (a cancel of it is
-- refused by the center).

INSERT INTO CT_Counter (Name, Value) VALUES ('trt_dcla_detl_sn', 0);

INSERT INTO CT_Filing (trt_dcla_detl_sn, infno, psn_no, fixmedins_code, begndate, enddate, dcla_time, vali_flag, input, memo, undo_time)
VALUES ('B2025110100000001', '2503', '65000000000000000002', 'H65010200000', '2025-11-01', '', '2025-11-01 10:00:00', 0, NULL, '医保经办撤销', '2025-11-20 16:00:00');
INSERT INTO BS_MedInsuFiling (TransCode, TransDesc, CardID, Name, PsnNo, InsuType, Tel, DiseCodg, DiseName, DiagCode, DiagName, FixmedinsCode, FixmedinsName, ReflinMedinsNo, ReflinMedinsName, BegnDate, EndDate, CreateDate, CreateTime, CreateUserDr, InsuSerNo, FixSrtNo, ValidFlag)
VALUES ('2503', '人员慢特病备案', '650103198505150021', '李四', '65000000000000000002', '390', '13900000002', 'M03900', '高血压', '', '', 'H65010200000', '示例医院', '', '', '2025-11-01', '', '2025-11-01', '10:00:00', '0001', 'B2025110100000001', '', 1);
