/*
 * Menu, toolbar and form-closing handlers of the main form, with helpers that read and write view
 * settings in the Parameter and Width tables through the form's shared OleDb connection. Most
 * handlers only forward to methods kept elsewhere in the form. The rest keep paired controls in
 * step: the plan and fact items, the table view item and the look combo box, and the file menu
 * item and its toolbar button. afterProperty rebuilds the whole view in a fixed order while
 * driving the progress bar, and setFactPlan reuses it. Each helper with a try block catches its
 * own exceptions, resets the cursor and shows the message in a box instead of passing it on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using Ionic.Zip;
using HtmlAgilityPack;
using System.IO.Compression;

namespace PrivoRio
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Routes a multi-edit request to the object or the operation editor, chosen by the
        /// selected tab; three menu handlers below share it.
        /// </summary>
        private void multiEditFunction()
        {
            try {
                // While the file list view holds focus the request is dropped, so no editor opens
                // from there.
                if (!listViewFiles.Focused) {
                    if (MainFormtabControl.SelectedTab == tabObject) {
                        multiEditObject();
                    }
                    else {
                        // Any tab other than tabObject is treated as the operation tab.
                        multiEditOperation();
                    }
                }
            }
            catch (Exception exc) {
                // The editors may leave the wait cursor on, so it is reset before the error is
                // shown.
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void изменитьМультиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            multiEditFunction();
        }

        /// <summary>
        /// Opens the link visualizer for the current thing. The thing chosen there is then shown
        /// here, in the base of the login that owns it, and when the user asked for its action of
        /// receipt or of disposal, that action is shown as the Plus and Minus jumps show it.
        /// </summary>
        private void visualLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow row = ObjectdataGridView.CurrentRow;
                // With no current row there is no thing to open the visualizer for, so nothing
                // happens.
                if (row == null)
                {
                    return;
                }
                // An empty Minus (the thing is still here) or OldID (not taken from another base)
                // is passed as -1, as the form itself keeps them.
                int minus = row.Cells["Minus"].Value.ToString() == "" ? -1 : Convert.ToInt32(row.Cells["Minus"].Value);
                int oldID = row.Cells["OldID"].Value.ToString() == "" ? -1 : Convert.ToInt32(row.Cells["OldID"].Value);
                // The row's ID, TypeObject and Plus go in as integers, with the name, this form,
                // both connections and the current login; the visualizer reports back through
                // typeCrossing, _userName and _currentIDObject.
                VisualLinkForm visualLinkForm = new VisualLinkForm(Convert.ToInt32(row.Cells["ID"].Value), Convert.ToInt32(row.Cells["TypeObject"].Value),
                    Convert.ToInt32(row.Cells["Plus"].Value), minus, row.Cells["NameObject"].Value.ToString(), this, connection, userName, oldID, connectionTempTable);
                visualLinkForm.ShowDialog();
                // A typeCrossing of -1 means no choice came back, so the view is left as it was.
                if (visualLinkForm.typeCrossing == -1)
                {
                    return;
                }

                // When the chosen thing belongs to another login, goToAlienBase switches to that
                // base with a filter on the thing's ID, keeping the current plan or fact status.
                if (visualLinkForm._userName != userName)
                {
                    goToAlienBase(" WHERE Objects.ID = " + visualLinkForm._currentIDObject, visualLinkForm._userName, true, StatusPlanOrFact);
                }
                else
                {
                    // Same login: the object tab is brought up and its grid is reloaded with just
                    // the chosen row, so no earlier filter or tree position shows in it.
                    MainFormtabControl.SelectedTab = tabObject;
                    // Objects is joined to Operations twice, once by Plus and once by Minus; the
                    // aliases o1 and o2 keep the two joins of the same table apart.
                    string tableName = "(Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id) LEFT JOIN Operations AS o2 ON Objects.Minus = o2.Id";
                    // getLinkFilter1 builds the SELECT from the prefix and the joined tables, and
                    // the ID filter is appended with a positional parameter.
                    OleDbCommand tableCmd = new OleDbCommand(getLinkFilter1(0, 1, 3, "", tableName, "SELECT Objects.* ", false) + " WHERE Objects.ID = ?", connection);
                    // OleDb binds parameters by position, so the "?" name has no effect; only the
                    // order of added values matters.
                    tableCmd.Parameters.AddWithValue("?", visualLinkForm._currentIDObject);
                    DataTable tb = new DataTable("Objects");
                    new OleDbDataAdapter(tableCmd).Fill(tb);
                    ObjectdataGridView.DataSource = tb;
                    // The window title is rebuilt from messages 7 and 63 around the login, and
                    // headerObject keeps a copy of it.
                    this.Text = getCulture.getMessage(7) + userName + getCulture.getMessage(63);
                    headerObject = this.Text;
                }

                // The jumps read the current row, which is now the chosen thing.
                if (visualLinkForm.typeCrossing == 1)
                {
                    goOperationPlus();
                }
                else if (visualLinkForm.typeCrossing == 2)
                {
                    // 2 asks for the disposal action; any other value leaves only the chosen thing
                    // shown.
                    goOperationMinus();
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Counts the logins in the login base other than the current one, opening its own
        /// connection to LoginBase.accdb rather than using the form's connection.
        /// </summary>
        public int caclulateUsersCount() {
            int countUsers = 0;
            try {
                OleDbConnection connectionLoginBase = new OleDbConnection();
                // ADO.NET replaces |DataDirectory| with the application's data directory, so the
                // file is looked for in its DataBase subfolder.
                connectionLoginBase.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|" + "\\DataBase\\" + "LoginBase.accdb" + ";Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER");
                connectionLoginBase.Open();

                List<string> stringUsers = new List<string> { };
                // The login goes into a double-quoted NOT LIKE pattern with any quote doubled, so
                // a quote in a name stays literal, and a null login becomes an empty pattern.
                // Example: logins A, B and C with current login B give a count of 2.
                stringUsers = getFromBase.getListString(connectionLoginBase, "Login", " WHERE Login NOT LIKE \"" + (userName ?? "").Replace("\"", "\"\"") + "\"", "Login");
                countUsers = stringUsers.Count;
                connectionLoginBase.Close();
            }
            catch (Exception exc) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // On any failure the error is shown and 0 is returned, the same value as for a base
            // holding only the current login.
            return countUsers;
        }
        private void pickerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getNow();
        }

        /// <summary>
        /// Saves the width of each visible, named grid column into the table named Width plus the
        /// table number, e.g. table 2 writes to Width2, with one UPDATE per column.
        /// </summary>
        private void getColumnsWidth(DataGridView myDataGridView, int table)
        {
            try
            {
                // toolStripButtonUser_Click clears writeWidthColumns while the login form is open,
                // so no widths are saved in that time; with no connection there is nowhere to
                // write.
                if (!writeWidthColumns
                    || connection == null)
                {
                    return;
                }

                for (int ii = 0; ii < myDataGridView.Columns.Count; ii++)
                {
                    // Hidden columns are skipped, so their stored widths stay as they were.
                    if (myDataGridView.Columns[ii].Visible)
                    {
                        string nameColumn = myDataGridView.Columns[ii].Name;
                        int widthColumn = myDataGridView.Columns[ii].Width;
                        if (nameColumn!="")
                        {
                            // Only existing rows are updated, matched by NameColumn; a column with
                            // no row in the table is not added, and the width is written as a
                            // quoted text literal.
                            string commandText = "UPDATE Width" + table + " SET WidthColumn = '" + widthColumn + "' WHERE NameColumn = ?";
                            OleDbCommand command = new OleDbCommand(commandText, connection);
                            command.Parameters.AddWithValue("@NameColumn", nameColumn);
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Applies stored widths to a grid: reads every row of the Width table for this table
        /// number and gives each visible column whose Name equals a row's NameColumn that row's
        /// width.
        /// </summary>
        private void setColumnsWidth(DataGridView myDataGridView, int table) {
            try {
                string commandText = "SELECT * FROM Width" + table;
                OleDbCommand selectSQL = new OleDbCommand(commandText, connection);
                DataTable tb = new DataTable("Width" + table);
                OleDbDataAdapter sda = new OleDbDataAdapter(selectSQL);
                sda.Fill(tb);

                // The Comment column gets 300 first; a stored width for it, if any, replaces that
                // in the loop below.
                if (myDataGridView.Columns["Comment"]!=null) {
                    myDataGridView.Columns["Comment"].Width = 300;
                }

                for (int ii = 0; ii < myDataGridView.Columns.Count; ii++) {
                    if (myDataGridView.Columns[ii].Visible) {
                        // Every stored row is checked for each column, so if two rows share a name
                        // the later one wins.
                        for (int jj = 0; jj < tb.Rows.Count; jj++) {
                            if (myDataGridView.Columns[ii].Name == tb.Rows[jj].Field<string>("NameColumn"))
                            {
                                // Field<int> needs a non-null whole number here; a null width
                                // throws, the catch shows it, and the remaining columns keep their
                                // current widths.
                                myDataGridView.Columns[ii].Width = tb.Rows[jj].Field<int>("WidthColumn");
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
        /// Stores the number of rows in tb1 as the CountRowsObject parameter.
        /// </summary>
        private void writeRowsCount()
        {
            try
            {
                if (connection == null)
                {
                    return;
                }

                int col = 0;                
                // The count is read from tb1 only while the object grid exists; otherwise 0 is
                // written.
                if (ObjectdataGridView != null)
                {
                    col = tb1.Rows.Count;
                }
                string commandText = "UPDATE Parameter SET ValueParameter = '" + col + "' WHERE NameParameter = 'CountRowsObject'";
                OleDbCommand selectSQL = new OleDbCommand(commandText, connection);
                selectSQL.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads nameLinkFields with the NameColumnBase of every Columns row whose LinkID is not
        /// empty.
        /// </summary>
        private void getLinkFields()
        {
            try
            {
                // The old list is cleared before the query, so if the query fails the field keeps
                // an empty list rather than the earlier names.
                nameLinkFields.Clear();
                nameLinkFields = getFromBase.getListString(connection, "Columns", " WHERE LinkID NOT LIKE ''", "NameColumnBase");
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the view's state and rebuilds all data in a fixed order, moving the progress bar
        /// from 0 to 100 as each stage ends.
        /// </summary>
        public void afterProperty()
        {
            try {
                progressBar1.Value = 0;
                // startAfterOperation stays true until the rebuild is done and is set back just
                // before clearSelection runs.
                startAfterOperation = true;
                dateTimePicker.Visible = true;
                pictureBoxTimePickerNull.Visible = false;
                pictureBoxTimePickerNull.Location = new Point(613, 29);

                eventChangeColumns = true;
                // Tree level names and row filters are cleared so the rebuild starts with no level
                // or filter picked.
                nameLevel = null;
                nameLevel2 = null;

                stringFilterPlus = null;
                currentRowFilter = null;
                currentRowFilter2 = null;
                nameLevelForFilter = null;

                eventStartProgramm = false;

                // forOperation stays true for the whole rebuild and is cleared before the
                // selection is reset; the three changed flags are set before startData runs.
                forOperation = true;
                dataTreeChanged = true;
                dataTree2Changed = true;
                dataObjectChanged = true;

                // getLevelTree2 has to run before the test below that reads levelTree2.
                testingMeasuring();
                progressBar1.Value = 10;
                getLevelTree();
                getLevelTree2();
                progressBar1.Value = 15;

                // On the operation tab with a one-level second tree and file view on, the file
                // item is unchecked, which raises its CheckedChanged handler that stores the
                // setting and relabels the item.
                if (MainFormtabControl.SelectedTab == tabOperation && levelTree2 == 1 && regimViewFile2) {
                    folderToolStripMenuItem.Checked = false;
                }

                startData();
                progressBar1.Value = 40;
                clearAccumulator();
                progressBar1.Value = 45;
                statusQuo();
                progressBar1.Value = 50;

                // The first icon panel is rebuilt only when comboIcons is 1, file view is on and
                // the level is above the last one: with levelTree 3, levels 0 and 1 qualify.
                // setFilesWin skips the rebuild but the bar still moves.
                if (comboIcons == 1 && regimViewFile && level < levelTree - 1) {
                    if (!setFilesWin) {
                        makeListView();
                        makeDataGridViewIcons();
                    }
                    progressBar1.Value = 80;
                }

                // The second icon panel follows the same rule with its own fields.
                if (comboIcons2 == 1 && regimViewFile2 && level2 < levelTree2 - 1) {
                    makeListView2();
                    makeDataGridViewIcons2();
                    progressBar1.Value = 80;
                }

                forOperation = false;

                progressBar1.Value = 90;
                startAfterOperation = false;
                clearSelection();
                progressBar1.Value = 92;
                getReport.getMeasuring(connection, this);
                sumCurrentColumn();
                progressBar1.Value = 95;
                this.ActiveControl = null;
                // eventChangeColumns is cleared only after every grid has been rebuilt and summed.
                eventChangeColumns = false;

                // afterPropertyFunction is true only while panelButtons runs from here.
                afterPropertyFunction = true;
                switchButtons.panelButtons(connection, this);
                afterPropertyFunction = false;
                progressBar1.Value = 100;
            }
            catch (Exception exc) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripMenuItemAddFile2_Click(object sender, EventArgs e)
        {
            getFiles.addFile(connection, this);
        }

        private void toolStripButtonDeliverLink_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            multiEditFunction();
        }

        private void toolStripButtonRefreshTimer_Click(object sender, EventArgs e)
        {
            getNow();
        }

        private void toolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            multiEditFunction();
        }

        /// <summary>
        /// Reports the last auto-action run: a positive count with goodAction gives message 148
        /// plus the count, a zero count gives message 149, and when goodAction is false no box
        /// appears.
        /// </summary>
        private void messageAfterAutoAction()
        {
            try
            {
                string messageText = "";
                if (makeAuto.countMakedOperations>0 && makeAuto.goodAction)
                {
                    messageText = getCulture.getMessage(148) + " " + makeAuto.countMakedOperations + ".";
                    MessageBox.Show(messageText, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (makeAuto.countMakedOperations == 0 && makeAuto.goodAction)
                {
                    messageText = getCulture.getMessage(149);
                        MessageBox.Show(messageText, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The cursor is reset whether or not a box was shown.
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pastToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            goPast();
        }

        private void futureToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            goFuture();
        }

        private void toOperationToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            goOperationPlus();
        }

        private void toOperation2ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            goOperationMinus();
        }

        private void pickerToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            getNow();
        }

        private void toolStripButtonRemember_Click(object sender, EventArgs e)
        {
            addAccumulator();
        }

        private void toolStripButtonClear_Click(object sender, EventArgs e)
        {
            clearAccumulator();
        }

        private void toolStripButtonNewFilter_Click(object sender, EventArgs e)
        {
            startFilter();
        }

        private void toolStripButtonCancelFilter_Click(object sender, EventArgs e)
        {
            cancelFilter();
        }

        private void openFile2ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            getFiles.openFile(this);
        }

        private void addFile2ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            getFiles.addFile(connection, this);
        }

        private void deleteFile2ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            getFiles.deleteFile(connection, this);
        }

        private void toolStripMenuItemPathFile_Click(object sender, EventArgs e)
        {
            goToFolder();
        }

        private void toolStripButtonExcel_Click(object sender, EventArgs e)
        {
            clickExport();
        }

        private void ParametresSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            parametersFunction();
        }

        private void factToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Keeps the table item, the icons item and the look combo box in step: a checked table
        /// view means index 0 with icons unchecked, otherwise index 1 with icons checked.
        /// </summary>
        private void tableViewToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try {
                this.Cursor = Cursors.WaitCursor;
                if (tableViewToolStripMenuItem.Checked) {
                    iconsViewToolStripMenuItem.Checked = false;
                    this.Cursor = Cursors.WaitCursor;
                    // The combo box handler below maps index 0 back to Checked true, the value
                    // already set, and setting Checked to its current value raises no new change,
                    // so the two handlers do not loop.
                    toolStripComboBoxLook.SelectedIndex = 0;
                }
                else {
                    iconsViewToolStripMenuItem.Checked = true;
                    this.Cursor = Cursors.WaitCursor;
                    toolStripComboBoxLook.SelectedIndex = 1;
                }
                // While crossTab is set only the controls are switched; the icon mode itself is
                // not changed.
                if (!crossTab) {
                    changeIconsRegim();
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void iconsViewToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            clickView2();
        }

        private void replaceToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            replaceIcons();
        }

        private void upLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            upToLevel();
        }

        private void downLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            downToLevel();
        }

        /// <summary>
        /// Runs clickFile first and then copies the menu item's checked state onto the toolbar file
        /// button.
        /// </summary>
        private void folderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try {
                clickFile();
                if (folderToolStripMenuItem.Checked) {
                    toolStripButtonFile.Checked = true;
                }
                else { 
                    toolStripButtonFile.Checked = false;
                }
            }
            catch (Exception exc) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each change of the file item's state is stored by writeParameterFile and then shown in
        /// the item's text.
        /// </summary>
        private void folderToolStripMenuItem_CheckedChanged_1(object sender, EventArgs e)
        {
            writeParameterFile();
            changeTextFileMenu();
        }

        private void changeTextFileMenu()
        {
            try
            {
                // One fixed label per checked state.
                if (folderToolStripMenuItem.Checked)
                {
                    folderToolStripMenuItem.Text = "Выключить";
                }
                else
                {
                    folderToolStripMenuItem.Text = "Включить";
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void folderToolStripMenuItem_EnabledChanged_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Switches the view between plan and fact: saves status, rebuilds through afterProperty,
        /// then sets both report layouts to the fact or plan design according to
        /// factToolStripMenuItem and clears the accumulator.
        /// </summary>
        private void setFactPlan()
        {
            try {
                saveStatus();
                afterProperty();
                clearSelection();
                if (factToolStripMenuItem.Checked) {
                    getReport.designReport(this);
                    getReport.designReport2(this);
                }
                else {
                    getReport.designReportPlan(this);
                    getReport.designReport2Plan(this);
                }

                clearAccumulator();

                this.Cursor = Cursors.Default;
            }
            catch (Exception exc) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void toolStripButtonParameters_Click(object sender, EventArgs e)
        {
            parametersFunction();
        }

        /// <summary>
        /// A click on the fact item flips the plan item, so the two stay opposite. switchPlanFact
        /// is true only while setFactPlan runs, which happens only once startPlanFact is set;
        /// readPlanFact(null) runs in every case.
        /// </summary>
        private void factToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (planToolStripMenuItem.Checked) {
                planToolStripMenuItem.Checked = false;
            }
            else if (!planToolStripMenuItem.Checked) {
                planToolStripMenuItem.Checked = true;
            }
            switchPlanFact = true;
            if (startPlanFact) {
                setFactPlan();
            }
            switchPlanFact = false;
            readPlanFact(null);
        }

        private void planToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The fact item is set opposite to the plan item's new state, and then the same switch
            // runs as for the fact item.
            if (planToolStripMenuItem.Checked) {
                factToolStripMenuItem.Checked = false;
            }
            else if (!planToolStripMenuItem.Checked) {
                factToolStripMenuItem.Checked = true;
            }
            switchPlanFact = true;
            if (startPlanFact) {
                setFactPlan();
            }
            switchPlanFact = false;
            readPlanFact(null);
        }

        /// <summary>
        /// Opens the auto operation dialog modally, with the wait cursor on while it is built and
        /// shown.
        /// </summary>
        private void openAutoOperation()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                AutoOperationForm aut = new AutoOperationForm(connection, this);
                aut.ShowDialog();
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void autoOperationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openAutoOperation();
        }

        private void goAutoActionToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // After the auto actions run, a view dated today moves the picker to the current time,
            // and a view on any other date is repositioned by positionDataAfterOperation;
            // setAutoReplace and multiEditObject make the same choice.
            makeAuto.makeAutoAction(connection, this);

            if (dateTimePicker.Value.Date == System.DateTime.Today)
            {
                dateTimePicker.Value = System.DateTime.Now;
            }
            else
            {
                positionDataAfterOperation();
            }

            // messageAfterAutoAction reads the count and goodAction left by makeAutoAction.
            messageAfterAutoAction();
        }

        /// <summary>
        /// Opens the auto-replace dialog for the list of the current tab and refreshes only when
        /// the dialog reports wasNotCancelled2.
        /// </summary>
        private void setAutoReplace() {
            try {
                this.Cursor = Cursors.WaitCursor;
                int listregim = 0;
                // 0 stands for objects and 1 for operations; any other tab keeps 0.
                if (MainFormtabControl.SelectedTab == tabObject) {
                    listregim = 0;
                }
                else if (MainFormtabControl.SelectedTab == tabOperation) {
                    listregim = 1;
                }

                AutoReplaceForm aut = new AutoReplaceForm(listregim, connection, userName);
                aut.ShowDialog();

                this.Cursor = Cursors.Default;
                // A cancelled dialog changes nothing here.
                if (aut.wasNotCancelled2) {
                    if (dateTimePicker.Value.Date == System.DateTime.Today) {
                        dateTimePicker.Value = System.DateTime.Now;
                    }
                    else {
                        positionDataAfterOperation();
                    }
                    clearAccumulator();
                    clearSelection();
                    progressBar1.Value = 100;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripButtonUser_Click(object sender, EventArgs e)
        {
            // Width saving is off while the login form is open and turned back on after it
            // returns.
            writeWidthColumns = false;
            OpenLoginForm(false);
            writeWidthColumns = true;
        }
        private void toolStripButtonFields_Click(object sender, EventArgs e)
        {
            propertyFunction();
        }

        private void toolStripButtonLinkBase_Click(object sender, EventArgs e)
        {
            setLinkBase();
        }

        private void toolStripButtonFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips the file menu item, which raises its CheckedChanged handler to store and
                // relabel it, and then runs clickFile; the menu item's own click handler instead
                // runs clickFile first.
                if (folderToolStripMenuItem.Checked)
                {
                    folderToolStripMenuItem.Checked = false;
                }
                else
                {
                    folderToolStripMenuItem.Checked = true;
                }
                clickFile();
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripComboBoxLook_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Index 0 checks the table view item and any other index clears it, which runs the
                // table view handler when the state actually changes.
                if (toolStripComboBoxLook.SelectedIndex == 0)
                {
                    tableViewToolStripMenuItem.Checked = true;
                }
                else
                {
                    tableViewToolStripMenuItem.Checked = false;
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
        /// Shows or hides the ten toolbar items of the work menu as a group according to
        /// workMenuToolStripMenuItem, using Cloud2 for shown and Cloud3 for hidden.
        /// </summary>
        private void visibleWorkMenu()
        {
            try
            {
                if (workMenuToolStripMenuItem.Checked)
                {
                    toolStripButtonUser.Visible = true;
                    toolStripSeparator32.Visible = true;
                    toolStripButtonFields.Visible = true;
                    toolStripButtonLinkBase.Visible = true;
                    toolStripSeparator33.Visible = true;
                    toolStripButtonParameters.Visible = true;
                    toolStripButtonFile.Visible = true;
                    toolStripComboBoxLook.Visible = true;
                    toolStripSeparator34.Visible = true;
                    toolStripSeparator11.Visible = true;
                    // Image.FromFile resolves the relative path against the current working
                    // directory; a missing file throws after the visibility changes above are
                    // made, and the catch shows it.
                    toolStripButtonWorkMenu.Image = Image.FromFile("Picture/Cloud2.png");
                }
                else
                {
                    toolStripButtonUser.Visible = false;
                    toolStripSeparator32.Visible = false;
                    toolStripButtonFields.Visible = false;
                    toolStripButtonLinkBase.Visible = false;
                    toolStripSeparator33.Visible = false;
                    toolStripButtonParameters.Visible = false;
                    toolStripButtonFile.Visible = false;
                    toolStripComboBoxLook.Visible = false;
                    toolStripSeparator34.Visible = false;
                    toolStripSeparator11.Visible = false;
                    toolStripButtonWorkMenu.Image = Image.FromFile("Picture/Cloud3.png");
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The image set here is set again by visibleWorkMenu, and the new state is then stored.
        /// </summary>
        private void workMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!workMenuToolStripMenuItem.Checked)
                {
                    toolStripButtonWorkMenu.Image = Image.FromFile("Picture/Cloud3.png");
                }
                else
                {
                    toolStripButtonWorkMenu.Image = Image.FromFile("Picture/Cloud2.png");
                }
                visibleWorkMenu();
                writeWorkMenu();
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the work menu state as 1 for shown and 0 for hidden under the workMenu parameter.
        /// </summary>
        private void writeWorkMenu()
        {
            try
            {
                int col = 0;
                if (workMenuToolStripMenuItem.Checked)
                {
                    col = 1;
                }

                string commandText = "UPDATE Parameter SET ValueParameter = " + col + " WHERE NameParameter LIKE \"workMenu\"";
                OleDbCommand selectSQL = new OleDbCommand(commandText, connection);
                selectSQL.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripButtonUpLevel_Click(object sender, EventArgs e)
        {
            upToLevel();
        }

        private void toolStripButtonDownLevel_Click(object sender, EventArgs e)
        {
            downToLevel();
        }

        /// <summary>
        /// Saves the layout of both panels: each splitter distance and the width of each icon
        /// grid's name column go into four Parameter rows.
        /// </summary>
        private void writeSizeMainWin()
        {
            try
            {
                if (connection == null) {
                    return;
                }
                int distancePlus = splitContainer1.SplitterDistance;
                // A missing ColumnName column gives null here and the width access throws, so the
                // catch shows it and none of the four values is written.
                int distanceMinus = dataGridViewIcons.Columns["ColumnName"].Width;

                //запись размера форм

                string commandText1 = "UPDATE Parameter SET ValueParameter = " + distancePlus + " WHERE NameParameter LIKE \"panel1Width\"";
                OleDbCommand insertSQL1 = new OleDbCommand(commandText1, connection);
                insertSQL1.ExecuteNonQuery();

                string commandText11 = "UPDATE Parameter SET ValueParameter = " + distanceMinus + " WHERE NameParameter LIKE \"nameField1Width\"";
                OleDbCommand insertSQL11 = new OleDbCommand(commandText11, connection);
                insertSQL11.ExecuteNonQuery();

                int distancePlus2 = splitContainer2.SplitterDistance;
                // A missing ColumnName2 throws here after the two first-panel values are already
                // written.
                int distanceMinus2 = dataGridViewIcons2.Columns["ColumnName2"].Width;

                //запись размера форм

                string commandText2 = "UPDATE Parameter SET ValueParameter = " + distancePlus2 + " WHERE NameParameter LIKE \"panel2Width\"";
                OleDbCommand insertSQL2 = new OleDbCommand(commandText2, connection);
                insertSQL2.ExecuteNonQuery();

                string commandText22 = "UPDATE Parameter SET ValueParameter = " + distanceMinus2 + " WHERE NameParameter LIKE \"nameField2Width\"";
                OleDbCommand insertSQL22 = new OleDbCommand(commandText22, connection);
                insertSQL22.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On closing, the panel layout and the object row count are written to the base, then the
        /// window size goes into the user settings.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {

                writeSizeMainWin();
                if (ObjectdataGridView != null)
                {
                    writeRowsCount();
                }

                PrivoRio.Properties.Settings.Default.FormWidth = this.Width;
                PrivoRio.Properties.Settings.Default.FormHeight = this.Height;
                // Settings.Default.Save persists the user-scoped values for the next start; errors
                // are only shown, and closing is not cancelled.
                PrivoRio.Properties.Settings.Default.Save();
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
