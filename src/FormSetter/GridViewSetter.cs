/*
 * Builds the column layouts for the program's WinForms DataGridView tables. Each public layout
 * method empties a grid's column collection and re-adds a fixed list of columns through three
 * private helpers: text columns, check-box columns for UseFlag fields, and one combo-box column.
 * Each column gets the same string as its Name and its DataPropertyName, so a bound DataTable
 * column or object property of that name fills it, and code can find the column by that name. The
 * class keeps no state; everything lives on the grid passed in. DatagridviewColumnWidthAdaptation
 * sizes columns from the cells present, so it belongs after a layout is set and data is bound.
 */
using System.Data;
using System.Windows.Forms;

namespace DordaVik.FormSetter
{
    /// <summary>
    /// Has no fields, so one instance can lay out any number of grids; each call changes only the
    /// grid it is given, and the last layout applied to a grid wins.
    /// </summary>
    internal class GridViewSetter
    {
        /// <summary>
        /// Creates a text column whose header shows headerText and whose cells read the source
        /// field named dataPropertyName. The same string becomes the column Name, so
        /// dgv.Columns["Code"] finds the column bound to Code. Width defaults to 120 pixels. A
        /// width below the column's MinimumWidth makes the Width setter throw
        /// ArgumentOutOfRangeException before the column is added.
        /// </summary>
        private void AddDGVColumn(DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
        {
            DataGridViewColumn dgvcolumn = new DataGridViewTextBoxColumn()
            {
                HeaderText = headerText,
                Width = width,
                DataPropertyName = dataPropertyName,
                Name = dataPropertyName,
            };
            // Each column is appended to the end of the collection, so the call order inside a
            // layout method is the left-to-right display order.
            dgv.Columns.Add(dgvcolumn);
        }

        /// <summary>
        /// Same construction as AddDGVColumn, but the cells draw a check box showing the bound
        /// value as checked or unchecked. The layouts here use it only for UseFlag fields.
        /// </summary>
        private void AddDGVCheckBoxColumn(DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
        {
            DataGridViewColumn dgvcolumn = new DataGridViewCheckBoxColumn()
            {
                HeaderText = headerText,
                Width = width,
                DataPropertyName = dataPropertyName,
                Name = dataPropertyName,
            };
            dgv.Columns.Add(dgvcolumn);
        }

        /// <summary>
        /// Adds a drop-down column fed by dt. Each row of dt offers one choice, displaying its
        /// Descripts value and storing its ID value in the bound field, so dt must contain columns
        /// with exactly those two names. The bound value picks the text shown: a HospitalDr of 3
        /// displays the Descripts of the dt row whose ID is 3. The match also needs the same type,
        /// so an integer ID does not match the string "3". A value that matches no ID makes the
        /// grid raise its DataError event.
        /// </summary>
        private void AddDGVComboxColumn(DataTable dt, DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
        {
            DataGridViewComboBoxColumn dgvcolumn = new DataGridViewComboBoxColumn
            {
                DataSource = dt,
                HeaderText = headerText,
                Width = width,
                DataPropertyName = dataPropertyName,
                Name = dataPropertyName,
                DisplayMember = "Descripts",
                ValueMember = "ID"
            };
            dgv.Columns.Add(dgvcolumn);
        }

        /// <summary>
        /// 添加接口维护表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfInterfaceMaintain(DataTable dt, DataGridView dgv)
        {
            // With AutoGenerateColumns off, binding a source shows only the columns listed below
            // and no extra ones for unlisted fields. The Clear call lets this method run again on
            // the same grid without stacking a second set of columns.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            // HospitalDr is shown through the combo column, so users see and pick a hospital
            // description while the row keeps the ID. dt must already follow AddDGVComboxColumn's
            // Descripts/ID shape when this runs.
            AddDGVComboxColumn(dt, dgv, "医院ID", "HospitalDr", 200);
            AddDGVColumn(dgv, "编码", "InterfaceNO", 200);
            AddDGVColumn(dgv, "名称", "InterfaceName", 200);
            AddDGVColumn(dgv, "中心编码", "HospitalNO", 120);
            AddDGVColumn(dgv, "医院等级", "HospitalLevel", 120);
            AddDGVColumn(dgv, "中心网址", "CenterURL", 120);
            AddDGVColumn(dgv, "中心网址2", "CenterURL2", 120);
            AddDGVColumn(dgv, "对应DLL名称", "DLLName", 120);
            AddDGVColumn(dgv, "区划代码", "AreaCode", 120);
            // UseFlag is the only check-box column in this layout; every other field shows as
            // text.
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag", 100);
        }

        /// <summary>
        /// 添加药品表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfDrug(DataGridView dgv)
        {
            // Drug catalog layout of 16 columns. This setter leaves AutoGenerateColumns as the
            // grid already has it, so whether a bound source's unlisted fields also appear depends
            // on that setting.
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "编码", "Code", 300);
            AddDGVColumn(dgv, "名称", "Name", 300);
            AddDGVColumn(dgv, "批准文号", "ApprovalNO", 200);
            AddDGVColumn(dgv, "剂型", "DosageFormCode", 120);
            AddDGVColumn(dgv, "剂型名称", "DosageFormName", 120);
            AddDGVColumn(dgv, "规格", "Specification", 120);
            AddDGVColumn(dgv, "包装单位", "UnitOfPackag", 100);
            AddDGVColumn(dgv, "计价单位", "UnitOfValuation", 100);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 100);
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag", 100);
            AddDGVColumn(dgv, "特殊药品标志", "SpecialFlag", 120);
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
            AddDGVColumn(dgv, "限制标志", "LimitFlag", 120);
            AddDGVColumn(dgv, "限制范围", "LimitRange", 120);
            AddDGVColumn(dgv, "生产厂家", "Manufacturers", 120);
            AddDGVColumn(dgv, "版本号", "VersionNO", 120);
        }

        /// <summary>
        ///  添加中心日志表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfCenterLog(DataGridView dgv)
        {
            // Center log layout of 14 columns. inparam and outparam hold the input and output
            // parameters but get only 120 pixels each, so only their beginning is visible unless
            // the width routine below widens them.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();

            AddDGVColumn(dgv, "报文ID", "msgid", 200);
            AddDGVColumn(dgv, "交易编号", "infno", 80);
            AddDGVColumn(dgv, "医保编号", "psn_no", 200);
            AddDGVColumn(dgv, "交易时间", "inf_time", 200);
            AddDGVColumn(dgv, "参保地", "insuplc_admdvs", 100);
            AddDGVColumn(dgv, "就医地", "mdtrtarea_admvs", 100);
            AddDGVColumn(dgv, "入参", "inparam", 120);

            AddDGVColumn(dgv, "出参", "outparam", 120);
            AddDGVColumn(dgv, "操作员", "opter", 80);
            AddDGVColumn(dgv, "有效标志", "validflag", 60);
            AddDGVColumn(dgv, "接收系统编码", "recer_sys_code", 60);
            AddDGVColumn(dgv, "设备编号", "dev_no", 200);
            AddDGVColumn(dgv, "医疗机构编码", "fixmedins_code", 150);
            AddDGVColumn(dgv, "医疗机构名称", "fixmedins_name", 300);
        }

        /// <summary>
        /// 添加登记表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfRegister(DataGridView dgv)
        {
            // Registration grid of 17 columns in display order, from the HIS visit number AdmID
            // through the registration number InsuRegID to msgid at the far right.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "HIS就诊号", "AdmID", 80);
            AddDGVColumn(dgv, "姓名", "Pat_Name", 80);
            AddDGVColumn(dgv, "医保编号", "PersonalNO", 300);
            AddDGVColumn(dgv, "医保登记号", "InsuRegID", 250);
            AddDGVColumn(dgv, "中心登记时间", "RegDate", 200);
            AddDGVColumn(dgv, "发生时间", "OccurTime", 200);
            AddDGVColumn(dgv, "险种", "InsuType", 80);
            AddDGVColumn(dgv, "凭证类型", "Cert_Type", 60);
            AddDGVColumn(dgv, "凭证编号", "Cert_NO", 250);
            AddDGVColumn(dgv, "医疗类别", "med_type", 60);
            AddDGVColumn(dgv, "参保地", "insuplc_admdvs", 60);
            AddDGVColumn(dgv, "就医地", "mdtrtarea_admvs", 60);
            AddDGVColumn(dgv, "登记状态", "RegState", 60);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 60); ;
            AddDGVColumn(dgv, "类型", "Type", 60);
            AddDGVColumn(dgv, "取消登记时间", "CancleRegDate", 200);
            AddDGVColumn(dgv, "报文ID", "msgid", 250);
        }

        /// <summary>
        /// 添加签到表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfSign(DataGridView dgv)
        {
            // Sign-in records. HospitalDr and InterfaceDr appear here as plain text columns rather
            // than through a combo list, so the stored values themselves are shown.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医院代码", "HospitalDr", 100);
            AddDGVColumn(dgv, "接口类型", "InterfaceDr", 100);
            AddDGVColumn(dgv, "操作员编号", "OperatorNO", 120);
            AddDGVColumn(dgv, "操作员姓名", "OperatorName", 120);
            AddDGVColumn(dgv, "签到日期", "SignDate", 140);
            AddDGVColumn(dgv, "MAC", "Mac", 170);
            AddDGVColumn(dgv, "IP", "IP", 100);
            AddDGVColumn(dgv, "签到流水号", "SignNo", 130);
            AddDGVColumn(dgv, "Division", "Division", 100);
            AddDGVColumn(dgv, "操作时间", "CreateTime", 180);
        }

        /// <summary>
        /// 添加中草药目录表格列名
        /// </summary>
        public void SetHeaderTextOfChineseMedicine(DataGridView dgv)
        {
            // The herbal medicine catalog reuses the generic catalog property names
            // (DosageFormCode, CategoryCode, CategoryName, Specification) under herb-specific
            // headers. The headers, not the property names, tell what each column holds.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 200);
            AddDGVColumn(dgv, "名称", "Name", 500);
            AddDGVColumn(dgv, "单复方标志", "DosageFormCode", 200);
            AddDGVColumn(dgv, "药用部位", "DosageFormName", 300);
            AddDGVColumn(dgv, "质量等级", "CategoryCode", 200);
            AddDGVColumn(dgv, "中草药年份", "CategoryName", 200);
            AddDGVColumn(dgv, "安全计量", "Specification", 200);
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
        }

        /// <summary>
        /// 添加制剂表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfPreparation(DataGridView dgv)
        {
            // Preparation layout of 15 columns. It holds the drug grid's fields without
            // Manufacturers, and UpdateTime moves up to fourth place.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 300);
            AddDGVColumn(dgv, "名称", "Name", 300);
            AddDGVColumn(dgv, "批准文号", "ApprovalNO", 200);
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
            AddDGVColumn(dgv, "剂型", "DosageFormCode", 100);
            AddDGVColumn(dgv, "剂型名称", "DosageFormName", 120);
            AddDGVColumn(dgv, "规格", "Specification", 120);
            AddDGVColumn(dgv, "包装单位", "UnitOfPackag", 100);
            AddDGVColumn(dgv, "计价单位", "UnitOfValuation", 100);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 100);
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag", 100);
            AddDGVColumn(dgv, "特殊药品标志", "SpecialFlag", 120);
            AddDGVColumn(dgv, "限制标志", "LimitFlag", 100);
            AddDGVColumn(dgv, "限制范围", "LimitRange", 120);
            AddDGVColumn(dgv, "版本号", "VersionNO", 120);
        }

        /// <summary>
        /// 添加肿瘤形态学表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfTumorMorphology(DataGridView dgv)
        {
            // Tumor morphology layout of ten columns. It places its headers over generic catalog
            // property names such as Code, Name, Connotation and CategoryCode, so a source must
            // expose those names for the cells to fill.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "唯一记录号", "Code", 300);
            AddDGVColumn(dgv, "肿瘤形态学ID", "Name", 200);
            AddDGVColumn(dgv, "肿瘤/细胞类型代码", "Connotation", 200);
            AddDGVColumn(dgv, "形态学分类代码", "DosageFormCode", 200);
            AddDGVColumn(dgv, "形态学分类", "DosageFormName", 200);
            AddDGVColumn(dgv, "数据创建时间", "CategoryCode", 200);
            AddDGVColumn(dgv, "数据更新时间", "CategoryName", 200);
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
            AddDGVColumn(dgv, "版本号", "VersionNO", 200);
            AddDGVColumn(dgv, "版本号名称", "VersionName", 400);
        }

        /// <summary>
        /// 中医疾病诊断目录表格
        /// </summary>
        /// <param name="dgv"></param>
        public void GetChineseDiagnoseJsonByTxt(DataGridView dgv)
        {
            // Despite the name, this method reads no text and returns nothing. It only clears the
            // grid and builds the eleven columns of the TCM disease diagnosis catalog. LocateCode
            // and LocateName appear only here and in the syndrome layout below.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "中医疾病诊断ID", "Code", 300);
            AddDGVColumn(dgv, "疾病分类名称", "Name", 200);
            AddDGVColumn(dgv, "科别类目代码", "LocateCode", 200);
            AddDGVColumn(dgv, "科别类目名称", "LocateName", 300);
            AddDGVColumn(dgv, "专科系统分类目代码", "DosageFormCode", 200);
            AddDGVColumn(dgv, "专科系统分类目名称", "DosageFormName", 300);
            AddDGVColumn(dgv, "疾病分类代码", "CategoryCode", 200);
            AddDGVColumn(dgv, "疾病分类名称", "CategoryName", 300);
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
            AddDGVColumn(dgv, "版本号", "VersionNO", 200);
            AddDGVColumn(dgv, "版本号名称", "VersionName", 400);
        }

        /// <summary>
        /// 中医证候目录表格
        /// </summary>
        /// <param name="dgv"></param>
        public void GetTCMSyndromeJsonByTxt(DataGridView dgv)
        {
            // Column layout for the TCM syndrome catalog. It uses the same eleven property names
            // in the same order as the diagnosis layout above, so one source shape can fill either
            // grid; only the headers differ.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "中医证候ID", "Code", 300);
            AddDGVColumn(dgv, "证候类目名称", "Name", 200);
            AddDGVColumn(dgv, "证候类目代码", "LocateCode", 200);
            AddDGVColumn(dgv, "证候类目名称", "LocateName", 300);
            AddDGVColumn(dgv, "证候属性代码", "DosageFormCode", 200);
            AddDGVColumn(dgv, "证候属性", "DosageFormName", 300);
            AddDGVColumn(dgv, "证候分类代码", "CategoryCode", 200);
            AddDGVColumn(dgv, "证候分类名称", "CategoryName", 300);
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
            AddDGVColumn(dgv, "版本号", "VersionNO", 200);
            AddDGVColumn(dgv, "版本号名称", "VersionName", 400);
        }

        /// <summary>
        /// 设置民族药表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void GetEthnicMedicineJsonByTxt(DataGridView dgv)
        {
            // Ethnic medicine layout of 47 columns, all 200 pixels wide except med_list_codg,
            // drug_genname and chemname at 300. Its property names are lowercase snake_case,
            // unlike the PascalCase catalog grids above, so the bound source needs fields named
            // this way.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 300);
            AddDGVColumn(dgv, "药品商品名", "drug_prodname", 200);
            AddDGVColumn(dgv, "通用名编号", "genname_codg", 200);
            AddDGVColumn(dgv, "药品通用名", "drug_genname", 300);
            AddDGVColumn(dgv, "民族药种类", "ethdrug_type", 200);
            AddDGVColumn(dgv, "化学名称", "chemname", 300);
            AddDGVColumn(dgv, "别名", "alis", 200);
            AddDGVColumn(dgv, "英文名称", "eng_name", 200);
            AddDGVColumn(dgv, "剂型", "dosform", 200);

            AddDGVColumn(dgv, "每次用量", "each_dos", 200);
            AddDGVColumn(dgv, "使用频次", "used_frqu", 200);
            AddDGVColumn(dgv, "国家药品编号", "nat_drug_no", 200);
            AddDGVColumn(dgv, "用法", "used_mtd", 200);
            AddDGVColumn(dgv, "成分", "ing", 200);
            AddDGVColumn(dgv, "性状", "chrt", 200);
            AddDGVColumn(dgv, "不良反应", "defs", 200);
            AddDGVColumn(dgv, "禁忌", "tabo", 200);
            AddDGVColumn(dgv, "注意事项", "mnan", 200);
            AddDGVColumn(dgv, "贮藏", "stog", 200);

            AddDGVColumn(dgv, "药品规格", "drug_spec", 200);
            AddDGVColumn(dgv, "计价单位类型", "prcunt_type", 200);
            AddDGVColumn(dgv, "非处方药标志", "otc_flag", 200);
            AddDGVColumn(dgv, "包装材质", "pacmatl", 200);
            AddDGVColumn(dgv, "包装规格", "pacspec", 200);
            AddDGVColumn(dgv, "最小使用单位", "min_useunt", 200);
            AddDGVColumn(dgv, "最小销售单位", "min_salunt", 200);
            AddDGVColumn(dgv, "说明书", "manl", 200);
            AddDGVColumn(dgv, "给药途径", "rute", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);

            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "药理分类", "pham_type", 200);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "包装数量", "pac_cnt", 200);
            AddDGVColumn(dgv, "最小计量单位", "min_unt", 200);
            AddDGVColumn(dgv, "最小包装数量", "min_pac_cnt", 200);
            AddDGVColumn(dgv, "最小包装单位", "min_pacunt", 200);
            AddDGVColumn(dgv, "最小制剂单位", "min_prepunt", 200);
            AddDGVColumn(dgv, "药品有效期", "drug_expy", 200);
            AddDGVColumn(dgv, "功能主治", "efcc_atd", 200);

            AddDGVColumn(dgv, "最小计价单位", "min_prcunt", 200);
            AddDGVColumn(dgv, "五笔助记码", "wubi", 200);
            AddDGVColumn(dgv, "拼音助记码", "pinyin", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "数据创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "数据更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
        }

        /// <summary>
        /// 医保目录表格
        /// </summary>
        /// <param name="dgv"></param>
        public void GetMedInsuCatalogJsonByTxt(DataGridView dgv)
        {
            // Insurance catalog layout of 28 columns. It ends with the run from updt_time through
            // poolarea_no. The next two layouts end with the same run in the same order, and the
            // two after those insert tabname before poolarea_no, so these grids stay aligned only
            // if they are edited together.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;

            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 300);
            AddDGVColumn(dgv, "医保目录名称", "hilist_name", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 150);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "医疗收费项目类别", "med_chrgitm_type", 180);
            AddDGVColumn(dgv, "收费项目等级", "chrgitm_lv", 180);

            AddDGVColumn(dgv, "限制使用标志", "lmt_used_flag", 180);
            AddDGVColumn(dgv, "目录类别", "list_type", 150);
            AddDGVColumn(dgv, "医疗使用标志", "med_use_flag", 150);
            AddDGVColumn(dgv, "生育使用标志", "matn_used_flag", 150);
            AddDGVColumn(dgv, "医保目录使用类别", "hilist_use_type", 180);
            AddDGVColumn(dgv, "限复方使用类型", "lmt_cpnd_type", 150);
            AddDGVColumn(dgv, "五笔助记码", "wubi", 180);
            AddDGVColumn(dgv, "拼音助记码", "pinyin", 180);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);

            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 150);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 150);
        }

        /// <summary>
        /// 设置项目对照医保目录表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void GetMedInsuCorrespondencJsonByTxt(DataGridView dgv)
        {
            // Correspondence layout of 19 columns. It puts the medical list code beside the
            // insurance list code it is paired with, followed by list type, region, validity dates
            // and the shared audit columns.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;

            AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 200);
            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 200);
            AddDGVColumn(dgv, "目录类别", "list_type", 150);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 150);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "备注", "memo", 300);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);

            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 150);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 150);
        }

        /// <summary>
        /// 设置医药机构对照中心医药机构目录表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void GetMedInstCorrespondencJsonByTxt(DataGridView dgv)
        {
            // Institution correspondence layout of 28 columns, all 200 pixels wide except
            // optins_no and poolarea_no at 150. It starts with the institution code and the
            // institution's own list code and name before the shared catalog fields.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;

            AddDGVColumn(dgv, "定点医药机构编号", "fixmedins_code", 200);
            AddDGVColumn(dgv, "定点医药机构目录编号", "medins_list_codg", 200);
            AddDGVColumn(dgv, "定点医药机构目录名称", "medins_list_name", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "目录类别", "list_type", 200);
            AddDGVColumn(dgv, "医疗目录编码", "med_list_codg", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "批准文号", "aprvno", 200);
            AddDGVColumn(dgv, "剂型", "dosform", 200);
            AddDGVColumn(dgv, "除外内容", "exct_cont", 200);
            AddDGVColumn(dgv, "项目内涵", "item_cont", 200);
            AddDGVColumn(dgv, "计价单位", "prcunt", 200);
            AddDGVColumn(dgv, "规格", "spec", 200);
            AddDGVColumn(dgv, "包装规格", "pacspec", 200);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 200);
            AddDGVColumn(dgv, "唯一记录号", "rid", 200);
            AddDGVColumn(dgv, "更新时间", "updt_time", 200);
            AddDGVColumn(dgv, "创建人", "crter_id", 200);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 200);
            AddDGVColumn(dgv, "创建时间", "crte_time", 200);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 200);
            AddDGVColumn(dgv, "经办时间", "opt_time", 200);
            AddDGVColumn(dgv, "经办机构", "optins_no", 150);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 150);
        }

        /// <summary>
        /// 设置医保定价上下限比例表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void GetMedInsuFixedPriceJsonByTxt(DataGridView dgv)
        {
            // Price-limit layout. hilist_pric_uplmt_amt is its only amount column. tabname appears
            // here and in the self-pay proportion layout but in none of the other catalog grids.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;

            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 300);
            AddDGVColumn(dgv, "医保目录限价类型", "hilist_lmtpric_type", 200);
            AddDGVColumn(dgv, "医保目录超限处理方式", "overlmt_dspo_way", 200);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 200);
            AddDGVColumn(dgv, "开始日期", "begndate", 200);
            AddDGVColumn(dgv, "结束日期", "enddate", 200);
            AddDGVColumn(dgv, "医保目录定价上限金额", "hilist_pric_uplmt_amt", 200);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 100);
            AddDGVColumn(dgv, "唯一记录号", "rid", 300);
            AddDGVColumn(dgv, "更新时间", "updt_time", 180);
            AddDGVColumn(dgv, "创建人", "crter_id", 110);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 150);
            AddDGVColumn(dgv, "创建时间", "crte_time", 180);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 150);
            AddDGVColumn(dgv, "经办人", "opter_id", 110);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 150);
            AddDGVColumn(dgv, "经办时间", "opt_time", 180);
            AddDGVColumn(dgv, "经办机构", "optins_no", 150);
            AddDGVColumn(dgv, "表名", "tabname", 180);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 150);
        }

        /// <summary>
        /// 设置医保标准首先自付比例表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void GetMedInsuFirstPayProportionJsonByTxt(DataGridView dgv)
        {
            // Self-pay proportion layout. It shares the audit columns and tabname with the
            // price-limit grid above, in the same order but with different widths. selfpay_prop
            // sits just before the validity and audit columns.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;

            AddDGVColumn(dgv, "医保目录编码", "hilist_code", 220);
            AddDGVColumn(dgv, "医保目录自付比例人员类别", "selfpay_prop_psn_type", 210);
            AddDGVColumn(dgv, "目录自付比例类别", "selfpay_prop_type", 180);
            AddDGVColumn(dgv, "参保机构医保区划", "insu_admdvs", 150);
            AddDGVColumn(dgv, "开始日期", "begndate", 180);
            AddDGVColumn(dgv, "结束日期", "enddate", 180);
            AddDGVColumn(dgv, "自付比例", "selfpay_prop", 110);
            AddDGVColumn(dgv, "有效标志", "vali_flag", 110);
            AddDGVColumn(dgv, "唯一记录号", "rid", 250);
            AddDGVColumn(dgv, "更新时间", "updt_time", 180);
            AddDGVColumn(dgv, "创建人", "crter_id", 100);
            AddDGVColumn(dgv, "创建人姓名", "crter_name", 150);
            AddDGVColumn(dgv, "创建时间", "crte_time", 180);
            AddDGVColumn(dgv, "创建机构", "crte_optins_no", 200);
            AddDGVColumn(dgv, "经办人", "opter_id", 200);
            AddDGVColumn(dgv, "经办人姓名", "opter_name", 150);
            AddDGVColumn(dgv, "经办时间", "opt_time", 180);
            AddDGVColumn(dgv, "经办机构", "optins_no", 150);
            AddDGVColumn(dgv, "表名", "tabname", 180);
            AddDGVColumn(dgv, "统筹区", "poolarea_no", 150);
        }

        /// <summary>
        /// 设置医药机构表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void GetMedicalInstitutionJsonByTxt(DataGridView dgv)
        {
            // Institution list of six columns. It clears the grid but leaves AutoGenerateColumns
            // as it is, so a bound source's other fields may also show, depending on the grid's
            // current setting.
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "定点医药机构编号", "fixmedins_code", 180);
            AddDGVColumn(dgv, "定点医药机构名称", "fixmedins_name", 400);
            AddDGVColumn(dgv, "统一社会信用代码", "uscc", 200);
            AddDGVColumn(dgv, "定点医疗服务机构类型", "fixmedins_type", 200);
            AddDGVColumn(dgv, "医院等级", "hosp_lv", 100);
            AddDGVColumn(dgv, "除外内容", "exp_content", 200);
        }

        /// <summary>
        /// 添加字典表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfDictionary(DataGridView dgv)
        {
            // Dictionary grid. descripts fills the wide 500-pixel name column, and insuCode groups
            // entries by category. The last two columns show CreateDate and CreateTime under
            // update headers.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "大类", "insuCode", 120);
            AddDGVColumn(dgv, "编码", "code", 120);
            AddDGVColumn(dgv, "名称", "descripts", 500);
            AddDGVColumn(dgv, "查找码", "pinyinSearchCode", 200);
            AddDGVColumn(dgv, "更新日期", "CreateDate", 150);
            AddDGVColumn(dgv, "更新时间", "CreateTime", 150);
        }

        /// <summary>
        /// 添加诊疗目录表格测列头
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfMedicalService(DataGridView dgv)
        {
            // Medical service catalog of 15 columns. ChargeStandards and CeilingPrice appear under
            // the headers for the non-public second-level and third-level prices.
            // AutoGenerateColumns is left as the grid has it.
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "编码", "Code", 300);
            AddDGVColumn(dgv, "名称", "Name", 300);
            AddDGVColumn(dgv, "说明", "Instructions", 200);
            AddDGVColumn(dgv, "除外内容", "ExceptContent", 200);
            AddDGVColumn(dgv, "项目内涵", "Connotation", 200);
            AddDGVColumn(dgv, "非公立二级价格", "ChargeStandards", 250);
            AddDGVColumn(dgv, "非公立三级价格", "CeilingPrice", 250);
            AddDGVColumn(dgv, "计价单位", "UnitOfValuation", 100);
            AddDGVColumn(dgv, "规格", "Specification", 120);
            AddDGVColumn(dgv, "收费等级", "ChargeItemLevel", 100);
            AddDGVColumn(dgv, "收费等级名称", "ChargeItemLevelName", 160);
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
            AddDGVColumn(dgv, "限制标志", "LimitFlag", 100);
            AddDGVColumn(dgv, "限制范围", "LimitRange", 120);
            AddDGVColumn(dgv, "版本号", "VersionNO", 120);
        }

        /// <summary>
        /// 添加医用耗材表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfMaterials(DataGridView dgv)
        {
            // Medical consumables use the drug grid's 16 fields in the same order, with some
            // narrower widths. Unlike the drug layout, this one turns AutoGenerateColumns off.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 300);
            AddDGVColumn(dgv, "名称", "Name", 300);
            AddDGVColumn(dgv, "批准文号", "ApprovalNO", 200);
            AddDGVColumn(dgv, "剂型", "DosageFormCode", 100);
            AddDGVColumn(dgv, "剂型名称", "DosageFormName", 120);
            AddDGVColumn(dgv, "规格", "Specification", 120);
            AddDGVColumn(dgv, "包装单位", "UnitOfPackag", 120);
            AddDGVColumn(dgv, "计价单位", "UnitOfValuation", 120);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 100);
            AddDGVCheckBoxColumn(dgv, "使用标志", "UseFlag", 100);
            AddDGVColumn(dgv, "特殊药品标志", "SpecialFlag", 120);
            AddDGVColumn(dgv, "更新时间", "UpdateTime", 180);
            AddDGVColumn(dgv, "限制标志", "LimitFlag", 100);
            AddDGVColumn(dgv, "限制范围", "LimitRange", 100);
            AddDGVColumn(dgv, "生产厂家", "Manufacturers", 120);
            AddDGVColumn(dgv, "版本号", "VersionNO", 120);
        }

        /// <summary>
        /// 添加疾病目录表格列名
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfDiagnose(DataGridView dgv)
        {
            // Disease catalog shows only Code and Name. Because generation is off, any other
            // fields in the bound source stay hidden.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 200);
            AddDGVColumn(dgv, "名称", "Name", 500);
        }

        /// <summary>
        /// 添加HIS对照项目表格列名
        /// </summary>
        public void SetHeaderTextOfMapping_HisDirectory(DataGridView dgv)
        {
            // HIS-to-center mapping grid. The hospital's item code and name sit beside the center
            // code and name, followed by mapping status, upload status and item details. tind is a
            // narrow 50-pixel sequence column.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "序号", "tind", 50);
            AddDGVColumn(dgv, "医院编码", "itemCode", 200);
            AddDGVColumn(dgv, "医院名称", "itemDesc", 300);
            AddDGVColumn(dgv, "中心编码", "insuCode", 250);
            AddDGVColumn(dgv, "中心名称", "insuName", 300);
            AddDGVColumn(dgv, "对照状态", "flag", 80);
            AddDGVColumn(dgv, "上传状态", "state", 80);
            AddDGVColumn(dgv, "规格", "spec", 200);
            AddDGVColumn(dgv, "单位", "itemUnitDesc", 70);
            AddDGVColumn(dgv, "批准文号", "pprovalNo", 200);
            AddDGVColumn(dgv, "厂家", "manfDesc", 200);
            AddDGVColumn(dgv, "价格", "itemPrice", 200);
        }

        /// <summary>
        /// Settlement list of 31 columns. Every column is 120 pixels wide except the first three
        /// identifiers at 150 and PatientName at 100. Amounts appear in plain text columns, since
        /// no number format is set here.
        /// </summary>
        public void SetHeaderTextOfSettlList(DataGridView dgv)
        {

            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医保编号", "PersonnelNO", 150);
            AddDGVColumn(dgv, "结算编号", "SettlementID", 150);
            AddDGVColumn(dgv, "就诊号", "MdtrtID", 150);
            AddDGVColumn(dgv, "姓名", "PatientName", 100);
            AddDGVColumn(dgv, "险种", "InsuranceType", 120);
            AddDGVColumn(dgv, "人员类别", "PersonType", 120);
            AddDGVColumn(dgv, "结算时间", "SettlementTime", 120);
            AddDGVColumn(dgv, "医疗类别", "MedicalType", 120);
            AddDGVColumn(dgv, "总金额", "Sumamt", 120);
            AddDGVColumn(dgv, "自付金额", "OwnPayAmount", 120);
            AddDGVColumn(dgv, "超限金额", "OverLimitAmount", 120);
            AddDGVColumn(dgv, "先行自付", "PreSelfPayAmount", 120);
            AddDGVColumn(dgv, "政策范围内金额", "InPolicyRangeAmount", 120);
            AddDGVColumn(dgv, "公务员补助金额", "CivilserviceAllowancePay", 120);
            AddDGVColumn(dgv, "大病补助金额", "SeriousIllnessPay", 120);
            AddDGVColumn(dgv, "大额补助金额", "LargeExpensesSupplementPay", 120);
            AddDGVColumn(dgv, "医疗救助金额", "MedicalAssistPay", 120);
            AddDGVColumn(dgv, "医院承担金额", "HospitalPartAmount", 120);
            AddDGVColumn(dgv, "其他支出金额", "OtherPay", 120);
            AddDGVColumn(dgv, "基金支付金额", "FundPaySumamt", 120);
            AddDGVColumn(dgv, "个人支付金额", "PersonPaySumamt", 120);
            AddDGVColumn(dgv, "现金支付金额", "PersonCashPay", 120);
            AddDGVColumn(dgv, "账户余额", "Balance", 120);
            AddDGVColumn(dgv, "共济账户支付金额", "AccountMutualAidAmount", 120);
            AddDGVColumn(dgv, "清算机构", "ClearingOrgan", 120);
            AddDGVColumn(dgv, "清算方式", "ClearingWay", 120);
            AddDGVColumn(dgv, "清算类型", "ClearingType", 120);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 120);
            AddDGVColumn(dgv, "参保地", "insuplc_admdvs", 120);
            AddDGVColumn(dgv, "MSGID", "MSGID", 120);
            AddDGVColumn(dgv, "HIS就诊号", "AdmID", 120);
        }

        public void SetHeaderTextOfCheck(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();

            AddDGVColumn(dgv, "医疗费总额", "medfee_sumamt", 150);
            AddDGVColumn(dgv, "统筹基金支付总额", "fund_pay_sumamt", 200);
            AddDGVColumn(dgv, "个人账户支付金额", "acct_pay", 200);
            AddDGVColumn(dgv, "结算笔数", "fixmedins_setl_cnt", 80);
            AddDGVColumn(dgv, "基础统筹金额（对账）", "BaseFundPay", 150);
            AddDGVColumn(dgv, "公务员补助金额", "CivilserviceAllowancePay", 150);
            AddDGVColumn(dgv, "医疗救助金额", "MedicalAssistPay", 150);
            AddDGVColumn(dgv, "共济账户支付金额", "AccountMutualAidAmount", 150);
            AddDGVColumn(dgv, "企业补充医疗金额", "EnterpriseSupplementPay", 150);
            AddDGVColumn(dgv, "职工大额医疗金额", "LargeExpensesSupplementPay", 150);
            AddDGVColumn(dgv, "居民大病医疗金额", "SeriousIllnessPay", 150);


            AddDGVColumn(dgv, "清算类别", "clr_type", 100);
            AddDGVColumn(dgv, "接口ID", "Interface_dr", 80);

            AddDGVColumn(dgv, "结算经办机构", "setl_optins", 180);
            AddDGVColumn(dgv, "险种", "insutype", 100);


        }

        /// <summary>
        /// 添加清算费用明细
        /// </summary>
        /// <param name="dgv"></param>
        public void SetHeaderTextOfClearing(DataGridView dgv)
        {
            // Clearing fee detail layout of nine columns. medfee_sumamt, acct_pay, clr_type and
            // Interface_dr reuse the property names of the reconciliation grid above.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医疗费总额", "medfee_sumamt", 80);
            AddDGVColumn(dgv, "统筹基金支付总额", "fund_appy_sum", 200);
            AddDGVColumn(dgv, "统筹医保认可费用总额", "med_sumfee", 300);
            AddDGVColumn(dgv, "个人账户支付金额", "acct_pay", 300);
            AddDGVColumn(dgv, "现金支付金额", "cash_payamt", 300);
            AddDGVColumn(dgv, "清算人次", "psntime", 100);
            AddDGVColumn(dgv, "清算方式", "clr_way", 120);
            AddDGVColumn(dgv, "清算类别", "clr_type", 120);
            AddDGVColumn(dgv, "接口ID", "Interface_dr", 80);
        }

        /// <summary>
        ///  添加GetClearingData清算获取表格列头
        /// </summary>
        public void SetHeaderTextOfClearingData(DataGridView dgv)
        {
            // Layout for clearing records of 16 columns. ApplyID heads each record, ClearYearMonth
            // with Begndate and Enddate gives the period, and the amounts appear as Sumamt,
            // MedAcceptSumamt, FundPay, CashPay and AccountPay.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "接口ID", "InterfaceDr", 80);
            AddDGVColumn(dgv, "清算ID", "ApplyID", 200);
            AddDGVColumn(dgv, "发生时间", "OccurTime", 200);
            AddDGVColumn(dgv, "清算类别", "ClrType", 200);
            AddDGVColumn(dgv, "清算方式", "ClrWay", 100);
            AddDGVColumn(dgv, "清算年月", "ClearYearMonth", 100);
            AddDGVColumn(dgv, "清算人次", "PersonTime", 120);
            AddDGVColumn(dgv, "总金额", "Sumamt", 120);
            AddDGVColumn(dgv, "医保认可金额", "MedAcceptSumamt", 120);
            AddDGVColumn(dgv, "基金支付金额", "FundPay", 120);
            AddDGVColumn(dgv, "现金支付金额", "CashPay", 120);
            AddDGVColumn(dgv, "账户支付金额", "AccountPay", 120);
            AddDGVColumn(dgv, "开始时间", "Begndate", 120);
            AddDGVColumn(dgv, "截止时间", "Enddate", 120);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 120);
            AddDGVColumn(dgv, "经办人", "Operator", 120);
        }

        /// <summary>
        /// Other-place reconciliation detail of 12 columns. MdtrtID and SettlementID identify the
        /// visit and the settlement, and insuplc_admdvs shows the insured region.
        /// </summary>
        public void SetHeaderTextOfOthPlcCheck(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "人员姓名", "PatientName", 120);
            AddDGVColumn(dgv, "人员编号", "PersonnelNO", 200);
            AddDGVColumn(dgv, "险种", "InsuranceType", 120);
            AddDGVColumn(dgv, "人员类别", "PersonType", 120);
            AddDGVColumn(dgv, "医疗费总额", "Sumamt", 180);
            AddDGVColumn(dgv, "基金支付总额", "FundPaySumamt", 200);
            AddDGVColumn(dgv, "个人账户支付", "AccountPaySumamt", 200);
            AddDGVColumn(dgv, "就诊结算时间", "SettlementTime", 300);
            AddDGVColumn(dgv, "交易类型", "BillType", 100);
            AddDGVColumn(dgv, "就诊顺序号", "MdtrtID", 200);
            AddDGVColumn(dgv, "结算流水号", "SettlementID", 200);
            AddDGVColumn(dgv, "参保地", "insuplc_admdvs", 120);

        }



        /// <summary>
        /// HIS-side settlement records of 18 columns. They reuse the settlement list's property
        /// names where fields overlap, but the pooled fund amount comes from HealthInsurancePay
        /// rather than FundPaySumamt.
        /// </summary>
        public void SetHeaderTextOfHisSettlRec(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "就诊ID", "AdmID", 80);
            AddDGVColumn(dgv, "医保登记号", "MdtrtID", 200);
            AddDGVColumn(dgv, "结算ID", "SettlementID", 200);
            AddDGVColumn(dgv, "医保个人编号", "PersonnelNO", 200);
            AddDGVColumn(dgv, "姓名", "PatientName", 100);
            AddDGVColumn(dgv, "结算时间", "SettlementTime", 180);
            AddDGVColumn(dgv, "有效标志", "ValidFlag", 80);
            AddDGVColumn(dgv, "单据类型", "BillType", 80);
            AddDGVColumn(dgv, "医疗费总额", "Sumamt", 120);
            AddDGVColumn(dgv, "现金支付", "PersonCashPay", 120);
            AddDGVColumn(dgv, "统筹基金支付总额", "HealthInsurancePay", 120);
            AddDGVColumn(dgv, "个人账户支付金额", "AccountPaySumamt", 120);
            AddDGVColumn(dgv, "公务员补助金额", "CivilserviceAllowancePay", 120);
            AddDGVColumn(dgv, "医疗救助金额", "MedicalAssistPay", 120);
            AddDGVColumn(dgv, "共济账户支付金额", "AccountMutualAidAmount", 120);
            AddDGVColumn(dgv, "企业补充医疗金额", "EnterpriseSupplementPay", 120);
            AddDGVColumn(dgv, "职工大额医疗金额", "LargeExpensesSupplementPay", 120);
            AddDGVColumn(dgv, "居民大病医疗金额", "SeriousIllnessPay", 120);
        }

        /// <summary>
        /// Center-side settlement records of 11 columns, identified by psn_no, mdtrt_id, setl_id
        /// and msgid. stmt_rslt shows the result in a 50-pixel column. AutoGenerateColumns is left
        /// as the grid has it.
        /// </summary>
        public void SetHeaderTextOfDgvCenterSetlRec(DataGridView dgv)
        {
            dgv.Columns.Clear();

            AddDGVColumn(dgv, "序号", "sn", 50);
            AddDGVColumn(dgv, "个人编号", "psn_no", 200);
            AddDGVColumn(dgv, "医保就诊号", "mdtrt_id", 200);
            AddDGVColumn(dgv, "结算ID", "setl_id", 200);
            AddDGVColumn(dgv, "报文ID", "msgid", 200);
            AddDGVColumn(dgv, "结果", "stmt_rslt", 50);
            AddDGVColumn(dgv, "退费结算标志", "refd_setl_flag", 120);
            AddDGVColumn(dgv, "备注", "memo", 200);
            AddDGVColumn(dgv, "总费用", "medfee_sumamt", 120);
            AddDGVColumn(dgv, "基金支付", "fund_pay_sumamt", 120);
            AddDGVColumn(dgv, "账户支付", "acct_pay", 120);
        }

        /// <summary>
        /// Two-column code and name list for administrative division data. It binds to Code and
        /// Name, the same property names as the disease catalog grid.
        /// </summary>
        public void SetAdmdvsData(DataGridView dgv)
        {
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            AddDGVColumn(dgv, "编码", "Code", 150);
            AddDGVColumn(dgv, "名称", "Name", 300);
        }

        /// <summary>
        /// 列宽自适应
        /// </summary>
        /// <param name="dgv"></param>
        public void DatagridviewColumnWidthAdaptation(DataGridView dgv)
        {
            // Measures each column at the width its header and every cell need, sums those widths
            // in g, and chooses the grid-wide sizing mode from the total. Example: three columns
            // measured at 150, 200 and 250 give g = 600; on an 800-pixel grid Fill stretches them
            // across the whole width, while on a 500-pixel grid DisplayedCells is chosen. With no
            // columns, g stays 0 and Fill is chosen.
            int g = 0;
            // Turning generation off here keeps a later rebinding from adding columns that this
            // pass never measured.
            dgv.AutoGenerateColumns = false;
            for (int i = 0; i < dgv.Columns.Count; ++i)
            {
                // AllCells measures every row, including rows off screen, so the result depends on
                // the data already bound and can take longer on large tables.
                dgv.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells);
                g = g + dgv.Columns[i].Width;
            }
            // g is compared with the whole control width, row header and borders included. The
            // mode set below stays on the grid afterwards, so under Fill a later layout's column
            // widths are recomputed to fit the grid instead of kept as given.
            if (g > dgv.Size.Width)
            {
                //行填充完整后停止
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            }
            else
            {
                //填充整个窗体
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            // Repaints the grid at once so the new sizing mode shows without waiting for the next
            // paint.
            dgv.Refresh();

        }


        /// <summary>
        ///   添加PaipaViolationItem数据表格列头
        /// </summary>
        public void SetHeaderTextOfPAIPAVolaItem(DataGridView dgv)
        {
            // Builds a one-column list of rule names. With both the column header and the row
            // header strips hidden, it reads as a plain list. No setter here turns
            // ColumnHeadersVisible back on, so a grid reused for another layout keeps its column
            // headers hidden.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "规则名称", "rule_name", 500);
            dgv.ColumnHeadersVisible = false;
            dgv.RowHeadersVisible = false;
        }

        /// <summary>
        ///  添加PaipaViolationDetailDtos数据表格列头
        /// </summary>
        public void SetHeaderTextOfPAIPAVolaDetailDtos(DataGridView dgv)
        {
            // Violation detail layout of six columns. It hides row headers but leaves the column
            // header setting as it is, so on a grid last set up by SetHeaderTextOfPAIPAVolaItem
            // the column headers stay hidden.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            AddDGVColumn(dgv, "医保就诊号", "mdtrt_id", 200);
            AddDGVColumn(dgv, "违规明细标识", "jrd_id", 300);
            AddDGVColumn(dgv, "处方(医嘱)标识", "rx_id", 120);
            AddDGVColumn(dgv, "HIS就真号", "patn_id", 200);
            AddDGVColumn(dgv, "违规金额", "vola_amt", 200);
            AddDGVColumn(dgv, "违规明细类型", "vola_item_type", 120);
            dgv.RowHeadersVisible = false;
        }
    }
}
