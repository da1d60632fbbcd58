/*
 * Keeps the accumulator of picked object rows, rebuilds the object and operation views after a
 * filter or folder switch, opens the composition dialog and moves the selection for the navigator
 * buttons. addAccumulator records the picked rows, clearAccumulator empties them, and
 * writeSelectedRowsInAccumulate or writeSelectedRowsFromAccumulator copy each picked Objects row
 * into tempInObject or tempOutObject, one row per configured column. Those two writers share the
 * fromAccumulator field: it holds the INSERT prefix, so it has to be set before either writer
 * builds its query. Several flags (startSwitchFolder, eventOnFile, the ...Function booleans) are
 * raised only around a call and lowered after it, so code that reads them can tell which path is
 * running. Most methods catch every exception, put the cursor back to default and show the
 * message; goLeft and goRight swallow it, and the two jump-to-end buttons only reset the cursor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PrivoRio
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Reloads the visible table after the filter changes. When checkTimeMain is 1 it queries
        /// directly, picking the table from typeTab. When checkTimeMain is 0 it rebuilds through
        /// makeTable or makeTable2, picking the table from the selected tab. Any other value of
        /// checkTimeMain does nothing.
        /// </summary>
        private void filter()
        {
            try
            {
                // Direct-query path. The criteria strings are appended right after "WHERE ID > 0",
                // so whatever they hold is read as a continuation of that condition.
                if (checkTimeMain == 1)
                {
                    if (typeTab == 0)
                    {
                        // A new DataTable is filled and set as the DataSource, replacing the
                        // grid's previous rows outright instead of merging into them.
                        OleDbCommand cmd = new OleDbCommand("SELECT Objects.* FROM Objects WHERE ID > 0" + criteriumMain, connection);
                        DataTable dt = new DataTable("Objects");
                        OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                        adapter.Fill(dt);
                        ObjectdataGridView.DataSource = dt;
                    }
                    else if (typeTab == 1)
                    {
                        // Same as the object branch, but uses criteriumMain2 and the Operations
                        // table, and feeds OperationdataGridView.
                        OleDbCommand cmd = new OleDbCommand("SELECT Operations.* FROM Operations WHERE ID > 0" + criteriumMain2, connection);
                        DataTable dt = new DataTable("Operations");
                        OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                        adapter.Fill(dt);
                        OperationdataGridView.DataSource = dt;
                    }
                }

                // Rebuild path. This branch is chosen by the selected tab rather than by typeTab,
                // so the two can disagree while the tab is changing.
                if (checkTimeMain == 0)
                {
                    if (MainFormtabControl.SelectedTab == tabObject)
                    {
                        makeTable();
                    }
                    else if (MainFormtabControl.SelectedTab == tabOperation)
                    {
                        makeTable2();
                    }
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box so a wait cursor set earlier in the
                // chain does not stay on screen. The same pattern is used in every catch block
                // that shows a message.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //работа с представлениями таблицы
        public void regimView()
        {
            try
            {
                // Maps fileCheckedOn onto regimViewFile: 0 gives false, 1 gives true, and any
                // other value leaves the previous setting in place. addAccumulator and
                // switchFolder read regimViewFile to choose between the table and the file-based
                // view on the object tab.
                if (fileCheckedOn == 0)
                {
                    regimViewFile = false;
                }
                else if (fileCheckedOn == 1)
                {
                    regimViewFile = true;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void regimView2()
        {
            try
            {
                // Operation-tab twin of regimView. fileCheckedOn2 0 or 1 sets regimViewFile2 to
                // false or true, other values change nothing, and switchFolder reads the result.
                if (fileCheckedOn2 == 0)
                {
                    regimViewFile2 = false;
                }
                else if (fileCheckedOn2 == 1)
                {
                    regimViewFile2 = true;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        

        private void dataGridViewTree_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void dataGridViewTree_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            
        }

        private void ObjectdataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }

        private void dataGridViewTree_VisibleChanged_1(object sender, EventArgs e)
        {
            try
            {
                // Runs only when the object tree grid has just become visible on the object tab.
                // The flag is true only while panelButtons runs from here, and the button panel is
                // not refreshed at all while MainFormtabControl_SelectedIndexChangedFunction is
                // true.
                if (MainFormtabControl.SelectedTab == tabObject && dataGridViewTree.Visible == true)
                {
                    dataGridViewTree_VisibleChanged_1Function = true;
                    if (MainFormtabControl_SelectedIndexChangedFunction == false)
                    {
                        switchButtons.panelButtons(connection, this);
                    }
                    dataGridViewTree_VisibleChanged_1Function = false;
                }

                // Both report designs are rebuilt on every visibility change of the tree grid,
                // whether it was shown or hidden and whichever tab is active.
                getReport.designReport(this);
                getReport.designReportPlan(this);
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void visibletoolStripButtonReport()
        {
        }

        /// <summary>
        /// These three menu handlers only forward to goQuarantine, startFilter and cancelFilter.
        /// </summary>
        private void QuarantineToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            goQuarantine();
        }

        private void filterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            startFilter();
        }

        private void cancelFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cancelFilter();
        }


        /// <summary>
        /// Adds the currently selected object rows to the accumulator and updates the counter
        /// label, the clear and forget controls, and the edit buttons. The progress bar is moved in
        /// steps from 0 to 100 as each stage finishes.
        /// </summary>
        private void addAccumulator()
        {
            try
            {
                progressBar1.Value = 0;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                bool NoSamples = false;
                // If any selected row has TypeObject 3, the whole add is refused and nothing is
                // stored. For example, with selected rows of types 1, 3 and 2, the loop stops at
                // the second row.
                for (int i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                {
                    int typeObjectSample = Convert.ToInt32(ObjectdataGridView.SelectedRows[i].Cells["TypeObject"].Value);
                    if (typeObjectSample == 3)
                    {
                        NoSamples = true;
                        break;
                    }
                }
                if (NoSamples)
                {
                    // The wait cursor set above is reset here because the early return skips the
                    // reset at the end.
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    MessageBox.Show(getCulture.getMessage(414), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // In the icon or tree display (table view unchecked and not in file mode),
                // selectionIconsToTable runs first. Whatever selection it carries into the table
                // is therefore in place before GetSelectedRowsIdsAccumulate collects the ids.
                if (MainFormtabControl.SelectedTab == tabObject && tableViewToolStripMenuItem.Checked == false && regimViewFile == false)
                {
                    selectionIconsToTable();
                    progressBar1.Value = 40;
                }

                GetSelectedRowsIdsAccumulate();
                progressBar1.Value = 50;

                // Shows the accumulator value after the add in parentheses; a value of 5 is shown
                // as "(5)".
                toolStripLabelSelect.Text = "(" + accumulator.ToString() + ")";
                toolStripButtonClear.Enabled = true;
                forgetToolStripMenuItem.Enabled = true;

                // Enables the accumulator-count button, then buttonsEdit updates the edit buttons
                // for the new accumulator contents.
                switchButtons.activateNumberAccumulatorButton(this);
                progressBar1.Value = 60;

                progressBar1.Value = 70;
                buttonsEdit();
                progressBar1.Value = 100;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Empties the accumulator completely. It clears both the id list and the row list, sets
        /// the counter to 0 and outNumberEmptyRow to 1, shows "(0)", and disables the clear and
        /// forget controls and the label. buttonsEdit runs last so the edit buttons see the empty
        /// state.
        /// </summary>
        public void clearAccumulator()//очистка накопителя
        {
            try
            {
                selectedIdsAccumulate.Clear();
                selectedRowsAccumulate.Clear();
                accumulator = 0;
                outNumberEmptyRow = 1;
                toolStripLabelSelect.Text = "(0)";
                toolStripButtonClear.Enabled = false;
                forgetToolStripMenuItem.Enabled = false;
                toolStripLabelSelect.Enabled = false;

                buttonsEdit();
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //запись выделенных строк в накопитель
        public void writeSelectedRowsInAccumulate(List<int> newObjects)
        {
            try
            {
                // Gets the NameColumnBase of every object column (ObjectOrOperation = 0), ordered
                // by NumberColumnTree. Only Objects columns whose names are in this list are
                // copied into tempInObject.
                List<string> ListaccumulatingColumns = getFromBase.getListString(connection, "Columns", " WHERE ObjectOrOperation = " + 0 +
                                                                                 " ORDER BY NumberColumnTree", "NameColumnBase");

                List<int> newObjects2 = new List<int>();
                // Chooses which ids to write. For typeCall 1, 3, 5 or 8 with no list passed in, it
                // builds a copy of selectedRowsAccumulate with duplicates removed, keeping the
                // order of first appearance: [7, 4, 7, 9] becomes [7, 4, 9]. In every other case a
                // passed-in list wins, and otherwise the accumulator list is used as is.
                if (typeCall == 1 || typeCall == 3 || typeCall == 5 || typeCall == 8)
                {
                    if (newObjects == null)
                    {
                        for (int i = 0; i < selectedRowsAccumulate.Count; i++)//очищаем строки, если выделены файлы из папки(с повторами, если в основной таблице есть дубли)
                        {
                            if (!newObjects2.Contains(selectedRowsAccumulate[i]))
                            {
                                newObjects2.Add(selectedRowsAccumulate[i]);
                            }
                        }
                    }
                    else if (newObjects != null)
                    {
                        newObjects2 = newObjects;
                    }
                }
                else if (newObjects != null)
                {
                    newObjects2 = newObjects;
                }
                else
                {
                    // Assigns the same list object without copying it. The loop below only reads
                    // it, so selectedRowsAccumulate is not changed.
                    newObjects2 = selectedRowsAccumulate;
                }

                // The prefix ends with "('" on purpose: the query below trims the trailing quote
                // and adds placeholders, so "... VALUES ('" becomes "... VALUES (?, ?, ?, ?, ?, ?,
                // ?, ?)". The field is shared and is overwritten here.
                fromAccumulator = "INSERT INTO tempInObject (NameObjectIn, ValueObjectIn, NumberObjectIn, indexObjectIn, Format," +
                                                                    " TypeObject, IDBase, TrueName) VALUES ('";

                // k counts the ids already written, so every column row of the first object gets
                // NumberObjectIn 1, the second object gets 2, and so on. For the list [7, 4, 9],
                // object 4's rows are numbered 2.
                int k = 0;
                foreach (int j in newObjects2)
                {
                    // One query runs per id, and only the first returned row (Rows[0]) is copied.
                    OleDbCommand cmd = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + j, connection);
                    DataTable dt = new DataTable("Objects");
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                    adapter.Fill(dt);

                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        string nameColumn = dt.Columns[i].ColumnName;
                        if (ListaccumulatingColumns.Contains(nameColumn))
                        {
                            // Looks up the display name and tree position for this column. If
                            // several Columns rows match, the values of the last one read are
                            // kept. If none match, the defaults stay: position 0 and an empty
                            // name.
                            OleDbCommand cmd2 = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = " + 0 + " AND NameColumnBase = ?", connection);
                            cmd2.Parameters.AddWithValue("@NameColumnBase", nameColumn);
                            OleDbDataReader rd2 = cmd2.ExecuteReader();
                            int NumberColumnTree = 0;
                            string NameColumn = "";
                            while (rd2.Read())
                            {
                                NumberColumnTree = Convert.ToInt32(rd2["NumberColumnTree"].ToString());
                                NameColumn = rd2["NameColumn"].ToString();
                            }
                            rd2.Close();

                            // Int32 and Double columns are labelled "Число". String columns and
                            // every other data type are labelled "Текст".
                            string format = "Текст";
                            if (dt.Columns[i].DataType.ToString() == "System.Int32" || dt.Columns[i].DataType.ToString() == "System.Double")
                            {
                                format = "Число";
                            }
                            else if (dt.Columns[i].DataType.ToString() == "System.String")
                            {
                                format = "Текст";
                            }
                            // Eight placeholders match the eight columns listed in the
                            // tempInObject prefix.
                            string query = fromAccumulator.TrimEnd('\'') + "?, ?, ?, ?, ?, ?, ?, ?)";

                            OleDbCommand cmd3 = new OleDbCommand(query, connection);
                            // OleDb placeholders are positional, so these AddWithValue calls must
                            // stay in the same order as the column list in the INSERT. The
                            // parameter names themselves are not used for matching.
                            cmd3.Parameters.AddWithValue("@NameObjectIn", NameColumn);
                            cmd3.Parameters.AddWithValue("@ValueObjectIn", dt.Rows[0][i].ToString().Trim());
                            cmd3.Parameters.AddWithValue("@NumberObjectIn", k + 1);
                            cmd3.Parameters.AddWithValue("@indexObjectIn", NumberColumnTree);
                            cmd3.Parameters.AddWithValue("@Format", format);
                            // TypeObject is read by position from the second column of the Objects
                            // row, not by name, so changing the table's column order changes what
                            // is stored here.
                            cmd3.Parameters.AddWithValue("@TypeObject", dt.Rows[0][1].ToString());
                            // IDBase keeps the Objects ID as text, which ties each copied column
                            // row back to its source row.
                            cmd3.Parameters.AddWithValue("@IDBase", dt.Rows[0]["ID"].ToString());
                            cmd3.Parameters.AddWithValue("@TrueName", nameColumn);
                            cmd3.ExecuteNonQuery();
                        }
                    }
                    k++;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }





        //запись выделенных строк в накопитель под буквой Х(для композиции)
        private void writeSelectedRowsOutAccumulate()
        {
            try
            {
                // Sets the shared prefix to the seven-column tempOutObject insert, which has no
                // IDBase. writeSelectedRowsFromAccumulator builds its query from this field, so
                // the order of these two steps matters.
                fromAccumulator = "INSERT INTO tempOutObject (NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format," +
                                                                   " TypeObject, TrueName) VALUES ('";
                writeSelectedRowsFromAccumulator();
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //запись выделенных строк в накопитель 
        private void writeSelectedRowsFromAccumulator()
        {
            try
            {
                // Same column list as the tempInObject writer: only object columns configured in
                // Columns are copied.
                List<string> ListaccumulatingColumns = getFromBase.getListString(connection, "Columns", " WHERE ObjectOrOperation = " + 0 + " ORDER BY NumberColumnTree", "NameColumnBase");

                // Walks selectedRowsAccumulate without removing duplicates, and numbers each
                // object by its position in the list. For [7, 4, 7], object 7 is written twice,
                // numbered 1 and 3.
                for (int j = 0; j < selectedRowsAccumulate.Count; j++)
                {
                    OleDbCommand cmd = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + selectedRowsAccumulate[j], connection);
                    DataTable dt = new DataTable("Objects");
                    OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                    adapter.Fill(dt);

                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        if (ListaccumulatingColumns.Contains(dt.Columns[k].ColumnName))
                        {
                            string columnBaseName = "";
                            columnBaseName = dt.Columns[k].ColumnName;
                            // The display name and tree number come from the last matching Columns
                            // row read, or stay as "" and 0 if nothing matches.
                            OleDbCommand cmd2 = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = " + 0 + " AND NameColumnBase = ?", connection);
                            cmd2.Parameters.AddWithValue("@NameColumnBase", columnBaseName);
                            OleDbDataReader rd2 = cmd2.ExecuteReader();
                            int columnTreeNumber = 0;
                            string NameColumn = "";
                            while (rd2.Read())
                            {
                                columnTreeNumber = Convert.ToInt32(rd2["NumberColumnTree"].ToString());
                                NameColumn = rd2["NameColumn"].ToString();
                            }
                            rd2.Close();
                            // The same rule as the tempInObject writer: Int32 or Double is
                            // "Число", anything else is "Текст".
                            string format = "Текст";
                            if (dt.Columns[k].DataType.ToString() == "System.Int32" || dt.Columns[k].DataType.ToString() == "System.Double")
                            {
                                format = "Число";
                            }
                            else if (dt.Columns[k].DataType.ToString() == "System.String")
                            {
                                format = "Текст";
                            }
                            // Seven placeholders, matching the seven columns in the tempOutObject
                            // prefix. The parameters below must keep that order.
                            string query = fromAccumulator.TrimEnd('\'') + "?, ?, ?, ?, ?, ?, ?)";

                            OleDbCommand cmd3 = new OleDbCommand(query, connection);
                            cmd3.Parameters.AddWithValue("@NameObjectOut", NameColumn);
                            cmd3.Parameters.AddWithValue("@ValueObjectOut", dt.Rows[0][k].ToString().Trim());
                            cmd3.Parameters.AddWithValue("@NumberObjectOut", j + 1);
                            cmd3.Parameters.AddWithValue("@indexObjectOut", columnTreeNumber);
                            cmd3.Parameters.AddWithValue("@Format", format);
                            // TypeObject is read by position from the third column here, whereas
                            // the tempInObject writer reads the second, so the two tables can get
                            // different source columns.
                            cmd3.Parameters.AddWithValue("@TypeObject", dt.Rows[0][2].ToString());
                            cmd3.Parameters.AddWithValue("@TrueName", dt.Columns[k].ColumnName);
                            cmd3.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The menu's forget item empties the accumulator, and its remember item adds the current
        /// selection.
        /// </summary>
        private void forgetToolStripMenuItem_Click(object sender, EventArgs e)
        {
                clearAccumulator();
        }

        private void rememberToolStripMenuItem_Click(object sender, EventArgs e)
        {
                addAccumulator();
        }

        //вкладка Состав        
        public void goComposition()
        {
            try
            {
                // Builds the composition data, shows it, then cleans up. It clears
                // getComposition's lists, counters and flags, empties the temp table, and writes
                // the selected rows and then the rows above and below them. It then shows
                // CompositionForm and empties the temp table again once the dialog closes.
                progressBar1.Value = 0;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                //очищаем массивы
                getComposition.scannedObjectPast1.Clear();//вышестоящие 1 строка с номером строки базы
                // The scanned lists and counters belong to getComposition and keep their contents
                // between runs, so they are reset here before new rows are written.
                getComposition.scannedObjectPast2.Clear();//вышестоящие 2 строка с номером строки базы
                getComposition.scannedObjectPast3.Clear();//вышестоящие 3 строка с номером строки базы
                getComposition.scannedObjectFuture1.Clear();//нижестоящие 1 строка с номером строки базы
                getComposition.scannedObjectFuture2.Clear();//нижестоящие 2 строка с номером строки базы

                getComposition.scannedNamePast1.Clear();//вышестоящие 1 строка с названием строки базы
                getComposition.scannedNamePast2.Clear();//вышестоящие 2 строка с названием строки базы
                getComposition.scannedNamePast3.Clear();//вышестоящие 3 строка с названием строки базы
                getComposition.scannedNameFuture1.Clear();//нижестоящие 1 строка с названием строки базы
                getComposition.scannedNameFuture2.Clear();//нижестоящие 2 строка с названием строки базы

                getComposition.countRowsPast1 = 0;//вышестоящие 1-я строка
                getComposition.countRowsPast2 = 0;//вышестоящие 2-я строка
                getComposition.countRowsPast3 = 0;//вышестоящие 3-я строка
                getComposition.countRowsFuture1 = 0;//нижестоящие 1-я строка
                getComposition.countRowsFuture2 = 0;//нижестоящие 2-я строка

                getComposition.onePast1 = 0;//является ли выделенная строка единственной вышестоящей в 1-м петле?
                getComposition.onePast2 = 0;//является ли выделенная строка единственной вышестоящей в 2-м петле?
                getComposition.onePast3 = 0;//является ли выделенная строка единственной вышестоящей в 3-м петле?
                getComposition.oneFuture1 = 0;//является ли выделенная строка единственной нижестоящей в 1-м петле?
                getComposition.oneFuture2 = 0;//является ли выделенная строка единственной нижестоящей во 2-м петле?

                //очищаем временную таблицу от прошлого запроса
                getComposition.deleteCompositionRows(connectionTempTable, this);
                // Rows are deleted before any are written, so rows left from an earlier run cannot
                // mix with this one.
                progressBar1.Value = 10;
                //записываем выделенные строки
                getComposition.writePresentRowsForComposition(connectionTempTable, this);
                progressBar1.Value = 50;
                //записываем верхней и нижестоящие строки
                getComposition.writePastAndFutureRowsForComposition(connection, this, connectionTempTable);

                // The flying panel is closed while the modal dialog is open and reopened after it.
                closeFlyingPanel();
                progressBar1.Value = 100;
                //выводим окно
                CompositionForm openFormChild = new CompositionForm(connectionTempTable, connection);
                // ShowDialog blocks until the composition window closes, so the cursor reset, the
                // panel reopen and the final temp-table cleanup all run after the user is done.
                openFormChild.ShowDialog();

                this.Cursor = System.Windows.Forms.Cursors.Default;
                openFlyingPanel();
                progressBar1.Value = 0;

                //очищаем временную таблицу
                getComposition.deleteCompositionRows(connectionTempTable, this);
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //делаем выборку из базы
        public void switchFolder()
        {
            try
            {
                // Rebuilds the current tab's view after a folder or selection switch. It sets
                // progress flags, resets the hierarchy state in table mode, rebuilds the table,
                // marks which view changed, refreshes the icon list or clears the selection,
                // updates the buttons and reports, and refreshes the file list.
                progressBar1.Value = 0;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // startSwitchFolder stays true until near the end. While it is true,
                // reWriteSelectedRowsTree and reWriteSelectedRowsTree2 do not rebuild the file
                // list.
                startSwitchFolder = true;

                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    // The per-tab report flag is raised here and lowered again near the end of the
                    // method.
                    fillReportGo = true;
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    fillReport2Go = true;
                }

                // eventOnFile is true only while the view is being rebuilt and is cleared again
                // before the buttons are refreshed.
                eventOnFile = true;
                // Outside file mode, the hierarchy navigation state is reset: the filter strings
                // and level names are nulled and the level goes back to 0 before the table is
                // rebuilt. In file mode that state is kept.
                if (MainFormtabControl.SelectedTab == tabObject && regimViewFile == false)
                {
                    stringFilterPlus = null;
                    nameLevelForFilter = null;
                    nameLevel = null;
                    currentRowFilter = null;
                    level = 0;

                    makeTable();
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && regimViewFile2 == false)
                {
                    stringFilterPlus2 = null;
                    nameLevelForFilter2 = null;
                    nameLevel2 = null;
                    currentRowFilter2 = null;
                    level2 = 0;

                    makeTable2();
                }

                progressBar1.Value = 40;

                statusQuo();

                progressBar1.Value = 50;

                // Records which object view now holds new data. The tree container is checked
                // before the object grid, so if both are visible only dataTreeChanged is set. On
                // the operation tab only the tree container is tracked.
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    if (splitContainer1.Visible == true)
                    {
                        dataTreeChanged = true;
                    }
                    else if (ObjectdataGridView.Visible == true)
                    {
                        dataObjectChanged = true;
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (splitContainer2.Visible == true)
                    {
                        dataTree2Changed = true;
                    }
                }

                progressBar1.Value = 60;

                //ищем только выбранные объекты по иерархии
                if (tableViewToolStripMenuItem.Checked == false)
                {
                    // In the hierarchical display, the object tab uses makeListView while in file
                    // mode and not yet on the last level, and makeListViewObject otherwise. With
                    // levelTree 3, level 1 passes 1 < 2 and gives makeListView; level 2 gives
                    // makeListViewObject.
                    if (MainFormtabControl.SelectedTab == tabObject)
                    {
                        //если мы сейчас на последнем уровне иерархии, то ищем по представлению объектов, иначе по представлению набора и по файлам с сервера
                        if (regimViewFile == true && level < levelTree - 1)
                        {
                            makeListView();
                        }
                        else if ((regimViewFile == true && level >= levelTree - 1) || regimViewFile == false)
                        {
                            makeListViewObject();
                        }
                    }
                    else if (MainFormtabControl.SelectedTab == tabOperation)
                    {
                        makeListView2();
                    }
                    // The icons are redrawn after whichever list builder ran. In table view the
                    // selection is cleared instead, so no rows are left selected after the switch.
                    remadeTableIcons();
                }
                else if (tableViewToolStripMenuItem.Checked == true)
                {
                    clearSelection();
                }

                progressBar1.Value = 90;

                eventOnFile = false;
                toDayYes = false;

                // switchFolderFunction is true only for this panelButtons call, which marks the
                // button refresh as coming from a folder switch.
                switchFolderFunction = true;
                switchButtons.panelButtons(connection, this);
                switchFolderFunction = false;

                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    fillReportGo = false;
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    fillReport2Go = false;

                    // On the operation tab the report layout is also redesigned from
                    // OperationdataGridView.
                    getReport.designReportObject(OperationdataGridView, this);
                }

                // The file list is not rebuilt while a file add or delete is in progress.
                if (getFiles.addFileBool == false && getFiles.deleteFileBool == false)
                {
                    getFiles.makeListViewFiles(connection, this);
                }

                startSwitchFolder = false;

                progressBar1.Value = 100;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //очистка выделения (выделяются ряды, соответствующие запросу) (задача: когда происходит выборка, никакие объекты не должны быть выделены)
        public void clearSelection()
        {
            try
            {
                // Clears the selection in the first visible view of the selected tab, checked in
                // this order: grid, tree grid, icon container. If more than one is visible, only
                // the first one found is cleared.
                if (MainFormtabControl.SelectedTab == tabObject && ObjectdataGridView.Visible == true)
                {
                    ObjectdataGridView.ClearSelection();
                }
                else if (MainFormtabControl.SelectedTab == tabObject && dataGridViewTree.Visible == true)
                {
                    dataGridViewTree.ClearSelection();
                }
                else if (MainFormtabControl.SelectedTab == tabObject && splitContainer1.Visible == true)
                {
                    listViewIcons.SelectedItems.Clear();
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && OperationdataGridView.Visible == true)
                {
                    OperationdataGridView.ClearSelection();
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && dataGridViewTree2.Visible == true)
                {
                    dataGridViewTree2.ClearSelection();
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && splitContainer2.Visible == true)
                {
                    listViewIcons2.SelectedItems.Clear();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void toolStripButtonFolder_Click(object sender, EventArgs e)
        {
            
        }

        public void clickFile()
        {
            try
            {
                // Before switching with the folder item unchecked, a table of more than 2000 rows
                // asks for confirmation. With 2500 rows, answering No puts the item back to
                // Checked and skips the switch. With 1500 rows the switch runs without asking.
                if (folderToolStripMenuItem.CheckState == CheckState.Unchecked && rowsCountObject > 2000)
                {
                    if (MessageBox.Show(getCulture.getMessage(92), getCulture.getMessage(1), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        folderToolStripMenuItem.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        switchFolder();
                    }
                }
                else
                {
                    switchFolder();
                }

                // Clearing ActiveControl takes the keyboard focus away from whichever control had
                // it after the switch.
                this.ActiveControl = null;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void checkFile()
        {
            try
            {
                // Toggles the folder item. Unchecked becomes Checked, and any other state,
                // including Indeterminate, becomes Unchecked.
                if (folderToolStripMenuItem.CheckState == CheckState.Unchecked)
                {
                    folderToolStripMenuItem.CheckState = CheckState.Checked;
                }
                else
                {
                    folderToolStripMenuItem.CheckState = CheckState.Unchecked;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //обработка выделения строк объекта
        private void reWriteSelectedRowsTree()   //правильная работа внутренних панелей инструментов в объекте
        {
            try
            {
                // When reWriteRows is false the handler does nothing, so code that changes many
                // rows can turn off the per-selection refresh.
                if (reWriteRows == false)
                {
                    return;
                }

                progressBar1.Value = 0;
                if (MainFormtabControl.SelectedTab == tabObject && dataGridViewTree.Visible == true)
                {
                    // The flag is true only during this panelButtons call, so the button logic
                    // sees the refresh as coming from a tree selection change.
                    dataGridViewTree_SelectionChangedFunction = true;
                    switchButtons.panelButtons(connection, this);
                    dataGridViewTree_SelectionChangedFunction = false;
                }

                // The file list is refreshed for the new selection unless a file add or delete, or
                // a folder switch, is in progress.
                if (getFiles.addFileBool == false && getFiles.deleteFileBool == false && startSwitchFolder == false)
                {
                    getFiles.makeListViewFiles(connection, this);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every selection change in the object tree grid, including changes made in code.
        /// </summary>
        private void dataGridViewTree_SelectionChanged(object sender, EventArgs e)
        {
            reWriteSelectedRowsTree();
        }

        private void reWriteSelectedRowsTree2()   //правильная работа внутренних панелей инструментов в операции
        {
            try
            {
                // Operation-tab twin of reWriteSelectedRowsTree: it also obeys reWriteRows and
                // uses its own flag, but does not reset the progress bar.
                if (reWriteRows == false)
                {
                    return;
                }

                if (MainFormtabControl.SelectedTab == tabOperation && dataGridViewTree2.Visible == true)
                {
                    dataGridViewTree2_SelectionChangedFunction = true;
                    switchButtons.panelButtons(connection, this);
                    dataGridViewTree2_SelectionChangedFunction = false;
                }

                if (getFiles.addFileBool == false && getFiles.deleteFileBool == false && startSwitchFolder == false)
                {
                    getFiles.makeListViewFiles(connection, this);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewTree2_SelectionChanged(object sender, EventArgs e)
        {
            reWriteSelectedRowsTree2();
        }

        /// <summary>
        /// Moves to the first item of the visible view. The grids get a Ctrl+Home keystroke, the
        /// tree grids have row 0 selected and made current directly, and the icon lists have item 0
        /// focused and selected and then also get Ctrl+Home. The buttons are refreshed afterwards.
        /// </summary>
        private void navigatorToolStripButtonToBegin_Click(object sender, EventArgs e)  //к началу
        {
            try
            {
                progressBar1.Value = 0;
                clearSelection();

                if (MainFormtabControl.SelectedTab == tabObject && ObjectdataGridView.Visible == true)
                {
                    // SendKeys.Send only queues the keystroke. Select() still runs before the
                    // message loop handles it, so Ctrl+Home reaches the grid.
                    SendKeys.Send("^{HOME}");
                    ObjectdataGridView.Select();
                }
                else if (MainFormtabControl.SelectedTab == tabObject && dataGridViewTree.Visible == true)
                {
                    // Setting CurrentCell as well as Selected moves the grid's current row, not
                    // just its highlight, to the first row.
                    dataGridViewTree.Rows[0].Selected = true;
                    dataGridViewTree.CurrentCell = dataGridViewTree.Rows[0].Cells[0];
                }
                else if (MainFormtabControl.SelectedTab == tabObject && splitContainer1.Visible == true)
                {
                    listViewIcons.Select();
                    listViewIcons.FocusedItem = listViewIcons.Items[0];
                    listViewIcons.Items[0].Selected = true;

                    SendKeys.Send("^{HOME}");
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && OperationdataGridView.Visible == true)
                {
                    SendKeys.Send("^{HOME}");
                    OperationdataGridView.Select();
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && dataGridViewTree2.Visible == true)
                {
                    dataGridViewTree2.Rows[0].Selected = true;
                    dataGridViewTree2.CurrentCell = dataGridViewTree2.Rows[0].Cells[0];
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && splitContainer2.Visible == true)
                {
                    listViewIcons2.Select();
                    listViewIcons2.FocusedItem = listViewIcons2.Items[0];
                    listViewIcons2.Items[0].Selected = true;

                    SendKeys.Send("^{HOME}");
                }
                switchButtons.panelButtons(connection, this);
            }
            catch (Exception ex)
            {
                // Any failure here only resets the cursor; no message is shown.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void navigatorToolStripButtonBack_Click(object sender, EventArgs e)     //назад
        {
            // The back and forward buttons call goLeft and goRight, which move one step in the
            // visible view.
            goLeft();
        }

        private void goLeft()
        {
            try
            {
                progressBar1.Value = 0;
                // Clears the selection and then moves one step up. The grids receive an Up
                // keystroke after getting focus, while the icon lists move the focus and selection
                // from the focused item to the one before it.
                clearSelection();

                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    if (ObjectdataGridView.Visible == true)
                    {
                        ObjectdataGridView.Select();
                        SendKeys.Send("{UP}");
                    }
                    else if (dataGridViewTree.Visible == true)
                    {
                        dataGridViewTree.Select();
                        SendKeys.Send("{UP}");

                    }
                    else if (listViewIcons.Visible == true)
                    {
                        listViewIcons.Select();
                        // With the focused item at index 4, item 3 becomes focused and selected.
                        // At index 0 the index -1 is out of range, the exception is swallowed by
                        // the empty catch, and nothing moves.
                        int index = listViewIcons.FocusedItem.Index;

                        listViewIcons.FocusedItem = listViewIcons.Items[index - 1];
                        listViewIcons.Items[index - 1].Selected = true;
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (OperationdataGridView.Visible == true)
                    {
                        OperationdataGridView.Select();
                        SendKeys.Send("{UP}");
                    }
                    else if (dataGridViewTree2.Visible == true)
                    {
                        dataGridViewTree2.Select();
                        SendKeys.Send("{UP}");
                    }
                    else if (listViewIcons2.Visible == true)
                    {
                        listViewIcons2.Select();
                        int index = listViewIcons2.FocusedItem.Index;

                        listViewIcons2.FocusedItem = listViewIcons2.Items[index - 1];
                        listViewIcons2.Items[index - 1].Selected = true;
                    }
                }
                // The buttons are refreshed after the move, but only if no step above threw.
                switchButtons.panelButtons(connection, this);
            }
            catch (Exception ex)
            {
            }
        }

        private void navigatorToolStripButtonForward_Click(object sender, EventArgs e)      //вперед
        {
            goRight();
        }

        private void goRight()      
        {
            try
            {
                // Moves one step down. Unlike goLeft there is no clearSelection call here; the
                // icon lists clear only their own selection before moving.
                progressBar1.Value = 0;

                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    if (ObjectdataGridView.Visible == true)
                    {
                        ObjectdataGridView.Select();
                        SendKeys.Send("{DOWN}");
                    }
                    else if (dataGridViewTree.Visible == true)
                    {
                        dataGridViewTree.Select();
                        SendKeys.Send("{DOWN}");

                    }
                    else if (listViewIcons.Visible == true)
                    {
                        listViewIcons.SelectedItems.Clear();
                        listViewIcons.Select();
                        // With the focused item at index 4, item 5 becomes focused and selected.
                        // On the last item the next index is out of range, the empty catch
                        // swallows the exception, and the selection stays cleared.
                        int index = listViewIcons.FocusedItem.Index;

                        listViewIcons.FocusedItem = listViewIcons.Items[index + 1];
                        listViewIcons.Items[index + 1].Selected = true;
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (OperationdataGridView.Visible == true)
                    {
                        OperationdataGridView.Select();
                        SendKeys.Send("{DOWN}");
                    }
                    else if (dataGridViewTree2.Visible == true)
                    {
                        dataGridViewTree2.Select();
                        SendKeys.Send("{DOWN}");
                    }
                    else if (listViewIcons2.Visible == true)
                    {
                        listViewIcons2.SelectedItems.Clear();
                        listViewIcons2.Select();
                        int index = listViewIcons2.FocusedItem.Index;

                        listViewIcons2.FocusedItem = listViewIcons2.Items[index + 1];
                        listViewIcons2.Items[index + 1].Selected = true;
                    }
                }
                switchButtons.panelButtons(connection, this);
            }
            catch (Exception ex)
            {
            }
        }

        private void navigatorToolStripButtonToEnd_Click(object sender, EventArgs e)    //к концу
        {
            try
            {
                progressBar1.Value = 0;
                // Moves to the last item of the visible view, mirroring the jump-to-start handler,
                // with Ctrl+End keystrokes for the grids and the icon lists.
                clearSelection();

                if (MainFormtabControl.SelectedTab == tabObject && ObjectdataGridView.Visible == true)
                {
                    SendKeys.Send("^{END}");
                    ObjectdataGridView.Select();                    
                }
                else if (MainFormtabControl.SelectedTab == tabObject && dataGridViewTree.Visible == true)
                {
                    // With 10 rows, end is 9, so the last row is selected and made current.
                    int end = dataGridViewTree.Rows.Count - 1;
                    dataGridViewTree.Rows[end].Selected = true;
                    dataGridViewTree.CurrentCell = dataGridViewTree.Rows[end].Cells[0];
                }
                else if (MainFormtabControl.SelectedTab == tabObject && splitContainer1.Visible == true)
                {
                    listViewIcons.Select();
                    // Items.Count minus one is the last index: with 12 icons, item 11 is focused
                    // and selected before the Ctrl+End keystroke scrolls to it.
                    int item = listViewIcons.Items.Count;
                    listViewIcons.FocusedItem = listViewIcons.Items[item - 1];
                    listViewIcons.Items[item - 1].Selected = true;

                    SendKeys.Send("^{END}");
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && OperationdataGridView.Visible == true)
                {
                    SendKeys.Send("^{END}");
                    OperationdataGridView.Select();
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && dataGridViewTree2.Visible == true)
                {
                    int end = dataGridViewTree2.Rows.Count - 1;
                    dataGridViewTree2.Rows[end].Selected = true;
                    dataGridViewTree2.CurrentCell = dataGridViewTree2.Rows[end].Cells[0];
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && splitContainer2.Visible == true)
                {
                    listViewIcons2.Select();
                    int item = listViewIcons2.Items.Count;
                    listViewIcons2.FocusedItem = listViewIcons2.Items[item - 1];
                    listViewIcons2.Items[item - 1].Selected = true;

                    SendKeys.Send("^{END}");
                }
                switchButtons.panelButtons(connection, this);
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void toolStripPastNavigator_SizeChanged(object sender, EventArgs e)
        {
        }
    }
}
