/*
 * Copies rows and column headers from the application's grids and from Objects query results into
 * the temp tables tempInObject, tempOutObject and tempOperation, or into a caller-named table,
 * over the connection passed to each call. Every method keeps only the columns whose names appear
 * in the NameColumnBase list read from Columns: ObjectOrOperation 0 selects object columns and 1
 * selects operation columns. Each kept cell becomes one INSERT whose positional parameters come
 * from addParameters, carrying the header text, the display index and a format label of Число or
 * Текст with the value. Only writeOperationRows, writeEditTableOperation and writeEditOperation
 * delete from their temp tables first; the others append. Each public method catches any
 * exception, resets the form cursor and shows the message, so rows inserted before a failure
 * remain.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;


namespace PrivoRio
{
    /// <summary>
    /// Each public method takes its open connection and the form from the caller. The shared
    /// getFromBase and getCulture helpers supply the column lists and the error caption.
    /// </summary>
    public class InverseRows
    {
        // Получаем данные из необходимой таблицы
        SelectFromBase getFromBase = new SelectFromBase();
        
        // OLEDB connection
        private OleDbConnection _connection;

        // сообщение
        Culture getCulture = new Culture();

        // Записываем все выделенные строки из таблицы в выбранную таблицу
        public void writeSelectedRowsIn(OleDbConnection connection, MainForm mainForm, DataGridView myDataGridView, string myTable)
        {
            // Writes one row into myTable for every kept cell of every selected grid row. myTable
            // is placed into the SQL text as given, so it must name a table that has the eight
            // listed columns.
            try
            {
                this._connection = connection;

                // нужные колонки
                List<string> nameColumnsList = getFromBase.getListString(connection, "Columns", " WHERE ObjectOrOperation = 0 ORDER BY NumberColumnTree", "NameColumnBase", null);

                // j walks SelectedRows, and j + 1 becomes NumberObjectIn, so the cells of the
                // first selected row are numbered 1 and those of the second 2, whatever their
                // positions in the grid.
                for (int j = 0; j < myDataGridView.SelectedRows.Count; j++)
                {
                    for (int i = 0; i < myDataGridView.Columns.Count; i++)
                    {
                        string nameColumnTemp = myDataGridView.Columns[i].Name;

                        // выводим только нужные поля
                        if (nameColumnsList.Contains(nameColumnTemp))
                        {
                            // определяем формат данных
                            string typeColumns = "Текст";

                            // Int32 and Double columns are labelled Число; String and any other
                            // type, such as DateTime or Boolean, keep the default Текст, so the
                            // String branch leaves the value unchanged.
                            if (myDataGridView.Columns[i].ValueType.ToString() == "System.Int32" || myDataGridView.Columns[i].ValueType.ToString() == "System.Double")
                            { typeColumns = "Число"; }
                            else if (myDataGridView.Columns[i].ValueType.ToString() == "System.String")
                            { typeColumns = "Текст"; }

                            // Parameters bind by position, so the values passed below must follow
                            // this column order: header text, trimmed cell text, row number,
                            // display index, format, the row's ID cell, its TypeObject cell and
                            // the column name.
                            string sqlcomm77 = "INSERT INTO " + myTable + " (NameObjectIn, ValueObjectIn, NumberObjectIn, indexObjectIn, Format, IDBase, TypeObject, TrueName) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";

                            OleDbCommand MyCommand77 = new OleDbCommand(sqlcomm77, connection);
                            // The grid must have columns named ID and TypeObject. A null cell
                            // Value makes ToString throw, which ends the whole copy at that cell
                            // and keeps the earlier inserts.
                            addParameters(MyCommand77, myDataGridView.Columns[i].HeaderText, myDataGridView.SelectedRows[j].Cells[i].Value.ToString().Trim(), (j + 1), myDataGridView.Columns[i].DisplayIndex, typeColumns, myDataGridView.SelectedRows[j].Cells["ID"].Value, myDataGridView.SelectedRows[j].Cells["TypeObject"].Value, myDataGridView.Columns[i].Name);
                            MyCommand77.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Sets the form cursor back to Default before the message box, whatever cursor the
                // caller had set.
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Записываем имена колонок для выбранной строк для таблиц (outObject)
        public void writeHeadersOutRows(OleDbConnection connection, MainForm mainForm, DataGridView myDataGridView)
        {
            // Writes one header row per kept column into tempOutObject, with no value and with
            // TypeObject fixed to '0', under the row number held in mainForm.outNumberEmptyRow.
            try
            {
                // нужные колонки
                List<string> nameColumnsList = getFromBase.getListString(connection, "Columns", " WHERE ObjectOrOperation = 0 ORDER BY NumberColumnTree", "NameColumnBase", null);

                for (int i = 0; i < myDataGridView.Columns.Count; i++)
                {
                    string nameColumnTemp = myDataGridView.Columns[i].Name;

                    // выводим только нужные поля и только соитветствующие типу (OutObject или InObject)
                    if (nameColumnsList.Contains(nameColumnTemp))
                    {
                        // определяем формат данных
                        string typeColumns = "Текст";

                        if (myDataGridView.Columns[i].ValueType.ToString() == "System.Int32" || myDataGridView.Columns[i].ValueType.ToString() == "System.Double")
                        { typeColumns = "Число"; }
                        else if (myDataGridView.Columns[i].ValueType.ToString() == "System.String")
                        { typeColumns = "Текст"; }

                        // Only five placeholders are used because TypeObject is a literal in the
                        // SQL, so addParameters gets exactly five values.
                        string sqlcomm171 = "INSERT INTO tempOutObject (NameObjectOut, NumberObjectOut, indexObjectOut, Format, TrueName, TypeObject) VALUES (?, ?, ?, ?, ?, '0')";

                        OleDbCommand MyCommand171 = new OleDbCommand(sqlcomm171, connection);
                        addParameters(MyCommand171, myDataGridView.Columns[i].HeaderText, mainForm.outNumberEmptyRow, myDataGridView.Columns[i].DisplayIndex, typeColumns, myDataGridView.Columns[i].Name.ToString());
                        MyCommand171.ExecuteNonQuery();
                    }
                }
                // The counter advances once per call, after all the columns, so every header from
                // this call shares one number: with 3 stored, each insert carries 3 and the field
                // becomes 4 afterwards. An exception skips the increment.
                mainForm.outNumberEmptyRow++;
            }
            catch (Exception error)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Записываем все_выделенные строки из таблицы в таблицу - tempOutObject
        public void writeSelectedRowsOut(OleDbConnection connection, MainForm mainForm, DataGridView myDataGridView)
        {
            // Follows the same walk as writeSelectedRowsIn, but the target is tempOutObject, the
            // ID cell is not used, and TypeObject is converted to text before binding.
            try
            {
                // нужные колонки
                List<string> nameColumnsList = getFromBase.getListString(connection, "Columns", " WHERE ObjectOrOperation = 0 ORDER BY NumberColumnTree", "NameColumnBase", null);

                for (int j = 0; j < myDataGridView.SelectedRows.Count; j++)
                {
                    for (int i = 0; i < myDataGridView.Columns.Count; i++)
                    {
                        string nameColumnTemp = myDataGridView.Columns[i].Name;

                        // выводим только нужные поля и только соитветствующие типу (OutObject или InObject)
                        if (nameColumnsList.Contains(nameColumnTemp))
                        {
                            // определяем формат данных
                            string typeColumns = "Текст";

                            if (myDataGridView.Columns[i].ValueType.ToString() == "System.Int32" || myDataGridView.Columns[i].ValueType.ToString() == "System.Double")
                            { typeColumns = "Число"; }
                            else if (myDataGridView.Columns[i].ValueType.ToString() == "System.String")
                            { typeColumns = "Текст"; }

                            string sqlcomm72 = "INSERT INTO tempOutObject (NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format, TypeObject, TrueName) VALUES (?, ?, ?, ?, ?, ?, ?)";

                            OleDbCommand MyCommand72 = new OleDbCommand(sqlcomm72, connection);
                            // Needs a TypeObject column in the grid. Here j + 1 numbers the rows
                            // from 1, independently of outNumberEmptyRow.
                            addParameters(MyCommand72, myDataGridView.Columns[i].HeaderText, myDataGridView.SelectedRows[j].Cells[i].Value.ToString().Trim(), (j + 1), myDataGridView.Columns[i].DisplayIndex, typeColumns, myDataGridView.SelectedRows[j].Cells["TypeObject"].Value.ToString(), myDataGridView.Columns[i].Name.ToString());
                            MyCommand72.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception error)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Записываем заголовки колонок для таблтицы-операций
        public void writeOperationRows(OleDbConnection connection, MainForm mainForm, DataGridView myDataGridView)
        {
            // Rebuilds tempOperation as a set of headers only, taking the operation columns from
            // the ObjectOrOperation = 1 list.
            try
            {
                // нужные колонки
                List<string> nameColumnsList = getFromBase.getListString(connection, "Columns", " WHERE ObjectOrOperation = 1 ORDER BY NumberColumnTree", "NameColumnBase", null);

                // очищаем таблицу
                string sqlclear = "Delete * FROM tempOperation";
                // The delete runs before any insert, so headers from an earlier call do not
                // remain. If the column query above throws, the table is left as it was.
                OleDbCommand MyCommandclear = new OleDbCommand(sqlclear, connection);
                MyCommandclear.ExecuteNonQuery();

                for (int i = 0; i < myDataGridView.Columns.Count; i++)
                {
                    string nameColumnTemp = myDataGridView.Columns[i].Name;

                    // выводим только нужные поля и только соитветствующие типу (OutObject или InObject)
                    if (nameColumnsList.Contains(nameColumnTemp))
                    {
                        // NumberOperation is fixed to 1 and Format to Текст in the SQL text, so
                        // only the header text, display index and column name are bound.
                        string sqlcomm18 = "INSERT INTO tempOperation (NameOperation, NumberOperation, indexOperation, Format, TrueName) VALUES (?, 1, ?, 'Текст', ?)";

                        OleDbCommand MyCommand18 = new OleDbCommand(sqlcomm18, connection);
                        addParameters(MyCommand18, myDataGridView.Columns[i].HeaderText, myDataGridView.Columns[i].DisplayIndex, myDataGridView.Columns[i].Name);
                        MyCommand18.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception error)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Записываем все строки из таблицы в таблицу-операцию для редактирования
        public void writeEditTableOperation(int idOperation, DateTime dateRegistration, DateTime dateExecution, int probability, bool inOperation, OleDbConnection connection, MainForm mainForm, DataGridView myDataGridView)
        {
            // inOperation picks the target. With true, tempOperation is rebuilt from the grid's
            // CurrentRow together with the operation id, dates and probability. With false,
            // tempOutObject is rebuilt from the row whose ID cell equals idOperation.
            try
            {
                // нужные колонки
                List<string> nameColumnsList = getFromBase.getListString(connection, "Columns", " WHERE ObjectOrOperation = 1 ORDER BY NumberColumnTree", "NameColumnBase", null);

                // очищаем таблицу
                string sqlclear = "";
                if (inOperation) { sqlclear = "Delete * FROM tempOperation"; }
                else { sqlclear = "Delete * FROM tempOutObject"; }

                OleDbCommand MyCommandclear = new OleDbCommand(sqlclear, connection);
                MyCommandclear.ExecuteNonQuery();

                // Если это OutOperation, то в dataGridViewOutOperation выделена только одна строка, которая будет записанв как операция. Поэтому нужно взять значения ячеек из строк с Name = "ID". Это и будет нужная нам операция.
                int numRow = 0;

                if (!inOperation)
                {
                    // The last row whose ID cell matches idOperation wins. If none matches, numRow stays 0
                    // and the first row is used. A null ID cell throws.
                    for (int j = 0; j < myDataGridView.Rows.Count; j++)
                    {
                        // IDs are compared as text, so an ID cell holding 7 matches idOperation 7
                        // through "7" == "7".
                        if (myDataGridView.Rows[j].Cells["ID"].Value.ToString() == idOperation.ToString())
                        {
                            numRow = myDataGridView.Rows[j].Index;
                        }
                    }
                }

                for (int i = 0; i < myDataGridView.Columns.Count; i++)
                {
                    if (nameColumnsList.Contains(myDataGridView.Columns[i].Name))
                    {
                        // определяем формат данных
                        string typeColumns = "Текст";

                        // Unlike the other methods, only Double is labelled Число here, so an
                        // Int32 column keeps Текст.
                        if (myDataGridView.Columns[i].ValueType.ToString() == "System.Double") { typeColumns = "Число"; }
                        else if (myDataGridView.Columns[i].ValueType.ToString() == "System.String") { typeColumns = "Текст"; }

                        string sqlcomm77 = "";
                        object[] values77;

                        if (inOperation)
                        {
                            sqlcomm77 = "INSERT INTO tempOperation (NameOperation, ValueOperation, NumberOperation, indexOperation, Format, IDOperation, TimeRegistration, TimeExecution, Probability, TrueName) VALUES (?, ?, 1, ?, ?, ?, ?, ?, ?, ?)";
                            // CurrentRow must exist; without it the access throws and the catch
                            // reports the error. The dates pass as ToString() text, formatted by
                            // the current culture.
                            values77 = new object[] { myDataGridView.Columns[i].HeaderText, myDataGridView.CurrentRow.Cells[i].Value.ToString().Trim(), myDataGridView.Columns[i].DisplayIndex, typeColumns, idOperation, dateRegistration.ToString(), dateExecution.ToString(), probability, myDataGridView.Columns[i].Name.ToString() };
                        }
                        else
                        {
                            // This variant binds only the header, the value and the display index.
                            // NumberObjectOut is fixed to 1, and Format, IDBase and TrueName are
                            // not set by this insert.
                            sqlcomm77 = "INSERT INTO tempOutObject (NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut) VALUES (?, ?, 1, ?)";
                            values77 = new object[] { myDataGridView.Columns[i].HeaderText, myDataGridView.Rows[numRow].Cells[i].Value.ToString().Trim(), myDataGridView.Columns[i].DisplayIndex };
                        }

                        OleDbCommand MyCommand77 = new OleDbCommand(sqlcomm77, connection);
                        // addParameters receives the array as its params list, so each element
                        // becomes one positional parameter, in order.
                        addParameters(MyCommand77, values77);
                        MyCommand77.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception error)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Записываем все строки из таблицы в таблицу-операцию для редактирования
        public void writeEditOperation(OleDbConnection connection, MainForm mainForm, int IDTypeOp12, int IDTypeOp15, int typeCurrentOperation)
        {
            // Rebuilds the whole edit set for the operation under
            // OperationdataGridView.CurrentRow. tempOperation is filled first, then tempInObject
            // from the first Objects query, then tempOutObject from the second.
            try
            {
                // Таблица-операция для редактирования. TempOperation
                int idOperation = Convert.ToInt32(mainForm.OperationdataGridView.CurrentRow.Cells["ID"].Value);
                DateTime dateRegistration = Convert.ToDateTime(mainForm.OperationdataGridView.CurrentRow.Cells["TimeRegistration"].Value);
                DateTime dateExecution = Convert.ToDateTime(mainForm.OperationdataGridView.CurrentRow.Cells["TimeExecution"].Value);
                int probability = Convert.ToInt32(mainForm.OperationdataGridView.CurrentRow.Cells["Probability"].Value);

                // writeEditTableOperation handles its own exceptions, so a failure there is shown
                // and this method still goes on to fill the object tables.
                writeEditTableOperation(idOperation, dateRegistration, dateExecution, probability, true, connection, mainForm, mainForm.OperationdataGridView);

                // 1)1-я таблица документа. tempInObject
                // Очищаем таблицу
                string sqlclear = "Delete * FROM tempInObject";
                OleDbCommand MyCommandclear = new OleDbCommand(sqlclear, connection);
                MyCommandclear.ExecuteNonQuery();

                // расшифровываем операцию (через связанную таблицу), чтобы найти ошибку
                int idBase = Convert.ToInt32(mainForm.OperationdataGridView.CurrentRow.Cells["ID"].Value.ToString());

                string searchID = "";
                // A value of -1 means the search goes by the link: with IDTypeOp12 = -1 and
                // operation ID 42, the query is select * from Objects WHERE Minus = 42, which can
                // return many rows. Any other value fetches the object with that ID.
                if (IDTypeOp12 == -1) { searchID = "select * from Objects WHERE Minus = " + idBase; }
                else { searchID = "select * from Objects WHERE ID = " + IDTypeOp12; }

                // очищаем таблицу, если это расход
                if (typeCurrentOperation == 5)
                {
                    // When typeCurrentOperation is 5, tempOutObject is emptied here, before the
                    // first query, because that query's rows are copied into it as well and the
                    // second clear below is skipped.
                    string sqlclear55 = "Delete * FROM tempOutObject";
                    OleDbCommand MyCommandclear55 = new OleDbCommand(sqlclear55, connection);
                    MyCommandclear55.ExecuteNonQuery();
                }

                // нужные колонки
                List<string> nameColumnsList = getFromBase.getListString(connection, "Columns", " WHERE ObjectOrOperation = 0 ORDER BY NumberColumnTree", "NameColumnBase", null);

                OleDbCommand selectCommand1 = new OleDbCommand(searchID, connection);
                OleDbDataReader reader1 = selectCommand1.ExecuteReader();
                // numRowsRead counts Objects rows, so all kept fields of the first object get
                // number 1 and those of the second get 2.
                int numRowsRead = 0;

                while (reader1.Read())
                {
                    numRowsRead++;
                    for (int i = 0; i < reader1.FieldCount; i++)
                    {
                        string nameColumn = reader1.GetName(i);
                        Type TypeInBase = reader1.GetFieldType(i);
                        object valueName = reader1[i];

                        // если колонка нужная, то записываем
                        if (nameColumnsList.Contains(nameColumn))
                        {
                            // определяем формат данных
                            string typeColumns = "Текст";

                            // Here the format comes from the database field type, and only Double
                            // gives Число.
                            if (TypeInBase.ToString() == "System.Double") { typeColumns = "Число"; }
                            else if (TypeInBase.ToString() == "System.String") { typeColumns = "Текст"; }

                            // The display index and header text come from ObjectdataGridView, so
                            // that grid must hold a column named like the field. A missing one
                            // makes Columns[nameColumn] null, and the access throws.
                            int numberColumns = mainForm.ObjectdataGridView.Columns[nameColumn].DisplayIndex;

                            string nameColumnInBase = "";

                            // The header text is found by scanning the column names, and the last
                            // match wins.
                            for (int x = 0; x < mainForm.ObjectdataGridView.Columns.Count; x++)
                            {
                                if (mainForm.ObjectdataGridView.Columns[x].Name.Equals(nameColumn)) { nameColumnInBase = mainForm.ObjectdataGridView.Columns[x].HeaderText; }
                            }

                            string sqlcomm77 = "INSERT INTO tempInObject (NameObjectIn, ValueObjectIn, NumberObjectIn, indexObjectIn, Format, IDBase, TrueName) VALUES (?, ?, ?, ?, ?, ?, ?)";

                            OleDbCommand MyCommand77 = new OleDbCommand(sqlcomm77, connection);
                            addParameters(MyCommand77, nameColumnInBase, valueName.ToString().Trim(), numRowsRead, numberColumns, typeColumns, idBase, nameColumn);
                            MyCommand77.ExecuteNonQuery();

                            // если это расход, то в 1-й таблице также заполняем таблицу tempOutObject
                            if (typeCurrentOperation == 5)
                            {
                                string sqlcomm11 = "INSERT INTO tempOutObject (NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format, IDBase, TrueName) VALUES (?, ?, ?, ?, ?, ?, ?)";

                                OleDbCommand MyCommand11 = new OleDbCommand(sqlcomm11, connection);
                                addParameters(MyCommand11, nameColumnInBase, valueName.ToString().Trim(), numRowsRead, numberColumns, typeColumns, idBase, nameColumn);
                                MyCommand11.ExecuteNonQuery();
                            }
                        }
                    }
                }

                // The first reader is closed before the second command runs on the same
                // connection.
                reader1.Close();

                // 2)2-я таблица документа.
                // Очищаем таблицу, если это приход
                if (typeCurrentOperation != 5)
                {
                    // For any type other than 5, tempOutObject is emptied only at this point, so
                    // it ends up holding only the second query's rows. For 5, it keeps the first
                    // query's rows and these are appended to them.
                    string sqlclear2 = "Delete * FROM tempOutObject";
                    OleDbCommand MyCommandclear2 = new OleDbCommand(sqlclear2, connection);
                    MyCommandclear2.ExecuteNonQuery();
                }

                // расшифровываем операцию (через связанную таблицу), чтобы найти ошибку
                int idBase2 = Convert.ToInt32(mainForm.OperationdataGridView.CurrentRow.Cells["ID"].Value.ToString());

                string searchID2 = "";
                // Uses the same rule as the first query, but with the Plus link and IDTypeOp15.
                if (IDTypeOp15 == -1) { searchID2 = "select * from Objects WHERE Plus = " + idBase2; }
                else { searchID2 = "select * from Objects WHERE ID = " + IDTypeOp15; }

                OleDbCommand selectCommand2 = new OleDbCommand(searchID2, connection);
                OleDbDataReader reader2 = selectCommand2.ExecuteReader();
                // This counter starts again from 1 for this query's rows.
                int numRowsRead2 = 0;

                while (reader2.Read())
                {
                    numRowsRead2++;
                    object valueMinus = reader2["Minus"];

                    int minus = 0;
                    // MinusYes is 1 when the row's Minus field has any text and 0 when it is
                    // empty. A DBNull value gives "" from ToString, so Minus = 42 gives 1 and a
                    // null Minus gives 0.
                    if (valueMinus.ToString() != "") { minus = 1; }

                    // IDBase for these rows is the object's own ID, not the operation ID used for
                    // the first table. The ID field must be non-null, or Convert.ToInt32 throws.
                    int idMinus = Convert.ToInt32(reader2["ID"]);

                    for (int i = 0; i < reader2.FieldCount; i++)
                    {
                        string nameColumn = reader2.GetName(i);
                        Type TypeInBase = reader2.GetFieldType(i);
                        object valueName = reader2[i];

                        // если колонка нужная, то записываем
                        if (nameColumnsList.Contains(nameColumn))
                        {
                            // определяем формат данных
                            string typeColumns = "Текст";

                            if (TypeInBase.ToString() == "System.Double") { typeColumns = "Число"; }
                            else if (TypeInBase.ToString() == "System.String") { typeColumns = "Текст"; }

                            int numberColumns = mainForm.ObjectdataGridView.Columns[nameColumn].DisplayIndex;

                            string nameColumnInBase = "";
                            string nameColumnInBase2 = "";

                            for (int x = 0; x < mainForm.ObjectdataGridView.Columns.Count; x++)
                            {
                                if (mainForm.ObjectdataGridView.Columns[x].Name.Equals(nameColumn))
                                {
                                    nameColumnInBase = mainForm.ObjectdataGridView.Columns[x].HeaderText;
                                    nameColumnInBase2 = mainForm.ObjectdataGridView.Columns[x].Name;
                                }
                            }

                            string sqlcomm77 = "INSERT INTO tempOutObject (NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format, MinusYes, IDBase, TrueName) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";

                            OleDbCommand MyCommand77 = new OleDbCommand(sqlcomm77, connection);
                            addParameters(MyCommand77, nameColumnInBase, valueName.ToString().Trim(), numRowsRead2, numberColumns, typeColumns, minus, idMinus, nameColumnInBase2);
                            MyCommand77.ExecuteNonQuery();
                        }
                    }
                }
                reader2.Close();
            }
            catch (Exception error)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //записываем дочерние в таблицут tempoutobject из старой таблицы Objects базы ChemistryTable
        public void childOutBase2(int idTestObject, OleDbConnection connectionChemistry, OleDbConnection connection, OleDbConnection connectionTempTable, MainForm mainForm)
        {
            // Appends one tempOutObject row for each kept column of the object idTestObject, read
            // through connectionChemistry, using column metadata from both connections.
            try
            {
                // Column names come from the Columns table of connection. TypeObject is also added
                // to the list, once per Columns row, so it counts as kept even when Columns does
                // not list it.
                OleDbCommand selectCommand1m = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = 0", connection);
                OleDbDataReader reader1m = selectCommand1m.ExecuteReader();

                List<string> nameChildOfColumns = new List<string>();
                List<string> formatChildOfColumns = new List<string>();

                while (reader1m.Read())
                {
                    nameChildOfColumns.Add(reader1m["NameColumnBase"].ToString());
                    nameChildOfColumns.Add("TypeObject");

                    formatChildOfColumns.Add(reader1m["Format"].ToString());
                }
                reader1m.Close();

                // idTestObject is written into the SQL text, and only the first row of the result
                // is used below.
                string strSelect1m = "SELECT * FROM Objects WHERE ID = " + idTestObject;

                OleDbCommand CommandSelect1m = new OleDbCommand(strSelect1m, connectionChemistry);

                // получим результирующий набор
                DataTable objectTable = new DataTable("Objects");
                OleDbDataAdapter da1m = new OleDbDataAdapter(CommandSelect1m);

                da1m.Fill(objectTable);

                int outCountRows1 = 0;

                // записываем заголовок
                mainForm.outCountRows++;

                // mainForm.outCountRows was raised once before this loop, so every column of this
                // object shares the new number. For example, 5 becomes 6 and every insert carries
                // 6, and the counter still advances when nothing is written.
                for (int i = 0; i < objectTable.Columns.Count; i++)
                {
                    outCountRows1++;

                    // в индекс файла заходят только колонки, чьи имена записаны в List
                    string nameColumn11 = "";
                    nameColumn11 = objectTable.Columns[i].ColumnName;

                    // A column is kept when it is in the list and not in mainForm.nameLinkFields.
                    if (nameChildOfColumns.IndexOf(nameColumn11) != -1 && !mainForm.nameLinkFields.Contains(nameColumn11))
                    {
                        // Metadata comes from the Columns table of connectionChemistry, not of
                        // connection. The last matching row wins; with no match, the tree number
                        // stays 0 and the name stays empty.
                        OleDbCommand selectCommand12 = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = 0 AND NameColumnBase = ?", connectionChemistry);
                        addParameters(selectCommand12, nameColumn11);
                        OleDbDataReader reader12 = selectCommand12.ExecuteReader();

                        int numberColumnTree1 = 0;
                        string nameColumnBase1 = "";
                        while (reader12.Read())
                        {
                            numberColumnTree1 = Convert.ToInt32(reader12["NumberColumnTree"].ToString());
                            nameColumnBase1 = reader12["NameColumn"].ToString();
                        }
                        reader12.Close();

                        // Result columns at positions 0 to 3 are never written, whatever their
                        // names, although the metadata query above still runs for them.
                        if (i != 0 && i != 1 && i != 2 && i != 3)
                        {
                            // определяем формат данных
                            string typeColumns = "Текст";

                            if (objectTable.Columns[i].DataType.ToString() == "System.Int32" || objectTable.Columns[i].DataType.ToString() == "System.Double")
                            { typeColumns = "Число"; }
                            else if (objectTable.Columns[i].DataType.ToString() == "System.String")
                            { typeColumns = "Текст"; }

                            // записываем в таблицу
                            string sqlcomm140 = "INSERT INTO tempOutObject (NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format, TypeObject, OldID, TrueName) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";

                            OleDbCommand MyCommand140 = new OleDbCommand(sqlcomm140, connection);
                            // Rows[0] requires the object to exist: an ID with no row leaves
                            // objectTable empty, and the first column to be written throws, which
                            // the catch reports. The display index comes from NumberColumnTree
                            // rather than from a grid, OldID keeps idTestObject, and Objects must
                            // have a TypeObject column.
                            addParameters(MyCommand140, nameColumnBase1, objectTable.Rows[0][i].ToString().Trim(), mainForm.outCountRows, numberColumnTree1, typeColumns, objectTable.Rows[0]["TypeObject"].ToString(), idTestObject, objectTable.Columns[i].ColumnName.ToString());
                            MyCommand140.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception error)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // добавляем значения в команду как параметры (в том же текстовом виде)
        private void addParameters(OleDbCommand command, params object[] values)
        {
            // OleDb binds ? placeholders by position, so every name is "?" and only the order of
            // the values matters. Each value is converted to a string first, with null becoming an
            // empty string, so numbers and dates reach the database as text.
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", Convert.ToString(value));
            }
        }
    }
}
