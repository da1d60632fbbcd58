using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace PrivoRio
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Base > Export and the Excel button: the table of the current tab, as it is shown, into
        /// an Excel workbook that the user names.
        /// </summary>
        void exportExcell()
        {
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog
                {
                    Filter = "Excel (*.xls)|*.xls",
                    DefaultExt = "xls",
                    FileName = MainFormtabControl.SelectedTab.Text,
                    RestoreDirectory = true
                };
                if (saveDialog.ShowDialog() != DialogResult.OK) return;

                Cursor = Cursors.WaitCursor;
                DataGridView grid = MainFormtabControl.SelectedTab == tabObject ? ObjectdataGridView : OperationdataGridView;
                writeExcel(grid, MainFormtabControl.SelectedTab.Text, saveDialog.FileName);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the grid's visible columns in their display order, headers in the first row, and
        /// its rows in their shown order to one sheet. Numbers and dates stay numbers and dates, so
        /// the workbook reads back (Base > Import) with the same values.
        /// </summary>
        public void writeExcel(DataGridView grid, string sheetName, string fileName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(WorkbookUtil.CreateSafeSheetName(sheetName));
            ICellStyle dateStyle = workbook.CreateCellStyle();
            dateStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("m/d/yy h:mm");

            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                // Pictures have no place in a cell.
                if (column.Visible && !(column is DataGridViewImageColumn))
                {
                    columns.Add(column);
                }
            }
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < columns.Count; i++)
            {
                header.CreateCell(i).SetCellValue(columns[i].HeaderText);
            }

            foreach (DataGridViewRow gridRow in grid.Rows)
            {
                if (gridRow.IsNewRow || !gridRow.Visible) continue;
                IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
                for (int i = 0; i < columns.Count; i++)
                {
                    object value = gridRow.Cells[columns[i].Index].Value;
                    if (value == null || value is DBNull) continue;
                    ICell cell = row.CreateCell(i);
                    if (value is DateTime)
                    {
                        cell.SetCellValue((DateTime)value);
                        cell.CellStyle = dateStyle;
                    }
                    else if (value is double || value is float || value is decimal || value is int || value is long || value is short)
                    {
                        cell.SetCellValue(Convert.ToDouble(value));
                    }
                    else
                    {
                        cell.SetCellValue(value.ToString());
                    }
                }
            }

            using (FileStream stream = File.Create(fileName))
            {
                workbook.Write(stream);
            }
        }
    }
}
