/*
 * Shows the login profiles listed in the Login table of LoginBase.accdb in a one-column grid,
 * where each profile has its own database file, DataBase/UserBase/<name>.accdb. Editing the grid
 * creates, renames or deletes a profile: CellBeginEdit and UserDeletingRow store the old name in
 * value0, CellEndEdit trims and checks the name through startTesting, and then AddChanges,
 * SaveChanges or DeleteChanges change the file and the rows in LoginBase and Delivery. A login
 * request (Go button, Enter, F10 or double click) runs startTesting and then startOk, which opens
 * the public `connection` to the chosen profile, clears `exit` and closes the form. If the form
 * closes while `exit` is still true, the process ends. The form also zips the DataBase folder to
 * an archive and restores it, sets a picture for each profile, and stores the UI language in
 * tempComment.accdb. The bool fields start, NewRow, mistake, noneUser and firstGo carry state from
 * one handler to the next.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using System.Globalization;


namespace PrivoRio
{
    public partial class UserGo : Form
    {
        /// <summary>
        /// Connection to LoginBase.accdb. setLogin closes and reopens it, startOk and the archive
        /// methods close it, and it holds the transactions of AddChanges and DeleteChanges.
        /// </summary>
        OleDbConnection connectionLogin = new OleDbConnection();
        /// <summary>
        /// Set only by startOk, which opens it on the selected profile's own database and leaves it
        /// open when the form closes. placeInArchive closes it if it was set.
        /// </summary>
        public OleDbConnection connection;
        /// <summary>
        /// Connection to Delivery.accdb, opened by the constructor. SaveChanges uses it to write a
        /// renamed profile into DeliveryTable, GetWWW and SendWWW.
        /// </summary>
        OleDbConnection connectionDelivery = new OleDbConnection();
        /// <summary>
        /// Connection to tempComment.accdb. The constructor reads CurrentLanguage through it, and
        /// the archive methods close and reopen it. The language handler opens its own local
        /// connection to the same file and does not use this field.
        /// </summary>
        OleDbConnection connectionParole2 = new OleDbConnection();
        SelectFromBase getFromBase = new SelectFromBase();
        /// <summary>
        /// getMessage(n) supplies the text of every message box shown here. Number 1 is used as the
        /// caption of each of them.
        /// </summary>
        Culture getCulture = new Culture();
       

        /// <summary>
        /// Set by startOk from the current cell just before it opens `connection`. It is not
        /// trimmed, so it names the same file that was opened.
        /// </summary>
        public string userName;       

        /// <summary>
        /// Name of the row before an edit or a delete. CellBeginEdit and UserDeletingRow set it,
        /// and CellEndEdit clears it to "". SaveChanges treats it as the old name, and
        /// DeleteChanges treats it as the name to remove.
        /// </summary>
        string value0 = "";

        /// <summary>
        /// The command, table and adapter behind the grid. setLogin rebuilds all three, and so do
        /// the catch in DeleteChanges and getAndControlUserFiles. SaveChanges, AddChanges and
        /// getAndControlUserFiles also declare a local cmdLogin that hides this field inside them.
        /// </summary>
        private OleDbCommand cmdLogin;
        /// <summary>
        /// The table the grid is bound to. Changing a cell in the grid writes into a row of this
        /// table, not into the database. The Mono handler adds its empty row to whichever table
        /// this field holds at that moment.
        /// </summary>
        private DataTable tbLogin;
        private OleDbDataAdapter adapterLogin;

        /// <summary>
        /// Set to true at the end of each check that startTesting runs. buttonGoInBase reads it
        /// once and clears it. While it is true, the Go, Change and Delete commands stay enabled
        /// even on the last row.
        /// </summary>
        bool mistake;
        /// <summary>
        /// Marks the edit that is ending as a new profile, so CellEndEdit calls AddChanges instead
        /// of SaveChanges. It is set by UserAddedRow or by the Mono last-row path, and cleared
        /// after each CellEndEdit.
        /// </summary>
        bool NewRow;
        /// <summary>
        /// A login has been requested. In CellEndEdit it skips the separate startTesting call and
        /// makes startOk follow the save. It is set by the Go click, a key on the Go button and
        /// F10. Nothing here sets it back to false.
        /// </summary>
        bool start;
        public MainForm _mainForm;
        public string _OldUserName = "";
        /// <summary>
        /// goToCurrentName runs only while this is true and then sets it to false, so the old name
        /// is preselected once. startOk sets it back to true.
        /// </summary>
        bool firstGo = true;
        /// <summary>
        /// While true, closing the form ends the process through UserGo_FormClosed. startOk and
        /// GoInBase_Click clear it before a login closes the form.
        /// </summary>
        public bool exit = true;

        /// <summary>
        /// Set to true by the else branch of startTesting, which a null current row leads to.
        /// startOk then returns without opening any profile.
        /// </summary>
        private bool noneUser = false;
      
        /// <summary>
        /// Each step uses the results of the steps before it. InitializeComponent creates the
        /// controls. The Mono handler is attached before setLogin does the first bind. setLogin
        /// fills tbLogin and opens connectionLogin, which getAndControlUserFiles needs. The
        /// language is set before setLoginLabel branches on the combo index. Any exception shows an
        /// error and ends the process.
        /// </summary>
        public UserGo(string OldUserName, MainForm mainForm, bool outArchive)
        {
            try
            {
                InitializeComponent();

                _OldUserName = OldUserName;

                _mainForm = mainForm;

                // Row headers keep a fixed width, so the user cannot drag them to another size.
                dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

                // Mono's grid doubles or drops the new row of a bound table, and deletes rows
                // without UserDeletingRow and UserDeletedRow. There each table the grid is given
                // ends in an empty row of its own, which stands for the new row, and the Delete
                // key is handled in PreviewKeyDown.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    dataGridView.AllowUserToAddRows = false;
                    dataGridView.AllowUserToDeleteRows = false;
                    // Rows.Add fills the columns in order, so the first column of the table gets
                    // null and the second gets "". This runs on every rebind: setLogin, the reload
                    // in DeleteChanges and getAndControlUserFiles.
                    dataGridView.DataSourceChanged += (sender, e) => tbLogin.Rows.Add(null, "");
                }

                // Binds the grid to the current Login table. getAndControlUserFiles compares the
                // profile files with this table, so it must run after this call.
                setLogin();

                // Stays open while the form is shown. It is closed only by a successful login or
                // around archive work.
                connectionDelivery.ConnectionString = String.Format(
                       @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\Delivery.accdb;" +
                        "Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER");
                connectionDelivery.Open();

                // Offers to register .accdb files in DataBase/UserBase that have no row in Login.
                // It can rebind the grid before the current name is selected.
                getAndControlUserFiles();

                connectionParole2.ConnectionString = String.Format(
                      @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\tempComment.accdb;" +
                       "Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER");
                connectionParole2.Open();

                // The stored index is 0 or 1. An empty value counts as 0. A value that is not a
                // number makes Convert.ToInt32 throw, which ends in the constructor's catch and
                // exit.
                string lang = getFromBase.getString(connectionParole2, "myParameters", null, "CurrentLanguage", null);
                if (lang == "")
                {
                    lang = "0";
                }
                var currentLanguage = Convert.ToInt32(lang);

                // Any other number leaves both the thread culture and the combo unset.
                // SelectedIndex then stays -1, and setLoginLabel writes nothing for that index.
                if (currentLanguage == 0)
                {
                    // Sets the UI culture of the thread, which can change the language of
                    // resources loaded afterwards. Setting the index here does not raise
                    // SelectionChangeCommitted, so the value is not written back to the database.
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("ru-RU");
                    comboBoxLanguage.SelectedIndex = 0;
                }
                else if (currentLanguage == 1)
                {
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("en");
                    comboBoxLanguage.SelectedIndex = 1;
                }

                // When the caller passes false, the Restore button and the language choice are
                // turned off. Archiving stays available.
                if (!outArchive)
                {
                    buttonOutArchive.Enabled = false;
                    comboBoxLanguage.Enabled = false;
                }

                // Selects the caller's previous profile, if the grid has it, and gives the grid
                // focus.
                goToCurrentName();

                setLoginLabel();

                // A grid with fewer than two rows holds only the new or placeholder row, so there
                // is no profile to log into yet.
                if (dataGridView.Rows.Count < 2)
                {
                    GoInBase.Enabled = false;
                }
            }
            catch (Exception)
            {
                // Any setup failure ends the application after this message. An error raised
                // during exit is ignored.
                MessageBox.Show(getCulture.getMessage(290), getCulture.getMessage(1),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    ExitApplication();
                }
                catch (Exception)
                { }
            }          
        }
        /// <summary>
        /// Rebuilds the connection to LoginBase.accdb and the bound table from scratch, replacing
        /// any earlier table. It is called at startup and after a restore, so the grid shows
        /// whatever LoginBase now holds. Errors are swallowed with no message, which leaves the
        /// grid on its previous table or with no table.
        /// </summary>
        private void setLogin()
        {
            try
            {
                if (connectionLogin != null)
                {
                    // ConnectionString can only be set on a closed connection, and Close on a
                    // connection that is already closed does not throw. This lets setLogin run
                    // again after a restore.
                    connectionLogin.Close();
                }

                connectionLogin.ConnectionString = String.Format(
                       @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\LoginBase.accdb;" +
                        "Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER");
                connectionLogin.Open();

                // Reads every column of Login. The grid shows only the Login column, because the
                // designer turned AutoGenerateColumns off.
                cmdLogin = new OleDbCommand("SELECT * FROM Login", connectionLogin);
                tbLogin = new DataTable("Login");
                adapterLogin = new OleDbDataAdapter(cmdLogin);
                adapterLogin.Fill(tbLogin);

                // Загружаем DataGrdiView данными из таблицы
                dataGridView.DataSource = tbLogin;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Environment.Exit ends the whole process with code 0 at once, not just this form. Cancel,
        /// FormClosed with exit set, and a constructor failure all end here.
        /// </summary>
        void ExitApplication()
        {

            Environment.Exit(0);
        }

        /// <summary>
        /// Renames the profile from value0 to the trimmed name in the current row. Example: value0
        /// "Ann" and a new name "Bob". Ann.accdb is moved to Bob.accdb, and "Ann" becomes "Bob" in
        /// Login, in DeliveryTable.Sender and Receiver, and in GetWWW and SendWWW MySubLogin. The
        /// statements run one by one with no transaction. If one throws, the catch restores only
        /// the cell, and the steps already done stay done.
        /// </summary>
        void SaveChanges()
        {
            try
            {
                string s1 = "";
                // With no current row, s1 stays "". When value0 is also "", nothing is renamed.
                if (dataGridView.CurrentRow != null)
                {
                    s1 = dataGridView.CurrentRow.Cells[0].Value.ToString().Trim();
                }
                // CellEndEdit also calls this for edits that did not change the name. Those end
                // here without touching files or tables.
                if (s1 != value0)
                {
                    FileInfo userBase = new FileInfo("DataBase/UserBase/" + s1 + ".accdb");

                    // A name that differs only in letter case finds the profile's own file on a
                    // case-insensitive file system, which is moved, not replaced.
                    if (userBase.Exists == true && !s1.Equals(value0, StringComparison.OrdinalIgnoreCase))
                    {
                        // The target name already has a file of its own. Answering No keeps both
                        // profiles as they were, and answering Yes overwrites the other profile's
                        // data.
                        if (MessageBox.Show(getCulture.getMessage(291) + " \"" + s1 + "\". " +
                            getCulture.getMessage(292), getCulture.getMessage(1), 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            // The row takes back the name that the Login table still holds.
                            dataGridView.CurrentRow.Cells[0].Value = value0;
                            toStartRow(value0);
                        }
                        else
                        {
                            // The existing target file is deleted first, because File.Move throws
                            // when the destination already exists.
                            File.Delete("DataBase/UserBase/" + s1 + ".accdb");

                            File.Move("DataBase/UserBase/" + value0 + ".accdb", "DataBase/UserBase/" + s1 + ".accdb");

                            // OleDb parameters are positional: the names are ignored, and the
                            // order of AddWithValue must match the ? marks, new name first and old
                            // name second.
                            string sqlWord = "UPDATE Login SET Login = ? WHERE Login = ?";
                            OleDbCommand cmdLogin = new OleDbCommand(sqlWord, connectionLogin);
                            cmdLogin.Parameters.AddWithValue("@newName", s1);
                            cmdLogin.Parameters.AddWithValue("@oldName", value0);
                            cmdLogin.ExecuteNonQuery();

                            // These updates go to Delivery.accdb through a separate connection, so
                            // no transaction joins them with the Login update.
                            sqlWord = "UPDATE DeliveryTable SET Sender = ? WHERE Sender = ?";
                            OleDbCommand cmdDelivery = new OleDbCommand(sqlWord, connectionDelivery);
                            cmdDelivery.Parameters.AddWithValue("@newName", s1);
                            cmdDelivery.Parameters.AddWithValue("@oldName", value0);
                            cmdDelivery.ExecuteNonQuery();

                            sqlWord = "UPDATE DeliveryTable SET Receiver = ? WHERE Receiver = ?";
                            cmdDelivery = new OleDbCommand(sqlWord, connectionDelivery);
                            cmdDelivery.Parameters.AddWithValue("@newName", s1);
                            cmdDelivery.Parameters.AddWithValue("@oldName", value0);
                            cmdDelivery.ExecuteNonQuery();

                            sqlWord = "UPDATE GetWWW SET MySubLogin = ? WHERE MySubLogin = ?";
                            cmdDelivery = new OleDbCommand(sqlWord, connectionDelivery);
                            cmdDelivery.Parameters.AddWithValue("@newName", s1);
                            cmdDelivery.Parameters.AddWithValue("@oldName", value0);
                            cmdDelivery.ExecuteNonQuery();

                            sqlWord = "UPDATE SendWWW SET MySubLogin = ? WHERE MySubLogin = ?";
                            cmdDelivery = new OleDbCommand(sqlWord, connectionDelivery);
                            cmdDelivery.Parameters.AddWithValue("@newName", s1);
                            cmdDelivery.Parameters.AddWithValue("@oldName", value0);
                            cmdDelivery.ExecuteNonQuery(); 
                        }
                    }
                    else
                    {
                        // No other profile file has the new name, including the case of a rename
                        // that only changes letter case. The file is moved and every reference is
                        // updated, in the same order as the Yes branch.
                        File.Move("DataBase/UserBase/" + value0 + ".accdb", "DataBase/UserBase/" + s1 + ".accdb");

                        string sqlWord = "UPDATE Login SET Login = ? WHERE Login = ?";
                        OleDbCommand cmdLogin = new OleDbCommand(sqlWord, connectionLogin);
                        cmdLogin.Parameters.AddWithValue("@newName", s1);
                        cmdLogin.Parameters.AddWithValue("@oldName", value0);
                        cmdLogin.ExecuteNonQuery();

                        sqlWord = "UPDATE DeliveryTable SET Sender = ? WHERE Sender = ?";
                        OleDbCommand cmdDelivery = new OleDbCommand(sqlWord, connectionDelivery);
                        cmdDelivery.Parameters.AddWithValue("@newName", s1);
                        cmdDelivery.Parameters.AddWithValue("@oldName", value0);
                        cmdDelivery.ExecuteNonQuery();

                        sqlWord = "UPDATE DeliveryTable SET Receiver = ? WHERE Receiver = ?";
                        cmdDelivery = new OleDbCommand(sqlWord, connectionDelivery);
                        cmdDelivery.Parameters.AddWithValue("@newName", s1);
                        cmdDelivery.Parameters.AddWithValue("@oldName", value0);
                        cmdDelivery.ExecuteNonQuery();

                        sqlWord = "UPDATE GetWWW SET MySubLogin = ? WHERE MySubLogin = ?";
                        cmdDelivery = new OleDbCommand(sqlWord, connectionDelivery);
                        cmdDelivery.Parameters.AddWithValue("@newName", s1);
                        cmdDelivery.Parameters.AddWithValue("@oldName", value0);
                        cmdDelivery.ExecuteNonQuery();

                        sqlWord = "UPDATE SendWWW SET MySubLogin = ? WHERE MySubLogin = ?";
                        cmdDelivery = new OleDbCommand(sqlWord, connectionDelivery);
                        cmdDelivery.Parameters.AddWithValue("@newName", s1);
                        cmdDelivery.Parameters.AddWithValue("@oldName", value0);
                        cmdDelivery.ExecuteNonQuery();
                    }
                }

            }
            catch (Exception)
            {
                // A failure at any step lands here. The row gets its old name back, and the
                // profile with that name is selected again.
                MessageBox.Show(getCulture.getMessage(295), getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                dataGridView.CurrentRow.Cells[0].Value = value0;
                toStartRow(value0); 
            }
        }

        /// <summary>
        /// Registers the trimmed name in the current row as a new profile. The file is created
        /// outside the transaction, and only the INSERT into Login runs inside it. If no file
        /// exists, a copy of DataBase/EmptyBase.accdb becomes the profile's database. If one
        /// exists, No reuses it as it is, and Yes replaces it with a new copy of the template.
        /// </summary>
        void AddChanges()
        {
            // The transaction starts outside the try. If BeginTransaction throws, for example on a
            // closed connection, the exception goes to the catch in CellEndEdit.
            OleDbTransaction tran = connectionLogin.BeginTransaction();
            try
            {
                // A null cell value throws here, which rolls back the transaction and shows the
                // add error.
                string s1 = dataGridView.CurrentRow.Cells[0].Value.ToString().Trim();

                FileInfo userBase = new FileInfo("DataBase/UserBase/" + s1 + ".accdb");
                OleDbCommand cmdLogin = null;

                if (userBase.Exists == false)
                {
                    // With overwrite set to false, Copy throws if the file exists. The Exists
                    // check above makes sure it does not.
                    File.Copy("DataBase/EmptyBase.accdb", "DataBase/UserBase/" + s1 + ".accdb", false);

                    string sqlWord = "INSERT INTO Login (Login) values(?)";
                    cmdLogin = new OleDbCommand(sqlWord, connectionLogin);
                    cmdLogin.Parameters.AddWithValue("@login", s1);
                    cmdLogin.Transaction = tran;
                    cmdLogin.ExecuteNonQuery();

                    tran.Commit();
                }
                else
                {
                    if (MessageBox.Show(getCulture.getMessage(296) + " \"" + s1 + "\" " +
                         getCulture.getMessage(297) + ", " + 
                         getCulture.getMessage(298), getCulture.getMessage(1),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // No keeps the data already in the existing file and only adds the name to
                        // Login.
                        string sqlWord = "INSERT INTO Login (Login) values(?)";
                        OleDbCommand cmdLoginNo = new OleDbCommand(sqlWord, connectionLogin);
                        cmdLoginNo.Parameters.AddWithValue("@login", s1);

                        cmdLoginNo.Transaction = tran;
                        cmdLoginNo.ExecuteNonQuery();

                        tran.Commit(); 
                    }
                    else
                    {
                        // The old file is deleted first, so the copy with overwrite set to false
                        // does not throw.
                        File.Delete("DataBase/UserBase/" + s1 + ".accdb");

                        File.Copy("DataBase/EmptyBase.accdb", "DataBase/UserBase/" + s1 + ".accdb", false);

                        string sqlWord = "INSERT INTO Login (Login) values(?)";
                        OleDbCommand cmdLoginYes = new OleDbCommand(sqlWord, connectionLogin);
                        cmdLoginYes.Parameters.AddWithValue("@login", s1);
                        cmdLoginYes.Transaction = tran;
                        cmdLoginYes.ExecuteNonQuery();

                        tran.Commit(); 
                    }

                    // Only reached when a file already existed. It selects every row with the new
                    // name and enables the Go button.
                    toStartRow(s1);
                }
            }
            catch (Exception)
            {
                try
                {
                    tran.Rollback();
                }
                catch (Exception) { }
                MessageBox.Show(getCulture.getMessage(299), 
                   getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the profile named by value0, which UserDeletingRow set: first its file, then its
        /// row in Login inside a transaction. File.Delete does not throw for a file that does not
        /// exist. If either step fails, the DELETE is rolled back, but a file that was already
        /// deleted stays deleted.
        /// </summary>
        void DeleteChanges()
        {
            OleDbTransaction tran = connectionLogin.BeginTransaction();
            try
            {
                File.Delete("DataBase/UserBase/" + value0 + ".accdb");

                string sqlWord = "DELETE * From Login WHERE Login = (?)";
                OleDbCommand cmdLogin = new OleDbCommand(sqlWord, connectionLogin);
                cmdLogin.Parameters.AddWithValue("@login", value0);
                cmdLogin.Transaction = tran;
                cmdLogin.ExecuteNonQuery();

                tran.Commit();
            }
            catch (Exception)
            {
                try
                {
                    tran.Rollback();
                }
                catch (Exception) { }
                // By now the grid has already dropped the row, so the table is read again from the
                // database. The failed profile then shows again and can be selected.
                cmdLogin = new OleDbCommand("SELECT * FROM Login", connectionLogin);
                tbLogin = new DataTable("Login");
                adapterLogin = new OleDbDataAdapter(cmdLogin);
                adapterLogin.Fill(tbLogin);
                // Загружаем DataGrdiView данными из таблицы
                dataGridView.DataSource = tbLogin;

                toStartRow(value0);
                MessageBox.Show(getCulture.getMessage(300),
                    getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
     
        /// <summary>
        /// The grid raises this when the user starts typing in its new row. It tells CellEndEdit to
        /// insert a profile rather than rename one.
        /// </summary>
        private void dataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            NewRow = true;
        }

        /// <summary>
        /// Raised after the row has left the grid. If only the new or placeholder row is left,
        /// logging in is disabled.
        /// </summary>
        private void dataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            DeleteChanges();

            if (dataGridView.Rows.Count < 2)
            {
                GoInBase.Enabled = false;
            }
        }

        /// <summary>
        /// An empty handler stops the grid from showing its own dialog for binding or format
        /// errors.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        { }

        /// <summary>
        /// Runs before the grid removes the row. It stores the row's trimmed name for DeleteChanges
        /// and asks for confirmation, and No cancels the removal. If the value is null, the message
        /// shows the exception, and e.Cancel is left as it was.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                value0 = dataGridView.CurrentRow.Cells[0].Value.ToString().Trim();
                if (MessageBox.Show(getCulture.getMessage(301),
                    getCulture.getMessage(1), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// start is set before startTesting, so a CellEndEdit raised during this click also goes on
        /// to startOk. exit is cleared before startOk so that the close inside it does not end the
        /// process.
        /// </summary>
        private void GoInBase_Click(object sender, EventArgs e)
        {
            start = true;
            startTesting();
            exit=false;
            startOk();
        }
        /// <summary>
        /// Opens the selected profile's database and closes the form, and the caller then uses
        /// `connection` and `userName`. Nothing happens if startTesting found no current row. If
        /// the file cannot be opened, the error is shown, the form stays open, and the connections
        /// stay as they were.
        /// </summary>
        void startOk()
        {
            
            try
            {
                if (noneUser == true)
                {
                    return;
                }

                userName = dataGridView.CurrentCell.Value.ToString();

                connection = new OleDbConnection();
                // |DataDirectory| in the connection string is resolved by the provider. The File
                // calls in this class use relative DataBase/ paths instead.
                connection.ConnectionString = String.Format(
                        @"Provider=Microsoft.ACE.OLEDB.12.0;" +
                    @"Data Source=|DataDirectory|\DataBase\UserBase" +
                    @"\{0}.accdb;" +
                            "Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER", userName);
                connection.Open();

                

                firstGo = true;

                // LoginBase and Delivery are closed once the profile is open. tempComment stays
                // open through connectionParole2.
                connectionLogin.Close();
                connectionDelivery.Close();
                
                // exit is cleared before the form closes, whichever key or button logged in, so
                // FormClosed does not end the process.
                exit = false;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ends the process directly, without going through the Cancel DialogResult or the close
        /// events.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            ExitApplication();

        }
        private void setCurrentCellButton_Click(object sender, EventArgs e)
        {           
        }
            
        void CheckGoInBaseButton()
        {
        }

        void CheckGoInBaseButtonWithValue(Object cellValue)
        {
        }
    
        /// <summary>
        /// The one point where an edit is committed. The name is trimmed and checked by
        /// startTesting, which may replace it, and only then stored by AddChanges or SaveChanges.
        /// Example: "Ann" edited to " Bob " becomes "Bob", passes every check, and SaveChanges
        /// renames Ann to Bob. If start is set, the form then logs in with the saved name.
        /// </summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Trimming first means the checks, the file name and the database all use the same
                // text. A null value throws here, and the rest of the commit is skipped.
                dataGridView.CurrentRow.Cells[0].Value = dataGridView.CurrentRow.Cells[0].Value.ToString().Trim();
                
                // A name typed into Mono's empty last row makes it a new login, followed by a new
                // empty row, as the grid's new row does.
                if (!dataGridView.AllowUserToAddRows && e.RowIndex == dataGridView.Rows.Count - 1 &&
                    dataGridView.CurrentRow.Cells[0].Value.ToString() != "")
                {
                    tbLogin.Rows.Add(null, "");
                    NewRow = true;
                }
                // If a login was requested, its caller runs startTesting itself, so it is not run
                // again here.
                if (start == false)
                {
                    startTesting();
                }
                
                if (NewRow == true)
                {
                    AddChanges();
                }
                else if (dataGridView.CurrentRow.Cells[0].Value != null)
                {
                    SaveChanges();
                }

                NewRow = false;
                // Clearing value0 stops a later SaveChanges with no new CellBeginEdit from using
                // an old name.
                value0 = "";

                buttonGoInBase();
                buttonPictureOn();

                // After a login request, the edit that just ended is followed by the login with
                // the saved name.
                if (start == true)
                {
                    startOk();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// dataGridView.Select() gives the grid focus, so the Delete key that the menu handler
        /// sends on Windows reaches the grid.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            // The current row is deleted as by the menu's Delete, through the confirmation that
            // takes its name into value0.
            dataGridView.Select();
            delete3ToolStripMenuItem_Click(sender, e);
        }
        
        private void textBoxTextChanged(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Returns getMessage(302) followed by the lowest number from 1 up that gives a name not in
        /// the list. The comparison is exact and case-sensitive. Example: with prefix P, if P1 and
        /// P2 are taken the result is P3. The list is finite, so the loop always ends.
        /// </summary>
        string getStandardName(List<string> columns)
        {
            string testAddress = "";
            try
            {
                int i = 1;
                do
                {
                    testAddress = getCulture.getMessage(302) + i;
                    i++;
                }
                while (columns.IndexOf(testAddress) != -1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return testAddress;
        }

        /// <summary>
        /// Checks the current row's name in this order: letters and digits, length, empty,
        /// duplicate. A bad name is replaced with a generated one and a warning is shown. Each step
        /// reads the cell again, so it sees what the step before it changed. The loops stop before
        /// the last row, so the new or placeholder row is never put into the lists. listStandart
        /// holds every name, and listStandart2 holds every name except the current row's.
        /// </summary>
        void startTesting()
        {
            try
            {
                List<string> listStandart = new List<string>();
                List<string> listStandart2 = new List<string>();
                string typedLogin = "";

                // The else branch leaves noneUser set, which stops startOk.
                if (dataGridView.CurrentRow != null && dataGridView.CurrentRow.Cells[0].ToString() != "")
                {
                    for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
                    {
                        if (dataGridView.Rows[i].Cells[0].Value != null)
                        {
                            listStandart.Add(dataGridView.Rows[i].Cells[0].Value.ToString());
                            if (dataGridView.Rows[i].Index != dataGridView.CurrentRow.Index)
                            {
                                listStandart2.Add(dataGridView.Rows[i].Cells[0].Value.ToString());
                            }
                        }
                    }

                    if (dataGridView.CurrentRow.Cells[0].Value != null)
                    {
                        typedLogin = dataGridView.CurrentRow.Cells[0].Value.ToString();
                    }

                    string testAddress = "";

                    //Недопустимые символы
                    var r = new Regex("[A-Za-zА-Яа-я0-9]");
                    // Each character must be a Latin letter, a digit, or in the Cyrillic range
                    // А–я. Ё and ё lie outside that range, so "Ёлка" fails, as do spaces, hyphens
                    // and underscores.
                    bool test = true;
                    for (int i = 0; i < typedLogin.Length; i++)
                    {
                        String line = typedLogin.Substring(i, 1);
                        if (!(r.IsMatch(line)))
                        {
                            test = false;
                        }
                    }
                    if (test == false)
                    {
                        // The last row is the new or placeholder row and gets no generated name.
                        // mistake is still set, which keeps the Go button enabled for the next
                        // refresh.
                        if (dataGridView.CurrentRow.Index != dataGridView.Rows.Count - 1)
                        {
                            testAddress = getStandardName(listStandart);
                            // Writing the cell changes the bound table row. CellEndEdit then
                            // stores this generated name, not the typed one.
                            dataGridView.CurrentRow.Cells[0].Value = testAddress;
                            toStartRow(testAddress);
                            MessageBox.Show(getCulture.getMessage(304) + ": \"" + testAddress + "\".", getCulture.getMessage(1),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        mistake = true;
                    }

                    // больше 50 символов
                    if (typedLogin.Length > 50)
                    {
                        // The length check applies only to names that passed the character check.
                        // A 60-character name is cut to its first 49 characters.
                        if (test == true)
                        {
                            dataGridView.CurrentRow.Cells[0].Value = typedLogin.Substring(0, 49);
                            MessageBox.Show(getCulture.getMessage(430),
                                getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        } 
                    }


                    for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
                    {
                        if (dataGridView.Rows[i].Cells[0].Value != null)
                        {
                            listStandart.Add(dataGridView.Rows[i].Cells[0].Value.ToString());
                            if (dataGridView.Rows[i].Index != dataGridView.CurrentRow.Index)
                            {
                                listStandart2.Add(dataGridView.Rows[i].Cells[0].Value.ToString());
                            }
                        }
                    }
                    if (dataGridView.CurrentRow.Cells[0].Value != null)
                    {
                        typedLogin = dataGridView.CurrentRow.Cells[0].Value.ToString();
                    }

                    //Пустой
                    if (typedLogin == "")
                    {
                        if (dataGridView.CurrentRow.Index != dataGridView.Rows.Count - 1)
                        {
                            testAddress = getStandardName(listStandart);
                            dataGridView.CurrentRow.Cells[0].Value = testAddress;
                            toStartRow(testAddress);
                            MessageBox.Show(getCulture.getMessage(304)+": \"" + testAddress + "\".",
                               getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        mistake = true;
                    }

                    for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
                    {
                        if (dataGridView.Rows[i].Cells[0].Value != null)
                        {
                            listStandart.Add(dataGridView.Rows[i].Cells[0].Value.ToString());
                            if (dataGridView.Rows[i].Index != dataGridView.CurrentRow.Index)
                            {
                                listStandart2.Add(dataGridView.Rows[i].Cells[0].Value.ToString());
                            }
                        }
                    }
                    if (dataGridView.CurrentRow.Cells[0].Value != null)
                    {
                        typedLogin = dataGridView.CurrentRow.Cells[0].Value.ToString();
                    }
                    // Дубли
                    if (listStandart2.IndexOf(typedLogin) >= 0)
                    {
                        testAddress = getStandardName(listStandart);
                        dataGridView.CurrentRow.Cells[0].Value = testAddress;
                        toStartRow(testAddress);
                        MessageBox.Show(getCulture.getMessage(305)+ " \"" + typedLogin + "\" " +
                            getCulture.getMessage(306) + ": \"" + testAddress + "\". " + getCulture.getMessage(307),
                           getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // These run whenever a current row was found, so mistake always ends up true
                    // after this branch.
                    mistake = true;
                    noneUser = false;
                }
                else
                {
                    GoInBase.Enabled = false;
                    noneUser = true;
                }

                // Rows above the last whose value is "" are removed from the grid. A null value
                // there makes ToString throw, and the error is shown.
                for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
                {
                    if (dataGridView.Rows[i].Cells[0].Value.ToString() == "")
                    {
                        dataGridView.Rows.RemoveAt(i);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Clears the selection and selects each row above the last whose Login value equals
        /// myValue exactly. It does not move the current cell. The Go button is enabled even when
        /// no row matches.
        /// </summary>
        void toStartRow(string myValue)
        {
            try
            {
                dataGridView.ClearSelection();
                for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
                {
                    if (dataGridView.Rows[i].Cells["loginDataGridViewTextBoxColumn"].Value.ToString() == myValue)
                    {
                        dataGridView.Rows[i].Selected = true;
                    }
                }
                GoInBase.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the name from before the edit as value0, which is the old name that SaveChanges
        /// renames from. The picture button stays off until CellEndEdit calls buttonPictureOn
        /// again.
        /// </summary>
        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                GoInBase.Enabled = true;
                value0 = dataGridView.CurrentRow.Cells[0].Value.ToString().Trim();
                buttonPicture.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each change of selection refreshes the commands and loads the picture for the new
        /// current row.
        /// </summary>
        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            buttonGoInBase();
            buttonPictureOn();
            getPicture();
        }

        /// <summary>
        /// The last row has no profile, so no picture can be set for it.
        /// </summary>
        void buttonPictureOn()
        {
            try
            {
                if (dataGridView.CurrentRow != null)
                {
                    if (dataGridView.CurrentRow.Index == dataGridView.Rows.Count - 1)
                    {
                        buttonPicture.Enabled = false;
                    }
                    else
                    {
                        buttonPicture.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On the last row, with no mistake pending, Go, Change and Delete are disabled. Otherwise
        /// they are enabled. mistake is cleared on every call, so it lasts only one refresh.
        /// Example: startTesting on the placeholder row sets mistake, and the buttonGoInBase call
        /// in CellEndEdit then keeps Go enabled.
        /// </summary>
        void buttonGoInBase()
        {
            try
            {
                if (dataGridView.CurrentRow != null)
                {
                    if (dataGridView.CurrentRow.Index == dataGridView.Rows.Count - 1 && mistake == false)
                    {
                        GoInBase.Enabled = false;
                        change3ToolStripMenuItem.Enabled = false;
                        delete3ToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        GoInBase.Enabled = true;
                        change3ToolStripMenuItem.Enabled = true;
                        delete3ToolStripMenuItem.Enabled = true;
                    }
                }
                mistake = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region - контекстное меню dataGridView

        private void create3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SendKeys goes to whichever control has focus, so this relies on the grid keeping
            // focus once the menu closes. The last row is the placeholder row (Mono's SendKeys
            // gives no Ctrl to "^{END}", so it is made current here), and F2 starts editing it
            // so a new name can be typed.
            try
            {
                //последняя строка
                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[0];
                // режим редактирования
                SendKeys.Send("{F2}");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// F2 starts editing the current cell. Shift+Home then selects the text from the caret back
        /// to the start, so typing replaces the name. Like Create, it depends on the grid having
        /// focus.
        /// </summary>
        private void change3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // режим редактирования
                SendKeys.Send("{F2}");
                SendKeys.Send("+{HOME}");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On Windows, the grid's own Delete key handling raises UserDeletingRow and
        /// UserDeletedRow, which confirm and then call DeleteChanges.
        /// </summary>
        private void delete3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Mono's grid begins an edit on the right click that opened the menu, and the key
                // sent then does not reach the grid; there the key is handed on directly.
                if (!dataGridView.AllowUserToDeleteRows)
                {
                    dataGridView.CancelEdit();
                    // The key is passed with the grid as sender, so the Mono branch of
                    // PreviewKeyDown does the confirmation and the delete.
                    dataGridView_PreviewKeyDown(dataGridView, new PreviewKeyDownEventArgs(Keys.Delete));
                    return;
                }
                // Удалить
                SendKeys.Send("{Delete}");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        #endregion

        private void dataGridView_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A double click on a profile row logs in as if Go were clicked. On the last row nothing
        /// happens.
        /// </summary>
        private void dataGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView.CurrentRow.Index != dataGridView.Rows.Count - 1)
                {
                    GoInBase.PerformClick();
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delete when the grid itself cannot delete rows copies the grid's own sequence: it
        /// confirms through the UserDeletingRow handler, removes the row, and calls the
        /// UserDeletedRow handler. Enter on a profile row clicks Go. F10 commits a pending edit
        /// with EndEdit first. Because start is already true, that CellEndEdit can itself call
        /// startOk before startTesting and startOk run here.
        /// </summary>
        private void dataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete && !dataGridView.AllowUserToDeleteRows &&
                    dataGridView.CurrentRow.Index != dataGridView.Rows.Count - 1)
                {
                    DataGridViewRow row = dataGridView.CurrentRow;
                    DataGridViewRowCancelEventArgs deleting = new DataGridViewRowCancelEventArgs(row);
                    dataGridView1_UserDeletingRow(dataGridView, deleting);
                    if (!deleting.Cancel)
                    {
                        // A DataTable is bound through its DefaultView, so the grid's row index is
                        // also the row's index in the view.
                        tbLogin.DefaultView.Delete(row.Index);
                        dataGridView_UserDeletedRow(dataGridView, new DataGridViewRowEventArgs(row));
                    }
                }
                if (e.KeyCode == Keys.Enter && dataGridView.CurrentRow.Index != dataGridView.Rows.Count - 1)
                {
                    GoInBase.PerformClick();
                }
                if (e.KeyCode == Keys.F10 && dataGridView.CurrentRow.Index != dataGridView.Rows.Count - 1)
                {
                    start = true;
                    dataGridView.EndEdit();
                    startTesting();
                    startOk();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A key pressed while the Go button has focus counts as a login request for the
        /// CellEndEdit that follows.
        /// </summary>
        void GoInBase_KeyDown(object sender, KeyEventArgs e)
        {
            start = true;
        }

        #region - системные функции

        /// <summary>
        /// Finds the row whose Login value equals _OldUserName exactly; if several match, the last
        /// one wins. If none matches, row 0 is selected. It gives the grid focus and makes that row
        /// current. An empty grid throws, and the error is ignored.
        /// </summary>
        void goToCurrentName()
        {
            try
            {
                //Сразу переместить к текущему имени
                if (_OldUserName != null && firstGo == true)
                {
                    int currentUserRow = 0;
                    for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
                    {
                        if (dataGridView.Rows[i].Cells["loginDataGridViewTextBoxColumn"].Value.ToString() == _OldUserName)
                        {
                            currentUserRow = i;
                        }
                    }
                    dataGridView.Select();
                    dataGridView.ClearSelection();
                    dataGridView.Rows[currentUserRow].Selected = true;
                    dataGridView.CurrentCell = dataGridView.Rows[currentUserRow].Cells["loginDataGridViewTextBoxColumn"];

                    firstGo = false;
                }
            }

            catch (Exception)
            { }
        }

        /// <summary>
        /// For a profile row, it shows TempIcon/&lt;name&gt;_3.png if that file exists and
        /// Picture/User2.png if not. The last row shows Picture/User3.png. Image.FromFile keeps the
        /// file open for as long as the Image is in use.
        /// </summary>
        void getPicture()
        {
            try
            {
                string name = "";
                if (dataGridView.CurrentRow != null)
                {
                    name = Convert.ToString(dataGridView.CurrentRow.Cells[0].Value).Trim();
                }
                else
                {
                    return;
                }

                FileInfo file = new FileInfo("TempIcon/" + name + "_3.png");
                if (file.Exists == true && dataGridView.CurrentRow.Index != dataGridView.Rows.Count - 1)
                {
                    pictureBox.Image = Image.FromFile("TempIcon/" + name + "_3.png");
                }
                else if (dataGridView.CurrentRow.Index != dataGridView.Rows.Count - 1)
                {
                    pictureBox.Image = Image.FromFile("Picture/User2.png");
                }
                else
                {
                    pictureBox.Image = Image.FromFile("Picture/User3.png");
                }                                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            getPictureFromUser();
        }
        
        /// <summary>
        /// The stream from OpenFile is only opened and closed again. getPictureAfter reads the
        /// image by its path. "All files" can be chosen, and getPictureAfter then rejects the
        /// extensions it does not handle.
        /// </summary>
        public void getPictureFromUser()
        {
            try
            {
                // Открываем файл через диалоговое окно
                Stream myStream;
                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                openFileDialog1.Filter = "png files (*.png)|*.png|bmp files (*.bmp)|*.bmp|jpg files (*.jpg)|*.jpg|tif files (*.tif)|*.tif|All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if ((myStream = openFileDialog1.OpenFile()) != null)
                    {
                        getPictureAfter(openFileDialog1.FileName);
                    }
                    myStream.Close();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Scales the chosen image with _mainForm.ResizeBMP(file, 256, 256) and saves the result as
        /// PNG under the current row's trimmed name. The extension is compared in lower case, so
        /// "photo.JPG" is accepted and ".gif" gets the error message.
        /// </summary>
        void getPictureAfter(string file)
        {
            try
            {
                string name = dataGridView.CurrentRow.Cells[0].Value.ToString().Trim();

                string nameFile = Path.GetFileName(file);
                string typeFile = Path.GetExtension(file).ToLowerInvariant();
                //выбираем bmp, jpg, tif и png
                if (typeFile == ".bmp" || typeFile == ".tif" || typeFile == ".jpg" || typeFile == ".jpeg" || typeFile == ".png")
                {
                    Bitmap iconBitmap = null;
                    iconBitmap = _mainForm.ResizeBMP(file, 256, 256);

                    FileInfo picture = new FileInfo("TempIcon/" + name + "_3.png");

                    // The first picture goes to TempIcon, where getPicture looks. If TempIcon
                    // already has one, the new picture goes to UsersIcon with a notice, and the
                    // picture shown stays the same.
                    if (picture.Exists == false)
                    {
                        iconBitmap.Save("TempIcon/" + name + "_3.png", System.Drawing.Imaging.ImageFormat.Png);
                    }
                    else
                    {
                        iconBitmap.Save("UsersIcon/" + name + "_3.png", System.Drawing.Imaging.ImageFormat.Png);
                        MessageBox.Show(getCulture.getMessage(98),
                              getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Information);                                      
                    }

                    getPicture();
                }
                else
                {
                    MessageBox.Show(getCulture.getMessage(99), 
                        getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Makes DataBase_Temp a copy of DataBase. It deletes the files directly in
        /// DataBase_Temp/UserBase and in DataBase_Temp, then copies the top-level files of
        /// DataBase/UserBase and of DataBase over them. GetFiles lists only the top level, so other
        /// subfolders are neither cleared nor copied. A missing folder throws, and the error is
        /// shown.
        /// </summary>
        void copyBaseToTemp()
        {
            try
            {
                //Удаляем файлы из папок
                DirectoryInfo di = new DirectoryInfo("DataBase_Temp/UserBase/");
                DirectoryInfo di2 = new DirectoryInfo("DataBase_Temp/");

                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
                foreach (FileInfo file in di2.GetFiles())
                {
                    file.Delete();
                }            

                //Копируем в папку архива файлы
                DirectoryInfo DirSource2 = new DirectoryInfo("DataBase/UserBase/");
                DirectoryInfo DirGet2 = new DirectoryInfo("DataBase_Temp/UserBase/");
                foreach (FileInfo fileNext in DirSource2.GetFiles())
                {
                    // DirectoryInfo.ToString returns the path as given, including the trailing
                    // slash. So "DataBase_Temp/UserBase/" + "Ann.accdb" forms the target path.
                    fileNext.CopyTo(DirGet2 + fileNext.Name, true);
                }

                DirectoryInfo DirSource3 = new DirectoryInfo("DataBase/");
                DirectoryInfo DirGet3 = new DirectoryInfo("DataBase_Temp/");
                foreach (FileInfo fileNext in DirSource3.GetFiles())
                {
                    fileNext.CopyTo(DirGet3 + fileNext.Name, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes every connection this form holds, copies DataBase into DataBase_Temp, and zips
        /// that copy into the file the user picks. Whether the dialog is confirmed or cancelled,
        /// Delivery, tempComment and LoginBase are then reopened. The profile `connection` is left
        /// closed.
        /// </summary>
        void placeInArchive()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (connection != null)
                {
                    connection.Close();
                }
                connectionDelivery.Close();
                connectionParole2.Close();
                connectionLogin.Close();

                // The snapshot is taken while the connections are closed, so this form has none of
                // the databases open while they are copied.
                copyBaseToTemp();

                Stream myStream;
                // Сохраняем файл через диалоговое окно
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                saveFileDialog1.Filter = "zip files (*.zip)|*.zip";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;

                this.Cursor = Cursors.Default;
                string s = "";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    GoInBase.Enabled = false;
                    dataGridView.Enabled = false;
                    // OpenFile creates or truncates the chosen file. It is closed at once so that
                    // zip1.Save can write the archive to the same path.
                    if ((myStream = saveFileDialog1.OpenFile()) != null)
                    {
                        s = saveFileDialog1.FileName;
                    }
                    myStream.Close();

                    using (ZipFile zip1 = new ZipFile())
                    {
                        // Entry names are always stored as UTF-8, so names in Cyrillic survive the
                        // archive. 2 MB buffers are used for file reads and for compression.
                        zip1.AlternateEncodingUsage = ZipOption.Always;
                        zip1.AlternateEncoding = System.Text.Encoding.UTF8;
                        zip1.BufferSize = 2 * 1024 * 1024;
                        zip1.CodecBufferSize = 2 * 1024 * 1024;
                        // AddDirectory puts the contents of DataBase_Temp at the root of the
                        // archive. The UserBase/ folder entry this creates is what placeOutArchive
                        // checks for.
                        zip1.AddDirectory("DataBase_Temp/");
                        zip1.Save(s);
                    }
                    GoInBase.Enabled = true;
                    dataGridView.Enabled = true;

                    this.Cursor = Cursors.Default;
                    MessageBox.Show(getCulture.getMessage(419),
                        getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                connectionDelivery.Open();
                connectionParole2.Open();
                connectionLogin.Open();

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces DataBase with the contents of an archive the user picks. It asks first and
        /// saves the current state to DataBase_Temp. The archive must have a UserBase/ directory
        /// entry and the extension ".zip". The extension is compared case-sensitively, so ".ZIP" is
        /// refused. Then the top-level files of DataBase and DataBase/UserBase are deleted, except
        /// those named tempComment.accdb or .laccdb. The entries are extracted, the connections
        /// reopened and the grid reloaded.
        /// </summary>
        void placeOutArchive()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                //Предупреждаем, что все будет удалено
                if (MessageBox.Show(getCulture.getMessage(308), getCulture.getMessage(1),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    //Сохраняем копию всего состояния в папку временного архива
                    copyBaseToTemp();                    

                    Stream myStream;
                    // Открываем файл через диалоговое окно
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();

                    openFileDialog1.Filter = "zip files (*.zip)|*.zip";
                    openFileDialog1.FilterIndex = 1;
                    openFileDialog1.RestoreDirectory = true;

                    string s = "";

                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        GoInBase.Enabled = false;
                        dataGridView.Enabled = false;
                        if ((myStream = openFileDialog1.OpenFile()) != null)
                        {
                            s = openFileDialog1.FileName;
                        }

                        string typeFile = Path.GetExtension(openFileDialog1.FileName);

                        bool test = false;

                        //Проверка архива на подлинность
                        using (ZipFile zip = new ZipFile(openFileDialog1.FileName))
                        {
                            ICollection<ZipEntry> fileSet = zip.Entries;

                            foreach (ZipEntry file in fileSet)
                            {
                                if (file.IsDirectory == true && file.FileName.Equals("UserBase/"))
                                {
                                    test = true;
                                    break;
                                }
                            }
                        }
                        if (test == false)
                        {
                            MessageBox.Show(getCulture.getMessage(309), getCulture.getMessage(1),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (typeFile != ".zip")
                        {
                            MessageBox.Show(getCulture.getMessage(310), getCulture.getMessage(1),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            try
                            {
                                //Удаляем все во рабочих папках
                                connectionLogin.Close();
                                connectionDelivery.Close();
                                connectionParole2.Close();

                                DirectoryInfo di = new DirectoryInfo("DataBase/UserBase/");
                                DirectoryInfo di2 = new DirectoryInfo("DataBase/");
                                foreach (FileInfo file in di.GetFiles())
                                {
                                    if (file.Name != "tempComment.accdb" && file.Name != "tempComment.laccdb")
                                    {
                                        file.Delete();
                                    }
                                }
                                foreach (FileInfo file in di2.GetFiles())
                                {
                                    if (file.Name != "tempComment.accdb" && file.Name != "tempComment.laccdb")
                                    {
                                        file.Delete();
                                    }
                                }

                                //Разархивируем
                                string fileDB = s;
                                string str2 = "DataBase/";

                                using (ZipFile zip = ZipFile.Read(fileDB))
                                {
                                    zip.AlternateEncoding = Encoding.UTF8;
                                    zip.AlternateEncodingUsage = ZipOption.AsNecessary;
                                    zip.BufferSize = 2 * 1024 * 1024;
                                    zip.CodecBufferSize = 2 * 1024 * 1024;
                                    foreach (ZipEntry z in zip)
                                    {
                                        // The comparisons expect ToString to give "ZipEntry::"
                                        // followed by the entry name. The last six characters are
                                        // the suffix. Example: "ZipEntry::Ann.laccdb" ends in
                                        // "laccdb" and is skipped.
                                        int suffixStart = ((z.ToString()).Length) - 6;
                                        string nameSuffix = (z.ToString()).Substring(suffixStart, 6);

                                        // tempComment.accdb and the lock files are not restored,
                                        // and neither is any entry whose path would resolve
                                        // outside DataBase/.
                                        if (z.ToString() != "ZipEntry::tempComment.accdb" && nameSuffix != "laccdb" &&
                                            isInsideFolder(str2, z.FileName))
                                        {
                                            z.Extract(str2, ExtractExistingFileAction.OverwriteSilently);
                                        }
                                    }
                                }

                                // The dialog's stream stays open until extraction is done.
                                // Delivery and tempComment are then reopened, and setLogin reopens
                                // LoginBase and rebinds the grid.
                                myStream.Close();
                                connectionDelivery.Open();
                                connectionParole2.Open();

                                //Обновить объект с логином
                                setLogin();

                                MessageBox.Show(getCulture.getMessage(311), getCulture.getMessage(1),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            catch (Exception ex)
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(ex.Message, getCulture.getMessage(1),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // The controls are turned back on after each confirmed dialog, whether the
                        // archive was refused, restored or failed.
                        GoInBase.Enabled = true;
                        dataGridView.Enabled = true;
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                GoInBase.Enabled = true;
                dataGridView.Enabled = true;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Example: folder "DataBase/" and entry "UserBase/Ann.accdb" resolve to
        /// &lt;root&gt;UserBase\Ann.accdb, which starts with the root, so the result is true.
        /// "../x.accdb" resolves to a path above the root, so it is false. A rooted entry name
        /// replaces the root in Path.Combine and fails the test. A path that cannot be parsed
        /// returns false.
        /// </summary>
        private static bool isInsideFolder(string folder, string entryName)
        {
            try
            {
                string root = Path.GetFullPath(folder);
                // The trailing separator stops a sibling such as "DataBase2" from passing the
                // StartsWith prefix test.
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    root += Path.DirectorySeparatorChar;
                }
                string target = Path.GetFullPath(Path.Combine(root, entryName));
                return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void buttonInArchive_Click(object sender, EventArgs e)
        {
            placeInArchive();
        }

        private void buttonOutArchive_Click(object sender, EventArgs e)
        {
            placeOutArchive();
        }

        private void buttonParole_Click(object sender, EventArgs e)
        {
            openParole();
        }

        /// <summary>
        /// Shows GetParoleForm as a modal dialog. This form waits until it closes.
        /// </summary>
        void openParole()
        {
            try
            {
                GetParoleForm formGet = new GetParoleForm();
                formGet.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closing the form without a login, for example from the title bar, ends the application.
        /// </summary>
        private void UserGo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (exit)
            {
                ExitApplication();
            }
        }

        /// <summary>
        /// Lists the .accdb files in DataBase/UserBase whose base name is not a row of Login; the
        /// match is exact and case-sensitive. The user can then register them all. Example:
        /// Ann.accdb and Bob.accdb with only "Ann" in Login gives one new file, Bob, and the
        /// one-file message. The INSERTs run one by one with no transaction, and then the table is
        /// read again and rebound.
        /// </summary>
        void getAndControlUserFiles()
        {
            try
            {
                // Обращаемся к папке с приконвертированными данными формата *.accdb
                string[] myFilesImport = Directory.GetFiles("DataBase/UserBase/", "*.accdb");
                // Список пользователей, которые есть в Логин базе
                List<string> listLogin = new List<string>();
                // Needs tbLogin as loaded by setLogin. If tbLogin is null, the exception is shown
                // in the message box.
                for (int i = 0; i < tbLogin.Rows.Count; i++)
                {
                    listLogin.Add(tbLogin.Rows[i].Field<string>("Login").ToString());
                }

                List<string> newFile = new List<string>();
                foreach (string s in myFilesImport)
                {
                    bool nextFile = false;
                    for (int i = 0; i < listLogin.Count; i++)
                    {
                        if (Path.GetFileNameWithoutExtension(s) == listLogin[i])
                        {
                            nextFile = true;
                        }
                    }
                    if (nextFile == false)
                    {
                        newFile.Add(Path.GetFileNameWithoutExtension(s));
                    }
                }

                if (newFile.Count == 0)
                {
                    return;
                }
                else
                {
                    // Builds the plural message with the count. A single file uses its own pair of
                    // messages instead.
                    string message = getCulture.getMessage(312) +
                            " *.accdb (" + newFile.Count + " " +
                            getCulture.getMessage(314);

                    if (newFile.Count == 1)
                    {
                        message = getCulture.getMessage(313) +
                            " *.accdb, " + getCulture.getMessage(315);
                    }

                    if (MessageBox.Show(message, getCulture.getMessage(1),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        for (int i = 0; i < newFile.Count; i++)
                        {
                            string sqlWord = "INSERT INTO Login (Login) values(?)";
                            OleDbCommand cmdLogin = new OleDbCommand(sqlWord, connectionLogin);
                            cmdLogin.Parameters.AddWithValue("@login", newFile[i]);
                            cmdLogin.ExecuteNonQuery();
                        }
                        cmdLogin = new OleDbCommand("SELECT * FROM Login", connectionLogin);
                        tbLogin = new DataTable("Login");
                        adapterLogin = new OleDbDataAdapter(cmdLogin);
                        adapterLogin.Fill(tbLogin);
                        dataGridView.DataSource = tbLogin;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs only when the user picks a language, not when the constructor sets SelectedIndex.
        /// It opens its own short-lived connection, writes the index into CurrentLanguage of every
        /// row of myParameters, changes the thread UI culture and relabels the form.
        /// </summary>
        private void comboBoxLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                OleDbConnection connectionParole2 = new OleDbConnection();
                connectionParole2.ConnectionString = String.Format(
               @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\tempComment.accdb;" +
                "Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER");
                connectionParole2.Open();

                // SelectedIndex is an int, so the statement holds only a number, for example "...
                // CurrentLanguage = 1".
                string sqlWord = "UPDATE myParameters SET CurrentLanguage = " + comboBoxLanguage.SelectedIndex;
                OleDbCommand cmdParole = new OleDbCommand(sqlWord, connectionParole2);
                cmdParole.ExecuteNonQuery();

                if (comboBoxLanguage.SelectedIndex == 0)
                {
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("ru-RU");
                }
                else if (comboBoxLanguage.SelectedIndex == 1)
                {
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("en");
                }
                changeTextCulture();

                connectionParole2.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets fixed texts for the title, label1, the Picture, Password, Archive, Restore and Exit
        /// buttons and the two login labels. It does not apply resources again, so the Go button,
        /// the menu items and the grid column keep their current text.
        /// </summary>
        void changeTextCulture()
        {
            try
            {
                if (comboBoxLanguage.SelectedIndex == 0)
                {
                    this.Text = "Войти под именем";
                    label1.Text = "Язык:";
                    buttonPicture.Text = "Картинка";
                    buttonParole.Text = "Пароль";
                    buttonInArchive.Text = "В архив";
                    buttonOutArchive.Text = "Из архива";
                    Cancel.Text = "Выйти";
                    labelSublogin.Text = "СубЛогины:";
                    labelLogin.Text = "Логин:";
                }
                else if (comboBoxLanguage.SelectedIndex == 1)
                {
                    this.Text = "To login as";
                    label1.Text = "Language:";
                    buttonPicture.Text = "Image";
                    buttonParole.Text = "Password";
                    buttonInArchive.Text = "To archive";
                    buttonOutArchive.Text = "Restore";
                    Cancel.Text = "Exit";
                    labelSublogin.Text = "SubLogins:";
                    labelLogin.Text = "Login:";
                }
                
                setLoginLabel();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on each close of the form, including the one in startOk. It saves the current size
        /// to the user settings, which UserGo_Load reads back.
        /// </summary>
        private void UserGo_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Properties.Settings.Default.UserWidth = Width;
                Properties.Settings.Default.UserHeight = Height;
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1),
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The saved size is applied before CenterToScreen, so the form is centered at its restored
        /// size.
        /// </summary>
        private void UserGo_Load(object sender, EventArgs e)
        {
            try
            {
                Width = Properties.Settings.Default.UserWidth;
                Height = Properties.Settings.Default.UserHeight;

                CenterToScreen();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1),
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After the dialog closes, the account label is read again from the settings.
        /// </summary>
        private void buttonWWW_Click(object sender, EventArgs e)
        {
            try
            {
                WWWForm formWWW = new WWWForm(_mainForm);
                formWWW.ShowDialog();
                setLoginLabel();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1),
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// If Register is false, the label shows a fixed "not defined" text in the current
        /// language. If it is true, it shows the saved Login for either language. If the combo has
        /// no selection (index -1), the label keeps its text.
        /// </summary>
        void setLoginLabel()
        {
            if (Properties.Settings.Default.Register == false)
            {
                if (comboBoxLanguage.SelectedIndex == 0)
                {
                    labelLogin2.Text = "{ не определен }";
                }
                else if (comboBoxLanguage.SelectedIndex == 1)
                {
                    labelLogin2.Text = "{ not defined }";
                }
            }
            else if (Properties.Settings.Default.Register == true)
            {
                if (comboBoxLanguage.SelectedIndex == 0)
                {
                    labelLogin2.Text = Properties.Settings.Default.Login;
                }
                else if (comboBoxLanguage.SelectedIndex == 1)
                {
                    labelLogin2.Text = Properties.Settings.Default.Login;
                }
            }
        }

        #endregion

    }
}
