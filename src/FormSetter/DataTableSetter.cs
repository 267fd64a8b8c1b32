/*
 * Builds the empty interface-configuration table that ComboxSetter falls back to when a service
 * returns an empty data array.
 */
using System.Data;
using System.Windows.Forms;

namespace DordaVik.FormSetter
{
    internal class DataTableSetter
    {
        /// <summary>
        /// Creates a fresh table with 13 string columns and no rows on each call. Each caller
        /// therefore gets its own instance and can bind or change it without touching another.
        /// </summary>
        public DataTable setDgvInterfaceDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("HospitalDr", typeof(string)));
            dt.Columns.Add(new DataColumn("InterfaceNO", typeof(string)));
            dt.Columns.Add(new DataColumn("InterfaceName", typeof(string)));
            dt.Columns.Add(new DataColumn("HospitalNO", typeof(string)));
            dt.Columns.Add(new DataColumn("HospitalLevel", typeof(string)));
            dt.Columns.Add(new DataColumn("CenterURL", typeof(string)));
            dt.Columns.Add(new DataColumn("CenterURL2", typeof(string)));
            dt.Columns.Add(new DataColumn("DLLName", typeof(string)));
            dt.Columns.Add(new DataColumn("AreaCode", typeof(string)));
            dt.Columns.Add(new DataColumn("UseFlag", typeof(string)));
            dt.Columns.Add(new DataColumn("InsuRegionDr", typeof(string)));
            dt.Columns.Add(new DataColumn("InsuRegionFlag", typeof(string)));
            dt.Columns.Add(new DataColumn("InsuCurrencyCataLogue", typeof(string)));
            return dt;
        }
    }
}
