/*
 * Sets up the main window after start-up and runs four object commands: create, join, change and
 * deliver. FilledMainForm shows the controls, sets the window titles and prepares the reports.
 * startData loads the tables, configures both grids through parametersData, opens the shared
 * temp-table connection and may run the automatic action. Each command stages the chosen rows into
 * temp tables through writeIntoTemp, opens OperationForm modally with a typeCall code, and after
 * confirmation refreshes the data through the date picker or positionDataAfterOperation. Every
 * method catches its own exceptions, resets the cursor and shows the error with message 1 as the
 * caption.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Data.OleDb;

using System.Resources;



using System.Net.Mail;
using Ionic.Zip;

using System.Web.Script.Serialization;

using System.Web.Script.Services;
using System.Web.UI;
using System.Runtime.InteropServices.Expando;

#endregion

namespace PrivoRio
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Shows the main window's controls and prepares titles, reports and filter levels. Any
        /// exception stops the remaining steps and is only reported in a message box, so the window
        /// can be left partly set up.
        /// </summary>
        void FilledMainForm()
        {
            try
            {
                // сделать видимыми 
                menuStrip1.Visible = true;
                comboBoxUsers.Visible = true;
                toolStrip3.Visible = true;
                dateTimePicker.Visible = true;
                toolStrip2.Visible = true;
                MainFormtabControl.Visible = true;
                toolStripPastNavigator.Visible = true;
                statusStripDown.Visible = true;
                toolStripFlying.Visible = true;
                openFile2ToolStripMenuItem.Visible = true;
                addFile2ToolStripMenuItem.Visible = true;
                deleteFile2ToolStripMenuItem.Visible = true;
                listViewFiles.Visible = true;
                toolStripComboBoxLook.Visible = true;
                splitContainerDialog.Visible = true;
                String dateString = dateTimePicker.Value.ToString("dd.MM.yyyy");
                progressBar1.Visible = true;

                // The saved window size is read before the report panels are prepared and the
                // first tab is selected.
                readSizeMainWin();
                getReport.preVisibleReport(connection, this);
                getReport.preVisibleReportPlan(connection, this);

                // сделать видимой первую вкладку в первой панели
                MainFormtabControl.SelectedIndex = 0;
                // присвоить первую пару уровней фильтра
                regimView();
                regimView2();
                // The window title is message 7, then the user name, then message 8. headerObject
                // keeps this text, and headerOperation keeps the same prefix with message 9 as its
                // ending.
                this.Text = String.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(8));
                headerObject = this.Text;
                headerOperation = String.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(9));
           
                getProbability();
                makeImageListQuarantine();
                // All three change flags are raised together, so the first tree, the second tree
                // and the object data all count as changed after start-up.
                dataTreeChanged = true;
                dataTree2Changed = true;
                dataObjectChanged = true;
                changeTextFileMenu();
                MainFormtabControl.BringToFront();
                toolStripStatusLabelTotal.Text = "";
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the working data. startPlanFact stays false during loading and becomes true only
        /// at the end. If any step throws, it stays false, because the catch block does not reset
        /// it.
        /// </summary>
        void startData()
        {
            try
            {
                startPlanFact = false;
                testingMeasuring();

                // The file and report data are read only when readFilesBool is set.
                if (readFilesBool)
                {
                    readFileAndReport();
                }
                getClickStyle();
                sizeWinFiles();
                // The object table is built when the files window has not been set up, or when
                // this runs as part of a refresh after an operation.
                if (!setFilesWin || startAfterOperation)
                {
                    makeTable();
                }

                // The operation table is rebuilt when any one of these holds, such as automatic
                // mode, the second file view, plan/fact action 0, plan/fact switching off, or a
                // post-operation refresh. It is skipped only when all of them are false.
                if (autoAction == 1 || regimViewFile2 || ActionPlanOrFact == 0 || !switchPlanFact || startAfterOperation)
                {
                    makeTable2();
                }

                filterReadData = false;

                // Grid layout needs the columns created by makeTable and makeTable2 above, because
                // parametersData looks the columns up by name.
                parametersData();

                // The temp-table connection is created and opened only once. Later calls reuse the
                // open connection, which is also passed to every OperationForm.
                if (connectionTempTable == null)
                {
                    connectionTempTable = new OleDbConnection();
                    connectionTempTable.ConnectionString = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\TempTable.accdb;Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER");
                    connectionTempTable.Open();
                }

                deleteSelectedRows();

                // The automatic action runs only in automatic mode, outside a post-operation
                // refresh and when goToAlienBaseFunction is not set. It is followed by a full
                // refresh and the result message.
                if (autoAction == 1 && !startAfterOperation && !goToAlienBaseFunction)
                {
                    makeAuto.makeAutoAction(connection, this);
                    positionDataAfterOperation();
                    messageAfterAutoAction();
                }
                startPlanFact = true;
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Configures both grids and builds any reports that are missing. The two try blocks are
        /// independent, so a failure in the operation grid, for example a missing column name,
        /// still lets the object grid be configured.
        /// </summary>
        void parametersData()
        {
            try
            {
                // The operation grid layout is skipped only in one case: regimViewFile2 is off,
                // ActionPlanOrFact is 1 and switchPlanFact is on. In every other case it is
                // reapplied.
                if (regimViewFile2 || ActionPlanOrFact != 1 || !switchPlanFact)
                {
                    OperationdataGridView.EnableHeadersVisualStyles = false;
                    OperationdataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    OperationdataGridView.AllowDrop = true;

                    OperationdataGridView.AllowUserToAddRows = false;
                    OperationdataGridView.AllowUserToDeleteRows = false;
                    OperationdataGridView.AllowUserToResizeRows = false;
                    OperationdataGridView.ReadOnly = true;
                    OperationdataGridView.RowHeadersVisible = false;

                    // Each column is looked up by name. A name missing from the grid throws, which
                    // jumps to the catch block and skips the rest of this block.
                    OperationdataGridView.Columns["ID"].Visible = false;
                    OperationdataGridView.Columns["TypeOperation"].Visible = false;
                    OperationdataGridView.Columns["TimeRegistration"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    OperationdataGridView.Columns["TimeRegistration"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    OperationdataGridView.Columns["TimeRegistration"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // The date display format comes from convertDate using the current accuracy
                    // setting, and both time columns use the same pattern.
                    OperationdataGridView.Columns["TimeRegistration"].DefaultCellStyle.Format = convertDate.convertToPattern(accurate, false);

                    OperationdataGridView.Columns["TimeExecution"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    OperationdataGridView.Columns["TimeExecution"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    OperationdataGridView.Columns["TimeExecution"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    OperationdataGridView.Columns["TimeExecution"].DefaultCellStyle.Format = convertDate.convertToPattern(accurate, false);

                    OperationdataGridView.Columns["Probability"].Visible = false;
                    OperationdataGridView.Columns["FactPlan"].Visible = false;
                }

                // чтобы исключить мерцание
                OperationdataGridView.DoubleBuffering(true);       
                // The report design is applied after the layout above, so any settings it makes on
                // the same properties take effect last.
                getReport.designReportObject(OperationdataGridView, this);
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                ObjectdataGridView.EnableHeadersVisualStyles = false;
                ObjectdataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                ObjectdataGridView.AllowDrop = true;

                ObjectdataGridView.AllowUserToAddRows = false;
                ObjectdataGridView.AllowUserToDeleteRows = false;
                ObjectdataGridView.AllowUserToResizeRows = false;
                ObjectdataGridView.ReadOnly = true;
                ObjectdataGridView.RowHeadersVisible = false;

                ObjectdataGridView.Columns["ID"].Visible = false;
                ObjectdataGridView.Columns["TypeObject"].Visible = false;
                ObjectdataGridView.Columns["Plus"].Visible = false;
                ObjectdataGridView.Columns["Minus"].Visible = false;
                ObjectdataGridView.Columns["OldID"].Visible = false;
                ObjectdataGridView.Columns["FactPlan"].Visible = false;

                // чтобы исключить мерцание
                ObjectdataGridView.DoubleBuffering(true);    
                getReport.designReportObject(ObjectdataGridView, this);
                // Link fields, number-column colouring and localized headers are applied after the
                // object columns have been hidden and styled.
                getLinkFields();

                colorNumberColumns();
                setHeadersColumns();
                // Each of the four reports is built only if its flag says it does not exist yet,
                // so repeated calls do not rebuild reports that already exist.
                if (!reportYes)
                {
                    getReport.makeReport(connection, this, accurate);
                }
                if (!reportYesPlan)
                {
                    getReport.makeReportPlan(connection, this);
                }
                if (!reportYes2)
                {
                    getReport.makeReport2(connection, this);
                }
                if (!reportYes2Plan)
                {
                    getReport.makeReport2Plan(connection, this);
                }
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets column headers from the localized message table. The tree grids' first-column
        /// header is switched between Russian and English only when it still holds the other
        /// language's default text, so any other header text is left alone.
        /// </summary>
        void setHeadersColumns()
        {
            try
            {
                ObjectdataGridView.Columns["NameObject"].HeaderText = getCulture.getMessage(16);
                ObjectdataGridView.Columns["Weight"].HeaderText = getCulture.getMessage(17);
                OperationdataGridView.Columns["TimeRegistration"].HeaderText = getCulture.getMessage(13);
                OperationdataGridView.Columns["TimeExecution"].HeaderText = getCulture.getMessage(14);
                OperationdataGridView.Columns["Comment"].HeaderText = getCulture.getMessage(15);

                // The culture is compared by its name. A culture other than ru-RU or en-US leaves
                // the tree headers unchanged.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                {
                    // Example: with the UI culture ru-RU and the first tree's header still "Name",
                    // the header is replaced with its Russian form. A header already in Russian,
                    // or renamed to anything else, is not touched.
                    if (dataGridViewTree != null && dataGridViewTree.Columns[0]!=null && dataGridViewTree.Columns[0].HeaderText == "Name")
                    {
                        dataGridViewTree.Columns[0].HeaderText = "Название";
                    }

                    if (dataGridViewTree2 != null && dataGridViewTree2.Columns[0]!=null && dataGridViewTree2.Columns[0].HeaderText == "Comment")
                    {
                        dataGridViewTree2.Columns[0].HeaderText = "Комментарий";
                    }
                }
                else if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {

                    if (dataGridViewTree != null && dataGridViewTree.Columns[0]!=null && dataGridViewTree.Columns[0].HeaderText == "Название")
                    {
                        dataGridViewTree.Columns[0].HeaderText = "Name";
                    }
                    if (dataGridViewTree2 != null && dataGridViewTree2.Columns[0]!=null && dataGridViewTree2.Columns[0].HeaderText == "Комментарий")
                    {
                        dataGridViewTree2.Columns[0].HeaderText = "Comment";
                    }

                }
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Gives numeric columns a light grey background. The loop starts at index 2, so the first
        /// two columns are never coloured even if they hold numbers.
        /// </summary>
        void colorNumberColumns()
        {
            try
            {
                for (int j = 2; j < ObjectdataGridView.Columns.Count; j++)
                {
                    string stringValueType = "";
                    // A column without a value type keeps the empty string and is not coloured.
                    if (ObjectdataGridView.Columns[j].ValueType != null)
                    {
                        stringValueType = ObjectdataGridView.Columns[j].ValueType.ToString();
                    }
                    // Only Int32 and Double columns match. For example, a Decimal or Int64 column
                    // keeps its default background.
                    if (stringValueType == "System.Int32" || stringValueType == "System.Double")
                    {
                        ObjectdataGridView.Columns[j].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                    }
                }
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads an image file and puts it into column 1 of the given row of the operation grid. A
        /// bad row index or an unreadable file raises an exception, which is shown in a message
        /// box.
        /// </summary>
        void setGraphicsIcon(int index, string imageName)
        {
            try
            {


                Image img = Image.FromFile(imageName);
                int colidx = 1;
                DataGridViewRow rw = OperationdataGridView.Rows[index];
                DataGridViewCell cell = rw.Cells[colidx];
                // The image is assigned only when column 1 of that row is an image cell. Otherwise
                // the loaded image is not used.
                if (cell is DataGridViewImageCell)
                {
                    ((DataGridViewImageCell)cell).Value = img;
                }
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Same as setGraphicsIcon, but for column 1 of the object grid.
        /// </summary>
        void setGraphicsIcon2(int index, string imageName2)
        {
            try
            {
                Image img = Image.FromFile(imageName2);
                int colidx = 1;
                DataGridViewRow rw = ObjectdataGridView.Rows[index];
                DataGridViewCell cell = rw.Cells[colidx];
                if (cell is DataGridViewImageCell)
                {
                    ((DataGridViewImageCell)cell).Value = img;
                }
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads everything after an operation or the automatic action, and reports progress as
        /// 0, 50 and 100. startAfterOperation is true for the whole run. If an exception occurs it
        /// stays true, because the reset near the end is skipped.
        /// </summary>
        public void positionDataAfterOperation()
        {
            try
            {
                progressBar1.Value = 0;
                startAfterOperation = true;
                dateTimePicker.Visible = true;
                pictureBoxTimePickerNull.Visible = false;
                // The empty-date image is hidden and moved to a fixed position while the date
                // picker is shown again.
                pictureBoxTimePickerNull.Location = new Point(613, 29);
                readFileAndReport();

                // Automatic joints are checked first, and then rows are added automatically for
                // both sides, 0 and 1, before the tables are rebuilt.
                joinElements.testingAutoJoint(connection, this);
                joinElements.autoAddRow(connection, this, 0);
                joinElements.autoAddRow(connection, this, 1);


                // The first tree is marked as changed whenever its panel or the object grid is
                // visible.
                if (splitContainer1.Visible || ObjectdataGridView.Visible)
                {
                    dataTreeChanged = true;
                }
                // The object table is rebuilt and its filter is reset when file view is off or the
                // current level has reached the last tree level. Example: levelTree 3 and level 2
                // gives 2 >= 2, so it rebuilds. Level 1 in file view does not.
                if (!regimViewFile || level >= levelTree - 1)
                {
                    makeTable();
                    regimView();
                    nameLevelForFilter = null;
                    tempView = 0;
                }
                progressBar1.Value = 50;

                // In the second file view below the last level, only the second tree is marked as
                // changed, and the table rebuild below is skipped.
                if (regimViewFile2 && level2 < levelTree2 - 1)
                {
                    dataTree2Changed = true;
                }

                // The icon-view selection is copied into the table before the operation table is
                // rebuilt.
                selectionIconsToTable();
                // This mirrors the object-side rule for the second tree, using level2 and
                // levelTree2.
                if (!regimViewFile2 || level2 >= levelTree2 - 1)
                {
                    regimView2();
                    nameLevelForFilter2 = null;
                    tempView2 = 0;
                    
                    makeTable2();
                }
                getLevelTree();
                getLevelTree2();

                statusQuo();
                makeAndRemadeIconsAll();

                toolStripComboBoxLook.Enabled = true;
                filterOn2 = false;
                testQuarantine();
                // Clearing the active control removes focus from whatever control had it before
                // the refresh.
                this.ActiveControl = null;

                startAfterOperation = false;
                progressBar1.Value = 100;
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The create command, typeCall 0. It stages header rows or accumulated rows plus the
        /// operation rows into temp tables, opens OperationForm and refreshes after confirmation.
        /// The clean-up at the end runs whether the dialog was confirmed or cancelled.
        /// </summary>
        void CreateObjects()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                eventOperation = true;
                quarantineYes = false;
                typeCall = 0;

                // Without an accumulator, only the header rows of the object grid are staged. With
                // one, the accumulated rows are staged, and the next empty row number follows
                // them. For example, accumulator 3 gives row 4.
                if (accumulator == 0)
                {
                    writeIntoTemp.writeHeadersOutRows(connection, this, ObjectdataGridView);
                }
                else
                {
                    writeSelectedRowsOutAccumulate();
                    outNumberEmptyRow = accumulator + 1;
                }
                writeIntoTemp.writeOperationRows(connection, this, OperationdataGridView);

                // The selected operation types and object types go to the dialog, which uses them
                // as its allowed types.
                List<Object> outNeedOperationsTypes = GetSelectedOperationTypes();
                List<Object> outNeedObjectsTypes = GetSelectedObjectTypes();

                // The flying panel is closed for the whole time the modal dialog is open and
                // reopened after the dialog returns.
                closeFlyingPanel();
                OperationForm operationForm = new OperationForm(connection, connectionTempTable, userName,
                    typeCall, null, outNeedObjectsTypes, outNeedOperationsTypes, dateTimePicker.Value, 
                    autoJoint1, autoJoint2, this, accumulator,false, StatusPlanOrFact,0);
                operationForm.ShowDialog();
                this.Cursor = Cursors.Default;
                openFlyingPanel();
                Activate();
                // Nothing is refreshed unless the dialog reports that it was not cancelled. A
                // cancel only completes the progress bar.
                if (operationForm.wasNotCancelled)
                {
                    this.Cursor = Cursors.WaitCursor;
                    rememberWin();

                    // When the picker shows today, it is moved to the current time. For any other
                    // date, positionDataAfterOperation is called directly.
                    if (dateTimePicker.Value.Date == DateTime.Today)
                    {
                        dateTimePicker.Value = DateTime.Now;
                    }
                    else
                    {
                        positionDataAfterOperation();
                    }

                    // The row counter, accumulator and selection are reset only after a confirmed
                    // operation. setWin then restores the window state saved by rememberWin.
                    outNumberEmptyRow = 1;
                    clearAccumulator();
                    clearSelection();
                    setWin();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    progressBar1.Value = 100;
                    this.Cursor = Cursors.Default;
                }
                deleteSelectedRows();
                outNumberEmptyRow = 1;
                eventOperation = false;
                // CreateObjectsFunction is true only during this panelButtons call, so
                // switchButtons can tell which command called it.
                CreateObjectsFunction = true;
                switchButtons.panelButtons(connection, this);
                CreateObjectsFunction = false;
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The join command, typeCall 1. It runs only when at most 50 rows are selected, no
        /// selected row has a Minus value and, when accumulating, more than one distinct row is
        /// accumulated.
        /// </summary>
        void JointObjects()
        {
            try
            {
                List<int> indexV1 = new List<int>();
                if (accumulator == 0)
                {
                    for (int i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                    {
                        indexV1.Add(Convert.ToInt32(ObjectdataGridView.SelectedRows[i].Cells["ID"].Value));
                    }
                }
                else
                {
                    indexV1 = selectedRowsAccumulate;
                }

                eventOperation = true;
                quarantineYes = false;

                // The distinct-row check applies only when accumulating. Without an accumulator,
                // distinctRowFiles stays null and the check passes.
                IEnumerable<int> distinctRowFiles = null;
                
                if (accumulator>0)
                {
                    distinctRowFiles = selectedRowsAccumulate.Distinct();
                }

                Boolean TestingIdenticalFiles = true;
                // Example: accumulated IDs [5, 5, 5] have one distinct value, so the join is
                // refused with message 22.
                if (distinctRowFiles != null && distinctRowFiles.Count() <= 1)
                {
                    TestingIdenticalFiles = false;                   
                }
                // The limit counts the rows selected in the grid, even when accumulating. With 51
                // rows selected, message 23 is shown and none of the clean-up below runs.
                if (ObjectdataGridView.SelectedRows.Count <= 50)
                {
                    this.Cursor = Cursors.WaitCursor;
                    typeCall = 1;
                    // anyMinusValue stays true only when every selected row's Minus cell is empty.
                    // A null cell value throws and ends up in the catch block.
                    Boolean anyMinusValue = true;
                    for (int i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                    {
                        if (!String.IsNullOrEmpty(ObjectdataGridView.SelectedRows[i].Cells["Minus"].Value.ToString()))
                        {
                            anyMinusValue = false;
                            break;
                        }
                    }
                    if (anyMinusValue && TestingIdenticalFiles!=false)
                    {
                        if (accumulator == 0)
                        {
                            // In icon view on the object tab, with file view off, the icon
                            // selection is copied into the table so the staged rows match what the
                            // user selected.
                            if (MainFormtabControl.SelectedTab == tabObject && !tableViewToolStripMenuItem.Checked && !regimViewFile)
                            {
                                selectionIconsToTable();
                            }
                            deleteSelectedRows();
                            // The selected rows are written into both temp tables, tempInObject
                            // and tempInObject2.
                            writeIntoTemp.writeSelectedRowsIn(connection, this, ObjectdataGridView, "tempInObject");
                            writeIntoTemp.writeSelectedRowsIn(connection, this, ObjectdataGridView, "tempInObject2");
                        }
                        else
                        {
                            writeSelectedRowsInAccumulate(null);
                        }

                        List<Object> outNeedOperationsTypes = GetSelectedOperationTypes();
                        List<Object> outNeedObjectsTypes = GetSelectedObjectTypes();

                        // A join stages header output rows rather than the selected rows as
                        // output, and then stages the operation rows.
                        writeIntoTemp.writeHeadersOutRows(connection, this, ObjectdataGridView);
                        writeIntoTemp.writeOperationRows(connection, this, OperationdataGridView);

                        closeFlyingPanel();
                        OperationForm operationForm = new OperationForm(connection, connectionTempTable, userName,
                            typeCall, null, outNeedObjectsTypes, outNeedOperationsTypes, dateTimePicker.Value,
                            autoJoint1, autoJoint2, this, accumulator,false, StatusPlanOrFact,0);
                        operationForm.ShowDialog();
                        this.Cursor = Cursors.Default;
                        openFlyingPanel();
                        Activate();

                        if (operationForm.wasNotCancelled)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            rememberWin();

                            if (dateTimePicker.Value.Date == DateTime.Today)
                            {
                                dateTimePicker.Value = DateTime.Now;
                            }
                            else
                            {
                                positionDataAfterOperation();
                            }

                            clearAccumulator();
                            clearSelection();
                            setWin();
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else if (!anyMinusValue)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(getCulture.getMessage(21), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        anyMinusValue = true;
                    }
                    else 
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(getCulture.getMessage(22), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TestingIdenticalFiles = true;
                    }
                    // This clean-up runs after a confirmed, cancelled or refused join, but not
                    // when the 50-row limit blocks it.
                    deleteSelectedRows();
                    outNumberEmptyRow = 1;
                    eventOperation = false;
                    JoinObjectsFunction = true;
                    switchButtons.panelButtons(connection, this);
                    JoinObjectsFunction = false;
                }
                else
                {
                    MessageBox.Show(getCulture.getMessage(23), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The change command, typeCall 2. It stages the selected rows as both input and output,
        /// then refuses to continue if any selected row has a Minus value. Unlike join, there is no
        /// limit on the row count.
        /// </summary>
        void ChangeObjects()
        {
            try
            {
                List<int> indexV1 = new List<int>();
                if (accumulator == 0)
                {
                    for (int i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                    {
                        indexV1.Add(Convert.ToInt32(ObjectdataGridView.SelectedRows[i].Cells["ID"].Value));
                    }
                }
                else
                {
                    indexV1 = selectedRowsAccumulate;
                }
                this.Cursor = Cursors.WaitCursor;
                eventOperation = true;
                quarantineYes = false;
                typeCall = 2;
                // Staging takes place before the Minus check, so the temp tables are written even
                // when the change is refused. deleteSelectedRows at the end runs in both cases.
                if (accumulator == 0)
                {
                    if (MainFormtabControl.SelectedTab == tabObject && !tableViewToolStripMenuItem.Checked && !regimViewFile)
                    {
                        selectionIconsToTable();
                    }
                    deleteSelectedRows();
                    writeIntoTemp.writeSelectedRowsIn(connection, this, ObjectdataGridView, "tempInObject");
                    writeIntoTemp.writeSelectedRowsIn(connection, this, ObjectdataGridView, "tempInObject2");
                    // Change also writes the selected rows as output rows, where create and join
                    // stage headers or accumulated rows instead.
                    writeIntoTemp.writeSelectedRowsOut(connection, this, ObjectdataGridView);
                }
                else
                {
                    writeSelectedRowsInAccumulate(null);
                    writeSelectedRowsOutAccumulate();
                }
                writeIntoTemp.writeOperationRows(connection, this, OperationdataGridView);

                // stopThisOperation becomes 1 as soon as one selected row has a non-empty Minus
                // cell.
                int stopThisOperation = 0;
                for (int i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(ObjectdataGridView.SelectedRows[i].Cells["Minus"].Value.ToString()))
                    {
                        stopThisOperation = 1;
                        break;
                    }
                }
                if (stopThisOperation == 0)
                {
                    List<object> selectedRowFiles = GetSelectedRowsIds();
                    List<Object> outNeedObjectsTypes = GetSelectedObjectTypes();
                    List<Object> outNeedOperationsTypes = GetSelectedOperationTypes();
                    
                    closeFlyingPanel();
                    OperationForm operationForm = new OperationForm(connection, connectionTempTable, userName,
                        typeCall, null, outNeedObjectsTypes, outNeedOperationsTypes, dateTimePicker.Value,
                        autoJoint1, autoJoint2, this, accumulator,false, StatusPlanOrFact,0);
                    operationForm.ShowDialog();
                    this.Cursor = Cursors.Default;
                    openFlyingPanel();
                    Activate();
                    // A confirmed change refreshes the data and clears the accumulator and
                    // selection, in the same way as create and join.
                    if (operationForm.wasNotCancelled)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        rememberWin();
                        if (dateTimePicker.Value.Date == DateTime.Today)
                        {
                            dateTimePicker.Value = DateTime.Now;
                        }
                        else
                        {
                            positionDataAfterOperation();
                        }

                        clearAccumulator();
                        clearSelection();
                        setWin();
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(getCulture.getMessage(25), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stopThisOperation = 0;
                }
                deleteSelectedRows();
                outNumberEmptyRow = 1;
                eventOperation = false;
                // ChangeObjectsFunction is raised only for this panelButtons call.
                ChangeObjectsFunction = true;
                switchButtons.panelButtons(connection, this);
                ChangeObjectsFunction = false;
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The deliver command, typeCall 3. It needs at least one user from caclulateUsersCount, at
        /// most 50 selected rows when not accumulating, and no selected row with a Minus value.
        /// </summary>
        void DeliveryObjects()
        {
            try
            {
                List<int> indexV = new List<int>();
                if (accumulator == 0)
                {
                    for (int i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                    {
                        indexV.Add(Convert.ToInt32(ObjectdataGridView.SelectedRows[i].Cells["ID"].Value));
                    }
                }
                else
                {
                    // Duplicates are removed from the accumulated IDs and the first occurrence
                    // order is kept. For example, [4, 7, 4, 9] becomes [4, 7, 9]. The list is
                    // stored back into selectedRowsAccumulate, so later code sees the
                    // de-duplicated list.
                    List<int> DistinctSelectedItems = new List<int>();
                    for (int i = 0; i < selectedRowsAccumulate.Count; i++)
                    {
                        if (!DistinctSelectedItems.Contains(selectedRowsAccumulate[i]))
                        {
                            DistinctSelectedItems.Add(selectedRowsAccumulate[i]);
                        }
                    }
                    selectedRowsAccumulate = DistinctSelectedItems;
                    indexV = selectedRowsAccumulate;
                }
                this.Cursor = Cursors.WaitCursor;
                eventOperation = true;
                quarantineYes = false;
                typeCall = 3;

                IEnumerable<int> distinctRowFiles = null;
                if (accumulator > 0)
                {
                    distinctRowFiles = selectedRowsAccumulate.Distinct();
                }
                
                // The icon selection is copied into the table before the checks below, so this
                // happens even when delivery is refused.
                if (MainFormtabControl.SelectedTab == tabObject && !tableViewToolStripMenuItem.Checked && !regimViewFile)
                {
                    selectionIconsToTable();
                }

                // With no users counted, delivery stops with message 27 before anything is staged.
                if (caclulateUsersCount() == 0)
                {
                    MessageBox.Show(getCulture.getMessage(27), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (accumulator == 0 && ObjectdataGridView.SelectedRows.Count > 50)
                {
                    MessageBox.Show(getCulture.getMessage(28), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else 
                {
                    if (accumulator == 0)
                    {
                        deleteSelectedRows();
                        writeIntoTemp.writeSelectedRowsIn(connection, this, ObjectdataGridView, "tempInObject");
                        writeIntoTemp.writeSelectedRowsIn(connection, this, ObjectdataGridView, "tempInObject2");
                        writeIntoTemp.writeSelectedRowsOut(connection, this, ObjectdataGridView);
                    }
                    else
                    {
                        writeSelectedRowsInAccumulate(null);
                        writeSelectedRowsOutAccumulate();
                    }

                    writeIntoTemp.writeOperationRows(connection, this, OperationdataGridView);
                    int stopThisOperation = 0;
                    // The Minus check runs after staging, as in ChangeObjects.
                    for (int i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                    {
                        if (!String.IsNullOrEmpty(ObjectdataGridView.SelectedRows[i].Cells["Minus"].Value.ToString()))
                        {
                            stopThisOperation = 1;
                            break;
                        }
                    }
                    if (stopThisOperation == 0)
                    {
                        List<Object> outNeedOperationsTypes = GetSelectedOperationTypes();
                        List<Object> outNeedObjectsTypes = GetSelectedObjectTypes();

                        closeFlyingPanel();
                        OperationForm operationForm = new OperationForm(connection, connectionTempTable, userName,
                            typeCall, null, outNeedObjectsTypes, outNeedOperationsTypes, dateTimePicker.Value,
                            autoJoint1, autoJoint2, this, accumulator,false, StatusPlanOrFact,0);
                        operationForm.ShowDialog();
                        this.Cursor = Cursors.Default;
                        openFlyingPanel();
                        Activate();
                        if (operationForm.wasNotCancelled)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            rememberWin();
                            if (dateTimePicker.Value.Date == DateTime.Today)
                            {
                                dateTimePicker.Value = DateTime.Now;
                            }
                            else
                            {
                                positionDataAfterOperation();
                            }

                            // After a confirmed delivery the selection is cleared, but the
                            // accumulator is not cleared here.
                            clearSelection();
                            setWin();
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        // A refusal shows message 29 for a single selected row and message 30 for
                        // several.
                        if (ObjectdataGridView.SelectedRows.Count == 1)
                        {
                            MessageBox.Show(getCulture.getMessage(29), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(getCulture.getMessage(30), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        stopThisOperation = 0;
                    }
                    outNumberEmptyRow = 1;
                }
                // panelButtons is called here without a command flag. The cursor is reset after
                // staging has been cleaned up.
                eventOperation = false;
                switchButtons.panelButtons(connection, this);
                deleteSelectedRows();
                this.Cursor = Cursors.Default;
            }
            catch (Exception message)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(message.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
