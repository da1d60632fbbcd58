/*
 * Builds the rows of a tree grid from the distinct values of one tree level, then refreshes the
 * fact, plan or joint report for that grid. It also handles clicks and hovers on the two icon
 * lists, saves and reads the plan/fact status and the measuring parameter in the Parameter table,
 * and attaches dropped files to the selected object, operation or tree node. A dropped file is
 * stored as an Operations record followed by a Files record that points back to it. Other members
 * read an exchange rate from an external Access base, open the settings, fields and link dialogs,
 * and check a startup password. Most handlers share the form's open `connection`, the level
 * counters and the `regimViewFile` flags, and catch exceptions by restoring the cursor and showing
 * the message with caption message 1.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using HtmlAgilityPack;
using System.Diagnostics;
using System.Configuration.Assemblies;
using System.Windows.Threading;
using System.Media;
using System.Diagnostics.Eventing.Reader;
using System.Security.Cryptography;
using System.Reflection.Emit;
using System.Net.Cache;
using Ionic.Zip;
using System.Data.SqlClient;
using System.Security.Permissions;
using System.Web;
using System.Net.NetworkInformation;
using System.Web.Script.Serialization;

namespace PrivoRio
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Fills `dataGridViewTotal` with the distinct values of the column at tree level
        /// `levelTotal` (zero-based), for objects (`ObjectOrOperation` 0) or operations (1), then
        /// runs the report routines that match the target grid and the plan/fact mode. The column
        /// is found in the Columns table with `NumberColumnTree = levelTotal + 1`. Its values are
        /// read through the query that `getLinkFilter1` returns for `baseTotal`.
        /// </summary>
        private void currentLevelTotal(int ObjectOrOperation, int levelTotal, string baseTotal, DataGridView dataGridViewTotal)
        { try 
    		 {
            this.Cursor = Cursors.WaitCursor;
            string nameColumn = "";
            Int32 numberColumnTree = 0;
            string formatColumn = "";
            // Second ObjectOrOperation code that the Columns query also accepts: 4 alongside
            // objects and 5 alongside operations.
            Int32 startColumnObj = 4;
            if (ObjectOrOperation == 1)
            {
                startColumnObj = 5;
            }
            // Example: ObjectOrOperation 1 with levelTotal 0 gives `(ObjectOrOperation = 1 OR
            // ObjectOrOperation = 5) AND NumberColumnTree = 1`. When several rows match, the loop
            // leaves the values of the last row read. When none match, nameColumn and formatColumn
            // stay empty.
            OleDbCommand columnsCommand = new OleDbCommand("SELECT * FROM Columns WHERE (ObjectOrOperation = " + ObjectOrOperation + " OR ObjectOrOperation = " + startColumnObj + ") AND NumberColumnTree = " + (levelTotal + 1) + " ORDER BY NumberColumnTree", connection);
            OleDbDataReader columnsReader = columnsCommand.ExecuteReader();
            while (columnsReader.Read())
            {
                numberColumnTree = Convert.ToInt32(columnsReader["NumberColumnTree"]);
                nameColumn = columnsReader["NameColumnBase"].ToString();
                formatColumn = columnsReader["Format"].ToString();
                Int32 startColumnObj2 = Convert.ToInt32(columnsReader["ObjectOrOperation"]);
                if (columnsReader["LinkID"] != null && columnsReader["LinkID"].ToString() != "")
                {
                    Int32 startColumnObj3 = Convert.ToInt32(columnsReader["LinkID"]);
                }
            }
            // The level column is stored in form fields that other code reads: name, number and
            // format for objects, only the name for operations. For operations, formatColumn1
            // therefore keeps the value from the last call made for objects.
            if (ObjectOrOperation == 0)
            {
                numberColumnTree1 = numberColumnTree;
                nameColumnBase1 = nameColumn;
                formatColumn1 = formatColumn;
            }
            else if (ObjectOrOperation == 1)
            {
                nameColumnBase2 = nameColumn;
            }
            columnsReader.Close();

            string stringLevelCount = "";
            List<string> propertyList = new List<string>();

            string leftJoin = "";
            string tableTotal = baseTotal;
            string linkFilterColumnName = "";
            // Picks the table whose column is selected. Any ObjectOrOperation other than 0 or 1
            // leaves the table name empty.
            switch (ObjectOrOperation)
            {
                case 0:
                    linkFilterColumnName = "Objects";
                    break;
                case 1:
                    linkFilterColumnName = "Operations";
                    break;
            }

            // getLinkFilter1 receives the `SELECT DISTINCT <table>.[<column>]` prefix and returns
            // the full query text, to which the WHERE clause is appended next.
            string leftJoinFull = getLinkFilter1(ObjectOrOperation, 1, 2, leftJoin, tableTotal, "SELECT DISTINCT " + linkFilterColumnName + ".[" + nameColumn + "]", true);

            // Keeps only rows of the base table whose ID is positive.
            stringLevelCount = leftJoinFull + " WHERE " + baseTotal + ".ID > 0";

            OleDbCommand levelValuesCommand = new OleDbCommand(stringLevelCount, connection);
            DataTable dtTestStringLevelCount = new DataTable(baseTotal);
            OleDbDataAdapter da3 = new OleDbDataAdapter(levelValuesCommand);
            da3.Fill(dtTestStringLevelCount);
            // Runs the same command again as a reader. Each value is trimmed before it is
            // collected, so "A " and "A" become the same entry.
            OleDbDataReader levelValuesReader = levelValuesCommand.ExecuteReader();
            while (levelValuesReader.Read())
            {

                propertyList.Add(levelValuesReader[nameColumn].ToString().Trim());
            }
            levelValuesReader.Close();

            // Values are sorted only when the stored format equals the text format name. Otherwise
            // they keep the order the query returned.
            if (formatColumn1 != null && formatColumn1.Equals("Текст"))
                propertyList.Sort();

            // Distinct keeps the first occurrence of each value in list order, so a sorted list
            // stays sorted after duplicates are removed.
            IEnumerable<string> distinctProperty = propertyList.Distinct();

            // The tree grid keeps its rows while fillReport2Go is set. The second tree grid keeps
            // them only while both fillReportGo and startWidht are set. Any other grid is always
            // cleared.
            if (dataGridViewTotal == dataGridViewTree && !fillReport2Go)
            {
                dataGridViewTotal.Rows.Clear();
            }
            else if (dataGridViewTotal == dataGridViewTree2 && (!fillReportGo || !startWidht))
            {
                dataGridViewTotal.Rows.Clear();
            }
            else if (dataGridViewTotal != dataGridViewTree && dataGridViewTotal != dataGridViewTree2)
            {
                dataGridViewTotal.Rows.Clear();
            }


            // Uses the same condition as the clearing step, so a grid that kept its rows is not
            // filled again and gets no duplicate rows.
            if ((dataGridViewTotal == dataGridViewTree && !fillReport2Go)
                || (dataGridViewTotal == dataGridViewTree2 && (!fillReportGo || !startWidht))
                || (dataGridViewTotal != dataGridViewTree && dataGridViewTotal != dataGridViewTree2))
            {
                string[] stringarr;

                //Добавляем в dataGridViewTotal строки из distinctProperty
                foreach (string per in distinctProperty)
                {
                    stringarr = new string[] { per };

                    // An empty value is shown as the text of message 408, so blank entries still
                    // appear as a selectable row.
                    if (per != "")
                        dataGridViewTotal.Rows.Add(stringarr);
                    else if (per == "")
                    {

                        dataGridViewTotal.Rows.Add(getCulture.getMessage(408));
                        
                    }
                }
            }

            // Clears the selection of the first row after the refill, so no level value looks
            // chosen.
            if (dataGridViewTotal.Rows.Count > 0)
                dataGridViewTotal.Rows[0].Selected = false;

            // Fact menu checked with joint parameter 0 runs the fact report. Unchecked with joint
            // parameter 0 runs the plan report. Joint parameter 1 runs both. Any other joint value
            // skips all report calls for this grid.
            if (dataGridViewTotal == dataGridViewTree)
            {
                if (factToolStripMenuItem.Checked && (jointPlanFactParameter == 0))
                {
                    getReport.preVisibleReport(connection, this);
                    getReport.designReport(this);
                    getReport.fillReport(connection, this, accurate);
                    getReport.visibleReport(this);
                }
                else if (!factToolStripMenuItem.Checked && jointPlanFactParameter == 0)
                {
                    getReport.preVisibleReportPlan(connection, this);
                    getReport.fillReportPlan(connection, this, accurate);
                    getReport.designReportPlan(this);
                    getReport.visibleReportPlan(this);
                }
                else if (jointPlanFactParameter == 1)
                {
                    getReport.preVisibleReport(connection, this);
                    getReport.preVisibleReportPlan(connection, this);
                    getReport.fillReport(connection, this, accurate);
                    getReport.fillReportPlan(connection, this, accurate);
                    getReport.visibleReport(this);
                    getReport.visibleReportPlan(this);
                    getReport.designReport(this);
                    getReport.designReportPlan(this);
                }
            }
            else if (dataGridViewTotal == dataGridViewTree2)
            {
                if (factToolStripMenuItem.Checked && (jointPlanFactParameter == 0))
                {
                    getReport.preVisibleReport(connection, this);
                    getReport.fillReport2(connection, this, accurate);
                    getReport.visibleReport2(this);
                }
                else if (!factToolStripMenuItem.Checked && jointPlanFactParameter == 0)
                {
                    getReport.preVisibleReportPlan(connection, this);
                    getReport.fillReport2Plan(connection, this, accurate);
                    getReport.visibleReport2Plan(this);
                }
                else if (jointPlanFactParameter == 1)
                {
                    getReport.preVisibleReport(connection, this);
                    getReport.preVisibleReportPlan(connection, this);
                    getReport.fillReport2Plan(connection, this, accurate);
                    getReport.fillReport2(connection, this, accurate);
                    getReport.visibleReport2(this);
                    getReport.visibleReport2Plan(this);
                }
            }

            // Field visibility is updated for both reports whichever grid was refilled.
            getReport.visibleFieldsReport(this);
            getReport.visibleFieldsReport2(this);


            deleteEmptyElements();

     }
    catch(Exception) { 
    // Exceptions here only restore the cursor; no message is shown.
    this.Cursor = Cursors.Default;
    } 

        }

        /// <summary>
        /// A click resets the progress bar and clears both text boxes.
        /// </summary>
        private void listViewIcons_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;

            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }

        private void listViewIcons2_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;

            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }

        private void listViewIcons_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Int32 numMultiSel = listViewIcons.SelectedItems.Count;

                // Only a left click in single-click style (ClickStyle 0) with exactly one selected
                // icon can open the next level.
                if (e.Button == MouseButtons.Left && ClickStyle == 0 && numMultiSel == 1)
                {
                    if (!multiSelectIcons || listViewIcons.FocusedItem != null)
                    {
                        // downToLevel runs only in the file-view mode and while a deeper level
                        // exists. Example: with levelTree 3, level 1 descends because 1 < 2, but
                        // level 2 stays put.
                        if (regimViewFile && level < (levelTree - 1))
                        {
                            downToLevel();
                        }
                    }
                }

                // The text boxes are cleared on every click, whether or not the view descended.
                textBoxMe.Text = "";
                textBoxAl.Text = "";
            }

            catch (Exception ee) { 
    this.Cursor = Cursors.Default;
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); } 
        }

        private void listViewIcons2_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {

                textBoxMe.Text = "";
                textBoxAl.Text = "";


                Int32 numMultiSel = listViewIcons2.SelectedItems.Count;

                // Same gate as the first icon list.
                if (e.Button == MouseButtons.Left && ClickStyle == 0 && numMultiSel == 1)
                {
                    if (!multiSelectIcons || listViewIcons2.SelectedItems.Count == 1)
                    {
                        // No level bound is checked for the second list; it descends whenever
                        // regimViewFile2 is set.
                        if (regimViewFile2)
                        {
                            downToLevel();
                        }
                    }
                }

            }
            catch (Exception ee) { 
    this.Cursor = Cursors.Default;
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); } 
        }

        /// <summary>
        /// Hovering gives the list focus and re-focuses the focused item. In single-click style,
        /// where getClickStyle turns on HoverSelection, a multi-selection is then passed to
        /// listViewSelectionObject.
        /// </summary>
        private void listViewIcons_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            try
            {
                listViewIcons.Select();

                if (listViewIcons.FocusedItem != null)
                {
                    Int32 ItemMouseHover = listViewIcons.FocusedItem.Index;
                    listViewIcons.Items[ItemMouseHover].Focused = true;
                }

                if (ClickStyle == 0 && listViewIcons.SelectedItems.Count > 1)
                {
                    listViewSelectionObject();
                }
            }


            catch (Exception ee) { 
    this.Cursor = Cursors.Default;
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); } 
        }

        private void listViewIcons_ItemActivate(object sender, EventArgs e)
        {

        }

        private void MainForm_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks that the stored measuring parameter still names a column of objects
        /// (ObjectOrOperation 0 or 3). If it does not, the Measuring row of Parameter is reset to a
        /// fixed default value.
        /// </summary>
        private void testingMeasuring()
        {
            try
            {
                measuringParameter = getReport.getMeasuringParameter(connection, this);

                OleDbCommand columnsCommand = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = 0 OR ObjectOrOperation = 3 ORDER BY NumberColumnTree", connection);
                OleDbDataReader columnsReader = columnsCommand.ExecuteReader();
                bool foundColumn = false;
                while (columnsReader.Read())
                {
                    // Any column named ElementNum also counts as found, whatever the stored
                    // parameter is.
                    if (measuringParameter == columnsReader["NameColumnBase"].ToString() || columnsReader["NameColumnBase"].ToString() == "ElementNum")
                        foundColumn = true;
                }
                columnsReader.Close();
                if (!foundColumn)
                {
                    OleDbCommand resetMeasuringCommand = new OleDbCommand("UPDATE Parameter SET ValueParameter = \"Масса\" WHERE NameParameter LIKE \"Measuring\"", connection);
                    resetMeasuringCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ee) { 
    this.Cursor = Cursors.Default;
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); } 
        }

        /// <summary>
        /// Saves the plan/fact mode as 0 when the fact menu item is checked and 1 when it is not.
        /// The value goes to the Status row of Parameter and to StatusPlanOrFact, which
        /// readPlanFact reads back and new file operations use as FactPlan.
        /// </summary>
        private void saveStatus()
        {
            try
            {

                Int32 m = 0;
                if (!factToolStripMenuItem.Checked)
                {
                    m = 1;
                }

                OleDbCommand saveStatusCommand = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + m + " WHERE NameParameter LIKE \"Status\"", connection);
                saveStatusCommand.ExecuteNonQuery();

                StatusPlanOrFact = m;
            }

            catch (Exception ee) { 
    this.Cursor = Cursors.Default;
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); } 
        }

        /// <summary>
        /// Style 0 gives single-click activation with hot tracking and hover selection on both icon
        /// lists. Style 1 gives double-click activation without them. Any other value leaves the
        /// lists unchanged.
        /// </summary>
        private void getClickStyle()
        {
            try
            {

                if (ClickStyle == 0)
                {
                    listViewIcons.HotTracking = true;
                    listViewIcons2.HotTracking = true;
                    listViewIcons.Activation = ItemActivation.OneClick;
                    listViewIcons2.Activation = ItemActivation.OneClick;
                    listViewIcons.HoverSelection = true;
                    listViewIcons2.HoverSelection = true;
                }
                else if (ClickStyle == 1)
                {
                    listViewIcons.HotTracking = false;
                    listViewIcons2.HotTracking = false;
                    listViewIcons.Activation = ItemActivation.TwoClick;
                    listViewIcons2.Activation = ItemActivation.TwoClick;
                    listViewIcons.HoverSelection = false;
                    listViewIcons2.HoverSelection = false;
                }
            }

            catch (Exception ee) { 
    this.Cursor = Cursors.Default;
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); } 
        }

        /// <summary>
        /// Loads the plan/fact mode from the Status row. The optional transaction is passed to
        /// getFromBase.getInt, so the read can share an open transaction.
        /// </summary>
        public void readPlanFact(OleDbTransaction transaction = null)
        {
            try
            {
                StatusPlanOrFact = getFromBase.getInt(connection, "Parameter", " WHERE NameParameter = 'Status'", "ValueParameter", transaction);
            }
            catch (Exception ee)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies every shown field of the current operation row into tempOutObject as header text
        /// and value. It then stores, in TimeExecutionCause, the earliest TimeExecution among the
        /// operations named in the Plus cells of the selected object rows.
        /// </summary>
        private void writeSelectedRowsOutAccumulateCause()
        {
            try
            {
                for (Int32 i = 0; i < OperationdataGridView.Columns.Count; i++)
                {
                    string name = "";
                    name = OperationdataGridView.Columns[i].Name.ToString();
                    // A null cell value throws here; the catch then shows the error and the
                    // remaining columns are not copied.
                    string val = OperationdataGridView.CurrentRow.Cells[i].Value.ToString().Trim();

                    // Registration and execution dates are written as dd-MM-yyyy. The execution
                    // date is also kept in TimeExecutionEffect.
                    if (name == "TimeRegistration" || name == "TimeExecution")
                    {
                        val = Convert.ToDateTime(OperationdataGridView.CurrentRow.Cells[i].Value).ToString("dd-MM-yyyy");

                        if (name == "TimeExecution")
                        {
                            TimeExecutionEffect = Convert.ToDateTime(OperationdataGridView.CurrentRow.Cells[i].Value);
                        }
                    }


                    // ID, TypeOperation, Probability and FactPlan are not copied.
                    if (name != "ID" && name != "TypeOperation"
                        && name != "Probability" && name != "FactPlan")
                    {
                        fromAccumulator = "INSERT INTO tempOutObject (NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut) VALUES ('";
                        // TrimEnd removes the quote that ends fromAccumulator. Example: for
                        // DisplayIndex 3 the statement ends in `VALUES (?, ?, '1', 3)`, so the
                        // name and value go in as parameters, NumberObjectOut is 1 and
                        // indexObjectOut keeps the column's display position.
                        string insertSql = fromAccumulator.TrimEnd('\'') + "?, ?, '" + 1 + "', " + (OperationdataGridView.Columns[i].DisplayIndex) + ")";
                        OleDbCommand save = new OleDbCommand(insertSql, connection);
                        save.Parameters.AddWithValue("?", OperationdataGridView.Columns[i].HeaderText.ToString());
                        save.Parameters.AddWithValue("?", val);
                        save.ExecuteNonQuery();
                    }
                }

                //выбираем все связи предшествия
                List<int> plus = new List<int>();
                for (Int32 i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                {
                    // Each selected object row gives the operation ID held in its Plus cell.
                    plus.Add(Convert.ToInt32(ObjectdataGridView.SelectedRows[i].Cells["Plus"].Value));
                }
                List<DateTime> dateTimeList = new List<DateTime>();
                for (Int32 i = 0; i < plus.Count; i++)
                {

                    DateTime currentDateTime = getFromBase.getDateTime(connection, "Operations", " WHERE ID = " + plus[i], "TimeExecution", null);
                    dateTimeList.Add(currentDateTime);
                }

                // Min throws when no object rows are selected. The catch then shows the error, and
                // the rows already written to tempOutObject stay.
                TimeExecutionCause = dateTimeList.Min();
            }

            catch (Exception ee) { 
    this.Cursor = Cursors.Default;
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); } 
        }

        private void MainFormtabControl_DragDrop(object sender, DragEventArgs e)
        {

        }

        private void MainFormtabControl_DragEnter(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Double-clicking a file opens it through getFiles.
        /// </summary>
        private void listViewFiles_DoubleClick(object sender, EventArgs e)
        {
            getFiles.openFile(this);
        }

        private void contextMenuStrip5_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void openFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getFiles.openFile(this);
        }

        private void deleteFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getFiles.deleteFile(connection, this);

        }

        private void addFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getFiles.addFile(connection, this);
        }

        /// <summary>
        /// Enables or disables the file buttons to match the new selection.
        /// </summary>
        private void listViewFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            switchButtons.buttonsFile(this);
        }

        private void openFile2ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void addFile2ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void deleteFile2ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void listViewFiles_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }

        private void listViewFiles_DragDrop(object sender, DragEventArgs e)
        {

        }

        private void listViewFiles_DragEnter(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Attaches each dropped file to the current target. An Operations record of type 16 is
        /// written first, and then a Files record linked to that operation and to the target
        /// object, operation or tree value.
        /// </summary>
        private void listViewFiles_DragDrop_1(object sender, DragEventArgs e)
        {
            try
            {
                //для файлов в таблице операций необходимо сохранить окна чтобы не сбросить после перерисовки таблицы файлов времени
                if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    // Window state is saved only when the operations grid itself is the target,
                    // not a tree level, and is restored by selectAfterAdding and setWin after the
                    // redraw.
                    if (!regimViewFile2 || (regimViewFile2 && level2 >= levelTree2 - 1))
                    {
                        rememberWin();
                        selectPreAdding();
                    }
                }
                // начало проверки файла в объекте или в родителях

                Int32 ID = 0;
                string root = "";
                // addFileBool stays true for the whole drop and is cleared at the end of the
                // try block, or in the catch block when an exception occurs.
                getFiles.addFileBool = true;

                // The target is resolved in this order: a single selected object row, then a
                // single selected operation row, then a tree node above the last level on each
                // tab. Rows give an ID; tree nodes give the level value in root.
                if (MainFormtabControl.SelectedTab == tabObject && ObjectdataGridView.SelectedRows.Count == 1
                    && (!regimViewFile || (regimViewFile && level >= levelTree - 1)))
                {
                    ID = Convert.ToInt32(ObjectdataGridView.CurrentRow.Cells["ID"].Value);
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && OperationdataGridView.SelectedRows.Count == 1
                    && (!regimViewFile2 || (regimViewFile2 && level2 >= levelTree2 - 1)))
                {
                    ID = Convert.ToInt32(OperationdataGridView.CurrentRow.Cells["ID"].Value);
                }
                else if (MainFormtabControl.SelectedTab == tabObject && dataGridViewTree.SelectedRows.Count == 1 && regimViewFile && level < levelTree - 1)
                {
                    root = dataGridViewTree.CurrentRow.Cells["ColumnTree"].Value.ToString();
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && dataGridViewTree2.SelectedRows.Count == 1 && regimViewFile2 && level2 < levelTree2 - 1)
                {
                    root = dataGridViewTree2.CurrentRow.Cells["ColumnTree2"].Value.ToString();
                }


                // The FileDrop data is an array of full paths, one for each dropped item.
                string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop);
                for (Int32 i = 0; i < fileList.Count(); i++)
                {
                    string roadFile = fileList[i];
                    string nameFile = Path.GetFileNameWithoutExtension(roadFile);

                    // Only existing files are attached. Folders get message 138, and paths that
                    // are neither are skipped without a message.
                    if (File.Exists(roadFile))
                    {
                        string columnName = "";
                        string columnValue = "";
                        string commitComment = "";
                        bool commitFile = false;
                        // Rows link the file by IDObject or IDOperation and set commitFile. Tree
                        // nodes link it by the level value in NameProperty, with commitFile left
                        // false.
                        if (MainFormtabControl.SelectedTab == tabObject && ObjectdataGridView.SelectedRows.Count == 1
                            && (!regimViewFile || (regimViewFile && level >= levelTree - 1)))
                        {
                            columnName = "IDObject";
                            columnValue = ID.ToString();
                            commitComment = getCulture.getMessage(133) + " \"" + ObjectdataGridView.CurrentRow.Cells["NameObject"].Value.ToString() + "\"";
                            commitFile = true;
                        }
                        else if (MainFormtabControl.SelectedTab == tabOperation && OperationdataGridView.SelectedRows.Count == 1
                            && (!regimViewFile2 || (regimViewFile2 && level2 >= levelTree2 - 1)))
                        {
                            columnName = "IDOperation";
                            columnValue = ID.ToString();
                            commitComment = getCulture.getMessage(134) + " \"" + OperationdataGridView.CurrentRow.Cells["Comment"].Value.ToString() + "\"";
                            commitFile = true;
                        }
                        else if (MainFormtabControl.SelectedTab == tabObject && dataGridViewTree.SelectedRows.Count == 1 && regimViewFile && level < levelTree - 1)
                        {
                            columnName = "NameProperty";
                            columnValue = root;
                            commitComment = getCulture.getMessage(135) + " \"" + dataGridViewTree.CurrentRow.Cells["ColumnTree"].Value.ToString() + "\"";
                        }
                        else if (MainFormtabControl.SelectedTab == tabOperation && dataGridViewTree2.SelectedRows.Count == 1 && regimViewFile2 && level2 < levelTree2 - 1)
                        {
                            columnName = "NameProperty";
                            columnValue = root;
                            commitComment = getCulture.getMessage(135) + " \"" + dataGridViewTree2.CurrentRow.Cells["ColumnTree2"].Value.ToString() + "\"";
                        }

                        // When getFiles.existingFile reports the file already linked, only message
                        // 137 is shown and nothing is inserted.
                        if (!getFiles.existingFile(roadFile, columnName, columnValue, connection, commitFile))
                        {

                            // The operation comment joins a fixed prefix, the target description
                            // from message 133, 134 or 135, message 136 and the file name.
                            string lineComment = "`к " + commitComment + " " + getCulture.getMessage(136) + " \"" + nameFile + "\"";

                            int lineCommentLength = lineComment.Length;
                            // Long comments are cut to their first 250 characters and a
                            // four-character ending is added. Example: a 300-character comment
                            // becomes 254 characters.
                            if (lineCommentLength > 250)
                            {
                                lineComment = lineComment.Remove(250) + "...'"; ;
                            }

                            // Both times take the date picker value, probability is 100, FactPlan
                            // follows StatusPlanOrFact, and the comment goes in as a parameter.
                            string insertOperation = "INSERT INTO Operations (TypeOperation, FactPlan, TimeRegistration, TimeExecution, Probability, Comment) " +
                                "values(16, " + StatusPlanOrFact + ", '" + dateTimePicker.Value + "', '" + dateTimePicker.Value + "', 100, ?)";
                            OleDbCommand insertOperationCommand = new OleDbCommand(insertOperation, connection);
                            insertOperationCommand.Parameters.AddWithValue("?", lineComment);
                            insertOperationCommand.ExecuteNonQuery();

                            filesCount += 1;

                            //для того чтобы узнать какому объекту запиать ID
                            Int32 newIDOperations = 0;
                            // @@Identity on the same connection returns the autonumber of the
                            // Operations row just inserted. It must run before any other insert on
                            // this connection.
                            string insertOperationIdentity = "Select @@Identity";
                            using (OleDbCommand command = new OleDbCommand(insertOperation, connection))
                            {
                                command.CommandText = insertOperationIdentity; // @@Identity
                                newIDOperations = Convert.ToInt32(command.ExecuteScalar()); // получение ID 
                            }

                            // The Files row stores the path, the name and the target value, and
                            // points FileOperation at the new operation.
                            string insertFile = "INSERT INTO Files (RoadFile, NameFile, " + columnName + ", FileOperation) VALUES (?, ?, ?, '" + newIDOperations + "')";
                            OleDbCommand insertFileCommand = new OleDbCommand(insertFile, connection);
                            insertFileCommand.Parameters.AddWithValue("?", roadFile);
                            insertFileCommand.Parameters.AddWithValue("?", nameFile);
                            insertFileCommand.Parameters.AddWithValue("?", columnValue);
                            insertFileCommand.ExecuteNonQuery();

                        }


                        else
                        {
                            MessageBox.Show(getCulture.getMessage(137), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else if (Directory.Exists(roadFile))
                    {
                        MessageBox.Show("\"" + nameFile + "\" " + getCulture.getMessage(138), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }


                }

                // setFilesWin is held true only while the operations views are rebuilt. The
                // rebuild happens only outside the operations file-view mode.
                setFilesWin = true;
                if (!regimViewFile2)
                {
                    criteriumMain2 = "";
                    currentRowFilter2 = null;
                    dataTree2Changed = true;

                    makeTable2();
                    makeListView2();
                    makeDataGridViewIcons2();

                    //после перерисовки должны обновится иконки с файлами
                    getReport.designReportObject(OperationdataGridView, this);
                }
                setFilesWin = false;
                //для файлов в таблице операций необходимо востановить окна сохраненные перед добавкой нового файла
                if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (!regimViewFile2 || (regimViewFile2 && level2 >= levelTree2 - 1))
                    {
                        selectAfterAdding();
                        setWin();
                    }
                }
                // The file list is rebuilt for the current target, and the add flag is cleared on
                // success as well as in the catch.
                getFiles.makeListViewFiles(connection, this);
                getFiles.addFileBool = false;
            }
            catch (Exception ee)
            {
                getFiles.addFileBool = false;
                this.Cursor = Cursors.Default;
                MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Allows a copy only for file drops onto a target with exactly one selected, visible row,
        /// icon or tree node, using the same level rules as the drop handler. In every other case
        /// the effect stays unset and the drop is refused.
        /// </summary>
        private void listViewFiles_DragEnter_1(object sender, DragEventArgs e)
        {
            try
            {

                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    if (MainFormtabControl.SelectedTab == tabObject && ObjectdataGridView.Visible && ObjectdataGridView.SelectedRows.Count == 1
                        && (!regimViewFile || (regimViewFile && level >= levelTree - 1)))
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else if (MainFormtabControl.SelectedTab == tabObject && listViewIcons.Visible && listViewIcons.SelectedItems.Count == 1
                        && (!regimViewFile || (regimViewFile && level >= levelTree - 1)))
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else if (MainFormtabControl.SelectedTab == tabOperation && OperationdataGridView.Visible && OperationdataGridView.SelectedRows.Count == 1
                        && (!regimViewFile2 || (regimViewFile2 && level2 >= levelTree2 - 1)))
                    {
                        e.Effect = DragDropEffects.Copy;
                    }

                    else if (MainFormtabControl.SelectedTab == tabObject && dataGridViewTree.Visible && dataGridViewTree.SelectedRows.Count == 1 && regimViewFile && level < levelTree - 1)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else if (MainFormtabControl.SelectedTab == tabOperation && dataGridViewTree2.Visible && dataGridViewTree2.SelectedRows.Count == 1 && regimViewFile2 && level2 < levelTree2 - 1)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else if (MainFormtabControl.SelectedTab == tabObject && listViewIcons.Visible && listViewIcons.SelectedItems.Count == 1 && regimViewFile && level < levelTree - 1)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else if (MainFormtabControl.SelectedTab == tabOperation && listViewIcons2.Visible && listViewIcons2.SelectedItems.Count == 1 && regimViewFile2 && level2 < levelTree2 - 1)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }

                }
            }
            catch (Exception ee) { 
         
    this.Cursor = Cursors.Default;
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); } 
        }

        /// <summary>
        /// With FileIconWin 1 the tab control is made 105 pixels narrower than the form to leave
        /// room for the file list. Example: client width 1000 gives 895. With 0 it takes the full
        /// width and the list is hidden.
        /// </summary>
        private void sizeWinFiles()
        {
            try
            {
                Int32 width = this.ClientSize.Width;
                Int32 height = MainFormtabControl.ClientSize.Height;

                if (FileIconWin == 1)
                {
                    MainFormtabControl.ClientSize = new Size(width - 105, height);

                    listViewFiles.Visible = true;
                    listViewFiles.BringToFront();
                }
                else if (FileIconWin == 0)
                {
                    MainFormtabControl.ClientSize = new Size(width, height);

                    listViewFiles.Visible = false;
                    listViewFiles.SendToBack();
                }
            }
            catch (Exception ee) { 
    this.Cursor = Cursors.Default;
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); } 
        }

        /// <summary>
        /// Returns the exchange rate for myDate from a separate Access base when rateFromBase is 1.
        /// Otherwise, and on any error, the rate is 1.
        /// </summary>
        public Double getRate(DateTime myDate)
        {
            double rate = 1;
            try
            {
                if (rateFromBase == 1)
                {
                    //курсы валют
                    OleDbConnection connectionRate = new OleDbConnection();
                    connectionRate.ConnectionString = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + BaseString + ";Persist Security Info=True");
                    connectionRate.Open();

                    // Access date literals between # signs are read month first, hence MM-dd-yyyy.
                    string dateCurrent = myDate.ToString("MM-dd-yyyy");
                    // Takes the newest row dated on or before myDate. When no such row exists, the
                    // rate stays 1.
                    string outCurrency = "SELECT TOP 1 * FROM " + TableBase + " WHERE " + DateBase + " <= #" + dateCurrent + "# ORDER BY " + DateBase + " Desc";

                    OleDbCommand rateCommand = new OleDbCommand(outCurrency, connectionRate);
                    OleDbDataReader rateReader = rateCommand.ExecuteReader();
                    while (rateReader.Read())
                    {
                        rate = Convert.ToDouble(rateReader[RateBase].ToString());

                    }
                    rateReader.Close();

                    connectionRate.Close();

                    // InverseRate 1 returns the reciprocal. Example: a stored rate of 80 gives
                    // 0.0125.
                    if (InverseRate == 1)
                        rate = 1 / rate;
                }
            }
            catch (Exception ee) { 
    this.Cursor = Cursors.Default;
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); } 

            return rate;
        }

        private void визуализаторСвязейToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the link dialog for the current tab. When it is accepted, the date picker is reset
        /// to now and the progress bar jumps from 0 to 100.
        /// </summary>
        private void setLinkBase()
        {
            //Вызов окна
            try
            {
                this.Cursor = Cursors.WaitCursor;
                int MainFormtabControlSelectedIndex = MainFormtabControl.SelectedIndex;
                BaseForm baseForm = new BaseForm(connection, MainFormtabControlSelectedIndex, this);
                baseForm.ShowDialog();
                this.Cursor = Cursors.Default;
                if (baseForm.wasNotCancelled)
                {

                    progressBar1.Value = 0;
                    this.Cursor = Cursors.WaitCursor;
                    dateTimePicker.Value = DateTime.Now;
                    progressBar1.Value = 100;
                    this.Cursor = Cursors.Default;
                }

            }
            catch (Exception ee) 
            { 
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); 
    }
        }

        /// <summary>
        /// Opens the settings (on the exchange tab when the dialogue asked for it) and applies what
        /// the dialog changed.
        /// </summary>
        public void parametersFunction()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The exchange tab (2) is opened only once per request, because the flag is
                // cleared before the dialog appears.
                int tab = openWWWLabel ? 2 : 0;
                openWWWLabel = false;
                ParametersForm parametersForm = new ParametersForm(connection, dateTimePicker.Value, autoJoint1, autoJoint2, tab, this);
                parametersForm.ShowDialog();
                this.Cursor = Cursors.Default;
                if (parametersForm.wasNotCancelled)
                {
                    // The auto-join settings are re-tested after every accepted dialog. Rows for
                    // objects (0) and operations (1) are then added when the dialog asked for it.
                    joinElements.testingAutoJoint(connection, this);
                    if (parametersForm.makeAutoJoin)
                    {
                        joinElements.autoAddRow(connection, this, 0);
                        joinElements.autoAddRow(connection, this, 1);
                    }
                    // The views are rebuilt after an auto-join, on the always-restart option, or
                    // on the restart-if-no-folders option that matches the current fact (0) or
                    // plan (1) status outside the file-view mode.
                    if (parametersForm.makeAutoJoin || parametersForm.restartAlways
                        || (parametersForm.restartIfNoneFoldersFact && StatusPlanOrFact == 0 && !regimViewFile)
                        || (parametersForm.restartIfNoneFoldersPlan && StatusPlanOrFact == 1 && !regimViewFile))
                    {
                        afterProperty();
                    }
                    // The web command timer is set up again after every accepted dialog, whether
                    // or not the views were rebuilt.
                    timerCommandWWW();
                }
            }
            catch (Exception ee)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the fields of things or actions (the current tab) and rebuilds the views after a change.
        /// </summary>
        public void propertyFunction()
        {
            try
            {
                // The dialog receives the current tab index, 0 for objects or 1 for operations,
                // and the user name. Only an accepted dialog triggers afterProperty.
                PropertyForm propertyForm = new PropertyForm(MainFormtabControl.SelectedIndex, userName);
                propertyForm.ShowDialog();
                if (propertyForm.wasNotCancelled)
                {
                    afterProperty();
                }
            }
            catch (Exception ee)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ParametresObjectsAndOperationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            propertyFunction();
        }

        void activateFileButton()
        {
            switchButtons.buttonsFile(this);
        }

        private void linkBaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setLinkBase();
        }

        private void pathFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            goToFolder();
        }

        private void goToFolder()
        {
            try
            {
                // The first selected file's index is used to look up its stored path in
                // getFiles.filePath2. With no selection this throws, and the catch shows the
                // error.
                Int32 numberSelectedRowIcons = listViewFiles.SelectedIndices[0];
                string pathFile = getFiles.filePath2[numberSelectedRowIcons];
                string outPathFolder = Path.GetDirectoryName(pathFile);

                // Starting a folder path opens it in the system file browser.
                Process.Start(outPathFolder);
            }
            catch (Exception ee) { 
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); } 
        }


        /// <summary>
        /// Opens the password base in the data directory and, when ParoleClass finds a password
        /// set, asks for it. Cancelling the dialog closes the main form. Accepting it, or having no
        /// password set, sets entrance. On an exception, entrance keeps its earlier value.
        /// </summary>
        private void readUserParole()
        {
            try
            {
                connectionParole.ConnectionString = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\" + 
                "DataBase\\tempComment.accdb" + ";Persist Security Info=True;Jet OLEDB:Database Password=" +
                "DATABASE_PASSWORD");
                connectionParole.Open();
                ParoleClass paroleClass = new ParoleClass();
                bool presenceParole = paroleClass.testingPresenceParole(connectionParole);
                if (presenceParole)
                {
                    ParoleForm paroleForm = new ParoleForm(0);
                    paroleForm.ShowDialog();
                    if (!paroleForm.wasNotCancelled)
                    {
                        Close();
                    }
                    else
                    {
                        //если авторизация не отменилась то пароль верный
                        entrance = true;
                    }

                }
                else
                {
                    entrance = true;
                }
            }
            catch (Exception ee) { 
    MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand); } 
        }


    }
}
