/*
 * Lets the user import rows from an Excel .xls sheet or an Access .accdb table into the
 * application's database, as Operations rows with attached Objects rows. Loading the file fills a
 * table combo box, and picking a table fills a two-column grid whose drop-downs pair the
 * application's object columns with the source's columns. On OK the mapping is checked first. The
 * source rows are then cut into batches of the size set on the form, and each batch is written in
 * its own transaction on the application connection. The fields extension, tbls and
 * accdbConnection are set while the file loads, and they decide which branch every later step
 * takes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Data;
using System.Threading;

namespace PrivoRio
{
    public class ImportForm : Form
    {
        /// <summary>
        /// Supplies message texts by number; number 1 is the caption of every message box in this
        /// form.
        /// </summary>
        private Culture getCulture = new Culture();
        /// <summary>
        /// Reads from the application's own database over _connection: the list of mappable columns
        /// and, for each column, its base name and format.
        /// </summary>
        private SelectFromBase getFromBase = new SelectFromBase();
        /// <summary>
        /// Connection to the source .accdb file; addTables opens it and every later query on the
        /// chosen table reuses it.
        /// </summary>
        private OleDbConnection accdbConnection = new OleDbConnection();
        /// <summary>
        /// Stays true unless an import run reaches its end, so a caller can tell a finished import
        /// from Cancel, a closed window or a run stopped by an exception.
        /// </summary>
        public Boolean canceledForm = true;
        /// <summary>
        /// Extension of the loaded file with its dot, compared case-sensitively; only ".xls" and
        /// ".accdb" lead anywhere, and while it is empty every branch on it is skipped.
        /// </summary>
        private String extension = "";
        /// <summary>
        /// Holds different things by file type: for .xls the sheet data itself, which Ok_Click
        /// imports directly; for .accdb the schema list of tables, used only to fill comboBoxTable.
        /// </summary>
        private System.Data.DataTable tbls = new System.Data.DataTable();

        /// <summary>
        /// The application's database, on which writeImport opens its transactions and the column
        /// lookups run.
        /// </summary>
        private OleDbConnection _connection;
        private MainForm _mainForm;
        /// <summary>
        /// Warning flags that writeImport raises and Ok_Click reads after all batches: partImport2
        /// when a row had no value for NameObject, partImport3 when a numeric column held text that
        /// did not parse.
        /// </summary>
        private Boolean partImport2 = false;
        private Boolean partImport3 = false;

        /// <summary>
        /// Order matters: InitializeComponent must run before any control is touched, setTimers
        /// sets both dates before probabilityVisible reads them, and switchOk runs while no table
        /// exists, so OK starts disabled. Any exception during setup is shown and swallowed, which
        /// leaves a partly set-up form for the caller.
        /// </summary>
        public ImportForm(string pathBase, OleDbConnection connection, MainForm mainForm)
        {
            try
            {
                _connection = connection;
                _mainForm = mainForm;
                InitializeComponent();
                setTimers();
                switchOk();
                addTables(pathBase);
                comboFactPlan();
                probabilityVisible();
                // Only for en-US are the two grid headers replaced in code; for other cultures
                // they keep the text the resources gave them.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    myDataGridView.Columns["myColumns"].HeaderText = "My database";
                    myDataGridView.Columns["importColumns"].HeaderText = "Alien database";
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// writeImport stores the item's index, not its text, as FactPlan (0 for the first item, 1
        /// for the second). For a culture other than ru-RU or en-US no items are added, and setting
        /// SelectedIndex to 0 then throws, so the catch shows it and the default comment is not
        /// set.
        /// </summary>
        private void comboFactPlan()
        {
            try
            {
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                {
                    comboBoxFactPlan.Items.Add("Факт");
                    comboBoxFactPlan.Items.Add("План");
                }
                else if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    comboBoxFactPlan.Items.Add("Fact");
                    comboBoxFactPlan.Items.Add("Plan");
                }
                comboBoxFactPlan.SelectedIndex = 0;

                // Default comment for the Operations row; the user can edit it before pressing OK.
                textBoxAction.Text = getCulture.getMessage(433);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        /// <summary>
        /// Fills comboBoxTable from the file at pathBase and sets extension; an empty path or a
        /// missing file leaves the combo empty, so OK stays disabled. For .xls the data is loaded
        /// at once and the grid is filled without a table choice; for .accdb only table names are
        /// listed, and the grid waits for the user to pick one.
        /// </summary>
        private void addTables(string pathBase)
        {
            try 
            {
                try
                {
                    comboBoxTable.Items.Clear();
                    if (pathBase == "")
                    {
                        return;
                    }
                    FileInfo fileInfo = new FileInfo(pathBase);
                    if (!(fileInfo.Exists))
                    {
                        return;
                    }
                    extension = Path.GetExtension(pathBase);

                    if (extension == ".xls")
                    {
                        // The $SHEETS$ marker makes ExcelFileToDataTable run the query once per
                        // sheet; the single combo entry "Sheet" only stands for the loaded data
                        // and is never used as a table name.
                        ExcelFileToDataTable(out tbls, pathBase, "select * from [$SHEETS$]");
                        comboBoxTable.Items.Add("Sheet");
                        comboBoxTable.SelectedIndex = 0;
                        // Setting SelectedIndex in code does not raise SelectionChangeCommitted,
                        // and the disabled combo cannot be changed, so the grid is filled here
                        // directly.
                        comboBoxTable.Enabled = false;
                        fillDataGridView();
                        myDataGridView.Enabled = true;
                        panel1.Visible = false;
                    }
                    else if (extension == ".accdb")
                    {
                        // The ACE OLE DB 12.0 provider must be present on the machine for Open to
                        // work.
                        accdbConnection.ConnectionString = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + pathBase + ";Persist Security Info=True");
                        accdbConnection.Open();

                        // The fourth restriction value, TABLE, keeps user tables and leaves out
                        // system tables and views.
                        tbls = accdbConnection.GetSchema("Tables", new string[4] { null, null, null, "TABLE" });

                        foreach (DataRow row in tbls.Rows)
                        {
                            string nameTable = row["TABLE_NAME"].ToString();
                            comboBoxTable.Items.Add(nameTable);
                        }
                    }
                }

                catch (OleDbException e)
                {
                    // Only this error code gets a message; any other OleDbException is absorbed
                    // here without one, while other exception types reach the outer catch.
                    if (e.ErrorCode == -2147217843)
                    {
                        MessageBox.Show(getCulture.getMessage(432), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads the drop-down choices of both grid columns: the left from the application's
        /// object columns (ObjectOrOperation = 0), the right from the current source. Mappings
        /// already chosen on the left are kept and match the reloaded list again, but every
        /// right-hand cell is cleared, since the old source's column names may not be among the new
        /// items.
        /// </summary>
        private void fillDataGridView()
        {
            try
            {
                List<String> columnListBase = getFromBase.getListString(_connection, "Columns", " WHERE ObjectOrOperation = 0", "NameColumn");
                List<String> columnListBase2 = new List<string>();
                if (extension == ".accdb")
                {                    
                    columnListBase2 = getPropertyList();
                }
                else if (extension == ".xls")
                {                    
                    columnListBase2 = getFieldsList();
                }               

                myColumns.Items.Clear();
                foreach (DataGridViewRow row in myDataGridView.Rows)
                {
                    // The new-row placeholder is skipped; it holds no chosen value.
                    if (!row.IsNewRow)
                    {
                        row.Cells[1].Value = null;
                    }
                }
                importColumns.Items.Clear();

                for (int i = 0; i < columnListBase.Count; i++)
                {
                    myColumns.Items.AddRange(new object[] { columnListBase[i] });
                }

                for (int i = 0; i < columnListBase2.Count; i++)
                {
                    importColumns.Items.AddRange(new object[] { columnListBase2[i] });
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Returns the column names of the chosen .accdb table by loading the whole table into a
        /// DataTable and reading its columns. On any failure, such as no selection, the error is
        /// shown and the names collected so far are returned, usually none.
        /// </summary>
        private List<String> getPropertyList()
        {
            List<string> columnList = new List<string>();

            try
            {
                if (comboBoxTable.SelectedItem.ToString() == "")
                {
                    return columnList;
                }
                // quoteName throws on a bracket in the name, and that ArgumentException lands in
                // the catch below.
                string sSql = "SELECT * FROM " + quoteName(comboBoxTable.SelectedItem.ToString());
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(sSql, accdbConnection);

                DataTable dtb = new DataTable();
                dataAdapter.Fill(dtb);

                for (int i = 0; i < dtb.Columns.Count; i++)
                {
                    string type = dtb.Columns[i].DataType.ToString();
                    columnList.Add(dtb.Columns[i].ColumnName.ToString());
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return columnList;
        }

        /// <summary>
        /// Raised only by a user's choice, which for .accdb is the first moment the grid gets its
        /// choices; from then on the grid is enabled and panel1 is hidden.
        /// </summary>
        private void comboBoxTable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                fillDataGridView();
                myDataGridView.Enabled = true;
                panel1.Visible = false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void setTimers()
        {
            try
            {
                // Display format only; writeImport formats the values itself.
                dateTimePickerRegistration.Format = DateTimePickerFormat.Custom;
                dateTimePickerRegistration.CustomFormat = "dd-MM-yyyy HH':'mm':'ss";
                dateTimePickerExecution.Format = DateTimePickerFormat.Custom;
                dateTimePickerExecution.CustomFormat = "dd-MM-yyyy HH':'mm':'ss";
                dateTimePickerRegistration.Value = DateTime.Now;
                dateTimePickerExecution.Value = DateTime.Now;

                // These bounds are set once, from the moment the form opened: registration can go
                // no later than that moment and execution no earlier, so the two pickers never
                // cross. Example: opened at 10:00, registration may move to 09:00 and execution to
                // 11:00, but registration cannot move to 10:30.
                dateTimePickerRegistration.MaxDate = dateTimePickerExecution.Value;
                dateTimePickerExecution.MinDate = dateTimePickerRegistration.Value;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Probability is editable only when execution is strictly later than registration;
        /// otherwise it is locked at 100. Example: the equal times from setTimers give 100 and a
        /// disabled field until one date moves.
        /// </summary>
        private void probabilityVisible()
        {
            try
            {
                if (dateTimePickerExecution.Value > dateTimePickerRegistration.Value)
                {
                    probabilityLabel.Enabled = true;
                    numericOperation.Enabled = true;
                }
                else
                {
                    probabilityLabel.Enabled = false;
                    numericOperation.Enabled = false;
                    numericOperation.Value = 100;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void dateTimePickerRegistration_ValueChanged(object sender, EventArgs e)
        {
            probabilityVisible();
        }

        private void dateTimePickerExecution_ValueChanged(object sender, EventArgs e)
        {
            probabilityVisible();
        }

        /// <summary>
        /// Enables OK when a table is chosen and the grid has at least one real row. Rows.Count
        /// includes the empty new-row placeholder, so a count of 1 means no mappings. Example: two
        /// filled rows give a count of 3 and enable OK.
        /// </summary>
        private void switchOk()
        {
            try
            {
                if (comboBoxTable.SelectedIndex != -1 && myDataGridView.Rows.Count > 1)
                {
                    Ok.Enabled = true;
                }
                else
                {
                    Ok.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Runs the whole import: testWinImport must pass first, then each grid row becomes one
        /// entry in three parallel lists with the same index, which writeImport walks together.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e) // ОК
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                partImport2 = false;
                partImport3 = false;

                // On false, testWinImport has already shown its message and reset the cursor.
                Boolean testWin = testWinImport();
                if (!testWin)
                { return; }

                List<string> alienNames = new List<string>();
                List<string> myNames = new List<string>();
                List<string> myFormat = new List<string>();
                              
                // The upper bound skips the new-row placeholder. For each mapping, the application
                // column's base name and format are looked up by the display name chosen in cell
                // 0.
                for (int i = 0; i < myDataGridView.Rows.Count - 1; i++)
                {                    
                    alienNames.Add(myDataGridView.Rows[i].Cells[1].Value.ToString());
                    string namecolumn = getFromBase.getString(_connection, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumn = '" + myDataGridView.Rows[i].Cells[0].Value.ToString() + "'", "NameColumnBase");
                    myNames.Add(namecolumn);
                    string format = getFromBase.getString(_connection, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumn = '" + myDataGridView.Rows[i].Cells[0].Value.ToString() + "'", "Format");
                    myFormat.Add(format);
                }

                if (extension == ".accdb")
                {
                    // .accdb rows are read fresh from the chosen table here; .xls rows come from
                    // tbls, loaded when the form opened.
                    string sSqlForm2 = "SELECT * FROM " + quoteName(comboBoxTable.SelectedItem.ToString());
                    OleDbDataAdapter dataAdapterForm2 = new OleDbDataAdapter(sSqlForm2, accdbConnection);

                    DataTable dtb = new DataTable();
                    dataAdapterForm2.Fill(dtb);

                    List<DataRow> dataRows = new List<DataRow>();
                    for (int i = 0; i < dtb.Rows.Count; i++)
                    {
                        // A batch is written when its size reaches the form's limit or the last
                        // row is reached; the control's minimum of 1 keeps the modulus from
                        // dividing by zero. Example: 23 rows with a limit of 10 write at i = 9, 19
                        // and 22, in batches of 10, 10 and 3 rows.
                        int mod = (i + 1) % Convert.ToInt32(numericUpDown1Max.Value);
                        dataRows.Add(dtb.Rows[i]);
                        
                        if ((i == (dtb.Rows.Count - 1)) || (mod == 0))
                        {
                            writeImport(dataRows, alienNames, myNames, myFormat);
                            dataRows.Clear();                          
                        }
                    }
                    // Reached only if every batch committed; an exception from writeImport skips
                    // this, and the form stays open.
                    canceledForm = false;
                    Close();
                }
                else if (extension == ".xls")
                {                    
                    List<DataRow> dataRows = new List<DataRow>();
                    for (int i = 0; i < tbls.Rows.Count; i++)
                    {
                        int mod = (i + 1) % Convert.ToInt32(numericUpDown1Max.Value);
                        dataRows.Add(tbls.Rows[i]);

                        if ((i == (tbls.Rows.Count - 1)) || (mod == 0))
                        {
                            writeImport(dataRows, alienNames, myNames, myFormat);
                            dataRows.Clear();
                        }
                    }
                    canceledForm = false;
                    Close();
                }

                // The flags sum up every batch of this run, so each warning is shown at most once,
                // however many rows triggered it.
                if (partImport2)
                {
                    MessageBox.Show(getCulture.getMessage(453), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (partImport3)
                {
                    MessageBox.Show(getCulture.getMessage(454), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes one batch: one Operations row for the batch, then one Objects row per source row
        /// that points back to it through Plus. The three lists must have equal length and the same
        /// order; entry j maps source column alienNames[j] to base column myNames[j], whose format
        /// is myFormat[j].
        /// </summary>
        private void writeImport(List<DataRow> dataRows, List<string> alienNames, List<string> myNames, List<string> myFormat)
        {
            // A batch is written in one transaction. An exception rolls the whole batch back, its
            // Operations row included, and is passed on, so Ok_Click shows it and stops before it
            // marks the import as done. Batches written before it stay.
            OleDbTransaction transaction = _connection.BeginTransaction();
            try
            {
                // Dates are written as Access date literals between # signs, month before day,
                // regardless of the pickers' display format.
                string strRegistration = dateTimePickerRegistration.Value.ToString("MM-dd-yyyy HH':'mm':'ss");
                string strExecution = dateTimePickerExecution.Value.ToString("MM-dd-yyyy HH':'mm':'ss");
                // Probability and the FactPlan index go into the SQL text as numbers; only the
                // comment text is passed as a parameter.
                string QryInsertArticul = "INSERT INTO Operations (TypeOperation,  TimeRegistration, TimeExecution, Probability, FactPlan, Comment) " + "values(1, #" + strRegistration + "#, #" + strExecution + "#, " + this.numericOperation.Value + ", " + this.comboBoxFactPlan.SelectedIndex + ", ?)";
                string query = QryInsertArticul;
                OleDbCommand cmd = new OleDbCommand(query, _connection) { Transaction = transaction };
                cmd.Parameters.AddWithValue("?", this.textBoxAction.Text);
                cmd.ExecuteNonQuery();
                // @@Identity on the same connection returns the key of the Operations row just
                // inserted; countOp carries it into every Objects row of this batch as Plus.
                string selectIdentitySql = "Select @@Identity";
                int countOp = 0;
                using (OleDbCommand cmdForm2 = new OleDbCommand(query, _connection) { Transaction = transaction })
                {
                    cmdForm2.CommandText = selectIdentitySql;
                    countOp = Convert.ToInt32(cmdForm2.ExecuteScalar());
                }

                for (int i = 0; i < dataRows.Count; i++)
                {
                    string forNames = "";
                    string forDataRows = "";
                    List<object> parameters = new List<object>();
                    // Literal name for a row with no NameObject value, chosen by the UI culture.
                    string empty = "без названия";
                    if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        empty = "untitled";
                    }
                    for (int j = 0; j < myNames.Count; j++)
                    {
                        double value = 0;
                        string str = "";
                        Boolean success = true;
                        // Field<object> yields null for DBNull, so an empty source cell takes the
                        // null branches below. TryParse reads the text with the current culture's
                        // number format.
                        if (dataRows[i].Field<object>(alienNames[j]) != null)
                        {
                            str = (dataRows[i].Field<object>(alienNames[j])).ToString();
                            success = Double.TryParse(str, out value);
                        }
                        // Each mapping adds one column name and exactly one value, either a ? with
                        // a parameter or a literal, so names and values stay aligned.
                        forNames += quoteName(myNames[j]) + ", ";
                        
                        // Numeric column: a value that parses is bound as a double, while text
                        // that does not parse and an empty cell both become 0. Example: with . as
                        // the decimal separator, "12.5" gives 12.5, and "abc" gives 0 and sets
                        // partImport3.
                        if (myFormat[j] == "Число")
                        {                           
                            if (dataRows[i].Field<object>(alienNames[j]) != null)
                            {
                                if (success) { forDataRows += "?, "; parameters.Add(value); }
                                else { forDataRows += "0, ";  }
                            }
                            else
                            {
                                forDataRows += "0, ";
                            }
                        }
                        else if ((myNames[j] == "NameObject") && (dataRows[i].Field<object>(alienNames[j]) == null))
                        {
                            forDataRows += "'" + empty + "', ";
                        }
                        else
                        {
                            // Any other column is bound as text, and an empty cell is stored as an
                            // empty string.
                            object cellValue = dataRows[i].Field<object>(alienNames[j]);
                            forDataRows += "?, ";
                            parameters.Add(cellValue == null ? "" : cellValue.ToString());
                        }

                        if ((myNames[j] == "NameObject") && (dataRows[i].Field<object>(alienNames[j]) == null))
                        { partImport2 = true; }

                        // success starts true and changes only when a value exists, so an empty
                        // numeric cell does not raise partImport3.
                        if ((myFormat[j] == "Число") && !success)
                        { partImport3 = true; }
                    }

                    // The three fixed columns follow the trailing ", " of both lists. Example:
                    // mappings NameObject and Price, the second not parsable, countOp 42 and the
                    // first FactPlan item give "INSERT INTO Objects ([NameObject], [Price],  Plus,
                    // TypeObject, FactPlan) values(?, 0,  42, 0, 0)".
                    string QryInsertObject1 = "INSERT INTO Objects (" + forNames + " Plus, TypeObject, FactPlan) values(" + forDataRows + " " + countOp + ", 0, " + this.comboBoxFactPlan.SelectedIndex + ")";
                    OleDbCommand cmd2 = new OleDbCommand(QryInsertObject1, _connection) { Transaction = transaction };
                    // OLE DB binds ? by position, so parameters must be added in the order their
                    // placeholders were written.
                    foreach (object parameter in parameters)
                    {
                        cmd2.Parameters.AddWithValue("?", parameter);
                    }
                    cmd2.ExecuteNonQuery();
                }   
                transaction.Commit();
            }
            catch (Exception)
            {
                transaction.Rollback();
                throw;
            }
            
        }

        /// <summary>
        /// Checks the mapping grid before anything is written. It returns false after one message
        /// for the first rule broken: every cell filled, a name column mapped, no column used twice
        /// on either side, and source types that fit. Each false path resets the cursor that
        /// Ok_Click set.
        /// </summary>
        private Boolean testWinImport()
        {
            Boolean flag = true;
            Boolean flag2 = true;
            try
            {
                for (int i = 0; i < myDataGridView.Rows.Count - 1; i++)
                {                    
                    for (int j = 0; j < myDataGridView.Columns.Count; j++)
                    {                        
                        if (myDataGridView.Rows[i].Cells[j].Value == null)
                        {                            
                            flag = false;
                            flag2 = false;
                            // break leaves only the inner loop; later rows are still scanned, with
                            // the same result.
                            break;
                        }
                    }
                }

                if (!flag2)
                {
                    MessageBox.Show(getCulture.getMessage(434), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    return flag;
                }

                List<string> myListNames = new List<string>();
                for (int i = 0; i < myDataGridView.Rows.Count - 1; i++)
                {                    
                    myListNames.Add(myDataGridView.Rows[i].Cells[0].Value.ToString());
                }              
                // One of the mapped application columns must have the display name Название or
                // Name.
                if (!myListNames.Contains("Название") && !myListNames.Contains("Name"))
                {
                    flag = false;
                    MessageBox.Show(getCulture.getMessage(437), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    return flag;                   
                }

                List<string> lstString = new List<string>();
                List<string> lstString1 = new List<string>();
                List<string> lstString2 = new List<string>();
                List<string> lstString21 = new List<string>();

                for (int i = 0; i < myDataGridView.Rows.Count - 1; i++)
                {
                    lstString.Add(myDataGridView.Rows[i].Cells[0].Value.ToString());
                    lstString2.Add(myDataGridView.Rows[i].Cells[1].Value.ToString());
                    if (!lstString1.Contains(myDataGridView.Rows[i].Cells[0].Value.ToString()))
                    {
                        lstString1.Add(myDataGridView.Rows[i].Cells[0].Value.ToString());
                    }
                    if (!lstString21.Contains(myDataGridView.Rows[i].Cells[1].Value.ToString()))
                    {
                        lstString21.Add(myDataGridView.Rows[i].Cells[1].Value.ToString());
                    }
                }
                // Duplicates are found by comparing each list with its de-duplicated copy.
                // Example: rows A→x and B→x give 2 against 1 on the right side and fail.
                if ((lstString.Count != lstString1.Count) || (lstString2.Count != lstString21.Count))
                {
                    flag = false;
                    MessageBox.Show(getCulture.getMessage(435), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;

                    return flag;
                }

                for (int i = 0; i < myDataGridView.Rows.Count - 1; i++)
                {
                    string format = getFromBase.getString(_connection, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumn = '" + myDataGridView.Rows[i].Cells[0].Value.ToString() + "'", "Format");
                    string type = "";
                    if (extension == ".accdb")
                    {
                        // Only the mapped column is selected, but every row of the table is loaded
                        // to learn that column's type.
                        string sSqlForm2 = "SELECT " + quoteName(myDataGridView.Rows[i].Cells[1].Value.ToString()) + " FROM " + quoteName(comboBoxTable.SelectedItem.ToString());
                        OleDbDataAdapter dataAdapterForm2 = new OleDbDataAdapter(sSqlForm2, accdbConnection);

                        DataTable dtb = new DataTable();
                        dataAdapterForm2.Fill(dtb);

                        type = dtb.Columns[0].DataType.ToString();

                        // A numeric application column needs one of the listed .NET numeric types
                        // on the source side; any other type, such as String, is refused.
                        if (format == "Число")                        
                        {
                            if (type != "System.Int32" && type != "System.Int16"
                              && type != "System.Double" && type != "System.Int64"
                              && type != "System.UInt64" && type != "System.Decimal"
                              && type != "System.Byte" && type != "System.UInt16"
                              && type != "System.UInt32" && type != "System.Single")
                            {
                                flag = false;
                                MessageBox.Show(getCulture.getMessage(436), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Cursor = Cursors.Default;

                                return flag;
                            }
                        }
                    }
                    else if (extension == ".xls")
                    {
                        // For .xls the type is read from the first column of the loaded sheet
                        // data, whichever row is being checked.
                        type = tbls.Columns[0].DataType.ToString();
                    }

                    // Object and Boolean source types are refused for every mapping, whatever its
                    // format.
                    if (type == "System.Object" || type == "System.Boolean")
                    {
                        flag = false;
                        MessageBox.Show(getCulture.getMessage(438), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Cursor = Cursors.Default;

                        return flag;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception, such as a missing column or a bracket in a name, counts as a
                // failed check.
                flag = false;
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            
            return flag;
        }    

        private void comboBoxTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            switchOk();
        }

        private void myDataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            switchOk();
        }

        private void myDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            switchOk();
        }

        private void myDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The last row is the new-row placeholder, which has nothing to delete, so the
                // menu item is turned off there.
                if (myDataGridView.CurrentRow.Index == (myDataGridView.Rows.Count - 1) )
                {
                    deleteToolStripMenuItem.Enabled = false;
                }
                else
                {
                    deleteToolStripMenuItem.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends a Delete key press to the focused control. With full-row selection the
                // grid removes the selected row, which raises UserDeletedRow and so switchOk.
                SendKeys.Send("{Delete}");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Opens the workbook through ACE with HDR=YES, so each sheet's first row supplies the
        /// column names, runs sRequest and returns the first table of the result. A request
        /// containing $SHEETS$ runs once per worksheet, with the marker replaced by the sheet name;
        /// any other request runs as given.
        /// </summary>
        public static void ExcelFileToDataTable(out DataTable dtData, string sFile, string sRequest)
        {
            // Данные
            DataSet dsData = new DataSet();
            // Строка подключения
            string sConnectionString =
                String.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=""{1};HDR=YES"";",
                              sFile,
                              sFile.EndsWith(".xlsx") ? @"Excel 12.0 Xml" : @"Excel 8.0");
            // Подключаемся
            using (OleDbConnection cn = new OleDbConnection(sConnectionString))
            {
                // Открываем подключение
                cn.Open();

                if (sRequest.IndexOf(@"$SHEETS$") != -1)
                {
                    // Получаем схему
                    using (DataTable dtbSchema =
                        cn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,
                                               new object[] { null, null, null, "TABLE" }))
                    {
                        for (int i = 0; i < dtbSchema.Rows.Count; i++)
                        {
                            // Only schema rows whose name contains $ are kept.
                            if (dtbSchema.Rows[i]["TABLE_NAME"].ToString().IndexOf("$") == -1)
                            {
                                dtbSchema.Rows.Remove(dtbSchema.Rows[i]);
                                // After Remove, the next row has shifted into index i, so i is
                                // stepped back to check that row too.
                                i--;
                            }
                        }
                        // Each Fill targets the data set without a table name, so the rows of all
                        // sheets go into the same default table, the one returned as Tables[0].
                        foreach (DataRow drSheet in dtbSchema.Rows)
                        {
                            // 2. Подставляем подменное значения запроса
                            string sheetRequest = sRequest.Replace(@"$SHEETS$", string.Format(@"{0}", drSheet["TABLE_NAME"]));
                            // Создаем обращение
                            OleDbCommand cmd = new OleDbCommand(sheetRequest, cn);
                            // Адаптер
                            using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                            {
                                // Заполняем данные
                                da.Fill(dsData);
                            }
                        }
                    }

                }
                else
                {
                    OleDbCommand cmd = new OleDbCommand(sRequest, cn);
                    // Адаптер
                    using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                    {
                        // Заполняем данные
                        da.Fill(dsData);
                    }
                }

                // Закрываем подключение
                cn.Close();
            }
            // Выходные данные
            dtData = dsData.Tables[0];

        }        

        /// <summary>
        /// Wraps a table or column name in brackets for SQL text. A name that contains [ or ] is
        /// refused with an ArgumentException, since it could end the bracket early. Example:
        /// Sheet1$ gives [Sheet1$].
        /// </summary>
        private static string quoteName(string name)
        {
            if (name.IndexOfAny(new char[] { '[', ']' }) != -1)
            {
                throw new ArgumentException("Invalid name: " + name);
            }
            return "[" + name + "]";
        }

        /// <summary>
        /// Lists the .xls column names from tbls and leaves out F1, F2 and F3; with HDR=YES the
        /// provider gives names of this form to columns whose header cell is empty.
        /// </summary>
        private List<string> getFieldsList()
        {
            List<string> columnList = new List<string>();

            for(int i = 0; i < tbls.Columns.Count; i++)
            {
                if(tbls.Columns[i].ColumnName.ToString() != "F1" && tbls.Columns[i].ColumnName.ToString() != "F2" && tbls.Columns[i].ColumnName.ToString() != "F3")
                {
                    columnList.Add(tbls.Columns[i].ColumnName.ToString());
                }
            }

            return columnList;
        }

        /// <summary>
        /// Holds the components created with this container, such as the context menu, for Dispose
        /// to release.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button Ok;
        public System.Windows.Forms.DateTimePicker dateTimePickerExecution;
        public System.Windows.Forms.DateTimePicker dateTimePickerRegistration;
        private System.Windows.Forms.Label labelDateExecution;
        private System.Windows.Forms.Label labelDateRegistration;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxTable;
        public System.Windows.Forms.DataGridView myDataGridView;
        public System.Windows.Forms.NumericUpDown numericOperation;
        private System.Windows.Forms.Label probabilityLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxFactPlan;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Batch size for the import, limited to 1 through 50 with a default of 10 in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1Max;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxAction;
        /// <summary>
        /// Cell 0 of each grid row holds the application column from myColumns and cell 1 the
        /// source column from importColumns; the code reads them by these indexes.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn myColumns;
        private System.Windows.Forms.DataGridViewComboBoxColumn importColumns;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies the localized resources for the current UI culture and
        /// wires up the event handlers. OK is the accept button, and Cancel, with
        /// DialogResult.Cancel, is the cancel button, so pressing Escape closes the form without an
        /// import and canceledForm stays true.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm));
            this.Cancel = new System.Windows.Forms.Button();
            this.Ok = new System.Windows.Forms.Button();
            this.dateTimePickerExecution = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerRegistration = new System.Windows.Forms.DateTimePicker();
            this.labelDateExecution = new System.Windows.Forms.Label();
            this.labelDateRegistration = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxTable = new System.Windows.Forms.ComboBox();
            this.myDataGridView = new System.Windows.Forms.DataGridView();
            this.myColumns = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.importColumns = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.numericOperation = new System.Windows.Forms.NumericUpDown();
            this.probabilityLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxFactPlan = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown1Max = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxAction = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.myDataGridView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1Max)).BeginInit();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Name = "Ok";
            this.Ok.UseVisualStyleBackColor = true;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // dateTimePickerExecution
            // 
            resources.ApplyResources(this.dateTimePickerExecution, "dateTimePickerExecution");
            this.dateTimePickerExecution.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerExecution.Name = "dateTimePickerExecution";
            this.dateTimePickerExecution.ValueChanged += new System.EventHandler(this.dateTimePickerExecution_ValueChanged);
            // 
            // dateTimePickerRegistration
            // 
            resources.ApplyResources(this.dateTimePickerRegistration, "dateTimePickerRegistration");
            this.dateTimePickerRegistration.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerRegistration.Name = "dateTimePickerRegistration";
            this.dateTimePickerRegistration.ValueChanged += new System.EventHandler(this.dateTimePickerRegistration_ValueChanged);
            // 
            // labelDateExecution
            // 
            resources.ApplyResources(this.labelDateExecution, "labelDateExecution");
            this.labelDateExecution.Name = "labelDateExecution";
            // 
            // labelDateRegistration
            // 
            resources.ApplyResources(this.labelDateRegistration, "labelDateRegistration");
            this.labelDateRegistration.Name = "labelDateRegistration";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Name = "label1";
            // 
            // comboBoxTable
            // 
            resources.ApplyResources(this.comboBoxTable, "comboBoxTable");
            this.comboBoxTable.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTable.FormattingEnabled = true;
            this.comboBoxTable.Name = "comboBoxTable";
            this.comboBoxTable.SelectedIndexChanged += new System.EventHandler(this.comboBoxTable_SelectedIndexChanged);
            this.comboBoxTable.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTable_SelectionChangeCommitted);
            // 
            // myDataGridView
            // 
            resources.ApplyResources(this.myDataGridView, "myDataGridView");
            this.myDataGridView.AllowUserToResizeRows = false;
            this.myDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.myDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.myDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.myDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.myColumns,
            this.importColumns});
            this.myDataGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.myDataGridView.MultiSelect = false;
            this.myDataGridView.Name = "myDataGridView";
            this.myDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.myDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.myDataGridView_CellValueChanged);
            this.myDataGridView.SelectionChanged += new System.EventHandler(this.myDataGridView_SelectionChanged);
            this.myDataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.myDataGridView_UserDeletedRow);
            // 
            // myColumns
            // 
            this.myColumns.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.myColumns, "myColumns");
            this.myColumns.Name = "myColumns";
            // 
            // importColumns
            // 
            this.importColumns.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.importColumns, "importColumns");
            this.importColumns.Name = "importColumns";
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // numericOperation
            // 
            resources.ApplyResources(this.numericOperation, "numericOperation");
            this.numericOperation.Name = "numericOperation";
            // 
            // probabilityLabel
            // 
            resources.ApplyResources(this.probabilityLabel, "probabilityLabel");
            this.probabilityLabel.Name = "probabilityLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Name = "label2";
            // 
            // comboBoxFactPlan
            // 
            resources.ApplyResources(this.comboBoxFactPlan, "comboBoxFactPlan");
            this.comboBoxFactPlan.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxFactPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFactPlan.FormattingEnabled = true;
            this.comboBoxFactPlan.Name = "comboBoxFactPlan";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Name = "label3";
            // 
            // numericUpDown1Max
            // 
            resources.ApplyResources(this.numericUpDown1Max, "numericUpDown1Max");
            this.numericUpDown1Max.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown1Max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1Max.Name = "numericUpDown1Max";
            this.numericUpDown1Max.Tag = "";
            this.numericUpDown1Max.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.Name = "label5";
            // 
            // textBoxAction
            // 
            resources.ApplyResources(this.textBoxAction, "textBoxAction");
            this.textBoxAction.Name = "textBoxAction";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Red;
            this.panel1.Name = "panel1";
            // 
            // ImportForm
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.textBoxAction);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDown1Max);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxFactPlan);
            this.Controls.Add(this.numericOperation);
            this.Controls.Add(this.probabilityLabel);
            this.Controls.Add(this.myDataGridView);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxTable);
            this.Controls.Add(this.dateTimePickerExecution);
            this.Controls.Add(this.dateTimePickerRegistration);
            this.Controls.Add(this.labelDateExecution);
            this.Controls.Add(this.labelDateRegistration);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportForm";
            ((System.ComponentModel.ISupportInitialize)(this.myDataGridView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1Max)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
    }
}
