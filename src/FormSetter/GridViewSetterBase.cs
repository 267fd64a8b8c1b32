/*
 * Gives derived setters a helper that appends a text column to a grid, using the data property
 * name both as the binding and as the column name; width defaults to 120.
 */
using System.Windows.Forms;

namespace DordaVik.FormSetter
{
    public class GridViewSetterBase
    {
        protected void AddDGVColumn(DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
        {
            DataGridViewColumn newCol = new DataGridViewTextBoxColumn();
            newCol.HeaderText = headerText;
            newCol.Width = width;
            newCol.DataPropertyName = dataPropertyName;
            newCol.Name = dataPropertyName;
            dgv.Columns.Add(newCol);
        }
    }
}
