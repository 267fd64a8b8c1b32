-- Stand-in seed data for the outpatient jobs: an earlier bill of 张三's outpatient visit (admission
-- 1001, bill 5901) settled in one step (2201, 2203A, 2204, 2207) on 2025-12-01, as the center,
-- the platform and the HIS hold it, for the settlement cancel (M5C) to undo. The amounts follow
-- Settlement.cs's rule: 35.00 of fees, 70% (24.50) from the employee pool, 10.50 from the account
-- (whose balance 1250.50 in seed.sql is what is left after it).

-- ===== national insurance center =====
INSERT INTO CT_Mdtrt (mdtrt_id, kind, psn_no, fixmedins_code, insutype, med_type, begntime, ipt_otp_no, mdtrt_cert_type, mdtrt_cert_no, dept_code, dept_name, atddr_no, dr_name, dise_codg, dise_name, insuplc_admdvs, input)
VALUES ('202512010000000901', 'O', '65000000000000000001', 'H65010200000', '310', '11', '2025-12-01 09:10:00', '1001', '02', '650102199001010000', 'D01', '内科门诊', 'DR01', '赵医生', 'J06.900', '急性上呼吸道感染', '650100', '{}');
INSERT INTO CT_FeeDetail (mdtrt_id, psn_no, feedetl_sn, chrg_bchno, med_list_codg, medins_list_codg, med_type, cnt, pric, det_item_fee_sumamt, fee_ocur_time, input)
VALUES ('202512010000000901', '65000000000000000001', '901', '1001', '001102000010000-110200001', 'F0001', '11', 1, 10.00, 10.00, '2025-12-01 09:20:00', '{}');
INSERT INTO CT_FeeDetail (mdtrt_id, psn_no, feedetl_sn, chrg_bchno, med_list_codg, medins_list_codg, med_type, cnt, pric, det_item_fee_sumamt, fee_ocur_time, input)
VALUES ('202512010000000901', '65000000000000000001', '902', '1001', 'XJ01CAA040A001010100000', 'Y0001', '11', 2, 12.50, 25.00, '2025-12-01 09:25:00', '{}');
INSERT INTO CT_Setl (setl_id, mdtrt_id, psn_no, infno, insutype, med_type, insuplc_admdvs, setl_time, medfee_sumamt, hifp_pay, fund_pay_sumamt, acct_pay, psn_cash_pay, balc, setlinfo)
VALUES ('202512010000000901', '202512010000000901', '65000000000000000001', '2207', '310', '11', '650100', '2025-12-01 10:05:00', 35.00, 24.50, 24.50, 10.50, 0, 1250.50, '{}');

-- ===== insurance platform =====
INSERT INTO BS_MedInsuRegisterInfo (Hospital_Dr, Interface_Dr, Adm_Dr, Pat_Name, PersonalNO, InsuRegID, RegDate, InsuType, CertificateType, CertificateNO, MedicalType, AttendDoctorNO, ChiefPhyDocName, AdmInDepCode, AdmInDepName, MainDiagCode, MainDiagName, InsuranceAreaCode, TreatmentAreaCode, RegState, ValidFlag, Type, OccurTime, UpdateUserID)
VALUES (1, 12, '1001', '张三', '65000000000000000001', '202512010000000901', '2025-12-01 09:10:00', '310', '02', '650102199001010000', '11', 'DR01', '赵医生', 'D01', '内科门诊', 'J06.900', '急性上呼吸道感染', '650100', '650000', 1, 1, 3, '2025-12-01 10:00:00', '0001');
INSERT INTO BS_MedInsuFeeDetail (Hospital_Dr, Adm_Dr, MdtrtID, FeedetlSn, ChrgBchno, MedType, MedListCodg, MedinsListCodg, FeeOcurTime, Cnt, Pric, DetItemFeeSumamt, InscpScpAmt, ChrgitmLv, MedChrgitmType, UploadFlag, UpdateUserID, OccurTime)
VALUES (1, '1001', '202512010000000901', '901', '1001', '11', '001102000010000-110200001', 'F0001', '2025-12-01 09:20:00', 1, 10.00, 10.00, 10.00, '01', '', 1, '0001', '2025-12-01 10:01:00');
INSERT INTO BS_MedInsuFeeDetail (Hospital_Dr, Adm_Dr, MdtrtID, FeedetlSn, ChrgBchno, MedType, MedListCodg, MedinsListCodg, FeeOcurTime, Cnt, Pric, DetItemFeeSumamt, InscpScpAmt, ChrgitmLv, MedChrgitmType, UploadFlag, UpdateUserID, OccurTime)
VALUES (1, '1001', '202512010000000901', '902', '1001', '11', 'XJ01CAA040A001010100000', 'Y0001', '2025-12-01 09:25:00', 2, 12.50, 25.00, 25.00, '01', '', 1, '0001', '2025-12-01 10:01:00');
INSERT INTO BS_MedInsuSettlement (Hospital_Dr, Interface_Dr, Adm_Dr, AdmType, Bill_Dr, Record_Dr, SettlementID, MdtrtID, PersonnelNO, PatientName, InsuranceType, PersonType, MedicalType, SettlementTime, Sumamt, OwnPayAmount, OverLimitAmount, PreSelfPayAmount, InPolicyRangeAmount, HealthInsurancePay, CivilserviceAllowancePay, SeriousIllnessPay, LargeExpensesSupplementPay, EnterpriseSupplementPay, MedicalAssistPay, HospitalPartAmount, OtherPay, FundPaySumamt, PersonPaySumamt, PersonCashPay, AccountPaySumamt, AccountMutualAidAmount, Balance, ClearingOrgan, ClearingWay, ClearingType, InsuranceAreaCode, insuplc_admdvs, ValidFlag, BillType, MSGID, OccurTime, UpdateUserID)
VALUES (1, 12, '1001', 1, '5901', '', '202512010000000901', '202512010000000901', '65000000000000000001', '张三', '310', '11', '11', '2025-12-01 10:05:00', 35.00, 0, 0, 0, 35.00, 24.50, 0, 0, 0, 0, 0, 0, 0, 24.50, 10.50, 0, 10.50, 0, 1250.50, '650100', '1', '11', '650100', '650100', 1, 1, 'H65010200000202512011005000000', '2025-12-01 10:05:00', '0001');
INSERT INTO BS_MedInsuSettlementDetail (Hospital_Dr, Interface_Dr, Adm_Dr, MdtrtID, SettlementID, FundPayType, FundPayTypeName, InscpScpAmt, FundPayamt, UpdateUserID, OccurTime)
VALUES (1, 12, '1001', '202512010000000901', '202512010000000901', '310100', '统筹基金', 35.00, 24.50, '0001', '2025-12-01 10:05:00');

-- ===== HIS =====
INSERT INTO HIS_Bill (BillID, Adm_Dr, BillDate, PayStatus) VALUES (5901, 1001, '2025-12-01 10:00:00', 'Y');
INSERT INTO HIS_InsuSettle (Adm_Dr, Bill_Dr, Kind, SetlID, MdtrtID, Sumamt, FundPay, AcctPay, CashPay, HospPay, Content, UpdateUserID, UpdateTime)
VALUES (1001, '5901', '2207', '202512010000000901', '202512010000000901', 35.00, 24.50, 10.50, 0, 0, '{}', '0001', '2025-12-01 10:05:00');
