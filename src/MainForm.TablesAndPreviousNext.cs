/*
 * Loads and navigates the form's two grids, objects and operations, from the Access database
 * behind the shared connection. makeTable lists the objects that existed on the date in
 * dateTimePicker, judged by the execution times of each object's Plus and Minus operations.
 * makeTable2 lists operations inside a date window or the newest N. Both append the filter
 * fragments kept in form fields and, depending on settings, a FactPlan condition. Quarantine and
 * testQuarantine apply one shared test for upcoming operations: one fills the grid, the other
 * enables its button. goToPreviousObject and goToNextObject follow an object back through its Plus
 * operation or forward through its Minus operation; for operation types 9 and 5 they find the
 * partner user in DeliveryTable and reload the whole form from that user's base.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using HtmlAgilityPack;
using Ionic.Zip;



namespace PrivoRio
{
    public partial class MainForm
    {
        /// <summary>
        /// Refreshes the button panel, and possibly the file list, for the selected operation rows.
        /// It does this only while reWriteRows is set, the operation tab is active and its grid is
        /// shown; otherwise it returns and changes nothing.
        /// </summary>
        private void reWriteSelectedRowsOperation()
        {
            try
            {
                if (!reWriteRows)
                {
                    return;
                }
                if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (OperationdataGridView.Visible)
                    {
                        // The flag is set only for the duration of this panelButtons call, so
                        // panelButtons can tell it was called from a selection refresh rather than
                        // from other callers.
                        reWriteSelectedRowsOperationFunction = true;

                        switchButtons.panelButtons(connection, this);

                        reWriteSelectedRowsOperationFunction = false;

                        reWriteIcons3 = false;

                        // The file list is rebuilt only when no file add or delete and no folder
                        // switch is in progress, and writeWidthColumns is set. Rebuilding during
                        // those operations would redraw the list while it is being changed.
                        if (!getFiles.addFileBool && !getFiles.deleteFileBool && !startSwitchFolder && writeWidthColumns)
                        {
                            getFiles.makeListViewFiles(connection, this);
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Handles operation grid selection changes. It runs the refresh only while reWriteIcons2
        /// is 0.
        /// </summary>
        private void OperationdataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (reWriteIcons2 == 0)
            {
                // Setting the gate to 1 before the call makes every later SelectionChanged skip
                // the refresh, including any raised by the refresh itself, until reWriteIcons2 is
                // set back to 0.
                reWriteIcons2 = 1;
                reWriteSelectedRowsOperation();
            }
        }

        /// <summary>
        /// Moves the picker to the current date and time. If the value actually changes, WinForms
        /// raises ValueChanged, so dateTimePicker_ValueChanged runs and reloads from the new date.
        /// </summary>
        private void getNow()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                dateTimePicker.Value = System.DateTime.Now;
                this.Cursor = Cursors.Default;
            }
            catch (Exception e1)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Resets the form to its unfiltered starting view. It rebuilds both tree views and, for
        /// whichever tab is active, clears that tab's row, header and file-name lists, restores the
        /// window title and turns that tab's filter flag off.
        /// </summary>
        private void statusQuo()
        {
            try
            {
                // The picker is shown again and its overlay picture box is hidden and put back at
                // its fixed position.
                dateTimePicker.Visible = true;
                pictureBoxTimePickerNull.Visible = false;
                pictureBoxTimePickerNull.Location = new Point(613, 29);
                treeView();
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    currentRowList.Clear();
                    headerTotalList.Clear();
                    nameFile.Clear();
                    this.Text = String.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(8));
                    headerObject = this.Text;
                    filterOn = false;
                }

                treeView2();
                if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    currentRowList2.Clear();
                    headerTotalList2.Clear();
                    nameFile2.Clear();
                    this.Text = String.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(9));
                    headerOperation = this.Text;
                    filterOn2 = false;
                }

                toolStripButtonCancelFilter.Enabled = false;
                // Previous/next navigation reads from connectionPreviousOrNextObject and
                // userNameForPreviousOrNextObject. Pointing them back at the current base keeps
                // that navigation in step with the user shown.
                connectionPreviousOrNextObject = connection;
                userNameForPreviousOrNextObject = userName;
                indexColumns();
                indexColumns2();
                usersInCombobox();
            }
            catch (Exception e1)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// On a new date it empties both tabs' filter fragments and turns both filter flags off
        /// before positionDataAfterOperation. Any query that makeTable or makeTable2 builds from
        /// those fields then carries no filter left from the earlier date.
        /// </summary>
        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                progressBar1.Value = 0;
                stopCancelFilterButton = false;
                stringFilterPlus = "";
                criteriumMain = "";
                stringFilterPlus2 = "";
                criteriumMain2 = "";
                filterOn = false;
                filterOn2 = false;
                positionDataAfterOperation();
                this.Cursor = Cursors.Default;
                getReport.designReportObject(OperationdataGridView, this);
                crossingObject = false;
                switchButtons.panelButtons(connection, this);
            }
            catch (Exception e1)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Loads the object grid. The query takes the Objects table left-joined to its adding
        /// operation (o1, through Plus) and its removing operation (o2, through Minus). The grid is
        /// bound but left hidden.
        /// </summary>
        private void makeTable()
        {
            try
            {
                
                regimView();
                readPlanFact();
                getReport.preVisibleReportPlan(connection, this);

                string stringInvisibleColumn = "";

                // Picks the FactPlan condition. In file view below the last tree level (level less
                // than levelTree - 1), FactPlan = 1 is used only when StatusPlanOrFact is 1 and
                // jointPlanFactParameter is 0. Every other combination selects FactPlan 0 or null.
                // Example: regimViewFile true, level 0, levelTree 3, StatusPlanOrFact 1,
                // jointPlanFactParameter 1 gives the 0-or-null condition. Outside that case,
                // StatusPlanOrFact alone decides.
                if (regimViewFile && level < levelTree - 1)
                {
                    if (StatusPlanOrFact == 1 && jointPlanFactParameter == 0)
                    {
                        stringInvisibleColumn = " AND Objects.FactPlan = 1";
                    }
                    else
                    {
                        stringInvisibleColumn = " AND (Objects.FactPlan = 0 OR Objects.FactPlan IS Null)";
                    }
                }
                else if (StatusPlanOrFact == 1)
                {
                    stringInvisibleColumn = " AND Objects.FactPlan = 1";
                }
                else
                {
                    stringInvisibleColumn = " AND (Objects.FactPlan = 0 OR Objects.FactPlan IS Null)";
                }


                string stringSqlObject = "";
                string sDate = "";

                // sDate is placed between # delimiters below, as an Access date literal.
                sDate = this.convertDate.convert(accurate, dateTimePicker.Value, 2, false);

                string stringTop = "";
                string stringFrom = "(Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id) LEFT JOIN Operations AS o2 ON Objects.Minus = o2.Id";

                // In this mode only the first object row is fetched, with no date, filter or
                // FactPlan condition. The grid then gets its columns from a one-row table.
                if (filterReadData && (fileCheckedOn == 1 || regimViewFile == true))
                {
                    stringSqlObject = getLinkFilter1(0, 1, 3, stringTop, stringFrom, "SELECT TOP 1 Objects.* ", false);

                    cmd2 = new OleDbCommand(stringSqlObject, connection);
                    tb1 = new DataTable("Objects");

                    adapter2 = new OleDbDataAdapter(cmd2);
                    adapter2.Fill(tb1);

                    ObjectdataGridView.Visible = false;

                    ObjectdataGridView.DataSource = tb1;
                }
                else
                {
                    string SQLQuery = getLinkFilter1(0, 1, 3, stringTop, stringFrom, "SELECT Objects.* ", false);

                    // An object is included when its adding operation ran on or before sDate and
                    // it either has no Minus or its removing operation ran after sDate. Example:
                    // added on the 5th of a month and removed on the 20th gives a match for a
                    // picker on the 10th, but not for one on the 20th, because o2.TimeExecution >
                    // sDate is then false.
                    stringSqlObject = SQLQuery + " WHERE (o1.TimeExecution <= #" + sDate + "# AND (Objects.Minus is Null OR o2.TimeExecution > #" + sDate + "#))" + stringFilterPlus + criteriumMain + stringInvisibleColumn + " ORDER BY Objects.NameObject Asc";

                    cmd2 = new OleDbCommand(stringSqlObject, connection);
                    tb1 = new DataTable("Objects");

                    adapter2 = new OleDbDataAdapter(cmd2);
                    adapter2.Fill(tb1);

                    ObjectdataGridView.Visible = false;

                    ObjectdataGridView.DataSource = tb1;
                }

                // criteriumMain is used by a single load only. It is cleared so the next makeTable
                // does not repeat it.
                criteriumMain = "";


            }
            catch (Exception e1)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // After a failed load the button panel is refreshed so button states match what
                // the grid now holds.
                switchButtons.panelButtons(connection, this);
            }
        }

        /// <summary>
        /// Loads the operation grid. It uses either a date window read from the Parameter table or
        /// the newest numberLastOperation rows, with the tab's filter fragments and FactPlan
        /// condition. The chosen command and adapter stay in the cmd and adapter fields.
        /// </summary>
        public void makeTable2()
        {
            try
            {

                regimView2();
                string defaultTo = getFromBase.getString(connection, "Parameter", " WHERE NameParameter LIKE \"DefaultPast\"", "ValueParameter");
                int defaultNumericTo = getFromBase.getInt(connection, "Parameter", " WHERE NameParameter LIKE \"DefaultNumericPast\"", "ValueParameter");
                string defaultFrom = getFromBase.getString(connection, "Parameter", " WHERE NameParameter LIKE \"DefaultFuture\"", "ValueParameter");
                int defaultNumericFrom = getFromBase.getInt(connection, "Parameter", " WHERE NameParameter LIKE \"DefaultNumericFuture\"", "ValueParameter");

                DateTime From = new DateTime();
                DateTime To = new DateTime();

                // DefaultFuture sets the upper bound To: "0" is the last day of the picker's year,
                // "1" the last day of its month, "2" the next Sunday, "3" the picker plus
                // DefaultNumericFuture days, and "4" the stored FutureDateTimePicker. For any
                // other value To keeps DateTime's default, the earliest DateTime.
                if (defaultFrom == "0")
                {
                    To = new DateTime(dateTimePicker.Value.Year, 12, 31);
                }
                else if (defaultFrom == "1")
                {
                    To = new DateTime(dateTimePicker.Value.Year, dateTimePicker.Value.Month, DateTime.DaysInMonth(dateTimePicker.Value.Year, dateTimePicker.Value.Month));
                }
                else if (defaultFrom == "2")
                {
                    string s1 = dateTimePicker.Value.ToString("dd-MM-yyyy");
                    DateTime date1 = DateTime.ParseExact(s1, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);

                    // i runs from 0 to 6, so a Sunday picker date gives that same day and a
                    // Wednesday gives the Sunday four days later. Seven consecutive days hold
                    // exactly one Sunday, so To is set once.
                    for (int i = 0; i < 7; i++)
                    {
                        if (date1.AddDays(i).DayOfWeek == DayOfWeek.Sunday)
                        {
                            To = date1.AddDays(i);
                        }
                    }


                }
                else if (defaultFrom == "3")
                {
                    To = dateTimePicker.Value.AddDays(defaultNumericFrom);
                }
                else if (defaultFrom == "4")
                {
                    To = getFromBase.getDateTime(connection, "Parameter", " WHERE NameParameter LIKE \"FutureDateTimePicker\"", "ValueParameter");
                }

                // The lower bound From always comes from the stored PastDateTimePicker, whatever
                // DefaultPast holds.
                From = getFromBase.getDateTime(connection, "Parameter", " WHERE NameParameter LIKE \"PastDateTimePicker\"", "ValueParameter");

                // Both bounds are written month-first, the form the # date literals below use. The
                // time of day is dropped.
                string s2 = From.ToString("MM-dd-yyyy");
                string s3 = To.ToString("MM-dd-yyyy");

                readPlanFact();

                string stringInvisibleColumn = "";

                // A FactPlan condition is added only when ActionPlanOrFact is 0. Rows with
                // FactPlan 3 pass under both statuses. Any other ActionPlanOrFact value adds no
                // FactPlan condition.
                if (ActionPlanOrFact == 0)
                {
                    if (StatusPlanOrFact == 0)
                    {
                        stringInvisibleColumn = " AND (FactPlan = 0 OR FactPlan IS Null OR FactPlan = 3)";
                    }
                    else if (StatusPlanOrFact == 1)
                    {
                        stringInvisibleColumn = " AND (FactPlan = 1 OR FactPlan = 3)";
                    }
                }

                string top = "";
                string strDate = "TimeExecution >= #" + s2 + "# AND TimeExecution <= #" + s3 + "#";

                // In last-operations mode the date window is replaced by a condition every row
                // meets. Outside file view, TOP N is added; with ORDER BY ID Desc this keeps the N
                // highest IDs. Example: numberLastOperation 50 gives the 50 newest operations by
                // ID.
                if (FilterOrLastOperation == 1)
                {

                    if (!regimViewFile2)
                    {
                        top = " TOP " + numberLastOperation.ToString();
                    }

                    strDate = "Operations.ID >= 0";
                }

                tb2 = new DataTable("Operations");

                // This plain one-row query skips getLinkFilter1, the filters and the date window.
                // It is used only in the filterReadData file case below.
                string SQLQuery = "SELECT TOP 1 * FROM Operations";
                string SQLQuery2 = "";
                string stringFrom = "";
                string tableName = "Operations";

                string comboSQL = getLinkFilter1(1, 1, 2, stringFrom, tableName, "SELECT " + top + " Operations.* ", false);

                SQLQuery2 = comboSQL + " WHERE " + strDate + stringFilterPlus2 + criteriumMain2 + stringInvisibleColumn + " ORDER BY Operations.ID Desc";


                OleDbCommand tableCmd = new OleDbCommand(SQLQuery, connection);
                OleDbCommand tableCmd2 = new OleDbCommand(SQLQuery2, connection);

                if (filterReadData && (fileCheckedOn2 == 1 || regimViewFile2 == true))
                {
                    cmd = tableCmd;
                }
                else
                {
                    cmd = tableCmd2;
                }

                adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(tb2);



                OperationdataGridView.Visible = false;


                OperationdataGridView.DataSource = tb2;

                // criteriumMain2 is used by a single load only, as criteriumMain is in makeTable.
                criteriumMain2 = "";
            }
            catch (Exception e1)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Fills the operation grid with upcoming operations. A row qualifies when it was
        /// registered before its execution time, runs between the picker date and that date plus
        /// the Carantin parameter in days (both ends included), and has Probability below 100. The
        /// progress bar moves from 0 to 100 in steps.
        /// </summary>
        private void Quarantine()
        {
            try
            {
                progressBar1.Value = 0;
                int countDays = 0;

                countDays = getFromBase.getInt(connection, "Parameter", " WHERE NameParameter LIKE \"Carantin\"", "ValueParameter");

                progressBar1.Value = 10;
                string s4 = dateTimePicker.Value.ToString("MM-dd-yyyy");

                DateTime date1 = dateTimePicker.Value.Date;
                // Example: a picker on the 10th with Carantin 7 gives execution dates from the
                // 10th through the 17th.
                DateTime d1 = date1.AddDays(countDays);
                string s3 = d1.ToString("MM-dd-yyyy");

                string stringFrom = "";
                string tableName = "Operations";
                string comboSQL = getLinkFilter1(1, 1, 3, stringFrom, tableName, "SELECT Operations.* ", false);

                // These conditions must stay identical to the ones in testQuarantine. Otherwise
                // the enabled quarantine button could open an empty list, or stay disabled while
                // matching rows exist.
                OleDbCommand tableCmd = new OleDbCommand(comboSQL + " WHERE Operations.TimeRegistration < Operations.TimeExecution AND #" + s3 + "# >= Operations.TimeExecution AND #" + s4 + "# <= Operations.TimeExecution AND Operations.Probability < 100", connection);

                tb2 = new DataTable("Operations");

                adapter = new OleDbDataAdapter(tableCmd);
                adapter.Fill(tb2);

                progressBar1.Value = 40;

                OperationdataGridView.DataSource = tb2;


                progressBar1.Value = 80;

                this.Text = String.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(52));
                headerOperation = this.Text;

                filterOn = false;

                progressBar1.Value = 100;
            }
            catch (Exception e1)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Counts the rows that Quarantine would show, using the same date window and conditions,
        /// and enables or disables the quarantine button and menu item to match. It also records
        /// the result in fireQuarantine.
        /// </summary>
        public void testQuarantine()
        {
            try
            {
                int countDays = 0;

                countDays = getFromBase.getInt(connection, "Parameter", " WHERE NameParameter LIKE \"Carantin\"", "ValueParameter");

                string s4 = dateTimePicker.Value.ToString("MM-dd-yyyy");

                DateTime date1 = dateTimePicker.Value.Date;
                DateTime d1 = date1.AddDays(countDays);
                string s3 = d1.ToString("MM-dd-yyyy");

                string stringFilterQuarantine9 = "";

                stringFilterQuarantine9 = " WHERE TimeRegistration < TimeExecution AND #" + s3 + "# >= TimeExecution AND #" + s4 + "# <= TimeExecution AND Probability < 100";

                int countOperation = getFromBase.getCountRows(connection, "Operations", stringFilterQuarantine9);

                // Any count above zero enables both controls. Zero, including a base with no
                // qualifying operation, disables them.
                if (countOperation > 0)
                { 
                    toolStripButtonNewCarantin.Enabled = true;
                    QuarantineToolStripMenuItem.Enabled = true;
                    fireQuarantine = true;
                }
                else
                {
                    toolStripButtonNewCarantin.Enabled = false;
                    QuarantineToolStripMenuItem.Enabled = false;
                    fireQuarantine = false;
                }
            }
            catch (Exception e1)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Shows the objects that led to the current object. It reads the current row's Plus
        /// operation: for an ordinary operation it lists the objects that the same operation
        /// removed. For type 9 it looks in DeliveryTable for the sending user and operation and, if
        /// the user agrees, reloads the form from the sender's base filtered to the original
        /// object.
        /// </summary>
        private void goToPreviousObject()
        {
            try
            {
                if (ObjectdataGridView.CurrentRow != null)
                {
                    progressBar1.Value = 0;
                    this.Cursor = Cursors.WaitCursor;

                    // Plus must hold a number. An empty or non-numeric value throws here, and the
                    // catch below shows the error.
                    int indxOp = Convert.ToInt32(ObjectdataGridView.CurrentRow.Cells["Plus"].Value.ToString());

                    int indxOld = 0;

                    // An empty OldID is read as 0. Under type 9 this becomes the ID the
                    // sender-base filter looks for, so an object with no OldID matches no sender
                    // object.
                    if (ObjectdataGridView.CurrentRow.Cells["OldID"].Value.ToString() == "")
                    {
                        indxOld = 0;
                    }
                    else
                    {
                        indxOld = Convert.ToInt32(ObjectdataGridView.CurrentRow.Cells["OldID"].Value.ToString());
                    }

                    int numberTypeOperation = 0;

                    progressBar1.Value = 10;
                    numberTypeOperation = getFromBase.getInt(connectionPreviousOrNextObject, "Operations", " WHERE ID = " + indxOp, "TypeOperation");

                    progressBar1.Value = 20;

                    // A Plus of 0 or less does nothing beyond the progress bar and cursor reset.
                    if (indxOp > 0)
                    {

                        if (numberTypeOperation != 9)
                        {

                            string stringFrom = "";
                            string tableName = "(Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id) LEFT JOIN Operations AS o2 ON Objects.Minus = o2.Id";
                            string comboSQL = getLinkFilter1(0, 1, 3, stringFrom, tableName, "SELECT Objects.* ", false);

                            // Objects whose Minus equals this object's Plus are the ones the same
                            // operation removed. The query runs on connectionPreviousOrNextObject,
                            // the base chosen for navigation.
                            OleDbCommand tableCmd = new OleDbCommand(comboSQL + " WHERE Objects.Minus LIKE " + indxOp + " ORDER BY Objects.NameObject Asc", connectionPreviousOrNextObject);

                            DataTable tb = new DataTable("Objects");

                            OleDbDataAdapter adapter1 = new OleDbDataAdapter(tableCmd);
                            adapter1.Fill(tb);

                            ObjectdataGridView.DataSource = tb;

                            this.Text = String.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(63));
                            headerObject = this.Text;

                        }
                        else if (numberTypeOperation == 9)
                        {
                            // A separate connection to Delivery.accdb is opened and closed inside
                            // this branch. The shared connection is left as it is.
                            OleDbConnection connectionDelivery = new OleDbConnection();

                            connectionDelivery.ConnectionString = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD");
                            connectionDelivery.Open();

                            // The receiving user is the current navigation user and the receiving
                            // operation is this object's Plus. The parameter is bound to the ?,
                            // and a null user name is sent as an empty string.
                            OleDbCommand cmdd1 = new OleDbCommand("SELECT * FROM DeliveryTable WHERE Receiver = ? AND OperationReceiver = " + indxOp, connectionDelivery);
                            cmdd1.Parameters.AddWithValue("?", userNameForPreviousOrNextObject ?? "");

                            OleDbDataReader reader = cmdd1.ExecuteReader();

                            string nameBase = "";
                            Int32 indx = 0;


                            // When several delivery rows match, the last one read wins. When none
                            // match, nameBase stays empty and the check below reports it.
                            while (reader.Read())
                            {
                                nameBase = reader["Sender"].ToString();
                                indx = Convert.ToInt32(reader["OperationSender"].ToString());

                            }

                            reader.Close();
                            connectionDelivery.Close();

                            progressBar1.Value = 40;

                            // The relative path resolves against the process's current directory.
                            FileInfo fileAlienBase = new FileInfo(@"DataBase/UserBase/" + nameBase + ".accdb");

                            if (nameBase == "")
                            {
                                System.Windows.Forms.MessageBox.Show(getCulture.getMessage(65) + " " + getCulture.getMessage(56), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else if (!(fileAlienBase.Exists))
                            {
                                System.Windows.Forms.MessageBox.Show(getCulture.getMessage(57) + " \"" + nameBase + "\"" + getCulture.getMessage(58), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                // Any answer except No proceeds.
                                if (System.Windows.Forms.MessageBox.Show(getCulture.getMessage(59) + " \"" + nameBase + "\"" + getCulture.getMessage(70), getCulture.getMessage(1), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.No)
                                {

                                    // In the sender's base the original object was removed by the
                                    // sending operation and has the ID this object keeps in OldID.
                                    // Both conditions together pick that object out.
                                    string filterAlienBase = " WHERE Objects.Minus = " + indx + " AND Objects.ID = " + indxOld + " ORDER BY Objects.NameObject Asc";

                                    goToAlienBase(filterAlienBase, nameBase, true, StatusPlanOrFact);
                                }
                            }

                        }


                        // Navigation replaces any filtered view, so cancelling a filter no longer
                        // applies.
                        toolStripButtonCancelFilter.Enabled = false;
                        cancelFilterToolStripMenuItem.Enabled = false;

                    }

                    progressBar1.Value = 100;
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(getCulture.getMessage(61), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            catch (Exception e1)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Switches the whole form to another user's base and shows the objects selected by filter.
        /// It clears both tabs' navigation levels, filters and labels and empties the form. It
        /// closes the current connection and opens the one named by newUserName, then rebuilds the
        /// form from it. goToAlienBaseFunction is true for the whole run and is cleared on both
        /// exits.
        /// </summary>
        private void goToAlienBase(string filter, string newUserName, bool remadeFilter, int FactOrPlan)
        {
            try
            {
                goToAlienBaseFunction = true;

                level = 0;
                level2 = 0;
                stringFilterPlus = null;
                stringFilterPlus2 = null;
                currentRowFilter = null;
                currentRowFilter2 = null;
                nameLevelForFilter = null;
                nameLevelForFilter2 = null;
                indexCur = 0;
                indexCur2 = 0;
                navigatorToolStripTextBox.Text = "";
                navigatorToolStripLabel.Text = "";
                toolStripLabelSelRows.Text = "";
                toolStripStatusLabelHeSays.Text = "";
                filterOn = false;
                filterOn2 = false;
                crossingObject = false;
                clearAccumulator();
                EmptyMainForm();
                EmptyMainFormAfter();
                // The old connection is closed before connection is replaced, so the form holds
                // only one open user base at a time.
                connection.Close();
                userName = newUserName;
                connection = new OleDbConnection();

                connection.ConnectionString = String.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\UserBase\{0}.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD", userName);

                connection.Open();

                // Previous/next navigation now follows the newly opened base and user.
                connectionPreviousOrNextObject = connection;
                userNameForPreviousOrNextObject = userName;

                if (connection != null)
                {
                    this.DoubleBuffered = true;

                    firstStart = true;
                    // These writes change the Parameter table of the newly opened base, not the
                    // one just left. FileOn and FileOn2 are set to '0' and Status to FactOrPlan
                    // before FilledMainForm and startData read the base.
                    OleDbCommand cmd4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = '0' WHERE NameParameter LIKE \"FileOn\"", connection);
                    cmd4.ExecuteNonQuery();
                    OleDbCommand cmd5 = new OleDbCommand("UPDATE Parameter SET ValueParameter = '0' WHERE NameParameter LIKE \"FileOn2\"", connection);
                    cmd5.ExecuteNonQuery();

                    OleDbCommand cmd6 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + FactOrPlan + " WHERE NameParameter LIKE \"Status\"", connection);
                    cmd6.ExecuteNonQuery();

                    FilledMainForm();
                    // filterReadData is set before startData, so the loads that startData triggers
                    // see it already true.
                    filterReadData = true;
                    startData();
                    nameLevelForFilter = null;
                    testQuarantine();

                    joinElements.testingAutoJoint(connection, this);

                    usersInCombobox();

                    // With remadeFilter the caller passes only a clause starting with WHERE, and
                    // the SELECT and FROM from getLinkFilter1 are placed in front of it. Without
                    // it, filter must already be a full query.
                    if (remadeFilter)
                    {
                        string stringFrom = "";
                        string tableName = "(Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id) LEFT JOIN Operations AS o2 ON Objects.Minus = o2.Id";
                        string comboSQL = getLinkFilter1(0, 1, 3, stringFrom, tableName, "SELECT Objects.* ", false);
                        filter = comboSQL + filter;
                    }

                    OleDbCommand tableCmd = new OleDbCommand(filter, connection);


                    DataTable tb = new DataTable("Objects");

                    OleDbDataAdapter adapter1 = new OleDbDataAdapter(tableCmd);
                    adapter1.Fill(tb);

                    ObjectdataGridView.DataSource = tb;

                    this.Text = String.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(63));
                    headerObject = this.Text;
                }


                toolStripButtonCancelFilter.Enabled = false;
                cancelFilterToolStripMenuItem.Enabled = false;

                goToAlienBaseFunction = false;
            }
            catch (Exception e1)
            {
                goToAlienBaseFunction = false;
                this.Cursor = Cursors.Default;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Shows the objects that came from the current object. It reads the current row's Minus
        /// operation: for an ordinary operation it lists the objects that operation added. For type
        /// 5 it looks in DeliveryTable for the receiving user and operation and, if the user
        /// agrees, switches the form to the receiver's base inline.
        /// </summary>
        private void goToNextObject()
        {
            try
            {
                // goToNextObjectFunction is true for the whole run and is cleared on both the
                // normal and the exception exit.
                goToNextObjectFunction = true;

                progressBar1.Value = 0;
                this.Cursor = Cursors.WaitCursor;


                Int32 indx2 = 0;

                if (ObjectdataGridView.CurrentRow != null)
                {
                    // An empty Minus, an object not removed, leaves indx2 at 0.
                    if (ObjectdataGridView.CurrentRow.Cells["Minus"].Value.ToString() != "")
                        indx2 = Convert.ToInt32(ObjectdataGridView.CurrentRow.Cells["Minus"].Value.ToString());

                    // The object's own ID is kept because, in the receiver's base, the delivered
                    // object stores it as OldID.
                    int indxNew = Convert.ToInt32(ObjectdataGridView.CurrentRow.Cells["ID"].Value.ToString());

                    int numberTypeOperation = 0;

                    progressBar1.Value = 10;
                    // With indx2 at 0 the type lookup still runs, but the indx2 > 0 test below
                    // then skips all navigation.
                    numberTypeOperation = getFromBase.getInt(connectionPreviousOrNextObject, "Operations", " WHERE ID = " + indx2, "TypeOperation");

                    progressBar1.Value = 30;

                    if (indx2 > 0)
                    {

                        if (numberTypeOperation != 5)
                        {

                            string stringFrom = "";
                            string tableName = "(Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id) LEFT JOIN Operations AS o2 ON Objects.Minus = o2.Id";
                            string comboSQL = getLinkFilter1(0, 1, 3, stringFrom, tableName, "SELECT Objects.* ", false);

                            // Objects whose Plus equals this object's Minus are the ones the
                            // removing operation added. The query runs on the shared connection.
                            OleDbCommand tableCmd = new OleDbCommand(comboSQL + " WHERE Objects.Plus LIKE " + indx2 + " ORDER BY Objects.NameObject Asc", connection);

                            DataTable tb = new DataTable("Objects");

                            OleDbDataAdapter adapter1 = new OleDbDataAdapter(tableCmd);
                            adapter1.Fill(tb);

                            ObjectdataGridView.DataSource = tb;

                            this.Text = String.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(63));
                            headerObject = this.Text;

                            progressBar1.Value = 50;
                        }
                        else if (numberTypeOperation == 5)
                        {
                            OleDbConnection connectionDelivery = new OleDbConnection();

                            connectionDelivery.ConnectionString = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD");
                            connectionDelivery.Open();

                            // The sending user is the current userName and the sending operation
                            // is this object's Minus. When several rows match, the last one read
                            // supplies Receiver and OperationReceiver.
                            OleDbCommand cmdd1 = new OleDbCommand("SELECT * FROM DeliveryTable WHERE Sender = ? AND OperationSender = " + indx2, connectionDelivery);
                            cmdd1.Parameters.AddWithValue("?", userName ?? "");

                            OleDbDataReader reader = cmdd1.ExecuteReader();

                            string nameBase = "";
                            Int32 indx = 0;


                            while (reader.Read())
                            {
                                nameBase = reader["Receiver"].ToString();
                                indx = Convert.ToInt32(reader["OperationReceiver"].ToString());

                            }

                            reader.Close();
                            connectionDelivery.Close();

                            FileInfo fileAlienBase = new FileInfo(@"DataBase/UserBase/" + nameBase + ".accdb");

                            if (nameBase == "")
                            {
                                System.Windows.Forms.MessageBox.Show(getCulture.getMessage(65) + " " + getCulture.getMessage(66), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else if (!(fileAlienBase.Exists))
                            {
                                System.Windows.Forms.MessageBox.Show(getCulture.getMessage(57) + " \"" + nameBase + "\"" + getCulture.getMessage(68), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                if (System.Windows.Forms.MessageBox.Show(getCulture.getMessage(69) + " \"" + nameBase + "\"" + getCulture.getMessage(70), getCulture.getMessage(1), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.No)
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    // The base switch is done here, not through goToAlienBase. It
                                    // leaves the FileOn, FileOn2 and Status parameters, level2 and
                                    // the second tab's filter fields as they are, and does not
                                    // call testQuarantine.
                                    level = 0;
                                    stringFilterPlus = null;
                                    currentRowFilter = null;
                                    currentRowFilter2 = null;
                                    clearAccumulator();
                                    EmptyMainForm();
                                    EmptyMainFormAfter();
                                    connection.Close();
                                    userName = nameBase;
                                    connection = new OleDbConnection();

                                    connection.ConnectionString = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\UserBase\{0}.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD", userName);

                                    connection.Open();

                                    connectionPreviousOrNextObject = connection;
                                    userNameForPreviousOrNextObject = userName;

                                    progressBar1.Value = 50;
                                    if (connection != null)
                                    {
                                        this.DoubleBuffered = true;
                                        firstStart = true;

                                        FilledMainForm();
                                        filterReadData = true;
                                        startData();
                                        progressBar1.Value = 60;
                                        progressBar1.Value = 80;

                                        nameLevelForFilter = null;

                                        progressBar1.Value = 90;

                                        joinElements.testingAutoJoint(connection, this);

                                        usersInCombobox();

                                        string stringFrom = "";
                                        string tableName = "(Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id) LEFT JOIN Operations AS o2 ON Objects.Minus = o2.Id";
                                        string comboSQL = getLinkFilter1(0, 1, 3, stringFrom, tableName, "SELECT Objects.* ", false);

                                        // Example: object 42 in base A, removed by type 5
                                        // operation 100, and a delivery row with Sender A,
                                        // OperationSender 100, Receiver B, OperationReceiver 7.
                                        // This shows objects in B with Plus 7 and OldID 42. If
                                        // operation 7 in B has type 9, going back from such an
                                        // object filters A on Minus 100 and ID 42 and finds object
                                        // 42 again.
                                        OleDbCommand tableCmd = new OleDbCommand(comboSQL + " WHERE Plus = " + indx + " AND OldID = " + indxNew + " ORDER BY Objects.NameObject Asc", connection);

                                        DataTable tb = new DataTable("Objects");

                                        OleDbDataAdapter adapter1 = new OleDbDataAdapter(tableCmd);
                                        adapter1.Fill(tb);

                                        ObjectdataGridView.DataSource = tb;


                                        progressBar1.Value = 60;

                                        // The title uses nameBase, which userName now also holds.
                                        this.Text = String.Format(getCulture.getMessage(7) + nameBase + getCulture.getMessage(63));
                                        headerObject = this.Text;


                                    }
                                }

                            }
                        }
                        toolStripButtonCancelFilter.Enabled = false;
                        cancelFilterToolStripMenuItem.Enabled = false;
                    }

                    progressBar1.Value = 100;
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(getCulture.getMessage(71), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                goToNextObjectFunction = false;
            }
            catch (Exception e1)
            {
                goToNextObjectFunction = false;
                this.Cursor = Cursors.Default;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Switches to the operation tab and shows just the operation with the given ID. It also
        /// hides the FactPlan column on both grids.
        /// </summary>
        private void goToOperation(Int32 indexOperation)
        {
            try
            {
                progressBar1.Value = 0;
                this.Cursor = Cursors.WaitCursor;
                MainFormtabControl.SelectedTab = tabOperation;
                string stringFrom = "";
                string tableName = "Operations";
                string comboSQL = getLinkFilter1(1, 1, 3, stringFrom, tableName, "select Operations.* ", false);

                OleDbCommand tableCmd = new OleDbCommand(comboSQL + " WHERE Operations.ID = " + indexOperation, connection);

                DataTable tb = new DataTable("Operations");

                OleDbDataAdapter adapter1 = new OleDbDataAdapter(tableCmd);
                adapter1.Fill(tb);

                progressBar1.Value = 40;

                OperationdataGridView.DataSource = tb;

                // A grid without a FactPlan column throws here. Failures in this method show no
                // message: the catch only refreshes the buttons and resets the cursor.
                ObjectdataGridView.Columns["FactPlan"].Visible = false;
                OperationdataGridView.Columns["FactPlan"].Visible = false;


                progressBar1.Value = 100;

                this.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                switchButtons.panelButtons(connection, this);
                this.Cursor = Cursors.Default;
            }
        }


    }
}
