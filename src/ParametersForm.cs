/*
 * Edits the program's settings in a tabbed dialog. General values are read from the Parameter
 * table of the passed connection into the controls, and on Ok they are written back in one
 * transaction. The JointedObjects grid is saved through a data adapter, the friend and ban login
 * lists through their own connection, and the web options through the application's user settings.
 * The constructor loads everything and leaves Ok disabled; nearly every change handler enables Ok
 * and sets public restart flags, which the caller reads after the dialog closes together with
 * wasNotCancelled and makeAutoJoin. A second connection, pointed at a database file the user
 * picks, lists that file's tables and columns for the rate recalculation options.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;

namespace PrivoRio
{
    public partial class ParametersForm : Form
    {
        //класс берет выделенное в базе
        private SelectFromBase getFromBase = new SelectFromBase();

        //класс отдает культуру
        private Culture getCulture = new Culture();

        /// <summary>
        /// Connection to the database file chosen on the Number tab. getTablesList sets its
        /// connection string, and getPropertyList and comboBoxTableBase_SelectedIndexChanged reuse
        /// it. Each of them opens and closes it around its read, so it is closed between calls.
        /// </summary>
        private OleDbConnection accdbConnection = new OleDbConnection();
        /// <summary>
        /// The connection passed in by the caller. The constructor reads from it at once, and
        /// saveValue begins a transaction on it, so it must already be open.
        /// </summary>
        OleDbConnection _connection;

        public string fileViewTree;
        /// <summary>
        /// Initial states of the automatic-joint and only-objects boxes. They come from the
        /// constructor and GetParameters applies them; the Parameter table is not read for these
        /// two here, although saveValue writes both as AutomaticJoint and OnlyObjects.
        /// </summary>
        bool _avtoJoint;
        bool _avtoJoint2;
        private MainForm _mainForm = null;

        /// <summary>
        /// Names typed into the NameObject column during this dialog.
        /// dataGridViewOnlyObjects_CellEndEdit checks new names against this list and adds them to
        /// it. Rows loaded from JointedObjects are not put in it.
        /// </summary>
        private List<string> listOnlyObject = new List<string>();
        /// <summary>
        /// Table bound to dataGridViewOnlyObjects. OnlyObjectsDataGridView creates it together with
        /// adapter2, and saveAdapter writes its pending changes back through that adapter.
        /// </summary>
        private DataTable tbOnly;
        private OleDbDataAdapter adapter2;
        private DateTime _dateTime;

        /// <summary>
        /// Text of the NameObject cell when its edit began, kept by CellBeginEdit. CellEndEdit puts
        /// it back after a rejected edit. When it is empty, which marks a newly added row,
        /// CellEndEdit removes the row instead.
        /// </summary>
        private string oldValue = "";

        /// <summary>
        /// Public flags for the caller, set by change handlers. restartAlways comes from the
        /// period, date, view and some plan-sum options; the other two come from options that touch
        /// the fact side or the plan side. The constructor clears all three at its end.
        /// </summary>
        public bool restartAlways = false,
           restartIfNoneFoldersFact = false,
            restartIfNoneFoldersPlan = false;

        /// <summary>
        /// Set when the friend or ban grid is edited, added to or deleted from. writeBanAndFriend
        /// rewrites only a list whose flag is set.
        /// </summary>
        bool changeFriend = false, 
            changeBan = false;

        /// <summary>
        /// Set by parametersOk only when the join-after-Ok box is checked at save time. It stays
        /// false on Cancel or after a failed check.
        /// </summary>
        public bool makeAutoJoin = false;
        /// <summary>
        /// Becomes true only after parametersOk has passed buttonOkTest and run the saves. Cancel,
        /// closing the window, or a failed check all leave it false.
        /// </summary>
        public bool wasNotCancelled = false;

        List<string> listTotal = new List<string>();

        /// <summary>
        /// tabObject picks the page shown first: 0 the system page, 1 the report page, 2 the web
        /// page. Any other value keeps the designer's first page. dateTime becomes the reference
        /// day for the default period dates, and avtoJoint and avtoJoint2 set the two joint boxes.
        /// Any exception in the steps below shows its message and leaves the rest of the setup
        /// undone.
        /// </summary>
        public ParametersForm(OleDbConnection connection, DateTime dateTime, bool avtoJoint, bool avtoJoint2, int tabObject, MainForm mainForm)
        {
            try
            {
                InitializeComponent();
                // Mono rebuilds a bound grid's columns when its handle is created, so the handles come first
                IntPtr handle = dataGridViewOnlyObjects.Handle, handle2 = dataGridViewFriend.Handle, handle3 = dataGridViewBan.Handle;
                // Mono's grid doubles the new row of a bound table, so each typed login was saved with
                // an empty one. There each list ends in an empty row of its own, where a new login is
                // typed, as in the login form. Mono's grid also deletes rows without UserDeletingRow and
                // UserDeletedRow, which mark a list as changed, so there the form deletes them itself.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    // Both login grids get the same three handlers. The lambdas capture grid, the
                    // foreach variable, and since C# 5 each iteration has its own copy, so each
                    // handler acts on its own grid.
                    foreach (DataGridView grid in new[] { dataGridViewFriend, dataGridViewBan })
                    {
                        grid.AllowUserToAddRows = false;
                        grid.AllowUserToDeleteRows = false;
                        // The Delete key removes the current login through deleteLogin, which also
                        // sets that list's change flag.
                        grid.PreviewKeyDown += (sender, e) => { if (e.KeyCode == Keys.Delete) deleteLogin(grid); };
                        // This fires when banFriendDataGridView binds the DataTable, so each list
                        // starts with one empty row at its end. writeBanAndFriend skips that last
                        // row when it saves.
                        grid.DataSourceChanged += (sender, e) => ((DataTable)grid.DataSource).Rows.Add();
                        grid.CellEndEdit += (sender, e) =>
                        {
                            // A new empty row is added only when the row just edited was the last
                            // one and now holds text. Example: with "a" and one empty row (Count
                            // 2), typing "b" into index 1 adds a third, empty row. Editing "a" at
                            // index 0 adds nothing.
                            if (e.RowIndex == grid.Rows.Count - 1 && grid.Rows[e.RowIndex].Cells["Login"].Value.ToString() != "")
                                ((DataTable)grid.DataSource).Rows.Add();
                        };
                    }
                }
                this._connection = connection;
                this._dateTime = dateTime;
                this._avtoJoint = avtoJoint;
                this._avtoJoint2 = avtoJoint2;
                this._mainForm = mainForm;

                //переключение закладки таб
                if (tabObject == 0)
                {
                    this.tabControlParameter.SelectedTab = this.tabPageSystem;
                }
                else if (tabObject == 1)
                {
                    this.tabControlParameter.SelectedTab = this.tabPageReport;
                }
                else if (tabObject == 2)
                {
                    this.tabControlParameter.SelectedTab = this.tabPageWWW;
                }

                // GetParameters overwrites this with the saved NowTime value.
                this.checkBoxNow.Checked = true;
                // Ok starts disabled. Nearly every change handler enables it, and GetParameters
                // disables it again once loading is done.
                this.Ok.Enabled = false;

                // The joint box still has its designer state at this point, so this block sets up
                // the disabled dependent boxes for the unchecked case. When GetParameters later
                // checks the joint box, its CheckedChanged handler enables them again.
                if (!this.checkBoxAutomaticJoint.Checked)
                {
                    this.checkBoxOnlyObjects.Enabled = false;
                    this.checkBoxOnlyObjects.Checked = false;
                    this.checkBoxJoinAfterOk.Enabled = false;
                }
                else
                {
                    this.checkBoxOnlyObjects.Enabled = true;
                    this.checkBoxJoinAfterOk.Enabled = true;
                }

                // Every plus and minus box is still unchecked here, so this disables and clears
                // both total boxes. GetParameters sets the plus and minus boxes before the totals,
                // and their handlers rerun this rule, so a saved total is applied after its box
                // has been enabled.
                ComboPastFuture();

                // Reference day for comboboxDefault's period dates. Its ValueChanged handler sets
                // restartAlways, which is cleared again at the end of the constructor.
                this.dateTimePickerNow.Value = dateTime;
                checkBoxPlanEnabled();

                // Lists, as unit choices, the NameColumn of each Columns row with
                // ObjectOrOperation 0 and Format 'Число'. LIKE without wildcards matches the whole
                // value, so it works here as an equality test.
                OleDbCommand command3 = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation LIKE 0 AND Format LIKE 'Число'", connection);
                OleDbDataReader reader3;
                reader3 = command3.ExecuteReader();

                while (reader3.Read())
                {
                    this.comboBoxMeasureNew.Items.Add(reader3["NameColumn"].ToString());
                }

                //чтение текущей папки (показателя)
                //строчка добавления вручную, нет возможности добавлять в таблицу- настройки
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                {
                    // The count unit is added under the label of the current UI culture.
                    // GetParameters, comboNumberOfThings and
                    // comboBoxMeasureNew_SelectedIndexChanged accept either label. Only ru-RU and
                    // en-US add an item to either list, and the server list needs one for the
                    // index set below.
                    this.comboBoxMeasureNew.Items.Add("Количество вещей");
                    this.comboBoxServer.Items.Add("По умолчанию");
                }
                else if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    this.comboBoxMeasureNew.Items.Add("Number of things");
                    this.comboBoxServer.Items.Add("Default");
                }


                // Selects the only entry of the server list, the default item added above.
                comboBoxServer.SelectedIndex = 0;

                // Sorting reorders the unit list by text, so units are always selected by their
                // text, never by a fixed index.
                this.comboBoxMeasureNew.Sorted = true;

                // Fills the period, time-unit and turnover lists. This must happen before
                // GetParameters runs inside OnlyObjectsDataGridView, because GetParameters selects
                // saved indexes in these lists.
                setLocalisation();
                
                // Loads the joined-object grid and then calls GetParameters, which fills every
                // control from the Parameter table.
                OnlyObjectsDataGridView(connection);

                reader3.Close();

                // The turnover lock for the count unit is applied here because
                // SelectionChangeCommitted fires only when the user makes a choice, not on the
                // selection GetParameters makes.
                comboNumberOfThings();
                // Enables each period picker only when its list is on the arbitrary-date entry.
                dateTimePickerControl();

                // The dictionary button follows the only-objects box, as it does in that box's
                // CheckedChanged handler.
                if (!this.checkBoxOnlyObjects.Checked)
                {
                    this.buttonDictionary.Enabled = false;
                }
                else
                {
                    this.buttonDictionary.Enabled = true;
                }

                // Loads both login lists and calls GetParameters a second time. The controls are
                // filled again and Ok is disabled again.
                banFriendDataGridView(connection);
                // The web options are read from the user settings after the Parameter values.
                setWWW();

                //переменные в запуск из главной формы
                this.restartAlways = false;
                // The loading steps above change controls whose handlers set these flags. All
                // three are reset here so that the caller sees only changes the user made.
                this.restartIfNoneFoldersFact = false;
                this.restartIfNoneFoldersPlan = false;

            }
            catch (System.Exception error)
            {
                // The exception's own message is shown, with message 1 as the caption, the pattern
                // every handler in this form uses.
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Binds two DataTables read from LoginBanOrFriend in the Delivery.accdb file under the
        /// data directory: Status 1 rows go to the friend grid and Status 0 rows to the ban grid.
        /// It uses its own connection rather than the one passed in. The passed connection is used
        /// only by the GetParameters call at the end.
        /// </summary>
        private void banFriendDataGridView(OleDbConnection connection)
        {
            try
            {

                OleDbConnection connBanFriend = new OleDbConnection();
                connBanFriend.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD");
                connBanFriend.Open();

                //друзья            

                string sfr = "select * from LoginBanOrFriend WHERE Status = 1";
                OleDbCommand comfr = new OleDbCommand(sfr, connBanFriend);
                // The table names are only labels. Only the Login column stays visible, because ID
                // and Status are hidden below.
                DataTable tbfr = new DataTable("Friends");
                OleDbDataAdapter adafr = new OleDbDataAdapter(comfr);
                adafr.Fill(tbfr);

                this.dataGridViewFriend.DataSource = tbfr;
                connBanFriend.Close();
                // Columns are looked up by name, so the table must have ID and Status columns. A
                // missing one throws, and the catch shows its message.
                this.dataGridViewFriend.Columns["ID"].Visible = false;
                this.dataGridViewFriend.Columns["Status"].Visible = false;


                //баны
                string sba = "select * from LoginBanOrFriend WHERE Status = 0";
                OleDbCommand comba = new OleDbCommand(sba, connBanFriend);
                DataTable tbba = new DataTable("Bans");
                OleDbDataAdapter adaba = new OleDbDataAdapter(comba);
                // The connection was closed after the first fill. Fill opens it for this read and
                // closes it again afterwards, so the Close below only repeats that state.
                adaba.Fill(tbba);

                this.dataGridViewBan.DataSource = tbba;
                connBanFriend.Close();
                this.dataGridViewBan.Columns["ID"].Visible = false;
                this.dataGridViewBan.Columns["Status"].Visible = false;
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            // This call sits outside the try, so GetParameters runs whether or not the lists
            // loaded.
            GetParameters(connection);
        }

        /// <summary>
        /// Loads JointedObjects through adapter2 into tbOnly and binds it to the grid. The grid
        /// stays disabled until the only-objects box is checked. Like banFriendDataGridView, it
        /// ends by calling GetParameters whatever happened.
        /// </summary>
        private void OnlyObjectsDataGridView(OleDbConnection connection)
        {
            try
            {
                OleDbCommand cmd = connection.CreateCommand();
                cmd.CommandType = CommandType.Text;

                cmd.CommandText = "select * from JointedObjects";
                // A fresh table and adapter are created on each call. saveAdapter depends on both
                // having been created here.
                tbOnly = new DataTable("JointedObjects");
                adapter2 = new OleDbDataAdapter(cmd);
                //создание Update команды
                OleDbCommandBuilder builder2 = new OleDbCommandBuilder(this.adapter2);
                // GetUpdateCommand needs a primary key or unique column on JointedObjects. Only
                // the update command is set explicitly; the builder stays attached to adapter2 and
                // can generate insert and delete commands when saveAdapter calls Update.
                this.adapter2.UpdateCommand = builder2.GetUpdateCommand();

                adapter2.Fill(this.tbOnly);
                this.dataGridViewOnlyObjects.DataSource = this.tbOnly;

                // ID is hidden. The name column is Cells[1], next to the hidden ID, and the edit
                // handlers read it by that index.
                this.dataGridViewOnlyObjects.Columns["ID"].Visible = false;

                // Stays disabled until checkBoxOnlyObjects_CheckedChanged enables it.
                // GetParameters may trigger that at once by checking the box.
                this.dataGridViewOnlyObjects.Enabled = false;

                this.dataGridViewOnlyObjects.Columns["NameObject"].HeaderText = getCulture.getMessage(16);

            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

            }
            GetParameters(connection);
        }

        /// <summary>
        /// Writes the added, changed and deleted rows of tbOnly back to JointedObjects. This runs
        /// outside saveValue's transaction, so either save can succeed without the other. A failure
        /// shows its message, and the dialog still closes.
        /// </summary>
        private void saveAdapter()
        {
            try
            {
                adapter2.Update(tbOnly);
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Shared by the Ok button and by the F10 and Ctrl+Enter keys. The order is: check,
        /// Parameter table in one transaction, user settings, joined objects, result flags, login
        /// lists, close. Each save method catches and reports its own errors, so a failed save does
        /// not stop the later ones or the close.
        /// </summary>
        private void parametersOk()
        {
            try
            {
                if (buttonOkTest())
                {

                    saveValue();
                    saveWWW();
                    saveAdapter();

                    this.wasNotCancelled = true;
                    if (this.checkBoxJoinAfterOk.Checked)
                    {
                        this.makeAutoJoin = true;
                    }

                    writeBanAndFriend();

                    this.Close();
                    
                }
                else
                {
                    // A failed check can only come from the base recalculation settings. The
                    // Number tab that holds those controls is shown before the message.
                    tabControlParameter.SelectedTab = tabPageNumber;
                    MessageBox.Show(getCulture.getMessage(273), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

       
        /// <summary>
        /// Ok button. It is also the form's AcceptButton, so Enter triggers it too while it is
        /// enabled.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            
            parametersOk();

        }

        /// <summary>
        /// Closes without saving. The button's DialogResult is Cancel, and wasNotCancelled stays
        /// false.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void ParametersForm_Load(object sender, EventArgs e)
        {


        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void comboBoxObjects_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The object grid and the dictionary button follow the box. This also runs when
        /// GetParameters sets the box, and when unchecking the joint box clears it.
        /// </summary>
        private void checkBoxOnlyObjects_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.Ok.Enabled = true;

                if (this.checkBoxOnlyObjects.Checked)
                {
                    this.dataGridViewOnlyObjects.Enabled = true;
                }
                else
                {
                    this.dataGridViewOnlyObjects.Enabled = false;
                }
                if (!this.checkBoxOnlyObjects.Checked)
                {
                    this.buttonDictionary.Enabled = false;
                }
                else
                {
                    this.buttonDictionary.Enabled = true;
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void checkBoxOnlyObjects_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unchecking clears both dependent boxes; clearing only-objects runs that box's own
        /// handler, which disables the object grid. Checking only enables the two boxes again and
        /// leaves their checked states as they were.
        /// </summary>
        private void checkBoxAutomaticJoint_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.Ok.Enabled = true;

                if (!this.checkBoxAutomaticJoint.Checked)
                {
                    this.checkBoxOnlyObjects.Enabled = false;
                    this.checkBoxOnlyObjects.Checked = false;
                    this.checkBoxJoinAfterOk.Enabled = false;
                    this.checkBoxJoinAfterOk.Checked = false;
                }
                else if(this.checkBoxAutomaticJoint.Checked)
                {
                    this.checkBoxOnlyObjects.Enabled = true;
                    this.checkBoxJoinAfterOk.Enabled = true;
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// A fact total box is usable only while both its plus and its minus box are checked;
        /// otherwise it is disabled and unchecked. Example: unchecking past minus while past plus
        /// stays checked disables and clears the past total.
        /// </summary>
        private void ComboPastFuture()
        {
            try
            {
                if (this.checkBoxPastPlus.Checked && this.checkBoxPastMinus.Checked)
                {
                    this.checkBoxPastTotal.Enabled = true;
                }
                else
                {
                    this.checkBoxPastTotal.Enabled = false;
                    this.checkBoxPastTotal.Checked = false;
                }
                if (this.checkBoxFuturePlus.Checked && this.checkBoxFutureMinus.Checked)
                {
                    this.checkBoxFutureTotal.Enabled = true;
                }
                else
                {
                    this.checkBoxFutureTotal.Enabled = false;
                    this.checkBoxFutureTotal.Checked = false;
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        //включения/отключения сумм в окне ориентации сроков
        private void ComboPastFuturePlan()
        {
            // Applies the same rule to the plan boxes, except that a disabled total keeps its
            // Checked state, and saveValue writes that state as it stands.
            try
            {
                if (this.checkBoxPlanPastPlus.Checked && this.checkBoxPlanPastMinus.Checked)
                {
                    this.checkBoxPlanPastTotal.Enabled = true;
                }
                else
                {
                    this.checkBoxPlanPastTotal.Enabled = false;
                }
                if (this.checkBoxPlanFuturePlus.Checked && this.checkBoxPlanFutureMinus.Checked)
                {
                    this.checkBoxPlanFutureTotal.Enabled = true;
                }
                else
                {
                    this.checkBoxPlanFutureTotal.Enabled = false;
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The past plus and minus boxes set restartAlways. The future pair below sets
        /// restartIfNoneFoldersFact instead.
        /// </summary>
        private void checkBoxPastPlus_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;

            ComboPastFuture();
            this.restartAlways = true;
        }

        private void checkBoxPastMinus_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;

            ComboPastFuture();
            this.restartAlways = true;
        }

        private void checkBoxFuturePlus_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;

            ComboPastFuture();
            this.restartIfNoneFoldersFact = true;
        }

        private void checkBoxFutureMinus_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;

            ComboPastFuture();
            this.restartIfNoneFoldersFact = true;
        }

        /// <summary>
        /// Refreshes the base-recalculation controls each time the Number tab is shown.
        /// </summary>
        private void tabControlParameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.tabControlParameter.SelectedTab == this.tabPageNumber)
                {
                    switchButtonBase();
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); ;
            }
        }

        private void ParametersForm_Click(object sender, EventArgs e)
        {

        }

        private void tabControlParameter_Click(object sender, EventArgs e)
        {

        }

        private void tabControlParameter_Selecting(object sender, TabControlCancelEventArgs e)
        {

        }

        /// <summary>
        /// Any edit of the carantine text enables Ok. saveValue stores the text as typed, and
        /// GetParameters reads it back as a whole number.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        private void comboBoxFailView_TextChanged(object sender, EventArgs e)
        {

        }

        private void comboBoxObjects_TextChanged(object sender, EventArgs e)
        {

        }

        private void checkBox4_Click(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        private void checkBoxDefault_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void comboBoxMeasuring_TextChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        /// <summary>
        /// Probability affects both the fact side and the plan side, so it sets both flags.
        /// </summary>
        private void checkBoxProbability_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            this.restartIfNoneFoldersPlan = true;

        }

        /// <summary>
        /// Among the fact period boxes, past, now, future and the future total set
        /// restartIfNoneFoldersFact. The past total also sets restartAlways.
        /// </summary>
        private void checkBoxPast_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            
        }

        private void checkBoxPastTotal_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            this.restartAlways = true;
        }

        private void checkBoxNow_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            
        }

        private void checkBoxFutureTotal_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            
        }

        private void checkBoxFuture_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
        }

        /// <summary>
        /// Each of the three picker dates sets restartAlways. comboboxDefault moves the past and
        /// future pickers itself, so changing a period or a day count also sets the flag through
        /// these handlers.
        /// </summary>
        private void dateTimePickerPast_ValueChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartAlways = true;
        }

        private void dateTimePickerNow_ValueChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartAlways = true;
        }

        private void dateTimePickerFuture_ValueChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartAlways = true;
        }

        /// <summary>
        /// загрузка общих настроек
        /// </summary>
        /// <param name="connection"></param>
        private void GetParameters(OleDbConnection connection)
        {
            // Reads each row of Parameter as a NameParameter and ValueParameter pair and keeps the
            // value of each known name in a local, then pushes the locals into the controls. A
            // name absent from the table keeps the default set here: 0, empty text, or 1 for the
            // two day counts. Unknown names are ignored, and a repeated name keeps its last row.
            // Every control assignment fires its change handler, so the method ends by disabling
            // Ok. It runs twice during construction.
            try
            {
                int carantine = 0;
                string measurin = null;
                int probability = 0;
                int dPast = 0;
                int dFuture = 0;
                int dNumericPast = 1;
                int dNumericFuture = 1;
                int pastTime = 0;
                int pastPlus = 0;
                int pastMinus = 0;
                int pastTotal = 0;
                int nowTime = 0;
                int futurePlus = 0;
                int futureMinus = 0;
                int futureTotal = 0;
                int futureTime = 0;
                int emptyRows = 0;
                int turnover = 0;
                int clickStyle = 0;
                int reportView = 0;
                int numberOfEntries = 0;
                int pastTimePlan = 0;
                int pastPlusPlan = 0;
                int pastMinusPlan = 0;
                int totalPlan = 0;
                int nowPlan = 0;
                int futurePlusPlan = 0;
                int futureMinusPlan = 0;
                int totalPlanFuture = 0;
                int futurePlan = 0;
                int jointPlanFact = 0;
                int planFactAction = 0;
                int fileIcon = 0;
                string baseString = "";
                int yesNoCoefficient = 0;
                int yesNoBase = 0;
                int inverseRate = 0;
                double coefficient = 0;
                string tableBase = "";
                string dateBase = "";
                string rateBase = "";
                int dateTime = 0;
                int autoAction = 0;
                int courseAction = 0;

                // Convert.ToInt32 throws on a value that is not a whole number, such as "1.5". The
                // catch then shows the message, and none of the controls is filled from this read.
                OleDbCommand command = new OleDbCommand("SELECT * FROM Parameter", connection);

                OleDbDataReader reader;
                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    if (reader["NameParameter"].ToString() == "Carantin")
                    {
                        carantine = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "Measuring")
                    {
                        measurin = reader["ValueParameter"].ToString();
                    }
                    else if (reader["NameParameter"].ToString() == "Probability")
                    {
                        probability = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "DefaultPast")
                    {
                        dPast = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "DefaultFuture")
                    {
                        dFuture = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "DefaultNumericFuture")
                    {
                        dNumericFuture = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "PastTime")
                    {
                        pastTime = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "PastPlusTurnover")
                    {
                        pastPlus = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "PastMinusTurnover")
                    {
                        pastMinus = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "PastTotalTurnover")
                    {
                        pastTotal = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "NowTime")
                    {
                        nowTime = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "FuturePlusTurnover")
                    {
                        futurePlus = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "FutureMinusTurnover")
                    {
                        futureMinus = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "FutureTotalTurnover")
                    {
                        futureTotal = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "FutureTime")
                    {
                        futureTime = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "EmptyRows")
                    {
                        emptyRows = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "TurnoverFullOrShort")
                    {
                        turnover = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "ClickStyle")
                    {
                        clickStyle = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "OperationView")
                    {
                        reportView = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "NumberEntries")
                    {
                        numberOfEntries = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "PastTimePlan")
                    {
                        pastTimePlan = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "PastPlusTurnoverPlan")
                    {
                        pastPlusPlan = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "PastMinusTurnoverPlan")
                    {
                        pastMinusPlan = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "PastTotalTurnoverPlan")
                    {
                        totalPlan = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "NowTimePlan")
                    {
                        nowPlan = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "FuturePlusTurnoverPlan")
                    {
                        futurePlusPlan = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "FutureMinusTurnoverPlan")
                    {
                        futureMinusPlan = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "FutureTotalTurnoverPlan")
                    {
                        totalPlanFuture = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "FutureTimePlan")
                    {
                        futurePlan = Convert.ToInt32(reader["ValueParameter"]);
                    }

                    else if (reader["NameParameter"].ToString() == "JointPlanFact")
                    {
                        jointPlanFact = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "PlanFactAction")
                    {
                        planFactAction = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "FileIcon")
                    {
                        fileIcon = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "BaseString")
                    {
                        baseString = reader["ValueParameter"].ToString();
                    }
                    else if (reader["NameParameter"].ToString() == "YesNoCoefficient")
                    {
                        yesNoCoefficient = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "YesNoBase")
                    {
                        yesNoBase = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "InverseRate")
                    {
                        inverseRate = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "Coefficient")
                    {
                        // Coefficient is parsed with the invariant culture, which matches
                        // saveValue writing it with a dot as the decimal separator. Example: "2.5"
                        // reads as 2.5 under ru-RU too.
                        coefficient = Convert.ToDouble(reader["ValueParameter"], System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else if (reader["NameParameter"].ToString() == "TableBase")
                    {
                        tableBase = reader["ValueParameter"].ToString();
                    }
                    else if (reader["NameParameter"].ToString() == "DateBase")
                    {
                        dateBase = reader["ValueParameter"].ToString();
                    }
                    else if (reader["NameParameter"].ToString() == "RateBase")
                    {
                        rateBase = reader["ValueParameter"].ToString();
                    }
                    else if (reader["NameParameter"].ToString() == "DateTime")
                    {
                        dateTime = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "autoAction")
                    {
                        autoAction = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "courseAction")
                    {
                        courseAction = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "DefaultNumericPast")
                    {
                        dNumericPast = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    else if (reader["NameParameter"].ToString() == "DefaultNumericFuture")
                    {
                        dNumericFuture = Convert.ToInt32(reader["ValueParameter"]);
                    }
                  
                }
                reader.Close();

                //угол зрения
                this.textBoxCarantine.Text = carantine.ToString();

                //автострыковка
                if (!this._avtoJoint)
                {
                    // Setting Checked to true fires checkBoxAutomaticJoint_CheckedChanged, which
                    // enables the dependent boxes. The informational note is tied to Click, which
                    // a programmatic change does not raise.
                    this.checkBoxAutomaticJoint.Checked = false;
                }
                else
                {
                    this.checkBoxAutomaticJoint.Checked = true;
                }
                if (!this._avtoJoint2)
                {
                    this.checkBoxOnlyObjects.Checked = false;
                }
                else
                {
                    this.checkBoxOnlyObjects.Checked = true;
                }

                //единица измерения
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString())
                {
                    // A saved count unit in either language is mapped to the label this culture
                    // put in the list. Example: under en-US a saved "Количество вещей" selects
                    // "Number of things".
                    case "ru-RU":
                        if (measurin == "Количество вещей"
                            || measurin == "Number of things")
                        {
                            this.comboBoxMeasureNew.SelectedItem = "Количество вещей";
                        }
                        break;
                    case "en-US":
                        if (measurin == "Количество вещей"
                            || measurin == "Number of things")
                        {
                            this.comboBoxMeasureNew.SelectedItem = "Number of things";
                        }
                        break;
                    default:
                        break;
                }

                // Any other saved unit, a column name, is selected by its text.
                if (measurin != "Количество вещей" && measurin != "Number of things")
                {
                    this.comboBoxMeasureNew.SelectedItem = measurin;
                }

                //учитывать вероятность
                if (probability == 0)
                {
                    this.checkBoxProbability.Checked = false;
                }
                else
                {
                    this.checkBoxProbability.Checked = true;
                }

                //период по умолчанию
                this.comboBoxDefaultPast.SelectedIndex = dPast;
                // The saved indexes select entries 0 to 4 of the lists setLocalisation filled. An
                // index outside that range throws and stops the load. Each selection changes the
                // list's text, which runs its TextChanged handler to show or hide the day count
                // and recompute the dates.
                this.comboBoxDefaultFuture.SelectedIndex = dFuture;
                // The day counts are set after the lists. Their ValueChanged handler runs
                // comboboxDefault again with the loaded count.
                this.numericUpDownDefaultPast.Value = dNumericPast;
                this.numericUpDownDefaultFuture.Value = dNumericFuture;

                // Each check-box flag maps 0 to unchecked and any other number to checked.
                if (pastTime == 0)
                {
                    this.checkBoxPast.Checked = false;
                }
                else
                {
                    this.checkBoxPast.Checked = true;
                }
                if (pastPlus == 0)
                {
                    this.checkBoxPastPlus.Checked = false;
                }
                else
                {
                    this.checkBoxPastPlus.Checked = true;
                }
                if (pastMinus == 0)
                {
                    this.checkBoxPastMinus.Checked = false;
                }
                else
                {
                    this.checkBoxPastMinus.Checked = true;
                }
                if (pastTotal == 0)
                {
                    this.checkBoxPastTotal.Checked = false;
                }
                else
                {
                    this.checkBoxPastTotal.Checked = true;
                }
                if (nowTime == 0)
                {
                    this.checkBoxNow.Checked = false;
                }
                else
                {
                    this.checkBoxNow.Checked = true;
                }
                if (futurePlus == 0)
                {
                    this.checkBoxFuturePlus.Checked = false;
                }
                else
                {
                    this.checkBoxFuturePlus.Checked = true;
                }
                if (futureMinus == 0)
                {
                    this.checkBoxFutureMinus.Checked = false;
                }
                else
                {
                    this.checkBoxFutureMinus.Checked = true;
                }
                if (futureTotal == 0)
                {
                    this.checkBoxFutureTotal.Checked = false;
                }
                else
                {
                    this.checkBoxFutureTotal.Checked = true;
                }
                if (futureTime == 0)
                {
                    this.checkBoxFuture.Checked = false;
                }
                else
                {
                    this.checkBoxFuture.Checked = true;
                }
                if (emptyRows == 0)
                {
                    this.checkBoxEmptyRows.Checked = false;
                }
                else
                {
                    this.checkBoxEmptyRows.Checked = true;
                }
                // Only 0, the full entry, and 1, the short entry, are mapped. Any other saved
                // value leaves the turnover list as it was.
                if (turnover == 0)//полные обороты, двойная запись
                {
                    this.comboBoxTurnover.SelectedIndex = 0;
                }
                else if (turnover == 1)
                {
                    this.comboBoxTurnover.SelectedIndex = 1;
                }

                // ClickStyle 0 selects one click and any other value two clicks. OperationView
                // below works the same way with the report and last-entries buttons.
                if (clickStyle == 0)
                {
                    this.radioButtonOneClick.Checked = true;
                }
                else
                {
                    this.radioButtonTwoClick.Checked = true;
                }

                if (reportView == 0)
                {
                    this.radioButtonReport.Checked = true;
                }
                else
                {
                    this.radioButtonLastEntries.Checked = true;
                }

                // NumberEntries must not exceed the control's maximum of 1000, or setting Value
                // throws and the rest of the load is skipped.
                this.numericUpDownLastEntries.Value = numberOfEntries;

                if (pastTimePlan == 0)
                {
                    this.checkBoxPlanPast.Checked = false;
                }
                else
                {
                    this.checkBoxPlanPast.Checked = true;
                }
                if (pastPlusPlan == 0)
                {
                    this.checkBoxPlanPastPlus.Checked = false;
                }
                else
                {
                    this.checkBoxPlanPastPlus.Checked = true;
                }
                if (pastMinusPlan == 0)
                {
                    this.checkBoxPlanPastMinus.Checked = false;
                }
                else
                {
                    this.checkBoxPlanPastMinus.Checked = true;
                }
                if (totalPlan == 0)
                {
                    this.checkBoxPlanPastTotal.Checked = false;
                }
                else
                {
                    this.checkBoxPlanPastTotal.Checked = true;
                }
                if (nowPlan == 0)
                {
                    this.checkBoxPlanNow.Checked = false;
                }
                else
                {
                    this.checkBoxPlanNow.Checked = true;
                }
                if (futurePlusPlan == 0)
                {
                    this.checkBoxPlanFuturePlus.Checked = false;
                }
                else
                {
                    this.checkBoxPlanFuturePlus.Checked = true;
                }
                if (futureMinusPlan == 0)
                {
                    this.checkBoxPlanFutureMinus.Checked = false;
                }
                else
                {
                    this.checkBoxPlanFutureMinus.Checked = true;
                }
                if (totalPlanFuture == 0)
                {
                    this.checkBoxPlanFutureTotal.Checked = false;
                }
                else
                {
                    this.checkBoxPlanFutureTotal.Checked = true;
                }
                if (futurePlan == 0)
                {
                    this.checkBoxPlanFuture.Checked = false;
                }
                else
                {
                    this.checkBoxPlanFuture.Checked = true;
                }

                // Setting the fact-plan boxes runs their handlers, which set restartAlways; the
                // constructor resets that flag at its end.
                if (jointPlanFact == 0)
                {
                    this.checkBoxFactPlan.Checked = false;
                }
                else
                {
                    this.checkBoxFactPlan.Checked = true;
                }
                if (planFactAction == 0)
                {
                    this.checkBoxPlanFactAction.Checked = false;
                }
                else
                {
                    this.checkBoxPlanFactAction.Checked = true;
                }
                //иконки файлов
                if (fileIcon == 0)
                {
                    this.checkBoxFileIcon.Checked = false;
                }
                else
                {
                    this.checkBoxFileIcon.Checked = true;
                }
                //пересчет по курсу
                this.textBoxBaseSelect.Text = baseString;

                // With a saved base path, the table, date and rate lists are filled first, so the
                // saved names can be selected from them further down.
                if (baseString != "")
                {
                    getTablesList(baseString);
                }

                // Setting the coefficient and base boxes runs switchButtonBase through their
                // handlers. This enables the base controls to match the loaded path.
                if (yesNoCoefficient == 0)
                {
                    this.checkBoxCoefficient.Checked = false;
                }
                else
                {
                    this.checkBoxCoefficient.Checked = true;
                }
                if (yesNoBase == 0)
                {
                    this.checkBoxBase.Checked = false;
                }
                else
                {
                    this.checkBoxBase.Checked = true;
                }
                if (inverseRate == 0)
                {
                    this.checkBoxInverse.Checked = false;
                }
                else
                {
                    this.checkBoxInverse.Checked = true;
                }
                // A saved coefficient above the control's maximum of 10000 throws, and the rest of
                // the load is skipped.
                this.numericUpDownCoefficient.Value = Convert.ToDecimal(coefficient);
                // The table is selected before the date and rate. Its SelectedIndexChanged handler
                // refills the date and rate lists for that table and selects their first entries,
                // which the next two lines then replace with the saved names.
                this.comboBoxTableBase.SelectedItem = tableBase;
                this.comboBoxBaseDate.SelectedItem = dateBase;
                this.comboBoxBaseRate.SelectedItem = rateBase;

                // The DateTime parameter holds the index, 0 to 5, of the time-unit list.
                this.comboBoxDateTime.SelectedIndex = dateTime;

                if (autoAction == 0)
                {
                    this.checkBoxAutoAction.Checked = false;
                }
                else
                {
                    this.checkBoxAutoAction.Checked = true;
                }
                if (courseAction == 0)
                {
                    this.checkBoxCourse.Checked = false;
                }
                else
                {
                    this.checkBoxCourse.Checked = true;
                }

                // Recomputes the past and future dates from the final list indexes, day counts and
                // reference day. Then Ok is disabled, because the handlers fired above have
                // enabled it.
                comboboxDefault();
                this.Ok.Enabled = false;
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// сохранение общих настроек
        /// </summary>
        private void saveValue()
        {
            //транзакция
            OleDbTransaction trans = _connection.BeginTransaction();
            // Writes each setting as an UPDATE of its Parameter row inside one transaction,
            // committed only after every statement has succeeded. Check boxes become 0 or 1, list
            // choices become their index, and text values go in through parameters. The rows must
            // already exist: an UPDATE of an absent name changes nothing and raises no error.
            // BeginTransaction runs before the try, so a failure there reaches parametersOk's
            // catch instead.
            try
            {
                OleDbCommand command1 = new OleDbCommand("UPDATE Parameter SET ValueParameter = ? WHERE NameParameter LIKE \"Carantin\"", _connection);
                // The ? placeholder is positional in OleDb, so the parameter name given here plays
                // no part in binding.
                command1.Parameters.AddWithValue("@ValueParameter", this.textBoxCarantine.Text);
                command1.Transaction = trans;
                command1.ExecuteNonQuery();

                if (!this.checkBoxAutomaticJoint.Checked)
                {
                    OleDbCommand command = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"AutomaticJoint\"", _connection);
                    //в транзакцию
                    command.Transaction = trans;
                    command.ExecuteNonQuery();
                }
                else if (this.checkBoxAutomaticJoint.Checked)
                {
                    OleDbCommand command = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"AutomaticJoint\"", _connection);
                    //в транзакцию
                    command.Transaction = trans;
                    command.ExecuteNonQuery();
                }
                if (!this.checkBoxOnlyObjects.Checked)
                {
                    OleDbCommand command45 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"OnlyObjects\"", _connection);
                    //в транзакцию
                    command45.Transaction = trans;
                    command45.ExecuteNonQuery();
                }
                else
                {
                    OleDbCommand command45 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"OnlyObjects\"", _connection);
                    //в транзакцию
                    command45.Transaction = trans;
                    command45.ExecuteNonQuery();
                }

                OleDbCommand command2 = new OleDbCommand("UPDATE Parameter SET ValueParameter = ? WHERE NameParameter LIKE \"Measuring\"", _connection);
                // SelectedItem is null when no unit is selected. ToString then throws, and
                // everything written so far is rolled back.
                command2.Parameters.AddWithValue("@ValueParameter", this.comboBoxMeasureNew.SelectedItem.ToString());
                //в транзакцию
                command2.Transaction = trans;
                command2.ExecuteNonQuery();

                if (!this.checkBoxProbability.Checked)
                {
                    OleDbCommand command5 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"Probability\"", _connection);
                    //в транзакцию
                    command5.Transaction = trans;
                    command5.ExecuteNonQuery();
                }
                else if (this.checkBoxProbability.Checked)
                {
                    OleDbCommand command5 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"Probability\"", _connection);
                    //в транзакцию
                    command5.Transaction = trans;
                    command5.ExecuteNonQuery();
                }

                // The index is written inside double quotes, a string literal in Access SQL. The
                // day counts below are written without quotes. GetParameters reads both kinds back
                // with Convert.ToInt32.
                OleDbCommand command15 = new OleDbCommand("UPDATE Parameter SET ValueParameter=\"" + this.comboBoxDefaultPast.SelectedIndex + "\" WHERE NameParameter LIKE \"DefaultPast\"", _connection);
                command15.Transaction = trans;
                command15.ExecuteNonQuery();

                OleDbCommand command151 = new OleDbCommand("UPDATE Parameter SET ValueParameter=\"" + this.comboBoxDefaultFuture.SelectedIndex + "\" WHERE NameParameter LIKE \"DefaultFuture\"", _connection);
                command151.Transaction = trans;
                command151.ExecuteNonQuery();

                OleDbCommand command155 = new OleDbCommand("UPDATE Parameter SET ValueParameter=" + this.numericUpDownDefaultPast.Value + " WHERE NameParameter LIKE \"DefaultNumericPast\"", _connection);
                command155.Transaction = trans;
                command155.ExecuteNonQuery();

                OleDbCommand command156 = new OleDbCommand("UPDATE Parameter SET ValueParameter=" + this.numericUpDownDefaultFuture.Value + " WHERE NameParameter LIKE \"DefaultNumericFuture\"", _connection);
                command156.Transaction = trans;
                command156.ExecuteNonQuery();

                if (!this.checkBoxPast.Checked)
                {
                    OleDbCommand command6 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"PastTime\"", _connection);
                    //в транзакцию
                    command6.Transaction = trans;
                    command6.ExecuteNonQuery();
                }
                else if (this.checkBoxPast.Checked)
                {
                    OleDbCommand command6 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"PastTime\"", _connection);
                    //в транзакцию
                    command6.Transaction = trans;
                    command6.ExecuteNonQuery();
                }
                if (!this.checkBoxPastPlus.Checked)
                {
                    OleDbCommand command7 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"PastPlusTurnover\"", _connection);
                    //в транзакцию
                    command7.Transaction = trans;
                    command7.ExecuteNonQuery();
                }
                else if (this.checkBoxPastPlus.Checked)
                {
                    OleDbCommand command7 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"PastPlusTurnover\"", _connection);
                    //в транзакцию
                    command7.Transaction = trans;
                    command7.ExecuteNonQuery();
                }
                if (!this.checkBoxPastMinus.Checked)
                {
                    OleDbCommand command8 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"PastMinusTurnover\"", _connection);
                    //в транзакцию
                    command8.Transaction = trans;
                    command8.ExecuteNonQuery();
                }
                else if (this.checkBoxPastMinus.Checked)
                {
                    OleDbCommand command8 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"PastMinusTurnover\"", _connection);
                    //в транзакцию
                    command8.Transaction = trans;
                    command8.ExecuteNonQuery();
                }
                if (!this.checkBoxPastTotal.Checked)
                {
                    OleDbCommand command9 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"PastTotalTurnover\"", _connection);
                    //в транзакцию
                    command9.Transaction = trans;
                    command9.ExecuteNonQuery();
                }
                else if (this.checkBoxPastTotal.Checked)
                {
                    OleDbCommand command9 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"PastTotalTurnover\"", _connection);
                    //в транзакцию
                    command9.Transaction = trans;
                    command9.ExecuteNonQuery();
                }
                if (!this.checkBoxNow.Checked)
                {
                    OleDbCommand command10 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"NowTime\"", _connection);
                    //в транзакцию
                    command10.Transaction = trans;
                    command10.ExecuteNonQuery();
                }
                else if (this.checkBoxNow.Checked)
                {
                    OleDbCommand command10 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"NowTime\"", _connection);
                    //в транзакцию
                    command10.Transaction = trans;
                    command10.ExecuteNonQuery();
                }
                if (!this.checkBoxFuturePlus.Checked)
                {
                    OleDbCommand command11 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"FuturePlusTurnover\"", _connection);
                    //в транзакцию
                    command11.Transaction = trans;
                    command11.ExecuteNonQuery();
                }
                else if (this.checkBoxFuturePlus.Checked)
                {
                    OleDbCommand command11 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"FuturePlusTurnover\"", _connection);
                    //в транзакцию
                    command11.Transaction = trans;
                    command11.ExecuteNonQuery();
                }
                if (!this.checkBoxFutureMinus.Checked)
                {
                    OleDbCommand command12 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"FutureMinusTurnover\"", _connection);
                    //в транзакцию
                    command12.Transaction = trans;
                    command12.ExecuteNonQuery();
                }
                else if (this.checkBoxFutureMinus.Checked)
                {
                    OleDbCommand command12 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"FutureMinusTurnover\"", _connection);
                    //в транзакцию
                    command12.Transaction = trans;
                    command12.ExecuteNonQuery();
                }
                if (!this.checkBoxFutureTotal.Checked)
                {
                    OleDbCommand command13 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"FutureTotalTurnover\"", _connection);
                    //в транзакцию
                    command13.Transaction = trans;
                    command13.ExecuteNonQuery();
                }
                else
                {
                    OleDbCommand command13 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"FutureTotalTurnover\"", _connection);
                    //в транзакцию
                    command13.Transaction = trans;
                    command13.ExecuteNonQuery();
                }
                if (!this.checkBoxFuture.Checked)
                {
                    OleDbCommand command14 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"FutureTime\"", _connection);
                    //в транзакцию
                    command14.Transaction = trans;
                    command14.ExecuteNonQuery();
                }
                else if (this.checkBoxFuture.Checked)
                {
                    OleDbCommand command14 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"FutureTime\"", _connection);
                    //в транзакцию
                    command14.Transaction = trans;
                    command14.ExecuteNonQuery();
                }
                // The picker dates are written inside double quotes, in DateTime's default string
                // form for the current culture.
                OleDbCommand command16 = new OleDbCommand("UPDATE Parameter SET ValueParameter=\"" + this.dateTimePickerPast.Value + "\" WHERE NameParameter LIKE \"PastDateTimePicker\"", _connection);
                command16.Transaction = trans;
                command16.ExecuteNonQuery();
                OleDbCommand command17 = new OleDbCommand("UPDATE Parameter SET ValueParameter=\"" + this.dateTimePickerFuture.Value + "\" WHERE NameParameter LIKE \"FutureDateTimePicker\"", _connection);
                command17.Transaction = trans;
                command17.ExecuteNonQuery();
                if (!this.checkBoxEmptyRows.Checked)
                {
                    OleDbCommand command18 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"EmptyRows\"", _connection);
                    //в транзакцию
                    command18.Transaction = trans;
                    command18.ExecuteNonQuery();
                }
                else if (this.checkBoxEmptyRows.Checked)
                {
                    OleDbCommand command18 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"EmptyRows\"", _connection);
                    //в транзакцию
                    command18.Transaction = trans;
                    command18.ExecuteNonQuery();
                }

                // Turnover index 1 is written as 1. Anything else, including no selection, is
                // written as 0.
                int turnovers = 0;
                if (this.comboBoxTurnover.SelectedIndex == 1)
                {
                    turnovers = 1;
                }
                OleDbCommand command19 = new OleDbCommand("UPDATE Parameter SET ValueParameter=\"" + turnovers + "\" WHERE NameParameter LIKE \"TurnoverFullOrShort\"", _connection);
                command19.Transaction = trans;
                command19.ExecuteNonQuery();

                // One click is stored as 0 and two clicks as 1, the encoding GetParameters reads.
                // OperationView below uses 0 for the report view and 1 for last entries.
                int cStyle = 0;
                if (this.radioButtonOneClick.Checked == false)
                {
                    cStyle = 1;
                }
                OleDbCommand command21 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + cStyle + " WHERE NameParameter LIKE \"ClickStyle\"", _connection);
                command21.Transaction = trans;
                command21.ExecuteNonQuery();

                int reportOrEntries = 0;
                if (this.radioButtonReport.Checked == false)
                {
                    reportOrEntries = 1;
                }
                OleDbCommand command22 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + reportOrEntries + " WHERE NameParameter LIKE \"OperationView\"", _connection);
                command22.Transaction = trans;
                command22.ExecuteNonQuery();


                OleDbCommand command23 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + this.numericUpDownLastEntries.Value + " WHERE NameParameter LIKE \"NumberEntries\"", _connection);
                command23.Transaction = trans;
                command23.ExecuteNonQuery();

                //план на конец
                if (!this.checkBoxPlanPast.Checked)
                {
                    OleDbCommand command24 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"PastTimePlan\"", _connection);
                    //в транзакцию
                    command24.Transaction = trans;
                    command24.ExecuteNonQuery();
                }
                else if (this.checkBoxPlanPast.Checked)
                {
                    OleDbCommand command24 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"PastTimePlan\"", _connection);
                    //в транзакцию
                    command24.Transaction = trans;
                    command24.ExecuteNonQuery();
                }
                if (!this.checkBoxPlanPastTotal.Checked)
                {
                    OleDbCommand command25 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"PastTotalTurnoverPlan\"", _connection);
                    //в транзакцию
                    command25.Transaction = trans;
                    command25.ExecuteNonQuery();
                }
                else if (this.checkBoxPlanPastTotal.Checked)
                {
                    OleDbCommand command25 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"PastTotalTurnoverPlan\"", _connection);
                    //в транзакцию
                    command25.Transaction = trans;
                    command25.ExecuteNonQuery();
                }
                if (!this.checkBoxPlanPastPlus.Checked)
                {
                    OleDbCommand command26 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"PastPlusTurnoverPlan\"", _connection);
                    //в транзакцию
                    command26.Transaction = trans;
                    command26.ExecuteNonQuery();
                }
                else if (this.checkBoxPlanPastPlus.Checked)
                {
                    OleDbCommand command26 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"PastPlusTurnoverPlan\"", _connection);
                    //в транзакцию
                    command26.Transaction = trans;
                    command26.ExecuteNonQuery();
                }
                if (!this.checkBoxPlanPastMinus.Checked)
                {
                    OleDbCommand command27 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"PastMinusTurnoverPlan\"", _connection);
                    //в транзакцию
                    command27.Transaction = trans;
                    command27.ExecuteNonQuery();
                }
                else if (this.checkBoxPlanPastMinus.Checked)
                {
                    OleDbCommand command27 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"PastMinusTurnoverPlan\"", _connection);
                    //в транзакцию
                    command27.Transaction = trans;
                    command27.ExecuteNonQuery();
                }
                if (!this.checkBoxPlanNow.Checked)
                {
                    OleDbCommand command28 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"NowTimePlan\"", _connection);
                    //в транзакцию
                    command28.Transaction = trans;
                    command28.ExecuteNonQuery();
                }
                else if (this.checkBoxPlanNow.Checked)
                {
                    OleDbCommand command28 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"NowTimePlan\"", _connection);
                    //в транзакцию
                    command28.Transaction = trans;
                    command28.ExecuteNonQuery();
                }
                if (!this.checkBoxPlanFutureTotal.Checked)
                {
                    OleDbCommand command29 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"FutureTotalTurnoverPlan\"", _connection);
                    //в транзакцию
                    command29.Transaction = trans;
                    command29.ExecuteNonQuery();
                }
                else if (this.checkBoxPlanFutureTotal.Checked)
                {
                    OleDbCommand command29 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"FutureTotalTurnoverPlan\"", _connection);
                    //в транзакцию
                    command29.Transaction = trans;
                    command29.ExecuteNonQuery();
                }
                if (!this.checkBoxPlanFuturePlus.Checked)
                {
                    OleDbCommand command30 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"FuturePlusTurnoverPlan\"", _connection);
                    //в транзакцию
                    command30.Transaction = trans;
                    command30.ExecuteNonQuery();
                }
                else if (this.checkBoxPlanFuturePlus.Checked)
                {
                    OleDbCommand command30 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"FuturePlusTurnoverPlan\"", _connection);
                    //в транзакцию
                    command30.Transaction = trans;
                    command30.ExecuteNonQuery();
                }
                if (!this.checkBoxPlanFutureMinus.Checked)
                {
                    OleDbCommand command31 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"FutureMinusTurnoverPlan\"", _connection);
                    //в транзакцию
                    command31.Transaction = trans;
                    command31.ExecuteNonQuery();
                }
                else if (this.checkBoxPlanFutureMinus.Checked)
                {
                    OleDbCommand command31 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"FutureMinusTurnoverPlan\"", _connection);
                    //в транзакцию
                    command31.Transaction = trans;
                    command31.ExecuteNonQuery();
                }
                if (!this.checkBoxPlanFuture.Checked)
                {
                    OleDbCommand command32 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"FutureTimePlan\"", _connection);
                    //в транзакцию
                    command32.Transaction = trans;
                    command32.ExecuteNonQuery();
                }
                else if (this.checkBoxPlanFuture.Checked)
                {
                    OleDbCommand command32 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"FutureTimePlan\"", _connection);
                    //в транзакцию
                    command32.Transaction = trans;
                    command32.ExecuteNonQuery();
                }

                if (!this.checkBoxFactPlan.Checked)
                {
                    OleDbCommand command36 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"JointPlanFact\"", _connection);
                    //в транзакцию
                    command36.Transaction = trans;
                    command36.ExecuteNonQuery();
                }
                else if (this.checkBoxFactPlan.Checked)
                {
                    OleDbCommand command36 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"JointPlanFact\"", _connection);
                    //в транзакцию
                    command36.Transaction = trans;
                    command36.ExecuteNonQuery();
                }
                if (!this.checkBoxPlanFactAction.Checked)
                {
                    OleDbCommand command34 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"PlanFactAction\"", _connection);
                    //в транзакцию
                    command34.Transaction = trans;
                    command34.ExecuteNonQuery();
                }
                else if (this.checkBoxPlanFactAction.Checked)
                {
                    OleDbCommand command34 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"PlanFactAction\"", _connection);
                    //в транзакцию
                    command34.Transaction = trans;
                    command34.ExecuteNonQuery();
                }
                //иконки файлов
                if (this.checkBoxFileIcon.Checked == false)
                {
                    OleDbCommand command33 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"FileIcon\"", _connection);
                    command33.Transaction = trans;
                    command33.ExecuteNonQuery();

                }
                else
                {
                    OleDbCommand command33 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"FileIcon\"", _connection);
                    command33.Transaction = trans;
                    command33.ExecuteNonQuery();
                }
                //ключ включ. пересчет по курсу
                if (this.checkBoxCoefficient.Checked == false)
                {
                    OleDbCommand command33 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"YesNoCoefficient\"", _connection);
                    command33.Transaction = trans;
                    command33.ExecuteNonQuery();

                }
                else
                {
                    OleDbCommand command33 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"YesNoCoefficient\"", _connection);
                    command33.Transaction = trans;
                    command33.ExecuteNonQuery();
                }

                //ключ включ. пересчет по курсу
                if (this.checkBoxBase.Checked == false)
                {
                    OleDbCommand command33 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"YesNoBase\"", _connection);
                    command33.Transaction = trans;
                    command33.ExecuteNonQuery();

                }
                else
                {
                    OleDbCommand command33 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"YesNoBase\"", _connection);
                    command33.Transaction = trans;
                    command33.ExecuteNonQuery();
                }

                if (this.checkBoxInverse.Checked == false)
                {
                    OleDbCommand command33 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"InverseRate\"", _connection);
                    command33.Transaction = trans;
                    command33.ExecuteNonQuery();

                }
                else
                {
                    OleDbCommand command33 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"InverseRate\"", _connection);
                    command33.Transaction = trans;
                    command33.ExecuteNonQuery();
                }

                double cValue = Convert.ToDouble(this.numericUpDownCoefficient.Value);

                // Example: 2.50 in the control becomes the double 2.5, which ToString gives as
                // "2,5" under a comma culture. The replace turns it into "2.5", a valid SQL number
                // that GetParameters parses with the invariant culture.
                OleDbCommand command35 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + cValue.ToString().Replace(',', '.') + " WHERE NameParameter LIKE \"Coefficient\"", _connection);
                //в транзакцию
                command35.Transaction = trans;
                command35.ExecuteNonQuery();

                string baseString2 = this.textBoxBaseSelect.Text;

                OleDbCommand command41 = new OleDbCommand("UPDATE Parameter SET ValueParameter = ? WHERE NameParameter LIKE \"BaseString\"", _connection);
                command41.Parameters.AddWithValue("@ValueParameter", baseString2);
                //в транзакцию
                command41.Transaction = trans;
                command41.ExecuteNonQuery();

                // The table, date column and rate column are each written as empty text unless a
                // table is selected. The date and rate tests also look at the table list, because
                // those two lists are filled from the selected table.
                string table = "";
                if (this.comboBoxTableBase.SelectedItem != null)
                {
                    table = this.comboBoxTableBase.Text.ToString();
                }

                OleDbCommand command37 = new OleDbCommand("UPDATE Parameter SET ValueParameter = ? WHERE NameParameter LIKE \"TableBase\"", _connection);
                command37.Parameters.AddWithValue("@ValueParameter", table);
                //в транзакцию
                command37.Transaction = trans;
                command37.ExecuteNonQuery();

                string date = "";
                if (this.comboBoxTableBase.SelectedItem != null)
                {
                    date = this.comboBoxBaseDate.Text.ToString();
                }

                OleDbCommand command38 = new OleDbCommand("UPDATE Parameter SET ValueParameter = ? WHERE NameParameter LIKE \"DateBase\"", _connection);
                command38.Parameters.AddWithValue("@ValueParameter", date);
                //в транзакцию
                command38.Transaction = trans;
                command38.ExecuteNonQuery();

                string rate = "";
                if (this.comboBoxTableBase.SelectedItem != null)
                {
                    rate = this.comboBoxBaseRate.Text.ToString();
                }

                OleDbCommand command39 = new OleDbCommand("UPDATE Parameter SET ValueParameter = ? WHERE NameParameter LIKE \"RateBase\"", _connection);
                command39.Parameters.AddWithValue("@ValueParameter", rate);
                //в транзакцию
                command39.Transaction = trans;
                command39.ExecuteNonQuery();

                //формат даты
                string time = "";
                // The time unit is written as its index inside single quotes, or as empty text
                // when nothing is selected.
                if (this.comboBoxDateTime.SelectedItem != null)
                {
                    time = this.comboBoxDateTime.SelectedIndex.ToString();
                }

                OleDbCommand command40 = new OleDbCommand("UPDATE Parameter SET ValueParameter = '" + time + "' WHERE NameParameter LIKE \"DateTime\"", _connection);
                //в транзакцию
                command40.Transaction = trans;
                command40.ExecuteNonQuery();

                if (!this.checkBoxAutoAction.Checked)
                {
                    OleDbCommand command33 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"autoAction\"", _connection);
                    command33.Transaction = trans;
                    command33.ExecuteNonQuery();

                }
                else
                {
                    OleDbCommand command33 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"autoAction\"", _connection);
                    command33.Transaction = trans;
                    command33.ExecuteNonQuery();
                }

                if (!this.checkBoxCourse.Checked)
                {
                    OleDbCommand command33 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 0 + " WHERE NameParameter LIKE \"courseAction\"", _connection);
                    command33.Transaction = trans;
                    command33.ExecuteNonQuery();
                }
                else
                {
                    OleDbCommand command33 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + 1 + " WHERE NameParameter LIKE \"courseAction\"", _connection);
                    command33.Transaction = trans;
                    command33.ExecuteNonQuery();
                }

                trans.Commit();
            }
            catch (System.Exception)
            {
                // A failed rollback is ignored, so the message below still appears. The caller is
                // not told that the save failed.
                try { trans.Rollback(); }
                catch (System.Exception) { }
                System.Windows.Forms.MessageBox.Show(getCulture.getMessage(274), getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Under Mono: deletes the current login of grid (not its empty last row) and marks its list as
        /// changed, as UserDeletingRow and UserDeletedRow do.
        /// </summary>
        void deleteLogin(DataGridView grid)
        {
            // The callback reuses the handlers the Windows grids fire, so both platforms set the
            // same flag: the friend list through its deleting handler, the ban list through its
            // deleted handler. Both get null event args, which those handlers never read.
            grid.DeleteCurrentRow("Login", () =>
            {
                if (grid == dataGridViewFriend) dataGridViewFriend_UserDeletingRow(grid, null);
                else dataGridViewBan_UserDeletedRow(grid, null);
            });
        }

        /// <summary>
        /// This context menu is shared by the object, friend and ban grids, and SourceControl is
        /// the grid it was opened on. On Windows, Ctrl+End moves to the last cell, the grid's
        /// new-row line, and F2 starts editing it.
        /// </summary>
        private void добавитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Mono's SendKeys types {F2} as "q" and {Delete} as ".", and its grid begins an edit on
                // the right click that opened the menu. There a login list's empty last row is made
                // current and its edit begun directly.
                DataGridView grid = (DataGridView)contextMenuStrip1.SourceControl;
                // Only the login grids set up for Mono have AllowUserToAddRows false, so the
                // object grid always takes the key path.
                if (!grid.AllowUserToAddRows)
                {
                    grid.CancelEdit();
                    // The last row is the empty row that the constructor's Mono handlers keep at
                    // the end of each list.
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["Login"];
                    grid.BeginEdit(true);
                    return;
                }
                SendKeys.Send("^{END}");
                SendKeys.Send("{F2}");
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// On Windows, F2 edits the current cell with the caret at the end, and Shift+Home then
        /// selects back to the start, so the whole text is selected.
        /// </summary>
        private void изменитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Under Mono a login list begins the edit directly, with its text selected (see
                // добавитьToolStripMenuItem_Click).
                DataGridView grid = (DataGridView)contextMenuStrip1.SourceControl;
                if (!grid.AllowUserToAddRows)
                {
                    grid.BeginEdit(true);
                    return;
                }
                SendKeys.Send("{F2}");
                SendKeys.Send("+{HOME}");
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// On Windows, the Delete key removes the selected rows, always whole rows in these grids,
        /// and raises the user deletion events that set the change flags.
        /// </summary>
        private void удалитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Under Mono a login list deletes its current login directly, after the edit that the
                // right click began there (see добавитьToolStripMenuItem_Click).
                DataGridView grid = (DataGridView)contextMenuStrip1.SourceControl;
                if (!grid.AllowUserToAddRows)
                {
                    grid.CancelEdit();
                    deleteLogin(grid);
                    return;
                }
                SendKeys.Send("{Delete}");
            }
            catch (System.Exception error)
            {
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void checkBoxTimeRegistrationPast_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void dataGridViewOnlyObjects_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void checkBoxTimeRegistrationFuture_Click(object sender, EventArgs e)
        {
        }

        private void checkBoxTimeRegistrationFuture_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any committed change in the object grid enables Ok. saveAdapter saves it.
        /// </summary>
        private void dataGridViewOnlyObjects_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.Ok.Enabled = true;
        }

        /// <summary>
        /// Shared by both day-count boxes. A new count moves the matching picker at once.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;

            comboboxDefault();
        }

        /// <summary>
        /// Entry 3, the last N days, shows the day count and its label and narrows the list to 118
        /// pixels to make room. Any other entry hides them and widens the list to 172. The dates
        /// and the pickers' enabled state are then recomputed. The future list below works the same
        /// way.
        /// </summary>
        private void comboBoxDefaultPast_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.Ok.Enabled = true;

                if (this.comboBoxDefaultPast.SelectedIndex == 3)
                {
                    this.numericUpDownDefaultPast.Visible = true;
                    this.labelDayPast.Visible = true;

                    this.comboBoxDefaultPast.Size = new Size(118, 21);
                }
                else
                {
                    this.numericUpDownDefaultPast.Visible = false;
                    this.labelDayPast.Visible = false;

                    this.comboBoxDefaultPast.Size = new Size(172, 21);
                }

                comboboxDefault();
                dateTimePickerControl();
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void comboBoxDefaultFuture_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.Ok.Enabled = true;

                if (this.comboBoxDefaultFuture.SelectedIndex == 3)
                {
                    this.numericUpDownDefaultFuture.Visible = true;
                    this.labelDayFuture.Visible = true;
                    this.comboBoxDefaultFuture.Size = new Size(118, 21);

                }
                else
                {
                    this.numericUpDownDefaultFuture.Visible = false;
                    this.labelDayFuture.Visible = false;

                    this.comboBoxDefaultFuture.Size = new Size(172, 21);
                }

                comboboxDefault();
                dateTimePickerControl();
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Derives the past and future picker dates from the reference day in dateTimePickerNow and
        /// the two list indexes. Past: 0 start of year, 1 start of month, 2 Monday of the current
        /// week, 3 the reference day minus the day count, 4 no new date, only the reference day as
        /// the latest allowed. Future mirrors this: end of year, end of month, Sunday of the week,
        /// plus the day count, or the reference day as the earliest allowed.
        /// </summary>
        private void comboboxDefault()
        {
            try
            {
                DateTime date = this.dateTimePickerNow.Value;

                if (this.comboBoxDefaultPast.SelectedIndex == 0)
                {
                    this.dateTimePickerPast.Value = new DateTime(date.Year, 1, 1);
                }
                else if (this.comboBoxDefaultPast.SelectedIndex == 1)
                {
                    this.dateTimePickerPast.Value = new DateTime(date.Year, date.Month, 1);
                }
                else if (this.comboBoxDefaultPast.SelectedIndex == 2)
                {
                    // The round trip through "dd-MM-yyyy" keeps only the day and drops the time of
                    // day. The loop then tries the reference day and the six days before it, and
                    // exactly one of them is a Monday. Example: a Wednesday finds Monday at j =
                    // -2, and a Monday finds itself at j = 0.
                    string s_timeD = date.ToString("dd-MM-yyyy");
                    DateTime timeD = DateTime.ParseExact(s_timeD, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    for (int j = 0; j > -7; j--)
                    {
                        if (timeD.AddDays(j).DayOfWeek == DayOfWeek.Monday)
                        {
                            this.dateTimePickerPast.Value = timeD.AddDays(j);
                        }
                    }
                }
                else if (this.comboBoxDefaultPast.SelectedIndex == 3)
                {
                    // Keeps the reference day's time of day. Example: a count of 7 sets the picker
                    // one week before the reference day.
                    this.dateTimePickerPast.Value = date.AddDays(-Convert.ToInt32(this.numericUpDownDefaultPast.Value));
                }
                else if (this.comboBoxDefaultPast.SelectedIndex == 4)
                {
                    // Arbitrary date: the value stays as the user picked it. Only days after the
                    // reference day are ruled out, and the control moves a later value back to
                    // that day.
                    this.dateTimePickerPast.MaxDate = this.dateTimePickerNow.Value;
                }

                if (this.comboBoxDefaultFuture.SelectedIndex == 0)
                {
                    this.dateTimePickerFuture.Value = new DateTime(date.Year, 12, 31);
                }
                else if (this.comboBoxDefaultFuture.SelectedIndex == 1)
                {
                    // DaysInMonth gives the last day of the month, for example 30 for April or 29
                    // for February in a leap year.
                    this.dateTimePickerFuture.Value = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
                }
                else if (this.comboBoxDefaultFuture.SelectedIndex == 2)
                {
                    // Tries the reference day and the next six days, and exactly one of them is a
                    // Sunday, where the week ends. Example: a Monday finds Sunday at j = 6, and a
                    // Sunday finds itself at j = 0.
                    string s_timeD = date.ToString("dd-MM-yyyy");
                    DateTime timeD = DateTime.ParseExact(s_timeD, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    for (int j = 0; j < 7; j++)
                    {
                        if (timeD.AddDays(j).DayOfWeek == DayOfWeek.Sunday)
                        {
                            this.dateTimePickerFuture.Value = timeD.AddDays(j);
                        }
                    }
                }
                else if (this.comboBoxDefaultFuture.SelectedIndex == 3)
                {
                    this.dateTimePickerFuture.Value = date.AddDays(Convert.ToInt32(this.numericUpDownDefaultFuture.Value));
                }
                else if (this.comboBoxDefaultFuture.SelectedIndex == 4)
                {
                    // Arbitrary date: only the reference day becomes the earliest allowed date.
                    this.dateTimePickerFuture.MinDate = this.dateTimePickerNow.Value;
                }

            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void tabControlParameter_BindingContextChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Only entry 4, the arbitrary date, lets the user pick a date. Every other entry shows a
        /// date that comboboxDefault computes, so that picker is disabled.
        /// </summary>
        private void dateTimePickerControl()
        {
            try
            {
                if (this.comboBoxDefaultPast.SelectedIndex == 4)//произвольные даты
                {
                    this.dateTimePickerPast.Enabled = true;
                }
                else
                {
                    this.dateTimePickerPast.Enabled = false;
                }
                if (this.comboBoxDefaultFuture.SelectedIndex == 4)
                {
                    this.dateTimePickerFuture.Enabled = true;
                }
                else
                {
                    this.dateTimePickerFuture.Enabled = false;
                }

            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void checkBoxEmptyRows_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            this.restartIfNoneFoldersPlan = true;
        }

        /// <summary>
        /// Checks a name just edited in the object grid; an empty value is left alone. A value
        /// already in listOnlyObject is rejected: the old text is put back, or the row is removed
        /// if it had no old text, and message 275 is shown unless the text did not change. A new
        /// value that differs from the old one is added to the list. A name over 250 characters, or
        /// equal to "&lt;пусто&gt;" or "пусто", is rejected the same way, with message 276 or 277.
        /// </summary>
        private void dataGridViewOnlyObjects_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Cells[1] is the name column next to the hidden ID. A null value skips every
                // check.
                if (this.dataGridViewOnlyObjects.CurrentRow != null && this.dataGridViewOnlyObjects.CurrentRow.Cells[1].Value != null)
                {
                    string newValue = this.dataGridViewOnlyObjects.CurrentRow.Cells[1].Value.ToString();
                    int iRow = this.dataGridViewOnlyObjects.CurrentRow.Index;

                    if (newValue != "")
                    {
                        if (listOnlyObject.Count == 0 || !listOnlyObject.Contains(newValue))
                        {
                            if (oldValue != newValue)
                            {
                                listOnlyObject.Add(newValue);

                            }
                        }
                        else
                        {
                            // Example: renaming "A" to "B" when "B" was typed earlier puts "A"
                            // back and shows message 275. Opening the edit of "B" and leaving it
                            // unchanged puts "B" back silently.
                            if (oldValue != "")
                            {
                                this.dataGridViewOnlyObjects.Rows[iRow].Cells[1].Value = oldValue;
                            }
                            else
                            {
                                this.dataGridViewOnlyObjects.Rows.RemoveAt(iRow);
                            }
                            if (oldValue != newValue)
                            {
                                System.Windows.Forms.MessageBox.Show(getCulture.getMessage(275), getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                            }
                        }



                        int textLength = (this.dataGridViewOnlyObjects.CurrentRow.Cells["NameObject"].Value.ToString()).Length;
                        // The length test applies to whatever the cell holds after the duplicate
                        // check above.
                        if (textLength > 250)
                        {
                            System.Windows.Forms.MessageBox.Show(getCulture.getMessage(276), getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                            if (oldValue != "")
                            {
                                this.dataGridViewOnlyObjects.Rows[iRow].Cells[1].Value = oldValue;
                            }
                            else
                            {
                                this.dataGridViewOnlyObjects.Rows.RemoveAt(iRow);
                            }
                        }
                        else if (this.dataGridViewOnlyObjects.CurrentRow.Cells["NameObject"].Value.ToString() == "<пусто>" ||
                            this.dataGridViewOnlyObjects.CurrentRow.Cells["NameObject"].Value.ToString() == "пусто")
                        {
                            System.Windows.Forms.MessageBox.Show(getCulture.getMessage(277), getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                            if (oldValue != "")
                            {
                                this.dataGridViewOnlyObjects.Rows[iRow].Cells[1].Value = oldValue;
                            }
                            else
                            {
                                this.dataGridViewOnlyObjects.Rows.RemoveAt(iRow);
                            }
                        }
                    }
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Stores the cell's text as the edit starts, so CellEndEdit can put it back. Empty text
        /// marks a new row, which a rejected edit removes instead.
        /// </summary>
        private void dataGridViewOnlyObjects_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //запоминание прошлого значения ячейки
            try
            {
                oldValue = this.dataGridViewOnlyObjects.CurrentRow.Cells[1].Value.ToString();

                this.Ok.Enabled = true;
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void buttonDictionary_Click_1(object sender, EventArgs e)
        {
  

        }

        /// <summary>
        /// Entering the grid always selects its first row and makes its name cell current. If the
        /// grid has no rows at all, Rows[0] throws and the message is shown.
        /// </summary>
        private void dataGridViewOnlyObjects_Enter(object sender, EventArgs e)
        {
            try
            {
                this.dataGridViewOnlyObjects.Select();
                this.dataGridViewOnlyObjects.Rows[0].Selected = true;
                this.dataGridViewOnlyObjects.CurrentCell = this.dataGridViewOnlyObjects.Rows[0].Cells["NameObject"];

            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Click follows the user's toggle after CheckedChanged, so Checked already holds the new
        /// state. The note made of messages 278 and 279 appears only when the user has just checked
        /// the box; programmatic changes do not raise Click.
        /// </summary>
        private void checkBoxAutomaticJoint_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.checkBoxAutomaticJoint.Checked)
                {
                    System.Windows.Forms.MessageBox.Show(getCulture.getMessage(278) + " " + getCulture.getMessage(279), getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// F10, or Ctrl+Enter, while the tab control has focus saves through parametersOk, even
        /// while the Ok button is disabled.
        /// </summary>
        private void tabControlParameter_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F10 || (e.Control && e.KeyCode == Keys.Return))
                {

                    parametersOk();
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The operation-view options set restartAlways. The click-style buttons below only enable
        /// Ok.
        /// </summary>
        private void radioButtonReport_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartAlways = true;
        }

        private void radioButtonLastEntries_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartAlways = true;
        }

        private void numericUpDownLastEntries_ValueChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartAlways = true;
        }

        private void radioButtonOneClick_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        private void radioButtonTwoClick_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        /// <summary>
        /// Among the plan boxes, the past, now and future boxes, the future total and the future
        /// pair set restartIfNoneFoldersPlan. The past pair and the past total set restartAlways.
        /// </summary>
        private void checkBoxPlanPast_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersPlan = true;
        }

        private void checkBoxPlanPastTotal_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartAlways = true;
        }

        private void checkBoxPlanNow_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersPlan = true;
        }

        private void checkBoxPlanFutureTotal_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersPlan = true;
        }

        private void checkBoxPlanFuture_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersPlan = true;
        }

        private void comboBoxTurnover_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            this.restartIfNoneFoldersPlan = true;
        }

        /// <summary>
        /// Changing a plan plus or minus box reruns the enabling rule for the plan totals.
        /// </summary>
        private void checkBoxPlanPastPlus_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.ComboPastFuturePlan();
            this.restartAlways = true;
        }

        private void checkBoxPlanPastMinus_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            ComboPastFuturePlan();
            this.restartAlways = true;
        }

        private void checkBoxPlanFuturePlus_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            ComboPastFuturePlan();
            this.restartIfNoneFoldersPlan = true;
        }

        private void checkBoxPlanFutureMinus_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            ComboPastFuturePlan();
            this.restartIfNoneFoldersPlan = true;
        }

        /// <summary>
        /// Toggling the joint of fact and plan rechecks the plan totals through
        /// checkBoxPlanEnabled.
        /// </summary>
        private void checkBoxFactPlan_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            checkBoxPlanEnabled();
            this.restartAlways = true;
        }

        /// <summary>
        /// Wraps ComboPastFuturePlan for the constructor and for the fact-plan box.
        /// </summary>
        private void checkBoxPlanEnabled()
        {
            try
            {
                ComboPastFuturePlan();
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }


        private void checkBoxPlanFactAction_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartAlways = true;
        }

        /// <summary>
        /// Clicking or entering the entry-count box enables Ok even when the value does not change.
        /// </summary>
        private void numericUpDownLastEntries_Click(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        private void numericUpDownLastEntries_Enter(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        private void comboBoxMeasuring_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        /// <summary>
        /// This also runs for programmatic selections, so GetParameters applies it on load. The
        /// count unit cannot use the base recalculation: its box is disabled and cleared, which
        /// runs checkBoxBase_CheckedChanged and disables the base controls, and the unit label
        /// shows the piece caption for ru-RU or en-US. Any other unit enables the box and clears
        /// the caption. comboNumberOfThings applies the turnover lock separately.
        /// </summary>
        private void comboBoxMeasureNew_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            this.restartIfNoneFoldersPlan = true;
            
            if (this.comboBoxMeasureNew.SelectedItem.ToString() == "Количество вещей" || this.comboBoxMeasureNew.SelectedItem.ToString() == "Number of things")
            {
                this.checkBoxBase.Enabled = false;
                if (this.checkBoxBase.Checked)
                {
                    this.checkBoxBase.Checked = false;
                }
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                {
                    this.labelHours.Text = "(в штуках)";
                }
                else if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    this.labelHours.Text = "(pieces)";
                }

            }
            else
            {
                this.checkBoxBase.Enabled = true;
                this.labelHours.Text = "";
            }
        }

        private void checkBoxFileIcon_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartAlways = true;
        }

       

        /// <summary>
        /// Shared by the coefficient box's value change, the coefficient check box, and a click on
        /// the inverse box. It refreshes the base controls and marks both sides for restart.
        /// </summary>
        private void textBoxBase_TextChanged(object sender, EventArgs e)
        {
            switchButtonBase();
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            this.restartIfNoneFoldersPlan = true;
        }

        /// <summary>
        /// доступность кнопок настойки базы
        /// </summary>
        private void switchButtonBase()
        {
            // Works on two levels. The base box alone enables the path box and the browse button.
            // The table, date and rate lists and the course and inverse boxes also need a chosen
            // path. Example: with the base box checked and no file chosen, only the path box and
            // the browse button are usable.
            try
            {
                if (this.checkBoxBase.Checked)
                {
                    this.textBoxBaseSelect.Enabled = true;
                    this.buttonBase.Enabled = true;
                }
                else
                {
                    this.textBoxBaseSelect.Enabled = false;
                    this.buttonBase.Enabled = false;
                }


                if (this.checkBoxBase.Checked && this.textBoxBaseSelect.Text != null && this.textBoxBaseSelect.Text != "")
                {
                    this.comboBoxTableBase.Enabled = true;
                    this.comboBoxBaseDate.Enabled = true;
                    this.comboBoxBaseRate.Enabled = true;
                    this.checkBoxCourse.Enabled = true;
                    this.checkBoxInverse.Enabled = true;
                }
                else
                {
                    this.comboBoxTableBase.Enabled = false;
                    this.comboBoxBaseDate.Enabled = false;
                    this.comboBoxBaseRate.Enabled = false;
                    this.checkBoxCourse.Enabled = false;
                    this.checkBoxInverse.Enabled = false;
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Lets the user pick an Access file. The extension comparison is case-sensitive, so only a
        /// name ending exactly in ".accdb" is accepted; "rates.ACCDB", picked through All files,
        /// gets message 280. An accepted path goes into the read-only box, which runs
        /// textBoxBaseSelect_TextChanged, and the file's tables are listed. The wait cursor is
        /// reset on both the normal and the error path.
        /// </summary>
        private void buttonBase_Click(object sender, EventArgs e)
        {


            try
            {
                this.Cursor = Cursors.WaitCursor;
                Stream myStream;
                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                openFileDialog1.Filter = "accdb files (*.accdb)|*.accdb|All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // OpenFile opens the chosen file for reading. The stream only shows that the
                    // file can be opened, and it is closed before the database is queried.
                    if ((myStream = openFileDialog1.OpenFile()) != null)
                    {
                        string path = Path.GetFileNameWithoutExtension(openFileDialog1.FileName);
                        string extension = Path.GetExtension(openFileDialog1.FileName);
                        if (extension == ".accdb")
                        {
                            this.textBoxBaseSelect.Text = openFileDialog1.FileName;
                            myStream.Close();

                            getTablesList(openFileDialog1.FileName);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(getCulture.getMessage(280), getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                    }
                }

                this.Cursor = Cursors.Default;
            }
            catch (System.Exception error)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// получение таблица выбранной базы
        /// </summary>
        /// <param name="pathBase"></param>
        private void getTablesList(string pathBase)
        {
            // Points accdbConnection at the file and lists its tables with GetSchema; the fourth
            // restriction, TABLE_TYPE "TABLE", keeps out system tables and views. Selecting the
            // first table raises comboBoxTableBase_SelectedIndexChanged, which fills the date and
            // rate lists, and the explicit getPropertyList call below fills them again. For a file
            // without tables, Items[0] throws and the catch shows the message.
            try
            {
                comboBoxTableBase.Items.Clear();
                accdbConnection.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + pathBase + ";Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD");
                accdbConnection.Open();
                DataTable dt = accdbConnection.GetSchema("Tables", new string[] { null, null, null, "TABLE" });
                foreach (DataRow row in dt.Rows)
                {
                    string tablename = (string)row["TABLE_NAME"];
                    comboBoxTableBase.Items.Add(tablename);
                }
                accdbConnection.Close();
                this.comboBoxTableBase.SelectedItem = this.comboBoxTableBase.Items[0];

                string selectedTable = this.comboBoxTableBase.SelectedItem.ToString();

                getPropertyList(selectedTable, accdbConnection);
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// получение свойств таблицы
        /// </summary>
        private void getPropertyList(string selectedTable, OleDbConnection myConnection)
        {
            // Reads the selected table into a DataTable and uses only its column types. DateTime
            // columns become date choices, and Double, Int32, Decimal and Single columns become
            // rate choices; other types, such as Int16 or Byte, are not offered. The first entry
            // of each list is selected when there is one. The table name is bracketed so that
            // names with spaces work.
            try
            {
                myConnection.Open();
                this.comboBoxBaseDate.Items.Clear();
                this.comboBoxBaseRate.Items.Clear();

                OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM [" + selectedTable + "]", myConnection);
                DataTable columns = new DataTable();
                adapter.Fill(columns);

                myConnection.Close();
                for (int i = 0; i < columns.Columns.Count; i++)
                {
                    string typeColumn = columns.Columns[i].DataType.ToString();

                    if (typeColumn == "System.DateTime")
                    {
                        comboBoxBaseDate.Items.Add(columns.Columns[i].ColumnName.ToString());
                    }
                    if (typeColumn == "System.Double" || typeColumn == "System.Int32" || typeColumn == "System.Decimal" || typeColumn == "System.Single")
                    {
                        comboBoxBaseRate.Items.Add(columns.Columns[i].ColumnName.ToString());
                    }
                }

                if (comboBoxBaseDate.Items.Count != 0)
                {
                    comboBoxBaseDate.SelectedItem = comboBoxBaseDate.Items[0];
                }
                if (comboBoxBaseRate.Items.Count != 0)
                {
                    comboBoxBaseRate.SelectedItem = comboBoxBaseRate.Items[0];
                }
                myConnection.Close();
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Refills the date and rate lists for the newly selected table through the shared
        /// accdbConnection, whose connection string getTablesList set. It then enables the
        /// dependent controls.
        /// </summary>
        private void comboBoxTableBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.Ok.Enabled = true;
                this.restartIfNoneFoldersFact = true;
                this.restartIfNoneFoldersPlan = true;

                string selectedTable = this.comboBoxTableBase.SelectedItem.ToString();

                getPropertyList(selectedTable, accdbConnection);

                if (this.comboBoxTableBase.SelectedItem != null)
                {
                    this.comboBoxBaseDate.Enabled = true;
                    this.comboBoxBaseRate.Enabled = true;

                    this.comboBoxBaseDate.Enabled = true;
                    this.comboBoxBaseRate.Enabled = true;
                    this.checkBoxInverse.Enabled = true;
                    this.checkBoxCourse.Enabled = true;
                }
                else
                {
                    this.comboBoxBaseDate.Enabled = false;
                    this.comboBoxBaseRate.Enabled = false;

                    this.comboBoxBaseDate.Enabled = false;
                    this.comboBoxBaseRate.Enabled = false;
                    this.checkBoxInverse.Enabled = false;
                    this.checkBoxCourse.Enabled = false;
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void comboBoxBaseDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            this.restartIfNoneFoldersPlan = true;
        }

        private void comboBoxBaseRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            this.restartIfNoneFoldersPlan = true;
        }

        private void checkBoxInverse_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            this.restartIfNoneFoldersPlan = true;
        }

        private void checkBoxBase_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.Ok.Enabled = true;
                this.restartIfNoneFoldersFact = true;
                this.restartIfNoneFoldersPlan = true;
                switchButtonBase();
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void textBoxBaseSelect_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.Ok.Enabled = true;
                this.restartIfNoneFoldersFact = true;
                this.restartIfNoneFoldersPlan = true;

                switchButtonBase();
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// проверка настроек перед "принять"
        /// </summary>
        /// <returns></returns>
        private bool buttonOkTest()
        {
            // Returns false only when base recalculation is checked but the path, the table, the
            // date column or the rate column is absent. It returns true when the box is unchecked,
            // and also when an exception occurs.
            bool baseT = true;
            try
            {

                if (this.checkBoxBase.Checked)
                {
                    if (this.textBoxBaseSelect.Text == "" || this.comboBoxTableBase.SelectedItem == null
                    || this.comboBoxBaseDate.SelectedItem == null || this.comboBoxBaseRate.SelectedItem == null)
                    {
                        baseT = false;
                    }
                }

            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            return baseT;
        }

        private void comboBoxDateTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartAlways = true;
        }

        private void checkBoxJoinAfterOk_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartAlways = true;
        }

        private void checkBoxAutoAction_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartAlways = true;
        }

        private void checkBoxCourse_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
            this.restartIfNoneFoldersFact = true;
            this.restartIfNoneFoldersPlan = true;

        }

        /// <summary>
        /// Fills the four lists in Russian and replaces them with English under en-US; every other
        /// culture keeps Russian. The position of each entry is what gets saved and what
        /// comboboxDefault and dateTimePickerControl test, so both languages must keep the same
        /// order. Entry 3 is the day count and entry 4 the arbitrary date; for turnover, 0 is full
        /// and 1 is short.
        /// </summary>
        private void setLocalisation()
        {
            try
            {
                this.comboBoxDefaultPast.Items.Clear();
                this.comboBoxDefaultPast.Items.Add("с начала года");
                this.comboBoxDefaultPast.Items.Add("с начала месяца");
                this.comboBoxDefaultPast.Items.Add("с начала недели");
                this.comboBoxDefaultPast.Items.Add("за последние...");
                this.comboBoxDefaultPast.Items.Add("произвольная дата");

                this.comboBoxDefaultFuture.Items.Clear();
                this.comboBoxDefaultFuture.Items.Add("до конца года");
                this.comboBoxDefaultFuture.Items.Add("до конца месяца");
                this.comboBoxDefaultFuture.Items.Add("до конца недели");
                this.comboBoxDefaultFuture.Items.Add("за первые...");
                this.comboBoxDefaultFuture.Items.Add("произвольная дата");

                this.comboBoxDateTime.Items.Clear();
                this.comboBoxDateTime.Items.Add("лет");
                this.comboBoxDateTime.Items.Add("месяцев");
                this.comboBoxDateTime.Items.Add("дней");
                this.comboBoxDateTime.Items.Add("часов");
                this.comboBoxDateTime.Items.Add("минут");
                this.comboBoxDateTime.Items.Add("секунд");

                this.comboBoxTurnover.Items.Clear();
                this.comboBoxTurnover.Items.Add("полные (экаунтологический способ)");
                this.comboBoxTurnover.Items.Add("сокращенные (бухгалтерский способ)");

                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    this.comboBoxDefaultPast.Items.Clear();
                    this.comboBoxDefaultPast.Items.Add("since year beginning");
                    this.comboBoxDefaultPast.Items.Add("since month beginning");
                    this.comboBoxDefaultPast.Items.Add("since week beginning");
                    this.comboBoxDefaultPast.Items.Add("for the last...");
                    this.comboBoxDefaultPast.Items.Add("arbitrary date");

                    this.comboBoxDefaultFuture.Items.Clear();
                    this.comboBoxDefaultFuture.Items.Add("until year end");
                    this.comboBoxDefaultFuture.Items.Add("until month end");
                    this.comboBoxDefaultFuture.Items.Add("until week end");
                    this.comboBoxDefaultFuture.Items.Add("for the first...");
                    this.comboBoxDefaultFuture.Items.Add("arbitrary date");


                    this.comboBoxDateTime.Items.Clear();
                    this.comboBoxDateTime.Items.Add("years");
                    this.comboBoxDateTime.Items.Add("months");
                    this.comboBoxDateTime.Items.Add("days");
                    this.comboBoxDateTime.Items.Add("hours");
                    this.comboBoxDateTime.Items.Add("minutes");
                    this.comboBoxDateTime.Items.Add("seconds");

                    this.comboBoxTurnover.Items.Clear();
                    this.comboBoxTurnover.Items.Add("full (accountology method)");
                    this.comboBoxTurnover.Items.Add("abbreviated (accounting method)");
                }

            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void numericUpDownCoefficient_Click(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        /// <summary>
        /// With the count unit, turnover is forced to entry 0, the full one, and locked. Any other
        /// unit unlocks it. With no unit chosen, SelectedItem is null, and ToString throws into the
        /// catch.
        /// </summary>
        private void comboNumberOfThings()
        {
            try
            {
                if (this.comboBoxMeasureNew.SelectedItem.ToString() == "Количество вещей"
                    || this.comboBoxMeasureNew.SelectedItem.ToString() == "Number of things")
                {
                    this.comboBoxTurnover.SelectedIndex = 0;//2 баланса
                    this.comboBoxTurnover.Enabled = false;
                }
                else
                {
                    this.comboBoxTurnover.Enabled = true;
                }
            }
            catch (System.Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void comboBoxMeasureNew_SelectionChangeCommitted(object sender, EventArgs e)
        {
            comboNumberOfThings();
        }

        //запись новых отношений дружбы и запретов в базу

        private void dataGridViewFriend_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // In the friend list, adding a row, starting a deletion or even starting an edit marks
            // the list as changed, so Ok rewrites it whole.
            changeFriend = true;
            this.Ok.Enabled = true;
        }

        private void dataGridViewFriend_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            changeFriend = true;
            this.Ok.Enabled = true;
        }

        private void dataGridViewFriend_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            changeFriend = true;
            this.Ok.Enabled = true;
        }

        private void dataGridViewFriend_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Rewrites each changed list whole: every LoginBanOrFriend row with that list's status is
        /// deleted, then every grid row except the last is inserted again with its login as a
        /// parameter. The last row is the grid's new-row line on Windows and the kept empty row
        /// under Mono. Example: a friend grid showing "a", "b" and the empty line has Count 3, so i
        /// runs over 0 and 1 and two rows are inserted. Friends have status 1, bans status 0.
        /// </summary>
        private void writeBanAndFriend()
        {
            try
            {
                // The connection is opened only when at least one list has changed, and in that
                // case it is closed at the end.
                OleDbConnection connectionBanAndFrined = new OleDbConnection();

                if (changeFriend || changeBan)
                {
                    connectionBanAndFrined.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD");
                    connectionBanAndFrined.Open();
                }
                if (changeFriend)
                {
                    string s1 = "DELETE * FROM LoginBanOrFriend WHERE Status = 1";
                    OleDbCommand command1 = new OleDbCommand(s1, connectionBanAndFrined);
                    command1.ExecuteNonQuery();
                    for (int i = 0; i < (this.dataGridViewFriend.Rows.Count - 1); i++)
                    {
                        string s = this.dataGridViewFriend.Rows[i].Cells["Login"].Value.ToString();
                        string s2 = "INSERT INTO LoginBanOrFriend (Login, Status) values(?, 1)";
                        OleDbCommand command2 = new OleDbCommand(s2, connectionBanAndFrined);
                        command2.Parameters.AddWithValue("@Login", s);
                        command2.ExecuteNonQuery();
                    }
                }
                if (changeBan)
                {
                    string s3 = "DELETE * FROM LoginBanOrFriend WHERE Status = 0";
                    OleDbCommand command3 = new OleDbCommand(s3, connectionBanAndFrined);
                    command3.ExecuteNonQuery();
                    for (int i = 0; i < (this.dataGridViewBan.Rows.Count - 1); i++)
                    {
                        string s = this.dataGridViewBan.Rows[i].Cells["Login"].Value.ToString();
                        string s2 = "INSERT INTO LoginBanOrFriend (Login, Status) values(?, 0)";
                        OleDbCommand command2 = new OleDbCommand(s2, connectionBanAndFrined);
                        command2.Parameters.AddWithValue("@Login", s);
                        command2.ExecuteNonQuery();
                    }
                }

                if (changeFriend || changeBan)
                {
                    connectionBanAndFrined.Close();
                }
            }
            catch (System.Exception error)
            {
                // A failed statement stops the rewriting at that point and shows its message. The
                // dialog still closes.
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// In the ban list, a changed cell value, an added or deleted row, or the start of an edit
        /// marks the list for rewriting.
        /// </summary>
        private void dataGridViewBan_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            changeBan = true;

            this.Ok.Enabled = true;
        }

        private void dataGridViewBan_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            changeBan = true;
            this.Ok.Enabled = true;
        }

        private void dataGridViewBan_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            changeBan = true;
            this.Ok.Enabled = true;
        }

        private void dataGridViewBan_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            changeBan = true;
            this.Ok.Enabled = true;
        }

        private void checkBoxAlienImage_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        /// <summary>
        /// Stores the four web options and the minute interval in the application's user settings
        /// and saves them at once, separately from the database writes. Each bool mirrors its box.
        /// </summary>
        private void saveWWW()
        {
            try
            {
                bool overwrite = false;
                if (this.checkBoxAlienImage.Checked)
                {
                    overwrite = true;
                }

                bool frinedOnly = false;
                if (this.checkBoxOnlyFriend.Checked)
                {
                    frinedOnly = true;
                }

                bool noneImage = false;
                if (this.checkBoxNoneImage.Checked)
                {
                    noneImage = true;
                }

                bool noneBan = false;
                if (this.checkBoxRefuse.Checked)
                {
                    noneBan = true;
                }


                int intervalMin = Convert.ToInt32(this.numericUpDownMinutes.Value);

                Properties.Settings.Default.Overwrite = overwrite;
                Properties.Settings.Default.OnlyFriend = frinedOnly;
                Properties.Settings.Default.NoneImage = noneImage;
                Properties.Settings.Default.NoneRefuse = noneBan;
                Properties.Settings.Default.MinutesWWW = intervalMin;
                Properties.Settings.Default.Save();

            }
            catch (System.Exception error)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void numericUpDownMinutes_ValueChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        /// <summary>
        /// Loads the web options from the user settings, then applies the image rule so the loaded
        /// combination is shown consistently. A saved MinutesWWW above the control's maximum of 720
        /// throws, and the last two boxes and the rule are skipped.
        /// </summary>
        private void setWWW()
        {
            try
            {


                this.checkBoxAlienImage.Checked = Properties.Settings.Default.Overwrite;
                this.checkBoxOnlyFriend.Checked = Properties.Settings.Default.OnlyFriend;
                this.numericUpDownMinutes.Value = Properties.Settings.Default.MinutesWWW;

                this.checkBoxNoneImage.Checked = Properties.Settings.Default.NoneImage;
                this.checkBoxRefuse.Checked = Properties.Settings.Default.NoneRefuse;

                switchImagecheck();
            }
            catch (System.Exception error)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void checkBoxNoneImage_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.Ok.Enabled = true;

                switchImagecheck();
            }
            catch (System.Exception error)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Turning off images disables and clears the foreign-image box. Turning images back on
        /// only enables that box again and leaves it unchecked.
        /// </summary>
        private void switchImagecheck()
        {
            try
            {
                if (this.checkBoxNoneImage.Checked)
                {
                    this.checkBoxAlienImage.Enabled = false;
                    this.checkBoxAlienImage.Checked = false;
                }
                else if (!this.checkBoxNoneImage.Checked)
                {
                    this.checkBoxAlienImage.Enabled = true;
                }
            }
            catch (System.Exception error)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(error.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void checkBoxRefuse_CheckedChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        private void comboBoxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        


    }
}
