/*
 * Writes tabular data to a single-sheet .xls workbook through NPOI. Each public entry point
 * flattens its source into a header array and string rows, then hands them to save. save puts the
 * headers in row 0 and the data from row 1, writes the file and returns its path. Failures are
 * logged and reported as an empty string instead of being thrown, so callers check the return
 * value.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using DordaVik.Variables;

namespace DordaVik.Helper
{
    /// <summary>
    /// 导出 Excel（.xls）
    /// </summary>
    public static class ExportToExcel
    {
        /// <summary>
        /// DataTable 写入 path（首行为列名），返回保存的文件名，失败返回空串
        /// </summary>
        public static string DataTabletoExcel(DataTable dt, string path)
        {
            string[] headers = new string[dt.Columns.Count];
            for (int c = 0; c < dt.Columns.Count; c++)
                headers[c] = dt.Columns[c].ColumnName;
            // A jagged array with one string array per data row, in column order. Convert.ToString
            // turns DBNull cells into empty strings.
            string[][] rows = new string[dt.Rows.Count][];
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                rows[r] = new string[dt.Columns.Count];
                for (int c = 0; c < dt.Columns.Count; c++)
                    rows[r][c] = Convert.ToString(dt.Rows[r][c]);
            }
            return save(headers, rows, path);
        }

        /// <summary>
        /// 表格的可见列（列标题、显示值）导出到用户选择的文件，返回保存的文件名，取消或失败返回空串
        /// </summary>
        public static string GridViewToExcel(DataGridView dgv)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel文件|*.xls";
                // The default file name is the current time to the second, so successive exports
                // get distinct names unless the user changes them.
                dialog.FileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return "";
                // Hidden columns are dropped. Cell text is the FormattedValue, meaning what the
                // grid shows, not the bound value.
                var columns = new System.Collections.Generic.List<DataGridViewColumn>();
                foreach (DataGridViewColumn col in dgv.Columns)
                    if (col.Visible)
                        columns.Add(col);
                string[] headers = columns.ConvertAll(col => col.HeaderText).ToArray();
                var rows = new System.Collections.Generic.List<string[]>();
                // The blank new-row placeholder at the bottom is skipped. Cells are looked up by
                // col.Index, so the output follows the Columns collection order, not the display
                // order.
                foreach (DataGridViewRow row in dgv.Rows)
                    if (!row.IsNewRow)
                        rows.Add(columns.ConvertAll(col => Convert.ToString(row.Cells[col.Index].FormattedValue)).ToArray());
                return save(headers, rows.ToArray(), dialog.FileName);
            }
        }

        private static string save(string[] headers, string[][] rows, string path)
        {
            try
            {
                HSSFWorkbook book = new HSSFWorkbook();
                ISheet sheet = book.CreateSheet("Sheet1");
                IRow head = sheet.CreateRow(0);
                for (int c = 0; c < headers.Length; c++)
                    head.CreateCell(c).SetCellValue(headers[c]);
                for (int r = 0; r < rows.Length; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    // Every cell is written as a string, so numbers and dates land in the sheet as
                    // text.
                    for (int c = 0; c < rows[r].Length; c++)
                        row.CreateCell(c).SetCellValue(rows[r][c]);
                }
                // FileMode.Create replaces any existing file at path.
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    book.Write(fs);
                }
                return path;
            }
            catch (Exception ex)
            {
                // Any exception from building or writing the workbook is logged together with the
                // path and swallowed. The empty return is the only failure signal.
                Global.writeLog("ExportToExcel(" + path + ")异常：" + ex.Message);
                return "";
            }
        }
    }
}
