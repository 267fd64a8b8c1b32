// Stand-in for the PTControl library, written for this project: PTControl.DBLookupCombox and its AfterSelector event.
// A combo box whose drop-down is a filter TextBox above a grid bound to a DataTable; picking a row sets Text.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PTControl
{
    public delegate void AfterSelectorEventHandler(object sender, AfterSelectorEventArgs e);

    public class AfterSelectorEventArgs : EventArgs
    {
        public AfterSelectorEventArgs(int rowIndex, int columnIndex, object value)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
            Value = value;
        }

        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }

        /// <summary>The picked DataGridViewRow.</summary>
        public object Value { get; set; }
    }

    public class DBLookupCombox : ComboBox
    {
        /// <summary>Raised when a grid row is picked (double-click or Enter), after Text is set.</summary>
        public event AfterSelectorEventHandler AfterSelector;

        private readonly TextBox filterBox = new TextBox { Width = 300 };
        private readonly LookupGrid grid = new LookupGrid { Width = 300, Height = 220 };
        private readonly Panel host = new Panel();
        private readonly LookupPopup popup = new LookupPopup { Padding = Padding.Empty };
        private DataView view;

        public DBLookupCombox()
        {
            RowFilterVisible = true;
            DropDownHeight = 1;
            IntegralHeight = false;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoGenerateColumns = false;
            grid.BindingContext = new BindingContext();
            grid.ColumnNameChanged += (s, e) => e.Column.HeaderText = e.Column.Name;
            grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    Pick(grid.Rows[e.RowIndex], e.ColumnIndex);
                }
            };
            popup.Arrow = MoveRow;
            grid.Picked = () => Pick(grid.CurrentRow, grid.CurrentCell == null ? -1 : grid.CurrentCell.ColumnIndex);
            filterBox.TextChanged += (s, e) => ApplyFilter();
            filterBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    grid.Picked();
                }
            };
            host.Controls.Add(filterBox);
            host.Controls.Add(grid);
            popup.Items.Add(new ToolStripControlHost(host) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false });
        }

        /// <summary>Comma-separated columns of the DataTable shown in the grid (all columns when empty).</summary>
        public string sDisplayField { get; set; }

        /// <summary>Comma-separated grid column names (Name, as renamed by the caller) whose values form Text, joined with '|'.</summary>
        public string sDisplayMember { get; set; }

        /// <summary>Comma-separated DataTable columns matched by prefix against the filter text.</summary>
        public string sKeyWords { get; set; }

        /// <summary>Shows the filter TextBox above the grid.</summary>
        public bool RowFilterVisible { get; set; }

        /// <summary>The filter box of the drop-down.</summary>
        public TextBox TextBox
        {
            get { return filterBox; }
        }

        /// <summary>The grid of the drop-down; its columns exist once DataSource is set.</summary>
        public DataGridView DataGridView
        {
            get { return grid; }
        }

        /// <summary>The DataTable shown in the drop-down grid (not the combo list).</summary>
        public new object DataSource
        {
            get { return view == null ? null : view.Table; }
            set
            {
                DataTable table = value as DataTable;
                view = table == null ? null : new DataView(table);
                grid.DataSource = null;
                grid.Columns.Clear();
                if (table == null)
                {
                    return;
                }
                IEnumerable<string> fields = string.IsNullOrEmpty(sDisplayField)
                    ? table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                    : Split(sDisplayField);
                foreach (string field in fields)
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn { Name = field, HeaderText = field, DataPropertyName = field });
                }
                grid.DataSource = view;
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke((MethodInvoker)delegate
            {
                DroppedDown = false;
                ShowPopup();
            });
        }

        private void ShowPopup()
        {
            if (view == null)
            {
                return;
            }
            filterBox.Visible = RowFilterVisible;
            filterBox.Text = "";
            grid.Top = RowFilterVisible ? filterBox.Height + 2 : 0;
            host.Size = new Size(Math.Max(Width, Math.Max(grid.Width, RowFilterVisible ? filterBox.Width : 0)), grid.Bottom);
            popup.Items[0].Size = host.Size;
            popup.Show(this, 0, Height);
            // Mono's control host keeps the panel centred on the item's earlier height; pin it to the top.
            host.Location = Point.Empty;
            if (RowFilterVisible)
            {
                filterBox.Focus();
            }
            else
            {
                grid.Focus();
            }
        }

        private void ApplyFilter()
        {
            if (view == null)
            {
                return;
            }
            string text = filterBox.Text.Replace("'", "''");
            string pattern = "";
            foreach (char c in text)
            {
                pattern += c == '[' || c == ']' || c == '*' || c == '%' ? "[" + c + "]" : c.ToString();
            }
            view.RowFilter = text == "" || string.IsNullOrEmpty(sKeyWords) ? ""
                : string.Join(" OR ", Split(sKeyWords).Select(k => "Convert([" + k + "], 'System.String') LIKE '" + pattern + "%'"));
        }

        private void Pick(DataGridViewRow row, int columnIndex)
        {
            if (row == null)
            {
                return;
            }
            popup.Close();
            if (!string.IsNullOrEmpty(sDisplayMember))
            {
                Text = string.Join("|", Split(sDisplayMember)
                    .Where(m => grid.Columns.Contains(m))
                    .Select(m => Convert.ToString(row.Cells[m].Value)));
            }
            AfterSelector?.Invoke(this, new AfterSelectorEventArgs(row.Index, columnIndex, row));
        }

        // The focus stays in the filter box; Up/Down move the grid's current row.
        private void MoveRow(int delta)
        {
            int i = (grid.CurrentRow == null ? -1 : grid.CurrentRow.Index) + delta;
            if (i >= 0 && i < grid.Rows.Count && grid.Columns.Count > 0)
            {
                grid.CurrentCell = grid.Rows[i].Cells[0];
            }
        }

        private static IEnumerable<string> Split(string list)
        {
            return list.Split(',').Select(s => s.Trim()).Where(s => s != "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                popup.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Drop-down that passes Up/Down to the grid (Mono's drop-down would use them to walk its items).</summary>
        private class LookupPopup : ToolStripDropDown
        {
            public Action<int> Arrow;

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData == Keys.Up || keyData == Keys.Down)
                {
                    Arrow(keyData == Keys.Down ? 1 : -1);
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>Grid that reports Enter as a pick instead of moving to the next row.</summary>
        private class LookupGrid : DataGridView
        {
            public Action Picked;

            protected override bool ProcessDialogKey(Keys keyData)
            {
                if (keyData == Keys.Enter)
                {
                    Picked();
                    return true;
                }
                return base.ProcessDialogKey(keyData);
            }

            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Picked();
                    return true;
                }
                return base.ProcessDataGridViewKey(e);
            }
        }
    }
}
