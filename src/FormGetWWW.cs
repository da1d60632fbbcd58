/*
 * Lists the pending requests from the main Delivery.accdb database, lets the user accept or refuse
 * each one, and on OK writes the accepted ones as operations with objects into the receiver's own
 * database. The constructor opens the main connection in setTable, binds the requests and copies
 * each one's operation columns into the table tempOperation. Selecting a request rebuilds the
 * Action grid from tempOperation and the read-only details, and on the Things tab it shows one
 * object at a time from GetWWWObjects. Value edits go back into tempOperation, which Ок_Click
 * reads inside one transaction on the main connection before passing that connection to the main
 * form and closing it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace PrivoRio
{
    /// <summary>
    /// Форма для просмотра, принятия и редактирования заявок WWW
    /// </summary>
    public partial class FormGetWWW : Form
    {
        /// <summary>
        /// Connection to the main database. setTable opens it once, and every query on this form
        /// uses it, including the outer transaction in Ок_Click, which closes it after passing it
        /// to the main form. If setTable fails to open it, the later queries fail as well.
        /// </summary>
        private OleDbConnection connectionParameters = new OleDbConnection();
        /// <summary>
        /// The caller's connection to the current user's own database. It is reused instead of
        /// opening a new one when a request's receiver sublogin equals _userName, and it is never
        /// closed here. setTable2 also reads object captions from it.
        /// </summary>
        private OleDbConnection _connection;
        /// <summary>
        /// Supplies localized captions for the error boxes and the Action grid headers by message
        /// number.
        /// </summary>
        private Culture getCulture = new Culture();
        /// <summary>
        /// Helper called with a connection, a table name, a WHERE suffix and a column name,
        /// returning one value or a list of values.
        /// </summary>
        private SelectFromBase getFromBase = new SelectFromBase();
        private MainForm _mainForm;
        /// <summary>
        /// Current user's sublogin. It is compared with each request's mySubLogin to decide whether
        /// _connection can be reused or the receiver's database must be opened.
        /// </summary>
        private string _userName = "";

        /// <summary>
        /// Starts true and is cleared as soon as Ок_Click begins its work, even if the commit later
        /// fails.
        /// </summary>
        public bool cancelWindow = true;

        /// <summary>
        /// Object count of the selected request, read from its CountThings cell by setTable2.
        /// Together with numberOut it decides which navigator buttons are enabled.
        /// </summary>
        private int maxNumberOut;
        /// <summary>
        /// One-based number of the object shown on the Things tab. It is reset to 1 whenever the
        /// selected request or the tab changes.
        /// </summary>
        private int numberOut = 1;
        /// <summary>
        /// Word placed between the current and the total object counts in the navigator label. It
        /// is replaced by the English word for en-US.
        /// </summary>
        private string from = "из";

        /// <summary>
        /// True while the constructor runs, so getColumnsWidth does not store widths produced by
        /// the first binding and layout.
        /// </summary>
        private bool startWin;

        public FormGetWWW(OleDbConnection connection, MainForm mainForm)
        {
            try
            {
                // Set before InitializeComponent, so the flag covers every grid event raised while
                // the form is being built.
                startWin = true;
                InitializeComponent();
                _userName = mainForm.userName;
                _connection = connection;
                _mainForm = mainForm;
                // The UI culture is compared as a string, so only exactly en-US switches these
                // captions. Any other culture keeps the text applied from the resources.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    from = "of";
                    tabPageObjectOutput.Text = "Things in";
                    tabPageOperation.Text = "Action";
                }
                // Dates are shown to the second. Both pickers, the contragent combo and the
                // probability box are disabled because they only display the selected request.
                dateTimePickerRegistration.Format = DateTimePickerFormat.Custom;
                dateTimePickerRegistration.CustomFormat = @"dd-MM-yyyy HH':'mm':'ss";
                dateTimePickerExecution.Format = DateTimePickerFormat.Custom;
                dateTimePickerExecution.CustomFormat = @"dd-MM-yyyy HH':'mm':'ss";
                dateTimePickerRegistration.Enabled = false;
                dateTimePickerExecution.Enabled = false;
                comboBoxContragent.Enabled = false;
                numericOperation.Enabled = false;
                // The Action tab is index 1, for which setTable2 returns at once. As a result, the
                // selection changes raised by binding in setTable load no objects while the form
                // is still being built.
                editTabControl.SelectedTab = tabPageOperation;
                // Mono rebuilds a bound grid's columns when its handle is created, so the handle comes first
                IntPtr handle = dataGridViewWWW.Handle, handle2 = operationMyDataGridView.Handle, handle3 = outputMyDataGridView.Handle;
                // Mono fills the designer's property column while the form is initialised, where Windows keeps its width
                if (Type.GetType("Mono.Runtime") != null) NameColumn.Width = 100;
                // Binding the request list raises SelectionChanged, which runs buildOperation and
                // switchProperties for the first row before tempOperation has been refilled below.
                setTable();
                // With no pending requests, Accept and Refuse stay disabled, the read-only
                // placeholder box is shown, the fact label and navigator are hidden, and both
                // pickers show the current time.
                if (dataGridViewWWW.Rows.Count == 0)
                {
                    buttonAcсept.Enabled = false;
                    buttonStop.Enabled = false;
                    textBoxEmpty.Visible = true;
                    labelFact.Visible = false;
                    myToolStripAfter.Visible = false;
                    outputMyDataGridView.Columns["NameColumn"].Visible = false;
                    dateTimePickerRegistration.Value = DateTime.Now;
                    dateTimePickerExecution.Value = DateTime.Now;
                }
                else
                {
                    buttonAcсept.Enabled = true;
                    buttonStop.Enabled = true;
                    textBoxEmpty.Visible = false;
                }
                // Must run after setTable, because it walks the bound request rows to refill
                // tempOperation.
                writeOperationRowsWWW();
                // With the handle first, Mono selects the first send while it is bound, before its action rows are written
                if (Type.GetType("Mono.Runtime") != null) buildOperation();
                StartPosition = FormStartPosition.CenterParent;
                // OK stays disabled until Accept or Refuse marks a row, so an untouched list
                // cannot be submitted.
                Ok.Enabled = false;
                // From here on getColumnsWidth is allowed to store column widths.
                startWin = false;
            }
            catch (Exception exp)
            {
                // A failure anywhere in construction is only reported; the form object still
                // exists and can be shown.
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setTable()
        {
            try
            {
                // |DataDirectory| is replaced by the application's data directory, so the main
                // database sits in its DataBase folder. The connection stays open after this
                // method returns.
                connectionParameters.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;" +
                    "Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
                connectionParameters.Open();
                // Only requests whose Status is -1 are listed. Ок_Click sets Status to 0 or 1, so
                // requests decided there do not appear the next time.
                string strSelect = "SELECT * FROM GetWWW WHERE [Status] = -1";
                OleDbCommand myCommand = new OleDbCommand(strSelect, connectionParameters);
                // The grid binds to this table, so the Status values set by Accept and Refuse stay
                // in it until Ок_Click reads them back row by row.
                DataTable dataTable = new DataTable("Get");
                OleDbDataAdapter myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(dataTable);
                dataGridViewWWW.DataSource = dataTable;
                // Hidden columns stay in the bound table, because ID, IDServer, Server, Status,
                // CountThings, the dates, probability, plan/fact and the comment are read from the
                // rows by other methods.
                dataGridViewWWW.Columns["ID"].Visible = false;
                dataGridViewWWW.Columns["Status"].Visible = false;
                dataGridViewWWW.Columns["PlanFact"].Visible = false;
                dataGridViewWWW.Columns["IDServer"].Visible = false;
                dataGridViewWWW.Columns["Probability"].Visible = false;
                dataGridViewWWW.Columns["ID_Operation"].Visible = false;
                dataGridViewWWW.Columns["Comment"].Visible = false;
                dataGridViewWWW.Columns["CountThings"].Visible = false;
                dataGridViewWWW.Columns["dateRegistration"].Visible = false;
                dataGridViewWWW.Columns["dateExecution"].Visible = false;
                dataGridViewWWW.Columns["Server"].Visible = false;
                // Only the three login columns get captions here. Any other visible column keeps
                // its field name as its header.
                string Column1 = "Получатель: сублогин";
                string Column3 = "Отправитель: логин";
                string Column4 = "Отправитель: сублогин";
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    Column1 = "Receiver: subLogin";
                    Column3 = "Sender: login";
                    Column4 = "Sender: subLogin";
                }
                dataGridViewWWW.Columns["mySubLogin"].HeaderText = Column1;
                dataGridViewWWW.Columns["FromLogin"].HeaderText = Column3;
                dataGridViewWWW.Columns["FromSubLogin"].HeaderText = Column4;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Marks the current request with Status 1 and a green row header; Ок_Click later turns it
        /// into an operation. With no current row the access throws, and the catch reports it.
        /// </summary>
        private void buttonAcept_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridViewWWW.CurrentRow.Cells["Status"].Value = 1;
                // Header visual styles must be off, or the header cell's BackColor is not painted.
                dataGridViewWWW.EnableHeadersVisualStyles = false;
                dataGridViewWWW.CurrentRow.HeaderCell.Style.BackColor = Color.Green;
                dataGridViewWWW.CurrentRow.HeaderCell.Style.SelectionBackColor = Color.Green;
                Ok.Enabled = true;
                // Re-evaluates the current row so the Action grid's value column becomes editable
                // now that the request is accepted.
                switchProperties();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Marks the current request with Status 0 and a tomato row header. On OK the request stays
        /// in GetWWW as refused and its object rows are deleted.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridViewWWW.CurrentRow.Cells["Status"].Value = 0;
                dataGridViewWWW.EnableHeadersVisualStyles = false;
                dataGridViewWWW.CurrentRow.HeaderCell.Style.BackColor = Color.Tomato;
                dataGridViewWWW.CurrentRow.HeaderCell.Style.SelectionBackColor = Color.Tomato;
                Ok.Enabled = true;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Status changes exist only in the bound table and are lost. Value edits already written
        /// to tempOperation are wiped when the next form clears that table.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Ок_Click(object sender, EventArgs e)
        {
            // The transaction is begun on the main connection, so setTable must already have
            // opened it.
            OleDbTransaction myTransaction = connectionParameters.BeginTransaction();
            try
            {
                bool refreshMainWindow = false;
                // Cleared before any work, so it stays false even when the transaction below
                // fails.
                cancelWindow = false;
                _mainForm.Cursor = Cursors.WaitCursor;
                try
                {
                    // Every row is visited. Rows still at Status -1 are not touched and remain
                    // pending.
                    for (int index = 0; index < dataGridViewWWW.Rows.Count; index++)
                    {
                        // In the main database a request is identified by IDServer together with
                        // Server, not by the local ID. The server goes in as a parameter, while
                        // the number is concatenated.
                        int id = Convert.ToInt32(dataGridViewWWW.Rows[index].Cells["IDServer"].Value);
                        string server = dataGridViewWWW.Rows[index].Cells["Server"].Value.ToString();
                        if (Convert.ToInt32(dataGridViewWWW.Rows[index].Cells["Status"].Value) == 0)
                        {
                            // Refusal: the request row keeps Status 0, and its objects are removed
                            // from GetWWWObjects in the same transaction.
                            string strUpdate = "UPDATE GetWWW SET [Status] = 0 WHERE IDServer = " + id + " AND Server = ?";
                            OleDbCommand commandUpdate = new OleDbCommand(strUpdate, connectionParameters);
                            commandUpdate.Parameters.AddWithValue("@Server", server);
                            commandUpdate.Transaction = myTransaction;
                            commandUpdate.ExecuteNonQuery();
                            {
                                string strRead = "Delete * From GetWWWObjects WHERE IDGet = " + id + " AND Server = ?";
                                OleDbCommand nn2 = new OleDbCommand(strRead, connectionParameters);
                                nn2.Parameters.AddWithValue("@Server", server);
                                nn2.Transaction = myTransaction;
                                nn2.ExecuteNonQuery();
                            }
                        }
                        else if (Convert.ToInt32(dataGridViewWWW.Rows[index].Cells["Status"].Value) == 1)
                        {
                            // Acceptance: Status becomes 1, then the request is copied into the
                            // receiver's database. An exception from that call reaches the catch
                            // below and rolls back the updates on this connection.
                            string strUpdate = "UPDATE GetWWW SET [Status] = 1 WHERE IDServer = " + id + " AND Server = ?";
                            OleDbCommand commandUpdate = new OleDbCommand(strUpdate, connectionParameters);
                            commandUpdate.Parameters.AddWithValue("@Server", server);
                            commandUpdate.Transaction = myTransaction;
                            commandUpdate.ExecuteNonQuery();
                            // The receiver side uses its own transaction, which commits inside
                            // that call. A rollback here therefore does not undo rows that earlier
                            // accepted requests already committed there.
                            writeNewOperationAndObjectWWW(id, server, myTransaction);
                            refreshMainWindow = true;
                        }
                    }
                    myTransaction.Commit();
                }
                catch (Exception)
                {
                    // A failing rollback is swallowed, so the original exception is the one
                    // rethrown and shown.
                    try
                    {
                        myTransaction.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                    throw;
                }
                // sendOrderWWW receives the connection while it is still open; the connection is
                // closed right after that call returns.
                _mainForm.sendOrderWWW(connectionParameters);
                connectionParameters.Close();
                if (refreshMainWindow)
                {
                    // The main form repositions its data only when at least one request was
                    // accepted.
                    _mainForm.positionDataAfterOperation();
                }
                _mainForm.Cursor = Cursors.Default;
                Close();
            }
            catch (Exception exp)
            {
                // The wait cursor set on the main form is reset on failure too, before the message
                // box appears.
                _mainForm.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewWWW_SelectionChanged(object sender, EventArgs e)
        {
            // Also raised by binding in setTable. Each selection rebuilds the Action grid and the
            // details, then reloads the Things tab from object 1.
            dataGridViewWWW.Select();
            buildOperation();
            switchProperties();
            numberOut = 1;
            // With no current row, id 0 and an empty server are passed, and setTable2 returns
            // without querying.
            int index = 0;
            string server = "";
            if (dataGridViewWWW.CurrentRow != null)
            {
                index = Convert.ToInt32(dataGridViewWWW.CurrentRow.Cells["IDServer"].Value);
                server = dataGridViewWWW.CurrentRow.Cells["Server"].Value.ToString();
            }
            setTable2(index, numberOut, server);
        }

        /// <summary>
        /// Copies one accepted request, given by IDServer and server, into the receiver's database:
        /// one Operations row built from tempOperation, then one Objects row per object in
        /// GetWWWObjects. Reads on the main connection run in the caller's transaction, while
        /// writes to the receiver run in a second transaction that commits here. Every exception is
        /// rethrown to Ок_Click.
        /// </summary>
        private void writeNewOperationAndObjectWWW(int index, string server, OleDbTransaction transaction)
        {
            try
            {
                // If several rows share IDServer and Server, the loop below keeps the values of
                // the last one read.
                OleDbCommand commandSelectData = new OleDbCommand("SELECT * FROM GetWWW WHERE IDServer = " +
                        index + " AND Server = ?", connectionParameters);
                commandSelectData.Parameters.AddWithValue("@Server", server);
                commandSelectData.Transaction = transaction;
                OleDbDataReader emailReader = commandSelectData.ExecuteReader();
                string mySubLogin = "";
                string fromLogin = "";
                string fromSubLogin = "";
                string dateRegistration = "";
                string dateExecution = "";
                string comment = "";
                string planFact = "";
                string probability = "";
                int countThings = 0;
                while (emailReader.Read())
                {
                    mySubLogin = emailReader["mySubLogin"].ToString();
                    fromLogin = emailReader["fromLogin"].ToString();
                    fromSubLogin = emailReader["fromSubLogin"].ToString();
                    // Dates are rewritten month first because they are placed inside # date
                    // literals in the INSERT below, which the provider reads as month-day-year.
                    dateRegistration = Convert.ToDateTime(emailReader["dateRegistration"]).ToString(@"MM-dd-yyyy HH':'mm':'ss");
                    dateExecution = Convert.ToDateTime(emailReader["dateExecution"]).ToString(@"MM-dd-yyyy HH':'mm':'ss");
                    comment = emailReader["comment"].ToString();
                    planFact = emailReader["PlanFact"].ToString();
                    probability = emailReader["Probability"].ToString();
                    countThings = 0;
                    if (emailReader["CountThings"] != null)
                    {
                        countThings = Convert.ToInt32(emailReader["CountThings"]);
                    }
                }
                emailReader.Close();
                // An empty receiver sublogin, including the case where no row matched, writes
                // nothing and returns normally. Ок_Click then still keeps Status 1 for that
                // request.
                if (mySubLogin == "")
                {
                    return;
                }
                OleDbConnection othConnectionParameters = new OleDbConnection();
                // If the receiver is the current user, the caller's connection is used. Otherwise
                // the receiver's own file UserBase\<sublogin>.accdb is opened.
                if (_userName == mySubLogin)
                {
                    othConnectionParameters = _connection;
                }
                else
                {
                    OleDbConnection myConnection = new OleDbConnection();
                    myConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" +
                                                    "|DataDirectory|\\DataBase\\UserBase\\" + mySubLogin +
                                                    ".accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
                    myConnection.Open();
                    othConnectionParameters = myConnection;
                }

                // The local ID is looked up because writeOperationRowsWWW keyed the tempOperation
                // rows by GetWWW.ID, not by IDServer.
                int id_GetWWW = getFromBase.getInt(connectionParameters, "GetWWW", " WHERE IDServer = " + index + " AND Server = '" + server.Replace("'", "''") + "'", "ID", transaction);
                OleDbTransaction myTransaction = othConnectionParameters.BeginTransaction();
                try
                {
                    // tempOperation is read on the main connection in the caller's transaction, so
                    // it includes values edited through CellEndEdit.
                    OleDbCommand commandOper = new OleDbCommand("SELECT * FROM tempOperation WHERE IDOperation = " + id_GetWWW, connectionParameters);
                    commandOper.Transaction = transaction;
                    OleDbDataReader myReader = commandOper.ExecuteReader();
                    string nameColumns = "";
                    string valueInsert = "";
                    List<string> valuesInsert = new List<string>();
                    int count = 0;
                    // Example: rows with TrueName A and B give nameColumns ", A, B, " and
                    // valueInsert ", ?, ?, ", which are trimmed to ", A, B" and ", ?, ?". With no
                    // rows both stay empty and only the five fixed columns are inserted.
                    while (myReader.Read())
                    {
                        count++;
                        if (count == 1)
                        {
                            nameColumns += ", " + myReader["TrueName"] + ", ";
                            valueInsert += ", ?, ";
                        }
                        else
                        {
                            nameColumns += myReader["TrueName"] + ", ";
                            valueInsert += "?, ";
                        }
                        valuesInsert.Add(myReader["ValueOperation"].ToString());
                    }
                    myReader.Close();
                    nameColumns = nameColumns.TrimEnd(' ', ',');
                    valueInsert = valueInsert.TrimEnd(' ', ',');
                    // OLE DB parameters bind by position: Probability, then FactPlan, then the
                    // action values in reader order. That order matches the names collected in
                    // nameColumns.
                    string strInsert = "INSERT INTO Operations (TypeOperation,  TimeRegistration, TimeExecution, Probability, FactPlan " +
                        nameColumns + ") values(11 , #" + dateRegistration + "#, #" + dateExecution + "#, ?, ? " + valueInsert + ")";
                    OleDbCommand commandInsert = new OleDbCommand(strInsert, othConnectionParameters);
                    // The probability text is parsed with the current culture; an empty or
                    // non-numeric value throws and abandons the whole OK.
                    commandInsert.Parameters.AddWithValue("@Probability", Convert.ToDouble(probability));
                    commandInsert.Parameters.AddWithValue("@FactPlan", planFact);
                    for (int p = 0; p < valuesInsert.Count; p++)
                    {
                        commandInsert.Parameters.AddWithValue("@p" + p, valuesInsert[p]);
                    }
                    commandInsert.Transaction = myTransaction;
                    commandInsert.ExecuteNonQuery();
                    // @@Identity returns the last autonumber generated on this connection, so it
                    // runs on the receiver connection in the same transaction, right after the
                    // insert. The command is created with the INSERT text but given the SELECT
                    // text, so only the SELECT runs.
                    string textCommand = @"Select @@Identity";
                    int ID_Max = 0;
                    using (OleDbCommand command = new OleDbCommand(strInsert, othConnectionParameters))
                    {
                        command.CommandText = textCommand;
                        command.Transaction = myTransaction;
                        ID_Max = Convert.ToInt32(command.ExecuteScalar());
                    }
                    // The new operation's id is stored on the request row in the main database,
                    // inside the caller's transaction.
                    string strUpdate = "UPDATE GetWWW SET ID_Operation = " + ID_Max + " WHERE IDServer = " + index + " AND Server = ?";
                    OleDbCommand commandUpdate = new OleDbCommand(strUpdate, connectionParameters);
                    commandUpdate.Parameters.AddWithValue("@Server", server);
                    commandUpdate.Transaction = transaction;
                    commandUpdate.ExecuteNonQuery();
                    // The receiver's object columns are read as two parallel lists of names and
                    // formats. A GetWWWObjects field is copied only when both its name and its
                    // format match one pair.
                    OleDbCommand commandColumns = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = 0", othConnectionParameters);
                    commandColumns.Transaction = myTransaction;
                    OleDbDataReader oleDbDataReader = commandColumns.ExecuteReader();
                    List<string> lis1 = new List<string>();
                    List<string> lis2 = new List<string>();
                    while (oleDbDataReader.Read())
                    {
                        lis1.Add(oleDbDataReader["NameColumnBase"].ToString());
                        lis2.Add(oleDbDataReader["Format"].ToString());
                    }
                    oleDbDataReader.Close();
                    // GetWWWObjects numbers a request's objects from 1 to CountThings. A count of
                    // zero inserts no object rows.
                    for (int numberObject = 0; numberObject < countThings; numberObject++)
                    {
                        OleDbCommand commandSelectObject = new OleDbCommand("SELECT * FROM GetWWWObjects WHERE IDGet = " +
                            index + " AND NumberObject = " + (numberObject + 1) + " AND Server = ?", connectionParameters);
                        commandSelectObject.Parameters.AddWithValue("@Server", server);
                        commandSelectObject.Transaction = transaction;
                        OleDbDataReader objectsReader = commandSelectObject.ExecuteReader();
                        string addNameField = "";
                        string addValueField = "";
                        List<object> fieldValues = new List<object>();
                        while (objectsReader.Read())
                        {
                            string nameField = objectsReader["NameField"].ToString();
                            string valueField = objectsReader["ValueField"].ToString();
                            string format = objectsReader["Format"].ToString();
                            bool fieldMatched = false;
                            string format1 = "";
                            for (int e = 0; e < lis1.Count; e++)
                            {
                                if (nameField == lis1[e] && format == lis2[e])
                                {
                                    format1 = lis2[e];
                                    fieldMatched = true;
                                    break;
                                }
                            }
                            if (fieldMatched)
                            {
                                addNameField += nameField + ", ";
                                // "Число" values are parsed with the invariant culture, so "2.5"
                                // means two and a half under any UI culture. "Текст" values are
                                // passed as strings.
                                if (format1 == "Число")
                                {
                                    addValueField += "?, ";
                                    fieldValues.Add(Convert.ToDouble(valueField, CultureInfo.InvariantCulture));
                                }
                                else if (format1 == "Текст")
                                {
                                    addValueField += "?, ";
                                    fieldValues.Add(valueField);
                                }
                            }
                        }
                        objectsReader.Close();
                        // Example: matched Weight ("Число", "2.5") and Color ("Текст", "red") with
                        // ID_Max 42 give columns TypeObject, Plus, Weight, Color, FactPlan and
                        // values 0, 42, ?, ?, ?. The parameters are 2.5, "red" and the plan/fact
                        // value.
                        string stringInsertObject = "INSERT INTO Objects (TypeObject,  Plus, " + addNameField + " FactPlan) values(0 , " + ID_Max + ", " +
                                                    addValueField + " ?)";
                        OleDbCommand commandInsertObject = new OleDbCommand(stringInsertObject, othConnectionParameters);
                        for (int p = 0; p < fieldValues.Count; p++)
                        {
                            commandInsertObject.Parameters.AddWithValue("@p" + p, fieldValues[p]);
                        }
                        commandInsertObject.Parameters.AddWithValue("@FactPlan", planFact);
                        commandInsertObject.Transaction = myTransaction;
                        commandInsertObject.ExecuteNonQuery();
                    }
                    // The receiver side commits here, before the caller commits the main side.
                    myTransaction.Commit();
                }
                catch (Exception)
                {
                    // A failing rollback is swallowed so the original exception is the one
                    // rethrown.
                    try
                    {
                        myTransaction.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                    throw;
                }
            }
            catch (Exception)
            {
                // Ок_Click rolls back and shows the error.
                throw;
            }
        }

        private void FormGetWWW_Load(object sender, EventArgs e)
        {
            try
            {
                // Restores the size saved by FormGetWWW_SizeChanged.
                Size = new Size(Properties.Settings.Default.WidthWWW, Properties.Settings.Default.HeightWWW);
                // Centres on the primary screen using that size. Example: a screen 1920 wide and a
                // form 800 wide give X = (1920 - 800) / 2 = 560.
                Location = new Point((Screen.PrimaryScreen.Bounds.Width - Width) / 2, (Screen.PrimaryScreen.Bounds.Height - Height) / 2);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FormGetWWW_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Every size change, including the one made in Load, writes the size to the user
                // settings and saves them, so the next form opens at the last size.
                Properties.Settings.Default.WidthWWW = Width;
                Properties.Settings.Default.HeightWWW = Height;
                Properties.Settings.Default.Save();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The menu items only click the matching button, so the status change is coded once.
        /// </summary>
        private void agreeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                buttonAcсept.PerformClick();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void refuseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                buttonStop.PerformClick();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the width of each visible, named request column in ColumnsGetWWW, matched by
        /// column name, with the width sent as text. It does nothing while startWin is true.
        /// </summary>
        private void getColumnsWidth()
        {
            try
            {
                if (!startWin)
                {
                    for (int index = 0; index < dataGridViewWWW.Columns.Count; index++)
                    {
                        if (dataGridViewWWW.Columns[index].Visible)
                        {
                            string name = dataGridViewWWW.Columns[index].Name;
                            int width = dataGridViewWWW.Columns[index].Width;
                            if (name != "")
                            {
                                string strUpdate = "UPDATE ColumnsGetWWW SET WidthColumn = ? WHERE NameColumn = ?";
                                OleDbCommand commandUpdate = new OleDbCommand(strUpdate, connectionParameters);
                                commandUpdate.Parameters.AddWithValue("@WidthColumn", width.ToString());
                                commandUpdate.Parameters.AddWithValue("@NameColumn", name);
                                commandUpdate.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception expp)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(expp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies the widths stored in ColumnsGetWWW to the visible request columns whose name
        /// matches, leaving Comment out. Errors only reset the cursor.
        /// </summary>
        private void setColumnsWidth()
        {
            try
            {
                string strSelect1 = "SELECT * FROM ColumnsGetWWW";
                OleDbCommand myCommand1 = new OleDbCommand(strSelect1, connectionParameters);
                DataTable dataTable1 = new DataTable("ColumnsGetWWW");
                OleDbDataAdapter myAdapter1 = new OleDbDataAdapter(myCommand1);
                myAdapter1.Fill(dataTable1);
                for (int index = 0; index < dataGridViewWWW.Columns.Count; index++)
                {
                    if (dataGridViewWWW.Columns[index].Visible)
                    {
                        for (int i = 0; i < dataTable1.Rows.Count; i++)
                        {
                            if (dataGridViewWWW.Columns[index].Name == dataTable1.Rows[i].Field<string>("NameColumn")
                                && dataGridViewWWW.Columns[index].Name != "Comment")
                            {
                                // The width is read as an object and converted, so it works
                                // whether the stored value is text, as getColumnsWidth writes it,
                                // or a number.
                                int j = Convert.ToInt32(dataTable1.Rows[i].Field<object>("WidthColumn"));
                                dataGridViewWWW.Columns[index].Width = j;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                Cursor = Cursors.Default;
            }
        }

        private void dataGridViewWWW_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }



        /// <summary>
        /// Loads the current request's tempOperation rows, ordered by indexOperation, into the
        /// Action grid. Columns are addressed by position 0 to 10, so this depends on
        /// tempOperation's column order.
        /// </summary>
        private void buildOperation()
        {
            try
            {
                operationMyDataGridView.Select();
                if (dataGridViewWWW.CurrentRow == null)
                {
                    return;
                }
                // The local GetWWW.ID is used here, which matches the IDOperation written by
                // writeOperationRowsWWW.
                int index = Convert.ToInt32(dataGridViewWWW.CurrentRow.Cells["ID"].Value);
                string sql = "select * from tempOperation WHERE IDOperation = " + index + " ORDER BY indexOperation";
                OleDbCommand cmd = new OleDbCommand(sql, connectionParameters);
                DataTable dataTable = new DataTable("tempOperation");
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(cmd);
                dataAdapter.Fill(dataTable);
                // In SelectionChanged, switchProperties runs after this method and sets
                // ValueOperation's editability on the freshly bound grid.
                operationMyDataGridView.DataSource = dataTable;
                operationMyDataGridView.Columns[0].Visible = false;
                operationMyDataGridView.Columns[1].HeaderText = getCulture.getMessage(185);
                operationMyDataGridView.Columns[1].DefaultCellStyle.ForeColor = Color.Gray;
                operationMyDataGridView.Columns[1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                operationMyDataGridView.Columns[1].ReadOnly = true;
                operationMyDataGridView.Columns[2].HeaderText = getCulture.getMessage(186);
                operationMyDataGridView.Columns[3].Visible = false;
                operationMyDataGridView.Columns[4].Visible = false;
                operationMyDataGridView.Columns[5].Visible = false;
                operationMyDataGridView.Columns[6].Visible = false;
                operationMyDataGridView.Columns[7].Visible = false;
                operationMyDataGridView.Columns[8].Visible = false;
                operationMyDataGridView.Columns[9].Visible = false;
                operationMyDataGridView.Columns[10].Visible = false;
                // Mono gives a Fill column its width when the mode is set, so it is set once the others are hidden
                operationMyDataGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                operationMyDataGridView.Columns["NameOperation"].ReadOnly = true;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Layout is suspended for the whole drag and resumed once in OnResizeEnd.
        /// </summary>
        protected override void OnResizeBegin(EventArgs e)
        {
            try
            {
                SuspendLayout();
                base.OnResizeBegin(e);
            }
            catch (Exception exp)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        protected override void OnResizeEnd(EventArgs e)
        {
            try
            {
                // Pairs with the SuspendLayout in OnResizeBegin, so the controls are laid out once
                // with the final size.
                ResumeLayout();
                base.OnResizeEnd(e);
            }
            catch (Exception exp)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void switchProperties()
        {
            try
            {
                // Only an accepted request (Status 1) has editable action values. Pending or
                // refused ones show them grey and read-only.
                if (dataGridViewWWW.CurrentRow != null && Convert.ToInt32(dataGridViewWWW.CurrentRow.Cells["Status"].Value) == 1)
                {
                    operationMyDataGridView.Columns["ValueOperation"].ReadOnly = false;
                    operationMyDataGridView.Columns["ValueOperation"].DefaultCellStyle.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    operationMyDataGridView.Columns["ValueOperation"].ReadOnly = true;
                    operationMyDataGridView.Columns["ValueOperation"].DefaultCellStyle.ForeColor = Color.Gray;
                }
                if (dataGridViewWWW.CurrentRow != null)
                {
                    // The pickers, probability and labels below are filled from hidden cells of
                    // the current request row.
                    dateTimePickerRegistration.Value = Convert.ToDateTime(dataGridViewWWW.CurrentRow.Cells["dateRegistration"].Value);
                    dateTimePickerExecution.Value = Convert.ToDateTime(dataGridViewWWW.CurrentRow.Cells["dateExecution"].Value);
                    // Assigning Value throws if Probability is outside the control's range. The
                    // catch reports it, and the plan/fact label and contragent combo are then not
                    // updated.
                    numericOperation.Value = Convert.ToInt32(dataGridViewWWW.CurrentRow.Cells["Probability"].Value);
                    // PlanFact 0 shows fact; any other value shows plan.
                    int planFact = Convert.ToInt32(dataGridViewWWW.CurrentRow.Cells["PlanFact"].Value);
                    // Факт или план
                    if (planFact == 0)
                    {
                        labelFact.Text = "Факт";
                        if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                        {
                            labelFact.Text = "Fact";
                        }
                    }
                    else
                    {
                        labelFact.Text = "План";
                        if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                        {
                            labelFact.Text = "Plan";
                        }
                    }
                    // Example: FromLogin "north" and FromSubLogin "desk" give "north.desk", which
                    // becomes the combo's only item.
                    string countergentSublogin = dataGridViewWWW.CurrentRow.Cells["FromLogin"].Value + "." + dataGridViewWWW.CurrentRow.Cells["FromSubLogin"].Value;
                    comboBoxContragent.Items.Clear();
                    comboBoxContragent.Items.Add(countergentSublogin);
                    comboBoxContragent.SelectedIndex = 0;
                }
            }
            catch (Exception exp)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void writeOperationRowsWWW()
        {
            try
            {
                // Clears every row in tempOperation, so the table holds only the requests of this
                // list.
                string strDelete = "Delete * FROM tempOperation";
                OleDbCommand commandDelete = new OleDbCommand(strDelete, connectionParameters);
                commandDelete.ExecuteNonQuery();
                for (int index = 0; index < dataGridViewWWW.Rows.Count; index++)
                {
                    // The per-request catch reports the error and lets the loop continue.
                    try
                    {
                    string mySubLogin = dataGridViewWWW.Rows[index].Cells["mySubLogin"].Value.ToString();
                    OleDbConnection closeSubLogin = new OleDbConnection();
                    // Same reuse rule as in writeNewOperationAndObjectWWW: the caller's connection
                    // for the current user, otherwise the receiver's own file.
                    if (_userName == mySubLogin)
                    {
                        closeSubLogin = _connection;
                    }
                    else
                    {
                        OleDbConnection myConnection = new OleDbConnection();
                        myConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" +
                                                        "|DataDirectory|\\DataBase\\UserBase\\" + mySubLogin +
                                                        ".accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
                        myConnection.Open();
                        closeSubLogin = myConnection;
                    }
                    // The three lists are queried with the same WHERE and ORDER BY, so index i in
                    // each refers to the same Columns row: base name, caption and tree number.
                    List<string> fromBaseList = getFromBase.getListString(closeSubLogin, "Columns", " WHERE ObjectOrOperation = 1 ORDER " +
                                                                                                            "BY NumberColumnTree", "NameColumnBase");
                    List<string> fromPageList = getFromBase.getListString(closeSubLogin, "Columns", " WHERE ObjectOrOperation = 1 ORDER " +
                                                                                                            "BY NumberColumnTree", "NameColumn");
                    List<string> fromTreeList = getFromBase.getListString(closeSubLogin, "Columns", " WHERE ObjectOrOperation = 1 ORDER " +
                                                                                                            "BY NumberColumnTree", "NumberColumnTree");
                    // The local ID becomes IDOperation, which buildOperation and CellEndEdit use
                    // to find these rows.
                    int id = Convert.ToInt32(dataGridViewWWW.Rows[index].Cells["ID"].Value);
                    string comment = dataGridViewWWW.Rows[index].Cells["Comment"].Value.ToString();
                    for (int i = 0; i < fromBaseList.Count; i++)
                    {
                        string strInsert = "";
                        // Example: a request in grid row 0 with ID 7 and columns (Sum, tree 1) and
                        // (Comment, tree 2) gives two rows with NumberOperation 1, indexOperation
                        // 1 and 2, and IDOperation 7. Only the Comment row gets a ValueOperation,
                        // the request's comment.
                        if (fromBaseList[i] != "Comment")
                        {
                            strInsert = "INSERT INTO tempOperation (NameOperation, NumberOperation, indexOperation, IDOperation, TrueName) VALUES (?, " +
                                        (index + 1) + ", " + fromTreeList[i] + ", " + id + ", ?)";
                        }
                        else if (fromBaseList[i] == "Comment")
                        {
                            strInsert = "INSERT INTO tempOperation (NameOperation, NumberOperation, indexOperation, IDOperation, TrueName, ValueOperation) VALUES (?, " +
                                        (index + 1) + ", " + fromTreeList[i] + ", " + id + ", ?, ?)";
                        }
                        OleDbCommand commandInsert = new OleDbCommand(strInsert, connectionParameters);
                        commandInsert.Parameters.AddWithValue("@NameOperation", fromPageList[i] ?? "");
                        commandInsert.Parameters.AddWithValue("@TrueName", fromBaseList[i] ?? "");
                        if (fromBaseList[i] == "Comment")
                        {
                            commandInsert.Parameters.AddWithValue("@ValueOperation", comment);
                        }
                        commandInsert.ExecuteNonQuery();
                    }
                    // Only a connection opened here is closed; _connection belongs to the caller.
                    if (_userName != mySubLogin)
                    {
                        closeSubLogin.Close();
                    }
                    }
                    catch (Exception exp)
                    {
                        // A request that fails leaves the later ones their rows.
                        _mainForm.Cursor = Cursors.Default;
                        MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception exp)
            {
                _mainForm.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void operationMyDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Writes the edited value into tempOperation, keyed by the current request's local
                // ID and TrueName. The edit therefore survives when buildOperation reloads after
                // another selection, and Ок_Click reads it.
                string valueOperation = operationMyDataGridView.CurrentRow.Cells["ValueOperation"].Value.ToString();
                string trueName = operationMyDataGridView.CurrentRow.Cells["TrueName"].Value.ToString();
                int IDOperation = Convert.ToInt32(dataGridViewWWW.CurrentRow.Cells["ID"].Value);
                string strUpdate = "UPDATE tempOperation SET ValueOperation = ? WHERE IDOperation = " + IDOperation + " AND TrueName = ?";
                OleDbCommand commandUpdate = new OleDbCommand(strUpdate, connectionParameters);
                commandUpdate.Parameters.AddWithValue("@ValueOperation", valueOperation);
                commandUpdate.Parameters.AddWithValue("@TrueName", trueName);
                commandUpdate.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                _mainForm.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setTable2(int index, int number, string server)
        {
            // Index 1 is the Action tab. Objects load only while the Things tab is shown, and
            // editTabControl_SelectedIndexChanged reloads them on return.
            if (editTabControl.SelectedIndex == 1 || dataGridViewWWW.CurrentRow == null)
            {
                return;
            }
            try
            {
                // index here is IDServer, not the local ID, and number is the one-based object
                // number.
                string strSelect = "SELECT * FROM GetWWWObjects WHERE [IDGet] = " + index + " AND NumberObject = " + number + " AND Server = ?";
                OleDbCommand myCommand = new OleDbCommand(strSelect, connectionParameters);
                myCommand.Parameters.AddWithValue("@Server", server ?? "");
                DataTable dataTable = new DataTable("Get");
                OleDbDataAdapter myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(dataTable);
                // The designer's unbound NameColumn stays in the grid next to the bound columns
                // and is filled in the loop below.
                outputMyDataGridView.DataSource = dataTable;
                outputMyDataGridView.Columns["ID"].Visible = false;
                outputMyDataGridView.Columns["IDGet"].Visible = false;
                outputMyDataGridView.Columns["Format"].Visible = false;
                outputMyDataGridView.Columns["NumberObject"].Visible = false;
                outputMyDataGridView.Columns["NameField"].Visible = false;
                outputMyDataGridView.Columns["Server"].Visible = false;
                // Mono sizes the Fill columns at layout only, not when the others are hidden
                if (Type.GetType("Mono.Runtime") != null) outputMyDataGridView.PerformLayout();
                outputMyDataGridView.Columns["NameColumn"].DisplayIndex = 0;
                outputMyDataGridView.Columns["ValueField"].DisplayIndex = 1;
                outputMyDataGridView.Columns["ValueField"].HeaderText = "Значение";
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    outputMyDataGridView.Columns["NameColumn"].HeaderText = "Property";
                    outputMyDataGridView.Columns["ValueField"].HeaderText = "Value";
                }
                // Each caption is looked up by NameField in the current user's Columns table
                // through _connection, and written into NameColumn.
                for (int i = 0; i < outputMyDataGridView.Rows.Count; i++)
                {
                    string numberColumnList1 = getFromBase.getString(_connection, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumnBase = '" +
                                                                                          Convert.ToString(outputMyDataGridView.Rows[i].Cells["NameField"].Value).Replace("'", "''") + "'", "NameColumn");
                    outputMyDataGridView.Rows[i].Cells["NameColumn"].Value = numberColumnList1;
                }
                // Example: CountThings 3 with numberOut 2 shows "of 3" under en-US and puts "2" in
                // the text box.
                maxNumberOut = Convert.ToInt32(dataGridViewWWW.CurrentRow.Cells["CountThings"].Value);
                outputMyToolStripLabel.Text = from + " " + maxNumberOut;
                outputMyToolStripTextBox.Text = numberOut.ToString();
                navigators();
            }
            catch (Exception exp)
            {
                _mainForm.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void editTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                dataGridViewWWW.Select();
                // Switching to the Action tab loads nothing here, because that grid is rebuilt on
                // each selection change.
                if (editTabControl.SelectedIndex == 0)
                {
                    // Returning to the Things tab starts again at object 1, since setTable2
                    // skipped loading while the Action tab was shown.
                    numberOut = 1;
                    int index = 0;
                    string server = "";
                    if (dataGridViewWWW.CurrentRow != null)
                    {
                        index = Convert.ToInt32(dataGridViewWWW.CurrentRow.Cells["IDServer"].Value);
                        server = dataGridViewWWW.CurrentRow.Cells["Server"].Value.ToString();
                    }
                    setTable2(index, numberOut, server);
                }
            }
            catch (Exception exp)
            {
                _mainForm.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region работа с навигатором на постоянную рассылку — то есть просмотром объекта

        private void outputMyToolStripButtonToBegin_Click(object sender, EventArgs e)
        {
            try
            {
                // Always shows object 1 of the current request.
                numberOut = 1;
                int index = 0;
                string server = "";
                if (dataGridViewWWW.CurrentRow != null)
                {
                    index = Convert.ToInt32(dataGridViewWWW.CurrentRow.Cells["IDServer"].Value);
                    server = dataGridViewWWW.CurrentRow.Cells["Server"].Value.ToString();
                }
                setTable2(index, numberOut, server);
                navigators();
            }
            catch (Exception exp)
            {
                _mainForm.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void outputMyToolStripButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // No bound is checked here. navigators disables Back at object 1, so the buttons
                // cannot take numberOut below 1.
                numberOut--;
                int index = 0;
                string server = "";
                if (dataGridViewWWW.CurrentRow != null)
                {
                    index = Convert.ToInt32(dataGridViewWWW.CurrentRow.Cells["IDServer"].Value);
                    server = dataGridViewWWW.CurrentRow.Cells["Server"].Value.ToString();
                }
                setTable2(index, numberOut, server);
                navigators();
            }
            catch (Exception exp)
            {
                _mainForm.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void outputMyToolStripButtonForward_Click(object sender, EventArgs e)
        {
            try
            {
                // navigators disables Forward at the last object, so the buttons cannot take
                // numberOut past maxNumberOut.
                numberOut++;
                int index = 0;
                string server = "";
                if (dataGridViewWWW.CurrentRow != null)
                {
                    index = Convert.ToInt32(dataGridViewWWW.CurrentRow.Cells["IDServer"].Value);
                    server = dataGridViewWWW.CurrentRow.Cells["Server"].Value.ToString();
                }
                setTable2(index, numberOut, server);
                navigators();
            }
            catch (Exception exp)
            {
                _mainForm.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void outputMyToolStripButtonToEnd_Click(object sender, EventArgs e)
        {
            try
            {
                // Jumps to the last object, using the count setTable2 read from CountThings.
                numberOut = maxNumberOut;
                int index = 0;
                string server = "";
                if (dataGridViewWWW.CurrentRow != null)
                {
                    index = Convert.ToInt32(dataGridViewWWW.CurrentRow.Cells["IDServer"].Value);
                    server = dataGridViewWWW.CurrentRow.Cells["Server"].Value.ToString();
                }
                setTable2(index, numberOut, server);
                navigators();
            }
            catch (Exception exp)
            {
                _mainForm.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void navigators()
        {
            try
            {
                // Disables all four buttons first, then enables them by position. Example: with 3
                // objects, object 1 enables Forward and End, object 3 enables Begin and Back, and
                // object 2 enables all four. A count of 0 or 1 leaves all four disabled.
                outputMyToolStripButtonToBegin.Enabled = false;
                outputMyToolStripButtonBack.Enabled = false;
                outputMyToolStripButtonForward.Enabled = false;
                outputMyToolStripButtonToEnd.Enabled = false;
                if (maxNumberOut > 1)
                {
                    if (numberOut == 1)
                    {
                        outputMyToolStripButtonForward.Enabled = true;
                        outputMyToolStripButtonToEnd.Enabled = true;
                    }
                    else if (numberOut == maxNumberOut)
                    {
                        outputMyToolStripButtonToBegin.Enabled = true;
                        outputMyToolStripButtonBack.Enabled = true;
                    }
                    else
                    {
                        outputMyToolStripButtonToBegin.Enabled = true;
                        outputMyToolStripButtonBack.Enabled = true;
                        outputMyToolStripButtonForward.Enabled = true;
                        outputMyToolStripButtonToEnd.Enabled = true;
                    }
                }
            }
            catch (Exception exp)
            {
                _mainForm.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
