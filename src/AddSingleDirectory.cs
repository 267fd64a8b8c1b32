/*
 * Provides a modal dialog for editing one directory entry, and returns the entry as a JSON object.
 * Each constructor builds the controls, selects the entry type in the combo box by index and
 * colours the required-field labels for that type. The DataRow constructor then copies an existing
 * row into the controls. The confirm button builds the result in joPamam and closes with OK, so
 * callers should read joPamam only after an OK result.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik
{
    public partial class AddSingleDirectory : Form
    {
        /// <summary>
        /// Index of the entry type, as passed to the constructor. It selects the combo item, picks
        /// the label colouring in initForm and becomes HisType in the result.
        /// </summary>
        private int direcType;
        /// <summary>
        /// Result object, filled only by AssignToJoParam when the user confirms. JObject.Add
        /// rejects a key that already exists, so it can be filled once per form instance.
        /// </summary>
        public JObject joPamam =new JObject();
        public AddSingleDirectory()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The index must be within the type combo's item range, or -1, or setting SelectedIndex
        /// throws. initForm runs after the selection, so its labels match the chosen type.
        /// </summary>
        public AddSingleDirectory(int direcType) 
        {
            InitializeComponent();
            this.direcType = direcType;
            this.cbxDirecType.SelectedIndex = this.direcType;
            initForm();
        }
        public AddSingleDirectory(int direcType, System.Data.DataRow dr)
        {
            InitializeComponent();
            this.direcType = direcType;
            this.cbxDirecType.SelectedIndex = this.direcType;
            initForm();
            // Runs after initForm, so the row's values are loaded into controls that are already
            // enabled and coloured.
            setValue(dr);
        }

        private void pnlClient_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Setting DialogResult on a form shown modally closes it with Cancel, and leaves joPamam
        /// untouched.
        /// </summary>
        private void btnNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Walks only the direct children of pnlClient. The rich text boxes sit in nested panels,
        /// and combo boxes are not TextBox, so neither is affected.
        /// </summary>
        private void setTextBoxEnabled(bool b)
        {
            Control.ControlCollection clt = this.pnlClient.Controls;
            foreach (Control i in clt)
            {
                if (i is TextBox)
                    i.Enabled = b;
            }
        }

        /// <summary>
        /// Maps stored flag text to a checkbox state: only "1" gives true; "", "0" and any other
        /// text give false.
        /// </summary>
        private bool getFlag(string value)
        {
            if (value == "")
            {
                return false;
            }
            else if (value == "1")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only type indexes 0 and 2 get extra required-field colouring. Every other type keeps the
        /// label colours set at design time.
        /// </summary>
        private void initForm()
        {
            setTextBoxEnabled(true);
            switch (this.direcType)
            {
                case 0:
                    initDrugForm();
                    break;
                case 2:
                    initDrugForm();
                    break;
            }
        }
        /// <summary>
        /// Each column is read by name. A missing column or a bad ChargeItemLevel throws, which
        /// jumps to the catch and leaves every later control with its previous value.
        /// </summary>
        private void setValue(System.Data.DataRow dr)
        {
            try
            {
                this.tbCode.Text = dr["Code"].ToString();
                this.tbName.Text = dr["Name"].ToString();
                this.tbLocateCode.Text = dr["LocateCode"].ToString();
                this.tbSafetyCode.Text = dr["DrugSafetyStandardCode"].ToString();
                this.tbDosageName.Text = dr["DosageFormName"].ToString();
                this.tbDosageCode.Text = dr["DosageFormCode"].ToString();
                this.tbCategory.Text = dr["CategoryName"].ToString();
                this.tbSpecification.Text = dr["Specification"].ToString();
                this.tbUnitOfPackag.Text = dr["UnitOfPackag"].ToString();
                this.tbUnitOfValuation.Text = dr["UnitOfValuation"].ToString();
                this.tbStartDate.Text = dr["StartDate"].ToString();
                this.tbEndDate.Text = dr["EndDate"].ToString();
                this.tbPinyinSearchCode.Text = dr["PinyinSearchCode"].ToString();
                this.rtbInstructions.Text= dr["Instructions"].ToString();
                this.rtbExceptContent.Text = dr["ExceptContent"].ToString();
                this.rtbConnotation.Text = dr["Connotation"].ToString();
                this.rtbLimitRange.Text = dr["LimitRange"].ToString();
                this.tbNote.Text = dr["Note"].ToString();
                this.tbApprovalNO.Text = dr["ApprovalNO"].ToString();
                this.tbVersionNO.Text = dr["VersionNO"].ToString();
                this.tbVersionName.Text = dr["VersionName"].ToString();
                this.cbUseFlag.Checked = getFlag(dr["UseFlag"].ToString());
                this.cbSpecialFlag.Checked = getFlag(dr["SpecialFlag"].ToString());
                this.cbLimitFlag.Checked = getFlag(dr["LimitFlag"].ToString());
                this.cbValidFlag.Checked = getFlag(dr["ValidFlag"].ToString());
                this.tbUniqueRecordNO.Text=dr["UniqueRecordNO"].ToString();
                this.tbNationalCode.Text=dr["NationalCode"].ToString();
                this.tbNationalName.Text=dr["NationalName"].ToString();
                this.tbManufacturers.Text=dr["Manufacturers"].ToString();
                // Stored levels are 1-based, e.g. "2" → index 1, the second item. A value above
                // the item count throws and is reported by the catch below.
                if (dr["ChargeItemLevel"].ToString()!="")
                {
                    this.cbxChargeItemLevel.SelectedIndex=int.Parse(dr["ChargeItemLevel"].ToString())-1;
                }
                else 
                {
                    this.cbxChargeItemLevel.Text=dr["ChargeItemLevel"].ToString();
                }
                this.tbCompany.Text=dr["Company"].ToString();
            }
            catch (Exception ex)
            {

                MessageBox.Show("setDrugInfo"+ex.Message);
            }
        }

        /// <summary>
        /// Reads every control into joPamam, and is called once from btnYes_Click before the dialog
        /// closes.
        /// </summary>
        private void AssignToJoParam()
        {
            // Takes the name from the combo's current text, while HisType below comes from the
            // constructor index. The two can differ if the user changes the combo.
            string HisTypeName = this.cbxDirecType.Text;
            string PinyinSearchCode = this.tbPinyinSearchCode.Text;
            if (this.tbPinyinSearchCode.Text == "")
            {
                PinyinSearchCode = "";
            }
            string chargeItemLevel = this.cbxChargeItemLevel.Text;
            if (chargeItemLevel != "")
            {
                // Turns the selection back into a zero-padded code, e.g. index 1 → "02". Typed
                // text that matches no item leaves SelectedIndex at -1 and gives "00".
                chargeItemLevel = "0" + (this.cbxChargeItemLevel.SelectedIndex + 1).ToString();
            }
            joPamam.Add("Code", this.tbCode.Text);
            joPamam.Add("Name", this.tbName.Text);
            // Stored types are 1-based, e.g. index 0 → 1. The parameterless constructor leaves
            // direcType at 0, so it gives 1.
            joPamam.Add("HisType", this.direcType + 1);
            joPamam.Add("HisTypeName", HisTypeName);
            joPamam.Add("LocateCode", this.tbLocateCode.Text);
            joPamam.Add("LocateName", this.tbLocateName.Text);
            joPamam.Add("DrugSafetyStandardCode", this.tbSafetyCode.Text);
            joPamam.Add("DosageFormCode", this.tbDosageCode.Text);
            joPamam.Add("DosageFormName", this.tbDosageName.Text);
            joPamam.Add("CategoryCode", "");
            joPamam.Add("CategoryName", this.tbCategory.Text);
            joPamam.Add("Specification", this.tbSpecification.Text);
            joPamam.Add("SpecificationCode", "");
            joPamam.Add("UnitOfPackag", this.tbUnitOfPackag.Text);
            joPamam.Add("UnitOfValuation", this.tbUnitOfValuation.Text);
            joPamam.Add("StartDate", this.tbStartDate.Text);
            joPamam.Add("EndDate", this.tbEndDate.Text);
            joPamam.Add("PinyinSearchCode", PinyinSearchCode);
            joPamam.Add("Instructions", this.rtbInstructions.Text);
            joPamam.Add("ExceptContent", this.rtbExceptContent.Text);
            joPamam.Add("Connotation", this.rtbConnotation.Text);
            joPamam.Add("Note", this.tbNote.Text);
            // Checkbox states are sent as 0 or 1, matching the "1" test in getFlag when a row is
            // read back.
            joPamam.Add("ValidFlag", Convert.ToInt32(this.cbValidFlag.Checked));
            joPamam.Add("ApprovalNO", this.tbApprovalNO.Text);
            joPamam.Add("VersionNO", this.tbVersionNO.Text);
            joPamam.Add("VersionName", this.tbVersionName.Text);
            joPamam.Add("UseFlag", Convert.ToInt32(this.cbUseFlag.Checked));
            joPamam.Add("SpecialFlag", Convert.ToInt32(this.cbSpecialFlag.Checked));
            joPamam.Add("LimitFlag", Convert.ToInt32(this.cbLimitFlag.Checked));
            joPamam.Add("LimitRange", this.rtbLimitRange.Text);
            joPamam.Add("UniqueRecordNO", this.tbUniqueRecordNO.Text);
            joPamam.Add("NationalCode", this.tbNationalCode.Text);
            joPamam.Add("NationalName", this.tbNationalName.Text);
            joPamam.Add("Manufacturers", this.tbManufacturers.Text);
            // Stamped with local time at confirm time, in a sortable 24-hour text format.
            joPamam.Add("UpdateTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            joPamam.Add("ChargeItemLevel", chargeItemLevel);
            joPamam.Add("Company", this.tbCompany.Text);
        }
        /// <summary>
        /// Marks extra fields as required for type indexes 0 and 2 by turning their labels red, on
        /// top of the red labels set at design time.
        /// </summary>
        private void initDrugForm()
        {
            lbApprovalNO.ForeColor = System.Drawing.Color.Red;//批准文号
            lbSpecification.ForeColor = System.Drawing.Color.Red;//规格
            lbManufacturers.ForeColor = System.Drawing.Color.Red;//生产厂家
            lbUnitOfPackag.ForeColor = System.Drawing.Color.Red;//包装单位
            lbCompany.ForeColor = System.Drawing.Color.Red;//销售公司
        }
        private void initMedicalServiceForm()
        {
 
        }
        private void initMaterialsForm()
        {

        }
        private void initDiagnoseForm()
        {

        }
        private void initDictionaryForm()
        {

        }

        private void textBox23_TextChanged(object sender, EventArgs e)
        {

        }

        private void lbUniqueRecordNO_Click(object sender, EventArgs e)
        {

        }

        private void tbUniqueRecordNO_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// joPamam is filled before DialogResult is set, so it is complete by the time the caller
        /// regains control.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            AssignToJoParam();
            this.DialogResult = DialogResult.OK;
        }
    }
}
