/*
 * Shows the SendWWW rows whose Status is 3 in a read-only grid, lets the user delete the selected
 * record from the database, and keeps column widths and window size between runs. The constructor
 * calls setTable first, then switchDelete, switchFactPlan and setColumnsWidth, which all read the
 * grid that setTable bound. setColumnsWidth also uses the connection that setTable opened. The
 * connection stays open for later deletes and width updates. The startWin flag marks the
 * constructor's run, so width changes made by setup are not written back, and selection changes
 * refresh a plan/fact label.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;


namespace PrivoRio {
    public partial class FormRefuseWWW : Form {

        /// <summary>
        /// Opened once in setTable and left open; buttonDelete_Click, setColumnsWidth and
        /// getColumnsWidth run commands on it without opening it themselves.
        /// </summary>
        OleDbConnection connectionParameters = new OleDbConnection();
        Culture getCulture = new Culture();
        /// <summary>
        /// getColumnsWidth does nothing while this is true, so widths applied during construction
        /// are not saved as user changes; if the constructor throws before it is cleared, widths
        /// are never saved for this form.
        /// </summary>
        bool startWin = true;

        public FormRefuseWWW() {
            try {
                startWin = true;
                InitializeComponent();
                // Mono rebuilds a bound grid's columns when its handle is created, so the handle comes first
                IntPtr handle = dataGridViewWWW.Handle;
                // Must come first: the later calls look up grid columns and rows, and
                // setColumnsWidth queries over the connection that this call opens.
                setTable();
                switchDelete();
                switchFactPlan();

                // Runs after setTable's fixed widths, so a stored width replaces the 50 and 40
                // given to CountThings and Code.
                setColumnsWidth();

                // Header visual styles must be off for the Tomato back colour on the row header
                // cell to show.
                dataGridViewWWW.EnableHeadersVisualStyles = false;
                if (dataGridViewWWW.CurrentRow != null) {
                    dataGridViewWWW.CurrentRow.HeaderCell.Style.BackColor = Color.Tomato;
                    dataGridViewWWW.CurrentRow.HeaderCell.Style.SelectionBackColor = Color.Tomato;
                }
                // Checked only here; deleting the last row later does not show textBoxEmpty.
                if (dataGridViewWWW.Rows.Count == 0) {
                    textBoxEmpty.Visible = true;
                }
                StartPosition = FormStartPosition.CenterParent;
                startWin = false;
            }
            catch (Exception exc) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// Fills a new DataTable from SendWWW and binds it, hides internal columns, sets headers
        /// for the UI culture and fixes the widths of seven columns, leaving Comment and any other
        /// unlisted visible column to share the grid's Fill width.
        /// </summary>
        private void setTable() {
            try {
                connectionParameters.ConnectionString = string.Format(
                    // Replace Data Source with the name of your database file.
                    @"Provider=Microsoft.ACE.OLEDB.12.0;" +
                    @"Data Source=|DataDirectory|\DataBase\Delivery.accdb;Persist Security Info=True;" +
                    // Replace Password with the database password.
                    @"Jet OLEDB:Database Password=DATABASE_PASSWORD");

                connectionParameters.Open();


                // Only Status 3 rows are loaded; the Status column itself is hidden below.
                string pString = "SELECT * FROM SendWWW WHERE Status = 3";
                OleDbCommand oleCommand = new OleDbCommand(pString, connectionParameters);

                DataTable tableParameters = new DataTable("Get");
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(oleCommand);
                dataAdapter.Fill(tableParameters);
                // Binding creates one grid column per table field, named after the field, which is
                // why columns are looked up by field name below; a missing field makes the lookup
                // return null and the exception is caught.
                dataGridViewWWW.DataSource = tableParameters;



                
                // Hidden columns are also skipped by setColumnsWidth and getColumnsWidth, which
                // handle visible columns only.
                dataGridViewWWW.Columns["ID"].Visible = false;
                dataGridViewWWW.Columns["ID_Operation"].Visible = false;

                dataGridViewWWW.Columns["PlanFact"].Visible = false;
                dataGridViewWWW.Columns["IDServer"].Visible = false;
                dataGridViewWWW.Columns["Probability"].Visible = false;
                dataGridViewWWW.Columns["Status"].Visible = false;
                dataGridViewWWW.Columns["Server"].Visible = false;

                string colSublogin = "Отправитель: сублогин";
                string colLogin = "Получатель: логин";
                string colCount = "Число вещей";
                string colCom = "Комментарий";
                string coldateReg = "Регистрация";
                string coldateCom = "Совершение";
                string colCode = "Код";

                // Only the exact culture name en-US switches to English; any other culture, en-GB
                // included, keeps the default headers.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US") {
                    colSublogin = "Sender: subLogin";
                    colLogin = "Receiver: login";
                    colCount = "Things count";
                    colCom = "Comment";
                    coldateReg = "Registration";
                    coldateCom = "Execution";
                    colCode = "Code";
                }
                dataGridViewWWW.Columns["mySubLogin"].HeaderText = colSublogin;
                dataGridViewWWW.Columns["alienLogin"].HeaderText = colLogin;
                // alienSubLogin gets the same receiver header as alienLogin.
                dataGridViewWWW.Columns["alienSubLogin"].HeaderText = colLogin;
                dataGridViewWWW.Columns["CountThings"].HeaderText = colCount;
                dataGridViewWWW.Columns["Comment"].HeaderText = colCom;
                dataGridViewWWW.Columns["dateRegistration"].HeaderText = coldateReg;
                dataGridViewWWW.Columns["dateExecution"].HeaderText = coldateCom;
                dataGridViewWWW.Columns["Code"].HeaderText = colCode;


                // AutoSizeMode None takes these columns out of the grid's Fill mode so their Width
                // can be set.
                dataGridViewWWW.Columns["dateRegistration"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dataGridViewWWW.Columns["dateExecution"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dataGridViewWWW.Columns["CountThings"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dataGridViewWWW.Columns["mySubLogin"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dataGridViewWWW.Columns["alienLogin"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dataGridViewWWW.Columns["alienSubLogin"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dataGridViewWWW.Columns["Code"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                dataGridViewWWW.Columns["CountThings"].Width = 50;
                dataGridViewWWW.Columns["Code"].Width = 40;

            }
            catch (Exception exc) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// Finds the index of the current row by scanning, deletes its SendWWW record by ID,
        /// removes the row from the grid, then lets switchDelete disable the button when no rows
        /// remain.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e) {
            try {
                for (int i = 0; i < dataGridViewWWW.Rows.Count; i++) {
                    if (dataGridViewWWW.CurrentRow == dataGridViewWWW.Rows[i]) {
                        // ID is hidden but still holds the record key.
                        int idWWWsend = Convert.ToInt32(dataGridViewWWW.Rows[i].Cells["ID"].Value);


                        // The value comes from Convert.ToInt32, so only an integer enters the SQL
                        // text.
                        string sqlDelete = "Delete * FROM SendWWW WHERE ID = " + idWWWsend;
                        OleDbCommand commandDelete = new OleDbCommand(sqlDelete, connectionParameters);
                        commandDelete.ExecuteNonQuery();


                        // Mono's RemoveAt drops the grid row but leaves it in the bound table, so
                        // the rows after it show the wrong sends; there the table row is deleted.
                        if (Type.GetType("Mono.Runtime") != null) ((DataRowView)dataGridViewWWW.Rows[i].DataBoundItem).Delete();
                        else dataGridViewWWW.Rows.RemoveAt(i);
                    }
                }
                switchDelete();
            }
            catch (Exception) {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Leaves the button enabled exactly when the grid has at least one row.
        /// </summary>
        private void switchDelete() {
            try {
                buttonDelete.Enabled = true;
                if (dataGridViewWWW.Rows.Count == 0) {
                    buttonDelete.Enabled = false;
                }
            }
            catch (Exception exc) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies widths from ColumnsSendWWW to visible grid columns whose Name equals NameColumn;
        /// table rows without a matching column are ignored, and if several rows match, the last
        /// one wins. Comment is skipped because it takes the leftover Fill width.
        /// </summary>
        private void setColumnsWidth() {
            try {
                string pString = "SELECT * FROM ColumnsSendWWW";
                OleDbCommand oleCommand = new OleDbCommand(pString, connectionParameters);

                DataTable tableColumns = new DataTable("ColumnsSendWWW");
                OleDbDataAdapter dataAdapter2 = new OleDbDataAdapter(oleCommand);
                dataAdapter2.Fill(tableColumns);

                for (int i = 0; i < dataGridViewWWW.Columns.Count; i++) {
                    if (dataGridViewWWW.Columns[i].Visible == true) {
                        for (int j = 0; j < tableColumns.Rows.Count; j++) {
                            if (dataGridViewWWW.Columns[i].Name == tableColumns.Rows[j].Field<string>("NameColumn")) {
                                if (dataGridViewWWW.Columns[i].Name != "Comment") {
                                    // Reading as object and converting accepts a stored number or
                                    // numeric text, so 120 and "120" both give 120; a null field
                                    // gives 0.
                                    int WidthColumn = Convert.ToInt32(tableColumns.Rows[j].Field<object>("WidthColumn"));
                                    dataGridViewWWW.Columns[i].Width = WidthColumn;
                                }

                            }

                        }
                    }
                }
            }
            catch (Exception exc) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes each visible column's current width to the ColumnsSendWWW row with the same
        /// NameColumn, one UPDATE per column; columns with no such row are not added.
        /// </summary>
        private void getColumnsWidth() {
            try {
                if (startWin == false) {
                    for (int i = 0; i < dataGridViewWWW.Columns.Count; i++) {
                        if (dataGridViewWWW.Columns[i].Visible == true) {
                            string nameColumn = dataGridViewWWW.Columns[i].Name;
                            int widthColumn = dataGridViewWWW.Columns[i].Width;

                            if (nameColumn != "") {
                                string sql2 = "UPDATE ColumnsSendWWW SET WidthColumn = ? WHERE NameColumn = ?";
                                OleDbCommand command2 = new OleDbCommand(sql2, connectionParameters);
                                // OleDb binds "?" placeholders by position, so the width must be
                                // added before the name to match SET then WHERE.
                                command2.Parameters.AddWithValue("?", widthColumn.ToString());
                                command2.Parameters.AddWithValue("?", nameColumn);
                                command2.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception exc) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every width change, including ones the Fill mode makes when the form is resized, saves
        /// all visible widths again.
        /// </summary>
        private void dataGridViewWWW_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            getColumnsWidth();
        }

        /// <summary>
        /// Each size change writes the settings file at once, so the last size survives a closed
        /// window.
        /// </summary>
        private void FormRefuseWWW_SizeChanged(object sender, EventArgs e) {
            try {
                Properties.Settings.Default.WidthWWW2 = this.Width;
                Properties.Settings.Default.HeightWWW2 = this.Height;
                Properties.Settings.Default.Save();
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Restores the size stored by FormRefuseWWW_SizeChanged; setting it raises SizeChanged,
        /// which saves the same values again.
        /// </summary>
        private void FormRefuseWWW_Load(object sender, EventArgs e) {
            try {
                this.Size = new System.Drawing.Size(Properties.Settings.Default.WidthWWW2, Properties.Settings.Default.HeightWWW2);
                StartPosition = FormStartPosition.CenterScreen;
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Shows the label only when exactly one row is selected; with MultiSelect off the count is
        /// 0 or 1, and 0 clears the text.
        /// </summary>
        private void switchFactPlan() {
            try {
                if (dataGridViewWWW.SelectedRows.Count != 1) {
                    labelFactPlan.Text = "";
                } else {
                    string status = "Статус: ";
                    string fact = "Факт";
                    string plan = "План";
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US") {
                        status = "Status: ";
                        fact = "Fact";
                        plan = "Plan";
                    }
                    string factPlan = "";
                    // PlanFact 0 gives "Status: Fact" in en-US and 1 gives "Status: Plan"; any
                    // other value leaves just "Status: ".
                    if (Convert.ToInt32(dataGridViewWWW.SelectedRows[0].Cells["PlanFact"].Value) == 0) {
                        factPlan = fact;
                    } else if (Convert.ToInt32(dataGridViewWWW.SelectedRows[0].Cells["PlanFact"].Value) == 1) {
                        factPlan = plan;
                    }
                    labelFactPlan.Text = status + factPlan;
                }
            } catch (Exception exc) {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        /// <summary>
        /// Keeps the status label in step with the selected row.
        /// </summary>
        private void dataGridViewWWW_SelectionChanged(object sender, EventArgs e) {
            switchFactPlan();
        }




    }
}
