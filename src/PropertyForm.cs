/*
 * Edits the field definitions that a per-user Access database keeps in its Columns table: rows of
 * kind 0 or 4 in ObjectOrOperation fill the objects grid, and rows of kind 1 or 5 fill the
 * operations grid. Each grid has its own DataTable and adapter, and both share one connection.
 * Adding, renaming, reordering and deleting change only the tables and enable Ok. okChanges then,
 * in one transaction, adds or drops physical columns in Objects or Operations, rewrites the
 * Columns rows and stores the tree levels. Every name edit passes startTesting and testingValue,
 * which may swap in a generated name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;

namespace PrivoRio
{
    public partial class PropertyForm : Form
    {
        /// <summary>
        /// Set to connection once the constructor has opened it. Every adapter, command and
        /// transaction of the form runs on it, so after the constructor both fields name the same
        /// connection.
        /// </summary>
        private OleDbConnection _connection;
        /// <summary>
        /// Fills _objectsTable in ConnectData; each call of ConnectData replaces it together with
        /// the table.
        /// </summary>
        private OleDbDataAdapter _adapter;
        /// <summary>
        /// Counterpart of _adapter for _operationsTable, created in ConnectData2.
        /// </summary>
        private OleDbDataAdapter _adapter2;
        /// <summary>
        /// The objects grid's data source. okChanges relies on its row states: Added rows get a
        /// physical column and Deleted rows lose theirs, so its changes must stay pending until the
        /// save.
        /// </summary>
        private DataTable _objectsTable;
        /// <summary>
        /// The operations grid's data source, read by okChanges in the same way as _objectsTable
        /// but against the Operations table.
        /// </summary>
        private DataTable _operationsTable;
        /// <summary>
        /// Reads single parameter values and, in ConnectData, the list of Format values from a
        /// table on a given connection.
        /// </summary>
        private SelectFromBase getFromBase = new SelectFromBase();

        /// <summary>
        /// Gives the message texts by number that the form uses for headers, captions and message
        /// boxes; message 1 is the caption of every error box.
        /// </summary>
        private Culture getCulture = new Culture();

        /// <summary>
        /// Opened in the constructor on the user's database and closed in PropertyForm_FormClosing,
        /// after the form size has been written back.
        /// </summary>
        private OleDbConnection connection = new OleDbConnection();

        /// <summary>
        /// Set by testingValue when it has replaced a clashing name; goToMistakeRow reads it and
        /// resets it together with newName.
        /// </summary>
        bool mistake = false;
        /// <summary>
        /// Names of the other rows of the checked grid, refilled by every testingValue call.
        /// getStandardName appends each name it generates here, so two replacements in one check do
        /// not coincide.
        /// </summary>
        List<string> nameColumns = new List<string>();
        /// <summary>
        /// Same as nameColumns but holding the NameColumnBase values, which testingValue checks a
        /// name against once it matches no displayed name.
        /// </summary>
        List<string> nameColumnsBase = new List<string>();
        /// <summary>
        /// The most recent name produced by getStandardName; goToMistakeRow looks for the row that
        /// bears it.
        /// </summary>
        string newName = "";
        
        /// <summary>
        /// Becomes true only after a transaction commits, in okChanges or in a rename through
        /// textBoxID or textBoxID2. A form closed by Cancel without a rename leaves it false.
        /// </summary>
        public bool wasNotCancelled = false;
        /// <summary>
        /// True while the current row of the visible grid is the grid's new row (NewRowIndex); both
        /// SelectionChanged handlers set it.
        /// </summary>
        public bool lastRow = false;
        List<string> nameColumnLink = new List<string>();
        List<string> linkID = new List<string>();

        /// <summary>
        /// Labels of the two formats. They start equal to the values stored in the Format field,
        /// and GetFormat_DataGridViewColumn switches them to English labels under en-US. Every
        /// comparison with them therefore follows the interface language, not the stored value.
        /// </summary>
        string text = "Текст";
        string number = "Число";

        /// <summary>
        /// Base name of the objects row, captured by textBoxID_Enter; textBoxID_Leave renames the
        /// physical column from this name.
        /// </summary>
        string oldTrueName = "";
        /// <summary>
        /// The same for textBoxID2 and the Operations table.
        /// </summary>
        string oldTrueName2 = "";
        
        /// <summary>
        /// Создает форму настроек дерева объектов и операций и устанавливает значения по умоланию.
        /// </summary>
        /// <param name="typeTab">Вкладка на которой отображается курсор.</param>
        public PropertyForm(int typeTab, string userName)
        {
            // Any exception here, for example when the user's database file cannot be opened, is
            // shown in a message box. The form is still created, with whatever state was reached
            // before the failure.
            try
            {
            InitializeComponent();
                
            // The database file is picked by userName under DataDirectory\DataBase\UserBase, so
            // each user has separate Columns and Parameter tables.
            connection.ConnectionString =
                String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\UserBase\\{0}.accdb;Persist Security Info=True;Jet OLEDB:Database Password=<database-password>", userName);
            connection.Open();

            // The form size is restored from the Parameter rows propertyWidth and propertyHeight,
            // which PropertyForm_FormClosing writes back on every close.
            int propertyWidth = Convert.ToInt32(getFromBase
                    .getString(connection, "Parameter", " WHERE NameParameter = 'propertyWidth'", "ValueParameter", null));
            int propertyHeight = Convert.ToInt32(getFromBase
                    .getString(connection, "Parameter", " WHERE NameParameter = 'propertyHeight'", "ValueParameter", null));
            Width = propertyWidth;
            Height = propertyHeight;

            _connection = connection;
            // Mono rebuilds a bound grid's columns when its handle is created, so the handles come first
            IntPtr handle = dataGridViewObject.Handle, handle2 = dataGridViewOperation.Handle;
            // Mono's grid does not bind its new row to the table (its cells stay empty and what is
            // typed there is lost), and deletes rows without UserDeletingRow. There each table
            // ends in an empty row of its own, which stands for the new row, and the form deletes
            // rows itself (PreviewKeyDown), as in the login form.
            if (Type.GetType("Mono.Runtime") != null)
            {
                dataGridViewObject.AllowUserToAddRows = false;
                dataGridViewOperation.AllowUserToAddRows = false;
                dataGridViewObject.AllowUserToDeleteRows = false;
                dataGridViewOperation.AllowUserToDeleteRows = false;
            }
            // ConnectData must run first, because GetFormat_DataGridViewColumn, called from it,
            // sets text and number, and the operations grid's handlers compare against those
            // labels. NumerationRowEnd then puts the objects rows in order, text fields before
            // number fields.
            ConnectData();
            ConnectData2();
            NumerationRowEnd();

            dataGridViewObject.Columns["ID"].Visible = false;

            // typeTab 0 opens the objects tab and 1 the operations tab; any other value keeps the
            // tab control's default and sets no current cell. Rows[0] always exists, since either
            // the grid's new row or the empty row added under Mono is present.
            if (typeTab == 0)
            {
                tabControlProperty.SelectedTab = tabPageObjects;
                dataGridViewObject.Select();
                dataGridViewObject.Rows[0].Selected = true;
                dataGridViewObject.CurrentCell = dataGridViewObject.Rows[0].Cells["NameColumn"];
            }
            else if (typeTab == 1)
            {
                tabControlProperty.SelectedTab = tabPageOperations;
                dataGridViewOperation.Select();
                dataGridViewOperation.Rows[0].Selected = true;
                dataGridViewOperation.CurrentCell = dataGridViewOperation.Rows[0].Cells["NameColumn"];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Заполняет таблицу свойств, которая беттся из таблицы Columns Объектов.
        /// </summary>
        public void ConnectData()
        {
            // Errors are shown and the method returns, leaving the grid with whatever binding was
            // reached.
            try
            {
                // Kind 0 rows are the objects' own fields, each backed by a column of the Objects
                // table. Kind 4 rows carry a LinkID; on save they are only renumbered, and on
                // delete they are removed from ViewFields. The ORDER BY gives the grid its stored
                // order.
                var command = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation LIKE 0 OR ObjectOrOperation" +
                                               " LIKE 4 ORDER BY NumberColumnTree",
                                               _connection);

                // A new table is made on every call, so calling ConnectData again discards edits
                // that okChanges has not saved.
                _objectsTable = new DataTable();
                _adapter = new OleDbDataAdapter(command);
                _adapter.Fill(_objectsTable);

                // The builder derives insert, update and delete commands for _adapter from its
                // select command.
                var builder = new OleDbCommandBuilder(_adapter);

                // Only the constructor clears AllowUserToAddRows, and only under Mono. The empty
                // row is added before binding so that it appears as the last row.
                if (!dataGridViewObject.AllowUserToAddRows)
                    addEmptyRow(_objectsTable);
                // Устанавливаем источник данных для DataGridView 
                dataGridViewObject.DataSource = _objectsTable;

                // These column settings can only follow the DataSource assignment, because the
                // bound columns are generated from the table when the source is set.
                dataGridViewObject.Columns["ID"].Visible = false;
                dataGridViewObject.Columns["ID"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewObject.Columns["ID"].SortMode = DataGridViewColumnSortMode.NotSortable;

                dataGridViewObject.Columns["ObjectOrOperation"].Visible = false;
                dataGridViewObject.Columns["ObjectOrOperation"].DisplayIndex = 3;

                dataGridViewObject.Columns["NameColumn"].
                    HeaderText = getCulture.getMessage(281);
                dataGridViewObject.Columns["NameColumn"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridViewObject.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                
                dataGridViewObject.Columns["NumberColumnTree"].DefaultCellStyle.ForeColor = Color.Gray;
                dataGridViewObject.Columns["NumberColumnTree"].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;
                dataGridViewObject.Columns["NumberColumnTree"].Visible = true;
                dataGridViewObject.Columns["NumberColumnTree"].HeaderText = "№";
                dataGridViewObject.Columns["NumberColumnTree"].Width = 30;
                dataGridViewObject.Columns["NumberColumnTree"].ReadOnly = true;
                // Programmatic sort mode keeps header clicks from re-sorting the grid but still
                // allows the Sort calls made by the move buttons and NumerationRowEnd.
                dataGridViewObject.Columns["NumberColumnTree"].SortMode = DataGridViewColumnSortMode.Programmatic;

                dataGridViewObject.Columns["NameColumnBase"].Visible = false;
                dataGridViewObject.Columns["LinkID"].Visible = false;
                dataGridViewObject.Columns["NumberLink"].Visible = false;

                // The combo column gets the same DataPropertyName, so a choice made in it is
                // written into the Format field of _objectsTable.
                var index = dataGridViewObject.Columns["Format"].Index; //индекс столбца, который надо заменить
                dataGridViewObject.Columns.RemoveAt(index); //удаляем этот столбец
                dataGridViewObject.Columns.Insert(index, GetFormat_DataGridViewColumn());

                // The Format values are read again in the query's order. Index i matches grid row
                // i only because the grid has not been sorted yet. The loops stop at Rows.Count -
                // 1, which skips the new row or, under Mono, the empty last row.
                var strWorldList =
                    getFromBase.getListString(
                        _connection, "Columns", 
                        " WHERE ObjectOrOperation LIKE 0 OR ObjectOrOperation LIKE 4 ORDER BY NumberColumnTree", "Format", null);

                // Under ru-RU the stored values already equal the combo items and are written back
                // unchanged. Under en-US each value is mapped: one equal to the stored text value
                // becomes Text and any other becomes Number. Other cultures leave the cells as
                // bound.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                {
                    for (int i = 0; i < dataGridViewObject.Rows.Count - 1; i++)
                    {
                        dataGridViewObject.Rows[i].Cells["Format"].Value = strWorldList[i];
                    }
                }
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    for (int i = 0; i < dataGridViewObject.Rows.Count - 1; i++)
                    {
                        if (strWorldList[i] == "Текст")
                            dataGridViewObject.Rows[i].Cells["Format"].Value = "Text";
                        else
                            dataGridViewObject.Rows[i].Cells["Format"].Value = "Number";
                    }
                }
                dataGridViewObject.Sort(dataGridViewObject.Columns["NumberColumnTree"], ListSortDirection.Ascending);
                
                // numericUpDown has Minimum 1 and Maximum 200, so a stored TreeLevel outside that
                // range makes this assignment throw, and the catch reports it.
                numericUpDown.Value = Convert.ToDecimal(getFromBase.getInt(
                    connection, "Parameter", " WHERE NameParameter LIKE \"TreeLevel\"", "ValueParameter", null)); 

                NumerationRow();
                // Ok is cleared last because setting numericUpDown.Value raises ValueChanged,
                // which enables it.
                Ok.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void ConnectData2()
        {
            try
            {
                // Kinds 1 and 5 are the operations' counterparts of kinds 0 and 4, and
                // SaveChanges2 and okChanges treat them the same way against the Operations table.
                var command = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation LIKE 1 OR ObjectOrOperation" +
                                               " LIKE 5 ORDER BY NumberColumnTree", _connection);

                _operationsTable = new DataTable();
                _adapter2 = new OleDbDataAdapter(command);
                _adapter2.Fill(_operationsTable);

                var builder = new OleDbCommandBuilder(_adapter2);

                // The same empty-row rule as in ConnectData; the empty row's position is the
                // table's row count plus one.
                if (!dataGridViewOperation.AllowUserToAddRows)
                    addEmptyRow(_operationsTable);
                // Устанавливаем источник данных для DataGridView 
                dataGridViewOperation.DataSource = _operationsTable;

                dataGridViewOperation.Columns["ID"].Visible = false;
                dataGridViewOperation.Columns["ID"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewOperation.Columns["ID"].SortMode = DataGridViewColumnSortMode.NotSortable;

                dataGridViewOperation.Columns["ObjectOrOperation"].Visible = false;
                dataGridViewOperation.Columns["ObjectOrOperation"].DisplayIndex = 3;

                dataGridViewOperation.Columns["NameColumn"].
                    HeaderText = getCulture.getMessage(281);
                dataGridViewOperation.Columns["NameColumn"].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridViewOperation.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                
                dataGridViewOperation.Columns["NumberColumnTree"].Visible = true;
                dataGridViewOperation.Columns["NumberColumnTree"].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;
                dataGridViewOperation.Columns["NumberColumnTree"].HeaderText = "№";
                dataGridViewOperation.Columns["NumberColumnTree"].Width = 30;
                dataGridViewOperation.Columns["NumberColumnTree"].ReadOnly = true;
                dataGridViewOperation.Columns["NumberColumnTree"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dataGridViewOperation.Columns["NumberColumnTree"].DefaultCellStyle.ForeColor = Color.Gray;
                
                dataGridViewOperation.Columns["NameColumnBase"].Visible = false;
                // Format stays a hidden bound text column on this tab, with no combo and no
                // language mapping. Its cells hold the stored values for loaded rows and the text
                // label for rows added here.
                dataGridViewOperation.Columns["Format"].Visible = false;
                dataGridViewOperation.Columns["LinkID"].Visible = false;
                dataGridViewOperation.Columns["NumberLink"].Visible = false;

                dataGridViewOperation.Sort(dataGridViewOperation.Columns["NumberColumnTree"], ListSortDirection.Ascending);
                
                // TreeLevel2 becomes the operations level; a value outside numericUpDown2's
                // Minimum and Maximum makes the assignment throw into the catch.
                numericUpDown2.Value = Convert.ToDecimal(getFromBase
                    .getInt(_connection, "Parameter",
                            " WHERE NameParameter LIKE \"TreeLevel2\"",
                            "ValueParameter", null));

                NumerationRow2();
                // Cleared last for the same reason as in ConnectData: setting numericUpDown2.Value
                // has just enabled it.
                Ok.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Under Mono: the empty last row that stands for the grid's new row. Its position keeps it
        /// last when the grid is sorted; it gets a new row's values when a name is typed into it.
        /// </summary>
        void addEmptyRow(DataTable table)
        {
            DataRow row = table.NewRow();
            // Example: a table with 5 rows gives the empty row position 6. Every other field stays
            // DBNull, whose text is empty, and that is how SaveChanges and SaveChanges2 skip the
            // row.
            row["NumberColumnTree"] = table.Rows.Count + 1;
            table.Rows.Add(row);
        }

        private DataGridViewColumn GetFormat_DataGridViewColumn() //ComboBox для столбца Format
        {
            var comboBoxColumn = new DataGridViewComboBoxColumn();
            comboBoxColumn.Name = "Format";
            comboBoxColumn.DataPropertyName = "Format";
            comboBoxColumn.HeaderText = getCulture.getMessage(282);

            // The shared fields text and number are changed here, so under en-US every later
            // comparison in the form uses Text and Number. SaveChanges maps them back to the
            // stored values.
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
            {
                text = "Text";
                number = "Number";
            }
            // These two items are the only values the combo accepts. A bound value matching
            // neither raises the grid's DataError, which goes to dataGridViewObject_DataError.
            comboBoxColumn.Items.AddRange(text, number);
            comboBoxColumn.Width = 70;
            comboBoxColumn.FlatStyle = FlatStyle.Flat;
            return comboBoxColumn;
        }
        
        /// <summary>
        /// Вставляет в таблицу Columns Objects новый столбец и выставляет его Формат и НазваниеОбъекта.
        /// </summary>
        /// <param name="transaction"></param>
        private void SaveChanges(OleDbTransaction transaction)
        {
            try
            {
                // Kind 0 rows are deleted and rewritten from the grid, so the stored order and
                // names become exactly those displayed. Kind 4 rows are kept and only get their
                // new position.
                var cmd = "DELETE * FROM Columns WHERE ObjectOrOperation = 0";
                new OleDbCommand(cmd, _connection) { Transaction = transaction }.ExecuteNonQuery();
                
                // Rows.Count - 1 leaves out the last row: the grid's new row or, under Mono, the
                // empty row. Rows deleted from _objectsTable are no longer in the grid, so they
                // are not rewritten.
                for (var i = 0; i < dataGridViewObject.Rows.Count - 1; i++)
                {
                    // An empty ObjectOrOperation means DBNull, a row never filled in, and the row
                    // is skipped.
                    if (dataGridViewObject.Rows[i].Cells["ObjectOrOperation"].Value.ToString() != "")
                    {
                        if (Convert.ToInt32(dataGridViewObject.Rows[i].Cells["ObjectOrOperation"].Value) != 4)
                        {
                            // ID is not among the inserted fields, so the ID that
                            // DefaultValuesNeeded put into the grid is not stored.
                            string strSql = "INSERT INTO Columns (NumberColumnTree, NameColumn, NameColumnBase, Format, ObjectOrOperation) VALUES (?, ?, ?, ?, '0')";
                            var insertCommand = new OleDbCommand(strSql, _connection) { Transaction = transaction };
                            insertCommand.Parameters.AddWithValue("@NumberColumnTree",
                                Convert.ToInt32(dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value));
                            // For rows added in this session, okChanges copied NameColumn into
                            // NameColumnBase before calling here, so the stored base name matches
                            // the physical column it created.
                            insertCommand.Parameters.AddWithValue("@NameColumn",
                                dataGridViewObject.Rows[i].Cells["NameColumn"].Value.ToString());
                            insertCommand.Parameters.AddWithValue("@NameColumnBase",
                                dataGridViewObject.Rows[i].Cells["NameColumnBase"].Value.ToString());
                            // Cells[4] is read as Format. The combo column was inserted at the
                            // bound column's index, which keeps this position. Its label is stored
                            // as Текст or Число whatever the language.
                            insertCommand.Parameters.AddWithValue("@Format",
                                dataGridViewObject.Rows[i].Cells[4].Value.ToString() == number ? "Число" : "Текст");
                            insertCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            // Kind 4 rows survive the DELETE above, so only their position
                            // changes; the row is found by its base name and LinkID.
                            var command = new OleDbCommand("UPDATE Columns SET NumberColumnTree = ? WHERE " +
                                "NameColumnBase = ? AND LinkID = ? AND ObjectOrOperation = 4", _connection);
                            command.Parameters.AddWithValue("@NumberColumnTree",
                                Convert.ToInt32(dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value));
                            command.Parameters.AddWithValue("@NameColumnBase",
                                dataGridViewObject.Rows[i].Cells["NameColumnBase"].Value.ToString());
                            command.Parameters.AddWithValue("@LinkID", dataGridViewObject.Rows[i].Cells["LinkID"].Value);
                            command.Transaction = transaction;
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown and passed on, so okChanges rolls back after a failed insert.
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }

        void SaveChanges2(OleDbTransaction transaction)
        {
            try
            {
                // The same scheme as SaveChanges, for kind 1 and kind 5 rows.
                var cmd = "DELETE * FROM Columns WHERE ObjectOrOperation = 1";
                new OleDbCommand(cmd, _connection) { Transaction = transaction }.ExecuteNonQuery();

                for (var i = 0; i < dataGridViewOperation.Rows.Count - 1; i++)
                {
                    if (dataGridViewOperation.Rows[i].Cells["ObjectOrOperation"].Value.ToString() != "")
                    {
                        if (Convert.ToInt32(dataGridViewOperation.Rows[i].Cells["ObjectOrOperation"].Value) != 5)
                        {
                            string strSql = "INSERT INTO Columns (NumberColumnTree, NameColumn, NameColumnBase, Format, ObjectOrOperation) VALUES (?, ?, ?, ?, '1')";
                            var insertCommand = new OleDbCommand(strSql, _connection) { Transaction = transaction };
                            insertCommand.Parameters.AddWithValue("@NumberColumnTree",
                                Convert.ToInt32(dataGridViewOperation.Rows[i].Cells["NumberColumnTree"].Value));
                            insertCommand.Parameters.AddWithValue("@NameColumn",
                                dataGridViewOperation.Rows[i].Cells["NameColumn"].Value.ToString());
                            insertCommand.Parameters.AddWithValue("@NameColumnBase",
                                dataGridViewOperation.Rows[i].Cells["NameColumnBase"].Value.ToString());
                            // The hidden Format cell holds the stored value for loaded rows and
                            // the text label for rows added here. That label is written as the
                            // stored text value, and anything else is written unchanged.
                            insertCommand.Parameters.AddWithValue("@Format",
                                dataGridViewOperation.Rows[i].Cells[4].Value.ToString() == text ? "Текст" : dataGridViewOperation.Rows[i].Cells[4].Value.ToString());
                            insertCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            var command = new OleDbCommand("UPDATE Columns SET NumberColumnTree = ? WHERE " +
                                "NameColumnBase = ? AND LinkID = ? AND ObjectOrOperation = 5", _connection);
                            command.Parameters.AddWithValue("@NumberColumnTree",
                                Convert.ToInt32(dataGridViewOperation.Rows[i].Cells["NumberColumnTree"].Value));
                            command.Parameters.AddWithValue("@NameColumnBase",
                                dataGridViewOperation.Rows[i].Cells["NameColumnBase"].Value.ToString());
                            command.Parameters.AddWithValue("@LinkID", dataGridViewOperation.Rows[i].Cells["LinkID"].Value);
                            command.Transaction = transaction;
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rethrown as in SaveChanges, so okChanges rolls back.
                throw;
            }
        }

        /// <summary>
        /// Сохраняет и закрывает вкладку свойств.
        /// </summary>
        void okChanges()
        { 
            // This first try only prepares the grids; its errors are shown and the save goes on.
            try
            {
                // Setting Position ends the current edit of the bound list, so a row still being
                // edited reaches _objectsTable before GetChanges reads it.
                var cmDictionaryObject = dataGridViewObject.BindingContext[dataGridViewObject.DataSource,
                                                        dataGridViewObject.DataMember] as CurrencyManager;
                cmDictionaryObject.Position = 0;

                var cmDictionaryOperation = dataGridViewOperation.BindingContext[dataGridViewOperation.DataSource,
                                                                   dataGridViewOperation.DataMember] as CurrencyManager;
                cmDictionaryOperation.Position = 0;

                // NumerationRowEnd reorders the objects rows with text fields first, and the
                // positions it writes are what SaveChanges stores.
                NumerationRowEnd();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Every command below, including those in SaveChanges and SaveChanges2, joins this
            // transaction, and the outer catch rolls it back.
            OleDbTransaction transaction = _connection.BeginTransaction();
            try
            {
                // GetChanges returns null when nothing in _objectsTable changed, and then this
                // whole block is skipped, including the TreeLevel and FileEnabledOn updates.
                var changesObjects = _objectsTable.GetChanges();
                if (changesObjects != null)
                {
                    var sdt = changesObjects.Rows;
                    foreach (DataRow o in sdt)
                    {
                        if (o.RowState == DataRowState.Added || o.RowState == DataRowState.Modified)
                        {
                            o["Format", DataRowVersion.Current].ToString();
                            o["NameColumn", DataRowVersion.Current].ToString();
                        }
                    }
                    // The loop walks _objectsTable itself rather than the copy from GetChanges, so
                    // the NameColumnBase set here is what SaveChanges later reads through the
                    // grid.
                    foreach (DataRow o in _objectsTable.Rows)
                    {
                        if (o.RowState == DataRowState.Added)
                        {
                            // A new field's base name is its displayed name at save time.
                            o["NameColumnBase"] = o["NameColumn"];
                            var format = o["Format", DataRowVersion.Current].ToString();
                            var nameColumn = o["NameColumn", DataRowVersion.Current].ToString();

                            // The format is compared with the interface labels: text gives a
                            // string column and number a double column. A value matching neither
                            // adds no column.
                            if (format.Equals(text))
                                    new OleDbCommand("ALTER TABLE [Objects] ADD [" + nameColumn + "] string",
                                                     _connection) { Transaction = transaction }.ExecuteNonQuery();
                            else if (format.Equals(number))
                                    new OleDbCommand("ALTER TABLE [Objects] ADD [" + nameColumn + "] double",
                                                     _connection) { Transaction = transaction }.ExecuteNonQuery();
                        }
                        else if (o.RowState == DataRowState.Deleted)
                        {
                            // A deleted row exposes only its Original version; reading its Current
                            // version would throw.
                            string seachName = o["NameColumnBase", DataRowVersion.Original].ToString();
                            // Kind 4 rows have no column of their own in Objects, so only their
                            // ViewFields entries are removed; own fields lose their physical
                            // column instead.
                            if (o["ObjectOrOperation", DataRowVersion.Original].ToString() == "4")
                            {
                                //delete from ViewFields
                                var del = new OleDbCommand("Delete * FROM ViewFields WHERE LinkID = ? AND NameField = ?",
                                                           _connection) { Transaction = transaction };
                                del.Parameters.AddWithValue("@LinkID", o["LinkID", DataRowVersion.Original]);
                                del.Parameters.AddWithValue("@NameField", seachName);
                                del.ExecuteNonQuery();
                            }
                            else
                            {
                                new OleDbCommand("ALTER TABLE [Objects] DROP COLUMN [" + seachName + "]", _connection) { Transaction = transaction }.ExecuteNonQuery();
                            }
                            
                            // Only the deleted row's own record goes, so a column of the same
                            // name on the operations tab or under another link stays.
                            var del2 = new OleDbCommand("Delete * FROM Columns WHERE ID = ?", _connection) { Transaction = transaction };
                            del2.Parameters.AddWithValue("@ID", o["ID", DataRowVersion.Original]);
                            del2.ExecuteNonQuery();
                        }
                    }
                    // SaveChanges runs after the physical columns have been added and dropped and
                    // after the deleted rows' records are gone by ID.
                    SaveChanges(transaction);
                    new OleDbCommand("UPDATE Parameter SET ValueParameter=" + numericUpDown.Value +
                                     " WHERE NameParameter LIKE \"TreeLevel\"", _connection)
                        { Transaction = transaction }.ExecuteNonQuery();
                    // FileEnabledOn becomes 0 when the objects level is 0 and 1 otherwise.
                    if (numericUpDown.Value == 0)
                    {
                        new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 +
                                     " WHERE NameParameter LIKE \"FileEnabledOn\"", _connection)
                        { Transaction = transaction }.ExecuteNonQuery();
                    }
                    else if (numericUpDown.Value > 0)
                    {
                        new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 +
                                         " WHERE NameParameter LIKE \"FileEnabledOn\"",
                                         _connection)
                        { Transaction = transaction }.ExecuteNonQuery();
                    }
                }

                // The operations block repeats the objects block for _operationsTable and the
                // Operations table, and it is likewise skipped when GetChanges returns null.
                var changesOperations = _operationsTable.GetChanges();
                if (changesOperations != null)
                {
                    var sdt = changesOperations.Rows;
                    foreach (DataRow o in sdt)
                    {
                        if (o.RowState == DataRowState.Added || o.RowState == DataRowState.Modified)
                        {
                            o["Format", DataRowVersion.Current].ToString();
                        }
                    }
                    foreach (DataRow o in _operationsTable.Rows)
                    {
                        if (o.RowState == DataRowState.Added)
                        {
                            o["NameColumnBase"] = o["NameColumn"];
                            var format = o["Format", DataRowVersion.Current].ToString();
                            var nameColumn = o["NameColumn", DataRowVersion.Current].ToString();

                            if (format.Equals(text))
                                new OleDbCommand("ALTER TABLE [Operations] ADD [" + nameColumn + "] string", _connection) { Transaction = transaction }.ExecuteNonQuery();
                            else if (format.Equals(number))
                                new OleDbCommand("ALTER TABLE [Operations] ADD [" + nameColumn + "] double", _connection) { Transaction = transaction }.ExecuteNonQuery();
                        }
                        else if (o.RowState == DataRowState.Deleted)
                        {
                            // Unlike the objects block, a failure while removing one deleted
                            // operation field is only shown. The loop goes on, and the transaction
                            // can still commit without that removal.
                            try
                            {
                                string seachName = o["NameColumnBase", DataRowVersion.Original].ToString();
                                if (o["ObjectOrOperation", DataRowVersion.Original].ToString() == "5")
                                {
                                    //delete from ViewFields
                                    var del = new OleDbCommand("Delete * FROM ViewFields WHERE LinkID = ? AND NameField = ?",
                                                               _connection) { Transaction = transaction };
                                    del.Parameters.AddWithValue("@LinkID", o["LinkID", DataRowVersion.Original]);
                                    del.Parameters.AddWithValue("@NameField", seachName);
                                    del.ExecuteNonQuery();
                                }
                                else
                                {
                                    new OleDbCommand("ALTER TABLE [Operations] DROP COLUMN [" + seachName + "]", _connection) { Transaction = transaction }.ExecuteNonQuery();
                                }
                                
                                var del2 = new OleDbCommand("Delete * FROM Columns WHERE ID = ?", _connection) { Transaction = transaction };
                                del2.Parameters.AddWithValue("@ID", o["ID", DataRowVersion.Original]);
                                del2.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK,  MessageBoxIcon.Error);
                            }
                        }
                    }
                    // Operation positions are stored as they stand; no NumerationRowEnd pass runs
                    // for this grid.
                    SaveChanges2(transaction);
                    new OleDbCommand("UPDATE Parameter SET ValueParameter=" + numericUpDown2.Value +
                                     " WHERE NameParameter LIKE \"TreeLevel2\"", _connection)
                        { Transaction = transaction }.ExecuteNonQuery();
                    // A level of 0 switches off FileEnabledOn2, FileOn2 and ComboIcons2. A
                    // positive level switches only FileEnabledOn2 on and leaves the other two as
                    // they were.
                    if (numericUpDown2.Value == 0)
                    {
                        new OleDbCommand("UPDATE Parameter SET ValueParameter = '" + 0 +
                                     "' WHERE NameParameter LIKE \"FileEnabledOn2\"", _connection)
                        { Transaction = transaction }.ExecuteNonQuery();

                        new OleDbCommand("UPDATE Parameter SET ValueParameter = '" + 0 +
                                     "' WHERE NameParameter LIKE \"FileOn2\"", _connection)
                        { Transaction = transaction }.ExecuteNonQuery();

                        new OleDbCommand("UPDATE Parameter SET ValueParameter = '" + 0 +
                                     "' WHERE NameParameter LIKE \"ComboIcons2\"", _connection)
                        { Transaction = transaction }.ExecuteNonQuery();
                    }
                    else if (numericUpDown2.Value > 0)
                    {
                        new OleDbCommand("UPDATE Parameter SET ValueParameter = '" + 1 +
                                         "' WHERE NameParameter LIKE \"FileEnabledOn2\"", _connection)
                            { Transaction = transaction }.ExecuteNonQuery();
                    }
                }
                //округление значений столбца NumberColumnTree до целых
                var command = new OleDbCommand("UPDATE Columns SET NumberColumnTree = ROUND(NumberColumnTree, 0)");
                command.Connection = _connection;
                command.Transaction = transaction;
                // This runs even when neither table had changes, and it touches every row of
                // Columns.
                command.ExecuteNonQuery();

                    // wasNotCancelled is set and the form closed only after the commit. Close
                    // raises PropertyForm_FormClosing, which saves the size outside this
                    // transaction.
                    transaction.Commit();
                    wasNotCancelled = true;
                    Close();
            }
            catch (Exception)
            {
                try
                {
                    // A failing rollback is ignored, so the message below is still shown.
                    transaction.Rollback();
                }
                catch (Exception exRollback)
                {
                }
                // A general message is shown instead of the exception text; SaveChanges and
                // SaveChanges2 have already shown their own before rethrowing. Ok stays disabled
                // until the next change enables it.
                MessageBox.Show(getCulture.getMessage(283), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Ok.Enabled = false;
            }
        }

        /// <summary>
        /// Кнопка ok.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            // The same save that F10 or Ctrl+Enter starts from the key handlers.
            okChanges();
        }
        
        /// <summary>
        /// Закрывает форму свойств.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Заполняет новую строчку.
        /// </summary>
        private void objectDataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
            // Cells[4] is the Format combo, so a new field starts with the text label.
            e.Row.Cells[4].Value = text;
            e.Row.Cells["ObjectOrOperation"].Value = 0;
            // Every pass overwrites the value, so the loop leaves Rows.Count, the new row's
            // 1-based position. Example: 3 data rows plus the new row give 4.
            for (int i = 0; i < dataGridViewObject.Rows.Count; i++)
            {
                    e.Row.Cells["NumberColumnTree"].Value = i + 1;
            }
                // The ID becomes the largest ID among the other rows plus one; for example, IDs 3,
                // 7 and 5 give 8. It is assigned inside the loop, so when this row is the only one
                // the loop does not run and no ID is set.
                int maxIDColumn = -1;
                for (int i = 0; i < dataGridViewObject.Rows.Count - 1; i++)
                {
                    if (Convert.ToInt32(dataGridViewObject.Rows[i].Cells[0].Value.ToString()) > maxIDColumn)
                        maxIDColumn = Convert.ToInt32(dataGridViewObject.Rows[i].Cells[0].Value.ToString());
                    e.Row.Cells["ID"].Value = maxIDColumn + 1;
                }
                //не определяет максимальное значение, если строка не сохранена ещё.

                dataGridViewObject.Columns["ID"].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The same defaults as for objects, with kind 1. Here the ID is set after the loop, so a
        /// grid with no other rows gives the new row ID 0.
        /// </summary>
        private void operationDataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                e.Row.Cells[4].Value = text;
                e.Row.Cells["ObjectOrOperation"].Value = 1;
                for (int i = 0; i < dataGridViewOperation.Rows.Count; i++)
                {
                    e.Row.Cells["NumberColumnTree"].Value = i + 1;
                }
                int maxIDColumn = -1;
                for (int i = 0; i < dataGridViewOperation.Rows.Count - 1; i++)
                {
                    if (Convert.ToInt32(dataGridViewOperation.Rows[i].Cells[0].Value.ToString()) > maxIDColumn)
                        maxIDColumn = Convert.ToInt32(dataGridViewOperation.Rows[i].Cells[0].Value.ToString());
                }
                e.Row.Cells["ID"].Value = maxIDColumn + 1;
                //не определяет максимальное значение, если строка не сохранена ещё.

                dataGridViewOperation.Columns["ID"].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Поднимает свойство в таблице свойств объектов на одно поле вверх.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            try
            {
                int rw = dataGridViewObject.CurrentRow.Index;
                // Moving by 1.4, more than 1 and less than 2, puts the row strictly between the
                // two rows above it, so the sort meets no tie. Example: positions 1, 2, 3 with row
                // 3 current give 1.6, which sorts between 1 and 2; renumbering then makes it 2.
                double newValue =
                    (1.0*Convert.ToInt32(dataGridViewObject.CurrentRow.Cells["NumberColumnTree"].Value)); 
                dataGridViewObject.CurrentRow.Cells["NumberColumnTree"].Value = newValue - 1.4;

                dataGridViewObject.Sort(dataGridViewObject.Columns["NumberColumnTree"], ListSortDirection.Ascending);
                dataGridViewObject.ClearSelection();
                // After the sort the moved row sits at rw - 1, and the selection follows it there.
                dataGridViewObject.Rows[rw - 1].Selected = true;
                dataGridViewObject.CurrentCell = dataGridViewObject[1, rw - 1];

                // Renumbering 1..n turns the fractional position back into a whole number; the
                // last row, new or empty, is left out.
                for (int i = 0; i < dataGridViewObject.Rows.Count - 1; i++)
                {
                    dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value = (i + 1);
                }

                dataGridViewObject.Select();
                dataGridViewObject.CurrentRow.Selected = true;
                dataGridViewObject.CurrentCell = dataGridViewObject.CurrentRow.Cells["NameColumn"];
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // These run after the try, so the buttons and Ok are refreshed even when the move
            // failed.
            UpDownButton();
            Ok.Enabled = true;
        }

        /// <summary>
        /// Поднимает свойство в таблице свойств операций на одно поле вверх.
        /// </summary>
        private void buttonUp2_Click(object sender, EventArgs e)
        {
            try
            {
                // The same move as buttonUp_Click, on the operations grid.
                int rw = dataGridViewOperation.CurrentRow.Index;
                double newValue =
                    (1.0 * Convert.ToInt32(dataGridViewOperation.CurrentRow.Cells["NumberColumnTree"].Value));
                dataGridViewOperation.CurrentRow.Cells["NumberColumnTree"].Value = newValue - 1.4;
                
                dataGridViewOperation.Sort(dataGridViewOperation.Columns["NumberColumnTree"], ListSortDirection.Ascending);
                dataGridViewOperation.Rows[rw].Selected = false;
                dataGridViewOperation.Rows[rw - 1].Selected = true;
                dataGridViewOperation.CurrentCell = dataGridViewOperation[1, rw - 1];

                for (int i = 0; i < dataGridViewOperation.Rows.Count - 1; i++)
                {
                    dataGridViewOperation.Rows[i].Cells["NumberColumnTree"].Value = (i + 1);
                }

                dataGridViewOperation.Select();
                dataGridViewOperation.CurrentRow.Selected = true;
                dataGridViewOperation.CurrentCell = dataGridViewOperation.CurrentRow.Cells["NameColumn"];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpDownButton2();
            Ok.Enabled = true;
            dataGridViewOperation.EndEdit();
            dataGridViewOperation.Select();

            // testingComment warns when the move puts the Comment row above the operations tree
            // level.
            testingComment();
        }

        /// <summary>
        /// Опускает свойство в таблице свойств объектов на одну строчку вниз.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit first commits a pending name edit, so the edit is not lost when the grid
                // re-sorts.
                dataGridViewObject.EndEdit();
                int rw = dataGridViewObject.CurrentRow.Index;
                double newValue = 1.0 * Convert.ToInt32(dataGridViewObject.CurrentRow.Cells["NumberColumnTree"].Value);
                // Example: positions 1, 2, 3 with row 1 current give 2.4, between 2 and 3, and
                // renumbering makes it 2. UpDownButton disables Down on the last data row, so rw +
                // 1 is normally a data row.
                dataGridViewObject.CurrentRow.Cells["NumberColumnTree"].Value = newValue + 1.4;
                dataGridViewObject.Sort(dataGridViewObject.Columns["NumberColumnTree"], ListSortDirection.Ascending);
                dataGridViewObject.ClearSelection();
                dataGridViewObject.Rows[rw + 1].Selected = true;
                dataGridViewObject.CurrentCell = dataGridViewObject[1, rw + 1];

                for (int i = 0; i < dataGridViewObject.Rows.Count - 1; i++)
                {
                    dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value = (i + 1);
                }

                dataGridViewObject.Select();
                dataGridViewObject.CurrentRow.Selected = true;
                dataGridViewObject.CurrentCell = dataGridViewObject.CurrentRow.Cells["NameColumn"];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpDownButton();
            Ok.Enabled = true;
        }

        private void buttonDown2_Click(object sender, EventArgs e)
        {
            try
            {
                // The same downward move on the operations grid, without the EndEdit step;
                // testingComment checks the Comment row afterwards.
                int rw = dataGridViewOperation.CurrentRow.Index;
                double newValue =
                    (1.0 * Convert.ToInt32(dataGridViewOperation.CurrentRow.Cells["NumberColumnTree"].Value));
                dataGridViewOperation.CurrentRow.Cells["NumberColumnTree"].Value = newValue + 1.4;
                dataGridViewOperation.Sort(dataGridViewOperation.Columns["NumberColumnTree"], ListSortDirection.Ascending);
                dataGridViewOperation.Rows[rw].Selected = false;
                dataGridViewOperation.Rows[rw + 1].Selected = true;
                dataGridViewOperation.CurrentCell = dataGridViewOperation[1, rw + 1];

                for (int i = 0; i < dataGridViewOperation.Rows.Count - 1; i++)
                {
                    dataGridViewOperation.Rows[i].Cells["NumberColumnTree"].Value = (i + 1);
                }

                dataGridViewOperation.Select();
                dataGridViewOperation.CurrentRow.Selected = true;
                dataGridViewOperation.CurrentCell = dataGridViewOperation.CurrentRow.Cells["NameColumn"];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            UpDownButton2();
            Ok.Enabled = true;

            testingComment();
        }

        /// <summary>
        /// Нумерует строчки по порядку в DataGridViewColumn
        /// </summary>
        void NumerationRow()
        {
            try
            {
                // Positions follow the current display order, so this is called after sorts and
                // row removal; the last row, new or empty, keeps its own value.
                for (int i = 0; i < dataGridViewObject.Rows.Count - 1; i++)
                {
                    dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value = (i + 1);
                    dataGridViewObject.Columns["ID"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Нумерует строчки таблицы форматов по порядку, т.е. текст|число начало в начале таблицы, а
        /// текст|число окончание в конце.
        /// </summary>
        void NumerationRowEnd()
        {
            try
            {
                // EndEdit commits a pending Format or name edit so that the passes below see it.
                dataGridViewObject.EndEdit();

                int minNumberEnd = 1; //номер строчки с окончанием
                int minNumberStart = 1; //номер строчки с началом
                for (int i = 0; i < dataGridViewObject.Rows.Count; i++)
                {
                    if (dataGridViewObject.Rows[i].Cells["Format"].Value != null &&
                        dataGridViewObject.Rows[i].Cells["Format"].Value.ToString() == number)
                    {
                        minNumberStart++;
                    }
                    else if (dataGridViewObject.Rows[i].Cells["Format"].Value != null &&
                        dataGridViewObject.Rows[i].Cells["Format"].Value.ToString() == text)
                    {
                        minNumberEnd++;
                    }
                }

                // Text rows are ranked by position and renumbered 1..k in that order. The
                // positions are sorted whole numbers, each at least equal to its rank, so a row
                // already renumbered never matches a later position. Example: text rows at 2, 5
                // and 6 become 1, 2 and 3.
                List<int> listSaveIDtext = new List<int>();
                for (int i = 0; i < dataGridViewObject.Rows.Count; i++)
                {
                    if (dataGridViewObject.Rows[i].Cells["Format"].Value != null && 
                        dataGridViewObject.Rows[i].Cells["Format"].Value.ToString() == text &&
                        dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value.ToString() != "")
                    {
                        listSaveIDtext.Add(
                            Convert.ToInt32(dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value));
                    }
                }
                listSaveIDtext.Sort();
                for (int j = 0; j < listSaveIDtext.Count; j++)
                {
                    for (int i = 0; i < dataGridViewObject.Rows.Count; i++)
                    {
                        if (dataGridViewObject.Rows[i].Cells["Format"].Value != null && 
                            dataGridViewObject.Rows[i].Cells["Format"].Value.ToString() == text &&
                            dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value.ToString() != "")
                        {
                            if (Convert.ToInt32(dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value) ==
                                listSaveIDtext[j])
                            {
                                dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value = (j + 1);
                            }
                        }
                    }
                }

                // Number rows are handled in two steps: their positions are sorted and turned into
                // the rows' IDs in that order, and the IDs are then used to renumber. Positions
                // alone would not do, because after the text pass a number row's old position can
                // equal a new text position.
                List<int> listSaveIDnumber = new List<int>();
                for (int i = 0; i < dataGridViewObject.Rows.Count; i++)
                {
                    if (dataGridViewObject.Rows[i].Cells["Format"].Value != null &&
                        dataGridViewObject.Rows[i].Cells["Format"].Value.ToString() == number &&
                        dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value.ToString() != "")
                    {
                        listSaveIDnumber.Add(
                            Convert.ToInt32(dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value));
                    }
                }
                listSaveIDnumber.Sort();
                List<int> listSaveIDreal = new List<int>();
                for (int j = 0; j < listSaveIDnumber.Count; j++)
                {
                    for (int i = 0; i < dataGridViewObject.Rows.Count; i++)
                    {
                        if (dataGridViewObject.Rows[i].Cells["Format"].Value != null &&
                            dataGridViewObject.Rows[i].Cells["Format"].Value.ToString() == number && 
                            Convert.ToInt32(dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value) ==
                                listSaveIDnumber[j] &&
                                dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value.ToString() != "")
                        {
                            listSaveIDreal.Add(Convert.ToInt32(dataGridViewObject.Rows[i].Cells["ID"].Value));
                        }
                    }
                }
                // Example: text rows at 2, 4, 5 and number rows at 1, 3 become 1, 2, 3 and 4, 5,
                // the number row that was at 1 being found by its ID.
                for (int j = 0; j < listSaveIDreal.Count; j++)
                {
                    for (int i = 0; i < dataGridViewObject.Rows.Count; i++)
                    {
                        if (dataGridViewObject.Rows[i].Cells["Format"].Value != null && 
                            dataGridViewObject.Rows[i].Cells["Format"].Value.ToString() == number && 
                            Convert.ToInt32(dataGridViewObject.Rows[i].Cells["ID"].Value) == listSaveIDreal[j] && 
                            dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value.ToString() != "")
                        {
                            // Number rows continue after the k text rows, so rank j gets position
                            // k + j + 1.
                            dataGridViewObject.Rows[i].Cells["NumberColumnTree"].Value = (listSaveIDtext.Count +j + 1);
                        }
                    }
                }

                // The final sort shows the text fields first and the number fields after them;
                // rows with any other Format keep their old positions.
                dataGridViewObject.Sort(dataGridViewObject.Columns["NumberColumnTree"], ListSortDirection.Ascending);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void NumerationRow2()
        {
            try
            {
                // The same renumbering as NumerationRow, for the operations grid.
                for (int i = 0; i < dataGridViewOperation.Rows.Count - 1; i++)
                {
                    dataGridViewOperation.Rows[i].Cells["NumberColumnTree"].Value = (i + 1);
                    dataGridViewOperation.Columns["ID"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void objectDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void objectDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// Определяет текущую строчку выделенной.
        /// </summary>
        private void objectDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // setTextBoxID runs on every selection change whichever tab is shown, so textBoxID
                // follows the objects grid's current row.
                setTextBoxID();

                // The rest applies only while the objects tab is shown.
                if (tabControlProperty.SelectedTab == tabPageObjects)
                {
                    if (dataGridViewObject.SelectedRows.Count > 0 && dataGridViewObject.CurrentRow != null)
                    {
                        UpDownButton();

                        // Rows named by message 16 or 17 are protected: their name cannot be
                        // edited, and neither the grid nor the menu can delete them.
                        // AllowUserToDeleteRows applies to the whole grid, so it is switched every
                        // time the current row changes (under Mono, where the grid has no new row,
                        // it stays off).
                        if (dataGridViewObject.CurrentRow.Cells["NameColumn"].Value.ToString() == getCulture.getMessage(16)
                            || dataGridViewObject.CurrentRow.Cells["NameColumn"].Value.ToString() == getCulture.getMessage(17))
                        {
                            dataGridViewObject.AllowUserToDeleteRows = false;
                            dataGridViewObject.CurrentRow.Cells["NameColumn"].ReadOnly = true;
                        }
                        else
                        {
                            dataGridViewObject.AllowUserToDeleteRows = dataGridViewObject.AllowUserToAddRows;
                            dataGridViewObject.CurrentRow.Cells["NameColumn"].ReadOnly = false;
                        }
                        
                        if (dataGridViewObject.CurrentRow.Index == dataGridViewObject.NewRowIndex)
                        {
                            lastRow = true;
                        }
                        else
                        {
                            lastRow = false;
                        }

                        // contextMenuStrip1 serves both grids, so its Edit and Delete items are
                        // set by whichever grid's selection changed last.
                        if (dataGridViewObject.CurrentRow.Cells["NameColumn"].Value.ToString() == getCulture.getMessage(16)
                            || dataGridViewObject.CurrentRow.Cells["NameColumn"].Value.ToString() == getCulture.getMessage(17))
                        {
                            editToolStripMenuItem.Enabled = false;
                            deleteToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            editToolStripMenuItem.Enabled = true;
                            deleteToolStripMenuItem.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void operationDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The same handling as objectDataGridView_SelectionChanged; here only the row
                // named by message 15 is protected.
                setTextBoxID2();
                
                if (tabControlProperty.SelectedTab == tabPageOperations)
                {
                    if (dataGridViewOperation.SelectedRows.Count > 0 && dataGridViewOperation.CurrentRow != null)
                    {
                        UpDownButton2();

                        if (dataGridViewOperation.CurrentRow.Cells["NameColumn"].Value.ToString() == getCulture.getMessage(15))
                        {
                            dataGridViewOperation.AllowUserToDeleteRows = false;
                            dataGridViewOperation.CurrentRow.Cells["NameColumn"].ReadOnly = true;
                        }
                        else
                        {
                            dataGridViewOperation.AllowUserToDeleteRows = dataGridViewOperation.AllowUserToAddRows;
                            dataGridViewOperation.CurrentRow.Cells["NameColumn"].ReadOnly = false;
                        }
                        
                        if (dataGridViewOperation.CurrentRow.Index == dataGridViewOperation.NewRowIndex)
                        {
                            lastRow = true;
                        }
                        else
                        {
                            lastRow = false;
                        }

                        if (dataGridViewOperation.CurrentRow.Cells["NameColumn"].Value.ToString() == getCulture.getMessage(15))
                        {
                            editToolStripMenuItem.Enabled = false;
                            deleteToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            editToolStripMenuItem.Enabled = true;
                            deleteToolStripMenuItem.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Задает кнопкам up-down соответствующие видимости в таблице объектов.
        /// </summary>
        void UpDownButton()
        {
            // Acts only while the objects tab is shown; otherwise the buttons keep their states.
            if (tabControlProperty.SelectedTab == tabPageObjects)
            {
                try
                {
                    if (dataGridViewObject.Rows.Count > 0)
                    {
                        if (dataGridViewObject.SelectedRows.Count > 0 && dataGridViewObject.CurrentRow != null)
                        {
                            // Select gives the grid the focus back, for example after a button
                            // click.
                            dataGridViewObject.Select();
                            //строк всего
                            int rowCount = dataGridViewObject.Rows.Count;
                            //индекс текущей строчки
                            int indexStr = dataGridViewObject.CurrentRow.Index;
                            //первый индекс строчки
                            int firstIndex = dataGridViewObject.Rows[0].Index;
                            // The first row can only move down, the last data row (rowCount - 2)
                            // only up, and the last row, new or empty, not at all. Example with 4
                            // data rows plus the new row (rowCount 5): index 0 gives Up off and
                            // Down on; 1 and 2 give both on; 3 gives Up on and Down off; 4 gives
                            // both off.
                            if (indexStr == firstIndex)
                            {
                                buttonUp.Enabled = false;
                                buttonDown.Enabled = true;
                            }
                            else
                            {
                                if (indexStr != firstIndex)
                                {
                                    buttonUp.Enabled = true;
                                }
                                else
                                {
                                    buttonUp.Enabled = false;
                                }
                                if (indexStr != (rowCount - 1) && indexStr != (rowCount - 2))
                                {
                                    buttonDown.Enabled = true;
                                }
                                else
                                {
                                    buttonDown.Enabled = false;
                                }
                                if (indexStr == (rowCount - 1))
                                {
                                    buttonDown.Enabled = false;
                                    buttonUp.Enabled = false;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Задает кнопкам up-down соответствующие видимости в таблице операций.
        /// </summary>
        void UpDownButton2()
        {
            // The same rules as UpDownButton for the operations grid, but this one also needs
            // exactly one selected row.
            if (tabControlProperty.SelectedTab == tabPageOperations)
            {
                try
                {
                    if (dataGridViewOperation.Rows.Count > 0)
                    {
                        if (dataGridViewOperation.SelectedRows.Count == 1 && dataGridViewOperation.CurrentRow != null)
                        {
                            dataGridViewOperation.Select();
                            //строк всего
                            int rowCount = dataGridViewOperation.Rows.Count;
                            //индекс текущей строчки
                            int indexStr = dataGridViewOperation.CurrentRow.Index;
                            //первый индекс строчки
                            int firstIndex = dataGridViewOperation.Rows[0].Index;
                            if (indexStr == firstIndex)
                            {
                                buttonUp2.Enabled = false;
                                buttonDown2.Enabled = true;
                            }
                            else
                            {
                                if (indexStr != firstIndex)
                                {
                                    buttonUp2.Enabled = true;
                                }
                                else
                                {
                                    buttonUp2.Enabled = false;
                                }
                                if (indexStr != (rowCount - 1) && indexStr != (rowCount - 2))
                                {
                                    buttonDown2.Enabled = true;
                                }
                                else
                                {
                                    buttonDown2.Enabled = false;
                                }
                                if (indexStr == (rowCount - 1))
                                {
                                    buttonDown2.Enabled = false;
                                    buttonUp2.Enabled = false;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Ok.Enabled = true;
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            Ok.Enabled = true;
            // A new level is checked against the Comment row's position at once.
            testingComment();
        }

        private void objectDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Renumbering after the removal closes the gap the deleted row left.
            NumerationRow();
        }

        private void operationDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }

        /// <summary>
        /// Перед удалением проверяет, что не идет удаление последней строки.
        /// </summary>
        private void objectDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                // The row is never kept here: e.Cancel is not set, and an empty LinkID only adds a
                // warning. With FullRowSelect and no multiselect, SelectedRows[0] is the row being
                // deleted.
                if (dataGridViewObject.SelectedRows[0].Cells["LinkID"].Value.ToString() == "")
                {
                    MessageBox.Show(getCulture.getMessage(284), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // NumerationRow runs before the row leaves the grid;
                // objectDataGridView_RowsRemoved numbers the rows again afterwards.
                NumerationRow();
                Ok.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void operationDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                // The same warning and renumbering as for objects, on the operations grid.
                if (dataGridViewOperation.SelectedRows[0].Cells["LinkID"].Value.ToString() == "")
                {
                    MessageBox.Show(getCulture.getMessage(284), getCulture.getMessage(1), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                NumerationRow2();
                Ok.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void objectDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Editing enables Ok and disables both move buttons;
                // objectDataGridView_CellEndEdit turns only Up back on.
                Ok.Enabled = true;
                buttonUp.Enabled = false;
                buttonDown.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void operationDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Editing enables Ok and Up2, and Down2 keeps its state.
            Ok.Enabled = true;
            buttonUp2.Enabled = true;
        }

        private void objectDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // Rows.Count - 1 leaves out the last row, so only existing rows get a read-only
                // Format. The grid's new row, or Mono's empty row, keeps an editable combo so a
                // new field's format can be chosen.
                for (int i = 0; i < dataGridViewObject.Rows.Count - 1; i++)
                {
                    var coll = dataGridViewObject.Rows[i].Cells;
                    var data = coll[4];
                    data.ReadOnly = true;
                    data.Style.ForeColor = Color.Gray;
                    // Names of number fields are shown in italics, all others in the regular
                    // style.
                    if (data.Value.ToString().Equals(number))
                    {
                        coll["NameColumn"].Style.Font =
                        new Font(DefaultFont, FontStyle.Italic);
                    }
                    else
                    {
                        coll["NameColumn"].Style.Font =
                        new Font(DefaultFont, FontStyle.Regular);
                    }
                }
                for (int i = 0; i < dataGridViewObject.Rows.Count - 1; i++)
                {
                    // The protected names (messages 16 and 17) are grayed, matching the read-only
                    // state that objectDataGridView_SelectionChanged gives them.
                    if (dataGridViewObject.Rows[i].Cells["NameColumn"].Value.ToString() == getCulture.getMessage(16) ||
                        dataGridViewObject.Rows[i].Cells["NameColumn"].Value.ToString() == getCulture.getMessage(17))
                    {
                        dataGridViewObject.Rows[i].Cells["NameColumn"].Style.ForeColor = Color.Gray;
                    }
                    else
                    {
                        dataGridViewObject.Rows[i].Cells["NameColumn"].Style.ForeColor = Color.Black;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void operationDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                for (int i = 0; i < dataGridViewOperation.Rows.Count - 1; i++)
                {
                    // Format is hidden on this tab, but it is still made read-only, and number
                    // fields get an italic name as on the objects tab.
                    dataGridViewOperation.Rows[i].Cells[4].ReadOnly = true;
                    if (dataGridViewOperation.Rows[i].Cells[4].Value.ToString().Equals(number))
                    {
                        dataGridViewOperation.Rows[i].Cells["NameColumn"].Style.Font =
                            new Font(DefaultFont, FontStyle.Italic);
                    }
                }
                // Rows.Count counts the new row (or Mono's empty row), so the level can reach at
                // most the number of data rows minus one. Example: 6 data rows plus the new row
                // give a Maximum of 5.
                numericUpDown2.Maximum = dataGridViewOperation.Rows.Count - 2;

                for (int i = 0; i < dataGridViewOperation.Rows.Count - 1; i++)
                {
                    // The row named by message 15 is grayed like the protected object rows.
                    if (dataGridViewOperation.Rows[i].Cells["NameColumn"].Value.ToString() == getCulture.getMessage(15))
                    {
                        dataGridViewOperation.Rows[i].Cells["NameColumn"].Style.ForeColor = Color.Gray;
                    }
                    else
                    {
                        dataGridViewOperation.Rows[i].Cells["NameColumn"].Style.ForeColor = Color.Black;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void objectDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        private void objectDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Committing on every cell change means the DataTable already holds the typed
                // value when a button, the menu or okChanges reads it.
                dataGridViewObject.EndEdit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void operationDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The same commit for the operations grid.
                dataGridViewOperation.EndEdit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void numericUpDown_Click(object sender, EventArgs e)
        {
            try
            {
                // The objects level can go no higher than the number of text fields; for example,
                // 5 data rows of which 3 are text give a Maximum of 3. The limit is refreshed only
                // when the control is clicked.
                int cikl = 0;
                for (int i = 0; i < dataGridViewObject.Rows.Count - 1; i++)
                {
                    if (dataGridViewObject.Rows[i].Cells[4].Value.ToString() == text)
                    {
                        cikl++;
                    }
                }

                numericUpDown.Maximum = cikl;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonDictionary_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Добавляет новую строчку в конец таблицы.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Mono's grid has no new row, and its SendKeys types {F2} as "q" and {Delete} as
                // ".". There the name cell of the empty last row is made current and its edit is
                // begun directly.
                if (!dataGridViewObject.AllowUserToAddRows)
                {
                    // The objects grid's flag decides for both grids, since the constructor
                    // changes both together.
                    DataGridView grid = tabControlProperty.SelectedTab == tabPageObjects ? dataGridViewObject : dataGridViewOperation;
                    grid.CancelEdit();
                    // Cells[2] is the name cell, so the edit starts there in the empty last row.
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[2];
                    grid.BeginEdit(true);
                    return;
                }
                if (tabControlProperty.SelectedTab == tabPageObjects)
                {
                    var cmDictionaryObject = dataGridViewObject.BindingContext[dataGridViewObject.DataSource,
                        dataGridViewObject.DataMember] as CurrencyManager;
                    // CurrencyManager clamps Position to its last data row, so assigning the new
                    // row's index leaves the last data row current.
                    int newRowId = dataGridViewObject.NewRowIndex;
                    cmDictionaryObject.Position = 1;
                    cmDictionaryObject.Position = newRowId;

                    // SendKeys only posts the keys. The queued Down then moves from the last data
                    // row into the grid's new row, and the name cell of that row is made current.
                    SendKeys.Send("{DOWN}");
                    dataGridViewObject.CurrentCell = dataGridViewObject.CurrentRow.Cells[2];
                }
                else if (tabControlProperty.SelectedTab == tabPageOperations)
                {
                    var cmDictionaryOperation = dataGridViewOperation.BindingContext[dataGridViewOperation.DataSource,
                        dataGridViewOperation.DataMember] as CurrencyManager;
                    int newRowId = dataGridViewOperation.NewRowIndex;
                    cmDictionaryOperation.Position = 1;
                    cmDictionaryOperation.Position = newRowId;

                    SendKeys.Send("{DOWN}");
                    dataGridViewOperation.CurrentCell = dataGridViewOperation.CurrentRow.Cells[2];
                }
                // F2 begins editing the current cell; it is sent for either tab.
                SendKeys.Send("{F2}");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Делает текущую ячейку активной для редактирования.
        /// </summary>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControlProperty.SelectedTab == tabPageObjects)
                {
                    // The name cell of the current row on the visible tab is made current.
                    dataGridViewObject.CurrentCell = dataGridViewObject.CurrentRow.Cells[2];
                }
                else if (tabControlProperty.SelectedTab == tabPageOperations)
                {
                    dataGridViewOperation.CurrentCell = dataGridViewOperation.CurrentRow.Cells[2];
                }
                // Under Mono the edit is begun directly, with its text selected (see
                // addToolStripMenuItem_Click).
                if (!dataGridViewObject.AllowUserToAddRows)
                {
                    (tabControlProperty.SelectedTab == tabPageObjects ? dataGridViewObject : dataGridViewOperation).BeginEdit(true);
                    return;
                }
                // F2 opens the cell with the caret at the end, and Shift+Home then selects the
                // whole name, so typing replaces it.
                SendKeys.Send("{F2}");
                SendKeys.Send("+{HOME}");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Удаляет текущий выбранный столбец из ячейки.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Under Mono the key is handed to the grid's handler directly (see
                // addToolStripMenuItem_Click), after the edit that the right click began there.
                if (!dataGridViewObject.AllowUserToAddRows)
                {
                    if (tabControlProperty.SelectedTab == tabPageObjects)
                    {
                        dataGridViewObject.CancelEdit();
                        dataGridViewObject_PreviewKeyDown(dataGridViewObject, new PreviewKeyDownEventArgs(Keys.Delete));
                    }
                    else
                    {
                        dataGridViewOperation.CancelEdit();
                        dataGridViewOperation_PreviewKeyDown(dataGridViewOperation, new PreviewKeyDownEventArgs(Keys.Delete));
                    }
                    return;
                }
                // The Delete key reaches the focused grid, which removes the selected row and
                // raises UserDeletingRow. A grid whose AllowUserToDeleteRows is off, as for
                // protected rows, ignores it.
                SendKeys.Send("{Delete}");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDown2_Click(object sender, EventArgs e)
        {
            try
            {
                // Refreshes the same limit that operationDataGridView_DataBindingComplete sets.
                numericUpDown2.Maximum = dataGridViewOperation.Rows.Count - 2;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void numericUpDown2_BindingContextChanged(object sender, EventArgs e)
        {
        }

        private void Cancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Cancel also carries DialogResult.Cancel and is the form's CancelButton, so Esc
                // closes the same way. PropertyForm_FormClosing still writes the size, and unsaved
                // grid edits are dropped.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void objectDataGridView_BindingContextChanged(object sender, EventArgs e)
        {
        }
        
        private void objectDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Up is turned back on after the edit that disabled it; UpDownButton corrects it
                // at the next selection change.
                buttonUp.Enabled = true;
                // A name typed into Mono's empty last row makes it a new field with a new row's
                // values (keeping a format already chosen there), followed by a new empty row.
                // The values are set in one edit of the row, so that the sorted grid moves it once.
                if (!dataGridViewObject.AllowUserToAddRows && e.RowIndex == dataGridViewObject.Rows.Count - 1 &&
                    dataGridViewObject.CurrentRow.Cells["NameColumn"].Value.ToString() != "")
                {
                    DataRowView newRow = (DataRowView)dataGridViewObject.CurrentRow.DataBoundItem;
                    // Format is read before DefaultValuesNeeded runs, because that method
                    // overwrites Cells[4] with the text label.
                    object format = newRow["Format"];
                    newRow.BeginEdit();
                    objectDataGridView_DefaultValuesNeeded(dataGridViewObject, new DataGridViewRowEventArgs(dataGridViewObject.CurrentRow));
                    if (format.ToString() != "")
                        newRow["Format"] = format;
                    newRow.EndEdit();
                    addEmptyRow(_objectsTable);
                }
                // -1 tells both checks to take the name from the given grid. startTesting rejects
                // characters first, and testingValue then handles clashes with other names and
                // with the fixed names.
                startTesting(dataGridViewObject, -1);
                testingValue(dataGridViewObject, -1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void startTesting(DataGridView myDataGridView, int ObjectOrOperation)
        {
            try
            {
                // A null grid means the name comes from textBoxID (0) or textBoxID2 (1), as when a
                // base name is renamed.
                string currentStringValue = "";
                if (myDataGridView != null)
                    currentStringValue = myDataGridView.CurrentRow.Cells["NameColumn"].Value.ToString();
                else if (ObjectOrOperation == 0)
                    currentStringValue = textBoxID.Text;
                else if (ObjectOrOperation == 1)
                    currentStringValue = textBoxID2.Text;
                // Each character is tested on its own against ASCII letters, the Cyrillic range
                // А–я and digits. A space, punctuation or a letter outside these ranges, such as
                // Ё, fails; an empty name passes.
                Regex regex = new Regex(@"[A-Za-zА-Яа-я0-9]");

                bool flag = true;
                for (int sC = 0; sC < currentStringValue.Length; sC++)
                {
                    string curString = currentStringValue.Substring(sC, 1);
                    if (!regex.IsMatch(curString))
                    {
                        flag = false;
                    }
                }
                if (!flag)
                {
                    // A bad name in the last row, new or empty, is left alone; in any other row it
                    // is replaced by a generated name.
                    if (myDataGridView != null && myDataGridView.CurrentRow.Index != myDataGridView.Rows.Count - 1)
                    {
                        MessageBox.Show(getCulture.getMessage(441), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // nameColumns still holds what the previous testingValue call collected,
                        // since testingValue runs after this method.
                        newName = getStandardName(myDataGridView, nameColumns);
                        myDataGridView.CurrentRow.Cells["NameColumn"].Value = newName;
                    }
                    else if (myDataGridView == null)
                    {
                        MessageBox.Show(getCulture.getMessage(441), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        newName = getStandardName(myDataGridView, nameColumns);
                        if (ObjectOrOperation == 0)
                            textBoxID.Text = newName;
                        else if (ObjectOrOperation == 1)
                            textBoxID2.Text = newName;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void testingValue(DataGridView myDataGridView, int ObjectOrOperation)
        {
            try
            {
                // Both lists are rebuilt on every call from the rows other than the current one
                // and the last one, so they reflect the grid as it is now.
                nameColumns.Clear();
                nameColumnsBase.Clear();
                
                // The upper-case copies make the clash test ignore case, so price clashes with an
                // existing PRICE.
                List<string> nameColumnsToUpper = new List<string>();
                List<string> nameColumnsBaseToUpper = new List<string>();
                if (myDataGridView != null)
                {
                    for (int cikl = 0; cikl < myDataGridView.Rows.Count-1; cikl++)
                    {
                        if (myDataGridView.Rows[cikl].Index != myDataGridView.CurrentRow.Index)
                        {
                            nameColumns.Add(myDataGridView.Rows[cikl].Cells["NameColumn"].Value.ToString());
                            nameColumnsBase.Add(myDataGridView.Rows[cikl].Cells["NameColumnBase"].Value.ToString());
                            nameColumnsToUpper.Add(myDataGridView.Rows[cikl].Cells["NameColumn"].Value.ToString().ToUpper());
                            nameColumnsBaseToUpper.Add(myDataGridView.Rows[cikl].Cells["NameColumnBase"].Value.ToString().ToUpper());
                        }
                    }
                }
                else if (ObjectOrOperation == 0)
                {
                    for (int cikl = 0; cikl < dataGridViewObject.Rows.Count-1; cikl++)
                    {
                        if (dataGridViewObject.Rows[cikl].Index != dataGridViewObject.CurrentRow.Index)
                        {
                            nameColumns.Add(dataGridViewObject.Rows[cikl].Cells["NameColumn"].Value.ToString());
                            nameColumnsBase.Add(dataGridViewObject.Rows[cikl].Cells["NameColumnBase"].Value.ToString());
                            nameColumnsToUpper.Add(dataGridViewObject.Rows[cikl].Cells["NameColumn"].Value.ToString().ToUpper());
                            nameColumnsBaseToUpper.Add(dataGridViewObject.Rows[cikl].Cells["NameColumnBase"].Value.ToString().ToUpper());
                        }
                    }
                }
                else if (ObjectOrOperation == 1)
                {
                    for (int cikl = 0; cikl < dataGridViewOperation.Rows.Count-1; cikl++)
                    {
                        if (dataGridViewOperation.Rows[cikl].Index != dataGridViewOperation.CurrentRow.Index)
                        {
                            nameColumns.Add(dataGridViewOperation.Rows[cikl].Cells["NameColumn"].Value.ToString());
                            nameColumnsBase.Add(dataGridViewOperation.Rows[cikl].Cells["NameColumnBase"].Value.ToString());
                            nameColumnsToUpper.Add(dataGridViewOperation.Rows[cikl].Cells["NameColumn"].Value.ToString().ToUpper());
                            nameColumnsBaseToUpper.Add(dataGridViewOperation.Rows[cikl].Cells["NameColumnBase"].Value.ToString().ToUpper());
                        }
                    }
                }

                // cikl2 is always 0 when it is tested, so each call replaces at most one name.
                int cikl2 = 0;
                string currentStringValue = "";
                if (myDataGridView != null)
                    currentStringValue = myDataGridView.CurrentRow.Cells["NameColumn"].Value.ToString().ToUpper();
                else if (ObjectOrOperation == 0)
                    currentStringValue = textBoxID.Text.ToUpper();
                else if (ObjectOrOperation == 1)
                    currentStringValue = textBoxID2.Text.ToUpper();
                // This branch catches names equal to another row's displayed name or to one of the
                // fixed names listed, and the replacement is generated against nameColumns.
                // Example: with Price already present, typing price is replaced by message 185's
                // text followed by 1, or by 2 if that name is taken.
                if (nameColumnsToUpper.IndexOf(currentStringValue) >= 0
                    || currentStringValue == "ID".ToUpper()
                    || currentStringValue == "TypeObject".ToUpper()
                    || currentStringValue == "Plus".ToUpper()
                    || currentStringValue == "Minus".ToUpper() 
                    || currentStringValue == "OldID".ToUpper() 
                    || currentStringValue == "FactPlan".ToUpper()
                    || currentStringValue == "TypeOperation".ToUpper() 
                    || currentStringValue == "TimeRegistration".ToUpper() 
                    || currentStringValue == "TimeExecution".ToUpper() 
                    || currentStringValue == "Probability".ToUpper())
                {
                    if (cikl2 == 0 && currentStringValue != "")
                    {
                        if (myDataGridView != null)
                        {
                            newName = getStandardName(myDataGridView, nameColumns);
                        }
                        else if (ObjectOrOperation == 0)
                        {
                            newName = getStandardName(dataGridViewObject, nameColumns);
                        }
                        else if (ObjectOrOperation == 1)
                        {
                            newName = getStandardName(dataGridViewOperation, nameColumns);
                        }

                        if (myDataGridView != null)
                        {
                            myDataGridView.CurrentRow.Cells["NameColumn"].Value = newName;
                        }
                        else if (ObjectOrOperation == 0)
                        {
                            textBoxID.Text = newName;
                        }
                        else if (ObjectOrOperation == 1)
                        {
                            textBoxID2.Text = newName;
                        }
                        MessageBox.Show(getCulture.getMessage(288)
                                        + ": \"" + newName + "\". " + getCulture.getMessage(289), getCulture.getMessage(1),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cikl2++;
                        // mistake records the replacement for goToMistakeRow.
                        mistake = true;
                    }
                }
                else if (nameColumnsBaseToUpper.IndexOf(currentStringValue) >= 0
                         || currentStringValue == "ID".ToUpper()
                         || currentStringValue == "TypeObject".ToUpper()
                         || currentStringValue == "Plus".ToUpper()
                         || currentStringValue == "Minus".ToUpper()
                         || currentStringValue == "OldID".ToUpper()
                         || currentStringValue == "FactPlan".ToUpper()
                         || currentStringValue == "TypeOperation".ToUpper()
                         || currentStringValue == "TimeRegistration".ToUpper()
                         || currentStringValue == "TimeExecution".ToUpper()
                         || currentStringValue == "Probability".ToUpper())
                {
                    // This branch is reached only for a clash with another row's base name,
                    // because every fixed name is already caught above; the new name is generated
                    // against nameColumnsBase.
                    if (cikl2 == 0 && currentStringValue != "")
                    {
                        if (myDataGridView != null)
                        {
                            newName = getStandardName(myDataGridView, nameColumnsBase);
                        }
                        else if (ObjectOrOperation == 0)
                        {
                            newName = getStandardName(dataGridViewObject, nameColumnsBase);
                        }
                        else if (ObjectOrOperation == 1)
                        {
                            newName = getStandardName(dataGridViewOperation, nameColumnsBase);
                        }

                        if (myDataGridView != null)
                        {
                            myDataGridView.CurrentRow.Cells["NameColumn"].Value = newName;
                        }
                        else if (ObjectOrOperation == 0)
                        {
                            textBoxID.Text = newName;
                        }
                        else if (ObjectOrOperation == 1)
                        {
                            textBoxID2.Text = newName;
                        }
                        MessageBox.Show(getCulture.getMessage(288)
                                        + ": \"" + newName + "\". " + getCulture.getMessage(289), getCulture.getMessage(1),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cikl2++;
                        mistake = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void goToMistakeRow()
        {
            try
            {
                // When mistake is set, the visible tab's grid selects the row now bearing newName;
                // if several rows bear it, the last one becomes current. Both fields are reset
                // afterwards in any case.
                if (mistake)
                {
                    if (tabControlProperty.SelectedTab == tabPageObjects)
                    {
                        dataGridViewObject.ClearSelection();
                        for (int i = 0; i < dataGridViewObject.Rows.Count - 1; i++)
                        {
                            if (dataGridViewObject.Rows[i].Cells["NameColumn"].Value.ToString() == newName)
                            {
                                dataGridViewObject.Rows[i].Selected = true;
                                dataGridViewObject.CurrentCell = dataGridViewObject.Rows[i].Cells[1];
                            }
                        }
                    }
                    else
                    {
                        dataGridViewOperation.ClearSelection();
                        for (int i = 0; i < dataGridViewOperation.Rows.Count - 1; i++)
                        {
                            if (dataGridViewOperation.Rows[i].Cells["NameColumn"].Value.ToString() == newName)
                            {
                                dataGridViewOperation.Rows[i].Selected = true;
                                dataGridViewOperation.CurrentCell = dataGridViewOperation.Rows[i].Cells[1];
                            }
                        }
                    }
                }
                mistake = false;
                newName = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string getStandardName(DataGridView myDataGridView, List<string> columns)
        {
            string newString = "";
            try
            {
                // Numbers are tried from 1 upward until message 185's text plus the number is not
                // in the list. Example: with the suffixes 1 and 2 taken, the result ends in 3.
                int value = 1;
                do
                {
                    newString = getCulture.getMessage(185) + value++;
                } while (columns.IndexOf(newString) != -1);
                // The list is matched by reference, and the new name is added to it so that the
                // next call in the same check skips it.
                if (columns == nameColumns)
                {
                    nameColumns.Add(newString);
                }
                else if (columns == nameColumnsBase)
                {
                    nameColumnsBase.Add(newString);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return newString;
        }
        /// <summary>
        /// Проверяет название ячеек DataGridView, если они совпадает с ReservedVariable или с Property, то
        /// они заменяются на <Элемент(n + 1)>
        /// </summary>
        private void dataGridViewOperation_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
                    // Under Mono, a name typed into the empty last row turns it into a new
                    // operation field, as in objectDataGridView_CellEndEdit. Format is hidden on
                    // this tab, so the row takes the text label that DefaultValuesNeeded sets.
                    if (!dataGridViewOperation.AllowUserToAddRows && e.RowIndex == dataGridViewOperation.Rows.Count - 1 &&
                        dataGridViewOperation.CurrentRow.Cells["NameColumn"].Value.ToString() != "")
                    {
                        DataRowView newRow = (DataRowView)dataGridViewOperation.CurrentRow.DataBoundItem;
                        newRow.BeginEdit();
                        operationDataGridView_DefaultValuesNeeded(dataGridViewOperation, new DataGridViewRowEventArgs(dataGridViewOperation.CurrentRow));
                        newRow.EndEdit();
                        addEmptyRow(_operationsTable);
                    }
                    // The same character and clash checks as on the objects tab.
                    startTesting(dataGridViewOperation, -1);
                    testingValue(dataGridViewOperation, -1);
        }

        private void dataGridViewObject_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // F10 or Ctrl+Enter saves through Ok, but only while Ok is enabled, that is, after
                // a change.
                if (e.KeyCode == Keys.F10
                    || e.Control && e.KeyCode == Keys.Return)
                {
                    if (Ok.Enabled)
                        Ok.PerformClick();
                }
                // Under Mono the form deletes the current row itself, as the grid would with
                // UserDeletingRow; the empty last row and the rows the menu may not delete stay.
                if (e.KeyCode == Keys.Delete && !dataGridViewObject.AllowUserToAddRows && deleteToolStripMenuItem.Enabled)
                    dataGridViewObject.DeleteCurrentRow("NameColumn", () => objectDataGridView_UserDeletingRow(dataGridViewObject, new DataGridViewRowCancelEventArgs(dataGridViewObject.CurrentRow)));
                // F11 on the last row starts a new number field. Format is set before F2 opens the
                // name cell, then a fixed default name is typed and Shift+Home selects it for
                // overwriting.
                if (e.KeyCode == Keys.F11 && dataGridViewObject.CurrentRow.Index == dataGridViewObject.Rows.Count-1)
                {
                    dataGridViewObject.CurrentRow.Selected = true;
                    dataGridViewObject.CurrentCell = dataGridViewObject.CurrentRow.Cells[2];
                    dataGridViewObject.CurrentRow.Cells[4].Value = number;
                    SendKeys.Send("{F2}");
                    SendKeys.Send("Свойство1");
                    SendKeys.Send("+{HOME}");
                }
                // F6 switches to the operations tab, and the operations grid's F6 switches back.
                if (e.KeyCode == Keys.F6)
                {
                    tabControlProperty.SelectedTab = tabPageOperations;
                }

                // Before the grid handles the arrow, the whole current row is selected and its
                // name cell made current, so the move lands in the name column.
                if (e.KeyCode == Keys.Down)
                {
                    dataGridViewObject.Select();
                    dataGridViewObject.CurrentRow.Selected = true;
                    dataGridViewObject.CurrentCell = dataGridViewObject.CurrentRow.Cells["NameColumn"];
                }
                    
                if (e.KeyCode == Keys.Up)
                {
                    dataGridViewObject.Select();
                    dataGridViewObject.CurrentRow.Selected = true;
                    dataGridViewObject.CurrentCell = dataGridViewObject.CurrentRow.Cells["NameColumn"];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewOperation_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // The same keys as on the objects grid, except that F11 has no effect here.
                if (e.KeyCode == Keys.F10
                    || e.Control && e.KeyCode == Keys.Return)
                {
                    if (Ok.Enabled)
                        Ok.PerformClick();
                }

                if (e.KeyCode == Keys.Delete && !dataGridViewOperation.AllowUserToAddRows && deleteToolStripMenuItem.Enabled)
                    dataGridViewOperation.DeleteCurrentRow("NameColumn", () => operationDataGridView_UserDeletingRow(dataGridViewOperation, new DataGridViewRowCancelEventArgs(dataGridViewOperation.CurrentRow)));

                if (e.KeyCode == Keys.F6)
                {
                    tabControlProperty.SelectedTab = tabPageObjects;
                }

                if (e.KeyCode == Keys.Down)
                {
                    dataGridViewOperation.Select();
                    dataGridViewOperation.CurrentRow.Selected = true;
                    dataGridViewOperation.CurrentCell = dataGridViewOperation.CurrentRow.Cells["NameColumn"];
                }

                if (e.KeyCode == Keys.Up)
                {
                    dataGridViewOperation.Select();
                    dataGridViewOperation.CurrentRow.Selected = true;
                    dataGridViewOperation.CurrentCell = dataGridViewOperation.CurrentRow.Cells["NameColumn"];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewObject_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void PropertyForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Calls okChanges directly rather than through Ok.PerformClick; it runs the same save.
            if (e.KeyCode == Keys.F10
                || e.Control && e.KeyCode == Keys.Return)
            {
                if (Ok.Enabled)
                    okChanges();
            }
        }

        private void numericUpDown_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The level boxes get the same F10 and Ctrl+Enter shortcut.
            if (e.KeyCode == Keys.F10
                    || e.Control && e.KeyCode == Keys.Return)
            {
                if (Ok.Enabled)
                    okChanges();
            }
        }

        private void numericUpDown2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F10
                    || e.Control && e.KeyCode == Keys.Return)
            {
                if (Ok.Enabled)
                    okChanges();
            }
        }

        private void testingComment()
        {
            try
            {
                // valueComment stays 0 when no row bears either of the two Comment names, so in
                // that case any level above 0 gives the warning.
                int valueComment = 0;
                for (int i = 0; i < dataGridViewOperation.Rows.Count; i++)
                {
                    if (dataGridViewOperation.Rows[i].Cells["NameColumn"].Value.ToString() == "Комментарий" ||
                        dataGridViewOperation.Rows[i].Cells["NameColumn"].Value.ToString() == "Comment")
                    {
                        valueComment = dataGridViewOperation.Rows[i].Index;
                        break;
                    }
                }
                // The warning (message 421) appears when the Comment row's index is below the
                // operations level. Example: Comment at index 2 with level 3 warns, and with level
                // 2 it does not.
                if (valueComment < numericUpDown2.Value)
                {
                    MessageBox.Show(getCulture.getMessage(421), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setTextBoxID()
        {
            try
            {
                // A row with a stored base name shows it, a row without one (a field added in this
                // session) shows its displayed name, and anything else shows nothing. The last
                // row, new or empty, never shows a base name.
                if (dataGridViewObject.CurrentRow != null && dataGridViewObject.CurrentRow.Index != dataGridViewObject.Rows.Count - 1 && dataGridViewObject.CurrentRow.Cells["NameColumnBase"].Value.ToString() != "")
                    textBoxID.Text = dataGridViewObject.CurrentRow.Cells["NameColumnBase"].Value.ToString();
                else if (dataGridViewObject.CurrentRow != null && dataGridViewObject.CurrentRow.Cells["NameColumnBase"].Value.ToString() == "")
                    textBoxID.Text = dataGridViewObject.CurrentRow.Cells["NameColumn"].Value.ToString();
                else
                    textBoxID.Text = "";

                // Renaming is offered only for stored fields other than NameObject and Weight, and
                // the box stays disabled until buttonEditID_Click confirms. With no current row
                // the text is empty, so the first test short-circuits before CurrentRow is read.
                if (textBoxID.Text == "" || textBoxID.Text == "NameObject" || textBoxID.Text == "Weight" || dataGridViewObject.CurrentRow.Cells["NameColumnBase"].Value.ToString() == "")
                {
                    buttonEditID.Enabled = false;
                    textBoxID.Enabled = false;
                }
                else
                {
                    buttonEditID.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void buttonEditID_Click(object sender, EventArgs e)
        {
            try
            {
                // Once the user confirms message 451, the box opens for editing; the rename itself
                // happens when the box loses focus.
                if (MessageBox.Show(getCulture.getMessage(451), getCulture.getMessage(1), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    textBoxID.Enabled = true;
                    labelID.Enabled = true;
                    Ok.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void textBoxID_Leave(object sender, EventArgs e)
        {
            try
            {
                string newTextBoxID = textBoxID.Text;

                // Nothing is renamed unless buttonEditID_Click opened the box and its text differs
                // from the name captured on entering.
                if (textBoxID.Enabled && oldTrueName != newTextBoxID)
                {
                    startTesting(null, 0);
                    testingValue(null, 0);
                    // The checks may have replaced the typed name in the box.
                    newTextBoxID = textBoxID.Text;

                    // The rename commits on its own at once, and Cancel does not undo it.
                    OleDbTransaction transaction = _connection.BeginTransaction();
                    try
                    {
                        string format = "string";
                        // The new column gets type double when the row's Format cell holds the
                        // number label, and string otherwise.
                        if (dataGridViewObject.CurrentRow.Cells["Format"].Value.ToString() == number)
                            format = "double";
                        // The steps go in a fixed order: add the new column, copy the values over,
                        // then drop the old one; dropping first would lose the data. The names are
                        // joined into the SQL inside brackets.
                        new OleDbCommand("ALTER TABLE [Objects] ADD [" + newTextBoxID + "] " + format, _connection) { Transaction = transaction }.ExecuteNonQuery();

                        //обновление таблицы объектов
                        var cmd = new OleDbCommand("UPDATE [Objects] Set [" + newTextBoxID + "] = [" + oldTrueName + "]", _connection);
                        cmd.Transaction = transaction;
                        cmd.ExecuteNonQuery();

                        new OleDbCommand("ALTER TABLE [Objects] DROP COLUMN [" + oldTrueName + "] ", _connection) { Transaction = transaction }.ExecuteNonQuery();

                        // The grid cell is updated too, so a later SaveChanges, which rewrites
                        // kind 0 rows from the grid, stores the new base name.
                        dataGridViewObject.CurrentRow.Cells["NameColumnBase"].Value = newTextBoxID;
                        //таблицы 
                        var cmdColumns = new OleDbCommand("UPDATE Columns Set NameColumnBase = ? WHERE [NameColumnBase] = ? AND [ObjectOrOperation] = 0", _connection);
                        cmdColumns.Parameters.AddWithValue("@NewNameColumnBase", newTextBoxID);
                        cmdColumns.Parameters.AddWithValue("@OldNameColumnBase", oldTrueName);
                        cmdColumns.Transaction = transaction;
                        cmdColumns.ExecuteNonQuery();

                        wasNotCancelled = true;
                        transaction.Commit();
                    }
                    catch (Exception exp)
                    {
                        try
                        {
                            transaction.Rollback();
                        }
                        catch (Exception exRollback)
                        {
                        }
                        Cursor = Cursors.Default;
                        // Message 450 reports the failed rename, and the box is disabled below
                        // either way.
                        MessageBox.Show(getCulture.getMessage(450), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // The box closes after every leave, so each further rename needs the confirmation
                // again.
                textBoxID.Enabled = false;
                labelID.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void textBoxID_Enter(object sender, EventArgs e)
        {
            try
            {
                // The name on entering is the old name the rename starts from. A disabled box
                // cannot take focus, so this captures the name only after the confirmation.
                if (textBoxID.Enabled)
                    oldTrueName = textBoxID.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void PropertyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Width and Height are saved on every close, after Ok or Cancel, outside any
                // transaction.
                var setValueOfParameters = "UPDATE Parameter SET ValueParameter = '" + Width +
                                        "' WHERE NameParameter = 'propertyWidth'";
                var dataCmdValueOfParameters = new OleDbCommand(setValueOfParameters, _connection);
                dataCmdValueOfParameters.ExecuteNonQuery();

                setValueOfParameters = "UPDATE Parameter SET ValueParameter = '" + Height +
                                        "' WHERE NameParameter = 'propertyHeight'";
                dataCmdValueOfParameters = new OleDbCommand(setValueOfParameters, _connection);
                dataCmdValueOfParameters.ExecuteNonQuery();

                // The connection is closed last; the form issues no further commands after this.
                connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void textBoxID2_Enter(object sender, EventArgs e)
        {
            try
            {
                if (textBoxID2.Enabled)
                    oldTrueName2 = textBoxID2.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void textBoxID2_Leave(object sender, EventArgs e)
        {
            try
            {
                string newTextBoxID = textBoxID2.Text;
                // The same rename as textBoxID_Leave, for the Operations table and kind 1 rows.
                if (textBoxID2.Enabled && oldTrueName2 != newTextBoxID)
                {
                    startTesting(null, 1);
                    testingValue(null, 1);
                    // The checks may have replaced the typed name in the box.
                    newTextBoxID = textBoxID2.Text;

                    OleDbTransaction transaction = _connection.BeginTransaction();
                    try
                    {
                        string format = "string";
                        // The operations tab shows stored Format values, so the stored number
                        // value decides the type here rather than the number label.
                        if (dataGridViewOperation.CurrentRow.Cells["Format"].Value.ToString() == "Число")
                            format = "double";
                        new OleDbCommand("ALTER TABLE [Operations] ADD [" + newTextBoxID + "] " + format, _connection) { Transaction = transaction }.ExecuteNonQuery();

                        //обновление таблицы операций
                        var cmd = new OleDbCommand("UPDATE [Operations] Set [" + newTextBoxID + "] = [" + oldTrueName2 + "]", _connection);
                        cmd.Transaction = transaction;
                        cmd.ExecuteNonQuery();
                        
                        new OleDbCommand("ALTER TABLE [Operations] DROP COLUMN [" + oldTrueName2 + "] ", _connection) { Transaction = transaction }.ExecuteNonQuery();

                        dataGridViewOperation.CurrentRow.Cells["NameColumnBase"].Value = newTextBoxID;
                        //таблицы 
                        var cmdColumns = new OleDbCommand("UPDATE Columns Set NameColumnBase = ? WHERE [NameColumnBase] = ? AND [ObjectOrOperation] = 1", _connection);
                        cmdColumns.Parameters.AddWithValue("@NewNameColumnBase", newTextBoxID);
                        cmdColumns.Parameters.AddWithValue("@OldNameColumnBase", oldTrueName2);
                        cmdColumns.Transaction = transaction;
                        cmdColumns.ExecuteNonQuery();

                        wasNotCancelled = true;
                        transaction.Commit();
                    }
                    catch (Exception exp)
                    {
                        try
                        {
                            transaction.Rollback();
                        }
                        catch (Exception exRollback)
                        {
                        }
                        Cursor = Cursors.Default;
                        MessageBox.Show(getCulture.getMessage(450), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                textBoxID2.Enabled = false;
                labelID2.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonEditID2_Click(object sender, EventArgs e)
        {
            try
            {
                // The same confirmation as buttonEditID_Click, for the operations base name.
                if (MessageBox.Show(getCulture.getMessage(451), getCulture.getMessage(1), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    textBoxID2.Enabled = true;
                    labelID2.Enabled = true;
                    Ok.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setTextBoxID2()
        {
            try
            {
                if (dataGridViewOperation.CurrentRow != null && dataGridViewOperation.CurrentRow.Index != dataGridViewOperation.Rows.Count - 1 && dataGridViewOperation.CurrentRow.Cells["NameColumnBase"].Value.ToString() != "")
                    textBoxID2.Text = dataGridViewOperation.CurrentRow.Cells["NameColumnBase"].Value.ToString();
                else if (dataGridViewOperation.CurrentRow != null && dataGridViewOperation.CurrentRow.Cells["NameColumnBase"].Value.ToString() == "")
                    textBoxID2.Text = dataGridViewOperation.CurrentRow.Cells["NameColumn"].Value.ToString();
                else
                    textBoxID2.Text = "";

                // On this tab only Comment is exempt from renaming, besides rows without a stored
                // base name.
                if (textBoxID2.Text == "" || textBoxID2.Text == "Comment" || dataGridViewOperation.CurrentRow.Cells["NameColumnBase"].Value.ToString() == "")
                {
                    buttonEditID2.Enabled = false;
                    textBoxID2.Enabled = false;
                }
                else
                {
                    buttonEditID2.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
