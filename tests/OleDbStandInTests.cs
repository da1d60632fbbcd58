/*
 * Checks that the program's OleDb types, opened here on SQLite files, accept the SQL and values
 * the program writes for Access and return them as the program expects. Each test instance creates
 * a temporary folder with a file built from Schema, opens connection on it, and switches the
 * thread to ru-RU. Dispose closes the connection, restores the saved culture and deletes the
 * folder. Execute writes through the OleDb layer, and Stored reads the SQLite file directly to
 * show what was really stored. SelectFromBase's helpers read the values back the way the program
 * does.
 */
extern alias app;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Mono.Data.Sqlite;
using NPOI.SS.UserModel;
using Xunit;
using app::PrivoRio;
using OleDbCommand = app::System.Data.OleDb.OleDbCommand;
using OleDbCommandBuilder = app::System.Data.OleDb.OleDbCommandBuilder;
using OleDbConnection = app::System.Data.OleDb.OleDbConnection;
using OleDbDataAdapter = app::System.Data.OleDb.OleDbDataAdapter;
using OleDbDataReader = app::System.Data.OleDb.OleDbDataReader;
using OleDbException = app::System.Data.OleDb.OleDbException;
using OleDbTransaction = app::System.Data.OleDb.OleDbTransaction;

namespace PrivoRio.Tests
{
    /// <summary>
    /// The Access engine's stand-in (stubs/OleDb): the Access SQL that the program sends, Access's types and
    /// case-insensitive text, its transactions, the adapter with the command builder, and Excel workbooks.
    /// Each test makes its own SQLite file, shaped as the program's schema files are.
    /// </summary>
    public class OleDbStandInTests : IDisposable
    {
        /// <summary>
        /// Text columns are NOCASE. 2Words starts with one row and Parameter with three '0' rows,
        /// so their IDs are known to be 1, then 1 to 3.
        /// </summary>
        private const string Schema =
            "CREATE TABLE Objects (ID INTEGER PRIMARY KEY AUTOINCREMENT, TypeObject INT, Plus INT, Minus INT, NameObject TEXT COLLATE NOCASE, Weight DOUBLE);" +
            "CREATE TABLE Operations (ID INTEGER PRIMARY KEY AUTOINCREMENT, TimeRegistration DATETIME, TimeExecution DATETIME, Comment TEXT COLLATE NOCASE);" +
            "CREATE TABLE Parameter (ID INTEGER PRIMARY KEY AUTOINCREMENT, ValueParameter TEXT COLLATE NOCASE);" +
            "CREATE TABLE [2Words] (ID INTEGER PRIMARY KEY AUTOINCREMENT, Word TEXT COLLATE NOCASE);" +
            "CREATE TABLE JointedObjects (ID INTEGER PRIMARY KEY AUTOINCREMENT, NameObject TEXT COLLATE NOCASE);" +
            "INSERT INTO [2Words] (Word) VALUES ('Яблоко'); INSERT INTO Parameter (ValueParameter) VALUES ('0'), ('0'), ('0');";

        /// <summary>
        /// A new folder for each test instance, so tests do not share files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OleDbStandIn" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved before the constructor changes the culture, so Dispose can restore it.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        private readonly SelectFromBase select = new SelectFromBase();
        private readonly OleDbConnection connection;

        public OleDbStandInTests()
        {
            // ru-RU gives a comma decimal separator and day-first dates, which the type tests rely
            // on.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            Directory.CreateDirectory(folder);
            // The connection string is written the way the program writes it for Access, with
            // provider and password, while the file itself is created by SQLite.
            connection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + MakeBase("User.accdb") + ";Persist Security Info=True;Jet OLEDB:Database Password=x");
            connection.Open();
        }

        public void Dispose()
        {
            connection.Close();
            Thread.CurrentThread.CurrentCulture = culture;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Creates a SQLite file with the full Schema in the folder and returns its path.
        /// </summary>
        private string MakeBase(string name)
        {
            string file = Path.Combine(folder, name);
            using (SqliteConnection sqlite = new SqliteConnection("Data Source=" + file))
            {
                sqlite.Open();
                new SqliteCommand(Schema, sqlite).ExecuteNonQuery();
            }
            return file;
        }

        private int Execute(string sql, OleDbTransaction transaction = null, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(sql, connection) { Transaction = transaction };
            foreach (object value in values) command.Parameters.AddWithValue("@x", value);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Opens the file directly with SQLite, bypassing any conversion in the OleDb layer.
        /// </summary>
        private object Stored(string sql)
        {
            using (SqliteConnection sqlite = new SqliteConnection("Data Source=" + Path.Combine(folder, "User.accdb")))
            {
                sqlite.Open();
                return new SqliteCommand(sql, sqlite).ExecuteScalar();
            }
        }

        [Fact]
        public void AccessSqlRunsAsAccessRunsIt()
        {
            // #date# month first, with or without leading zeros; "double-quoted" text; @@Identity.
            Execute("INSERT INTO Operations (TimeRegistration, TimeExecution, Comment) values(#05-09-2026 10:00:00#, #5-31-2026 23:59:59#, \"он сказал \"\"да\"\"\")");
            // The first inserted row gets identity 1.
            Assert.Equal(1, new OleDbCommand("Select @@Identity", connection).ExecuteScalar());
            // Concatenating with '' returns the stored text. The ISO form shows the second #...#
            // literal was read month first, with no leading zero on the month.
            Assert.Equal("2026-05-31 23:59:59", Stored("SELECT TimeExecution || '' FROM Operations"));
            // #05-09-…# is read month first, so May 9.
            Assert.Equal(new DateTime(2026, 5, 9, 10, 0, 0), select.getDateTime(connection, "Operations", " WHERE TimeRegistration >= #05-09-2026#", "TimeRegistration"));
            Assert.Equal("он сказал \"да\"", select.getString(connection, "Operations", " WHERE Comment LIKE \"ОН СКАЗАЛ \"\"ДА\"\"\"", "Comment"));

            // Positional parameters whatever their names; a table name that starts with a digit; [Table.Column].
            Execute("INSERT INTO Objects (TypeObject, Plus, NameObject, Weight) values(?, ?, ?, ?)", null, "0", 1, "Болт", 2.5);
            Execute("INSERT INTO Objects (TypeObject, Plus, NameObject) values(1, 1, 'Гайка')");
            // The table name starts with a digit, and lower-case 'яблоко' finds 'Яблоко'.
            Assert.Equal("1", select.getString(connection, "2Words", " WHERE Word = 'яблоко'", "ID"));
            // Гайка was the second insert, so its ID is 2.
            Assert.Equal("2", select.getString(connection, "Objects", " WHERE [Objects.NameObject] = 'гайка'", "ID"));

            // TOP n; UPDATE with a LEFT JOIN; || as OR; DELETE *.
            OleDbDataReader reader = new OleDbCommand("SELECT  TOP 1 Objects.* FROM Objects ORDER BY ID Desc", connection).ExecuteReader();
            // TOP 1 with descending ID returns only row 2.
            Assert.True(reader.Read() && Equals(reader["ID"], 2) && !reader.Read());
            reader.Close();
            // Only Гайка has TypeObject 1, and its Plus joins operation 1, so it alone gets Minus
            // 7.
            Execute("UPDATE Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id SET Minus = '7' WHERE Minus IS null AND o1.TimeExecution <= #06-01-2026 00:00:00# AND TypeObject = 1");
            Assert.Equal(new[] { 7 }, select.getListInt(connection, "Objects", "", "Minus"));
            // || acts as OR, so IDs 1 and 3 become '1' and ID 2 stays '0'.
            Execute("UPDATE Parameter SET ValueParameter = '1' WHERE ((ID >= 1 AND ID <= 1) || (ID >= 3 AND ID <= 3))");
            Assert.Equal(new[] { "1", "0", "1" }, select.getListString(connection, "Parameter", " ORDER BY ID", "ValueParameter"));
            // DELETE * removes IDs 1 and 3, leaving only ID 2.
            Execute("DELETE * FROM Parameter WHERE ValueParameter = '1'");
            Assert.Equal(new[] { 2 }, select.getListInt(connection, "Parameter", "", "ID"));
        }

        [Fact]
        public void TextComparesWithoutCaseInEveryAlphabet()
        {
            // The four rows get IDs 1 to 4 in this order.
            Execute("INSERT INTO Objects (TypeObject, NameObject) values(0, 'Ёж'), (0, 'болт'), (1, 'Гайка'), (1, 'Abc')");
            Assert.Equal("2", select.getString(connection, "Objects", " WHERE NameObject = 'БОЛТ'", "ID"));
            Assert.Equal("3", select.getString(connection, "Objects", " WHERE NameObject LIKE \"гАЙКА\"", "ID"));
            // * is the Access wildcard. NOT LIKE '0' leaves out type 0, so only Abc (ID 4)
            // remains.
            Assert.Equal("4", select.getString(connection, "Objects", " WHERE NameObject LIKE 'a*' AND TypeObject NOT LIKE '0'", "ID"));
            // Lower-case б sorts before upper-case Г, so the order ignores case in Cyrillic as
            // well as Latin.
            Assert.Equal(new[] { "Abc", "болт", "Гайка", "Ёж" }, select.getListString(connection, "Objects", " ORDER BY NameObject", "NameObject"));
        }

        [Fact]
        public void ValuesAreStoredAndReadWithAccessTypes()
        {
            // Culture-formatted numbers and dates, inline or as parameters, are stored as numbers and ISO dates.
            Execute("INSERT INTO Objects (TypeObject, NameObject, Weight) values(0, 'Болт', '3,5')");
            Execute("UPDATE Objects SET Weight = ? WHERE ID = ?", null, "4,25", "1");
            // The dotted date is read day first and the dashed one month first, so they are stored
            // as May 9 and May 10.
            Execute("INSERT INTO Operations (TimeRegistration, TimeExecution) values('09.05.2026 10:00:00', '05-10-2026 11:00:00')");
            Assert.Equal(4.25, Stored("SELECT Weight FROM Objects"));
            Assert.Equal("2026-05-09 10:00:00", Stored("SELECT TimeRegistration || '' FROM Operations"));
            Assert.Equal("2026-05-10 11:00:00", Stored("SELECT TimeExecution || '' FROM Operations"));

            // Long and AutoNumber come back as Int32, in readers and in filled DataTables, columns in table order.
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM Objects", connection).ExecuteReader();
            // Field 0 (ID) is reported as Int32 both by GetFieldType and by its value.
            Assert.True(reader.Read() && reader.GetFieldType(0) == typeof(int) && reader["ID"] is int);
            reader.Close();
            DataTable table = new DataTable();
            new OleDbDataAdapter("SELECT * FROM Objects", connection).Fill(table);
            // Filled columns keep table order with Int32, String and Double types.
            Assert.Equal("ID Int32, TypeObject Int32, Plus Int32, Minus Int32, NameObject String, Weight Double",
                string.Join(", ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + " " + c.DataType.Name)));
            Assert.Equal(1, table.Rows[0].Field<int>("ID"));
            Assert.Equal(new DateTime(2026, 5, 9, 10, 0, 0), select.getDateTime(connection, "Operations", "", "TimeRegistration"));
        }

        [Fact]
        public void TablesAreMadeChangedAndCopiedFromAnotherBase()
        {
            // BaseForm's linked table: CREATE TABLE in Access types, then rows from another base, in a transaction.
            string source = MakeBase("Source.accdb");
            // The CREATE and the copy run in one transaction, committed before anything is read.
            OleDbTransaction transaction = connection.BeginTransaction();
            Execute("CREATE TABLE [Words]([ID] AUTOINCREMENT PRIMARY KEY, [Word] VARCHAR(255))", transaction);
            // The source path is written with backslashes inside the [MS Access;DATABASE=...]
            // prefix, as the program writes it.
            Execute("INSERT INTO Words SELECT [Word] FROM [MS Access;DATABASE=" + source.Replace('/', '\\') + "].2Words", transaction);
            transaction.Commit();
            Assert.Equal("1", select.getString(connection, "Words", " WHERE Word = 'ЯБЛОКО'", "ID"));
            // The fourth restriction, "TABLE", lists user tables, and the new table must be among
            // them.
            Assert.Contains("Words", connection.GetSchema("Tables", new string[4] { null, null, null, "TABLE" }).Rows.Cast<DataRow>().Select(r => r["TABLE_NAME"]));

            // PropertyForm's columns: ADD string / double, then DROP COLUMN; written values still convert.
            Execute("ALTER TABLE [Objects] ADD [Цвет] string");
            Execute("ALTER TABLE [Objects] ADD [Цена] double");
            Execute("INSERT INTO Objects ([Цвет], [Цена]) values('0012', '1,5')");
            Assert.Equal("1", select.getString(connection, "Objects", " WHERE [Цвет] = '0012' AND [Цена] = 1.5", "ID"));
            // After DROP COLUMN, the remaining double column still converts '2,5' to 2.5.
            Execute("ALTER TABLE [Objects] DROP COLUMN [Цвет]");
            Execute("UPDATE Objects SET [Цена] = '2,5'");
            Assert.Equal(2.5, select.getListDouble(connection, "Objects", "", "Цена").Single());
        }

        [Fact]
        public void TransactionsAndConnectionsBehaveAsOleDb()
        {
            // While a transaction is open, a command without it throws, and a second
            // BeginTransaction on the same connection throws too.
            OleDbTransaction transaction = connection.BeginTransaction();
            Assert.Throws<InvalidOperationException>(() => Execute("INSERT INTO JointedObjects (NameObject) values('a')"));
            Assert.Throws<InvalidOperationException>(() => connection.BeginTransaction());
            Execute("INSERT INTO JointedObjects (NameObject) values('a')", transaction);
            // The insert is visible inside its transaction, and after Rollback the lookup returns
            // "".
            Assert.Equal("1", select.getString(connection, "JointedObjects", "", "ID", transaction));
            transaction.Rollback();
            Assert.Equal("", select.getString(connection, "JointedObjects", "", "ID", transaction));

            // A second connection to the same file writes in its own transaction while this one reads.
            OleDbConnection second = new OleDbConnection("Data Source=" + Path.Combine(folder, "User.accdb"));
            second.Open();
            OleDbTransaction secondTransaction = second.BeginTransaction();
            new OleDbCommand("INSERT INTO JointedObjects (NameObject) values('b')", second) { Transaction = secondTransaction }.ExecuteNonQuery();
            // The second connection's uncommitted insert is not visible here. After its Commit it
            // is.
            Assert.Equal("", select.getString(connection, "JointedObjects", "", "NameObject"));
            secondTransaction.Commit();
            second.Close();
            Assert.Equal("b", select.getString(connection, "JointedObjects", "", "NameObject"));
        }

        [Fact]
        public void AdapterWritesBackThroughTheCommandBuilder()
        {
            // The two rows get IDs 1 and 2.
            Execute("INSERT INTO JointedObjects (NameObject) values('Болт'), ('Гайка')");
            // As ParametersForm.OnlyObjectsDataGridView and saveAdapter do.
            OleDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = "select * from JointedObjects";
            DataTable table = new DataTable("JointedObjects");
            OleDbDataAdapter adapter = new OleDbDataAdapter(command);
            OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
            // Only UpdateCommand is set explicitly. The delete and the insert below also depend on
            // the builder.
            adapter.UpdateCommand = builder.GetUpdateCommand();
            adapter.Fill(table);
            table.Rows[0]["NameObject"] = "Винт";
            table.Rows[1].Delete();
            // ID is left null so AutoNumber assigns it.
            table.Rows.Add(null, "Шайба");
            adapter.Update(table);
            // Row 1 is renamed, row 2 is deleted, and the new row comes last.
            Assert.Equal(new[] { "Винт", "Шайба" }, select.getListString(connection, "JointedObjects", " ORDER BY ID", "NameObject"));
        }

        [Fact]
        public void BasesOpenByDataDirectoryAndRelativePathsAndOnlyWhenTheyExist()
        {
            string name = "OleDbStandIn" + Guid.NewGuid().ToString("N") + ".accdb";
            // Relative paths resolve against the current directory, so it is set to the test
            // output folder, which holds DataBase.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            File.Copy(Path.Combine(folder, "User.accdb"), Path.Combine("DataBase", name));
            try
            {
                // The same file is opened through a |DataDirectory| path and through a relative
                // path.
                foreach (string path in new[] { "|DataDirectory|\\DataBase\\" + name, "DataBase\\" + name })
                {
                    OleDbConnection opened = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Jet OLEDB:Database Password=DATABASE_PASSWORD");
                    opened.Open();
                    Assert.Equal("Яблоко", select.getString(opened, "2Words", "", "Word"));
                    opened.Close();
                }
            }
            finally
            {
                File.Delete(Path.Combine("DataBase", name));
            }
            // Once the file is deleted, opening fails with OleDbException instead of creating an
            // empty base.
            Assert.Throws<OleDbException>(() => new OleDbConnection("Data Source=|DataDirectory|\\DataBase\\" + name).Open());
        }

        [Fact]
        public void ExcelWorkbooksOpenAsTablesOfSheets()
        {
            foreach (string extension in new[] { ".xls", ".xlsx" })
            {
                // HSSF writes .xls and XSSF writes .xlsx, and both go through the same reading
                // path.
                IWorkbook book = extension == ".xls" ? (IWorkbook)new NPOI.HSSF.UserModel.HSSFWorkbook() : new NPOI.XSSF.UserModel.XSSFWorkbook();
                ISheet sheet = book.CreateSheet("Лист1");
                // A header row followed by two data rows. The second column holds numbers in the
                // data rows.
                object[][] cells = { new object[] { "Название", "Масса" }, new object[] { "Болт", 3.5 }, new object[] { "Гайка", 2.0 } };
                for (int r = 0; r < cells.Length; r++)
                {
                    sheet.CreateRow(r).CreateCell(0).SetCellValue((string)cells[r][0]);
                    if (cells[r][1] is double) sheet.GetRow(r).CreateCell(1).SetCellValue((double)cells[r][1]);
                    else sheet.GetRow(r).CreateCell(1).SetCellValue((string)cells[r][1]);
                }
                string file = Path.Combine(folder, "book" + extension);
                using (FileStream stream = File.Create(file)) book.Write(stream);

                DataTable table;
                // The test expects the first row to supply column names, and a numeric column to
                // come back as Double.
                ImportForm.ExcelFileToDataTable(out table, file, "select * from [$SHEETS$]");
                Assert.Equal("Название String, Масса Double", string.Join(", ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + " " + c.DataType.Name)));
                // Index 1 is the second data row.
                Assert.Equal(new object[] { "Гайка", 2.0 }, table.Rows[1].ItemArray);
            }
        }

        [Fact]
        public void ExcelWorkbookOfTwoSheetsReadsTheRowsOfBoth()
        {
            IWorkbook book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            string[][] sheets = { new[] { "Болт", "Гайка" }, new[] { "Шайба", "Винт" } };
            // Two sheets, each with its own "Название" header row and two data rows.
            for (int s = 0; s < sheets.Length; s++)
            {
                ISheet sheet = book.CreateSheet("Лист" + (s + 1));
                sheet.CreateRow(0).CreateCell(0).SetCellValue("Название");
                for (int r = 0; r < sheets[s].Length; r++) sheet.CreateRow(r + 1).CreateCell(0).SetCellValue(sheets[s][r]);
            }
            string file = Path.Combine(folder, "sheets.xlsx");
            using (FileStream stream = File.Create(file)) book.Write(stream);

            DataTable table;
            ImportForm.ExcelFileToDataTable(out table, file, "select * from [$SHEETS$]");
            // Exactly four rows in sheet order: the second sheet's header row is not read as data.
            Assert.Equal(new[] { "Болт", "Гайка", "Шайба", "Винт" }, table.Rows.Cast<DataRow>().Select(row => row[0]));
        }
    }
}
