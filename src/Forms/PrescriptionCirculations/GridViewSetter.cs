/*
 * Defines the fixed column layouts for the grids of the prescription circulation screens, one
 * method per view. The views are HIS registration, HIS prescription fees, upload records, upload
 * progress, audit results, check info, prescription data, detail list, outpatient info and
 * diagnosis list. Every method follows the same steps: switch off automatic column generation,
 * clear the grid's columns, then add columns in display order through the inherited AddDGVColumn.
 * Each AddDGVColumn call passes a Chinese header, a field name and a number. The methods share no
 * state, so they can be called on the same grid in any order, and the last call decides the
 * layout.
 */
using System.Windows.Forms;

namespace DordaVik.Forms.PrescriptionCirculations
{
    /// <summary>
    /// FormSetter.GridViewSetterBase resolves to the DordaVik.FormSetter namespace, which supplies
    /// AddDGVColumn to every method below.
    /// </summary>
    internal class GridViewSetter : FormSetter.GridViewSetterBase
    {
        /// <summary>
        /// Lays out the 9 columns of the HIS registration list, with field names in lower camel
        /// case such as patID and prescNo.
        /// </summary>
        public void SetHeaderTextOfHISRegister(DataGridView dgv)
        {
            // With AutoGenerateColumns off, a later bound source adds no columns of its own.
            // Clearing first means repeated calls, or a switch from another layout, never leave
            // extra columns. For example, a grid holding the 24 upload columns ends with exactly
            // these 9.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "ID", "id", 80);
            AddDGVColumn(dgv, "就诊PatID", "patID", 300);
            AddDGVColumn(dgv, "就诊AdmID", "admID", 300);
            AddDGVColumn(dgv, "姓名", "patName", 80);
            AddDGVColumn(dgv, "性别", "patSex", 300);
            AddDGVColumn(dgv, "接诊科室", "loc", 250);
            AddDGVColumn(dgv, "接诊医生", "doc", 250);
            AddDGVColumn(dgv, "接诊时间", "dateTime", 250);
            AddDGVColumn(dgv, "处方编号", "prescNo", 250);
        }

        /// <summary>
        /// Lays out 16 columns of HIS prescription fee items. The shared drug fields, such as
        /// medcWayCodg, drugTotlcnt and usedFrquCodg, use the same names as in
        /// SetHeaderTextOfPresDetlListInfo.
        /// </summary>
        public void SetHeaderTextOfHISPrescFee(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "名称", "medDesc", 80);
            AddDGVColumn(dgv, "药品类别", "medCat", 300);
            AddDGVColumn(dgv, "通用名", "drugGenname", 300);
            AddDGVColumn(dgv, "剂型名称", "drugDosform", 80);
            AddDGVColumn(dgv, "规格", "drugSpec", 300);
            AddDGVColumn(dgv, "用法编码", "medcWayCodg", 250);
            AddDGVColumn(dgv, "用法名称", "medcWayDscr", 250);
            AddDGVColumn(dgv, "数量", "drugCnt", 250);
            AddDGVColumn(dgv, "药品剂量单位", "drugDosunt", 250);
            AddDGVColumn(dgv, "总量", "drugTotlcnt", 250);
            AddDGVColumn(dgv, "总量单位", "drugTotlcntEmp", 250);
            AddDGVColumn(dgv, "剂量", "sinDoscnt", 250);
            AddDGVColumn(dgv, "剂量单位", "sinDosunt", 250);
            AddDGVColumn(dgv, "给药方法编码", "usedFrquCodg", 250);
            AddDGVColumn(dgv, "给药方法名称", "usedFrquName", 250);
            AddDGVColumn(dgv, "医院审批标志", "hospApprFlag", 250);
        }

        /// <summary>
        /// Lays out 24 columns of upload records, with field names in Pascal case such as MdtrtID
        /// and HiRxno, unlike the lower camel names of the audit and detail layouts.
        /// </summary>
        public void SetHeaderTextOfPresUploadInfo(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "记录ID", "ID", 80);
            // The short status column near the front shows the same RxStasName field that appears
            // again further down under its full header.
            AddDGVColumn(dgv, "状态", "RxStasName", 80);
            AddDGVColumn(dgv, "医保就诊ID", "MdtrtID", 200);
            AddDGVColumn(dgv, "HIS就诊号", "Adm_Dr", 200);
            AddDGVColumn(dgv, "医保处方编号", "HiRxno", 180);
            AddDGVColumn(dgv, "处方追溯码", "RxTraceCode", 300);
            AddDGVColumn(dgv, "姓名", "PatnName", 250);
            AddDGVColumn(dgv, "证件号码", "Certno", 250);
            AddDGVColumn(dgv, "医疗机构编号", "FixmedinsCode", 250);
            AddDGVColumn(dgv, "开方医保医师代码", "DrCode", 250);
            AddDGVColumn(dgv, "证件类型", "PsnCertType", 250);
            AddDGVColumn(dgv, "开方医师姓名", "PrscDrName", 250);
            AddDGVColumn(dgv, "审方药师科室名称", "PharDeptName", 250);
            AddDGVColumn(dgv, "审方药师姓名", "PharName", 250);
            AddDGVColumn(dgv, "医疗机构药师审方时间", "PharChkTime", 250);
            AddDGVColumn(dgv, "发生时间", "OccurTime", 250);
            AddDGVColumn(dgv, "医保处方状态编码", "RxStasCodg", 250);
            // The six columns from here to the end hold the undo (撤销) doctor, reason and time.
            // They exist only in this layout, not in the progress layout below.
            AddDGVColumn(dgv, "医保处方状态名称", "RxStasName", 250);
            AddDGVColumn(dgv, "撤销医师的医保医师代码", "UndrCode", 250);
            AddDGVColumn(dgv, "撤销医师姓名", "UndoDrName", 250);
            AddDGVColumn(dgv, "撤销医师证件类型", "UndoDrCertType", 250);
            AddDGVColumn(dgv, "撤销医师证件号码", "UndoDrCertno", 250);
            AddDGVColumn(dgv, "撤销原因描述", "UndoRea", 250);
            AddDGVColumn(dgv, "撤销时间", "UndoTime", 250);
        }
        /// <summary>
        /// Lays out 17 columns of upload progress. The first 16 match SetHeaderTextOfPresUploadInfo
        /// except for the status column.
        /// </summary>
        public void SetHeaderTextOfPresUploadProcessInfo(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "记录ID", "ID", 80);
            // Here the status column reads the Upload field instead of RxStasName.
            AddDGVColumn(dgv, "状态", "Upload", 80);
            AddDGVColumn(dgv, "医保就诊ID", "MdtrtID", 200);
            AddDGVColumn(dgv, "HIS就诊号", "Adm_Dr", 200);
            AddDGVColumn(dgv, "医保处方编号", "HiRxno", 180);
            AddDGVColumn(dgv, "处方追溯码", "RxTraceCode", 300);
            AddDGVColumn(dgv, "姓名", "PatnName", 250);
            AddDGVColumn(dgv, "证件号码", "Certno", 250);
            AddDGVColumn(dgv, "医疗机构编号", "FixmedinsCode", 250);
            AddDGVColumn(dgv, "开方医保医师代码", "DrCode", 250);
            AddDGVColumn(dgv, "证件类型", "PsnCertType", 250);
            AddDGVColumn(dgv, "开方医师姓名", "PrscDrName", 250);
            AddDGVColumn(dgv, "审方药师科室名称", "PharDeptName", 250);
            AddDGVColumn(dgv, "审方药师姓名", "PharName", 250);
            AddDGVColumn(dgv, "医疗机构药师审方时间", "PharChkTime", 250);
            AddDGVColumn(dgv, "发生时间", "OccurTime", 250);
            // The list ends at the status name, with no RxStasCodg column and no undo columns.
            AddDGVColumn(dgv, "医保处方状态名称", "RxStasName", 250);
        }
        /// <summary>
        /// Lays out the 7 columns of prescription audit results, from hiRxno through the auditing
        /// pharmacist's name and code.
        /// </summary>
        public void SetHeaderTextOfPresPresAuditResults(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医保处方编号", "hiRxno", 100);
            AddDGVColumn(dgv, "处方审核状态代码", "rxChkStasCodg", 100);
            AddDGVColumn(dgv, "处方审核状态", "rxChkStasName", 200);
            AddDGVColumn(dgv, "处方审核意见", "rxChkOpnn", 180);
            AddDGVColumn(dgv, "处方审核时间", "rxChkTime", 300);
            AddDGVColumn(dgv, "医保药师姓名", "pharName", 80);
            AddDGVColumn(dgv, "医保药师代码", "pharCode", 200);
        }
        /// <summary>
        /// Lays out the 14 columns of prescription check info, from the HIS and insurance
        /// prescription numbers through the total medical fee.
        /// </summary>
        public void SetHeaderTextOfPresPresCheckInfo(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "HIS处方号", "HospRxno", 80);
            AddDGVColumn(dgv, "医保处方号", "HiRxno", 80);
            AddDGVColumn(dgv, "医保就诊ID", "MdtrtId", 100);
            AddDGVColumn(dgv, "人员名称", "PatnName", 200);
            AddDGVColumn(dgv, "人员证件类型", "PsnCertType", 100);
            AddDGVColumn(dgv, "证件号码", "Certno", 100);
            AddDGVColumn(dgv, "医疗类别", "MedType", 70);
            AddDGVColumn(dgv, "住院/门诊号", "IptOtpNo", 70);
            AddDGVColumn(dgv, "开方科室名称", "PrscDeptName", 70);
            AddDGVColumn(dgv, "开方医师姓名", "prscDrName", 70);
            AddDGVColumn(dgv, "就诊时间", "MdtrtTime", 70);
            AddDGVColumn(dgv, "主诊断代码", "MaindiagCode", 70);
            AddDGVColumn(dgv, "主诊断名称", "MaindiagName", 70);
            AddDGVColumn(dgv, "医疗费总额", "MedfeeSumamt", 70);
        }

        /// <summary>
        /// Lays out the 10 columns of prescription data, ending with the valid days and the valid
        /// end time.
        /// </summary>
        public void SetHeaderTextOfPresDataInfo(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医保处方号", "hiRxno", 80);
            AddDGVColumn(dgv, "定点医疗机构编号", "fixmedinsCode", 100);
            AddDGVColumn(dgv, "定点医疗机构名称", "fixmedinsName", 200);
            AddDGVColumn(dgv, "长期处方标志", "longRxFlag", 100);
            AddDGVColumn(dgv, "开方时间", "prscTime", 100);
            AddDGVColumn(dgv, "医保处方状态名称", "rxStasName", 70);
            AddDGVColumn(dgv, "处方类别名称", "rxTypeName", 70);
            AddDGVColumn(dgv, "医保处方使用状态名称", "rxUsedStasName", 70);
            AddDGVColumn(dgv, "处方有效天数", "valiDays", 70);
            AddDGVColumn(dgv, "有效截止时间", "valiEndTime", 70);
        }
        /// <summary>
        /// Lays out the 36 columns of prescription detail items. This is the widest layout here,
        /// and most of its columns use the number 70.
        /// </summary>
        public void SetHeaderTextOfPresDetlListInfo(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            // The catalogue codes come first, then item classification, herbal data, drug flags,
            // product data, price and amount, route and time span, dosage, frequency, stock and
            // finally the approval flag.
            AddDGVColumn(dgv, "医保目录编码", "medListCodg", 80);
            AddDGVColumn(dgv, "定点医药机构目录编号", "fixmedinsHilistId", 100);
            AddDGVColumn(dgv, "医疗机构制剂标志", "hospPrepFlag", 200);
            AddDGVColumn(dgv, "处方项目分类代码", "rxItemTypeCode", 100);
            AddDGVColumn(dgv, "处方项目分类名称", "rxItemTypeName", 100);
            AddDGVColumn(dgv, "中药类别名称", "tcmdrugTypeName", 70);
            AddDGVColumn(dgv, "中药类别代码", "tcmdrugTypeCode", 70);
            AddDGVColumn(dgv, "草药脚注", "tcmherbFoote", 70);
            AddDGVColumn(dgv, "药物类型代码", "mednTypeCode", 70);
            AddDGVColumn(dgv, "药物类型名称", "mednTypeName", 70);
            AddDGVColumn(dgv, "主要用药标志", "mainMedcFlag", 70);
            AddDGVColumn(dgv, "加急标志", "urgtFlag", 70);
            AddDGVColumn(dgv, "基本药物标志", "basMednFlag", 70);
            AddDGVColumn(dgv, "是否进口药品", "impDrugFlag", 70);
            AddDGVColumn(dgv, "药品商品名", "drugProdname", 70);
            AddDGVColumn(dgv, "通用名编码", "gennameCodg", 70);
            AddDGVColumn(dgv, "药品通用名", "drugGenname", 70);
            AddDGVColumn(dgv, "药品剂型", "drugDosform", 70);
            AddDGVColumn(dgv, "药品规格", "drugSpec", 70);
            AddDGVColumn(dgv, "生厂厂家", "prdrName", 70);
            AddDGVColumn(dgv, "药品单价", "drugPric", 70);
            AddDGVColumn(dgv, "药品总金额", "drugSumamt", 70);
            AddDGVColumn(dgv, "用药途径代码", "medcWayCodg", 70);
            AddDGVColumn(dgv, "用药途径描述", "medcWayDscr", 70);
            AddDGVColumn(dgv, "用药开始时间", "medcBegntime", 70);
            AddDGVColumn(dgv, "用药结束时间", "medcEndtime", 70);
            AddDGVColumn(dgv, "用药天数", "medcDays", 70);
            AddDGVColumn(dgv, "药品总用药量", "drugCnt", 70);
            AddDGVColumn(dgv, "药品总用药剂量单位", "drugDosunt", 70);
            AddDGVColumn(dgv, "单次用量", "sinDoscnt", 70);
            AddDGVColumn(dgv, "单次剂量单位", "sinDosunt", 70);
            AddDGVColumn(dgv, "使用频次编码", "usedFrquCodg", 70);
            AddDGVColumn(dgv, "使用频次名称", "usedFrquName", 70);
            AddDGVColumn(dgv, "所需药品库存数量", "drugTotlcnt", 70);
            AddDGVColumn(dgv, "所需药品库存单位", "drugTotlcntEmp", 70);
            AddDGVColumn(dgv, "医院审批标志", "hospApprFlag", 70);
        }
        /// <summary>
        /// Lays out the 20 columns of outpatient and inpatient visit info, from medical type
        /// through the first-visit flag.
        /// </summary>
        public void SetHeaderTextOfPresOtpinfoInfo(DataGridView dgv)
        {

            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医疗类别", "medType", 80);
            AddDGVColumn(dgv, "住院/门诊号", "iptOpNo", 100);
            AddDGVColumn(dgv, "门诊住院标志", "otpIptFlag", 200);
            AddDGVColumn(dgv, "患者姓名", "patnName", 100);
            AddDGVColumn(dgv, "年龄", "patnAge", 100);
            AddDGVColumn(dgv, "性别", "gend", 70);
            AddDGVColumn(dgv, "过敏史", "algsHis", 70);
            AddDGVColumn(dgv, "险种类型", "insutype", 70);
            AddDGVColumn(dgv, "开方科室名称", "prscDeptName", 70);
            AddDGVColumn(dgv, "开方医师姓名", "prscDrName", 70);
            AddDGVColumn(dgv, "药师姓名", "pharName", 70);
            AddDGVColumn(dgv, "医疗机构药师审方时间", "pharChkTime", 70);
            AddDGVColumn(dgv, "就诊时间", "mdtrtTime", 70);
            AddDGVColumn(dgv, "病种编码", "diseCodg", 70);
            AddDGVColumn(dgv, "病种名称", "diseName", 70);
            AddDGVColumn(dgv, "是否特殊病种", "spDiseFlag", 70);
            AddDGVColumn(dgv, "主诊断代码", "maindiagCode", 70);
            AddDGVColumn(dgv, "主诊断名称", "maindiagName", 70);
            AddDGVColumn(dgv, "疾病病情描述", "diseCondDscr", 70);
            AddDGVColumn(dgv, "是否初诊", "fstdiagFlag", 70);
        }
        /// <summary>
        /// Lays out the 13 columns of the diagnosis list, ending with the four traditional Chinese
        /// medicine disease and syndrome columns.
        /// </summary>
        public void SetHeaderTextOfPresDiseListInfo(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "诊断类别", "diagType", 80);
            AddDGVColumn(dgv, "主诊断标志", "maindiagFlag", 100);
            AddDGVColumn(dgv, "诊断排序号", "diagSrtNo", 200);
            AddDGVColumn(dgv, "诊断代码", "diagCode", 100);
            AddDGVColumn(dgv, "诊断名称", "diagName", 100);
            AddDGVColumn(dgv, "诊断科室", "diagDept", 70);
            AddDGVColumn(dgv, "诊断医生编码", "diagDrNo", 70);
            AddDGVColumn(dgv, "诊断医生姓名", "diagDrName", 70);
            AddDGVColumn(dgv, "诊断时间", "diagTime", 70);
            AddDGVColumn(dgv, "中医病名代码", "tcmDiseCode", 70);
            AddDGVColumn(dgv, "中医病名名称", "tcmDiseName", 70);
            AddDGVColumn(dgv, "中医症候代码", "tcmsympCode", 70);
            AddDGVColumn(dgv, "中医症候", "tcmsymp", 70);
        }
    }
}
