-- Stand-in seed for the settlement-list print: a past outpatient settlement of 王五 (admID 1003,
-- bill 5003) as the center holds it (visit, fee lines and CT_Setl by Settlement.cs's rule:
-- employee insurance, 70% of 90.40 from the pooled fund, no personal account, 27.12 in cash)
-- and as the platform recorded it (BS_MedInsuSettlement).

INSERT INTO CT_Mdtrt (mdtrt_id, kind, psn_no, fixmedins_code, insutype, med_type, begntime, endtime, ipt_otp_no, mdtrt_cert_type, mdtrt_cert_no, dept_code, dept_name, atddr_no, dr_name, dise_codg, dise_name, insuplc_admdvs, dscg_flag, vali_flag)
VALUES ('PM2025120300001', 'O', '65000000000000000003', 'H65010200000', '310', '11', '2025-12-03 08:30:00', '', '1003', '02', '65000000000000000003', 'D02', '心内科门诊', 'DR02', '孙医生', 'I10.x00', '高血压', '650100', 0, 1);

INSERT INTO CT_FeeDetail (mdtrt_id, psn_no, feedetl_sn, chrg_bchno, med_list_codg, medins_list_codg, med_type, cnt, pric, det_item_fee_sumamt, fee_ocur_time, vali_flag)
VALUES ('PM2025120300001', '65000000000000000003', 'P5003-1', '5003', '', 'F0001', '11', 1, 10.00, 10.00, '2025-12-03 08:40:00', 1);
INSERT INTO CT_FeeDetail (mdtrt_id, psn_no, feedetl_sn, chrg_bchno, med_list_codg, medins_list_codg, med_type, cnt, pric, det_item_fee_sumamt, fee_ocur_time, vali_flag)
VALUES ('PM2025120300001', '65000000000000000003', 'P5003-2', '5003', '', 'Y0201', '11', 3, 26.80, 80.40, '2025-12-03 08:45:00', 1);

INSERT INTO CT_Setl (setl_id, mdtrt_id, psn_no, infno, insutype, med_type, insuplc_admdvs, setl_time, medfee_sumamt, hifp_pay, fund_pay_sumamt, acct_pay, psn_cash_pay, balc, vali_flag, setlinfo)
VALUES ('PS2025120300001', 'PM2025120300001', '65000000000000000003', '2207', '310', '11', '650100', '2025-12-03 09:05:00', 90.40, 63.28, 63.28, 0, 27.12, 3200.00, 1,
'{"mdtrt_id":"PM2025120300001","psn_no":"65000000000000000003","psn_name":"王五","psn_cert_type":"01","certno":"650104196203120011","gend":"1","naty":"01","brdy":"1962-03-12","insutype":"310","psn_type":"21","cvlserv_flag":"1","med_type":"11","mdtrt_cert_type":"02","insuplc_admdvs":"650100","medfee_sumamt":90.40,"fulamt_ownpay_amt":0,"overlmt_selfpay":0,"preselfpay_amt":0,"inscp_scp_amt":90.40,"act_pay_dedc":0,"hifp_pay":63.28,"pool_prop_selfpay":0.7,"cvlserv_pay":0,"hifes_pay":0,"hifmi_pay":0,"hifob_pay":0,"maf_pay":0,"oth_pay":0,"fund_pay_sumamt":63.28,"psn_part_amt":27.12,"acct_pay":0,"psn_cash_pay":27.12,"hosp_part_amt":0,"balc":3200.00,"acct_mulaid_pay":0,"setl_id":"PS2025120300001","setl_time":"2025-12-03 09:05:00","clr_optins":"650100","clr_way":"1","clr_type":"11"}');

INSERT INTO BS_MedInsuSettlement (Hospital_Dr, Interface_Dr, Adm_Dr, AdmType, Bill_Dr, Record_Dr, SettlementID, MdtrtID, PersonnelNO, PatientName, InsuranceType, PersonType, MedicalType, SettlementTime,
    Sumamt, OwnPayAmount, OverLimitAmount, PreSelfPayAmount, InPolicyRangeAmount, HealthInsurancePay, CivilserviceAllowancePay, SeriousIllnessPay, LargeExpensesSupplementPay, EnterpriseSupplementPay,
    MedicalAssistPay, HospitalPartAmount, OtherPay, FundPaySumamt, PersonPaySumamt, PersonCashPay, AccountPaySumamt, AccountMutualAidAmount, Balance, ClearingOrgan, ClearingWay, ClearingType,
    InsuranceAreaCode, insuplc_admdvs, ValidFlag, BillType, ConfirmFlag, MSGID, OccurTime, ExpContent, UpdateUserID)
VALUES (1, 12, '1003', 1, '5003', '', 'PS2025120300001', 'PM2025120300001', '65000000000000000003', '王五', '310', '21', '11', '2025-12-03 09:05:00',
    90.40, 0, 0, 0, 90.40, 63.28, 0, 0, 0, 0,
    0, 0, 0, 63.28, 27.12, 27.12, 0, 0, 3200.00, '650100', '1', '11',
    '650100', '650100', 1, 1, 1, 'H6501020000020251203090500000', '2025-12-03 09:05:01', '', '0001');
