/*
 * Edits the links between the program's object and operation columns and tables in external Access
 * files, keeping every edit in TempLink and ViewFieldsTemp until it is saved. The constructor
 * empties those temp tables and copies the saved Link and ViewFields rows into them. The object
 * tab and the operation tab (suffix 2) then bind their grids to the temp rows whose myTab is '0'
 * or '1'. Selecting a row loads its base, table, link field and chosen fields into the controls,
 * and each change is written back by writeIntoTemp or writeIntoTemp2. OK runs linkOk, which
 * rebuilds Link, ViewFields and the linked Columns rows in one transaction and imports each linked
 * table; Cancel only empties the temp tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PrivoRio
{
    public partial class BaseForm : Form
{
        /// <summary>
        /// Every read of the program's own tables goes through this helper. The calls here pass the
        /// connection, a table name, a WHERE clause, the column to read and, during a save, the
        /// open transaction.
        /// </summary>
        SelectFromBase getFromBase = new SelectFromBase();
        Culture getCulture = new Culture();
        /// <summary>
        /// The program's own database, passed in by the caller. Commands run on it here without
        /// ever opening it, so it must already be open. All statements on TempLink, ViewFieldsTemp,
        /// Link, ViewFields, Columns and Parameter use it.
        /// </summary>
        OleDbConnection _connection;
        /// <summary>
        /// Connection to the external base chosen on the object tab, reused for every row.
        /// getTablesList closes it, sets a new connection string and opens it, and getPropertyList
        /// closes it again after reading a table's columns. An empty ConnectionString means no base
        /// has been opened yet on this tab.
        /// </summary>
        OleDbConnection accdbConnection = new OleDbConnection();
        /// <summary>
        /// Operation-tab counterpart of accdbConnection, driven by getTablesList2 and
        /// getPropertyList2.
        /// </summary>
        OleDbConnection accdbConnection2 = new OleDbConnection();
        MainForm _mainForm;
        /// <summary>
        /// Set when a row is deleted on the object tab (deleteRow2 on the operation tab).
        /// writeNumberColumns reads them during the save to decide whether the tree level must
        /// shrink. Once set they stay set for the rest of the form's life.
        /// </summary>
        bool deleteRow1;
        bool deleteRow2;
        /// <summary>
        /// Shared between fillCombobox and addRows: getField fills it with display names
        /// (NameColumn) or stored names (NameColumnBase), so its contents depend on which of the
        /// two ran last.
        /// </summary>
        List<string> nameColumn = new List<string>();
        List<string> nameColumn2 = new List<string>();
        /// <summary>
        /// Link fields, tables and bases of the saved links, read once in the constructor. The
        /// commit handlers and the base pickers refuse any choice already in these lists.
        /// </summary>
        List<string> nameFieldForLink = new List<string>();
        List<string> nameMyTable = new List<string>();

        /// <summary>
        /// Unlike the other two lists, this one also grows: each base picked on either tab is
        /// added, so the same file cannot be picked twice during the session.
        /// </summary>
        List<string> nameMyBase = new List<string>();
        /// <summary>
        /// Becomes true only after linkOk has committed; the caller can read it after the form
        /// closes to tell a save from a cancel.
        /// </summary>
        public bool wasNotCancelled;

        /// <summary>
        /// tab picks the starting page by index: 0 is the object page and 1 the operation page, the
        /// order in which tabControl1 holds them. Any exception during setup is shown in a message
        /// box and the form is still created.
        /// </summary>
        public BaseForm(OleDbConnection connection, int tab, MainForm mainForm)
        {
            try
            {
                InitializeComponent();
                // Mono rebuilds a bound grid's columns when its handle is created, so the handles come first
                IntPtr handle = dataGridViewLink.Handle, handle2 = dataGridViewLink2.Handle;

                _connection = connection;
                _mainForm = mainForm;
                // The temp tables are emptied before copying so rows left from an earlier session
                // cannot mix with the copied Link rows. Both tabs are filled only after the copy,
                // because their grids read TempLink.
                clearBase();
                copyInTemp();

                // Each tab builds its own controls independently; neither call depends on the
                // other's result.
                getTabBase();
                getTabBase2();

                // Switching to page 1 raises tabControl1_SelectedIndexChanged, which saves the
                // object tab's current row through writeIntoTemp.
                tabControl1.SelectedIndex = tab;

                // Получаем список выбранных объектов для того, чтобы уведомить пользователя о том, что одну базу нельзя подключить дважды, так как реальная база имеет одно имя для любых объектов
                nameMyBase = getFromBase.getListString(_connection, "TempLink", null, "MyBase", null);
                // These are read after copyInTemp, so they reflect the saved links, including the
                // current row's own values. Every later duplicate check compares against this
                // snapshot.
                nameMyTable = getFromBase.getListString(_connection, "TempLink", null, "MyTable", null);
                nameFieldForLink = getFromBase.getListString(_connection, "TempLink", null, "FieldForLink", null);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // При открытии формы получается доступ к объекту. После этого очищается содержимое всех списков и компонентов. Далее заполняются необходимые эелменты, активация/деактивация
        // необходимых элементов, передвигается курсор на таблице, чтобы можно было дальше непосредственно работать с формой (а не таскать курсор, чтобы выбрать действие с табилцей). 
        // В конце проверяется доступность кнопок перемещения атрибутов вправо и влево.
        private void getTabBase()
        {
            try
            {
                // Нужно присвоить textBox, comboBox, listBox, dataGridView пустые значения, так как в момент инициализации они имеют
                // какие-то значения вследствие неопределенности с точки зрения C#
                textBoxPathCurrentBase.Clear();
                listBoxAllFields.Items.Clear();
                listBoxSelectedFields.Items.Clear();
                comboBoxTable.Items.Clear();
                comboBoxFieldCurrentBase.Items.Clear();

                // Order matters here. fillDataGridView may call addRows, which refills nameColumn
                // with stored names; fillCombobox runs afterwards and reloads it with the display
                // names that comboBoxStartField shows.
                fillDataGridView();
                fillCombobox();
                // Giving the grid focus lets dataGridViewLink_RowLeave, which saves a row only
                // while the grid is focused, save the row the user leaves.
                dataGridViewLink.Select();
                controlEnabled();
                // The list boxes are not focused at this point, so both move-button tests fail and
                // the buttons start disabled.
                buttonRightEnable();
                buttonLeftEnable();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same sequence as getTabBase for the operation tab, using its own grid, combo boxes and
        /// lists.
        /// </summary>
        private void getTabBase2()
        {
            try
            {
                textBoxPathCurrentBase2.Clear();
                listBoxAllFields2.Items.Clear();
                listBoxSelectedFields2.Items.Clear();
                comboBoxTable2.Items.Clear();
                comboBoxFieldCurrentBase2.Items.Clear();

                fillDataGridView2();
                fillCombobox2();
                dataGridViewLink2.Select();
                controlEnabled2();
                buttonRightEnable2();
                buttonLeftEnable2();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Получаем какое значение текущего атрибута из таблицы Columns, которое находится в соответствующем поле NameColumnBase
        private void getField(string column)
        {
            try
            {
                // The helper returns a new list that replaces nameColumn; Clear only empties the
                // list the field held before. Both column choices use the same WHERE and ORDER BY,
                // so an index points to the same Columns row in either list.
                nameColumn.Clear();

                // Получаем список текущих атрибутов объекта, которые показывают свойства объекта и имеют строчный формат. Эти атрибуты будут отображаться в comboBox для начальной вкладки
                nameColumn = getFromBase.getListString(_connection, "Columns", " WHERE ObjectOrOperation = 0 AND Format = 'Текст' ORDER BY NumberColumnTree", column, null);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void getField2(string column)
        {
            try
            {
                nameColumn2.Clear();
                // Operation columns are taken whatever their format, unlike getField, which keeps
                // only the text columns of kind 0.
                nameColumn2 = getFromBase.getListString(_connection, "Columns", " WHERE ObjectOrOperation = 1 ORDER BY NumberColumnTree", column, null);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Заполняем содержимое comboBox первоначально текущим атрибутом
        private void fillCombobox()
        {
            try
            {
                // Display names are loaded because comboBoxStartField shows them;
                // changeCurrentField and writeIntoTemp translate the chosen name back to the
                // stored name.
                getField("NameColumn"); // Функция получения какое значение текущего атрибута нужно вывести в comboBox
                comboBoxStartField.Items.Clear();

                for (int i = 0; i < nameColumn.Count; i++)
                {
                    comboBoxStartField.Items.Add(nameColumn[i]);
                }
                // Items[0] throws when no column qualifies. The catch shows the message and the
                // combo box stays empty, which makes later uses of SelectedItem throw as well.
                comboBoxStartField.SelectedItem = comboBoxStartField.Items[0]; // Выделяем первую запись по умолчанию
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void fillCombobox2()
        {
            try
            {
                // Operation-tab twin of fillCombobox, filled from nameColumn2.
                getField2("NameColumn");
                comboBoxStartField2.Items.Clear();

                for (int i = 0; i < nameColumn2.Count; i++)
                {
                    comboBoxStartField2.Items.Add(nameColumn2[i]);
                }
                // As on the object tab, an empty column list throws here and is reported by the
                // catch.
                comboBoxStartField2.SelectedItem = comboBoxStartField2.Items[0];
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void label4_Click(object sender, EventArgs e)
        {
        }

        // Функция задает пространство поиска файлов с фиксированным разрешением
        // Кнопка выбора файла базы данных
        private void button1_Click(object sender, EventArgs e)
        {
            // Picks an Access file as the base of the current object-tab row. The base is only
            // shown and listed here; it reaches TempLink with the next writeIntoTemp.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                System.IO.Stream myStream = null;

                OpenFileDialog openFileDialog = new OpenFileDialog();

                openFileDialog.Filter = "accdb files (*.accdb)|*.accdb|All files (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;

                // Если пользователь выбрал библиотеку и открыл её, то мы прописываем путь к библиотеке в textBox
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Paths are compared with case-sensitive string equality. The list holds the
                    // bases of the saved links, including the current row's own, so picking the
                    // row's stored base again is refused.
                    if (nameMyBase.Contains(openFileDialog.FileName))
                    {
                        MessageBox.Show(getCulture.getMessage(417), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // OpenFile opens the chosen file for reading, so a file that cannot be
                        // opened raises an exception that ends in the catch below.
                        if ((myStream = openFileDialog.OpenFile()) != null)
                        {
                            string strfilename = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                            string extension = System.IO.Path.GetExtension(openFileDialog.FileName);

                            // The extension test is exact and case-sensitive: only the lowercase
                            // .accdb spelling passes; anything else shows an error.
                            if (extension == ".accdb")
                            {
                                nameMyBase.Add(openFileDialog.FileName);
                                // Setting the path fires textBoxPathCurrentBase_TextChanged, which
                                // empties the selected-fields list and enables the table and
                                // link-field combo boxes before the tables are listed.
                                textBoxPathCurrentBase.Text = openFileDialog.FileName;
                                myStream.Close();
                                getTablesList(openFileDialog.FileName);

                                // The field list stays disabled until a link field is committed;
                                // switchListBoxes then enables it.
                                listBoxAllFields.Enabled = false;
                            }
                            else
                            {
                                MessageBox.Show(getCulture.getMessage(180), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Строка подключения к базе Access, пароль добавляется, если он задан
        private string getConnectionString(string pathBase, string parole)
        {
            // For a null parole only Provider, Data Source and Persist Security Info are set. Any
            // non-null value, even an empty string, also adds the database password key.
            OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
            builder.Provider = "Microsoft.ACE.OLEDB.12.0";
            builder.DataSource = pathBase;
            builder.PersistSecurityInfo = true;
            if (parole != null)
            {
                builder["Jet OLEDB:Database Password"] = parole;
            }
            return builder.ConnectionString;
        }

        // Добавляем текстовый параметр запроса, пустое значение записывается как пустая строка
        private void addText(OleDbCommand command, object value)
        {
            // OleDb binds ? placeholders by position, not by name, so callers must add parameters
            // in exactly the order the placeholders appear in the SQL text. Every value is sent as
            // text.
            command.Parameters.AddWithValue("?", Convert.ToString(value));
        }

        // Получаем список таблиц из выбранной нами базы в comboBoxTable
        // Метод получения списка таблиц в базе данных из библиотеки System.Data.OleDb
        private void getTablesList(string pathBase)
        {
            try
            {
                // The combo box is cleared and the connection closed first, because
                // ConnectionString can only be changed on a closed connection, and the list must
                // match the base about to be opened.
                comboBoxTable.Items.Clear();
                accdbConnection.Close();
                // An empty path ends here with an empty table list and a closed connection.
                if (pathBase == "")
                {
                    return;
                }

                FileInfo f = new FileInfo(pathBase);

                if (!f.Exists)
                {
                    // A path that no longer exists is cleared from the box; TempLink still holds
                    // it until the next writeIntoTemp stores the empty path.
                    textBoxPathCurrentBase.Clear();
                    return;
                }

                // Если База не запаролена
                if (dataGridViewLink.CurrentRow.Cells["ParoleBase"].Value.ToString() == "")
                {
                    // The password comes from the hidden ParoleBase cell of the grid's current
                    // row. Only OleDbException is caught in this method, so any other exception,
                    // such as one from a missing current row, goes to the caller's handler.
                    accdbConnection.ConnectionString = getConnectionString(pathBase, null);
                }
                else // База запаролена
                {
                    accdbConnection.ConnectionString = getConnectionString(pathBase, dataGridViewLink.CurrentRow.Cells["ParoleBase"].Value.ToString());
                }

                accdbConnection.Open();
                // The fourth restriction filters on the table type, so only user tables are
                // listed, not views or system tables. The connection stays open for
                // getPropertyList.
                DataTable t = accdbConnection.GetSchema("Tables", new string[4] { null, null, null, "TABLE" });

                foreach (DataRow row in t.Rows)
                {
                    string tableName = row["TABLE_NAME"].ToString();
                    comboBoxTable.Items.Add(tableName);
                }
            }
            catch (OleDbException o)
            {
                if (o.ErrorCode == -2147217843) // Проверка, не запаролена ли база, или неправильный пароль
                {
                    // On that error code the user is asked for a password, and the open is tried
                    // once more with it.
                    ParoleForm formParole = new ParoleForm(1);
                    formParole.ShowDialog();
                    if (formParole.wasNotCancelled == true) // Если пользователь открыл базу и ввел правильный пароль
                    {
                        try
                        {
                            accdbConnection.ConnectionString = getConnectionString(pathBase, formParole.myParole);
                            accdbConnection.Open();
                            DataTable t = accdbConnection.GetSchema("Tables", new string[4] { null, null, null, "TABLE" });
                            foreach (DataRow row in t.Rows)
                            {
                                string tableName = row["TABLE_NAME"].ToString();
                                comboBoxTable.Items.Add(tableName);
                            }
                            // Unlike the first attempt, the retry also selects the first table.
                            // Items[0] throws when the base has no tables, and the inner catch
                            // then clears the path and shows an error.
                            comboBoxTable.SelectedItem = comboBoxTable.Items[0];

                            // The accepted password goes into the current row's ParoleBase cell.
                            // Setting the cell raises CellValueChanged, which runs writeIntoTemp
                            // and stores it in TempLink, so later opens of this row use it on the
                            // first attempt.
                            dataGridViewLink.CurrentRow.Cells["ParoleBase"].Value = formParole.myParole;
                        }
                        catch (Exception)
                        {
                            textBoxPathCurrentBase.Clear();
                            MessageBox.Show(getCulture.getMessage(181), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Cancelling the password prompt clears the path without an error message.
                        textBoxPathCurrentBase.Clear();
                    }
                }
                else
                {
                    textBoxPathCurrentBase.Clear();
                    MessageBox.Show(o.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Operation-tab twin of getTablesList, filling comboBoxTable2 through accdbConnection2.
        /// </summary>
        private void getTablesList2(string pathBase)
        {
            try
            {
                comboBoxTable2.Items.Clear();
                accdbConnection2.Close();

                if (pathBase == "")
                {
                    return;
                }

                FileInfo f = new FileInfo(pathBase);

                if (!f.Exists)
                {
                    textBoxPathCurrentBase2.Clear();
                    return;
                }
                // The first attempt here does not read the row's ParoleBase cell; a protected base
                // is opened through the password prompt in the catch below, which then stores the
                // password in the row.
                accdbConnection2.ConnectionString = getConnectionString(pathBase, null);
                accdbConnection2.Open();

                DataTable t = accdbConnection2.GetSchema("Tables", new string[4] { null, null, null, "TABLE" });

                foreach (DataRow row in t.Rows)
                {
                    string tableName = row["TABLE_NAME"].ToString();
                    comboBoxTable2.Items.Add(tableName);
                }
            }
            catch (OleDbException o)
            {
                if (o.ErrorCode == -2147217843) // Проверка, не запаролена ли база, или неправильный пароль
                {
                    ParoleForm formParole = new ParoleForm(1);
                    formParole.ShowDialog();
                    if (formParole.wasNotCancelled == true) // Если пользователь открыл базу и ввел правильный пароль
                    {
                        try
                        {
                            accdbConnection2.ConnectionString = getConnectionString(pathBase, formParole.myParole);
                            accdbConnection2.Open();
                            DataTable t = accdbConnection2.GetSchema("Tables", new string[4] { null, null, null, "TABLE" });
                            foreach (DataRow row in t.Rows)
                            {
                                string tableName = row["TABLE_NAME"].ToString();
                                comboBoxTable2.Items.Add(tableName);
                            }
                            comboBoxTable2.SelectedItem = comboBoxTable2.Items[0];

                            dataGridViewLink2.CurrentRow.Cells["ParoleBase"].Value = formParole.myParole;
                        }
                        catch (Exception)
                        {
                            textBoxPathCurrentBase2.Clear();
                            MessageBox.Show(getCulture.getMessage(181), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        textBoxPathCurrentBase2.Clear();
                    }
                }
                else
                {
                    textBoxPathCurrentBase2.Clear();
                    MessageBox.Show(o.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void getPropertyList(string selectedTable, OleDbConnection myConnection)
        {
            try
            {
                // An empty connection string means no base has been opened on this tab, so there
                // are no fields to list and the controls keep their items.
                if (myConnection.ConnectionString == "")
                {
                    return;
                }

                comboBoxFieldCurrentBase.Items.Clear();
                listBoxAllFields.Items.Clear();

                // The table name is bracketed, so names with spaces work. The whole table is
                // filled into a DataTable only to read its column names, in table order, into both
                // the link-field combo box and the all-fields list.
                string stringsql = "SELECT * FROM [" + selectedTable + "]";
                OleDbDataAdapter da = new OleDbDataAdapter(stringsql, myConnection);
                DataTable dt = new DataTable();
                da.Fill(dt);
                // Fill opens the connection itself when it is closed, so a table can be chosen
                // again after an earlier call closed it; the explicit Close leaves accdbConnection
                // closed after every listing.
                myConnection.Close();

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    dt.Columns[i].DataType.ToString();
                    comboBoxFieldCurrentBase.Items.Add(dt.Columns[i].ColumnName.ToString());
                    listBoxAllFields.Items.Add(dt.Columns[i].ColumnName.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Operation-tab twin of getPropertyList, filling comboBoxFieldCurrentBase2 and
        /// listBoxAllFields2.
        /// </summary>
        private void getPropertyList2(string selectedTable, OleDbConnection myConnection)
        {
            try
            {
                if (myConnection.ConnectionString == "")
                {
                    return;
                }

                comboBoxFieldCurrentBase2.Items.Clear();
                listBoxAllFields2.Items.Clear();

                string stringsql = "SELECT * FROM [" + selectedTable + "]";
                OleDbDataAdapter da = new OleDbDataAdapter(stringsql, myConnection);
                DataTable dt = new DataTable();
                da.Fill(dt);
                myConnection.Close();

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    dt.Columns[i].DataType.ToString();
                    comboBoxFieldCurrentBase2.Items.Add(dt.Columns[i].ColumnName.ToString());
                    listBoxAllFields2.Items.Add(dt.Columns[i].ColumnName.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Метод, регулирующий доступность button Right (чтобы нельзя было перенести в Правый атрибут элемент из пустого Левого, 
        // и если в Левом атрибуте ничего не выделено, то кнопка Вправо запрещена, так как перемещать неудачно практически бессмысленно (но не наледит))
        private void buttonRightEnable()
        {
            try
            {
                // All three conditions must hold. Because of the focus test the button is enabled
                // only by a selection change made while the list itself has focus; selections made
                // from code while another control is focused leave it disabled.
                if (listBoxAllFields.Items.Count > 0 && listBoxAllFields.SelectedItems.Count > 0 && listBoxAllFields.Focused == true)
                {
                    buttonRight.Enabled = true;
                }
                else
                {
                    buttonRight.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

         /// <summary>
         /// Operation-tab twin of buttonRightEnable for listBoxAllFields2 and buttonRight2.
         /// </summary>
         private void buttonRightEnable2()
        {
            try
            {
                if (listBoxAllFields2.Items.Count > 0 && listBoxAllFields2.SelectedItems.Count > 0 && listBoxAllFields2.Focused == true)
                {
                    buttonRight2.Enabled = true;
                }
                else
                {
                    buttonRight2.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // То же самое, что и с верхним методом, только для левого атрибута
        private void buttonLeftEnable()
        {
            try
            {
                if (listBoxSelectedFields.Items.Count > 0 && listBoxSelectedFields.SelectedItems.Count > 0 && listBoxSelectedFields.Focused == true)
                {
                    buttonLeft.Enabled = true;
                }
                else
                {
                    buttonLeft.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Operation-tab twin of buttonLeftEnable for listBoxSelectedFields2 and buttonLeft2.
        /// </summary>
        private void buttonLeftEnable2()
        {
            try
            {
                if (listBoxSelectedFields2.Items.Count > 0 && listBoxSelectedFields2.SelectedItems.Count > 0 && listBoxSelectedFields2.Focused == true)
                {
                    buttonLeft2.Enabled = true;
                }
                else
                {
                    buttonLeft2.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // При перемещении курсора в исходный список проверяем доступность кнопок выбора направления смещения атрибутов
        private void listBoxAllFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonRightEnable();
        }

        // То же самое только для списка выбранных атрибутов
        private void listBoxSelectedFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonLeftEnable();
        }

        /// <summary>
        /// Кнопка правого смещения атрибутов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRight_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> nameOperation = new List<string>();
                // nameOperation holds the stored names of the object columns (kind 0) and of the
                // fields already linked on this tab (kind 4). A field whose name matches one of
                // them is refused, so no two columns end up with the same stored name.
                nameOperation = getFromBase.getListString(_connection, "Columns", " WHERE ObjectOrOperation = 0 OR ObjectOrOperation = 4", "NameColumnBase", null);
                // SelectedItems[0] throws when nothing is selected; the catch shows the message
                // and nothing moves.
                string column = listBoxAllFields.SelectedItems[0].ToString();

                // The checks run in order and the first match decides: reserved names, names
                // already used in Columns, names containing a space, and finally the field chosen
                // as the link field.
                if (column == "TypeObject" || column == "Plus" || column == "Minus" || column == "OldID" || column == "FactPlan" || column == "ID")
                {
                    MessageBox.Show(getCulture.getMessage(182), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (nameOperation.Contains(column))
                {
                    MessageBox.Show(getCulture.getMessage(183), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (column.Contains(" "))
                {
                    MessageBox.Show(getCulture.getMessage(184), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (column == comboBoxFieldCurrentBase.SelectedItem.ToString())
                {
                    MessageBox.Show(getCulture.getMessage(411), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The item is moved before writeIntoTemp runs, because that method rewrites
                    // the row's ViewFieldsTemp rows from listBoxSelectedFields.
                    listBoxAllFields.Items.Remove(column);
                    listBoxSelectedFields.Items.Add(column);

                    writeIntoTemp();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on buttonLeft's Click. Moves the selected field back without any checks, and the
        /// rewrite in writeIntoTemp drops it from ViewFieldsTemp. The name is appended to the end
        /// of listBoxAllFields, not put back at its position in the table.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            try
            {
                string column = listBoxSelectedFields.SelectedItems[0].ToString();

                listBoxSelectedFields.Items.Remove(column);
                listBoxAllFields.Items.Add(column);

                writeIntoTemp();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void textBoxPathCurrentBase_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The body runs for every non-empty path, including the one
                // addParameteresCurrentRow sets when a row is selected. Clearing the path skips
                // it, so the lists and combo boxes keep their state.
                if (textBoxPathCurrentBase.Text != "" && textBoxPathCurrentBase.Text != null)
                {
                    buttonRightEnable();
                    buttonLeftEnable();
                    // Selected fields belong to the previous base, so they are dropped whenever
                    // the path changes to a non-empty value.
                    listBoxSelectedFields.Items.Clear();
                    controlEnabled();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxFieldCurrentBase_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        // "Связанный атрибут" доступен только тогда, когда хоть что-то выбрано из "База данных"
        private void controlEnabled()
        {
            try
            {
                if (textBoxPathCurrentBase.Text.ToString() != "")
                {
                    comboBoxTable.Enabled = true;
                    comboBoxFieldCurrentBase.Enabled = true;
                }
                else
                {
                    comboBoxTable.Enabled = false;
                    comboBoxFieldCurrentBase.Enabled = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void controlEnabled2()
        {
            try
            {
                // Everything is disabled first and then enabled as needed: buttonSelectBase2
                // always ends enabled, and the two combo boxes only while a path is shown.
                comboBoxTable2.Enabled = false;
                comboBoxFieldCurrentBase2.Enabled = false;
                buttonSelectBase2.Enabled = false;

                buttonSelectBase2.Enabled = true;

                if (textBoxPathCurrentBase2.Text != "")
                {
                    comboBoxTable2.Enabled = true;
                    comboBoxFieldCurrentBase2.Enabled = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void outputMinusToolStripButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// При изменении текущей строки задаем соответствующей ей содержимое таблиц выбора
        /// </summary>
        private void changeSelection()
        {
            try
            {
                if (dataGridViewLink.CurrentRow != null)
                {
                    // Translates the row's stored CurrentField into its display name for
                    // comboBoxStartField. The lookup uses kind 0 only, matching the names
                    // fillCombobox loaded.
                    string curProp = getFromBase.getString(_connection, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumnBase = '" + dataGridViewLink.CurrentRow.Cells["CurrentField"].Value.ToString() + "'", "NameColumn", null);
                    comboBoxStartField.SelectedItem = curProp;
                }

                // These run even without a current row; addParameteresCurrentRow then returns
                // early if no row is selected.
                addParameteresCurrentRow();
                switchListBoxes();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void changeSelection2()
        {
            try
            {
                if (dataGridViewLink2.CurrentRow != null)
                {
                    string curProp = getFromBase.getString(_connection, "Columns", " WHERE ObjectOrOperation = 1 AND NameColumnBase = '" + dataGridViewLink2.CurrentRow.Cells["CurrentField"].Value.ToString() + "'", "NameColumn", null);
                    comboBoxStartField2.SelectedItem = curProp;
                }

                addParameteresCurrentRow2();
                // switchListBoxes covers both tabs, so the same call serves the operation tab
                // here.
                switchListBoxes();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewLink_SelectionChanged(object sender, EventArgs e)
        {
            changeSelection();
        }

        // Запись во временной таблице данных до их записи в реальную базу данных
        private void writeIntoTemp()
        {
            try
            {
                {
                    // Nothing is written without a current row or with an empty ID cell, so calls
                    // from events raised before a row exists do nothing.
                    if (dataGridViewLink.CurrentRow != null && dataGridViewLink.CurrentRow.Cells["ID"].Value != null)
                    {
                        // comboBoxStartField shows display names but TempLink keeps stored names,
                        // so the choice is looked up in the kind-0 rows of Columns. A null
                        // SelectedItem throws, and the catch reports it before anything is
                        // written.
                        string currentField1 = getFromBase.getString(_connection, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumn = '" + comboBoxStartField.SelectedItem.ToString() + "'", "NameColumnBase", null);

                        // The five placeholders are filled by the addText calls below, in this
                        // order. myTab '0' marks an object link. NumberLink takes the Number cell,
                        // the 1-based position numeration gave the row, so the second row is saved
                        // with NumberLink '2'.
                        string writeProperties = "UPDATE TempLink SET CurrentField = ?, myBase = ?, ParoleBase = ?, myTable = ?, FieldForLink = ?, myTab = '0', NumberLink = '" + dataGridViewLink.CurrentRow.Cells["Number"].Value + "' WHERE ID = " + dataGridViewLink.CurrentRow.Cells["ID"].Value;
                        OleDbCommand myCommand = new OleDbCommand(writeProperties, _connection);
                        addText(myCommand, currentField1);
                        addText(myCommand, textBoxPathCurrentBase.Text);
                        addText(myCommand, dataGridViewLink.CurrentRow.Cells["ParoleBase"].Value);
                        addText(myCommand, comboBoxTable.SelectedItem);
                        addText(myCommand, comboBoxFieldCurrentBase.SelectedItem);

                        myCommand.ExecuteNonQuery();

                        // Записываем в ViewFieldsTemp
                        int LinkID = Convert.ToInt32(dataGridViewLink.CurrentRow.Cells["ID"].Value);
                        // The row's field list is replaced, not merged: all its ViewFieldsTemp
                        // rows are deleted and one row is inserted per item of
                        // listBoxSelectedFields, in list order. An empty list leaves the row with
                        // no fields.
                        string delete = "Delete * FROM ViewFieldsTemp WHERE LinkID = " + LinkID;
                        OleDbCommand myCommand22 = new OleDbCommand(delete, _connection);
                        myCommand22.ExecuteNonQuery();

                        for (int i = 0; i < listBoxSelectedFields.Items.Count; i++)
                        {
                            // LinkID goes into the SQL as a quoted literal; only the field name is
                            // a parameter.
                            string add = "INSERT INTO ViewFieldsTemp (NameField, LinkID) VALUES (?, '" + LinkID + "')";
                            OleDbCommand myCommand23 = new OleDbCommand(add, _connection);
                            addText(myCommand23, listBoxSelectedFields.Items[i]);
                            myCommand23.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Запись во временной таблице данных до их записи в реальную базу данных
        private void writeIntoTemp2()
        {
            try
            {
                {
                    // Operation-tab twin of writeIntoTemp: it looks the start field up among
                    // kind-1 columns, writes myTab '1' and takes NumberLink from the Number2 cell.
                    if (dataGridViewLink2.CurrentRow != null && dataGridViewLink2.CurrentRow.Cells["ID"].Value != null)
                    {
                        string currentField1 = getFromBase.getString(_connection, "Columns", " WHERE ObjectOrOperation = 1 AND NameColumn = '" + comboBoxStartField2.SelectedItem.ToString() + "'", "NameColumnBase", null);

                        string writeProperties = "UPDATE TempLink SET CurrentField = ?, myBase = ?, ParoleBase = ?, myTable = ?, FieldForLink = ?, myTab = '1', NumberLink = '" + dataGridViewLink2.CurrentRow.Cells["Number2"].Value + "' WHERE ID = " + dataGridViewLink2.CurrentRow.Cells["ID"].Value;
                        OleDbCommand myCommand = new OleDbCommand(writeProperties, _connection);
                        addText(myCommand, currentField1);
                        addText(myCommand, textBoxPathCurrentBase2.Text);
                        addText(myCommand, dataGridViewLink2.CurrentRow.Cells["ParoleBase"].Value);
                        addText(myCommand, comboBoxTable2.SelectedItem);
                        addText(myCommand, comboBoxFieldCurrentBase2.SelectedItem);

                        myCommand.ExecuteNonQuery();

                        // Записываем в ViewFieldsTemp
                        int LinkID = Convert.ToInt32(dataGridViewLink2.CurrentRow.Cells["ID"].Value);
                        string delete = "Delete * FROM ViewFieldsTemp WHERE LinkID = " + LinkID;
                        OleDbCommand myCommand22 = new OleDbCommand(delete, _connection);
                        myCommand22.ExecuteNonQuery();

                        for (int i = 0; i < listBoxSelectedFields2.Items.Count; i++)
                        {
                            string add = "INSERT INTO ViewFieldsTemp (NameField, LinkID) VALUES (?, '" + LinkID + "')";
                            OleDbCommand myCommand23 = new OleDbCommand(add, _connection);
                            addText(myCommand23, listBoxSelectedFields2.Items[i]);
                            myCommand23.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        // Функция записи данных в реальную базу данных, применяет транзакции
        private void linkOk()
        {
            // The transaction starts before the try, so a failure to begin it reaches the caller
            // directly. Every command below is bound to it, and any exception rolls the whole save
            // back and is rethrown to OkFunction.
            OleDbTransaction myTransaction = _connection.BeginTransaction();

            try
            {
                // Link, ViewFields and the Columns rows of kinds 4 and 5 are rebuilt from scratch,
                // so after the commit they hold exactly what the temp tables held.
                string delete = "Delete * FROM Link";
                OleDbCommand myCommand0 = new OleDbCommand(delete, _connection);
                myCommand0.Transaction = myTransaction;
                myCommand0.ExecuteNonQuery();

                delete = "Delete * FROM ViewFields";
                OleDbCommand myCommand3 = new OleDbCommand(delete, _connection);
                myCommand3.Transaction = myTransaction;
                myCommand3.ExecuteNonQuery();

                delete = "Delete * FROM Columns WHERE ObjectOrOperation = 4 OR ObjectOrOperation = 5";
                OleDbCommand myCommand4 = new OleDbCommand(delete, _connection);
                myCommand4.Transaction = myTransaction;
                myCommand4.ExecuteNonQuery();

                // The program's own tables: those of the base every login is made from.
                OleDbConnection emptyBase = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\EmptyBase.accdb");
                // This second connection is opened and closed outside the transaction and is used
                // only to read its table list.
                emptyBase.Open();
                DataTable ownTables = emptyBase.GetSchema("tables");
                emptyBase.Close();

                // Temp rows are copied in ID order, the order in which they were added to
                // TempLink.
                OleDbCommand myCommand = new OleDbCommand("SELECT * FROM TempLink ORDER BY ID Asc", _connection);
                myCommand.Transaction = myTransaction;
                DataTable tbLink = new DataTable("TempLink");

                // Заполняем список строк таблицы Link значениями таблицы TempLink
                OleDbDataAdapter da = new OleDbDataAdapter(myCommand);
                da.Fill(tbLink);

                for (int i = 0; i < tbLink.Rows.Count; i++)
                {
                    // Сделано из-за того, что в DataTable не открывался доступ для записи данных, только для чтения и их отображения
                    string writeLink = "INSERT INTO Link (CurrentField, myBase, myTable, myTab, NumberLink, ParoleBase, FieldForLink) VALUES (?, ?, ?, ?, ?, ?, ?)";
                    OleDbCommand myCommand1 = new OleDbCommand(writeLink, _connection);
                    addText(myCommand1, tbLink.Rows[i].Field<string>("CurrentField"));
                    addText(myCommand1, tbLink.Rows[i].Field<string>("myBase"));
                    addText(myCommand1, tbLink.Rows[i].Field<string>("myTable"));
                    addText(myCommand1, tbLink.Rows[i].Field<string>("myTab"));
                    addText(myCommand1, tbLink.Rows[i].Field<string>("NumberLink"));
                    addText(myCommand1, tbLink.Rows[i].Field<string>("ParoleBase"));
                    addText(myCommand1, tbLink.Rows[i].Field<string>("FieldForLink"));
                    myCommand1.Transaction = myTransaction;
                    myCommand1.ExecuteNonQuery();

                    // Получение LinkID для записи в ViewFields
                    string identification = "Select @@Identity";
                    int LinkID = 0;
                    // @@Identity returns the last autonumber issued on this connection, here the
                    // ID of the Link row just inserted, so it must run before any other insert on
                    // _connection.
                    using (OleDbCommand comm = new OleDbCommand(writeLink, _connection))
                    {
                        comm.CommandText = identification;
                        comm.Transaction = myTransaction;
                        LinkID = Convert.ToInt32(comm.ExecuteScalar());
                    }

                    // ViewFieldsTemp rows are found by the temp row's own ID, while their copies
                    // in ViewFields are stored under the new Link ID.
                    OleDbCommand myCommand2 = new OleDbCommand("SELECT * FROM ViewFieldsTemp WHERE LinkID = " + tbLink.Rows[i].Field<int>("ID").ToString() + " ORDER BY ID Asc", _connection);
                    myCommand2.Transaction = myTransaction;
                    DataTable tbLink2 = new DataTable("ViewFieldsTemp");

                    // Заполняем список строк таблицы ViewFields значениями таблицы ViewFieldsTemp
                    OleDbDataAdapter da2 = new OleDbDataAdapter(myCommand2);
                    da2.Fill(tbLink2);

                    // The number of fields shown for this link is passed on to writeNumberColumns.
                    int tablesCount = tbLink2.Rows.Count;

                    for (int i2 = 0; i2 < tbLink2.Rows.Count; i2++)
                    {
                        string writeLink2 = "INSERT INTO ViewFields (LinkID, NameField) VALUES ('" + LinkID + "', ?)";
                        OleDbCommand myCommand3_2 = new OleDbCommand(writeLink2, _connection);
                        addText(myCommand3_2, tbLink2.Rows[i2].Field<string>("NameField"));
                        myCommand3_2.Transaction = myTransaction;
                        myCommand3_2.ExecuteNonQuery();

                        // Записываем строку в Columns
                        int ObjectOrOperation2 = Convert.ToInt32(tbLink.Rows[i].Field<string>("myTab"));
                        writeNumberColumnTree(tbLink.Rows[i], tbLink2.Rows[i2], ObjectOrOperation2, LinkID, myTransaction);
                    }

                    // Обновление NumberColumnTree в Columns
                    if (tbLink.Rows[i].Field<string>("myTab") == "0")
                    {
                        // Renumbering runs once per link, after all of that link's fields are in
                        // Columns, so each pass sees every row inserted so far.
                        writeNumberColumns(tbLink.Rows[i], 0, tablesCount, myTransaction);
                    }

                    if (tbLink.Rows[i].Field<string>("myTab") == "1")
                    {
                        writeNumberColumns(tbLink.Rows[i], 1, tablesCount, myTransaction);
                    }

                    // Записываем в Таблицу для связывания строку
                    string nameMyTable;
                    bool indicator1;

                    // Rows without a table name get Link and ViewFields rows but no local table.
                    if (tbLink.Rows[i].Field<string>("myTable") != "" && tbLink.Rows[i].Field<string>("myTable") != null)
                    {
                        nameMyTable = tbLink.Rows[i].Field<string>("myTable");
                        indicator1 = false;

                        // The local copy has the same name as the source table. An existing table
                        // of that name is dropped first, because CREATE TABLE fails on a name that
                        // already exists. The lookup uses case-sensitive string equality against
                        // TABLE_NAME. The program's own tables, those of the base every login is
                        // made from, are never dropped: CREATE TABLE then fails and the save is
                        // rolled back.
                        DataTable tables = _connection.GetSchema("tables");

                        foreach (DataRow tbl in tables.Rows)
                        {
                            if (tbl["TABLE_NAME"].ToString() == nameMyTable)
                            {
                                indicator1 = true;
                                break;
                            }
                        }
                        foreach (DataRow tbl in ownTables.Rows)
                        {
                            if (tbl["TABLE_NAME"].ToString() == nameMyTable)
                            {
                                indicator1 = false;
                            }
                        }

                        if (indicator1 == true)
                        {
                            string delTable = "DROP TABLE [" + tbLink.Rows[i].Field<string>("myTable") + "]";
                            OleDbCommand myCommand5 = new OleDbCommand(delTable, _connection);
                            myCommand5.Transaction = myTransaction;
                            myCommand5.ExecuteNonQuery();
                        }

                        string rowtable, rowtable2;
                        // Example: fields Name and City with link field Code give the column list
                        // [ID] AUTOINCREMENT PRIMARY KEY, [Name] VARCHAR(255), [City]
                        // VARCHAR(255), [Code] VARCHAR(255) and the select list [Name], [City],
                        // [Code]. With no fields, only ID and the link column are created.
                        rowtable = "[ID] AUTOINCREMENT PRIMARY KEY";
                        rowtable2 = "";

                        for (int i2 = 0; i2 < tbLink2.Rows.Count; i2++)
                        {
                            rowtable = rowtable + ", [" + tbLink2.Rows[i2].Field<string>("NameField") + "] VARCHAR(255)";
                            rowtable2 = rowtable2 + "[" + tbLink2.Rows[i2].Field<string>("NameField") + "], ";
                        }

                        rowtable = rowtable + ", [" + tbLink.Rows[i].Field<string>("FieldForLink") + "] VARCHAR(255)";
                        rowtable2 = rowtable2 + "[" + tbLink.Rows[i].Field<string>("FieldForLink") + "]";

                        string addHereTable = "CREATE TABLE [" + tbLink.Rows[i].Field<string>("myTable") + "](" + rowtable + ")";
                        OleDbCommand myCommand6 = new OleDbCommand(addHereTable, _connection);
                        myCommand6.Transaction = myTransaction;
                        myCommand6.ExecuteNonQuery();

                        // The source is reached through Access's external-database syntax, [MS
                        // Access;DATABASE=path].[table], so the rows are copied from the chosen
                        // file in one statement on _connection, inside the transaction.
                        string addHereTable2 = "INSERT INTO [" + tbLink.Rows[i].Field<string>("myTable") + "] SELECT " + rowtable2 + " FROM [MS Access;DATABASE=" + tbLink.Rows[i].Field<string>("myBase") + "].[" + tbLink.Rows[i].Field<string>("myTable") + "]";
                        OleDbCommand myCommand7 = new OleDbCommand(addHereTable2, _connection);
                        myCommand7.Transaction = myTransaction;
                        myCommand7.ExecuteNonQuery();
                    }
                }

                // The temp tables are emptied only after a successful commit. On failure they keep
                // the edits, so the user can still save again or cancel.
                myTransaction.Commit();
                clearBase();
            }
            catch (Exception ex)
            {
                try
                {
                    // Attempt to roll back the transaction.
                    myTransaction.Rollback();
                }
                catch (Exception)
                {
                    // Do nothing here; transaction is not active.
                }

                this.Cursor = Cursors.Default;
                // throw; keeps the original exception. OkFunction shows its message and leaves the
                // form open.
                throw;
            }
        }

        // Функция записи строки в таблице Columns с Форматом Текст
        private void writeNumberColumnTree(DataRow tbLink, DataRow tbLink2, int tab, int newIndex, OleDbTransaction transaction)
        {
            try
            {
                // Проверяем, какой сейчас таб, 0 - таблица1, 1 - таблица 2
                string ObjectOrOperation = "4";
                // Tab 0 pairs object columns (kind 0) with linked object fields (kind 4), and tab
                // 1 pairs operation columns (kind 1) with kind 5. Both kinds of the pair count
                // when the next number is found.
                if (tab == 1)
                {
                    ObjectOrOperation = "5";
                }

                // Получаем максимальный номер NumberColumnTree для того, чтобы вставить строку сразу после него
                List<int> nameColumn777 = new List<int>();
                nameColumn777 = getFromBase.getListInt(_connection, "Columns", " WHERE (ObjectOrOperation = " + tab + " Or ObjectOrOperation = " + ObjectOrOperation + ") AND Format = 'Текст'", "NumberColumnTree", transaction);
                // Max() throws on an empty list, and the whole save is then rolled back.
                // Example: if the tab's text columns use 1, 2, 3 and no linked row exists
                // yet, the first linked field gets 4 and the next one 5.
                int nextColumn = nameColumn777.Max() + 1;

                string nameColumn7 = "";
                // Получаем имя атрибута, записанное в соответствующее поле
                nameColumn7 = tbLink2.Field<string>("NameField").ToString();

                // Записываем в Columns строку атрибута
                if (tbLink.Field<string>("NumberLink") != null)
                {
                    // NameColumn and NameColumnBase both get the field name, so the new column
                    // appears under the source field's own name. Kind, format, LinkID and
                    // NumberColumnTree are embedded as quoted literals. A null NumberLink skips
                    // the insert, and the field then gets no Columns row.
                    string writeLink = "INSERT INTO Columns (ObjectOrOperation, Format, LinkID, NumberColumnTree, NumberLink, NameColumn, NameColumnBase) VALUES ('" + ObjectOrOperation + "', 'Текст', '" + newIndex + "', '" + nextColumn + "', ?, ?, ?)";
                    OleDbCommand myCommand2 = new OleDbCommand(writeLink, _connection);
                    addText(myCommand2, tbLink.Field<string>("NumberLink").ToString());
                    addText(myCommand2, nameColumn7);
                    addText(myCommand2, tbLink2.Field<string>("NameField").ToString());
                    myCommand2.Transaction = transaction;
                    myCommand2.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Rethrown so that linkOk rolls the whole save back.
                throw;
            }
        }

        // Обновление NumberColumnTree в Columns
        private void writeNumberColumns(DataRow tbLink, int tab, int tbLink2RowsCount, OleDbTransaction transaction)
        {
            try
            {
                // Формат вставки столбца - текст. Нужно правильно расположить столбцы: операции и свой объект/операция. В начале объект/опреация, затем все атрибуты. 
                int max = 0;
                // max is the tab's base kind (0 objects, 1 operations) and ObjectOrOperation the
                // kind of its linked fields (4 or 5). Both follow the row's myTab, which equals
                // tab in every call linkOk makes.
                int ObjectOrOperation = 4;

                if (tbLink.Field<string>("myTab") == "1")
                {
                    max = 1;
                    ObjectOrOperation = 5;
                }

                // Узнаем кол-во записанных столбцов с типом форматирования Текст для того, чтобы в дальнейшем продолжить нумерацию столбцов с форматированием Число
                int maxID = getFromBase.getCountRows(_connection, "Columns", " WHERE Format = 'Текст' AND (ObjectOrOperation = " + max + " OR ObjectOrOperation = " + ObjectOrOperation + ")", transaction);

                // Записываем (Обновляем) NumberColumnTree в столбце Columns со стилем форматирования Число
                List<int> nameColumn3 = new List<int>();
                // Example on the object tab: with three kind-0 text columns and two kind-4 linked
                // fields, maxID is 5. The kind-0 number columns, in their current order, become 6,
                // 7 and so on, and the kind-0 text columns below become 1, 2, 3. The linked fields
                // keep the 4 and 5 from writeNumberColumnTree.
                nameColumn3 = getFromBase.getListInt(_connection, "Columns", " WHERE Format = 'Число' AND ObjectOrOperation = " + max + " ORDER BY NumberColumnTree", "ID", transaction);
                int newMax = 1;
                for (int i = 0; i < nameColumn3.Count; i++)
                {
                    string writeIDs2 = "UPDATE Columns SET NumberColumnTree = " + (maxID + newMax) + " WHERE ID = " + nameColumn3[i];
                    OleDbCommand myCommand3 = new OleDbCommand(writeIDs2, _connection);
                    myCommand3.Transaction = transaction;
                    myCommand3.ExecuteNonQuery();
                    newMax++;
                }

                // Записываем (Обновляем) NumberColumnTree в столбце Columns со стилем форматирования Текст
                List<int> nameColumn2 = new List<int>();
                // Only kind-0 or kind-1 text columns are renumbered from 1; the linked fields of
                // kinds 4 and 5 are not touched here.
                nameColumn2 = getFromBase.getListInt(_connection, "Columns", " WHERE Format = 'Текст' AND ObjectOrOperation = " + max + " ORDER BY NumberColumnTree", "ID", transaction);
                int newMax2 = 1;
                for (int i = 0; i < nameColumn2.Count; i++)
                {
                    string writeIDs1 = "UPDATE Columns SET NumberColumnTree = " + newMax2 + " WHERE ID = " + nameColumn2[i];
                    OleDbCommand myCommand2 = new OleDbCommand(writeIDs1, _connection);
                    myCommand2.Transaction = transaction;
                    myCommand2.ExecuteNonQuery();
                    newMax2++;
                }

                // Проверка условия на случай удаления строки
                if (tab == 0 && deleteRow1 == true)
                {
                    // Также обновляем глобальную переменную "Количество уровней в дереве"
                    if (_mainForm.levelTree > maxID - 1)
                    {
                        // The stored tree level is cut to maxID - 1 when levelTree is deeper, and
                        // a result of 0 is raised to 1. Example: maxID 3 with a levelTree of 4
                        // stores 2. Nothing changes unless a row was deleted on this tab during
                        // the session.
                        int zero = maxID - 1;
                        if (zero == 0)
                        {
                            zero = 1;
                        }
                        string level = "UPDATE Parameter SET ValueParameter = " + zero + " WHERE NameParameter LIKE \"TreeLevel\"";
                        OleDbCommand myCommandLevel = new OleDbCommand(level, _connection);
                        myCommandLevel.Transaction = transaction;
                        myCommandLevel.ExecuteNonQuery();
                    }
                }
                else
                {
                    if (tab == 1 && deleteRow2 == true)
                    {
                        // Также обновляем глобальную переменную "Количество уровней в дереве"
                        if (_mainForm.levelTree2 > maxID - 1)
                        {
                            // The operation tab has no such lower limit: with maxID 1 the stored
                            // level becomes 0, and the FileEnabledOn2, FileOn2 and ComboIcons2
                            // parameters are then set to 0 as well.
                            int zero = maxID - 1;
                            string level = "UPDATE Parameter SET ValueParameter = " + zero + " WHERE NameParameter LIKE \"TreeLevel2\"";
                            OleDbCommand myCommandLevel = new OleDbCommand(level, _connection);
                            myCommandLevel.Transaction = transaction;
                            myCommandLevel.ExecuteNonQuery();

                            // Удаляем значения свойств работы со второй таблицей
                            if (zero == 0)
                            {
                                string file1 = "UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"FileEnabledOn2\"";
                                OleDbCommand myCommandFile1 = new OleDbCommand(file1, _connection);
                                myCommandFile1.Transaction = transaction;
                                myCommandFile1.ExecuteNonQuery();

                                string file2 = "UPDATE Parameter SET ValueParameter = '" + 0 + "' WHERE NameParameter LIKE \"FileOn2\"";
                                OleDbCommand myCommandFile2 = new OleDbCommand(file2, _connection);
                                myCommandFile2.Transaction = transaction;
                                myCommandFile2.ExecuteNonQuery();

                                string file3 = "UPDATE Parameter SET ValueParameter = '" + 0 + "' WHERE NameParameter LIKE \"ComboIcons2\"";
                                OleDbCommand myCommandFile3 = new OleDbCommand(file3, _connection);
                                myCommandFile3.Transaction = transaction;
                                myCommandFile3.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                throw;
            }
        }

        // Отработка изменений на форме
        private void OkFunction()
        {
            try
            {
                // Both tabs' current rows are saved first, because edits reach TempLink only
                // through these calls. wasNotCancelled is set and the form is closed only if
                // linkOk returns without throwing.
                writeIntoTemp();
                writeIntoTemp2();
                linkOk();
                wasNotCancelled = true;
                Close();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Кнопка OK на форме
        private void Ok_Click(object sender, EventArgs e)
        {
            // Same path as F10 or Ctrl+Enter in BaseForm_PreviewKeyDown.
            OkFunction();
        }

        // Кнопка Отменить действия на форме
        private void Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                cancelWin();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cancelWin()
        {
            try
            {
                // Удаляем все ранее внесенные (только текущие) изменения
                listBoxAllFields.Items.Clear();
                listBoxSelectedFields.Items.Clear();
                // Emptying the temp tables discards every edit of the session, since nothing
                // reaches Link before linkOk; wasNotCancelled stays false.
                clearBase();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Чистим временную таблицу
        private void clearBase()
        {
            try
            {
                // Runs outside any transaction. It is called when the form opens, after a commit
                // and on cancel, so the temp tables hold data only while this form is open.
                string delete = "Delete * FROM TempLink";
                OleDbCommand myCommand0 = new OleDbCommand(delete, _connection);
                myCommand0.ExecuteNonQuery();

                string delete2 = "Delete * FROM ViewFieldsTemp";
                OleDbCommand myCommand2 = new OleDbCommand(delete2, _connection);
                myCommand2.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void listBoxAllFields_Enter(object sender, EventArgs e)
        {
            // Re-evaluates the table and link-field combo boxes whenever a field list gains or
            // loses focus.
            controlEnabled();
        }

        private void listBoxAllFields_Leave(object sender, EventArgs e)
        {
            controlEnabled();
        }

        private void listBoxSelectedFields_Enter(object sender, EventArgs e)
        {
            controlEnabled();
        }

        private void listBoxSelectedFields_Leave(object sender, EventArgs e)
        {
            controlEnabled();
        }

        private void listBoxAllFields_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the other list's selection leaves at most one list with a selection.
                // The other list's SelectedIndexChanged then fails the focus test, so at most one
                // move button stays enabled.
                listBoxSelectedFields.SelectedItems.Clear();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void listBoxSelectedFields_Click(object sender, EventArgs e)
        {
            try
            {
                listBoxAllFields.SelectedItems.Clear();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void fillDataGridView()
        {
            try
            {
                // Each call binds a new DataTable, which raises DataBindingComplete and so
                // renumbers the rows through numeration.
                OleDbCommand myCommand4 = new OleDbCommand("SELECT * FROM TempLink WHERE myTab = '" + 0 + "' ORDER BY ID Asc", _connection);
                DataTable tbLink = new DataTable("TempLink");

                // Заполняем список строк таблицы Link значениями таблицы TempLink
                OleDbDataAdapter da = new OleDbDataAdapter(myCommand4);
                da.Fill(tbLink);

                dataGridViewLink.DataSource = tbLink;

                // A tab with no rows gets one default row. The reload runs only if TempLink now
                // holds object rows, so a failed insert cannot recurse forever.
                if (tbLink.Rows.Count == 0)
                {
                    addRows();
                    if (getFromBase.getCountRows(_connection, "TempLink", " WHERE myTab = '0'", null) > 0)
                    {
                        fillDataGridView();
                    }
                }

                // The grid shows only the Number column and CurrentField. The other TempLink
                // columns stay bound but hidden, because the selection and save code reads them
                // from the cells.
                dataGridViewLink.Columns["CurrentField"].HeaderText = getCulture.getMessage(281);
                dataGridViewLink.Columns["CurrentField"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    dataGridViewLink.Columns["myBase"].Visible = false;
                    dataGridViewLink.Columns["myTable"].Visible = false;
                    dataGridViewLink.Columns["FieldForLink"].Visible = false;
                    dataGridViewLink.Columns["ID"].Visible = false;
                    dataGridViewLink.Columns["myTab"].Visible = false;
                    dataGridViewLink.Columns["NumberLink"].Visible = false;
                    dataGridViewLink.Columns["ParoleBase"].Visible = false;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void fillDataGridView2()
        {
            try
            {
                // Operation-tab twin of fillDataGridView, reading the rows with myTab '1' and
                // falling back on addRows2.
                OleDbCommand myCommand4 = new OleDbCommand("SELECT * FROM TempLink WHERE myTab = '" + 1 + "' ORDER BY ID Asc", _connection);
                DataTable tbLink = new DataTable("TempLink");

                // Заполняем список строк таблицы Link значениями таблицы TempLink
                OleDbDataAdapter da = new OleDbDataAdapter(myCommand4);
                da.Fill(tbLink);

                dataGridViewLink2.DataSource = tbLink;

                if (tbLink.Rows.Count == 0)
                {
                    addRows2();
                    if (getFromBase.getCountRows(_connection, "TempLink", " WHERE myTab = '1'", null) > 0)
                    {
                        fillDataGridView2();
                    }
                }

                dataGridViewLink2.Columns["CurrentField"].HeaderText = getCulture.getMessage(281);
                dataGridViewLink2.Columns["CurrentField"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewLink2.Columns["myBase"].Visible = false;
                dataGridViewLink2.Columns["myTable"].Visible = false;
                dataGridViewLink2.Columns["FieldForLink"].Visible = false;
                dataGridViewLink2.Columns["ID"].Visible = false;
                dataGridViewLink2.Columns["myTab"].Visible = false;
                dataGridViewLink2.Columns["NumberLink"].Visible = false;
                dataGridViewLink2.Columns["ParoleBase"].Visible = false;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Грузим элементы в форму для записи в нее параметра/строки из DataGridView
        private void addParameteresCurrentRow()
        {
            try
            {
                // Works from SelectedRows[0], which, with full-row single selection, is the
                // highlighted row. With nothing selected the controls keep their contents.
                if (dataGridViewLink.SelectedRows.Count == 0)
                {
                    return;
                }

                string myBaseNew = dataGridViewLink.SelectedRows[0].Cells["myBase"].Value.ToString();
                // Setting the path fires textBoxPathCurrentBase_TextChanged before the lists are
                // rebuilt below.
                textBoxPathCurrentBase.Text = myBaseNew;

                listBoxAllFields.Items.Clear();
                listBoxSelectedFields.Items.Clear();
                comboBoxTable.Items.Clear();
                comboBoxFieldCurrentBase.Items.Clear();

                string different = dataGridViewLink.SelectedRows[0].Cells["myTable"].Value.ToString();

                if (myBaseNew != "")
                {
                    // getTablesList opens accdbConnection and getPropertyList reads the saved
                    // table's fields through it, so the order matters. Setting SelectedItem in
                    // code does not raise SelectionChangeCommitted, so the duplicate checks of the
                    // commit handlers do not run for saved values.
                    getTablesList(myBaseNew);
                    getPropertyList(different, accdbConnection);
                    comboBoxTable.SelectedItem = different;
                    comboBoxFieldCurrentBase.SelectedItem = dataGridViewLink.SelectedRows[0].Cells["FieldForLink"].Value.ToString();

                    int LinkID = -1;
                    if (dataGridViewLink.SelectedRows.Count != 0)
                    {
                        LinkID = Convert.ToInt32(dataGridViewLink.SelectedRows[0].Cells["ID"].Value);
                    }

                    // Список имен атрибутов, которые записаны в ViewField в этой строке
                    List<string> nameAttr = new List<string>();
                    // nameAttr is read from ViewFieldsTemp by the row's temp ID, so it reflects
                    // the last writeIntoTemp for this row.
                    nameAttr = getFromBase.getListString(_connection, "ViewFieldsTemp", " WHERE LinkID = " + LinkID, "NameField", null);

                    // Проходим по списку имен всех атрибутов (из таблицы)
                    for (int i = 0; i < listBoxAllFields.Items.Count; i++)
                    {
                        // Если хоть для одного из атрибутов (из таблицы) есть совпадение из списка имен атрибутов строки ViewField
                        if (nameAttr.Contains<object>(listBoxAllFields.Items[i]))
                        {
                            if (!listBoxSelectedFields.Items.Contains(listBoxAllFields.Items[i]))
                            {
                                listBoxSelectedFields.Items.Add(listBoxAllFields.Items[i]);
                            }

                            // The index steps back after a removal because the next item moves
                            // into position i. Example: with A, B, C listed and B saved, B is
                            // moved at i = 1, i drops to 0, and the loop continues with C at index
                            // 1.
                            listBoxAllFields.Items.Remove(listBoxAllFields.Items[i]);
                            i--;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void addParameteresCurrentRow2()
        {
            try
            {
                if (dataGridViewLink2.SelectedRows.Count == 0)
                {
                    return;
                }

                // Operation-tab twin of addParameteresCurrentRow, loading the base through
                // getTablesList2 and accdbConnection2.
                string myBaseNew = dataGridViewLink2.SelectedRows[0].Cells["myBase"].Value.ToString();
                textBoxPathCurrentBase2.Text = myBaseNew;

                listBoxAllFields2.Items.Clear();
                listBoxSelectedFields2.Items.Clear();
                comboBoxTable2.Items.Clear();
                comboBoxFieldCurrentBase2.Items.Clear();

                string different = dataGridViewLink2.SelectedRows[0].Cells["myTable"].Value.ToString();

                if (myBaseNew != "")
                {
                    getTablesList2(myBaseNew);
                    getPropertyList2(different, accdbConnection2);
                    comboBoxTable2.SelectedItem = different;
                    comboBoxFieldCurrentBase2.SelectedItem = dataGridViewLink2.SelectedRows[0].Cells["FieldForLink"].Value.ToString();

                    int LinkID = -1;
                    if (dataGridViewLink2.SelectedRows.Count != 0)
                    {
                        LinkID = Convert.ToInt32(dataGridViewLink2.SelectedRows[0].Cells["ID"].Value);
                    }

                    // Список имен атрибутов, которые записаны в ViewField в этой строке
                    List<string> nameAttr = new List<string>();
                    nameAttr = getFromBase.getListString(_connection, "ViewFieldsTemp", " WHERE LinkID = " + LinkID, "NameField", null);

                    // Проходим по списку имен всех атрибутов (из таблицы)
                    for (int i = 0; i < listBoxAllFields2.Items.Count; i++)
                    {
                        // Если хоть для одного из атрибутов (из таблицы) есть совпадение из списка имен атрибутов строки ViewField
                        if (nameAttr.Contains<object>(listBoxAllFields2.Items[i]))
                        {
                            if (!listBoxSelectedFields2.Items.Contains(listBoxAllFields2.Items[i]))
                            {
                                listBoxSelectedFields2.Items.Add(listBoxAllFields2.Items[i]);
                            }

                            listBoxAllFields2.Items.Remove(listBoxAllFields2.Items[i]);
                            i--;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewLink_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            numeration();
        }

        private void addRows()
        {
            // getField runs outside the try with NameColumnBase, so nameColumn holds stored names
            // from here on. Its first entry, the column first in NumberColumnTree order, becomes
            // the new row's CurrentField; an empty list throws into the catch before anything is
            // inserted.
            getField("NameColumnBase"); // Функция получения какое значение текущего атрибута нужно вывести в comboBox
            try
            {
                {
                    // Only CurrentField and myTab are set; the other columns stay empty until
                    // writeIntoTemp fills them.
                    string writeLink = "INSERT INTO TempLink (CurrentField, myTab) VALUES (?, '0')";
                    OleDbCommand myCommand1 = new OleDbCommand(writeLink, _connection);
                    addText(myCommand1, nameColumn[0]);
                    myCommand1.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void addRows2()
        {
            getField2("NameColumnBase"); // Функция получения какое значение текущего атрибута нужно вывести в comboBox
            try
            {
                {
                    // Operation-tab twin of addRows, taking the first operation column from
                    // nameColumn2.
                    string writeLink = "INSERT INTO TempLink (CurrentField, myTab) VALUES (?, '1')";
                    OleDbCommand myCommand1 = new OleDbCommand(writeLink, _connection);
                    addText(myCommand1, nameColumn2[0]);
                    myCommand1.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void addButton()
        {
            try
            {
                // The current row is saved first, because fillDataGridView rebinds the grid to
                // fresh TempLink data.
                writeIntoTemp();
                addRows();
                fillDataGridView();

                int countRows = dataGridViewLink.Rows.Count;
                if (countRows != 0)
                {
                    // Making a cell of the last row current selects the new row and raises
                    // SelectionChanged, which loads its controls. Cells[0] belongs to the Number
                    // column added in InitializeComponent, which is visible; a hidden cell could
                    // not be made current.
                    dataGridViewLink.CurrentCell = dataGridViewLink.Rows[countRows - 1].Cells[0];
                }

                // The stored name of the start field shown in comboBoxStartField is then written
                // into the new row.
                changeCurrentField();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void addButton2()
        {
            try
            {
                // Operation-tab twin of addButton.
                writeIntoTemp2();
                addRows2();
                fillDataGridView2();

                int countRows = dataGridViewLink2.Rows.Count;
                if (countRows != 0)
                {
                    dataGridViewLink2.CurrentCell = dataGridViewLink2.Rows[countRows - 1].Cells[0];
                }

                changeCurrentField2();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void outputPlusToolStripButton_Click(object sender, EventArgs e)
        {
            addButton();
        }

        private void outputMinusToolStripButton_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Makes writeNumberColumns check the object tree level when the form is saved.
                deleteRow1 = true;

                // The row above the deleted one is selected, or row 0 when the first row goes.
                // Example: deleting row 2 selects row 1. Deleting the only row leaves the tab
                // empty; fillDataGridView then adds a default row, and row 0 exists to select.
                int selectRowIndex = dataGridViewLink.CurrentRow.Index;
                if (selectRowIndex == 0)
                {
                    selectRowIndex = 1;
                }

                int LinkID = Convert.ToInt32(dataGridViewLink.CurrentRow.Cells["ID"].Value);
                string delete = "Delete * FROM TempLink WHERE ID = " + LinkID;
                OleDbCommand myCommand0 = new OleDbCommand(delete, _connection);
                myCommand0.ExecuteNonQuery();

                // The row's ViewFieldsTemp entries are removed with it, so no field rows remain
                // for a missing LinkID.
                string delete2 = "Delete * FROM ViewFieldsTemp WHERE LinkID = " + LinkID;
                OleDbCommand myCommand2 = new OleDbCommand(delete2, _connection);
                myCommand2.ExecuteNonQuery();

                fillDataGridView();
                dataGridViewLink.CurrentCell = dataGridViewLink.Rows[selectRowIndex - 1].Cells[0];
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Нумеруем строки в DataGridView
        private void numeration()
        {
            try
            {
                for (int i = 0; i < dataGridViewLink.Rows.Count; i++)
                {
                    // The numbers are the 1-based display positions that writeIntoTemp saves as
                    // NumberLink. Number is not a bound column, so they are recomputed after every
                    // rebinding, and each assignment raises CellValueChanged.
                    dataGridViewLink.Rows[i].Cells["Number"].Value = i + 1;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void numeration2()
        {
            try
            {
                // Operation-tab twin of numeration, filling the Number2 cells.
                for (int i = 0; i < dataGridViewLink2.Rows.Count; i++)
                {
                    dataGridViewLink2.Rows[i].Cells["Number2"].Value = i + 1;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewLink_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Setting a cell in code, as numeration, changeCurrentField, the password step and
            // dataGridViewLink_RowLeave do, also raises this event, so each such change saves the
            // current row.
            writeIntoTemp();
        }

        private void dataGridViewLink_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The save runs only while the grid has focus. During RowLeave, CurrentRow is
                // still the row being left.
                if (dataGridViewLink.Focused == true)
                {
                    writeIntoTemp();
                }

                // The row's values are read back from TempLink into the hidden cells so the grid
                // matches the database. Without a record the cells get empty strings, and each
                // assignment raises CellValueChanged and another writeIntoTemp.
                int LinkID = Convert.ToInt32(dataGridViewLink.CurrentRow.Cells["ID"].Value);
                OleDbCommand myCommand4 = new OleDbCommand("SELECT * FROM TempLink WHERE ID = " + LinkID, _connection);

                OleDbDataReader reader;
                reader = myCommand4.ExecuteReader();

                string MyBase = "";
                string MyTable = "";
                string FieldForLink = "";
                string MyTab = "";
                string PaBase = "";

                while (reader.Read())
                {
                    MyBase = reader["myBase"].ToString();
                    MyTable = reader["myTable"].ToString();
                    FieldForLink = reader["FieldForLink"].ToString();
                    MyTab = reader["myTab"].ToString();
                    PaBase = reader["ParoleBase"].ToString();
                }

                reader.Close();

                dataGridViewLink.CurrentRow.Cells["myBase"].Value = MyBase;
                dataGridViewLink.CurrentRow.Cells["myTable"].Value = MyTable;
                dataGridViewLink.CurrentRow.Cells["FieldForLink"].Value = FieldForLink;
                dataGridViewLink.CurrentRow.Cells["myTab"].Value = MyTab;
                dataGridViewLink.CurrentRow.Cells["ParoleBase"].Value = PaBase;

                // The controls are then rebuilt from the selected row.
                addParameteresCurrentRow();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxStartField_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void changeCurrentField()
        {
            try
            {
                if (dataGridViewLink.CurrentRow != null)
                {
                    // Translates the display name to a stored name through the kind-0 rows of
                    // Columns. The cell change raises CellValueChanged, which writes the row to
                    // TempLink.
                    string currentField1 = getFromBase.getString(_connection, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumn = " + "'" + comboBoxStartField.SelectedItem.ToString() + "'", "NameColumnBase", null);
                    dataGridViewLink.CurrentRow.Cells["CurrentField"].Value = currentField1;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void changeCurrentField2()
        {
            try
            {
                if (dataGridViewLink2.CurrentRow != null)
                {
                    // Operation-tab twin: the lookup uses kind 1 and comboBoxStartField2.
                    string currentField1 = getFromBase.getString(_connection, "Columns", " WHERE ObjectOrOperation = 1 AND NameColumn = " + "'" + comboBoxStartField2.SelectedItem.ToString() + "'", "NameColumnBase", null);
                    dataGridViewLink2.CurrentRow.Cells["CurrentField"].Value = currentField1;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Копируем данные из Таблиц Связывания в Таблицу временного связывания для того, чтобы можно было отменить действия и чтобы осталось отображение всех объектов и операций, даже не выбранных
        private void copyInTemp()
        {
            try
            {
                OleDbCommand myCommand4 = new OleDbCommand("SELECT * FROM Link ORDER BY ID Asc", _connection);
                DataTable tbLink = new DataTable("Link");

                // Заполняем список строк значениями таблицы Link
                OleDbDataAdapter da = new OleDbDataAdapter(myCommand4);
                da.Fill(tbLink);

                for (int i = 0; i < tbLink.Rows.Count; i++)
                {
                    string copy = "INSERT INTO TempLink (CurrentField, myBase, myTable, myTab, ParoleBase, FieldForLink, NumberLink) VALUES (?, ?, ?, ?, ?, ?, ?)";
                    OleDbCommand myCommand1 = new OleDbCommand(copy, _connection);
                    addText(myCommand1, tbLink.Rows[i].Field<string>("CurrentField"));
                    addText(myCommand1, tbLink.Rows[i].Field<string>("myBase"));
                    addText(myCommand1, tbLink.Rows[i].Field<string>("myTable"));
                    addText(myCommand1, tbLink.Rows[i].Field<string>("myTab"));
                    addText(myCommand1, tbLink.Rows[i].Field<string>("ParoleBase"));
                    addText(myCommand1, tbLink.Rows[i].Field<string>("FieldForLink"));
                    addText(myCommand1, tbLink.Rows[i].Field<string>("NumberLink"));
                    myCommand1.ExecuteNonQuery();

                    // Получение LinkID для записи в ViewFields
                    string identification = "Select @@Identity";
                    // Temp rows get new autonumber IDs, so each copied row's fields are re-keyed
                    // to the ID @@Identity returns. Example: Link row 7 copied as TempLink row 1
                    // has its fields stored in ViewFieldsTemp with LinkID 1.
                    int LinkID = 0;
                    using (OleDbCommand comm = new OleDbCommand(copy, _connection))
                    {
                        comm.CommandText = identification;
                        LinkID = Convert.ToInt32(comm.ExecuteScalar());
                    }

                    // Fields are read by the original Link ID and copied in their ViewFields ID
                    // order.
                    OleDbCommand myCommand2 = new OleDbCommand("SELECT * FROM ViewFields WHERE LinkID = " + tbLink.Rows[i].Field<int>("ID").ToString() + " ORDER BY ID Asc", _connection);
                    DataTable tbLink2 = new DataTable("ViewFields");

                    // Заполняем список строк значениями таблицы ViewFields
                    OleDbDataAdapter da2 = new OleDbDataAdapter(myCommand2);
                    da2.Fill(tbLink2);

                    for (int i2 = 0; i2 < tbLink2.Rows.Count; i2++)
                    {
                        string copyViewFields = "INSERT INTO ViewFieldsTemp (LinkID, NameField) VALUES ('" + LinkID + "', ?)";
                        OleDbCommand myCommand4_2 = new OleDbCommand(copyViewFields, _connection);
                        addText(myCommand4_2, tbLink2.Rows[i2].Field<string>("NameField"));
                        myCommand4_2.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
             // Any tab change saves the object tab's current row, whichever tab is being left.
             writeIntoTemp();
        }

        private void buttonSelectBase2_Click(object sender, EventArgs e)
        {
            try
            {
                // Operation-tab twin of button1_Click. It shares nameMyBase, so one file cannot be
                // picked on both tabs. Any exception here only resets the cursor; no message is
                // shown.
                this.Cursor = Cursors.WaitCursor;
                System.IO.Stream myStream = null;

                OpenFileDialog openFileDialog = new OpenFileDialog();

                openFileDialog.Filter = "accdb files (*.accdb)|*.accdb|All files (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;

                // Если пользователь выбрал библиотеку и открыл её, то мы прописываем путь к библиотеке в textBox
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (nameMyBase.Contains(openFileDialog.FileName))
                    {
                        MessageBox.Show(getCulture.getMessage(417), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if ((myStream = openFileDialog.OpenFile()) != null)
                        {
                            string strfilename = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                            string extension = System.IO.Path.GetExtension(openFileDialog.FileName);

                            if (extension == ".accdb")
                            {
                                nameMyBase.Add(openFileDialog.FileName);
                                textBoxPathCurrentBase2.Text = openFileDialog.FileName;
                                myStream.Close();
                                getTablesList2(openFileDialog.FileName);

                                listBoxAllFields2.Enabled = false;
                            }
                            else
                            {
                                MessageBox.Show(getCulture.getMessage(180), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void dataGridViewLink2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Operation-tab twin of dataGridViewLink_CellValueChanged.
            writeIntoTemp2();
        }

        private void dataGridViewLink2_SelectionChanged(object sender, EventArgs e)
        {
            changeSelection2();
        }

        private void dataGridViewLink2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            numeration2();
        }

        private void dataGridViewLink2_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Operation-tab twin of dataGridViewLink_RowLeave: it saves while focused,
                // restores the hidden cells from TempLink and reloads the controls.
                if (dataGridViewLink2.Focused == true)
                {
                    writeIntoTemp2();
                }

                int LinkID = Convert.ToInt32(dataGridViewLink2.CurrentRow.Cells["ID"].Value);
                OleDbCommand myCommand4 = new OleDbCommand("SELECT * FROM TempLink WHERE ID = " + LinkID, _connection);

                OleDbDataReader reader;
                reader = myCommand4.ExecuteReader();

                string MyBase = "";
                string MyTable = "";
                string FieldForLink = "";
                string MyTab = "";
                string PaBase = "";

                while (reader.Read())
                {
                    MyBase = reader["myBase"].ToString();
                    MyTable = reader["myTable"].ToString();
                    FieldForLink = reader["FieldForLink"].ToString();
                    MyTab = reader["myTab"].ToString();
                    PaBase = reader["ParoleBase"].ToString();
                }

                reader.Close();

                dataGridViewLink2.CurrentRow.Cells["myBase"].Value = MyBase;
                dataGridViewLink2.CurrentRow.Cells["myTable"].Value = MyTable;
                dataGridViewLink2.CurrentRow.Cells["FieldForLink"].Value = FieldForLink;
                dataGridViewLink2.CurrentRow.Cells["myTab"].Value = MyTab;
                dataGridViewLink2.CurrentRow.Cells["ParoleBase"].Value = PaBase;

                addParameteresCurrentRow2();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void outputPlusToolStripButton2_Click(object sender, EventArgs e)
        {
            addButton2();
        }

        private void outputMinusToolStripButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // Makes writeNumberColumns check the operation tree level, and possibly reset the
                // second-table parameters, when the form is saved.
                deleteRow2 = true;

                // Same selection rule as on the object tab: the row above, or row 0 when the first
                // row is deleted.
                int selectRowIndex = dataGridViewLink2.CurrentRow.Index;
                if (selectRowIndex == 0)
                {
                    selectRowIndex = 1;
                }

                int LinkID = Convert.ToInt32(dataGridViewLink2.CurrentRow.Cells["ID"].Value);
                string delete = "Delete * FROM TempLink WHERE ID = " + LinkID;
                OleDbCommand myCommand0 = new OleDbCommand(delete, _connection);
                myCommand0.ExecuteNonQuery();

                string delete2 = "Delete * FROM ViewFieldsTemp WHERE LinkID = " + LinkID;
                OleDbCommand myCommand2 = new OleDbCommand(delete2, _connection);
                myCommand2.ExecuteNonQuery();

                fillDataGridView2();
                dataGridViewLink2.CurrentCell = dataGridViewLink2.Rows[selectRowIndex - 1].Cells[0];
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void textBoxPathCurrentBase2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Operation-tab twin of textBoxPathCurrentBase_TextChanged.
                if (textBoxPathCurrentBase2.Text.ToString() != "" && textBoxPathCurrentBase2.Text != null)
                {
                    buttonRightEnable2();
                    buttonLeftEnable2();
                    listBoxSelectedFields2.Items.Clear();
                    controlEnabled2();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void listBoxAllFields2_Click(object sender, EventArgs e)
        {
            // Same one-selection rule as listBoxAllFields_Click.
            listBoxSelectedFields2.SelectedItems.Clear();
        }

        private void listBoxAllFields2_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonRightEnable2();
        }

        private void listBoxSelectedFields2_Click(object sender, EventArgs e)
        {
            listBoxAllFields2.SelectedItems.Clear();
        }

        private void listBoxSelectedFields2_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonLeftEnable2();
        }

        private void buttonRight2_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> nameOperation = new List<string>();
                // Checks against the operation columns (kind 1) and the operation tab's linked
                // fields (kind 5).
                nameOperation = getFromBase.getListString(_connection, "Columns", " WHERE ObjectOrOperation = 1 OR ObjectOrOperation = 5", "NameColumnBase", null);
                string column = listBoxAllFields2.SelectedItems[0].ToString();

                // The reserved names differ from the object tab's. Here the link-field test comes
                // before the space test.
                if (column == "TypeOperation" || column == "TimeRegistration" || column == "TimeExecution" || column == "Probability" || column == "FactPlan" || column == "ID")
                {
                    MessageBox.Show(getCulture.getMessage(182), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (nameOperation.Contains(column))
                {
                    MessageBox.Show(getCulture.getMessage(183), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (column == comboBoxFieldCurrentBase2.SelectedItem.ToString())
                {
                    MessageBox.Show(getCulture.getMessage(411), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (column.Contains(" "))
                {
                    MessageBox.Show(getCulture.getMessage(184), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    listBoxAllFields2.Items.Remove(column);
                    listBoxSelectedFields2.Items.Add(column);

                    writeIntoTemp2();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonLeft2_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedItems[0] throws when nothing is selected; otherwise the field goes back
                // to the end of listBoxAllFields2 and the row's field list is rewritten.
                string column = listBoxSelectedFields2.SelectedItems[0].ToString();

                listBoxSelectedFields2.Items.Remove(column);
                listBoxAllFields2.Items.Add(column);

                writeIntoTemp2();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxStartField2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBoxFieldCurrentBase_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        private void comboBoxFieldCurrentBase_SelectionChangeCommitted()
        {
        }

        private void comboBoxStartField_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Stores the stored name of the chosen start field in the current object-tab row.
            changeCurrentField();
        }

        private void comboBoxStartField2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            changeCurrentField2();
        }

        private void comboBoxFieldCurrentBase2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void switchListBoxes()
        {
            // Covers both tabs at once: each pair of field lists is usable only while its
            // link-field combo box has a selection, and SelectedIndex -1 means none.
            if (comboBoxFieldCurrentBase.SelectedIndex != -1)
            {
                listBoxAllFields.Enabled = true;
                listBoxSelectedFields.Enabled = true;
            }
            else
            {
                listBoxAllFields.Enabled = false;
                listBoxSelectedFields.Enabled = false;
            }

            if (comboBoxFieldCurrentBase2.SelectedIndex != -1)
            {
                listBoxAllFields2.Enabled = true;
                listBoxSelectedFields2.Enabled = true;
            }
            else
            {
                listBoxAllFields2.Enabled = false;
                listBoxSelectedFields2.Enabled = false;
            }
        }

        private void listBoxAllFields_BindingContextChanged(object sender, EventArgs e)
        {
        }

        private void listBoxSelectedFields_BindingContextChanged(object sender, EventArgs e)
        {
        }

        private void listBoxAllFields2_BindingContextChanged(object sender, EventArgs e)
        {
        }

        private void listBoxSelectedFields2_BindingContextChanged(object sender, EventArgs e)
        {
        }

        private void comboBoxFieldCurrentBase_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxFieldCurrentBase.SelectedItem != null)
                {
                    // Проверка, не выбран ли в этом же окне начальный комбобокс
                    if (!nameFieldForLink.Contains(comboBoxFieldCurrentBase.SelectedItem.ToString()))
                    {
                        // A link field cannot also be a shown field: if it is in the selected
                        // list, it goes back to the full list and the row is saved. Example: with
                        // Code among the selected fields, choosing Code as the link field moves
                        // Code back.
                        string noMatter = comboBoxFieldCurrentBase.SelectedItem.ToString();

                        if (listBoxSelectedFields.Items.Contains(noMatter))
                        {
                            listBoxSelectedFields.Items.Remove(noMatter);
                            listBoxAllFields.Items.Add(noMatter);
                            writeIntoTemp();
                        }

                        switchListBoxes();
                    }
                    else
                    {
                        // A refused choice clears the selection and the selected fields on screen
                        // only; TempLink is not rewritten here.
                        comboBoxFieldCurrentBase.SelectedIndex = -1;
                        listBoxSelectedFields.Items.Clear();
                        MessageBox.Show(getCulture.getMessage(416), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxTable_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void comboBoxTable2_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxTable2.SelectedItem.ToString() != "")
                {
                    // Проверка, не выбрана ли в этом же окне начальная база данных
                    if (!nameMyTable.Contains(comboBoxTable2.SelectedItem.ToString()))
                    {
                        // A new table loads its fields through accdbConnection2; the previously
                        // selected fields belong to the old table and are cleared.
                        string updateProperty = comboBoxTable2.SelectedItem.ToString();
                        getPropertyList2(updateProperty, accdbConnection2);
                        listBoxSelectedFields2.Items.Clear();
                        controlEnabled2();
                    }
                    else
                    {
                        comboBoxTable2.SelectedIndex = -1;
                        comboBoxFieldCurrentBase2.SelectedIndex = -1;
                        listBoxAllFields2.Items.Clear();
                        listBoxSelectedFields2.Items.Clear();

                        MessageBox.Show(getCulture.getMessage(415), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                comboBoxTable2.Select();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxFieldCurrentBase2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same as comboBoxFieldCurrentBase2_SelectionChangeCommitted, except that a refused choice
        /// also empties listBoxAllFields2.
        /// </summary>
        private void comboBoxFieldCurrentBase2_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxFieldCurrentBase2.SelectedItem != null)
                {
                    // Проверка, не выбран ли в этом же окне начальный комбобокс
                    if (!nameFieldForLink.Contains(comboBoxFieldCurrentBase2.SelectedItem.ToString()))
                    {
                        string noMatter = comboBoxFieldCurrentBase2.SelectedItem.ToString();

                        if (listBoxSelectedFields2.Items.Contains(noMatter))
                        {
                            listBoxSelectedFields2.Items.Remove(noMatter);
                            listBoxAllFields2.Items.Add(noMatter);
                            writeIntoTemp2();
                        }

                        switchListBoxes();
                    }
                    else
                    {
                        comboBoxFieldCurrentBase2.SelectedIndex = -1;
                        listBoxAllFields2.Items.Clear();
                        listBoxSelectedFields2.Items.Clear();
                        MessageBox.Show(getCulture.getMessage(416), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxTable2_SelectionChangeCommitted_1()
        {
        }

        private void comboBoxFieldCurrentBase2_SelectedIndexChanged_2(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Operation-tab twin of comboBoxFieldCurrentBase_SelectionChangeCommitted, checking
        /// comboBoxFieldCurrentBase2 against the same nameFieldForLink list.
        /// </summary>
        private void comboBoxFieldCurrentBase2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxFieldCurrentBase2.SelectedItem != null)
                {
                    // Проверка, не выбран ли в этом же окне начальный комбобокс
                    if (!nameFieldForLink.Contains(comboBoxFieldCurrentBase2.SelectedItem.ToString()))
                    {
                        string noMatter = comboBoxFieldCurrentBase2.SelectedItem.ToString();

                        if (listBoxSelectedFields2.Items.Contains(noMatter))
                        {
                            listBoxSelectedFields2.Items.Remove(noMatter);
                            listBoxAllFields2.Items.Add(noMatter);
                            writeIntoTemp2();
                        }

                        switchListBoxes();
                    }
                    else
                    {
                        comboBoxFieldCurrentBase2.SelectedIndex = -1;
                        listBoxSelectedFields2.Items.Clear();
                        MessageBox.Show(getCulture.getMessage(416), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxTable_SelectionChangeCommitted_1(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxTable.SelectedItem.ToString() != "")
                {
                    // Проверка, не выбрана ли в этом же окне начальная база данных
                    if (!nameMyTable.Contains(comboBoxTable.SelectedItem.ToString()))
                    {
                        // As on the operation tab, a new table reloads the fields through
                        // accdbConnection and drops the old selected fields; tables of the saved
                        // links are refused.
                        string updateProperty = comboBoxTable.SelectedItem.ToString();
                        getPropertyList(updateProperty, accdbConnection);
                        listBoxSelectedFields.Items.Clear();
                        controlEnabled();
                    }
                    else
                    {
                        comboBoxTable.SelectedIndex = -1;
                        comboBoxFieldCurrentBase.SelectedIndex = -1;
                        listBoxAllFields.Items.Clear();
                        listBoxSelectedFields.Items.Clear();

                        MessageBox.Show(getCulture.getMessage(415), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                comboBoxTable2.Select();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BaseForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // F10 or Ctrl+Enter runs the same save as the OK button.
            if (e.KeyCode == Keys.F10 || (e.Control && e.KeyCode == Keys.Return))
            {
                OkFunction();
            }
        }
    }
}
