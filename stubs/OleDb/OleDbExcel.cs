// Stand-in for the Access OLE DB provider's Excel driver over SQLite: an .xls/.xlsx workbook (read with
// NPOI) is loaded into the connection's in-memory SQLite database, one table [Sheet$] per sheet, with
// the first row as column names (HDR=YES). Numbers come back as Double, dates as DateTime, else String.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    internal static class OleDbExcel
    {
        internal static void Load(SqliteConnection connection, string file)
        {
            IWorkbook workbook;
            using (FileStream stream = File.OpenRead(file)) workbook = WorkbookFactory.Create(stream);
            for (int s = 0; s < workbook.NumberOfSheets; s++)
            {
                ISheet sheet = workbook.GetSheetAt(s);
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                if (header == null || header.LastCellNum <= 0) continue;
                int width = header.LastCellNum;
                List<object[]> rows = new List<object[]>();
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null) continue;
                    object[] values = new object[width];
                    bool empty = true;
                    for (int c = 0; c < width; c++)
                    {
                        values[c] = Value(row.GetCell(c));
                        empty &= values[c] is DBNull;
                    }
                    if (!empty) rows.Add(values);
                }
                List<string> columns = new List<string>();
                for (int c = 0; c < width; c++)
                {
                    string name = header.GetCell(c) == null ? "" : header.GetCell(c).ToString().Trim();
                    if (name == "" || columns.Exists(n => n.StartsWith("[" + name + "] ", StringComparison.OrdinalIgnoreCase))) name = "F" + (c + 1);
                    Type type = null;
                    foreach (object[] values in rows)
                    {
                        if (values[c] is DBNull) continue;
                        // A column whose values have two types, such as a Double and a String,
                        // becomes text throughout; the Excel driver instead picks a type from the
                        // first rows and gives null for values that do not fit it.
                        type = type == null || type == values[c].GetType() ? values[c].GetType() : typeof(string);
                    }
                    columns.Add("[" + name + "] " + (type == typeof(double) ? "DOUBLE" : type == typeof(DateTime) ? "DATETIME" : "TEXT COLLATE NOCASE"));
                    foreach (object[] values in rows)
                    {
                        if (type == typeof(string) && !(values[c] is DBNull)) values[c] = Convert.ToString(values[c]);
                        if (values[c] is DateTime) values[c] = ((DateTime)values[c]).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    }
                }
                string table = "[" + sheet.SheetName + "$]";
                new SqliteCommand("CREATE TABLE " + table + " (" + string.Join(", ", columns) + ")", connection).ExecuteNonQuery();
                foreach (object[] values in rows)
                {
                    SqliteCommand insert = new SqliteCommand("INSERT INTO " + table + " VALUES (?" + string.Concat(Enumerable.Repeat(", ?", width - 1)) + ")", connection);
                    foreach (object value in values) insert.Parameters.Add(new SqliteParameter { Value = value });
                    insert.ExecuteNonQuery();
                }
            }
        }

        private static object Value(ICell cell)
        {
            if (cell == null) return DBNull.Value;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell)) return cell.DateCellValue;
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue == "" ? (object)DBNull.Value : cell.StringCellValue;
                case CellType.Boolean:
                    // Boolean cells come back as the strings "True" and "False", unlike the Excel
                    // driver, which returns Boolean values.
                    return cell.BooleanCellValue.ToString();
                default:
                    return DBNull.Value;
            }
        }
    }
}
