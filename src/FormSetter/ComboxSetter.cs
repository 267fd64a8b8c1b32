/*
 * Fills Sunny.UI combo boxes from service JSON and reads values back from the bound rows. Both
 * fill methods parse the "result.data" array of a service response into a DataTable and bind it,
 * with fixed display and value columns per method. When that array is empty they fall back to the
 * column-only table from DataTableSetter. getCbxSelectedValue depends on one of these fills having
 * bound a DataTable.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using Sunny.UI;
using System;
using System.Data;
using System.Windows.Forms;

namespace DordaVik.FormSetter
{
    internal class ComboxSetter
    {
        InvokeHelper invoker = new InvokeHelper();
        HisIrisServices hIS = new HisIrisServices();
        MIIrisServices mIS = new MIIrisServices();
        public void setCbxInterfaceDataSource(UIComboBox cbx)
        {
            DataTable tmpTable = new DataTable();
            JArray tmp = new JArray();
            try
            {
                // A failed call or unparsable data shows the message and leaves tmp as the empty
                // array, so execution goes on into the empty-array branch instead of throwing.
                JObject result = mIS.getInterface();
                tmp = JArray.Parse(JsonHelper.getDestValue(result, "result.data"));
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            if (tmp.Count == 0)
            {
                DataTableSetter dts = new DataTableSetter();
                tmpTable = dts.setDgvInterfaceDataTable();
            }
            else
            {
                tmpTable = tmp.ToObject<DataTable>();
                // AcceptChanges marks every converted row Unchanged, so change tracking on the
                // bound table sees only later edits.
                tmpTable.AcceptChanges();
                cbx.DataSource = tmpTable;
                cbx.DisplayMember = "InterfaceName";
                cbx.ValueMember = "ID";
            }
        }
        public void setCbxDictionaryDataSource(string interfaceDr, string dicType, UIComboBox cbx)
        {
            InsuServices insuServices = new InsuServices();
            DataTable tmpTable = new DataTable();
            // There is no try/catch here, so a service or parse failure propagates to the caller.
            JObject result = insuServices.getSpecDictionary(interfaceDr, dicType);
            JArray tmp = new JArray();
            tmp = JArray.Parse(JsonHelper.getDestValue(result, "result.data"));
            if (tmp.Count == 0)
            {
                DataTableSetter dts = new DataTableSetter();
                tmpTable = dts.setDgvInterfaceDataTable();
                // The members are cleared because the fallback table has no name or code columns.
                cbx.DisplayMember = "";
                cbx.ValueMember = "";
                cbx.DataSource = tmpTable;
            }
            else
            {
                tmpTable = tmp.ToObject<DataTable>();
                tmpTable.AcceptChanges();
                cbx.DataSource = tmpTable;
                cbx.DisplayMember = "name";
                cbx.ValueMember = "code";
            }
        }
        public string getCbxSelectedValue(UIComboBox cbx, string selectedName)
        {
            try
            {
                // SelectedIndex is used directly as a row number, so selection 2 reads
                // table.Rows[2][selectedName]. A -1 selection, a source that is not a DataTable or
                // a missing column all end in the catch and return an empty string.
                DataTable table = (DataTable)cbx.DataSource;
                int index = cbx.SelectedIndex;
                return table.Rows[index][selectedName].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
