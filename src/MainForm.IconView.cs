/*
 * Keeps the icon (ListView) views of the object and operation tabs in step with the table grids,
 * and switches each tab between icon view and table view. A view switch runs through
 * changeIconsRegim: it records the current and selected rows, stores the choice in the Parameter
 * table, sets the menu checks and control visibility, rebuilds the icons and side grids, and then
 * restores the selection. Selection changes in listViewIcons and listViewIcons2 are copied onto
 * the matching grid rows. makeDataGridViewIcons2 fills the operation side grid with one item's
 * values or with per-column sums for several items. Shared form fields such as crossTab2,
 * crossingOperation, forOperation, eventUpLevel, regimViewFile and the level/levelTree counters
 * decide which branch runs. Many methods catch exceptions, reset the cursor and show the message
 * in a box, while a few swallow errors with no message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using HtmlAgilityPack;

namespace PrivoRio
{
    public partial class MainForm : Form
    {
        #region
        /// <summary>
        /// Fills dataGridViewIcons2 with name/value pairs for the operation icons, using
        /// dataGridViewTree2 as the source. With one icon selected, it rebuilds the grid from that
        /// item's tree row. With several icons selected, it keeps the existing rows and overwrites
        /// each value with a column sum. With no usable selection, it writes a template of header
        /// names with empty values. Any exception ends the method with no message, and the grid
        /// stays as far as it got.
        /// </summary>
        public void makeDataGridViewIcons2()
        {
            try
            {
                // All four counts must be non-zero. If the list, the icon selection or the side
                // grid's own row selection is empty, the else branch writes the empty template
                // instead.
                if ((listViewIcons2.SelectedItems.Count != 0) && (listViewIcons2.Items.Count != 0) &&
                    (dataGridViewIcons2.SelectedRows.Count != 0) && (dataGridViewIcons2.Rows.Count != 0))
                {
                    // Single selection: the grid is cleared and rebuilt from scratch, so rows from
                    // an earlier multi-selection do not survive.
                    if (listViewIcons2.SelectedItems.Count == 1)
                    {
                        dataGridViewIcons2.Rows.Clear();

                        // With exactly one item selected, the last selected item is that item.
                        string s = listViewIcons2.SelectedItems[listViewIcons2.SelectedItems.Count - 1].Text;

                        // Every tree row whose ColumnTree2 text equals the item text adds its rows
                        // to the grid. Two tree rows with the same name would therefore add two
                        // sets of rows.
                        for (int i = 0; i < dataGridViewTree2.Rows.Count; i++)
                        {
                            if (dataGridViewTree2.Rows[i].Cells["ColumnTree2"].Value.ToString() == s)
                            {
                                for (int j = 0; j < dataGridViewTree2.Columns.Count; j++)
                                {
                                    // Column 1 and hidden columns are skipped, so the side grid
                                    // lists only the visible fields, labelled by their header
                                    // text.
                                    if (j != 1 && dataGridViewTree2.Columns[j].Visible)
                                    {
                                        // A null cell is shown as 0 rather than left empty. A
                                        // multi-selection later looks these rows up by label, so
                                        // the row must exist either way.
                                        if (dataGridViewTree2.Rows[i].Cells[j].Value != null)
                                        {
                                            // Column 0 keeps its text. Every other column is
                                            // converted to double. For example, a row with column
                                            // 0 "Pump" and a visible column 2 of "3.5" gives
                                            // ("Header0", "Pump") and ("Header2", 3.5).
                                            if (j == 0)
                                            {
                                                dataGridViewIcons2.Rows.Add(dataGridViewTree2.Columns[j].HeaderText,
                                                    dataGridViewTree2.Rows[i].Cells[j].Value.ToString());
                                            }
                                            else
                                            {
                                                dataGridViewIcons2.Rows.Add(dataGridViewTree2.Columns[j].HeaderText,
                                                    Convert.ToDouble(dataGridViewTree2.Rows[i].Cells[j].Value));
                                            }
                                        }
                                        else
                                        {
                                            dataGridViewIcons2.Rows.Add(dataGridViewTree2.Columns[j].HeaderText, 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Multi-selection: the names of all selected items are collected so tree
                        // rows can be matched by their ColumnTree2 text.
                        List<string> stringList = new List<string>();
                        var selectedItemsListView = listViewIcons2.SelectedItems;
                        for (int o = 0; o < selectedItemsListView.Count; o++)
                        {
                            stringList.Add(selectedItemsListView[o].Text);
                        }

                        // Row 0 holds the name field. Names cannot be summed, so its value is
                        // masked with asterisks whenever the grid has more than one row.
                        if (dataGridViewIcons2.Rows.Count > 1)
                        {
                            dataGridViewIcons2.Rows[0].Cells[1].Value = "*************";
                        }
                        // The existing rows are reused and their labels drive the lookup. The grid
                        // must therefore already contain rows from an earlier single-selection or
                        // template pass.
                        for (int i = 0; i < dataGridViewIcons2.Rows.Count; i++)
                        {
                            if (i > 0)
                            {
                                List<double> doubleList = new List<double>();
                                // Cell 0 holds a column header text written by the
                                // single-selection or template branch. It is matched back to a
                                // visible tree column by that text.
                                string text = dataGridViewIcons2.Rows[i].Cells[0].Value.ToString();
                                int colIndex = -1;
                                for (int j = 0; j < dataGridViewTree2.Columns.Count; j++)
                                {
                                    if (dataGridViewTree2.Columns[j].Visible &&
                                        dataGridViewTree2.Columns[j].HeaderText == text)
                                    {
                                        // Index of the first visible column with this header. If
                                        // no column matches, colIndex stays -1 and the sum below
                                        // is 0.
                                        colIndex = dataGridViewTree2.Columns[j].Index;
                                        break;
                                    }
                                }

                                // Adds the value of every tree row that belongs to a selected item
                                // and has a non-null cell. For example, selected items "A" and "B"
                                // with values 2 and 3 in that column give a sum of 5.
                                for (int j = 0; j < dataGridViewTree2.Rows.Count; j++)
                                {
                                    if (stringList.Contains(dataGridViewTree2.Rows[j].Cells["ColumnTree2"].Value.ToString()) &&
                                        colIndex != -1 && dataGridViewTree2.Rows[j].Cells[colIndex].Value != null)
                                    {
                                        doubleList.Add(Convert.ToDouble(
                                            dataGridViewTree2.Rows[j].Cells[colIndex].Value.ToString()));
                                    }
                                }

                                // Sum of an empty list is 0, so a field with no values among the
                                // selected items shows 0.
                                double sum = doubleList.Sum();
                                dataGridViewIcons2.Rows[i].Cells[1].Value = sum;
                            }
                        }
                    }
                }
                else
                {
                    // Template: one row per visible column except column 1, with the header as
                    // label and null values. The multi-selection branch relies on these labels.
                    dataGridViewIcons2.Rows.Clear();
                    for (int j = 0; j < dataGridViewTree2.Columns.Count; j++)
                    {
                        if (j != 1 && dataGridViewTree2.Columns[j].Visible)
                        {
                            dataGridViewIcons2.Rows.Add(dataGridViewTree2.Columns[j].HeaderText, null, null);
                        }
                    }
                }

                // Colours the side grid rows using the named columns of the tree grid and the side
                // grid.
                colorRowsIcons("IndexDisplay2", "ColumnName2", dataGridViewTree2, dataGridViewIcons2, "TrueName2");


                // Sorting by IndexDisplay2 happens only for zero or one selected item, so a
                // multi-selection keeps the row order it already has.
                if (listViewIcons2.SelectedItems.Count < 2)
                {
                    dataGridViewIcons2.Sort(dataGridViewIcons2.Columns["IndexDisplay2"], ListSortDirection.Ascending);
                }

                // Restores the side grid row that was selected before the rebuild. indexCur2 is
                // saved in listViewIcons2_ItemSelectionChanged_1 before this method runs.
                selectionSavePosition2(indexCur2);

                redColorForCells();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Menu "level down": acts on the current tab, and only when exactly one icon is selected
        /// there. Any other selection count does nothing.
        /// </summary>
        private void наУровеньВнизToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    if (listViewIcons.SelectedItems.Count == 1)
                    {
                        goToLevel();
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (listViewIcons2.SelectedItems.Count == 1)
                        goToLevel2();
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Menu "level up": the same tab and single-selection rules as the level-down handler,
        /// calling backToLevel or backToLevel2.
        /// </summary>
        private void levelUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    if (listViewIcons.SelectedItems.Count == 1)
                    {
                        backToLevel();
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (listViewIcons2.SelectedItems.Count == 1)
                        backToLevel2();
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Stores the view mode of the current tab in the Parameter table: 1 for icon view (table
        /// menu unchecked) and 0 for table view. The row is ComboIcons for the object tab and
        /// ComboIcons2 for the operation tab. Any other tab writes nothing. The pattern has no
        /// wildcard, so LIKE matches only the exact parameter name.
        /// </summary>
        private void saveComboIcons()
        {
            try
            {
                if (!tableViewToolStripMenuItem.Checked)
                {
                    if (MainFormtabControl.SelectedTab == tabObject)
                    {
                        OleDbCommand sql = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"ComboIcons\"",
                            connection);
                        sql.ExecuteNonQuery();
                    }
                    else if (MainFormtabControl.SelectedTab == tabOperation)
                    {
                        OleDbCommand sql = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"ComboIcons2\"",
                            connection);
                        sql.ExecuteNonQuery();
                    }
                }
                else if (tableViewToolStripMenuItem.Checked)
                {
                    if (MainFormtabControl.SelectedTab == tabObject)
                    {
                        OleDbCommand sql = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"ComboIcons\"",
                            connection);
                        sql.ExecuteNonQuery();
                    }
                    else if (MainFormtabControl.SelectedTab == tabOperation)
                    {
                        OleDbCommand sql = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"ComboIcons2\"",
                            connection);
                        sql.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Rebuilds the icon list of the current tab in icon view only; it does nothing while
        /// firstStart is set. Level counts are refreshed first because the branch choice compares
        /// level with levelTree - 1.
        /// </summary>
        public void restructureIcons()
        {
            try
            {
                if (!firstStart)
                {
                    getLevelTree();
                    getLevelTree2();
                    // Object tab, file mode above the last level (or toDayYes): builds the level
                    // icons with makeListView. Example: with levelTree 4, levels 0 to 2 take this
                    // branch.
                    if (MainFormtabControl.SelectedTab == tabObject && !tableViewToolStripMenuItem.Checked &&
                        ((regimViewFile && level < levelTree - 1) || toDayYes))
                    {
                        splitContainer1.Visible = true;
                        makeListView();
                    }
                    else if (MainFormtabControl.SelectedTab == tabObject && !tableViewToolStripMenuItem.Checked
                        && ((regimViewFile && level >= levelTree - 1) || !regimViewFile))
                    {
                        splitContainer1.Visible = true;
                        makeListViewObject();
                    }
                    else if (MainFormtabControl.SelectedTab == tabOperation && !tableViewToolStripMenuItem.Checked)
                    {
                        // The operation tab rebuilds icons only in file mode above its last level,
                        // or when toDayYes is set. Otherwise it leaves the icons as they are.
                        if ((regimViewFile2 && level2 < levelTree2 - 1) || toDayYes)
                        {
                            splitContainer2.Visible = true;
                            makeListView2();
                        }
                    }
                }
                // toDayYes is a one-shot flag. It is cleared after every call, including when
                // firstStart skips the rebuild.
                toDayYes = false;
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void toolStripComboBoxIcons_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches the current tab between icon and table view after the menu check has changed.
        /// The steps run in a fixed order: capture the current row and selection, store the mode,
        /// set the menu and controls, rebuild the icons and side grid, then restore the selection
        /// and button panel. progressBar1 is advanced only when startPlanFact is set.
        /// </summary>
        public void changeIconsRegim()
        {
            try
            {
                if (startPlanFact)
                {
                    progressBar1.Value = 0;
                }

                this.Cursor = Cursors.WaitCursor;

                // crossingOperation stays true for the whole switch and is cleared only after the
                // selection has been restored.
                crossingOperation = true;

                // index is the current row of whichever table grid is visible, the flat grid
                // before the tree grid. It stays 0 when neither grid is visible or neither has a
                // current row.
                int index = 0;
                List<int> rows = new List<int>();
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    if (ObjectdataGridView.Visible && ObjectdataGridView.CurrentRow != null)
                    {
                        index = ObjectdataGridView.CurrentRow.Index;
                    }
                    else if (dataGridViewTree.Visible && dataGridViewTree.CurrentRow != null)
                    {
                        index = dataGridViewTree.CurrentRow.Index;
                    }

                    if (startPlanFact)
                    {
                        progressBar1.Value = 5;
                    }

                    // Collects grid row indices of the selected rows of the flat object grid.
                    // selectIcons later selects icons at the same positions.
                    if (ObjectdataGridView.Visible)
                    {
                        for (int i = 0; i < ObjectdataGridView.Rows.Count; i++)
                        {
                            if (ObjectdataGridView.Rows[i].Selected)
                            {
                                rows.Add(ObjectdataGridView.Rows[i].Index);
                            }
                        }
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (OperationdataGridView.Visible && OperationdataGridView.CurrentRow != null)
                    {
                        index = OperationdataGridView.CurrentRow.Index;
                    }
                    else if (dataGridViewTree2.Visible && dataGridViewTree2.CurrentRow != null)
                    {
                        index = dataGridViewTree2.CurrentRow.Index;
                    }

                    if (startPlanFact)
                    {
                        progressBar1.Value = 5;
                    }

                    if (OperationdataGridView.Visible)
                    {
                        for (int i = 0; i < OperationdataGridView.Rows.Count; i++)
                        {
                            if (OperationdataGridView.Rows[i].Selected)
                            {
                                rows.Add(OperationdataGridView.Rows[i].Index);
                            }
                        }
                    }
                }

                if (startPlanFact)
                {
                    progressBar1.Value = 7;
                }

                // The mode is stored before the controls change. saveComboIcons reads the same
                // menu check that the next calls act on.
                saveComboIcons();

                if (startPlanFact)
                {
                    progressBar1.Value = 50;
                }

                // Sets the menu checks and context menu, then iconsOrTableChangeRegim shows or
                // hides the grids and list.
                buttonsIconsOrTable();

                if (startPlanFact)
                {
                    progressBar1.Value = 90;
                }

                iconsOrTableChangeRegim();

                if (startPlanFact)
                {
                    progressBar1.Value = 95;
                }


                // forOperation is true only while the icons and side grid are rebuilt, and is
                // lowered right after.
                forOperation = true;

                restructureIcons();

                // The side grid is rebuilt only when writeWidthColumns is set and this is not the
                // first start.
                if (writeWidthColumns && !firstStart)
                {
                    remadeTableIcons();
                }

                forOperation = false;

                redColorForCells();
                // Must run after the rebuild, because it selects items in the newly built list. It
                // also clears the rows list it receives.
                selectIcons(index, rows);

                crossingOperation = false;

                switchButtons.panelButtons(connection, this);


                // In this method the cursor is reset to Default only when startPlanFact is set;
                // the catch block resets it in every case.
                if (startPlanFact)
                {
                    progressBar1.Value = 100;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Restores icon selection after a view switch, and runs only while crossTab2 is set. For
        /// flat object icons, each item whose position appears in selectedRowsIndex is selected,
        /// which assumes icon order matches grid row order. In file mode above the last level, the
        /// single item at indexRow is selected and focused instead. Errors are swallowed with no
        /// message.
        /// </summary>
        private void selectIcons(int indexRow, List<int> selectedRowsIndex)
        {
            try
            {
                if (!crossTab2)
                    return;
                if ((MainFormtabControl.SelectedTab == tabObject && !tableViewToolStripMenuItem.Checked && !regimViewFile)
                    || (MainFormtabControl.SelectedTab == tabObject && !tableViewToolStripMenuItem.Checked && regimViewFile && level >= levelTree - 1))
                {
                    listViewIcons.SelectedItems.Clear();
                    for (int i = 0; i < listViewIcons.Items.Count; i++)
                    {
                        if (selectedRowsIndex.IndexOf(i) != -1)
                        {
                            listViewIcons.Items[i].Selected = true;
                        }
                    }
                    // Empties the caller's list; changeIconsRegim's rows list is empty after this
                    // call.
                    selectedRowsIndex.Clear();
                }
                else if (MainFormtabControl.SelectedTab != tabObject || !tableViewToolStripMenuItem.Checked || regimViewFile)
                {
                    if (MainFormtabControl.SelectedTab == tabObject && !tableViewToolStripMenuItem.Checked && regimViewFile && level < levelTree - 1)
                    {
                        listViewIcons.SelectedItems.Clear();
                        if (listViewIcons.Items.Count != 0)
                        {
                            listViewIcons.Select();
                            // The index must be below Count - 1. With 4 items, indices 0 to 2 are
                            // restored and index 3 is not.
                            if (indexRow < listViewIcons.Items.Count - 1)
                            {
                                if (listViewIcons.Items[indexRow] != null)
                                {
                                    listViewIcons.Items[indexRow].Selected = true;
                                    listViewIcons.FocusedItem = listViewIcons.Items[indexRow];
                                }
                            }
                        }
                    }
                    else if (MainFormtabControl.SelectedTab == tabOperation && !tableViewToolStripMenuItem.Checked && regimViewFile)
                    {
                        listViewIcons2.SelectedItems.Clear();
                        if (listViewIcons2.Items.Count != 0)
                        {
                            listViewIcons2.Select();
                            // The same Count - 1 bound as the object branch applies to the
                            // operation icons.
                            if (indexRow < listViewIcons2.Items.Count - 1)
                            {
                                listViewIcons2.Items[indexRow].Selected = true;
                                listViewIcons2.FocusedItem = listViewIcons2.Items[indexRow];
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the selected object icons onto ObjectdataGridView. Icons are numbered over
        /// visible rows only, so each icon position is mapped to the grid row at that visible
        /// position. It does nothing when no icon has focus.
        /// </summary>
        private void selectionIconsToTable()
        {
            try
            {
                if (listViewIcons.FocusedItem != null)
                {
                    List<int> intSelectedIcons = new List<int>();
                    List<int> indexRow = new List<int>();
                    List<int> indexRow2 = new List<int>();

                    for (int i = 0; i < listViewIcons.SelectedItems.Count; i++)
                    {
                        intSelectedIcons.Add(listViewIcons.SelectedItems[i].Index);
                    }
                    ObjectdataGridView.ClearSelection();

                    // indexRow holds the grid indices of visible rows and indexRow2 their ordinal
                    // among visible rows. For example, rows 0 to 3 with row 1 hidden give [0,2,3]
                    // and [0,1,2], so selected icon 1 selects grid row 2.
                    int l = 0;

                    for (int i = 0; i < ObjectdataGridView.Rows.Count; i++)
                    {
                        if (ObjectdataGridView.Rows[i].Visible)
                        {
                            indexRow.Add(i);
                            indexRow2.Add(l);
                            l++;
                        }
                    }

                    for (int i = 0; i < indexRow.Count; i++)
                    {
                        if (intSelectedIcons.Contains(indexRow2[i]))
                        {
                            ObjectdataGridView.Rows[indexRow[i]].Selected = true;
                        }
                    }

                    intSelectedIcons.Clear();
                    indexRow.Clear();
                    indexRow2.Clear();
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the selected operation icons onto OperationdataGridView by using each icon index
        /// directly as a grid row index, with no mapping over hidden rows. It needs both a current
        /// grid cell and a focused icon, otherwise it does nothing.
        /// </summary>
        private void selectionIconsToTable2()
        {
            try
            {
                if ((OperationdataGridView.CurrentCell != null && listViewIcons2.FocusedItem != null))
                {
                    List<int> intSelectedIcons = new List<int>();
                    for (int i = 0; i < listViewIcons2.SelectedItems.Count; i++)
                    {
                        intSelectedIcons.Add(listViewIcons2.SelectedItems[i].Index);
                    }
                    OperationdataGridView.ClearSelection();
                    for (int i = 0; i < OperationdataGridView.Rows.Count; i++)
                    {
                        if (intSelectedIcons.IndexOf(i) != -1)
                        {
                            OperationdataGridView.Rows[i].Selected = true;
                        }
                    }
                    intSelectedIcons.Clear();
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sets the two view menu items for the current tab so that exactly one is checked, and in
        /// icon view picks the list's context menu. It calls regimView or regimView2 before reading
        /// the file-mode flag and level.
        /// </summary>
        private void buttonsIconsOrTable()
        {
            try
            {
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    regimView();
                    if (tableViewToolStripMenuItem.Checked)
                    {
                        tableViewToolStripMenuItem.Checked = true;
                        iconsViewToolStripMenuItem.Checked = false;
                    }
                    else if (!tableViewToolStripMenuItem.Checked)
                    {
                        tableViewToolStripMenuItem.Checked = false;
                        iconsViewToolStripMenuItem.Checked = true;

                        // contextMenuStrip3 is used in file mode above the last level, and
                        // contextMenuStrip4 otherwise.
                        if (regimViewFile && level < levelTree - 1)
                        {
                            listViewIcons.ContextMenuStrip = contextMenuStrip3;
                        }
                        else
                        {
                            listViewIcons.ContextMenuStrip = contextMenuStrip4;
                        }
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    regimView2();
                    if (tableViewToolStripMenuItem.Checked)
                    {
                        tableViewToolStripMenuItem.Checked = true;
                        iconsViewToolStripMenuItem.Checked = false;
                    }
                    else if (!tableViewToolStripMenuItem.Checked)
                    {
                        tableViewToolStripMenuItem.Checked = false;
                        iconsViewToolStripMenuItem.Checked = true;

                        // The operation branch tests regimViewFile2 and level2, and assigns the
                        // chosen strip to listViewIcons.
                        if (regimViewFile2 && level2 < levelTree2 - 1)
                        {
                            listViewIcons.ContextMenuStrip = contextMenuStrip3;
                        }
                        else
                        {
                            listViewIcons.ContextMenuStrip = contextMenuStrip4;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Shows the controls that belong to the current view mode and hides the others. On the
        /// object tab the table view shows the tree grid in file mode above the last level, and the
        /// flat grid otherwise. The icon view shows splitContainer1 with listViewIcons.
        /// </summary>
        private void iconsOrTableChangeRegim()
        {
            try
            {
                regimView();
                regimView2();
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    // Records which object grid rows are hidden before visibility changes, so they
                    // can be hidden again afterwards.
                    List<int> rows = new List<int>();
                    for (int i = 0; i < ObjectdataGridView.Rows.Count; i++)
                    {
                        if (!ObjectdataGridView.Rows[i].Visible)
                        {
                            rows.Add(ObjectdataGridView.Rows[i].Index);
                        }
                    }

                    if (tableViewToolStripMenuItem.Checked)
                    {
                        if (regimViewFile && level < levelTree - 1)
                        {
                            dataGridViewTree.Visible = true;
                            ObjectdataGridView.Visible = false;
                            splitContainer1.Visible = false;
                        }
                        else
                        {
                            dataGridViewTree.Visible = false;
                            ObjectdataGridView.Visible = true;
                            splitContainer1.Visible = false;
                        }
                    }
                    else if (!tableViewToolStripMenuItem.Checked)
                    {
                        dataGridViewTree.Visible = false;
                        ObjectdataGridView.Visible = false;
                        splitContainer1.Visible = true;
                        listViewIcons.Visible = true;
                    }

                    for (int i = 0; i < ObjectdataGridView.Rows.Count; i++)
                    {
                        // Rows[Rows[i].Index] is the same row as Rows[i], so each previously
                        // hidden row is hidden again.
                        if (rows.Contains(ObjectdataGridView.Rows[i].Index))
                        {
                            ObjectdataGridView.Rows[ObjectdataGridView.Rows[i].Index].Visible = false;
                        }
                    }

                    rows.Clear();
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    // The operation tab can show icons or the tree grid only in file mode above
                    // its last level. In every other case the flat OperationdataGridView is shown,
                    // whatever the menu check.
                    if (regimViewFile2 && level2 < levelTree2 - 1)
                    {
                        if (!tableViewToolStripMenuItem.Checked)
                        {
                            dataGridViewTree2.Visible = false;
                            OperationdataGridView.Visible = false;
                            splitContainer2.Visible = true;
                            listViewIcons2.Visible = true;
                        }
                        else if (tableViewToolStripMenuItem.Checked)
                        {
                            OperationdataGridView.Visible = false;
                            splitContainer2.Visible = false;
                            dataGridViewTree2.Visible = true;
                        }
                    }
                    else
                    {
                        splitContainer2.Visible = false;
                        dataGridViewTree2.Visible = false;
                        OperationdataGridView.Visible = true;
                    }
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Makes the table-view check the inverse of the icons-view check, so the two menu items
        /// never show the same state.
        /// </summary>
        private void clickView2()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (iconsViewToolStripMenuItem.Checked)
                {
                    tableViewToolStripMenuItem.Checked = false;
                }
                else
                {
                    tableViewToolStripMenuItem.Checked = true;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void tabOperation_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the focused operation icon onto dataGridViewTree2 and then refreshes the side
        /// grid; it runs only while crossTab2 is set. listViewSelectionOperationFunction is true
        /// only for the duration of the panelButtons call.
        /// </summary>
        private void listViewSelectionOperation()
        {
            try
            {
                if (!crossTab2)
                    return;

                if (MainFormtabControl.SelectedTab == tabOperation && splitContainer2.Visible)
                {
                    listViewSelectionOperationFunction = true;
                    switchButtons.panelButtons(connection, this);
                    listViewSelectionOperationFunction = false;
                }

                // The tree selection is cleared first, so only rows matched below stay selected.
                dataGridViewTree2.ClearSelection();

                if (splitContainer2.Visible)
                {
                    // Only the focused item is matched, not the whole selection. Each visible row
                    // whose column 0 text equals the item text is selected, and the last match
                    // becomes the current cell.
                    ListViewItem item = listViewIcons2.FocusedItem;
                    for (int i = 0; i < dataGridViewTree2.Rows.Count; i++)
                    {
                        if (item != null && dataGridViewTree2.Rows[i].Visible &&
                            item.Text == dataGridViewTree2.Rows[i].Cells[0].Value.ToString())
                        {
                            dataGridViewTree2.Rows[i].Selected = true;
                            dataGridViewTree2.CurrentCell = dataGridViewTree2.Rows[i].Cells[0];
                        }
                    }
                }

                // The side grid is not rebuilt while eventUpLevel is set.
                if (!eventUpLevel)
                {
                    makeDataGridViewIcons2();
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Selection-change handler for the operation icons. The selected side grid row is saved
        /// first so makeDataGridViewIcons2 can restore it after the rebuild. Syncing runs only when
        /// shiftEndButton2 is false and ClickStyle is 0.
        /// </summary>
        private void listViewIcons2_ItemSelectionChanged_1(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                if (dataGridViewIcons2.SelectedRows.Count != 0)
                {
                    indexCur2 = dataGridViewIcons2.SelectedRows[0].Index;
                }

                if (!shiftEndButton2 && ClickStyle == 0)
                {
                    listViewSelectionOperation();
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the object icon selection onto the grid of the current mode. File mode above the
        /// last level matches the focused icon to tree rows by column 0 text. File mode at the last
        /// level matches icon indices to grid row indices among visible rows. Outside file mode,
        /// icons are mapped over visible rows only. Errors are swallowed with no message.
        /// </summary>
        private void listViewSelectionObject()
        {
            try
            {
                regimView();
                if (regimViewFile && level < levelTree - 1)
                {
                    dataGridViewTree.ClearSelection();
                    if (splitContainer1.Visible)
                    {
                        ListViewItem item = listViewIcons.FocusedItem;
                        for (int i = 0; i < dataGridViewTree.Rows.Count; i++)
                        {
                            if (item != null && dataGridViewTree.Rows[i].Visible && item.Text == dataGridViewTree.Rows[i].Cells[0].Value.ToString())
                            {
                                dataGridViewTree.Rows[i].Selected = true;
                                dataGridViewTree.CurrentCell = dataGridViewTree.Rows[i].Cells[0];
                            }
                        }
                    }
                }
                else if (regimViewFile && level >= levelTree - 1)
                {
                    ObjectdataGridView.ClearSelection();
                    if (splitContainer1.Visible)
                    {
                        List<int> indexRow = new List<int>();
                        for (int i = 0; i < listViewIcons.Items.Count; i++)
                        {
                            if (listViewIcons.Items[i].Selected)
                            {
                                indexRow.Add(listViewIcons.Items[i].Index);
                            }
                        }

                        // Here an icon index is compared directly with a grid row index, and only
                        // visible rows are selected. The last match becomes the current cell on
                        // NameObject.
                        for (int i = 0; i < ObjectdataGridView.Rows.Count; i++)
                        {
                            if (ObjectdataGridView.Rows[i].Visible && indexRow.IndexOf(ObjectdataGridView.Rows[i].Index) != -1)
                            {
                                ObjectdataGridView.Rows[i].Selected = true;
                                ObjectdataGridView.CurrentCell = ObjectdataGridView.Rows[i].Cells["NameObject"];
                            }
                        }
                    }
                }
                else if (!regimViewFile)
                {
                    ObjectdataGridView.ClearSelection();
                    if (splitContainer1.Visible)
                    {
                        List<int> intSelectedIcons = new List<int>();
                        List<int> indexRow = new List<int>();
                        List<int> indexRow2 = new List<int>();
                        for (int i = 0; i < listViewIcons.Items.Count; i++)
                        {
                            if (listViewIcons.Items[i].Selected)
                            {
                                intSelectedIcons.Add(listViewIcons.Items[i].Index);
                            }
                        }

                        // This uses the same visible-row mapping as selectionIconsToTable, but it
                        // also moves the current cell to each selected row.
                        int l = 0;

                        for (int i = 0; i < ObjectdataGridView.Rows.Count; i++)
                        {
                            if (ObjectdataGridView.Rows[i].Visible)
                            {
                                indexRow.Add(i);
                                indexRow2.Add(l);
                                l++;
                            }
                        }

                        for (int i = 0; i < indexRow.Count; i++)
                        {
                            if (intSelectedIcons.Contains(indexRow2[i]))
                            {
                                ObjectdataGridView.Rows[indexRow[i]].Selected = true;
                                ObjectdataGridView.CurrentCell = ObjectdataGridView.Rows[indexRow[i]].Cells["NameObject"];
                            }
                        }
                    }
                }

                // The side grid is rebuilt only when writeWidthColumns is set.
                if (writeWidthColumns)
                {
                    remadeTableIcons();
                }

                // listViewSelectionObjectFunction is true only for the duration of the
                // panelButtons call, and only when object icons are showing.
                if (MainFormtabControl.SelectedTab == tabObject && splitContainer1.Visible)
                {
                    listViewSelectionObjectFunction = true;
                    switchButtons.panelButtons(connection, this);
                    listViewSelectionObjectFunction = false;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Selection-change handler for the object icons. It saves the side grid row, then syncs
        /// the selection when shiftEndButton is false and ClickStyle is 0. It refreshes the file
        /// list unless a file add, file delete or folder switch is in progress.
        /// </summary>
        private void listViewIcons_ItemSelectionChanged_1(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                if (dataGridViewIcons.SelectedRows.Count != 0)
                {
                    indexCur = dataGridViewIcons.SelectedRows[0].Index;
                }

                if (!shiftEndButton && ClickStyle == 0)
                {
                    listViewSelectionObject();
                }

                if (!getFiles.addFileBool && !getFiles.deleteFileBool && !startSwitchFolder)
                {
                    getFiles.makeListViewFiles(connection, this);
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Re-selects row indexCur of dataGridViewIcons and makes its column 1 cell current. Index
        /// 0 and indices at or beyond the row count are left alone. For example, with 5 rows, 3 is
        /// restored while 0 and 5 are not.
        /// </summary>
        private void selectionSavePosition(int indexCur)
        {
            try
            {
                if (dataGridViewIcons.Rows.Count > indexCur && indexCur != 0)
                {
                    dataGridViewIcons.ClearSelection();
                    dataGridViewIcons.Rows[indexCur].Selected = true;
                    dataGridViewIcons.CurrentCell = dataGridViewIcons.Rows[indexCur].Cells[1];
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The same rule as selectionSavePosition, applied to dataGridViewIcons2 and indexCur2.
        /// </summary>
        private void selectionSavePosition2(int indexCur2)
        {
            try
            {
                if (dataGridViewIcons2.Rows.Count > indexCur2 && indexCur2 != 0)
                {
                    dataGridViewIcons2.ClearSelection();
                    dataGridViewIcons2.Rows[indexCur2].Selected = true;
                    dataGridViewIcons2.CurrentCell = dataGridViewIcons2.Rows[indexCur2].Cells[1];
                }
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Rebuilds the side grid of the current tab, and runs only while crossTab2 is set. The
        /// object tab uses makeDataGridViewIcons in file mode above the last level and
        /// makeDataGridViewIcons3 otherwise.
        /// </summary>
        public void remadeTableIcons()
        {
            try
            {
                if (!crossTab2)
                    return;

                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    if (regimViewFile && level < levelTree - 1)
                    {            
                        makeDataGridViewIcons();
                    }
                    else
                    {
                        makeDataGridViewIcons3();
                    }
                }
                else if (regimViewFile2
                         && level2 < levelTree2 - 1 && !eventUpLevel && !downToLevelFunction)
                {
                    makeDataGridViewIcons2();
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        

        /// <summary>
        /// Rebuilds the icons and side grids of both tabs. It does nothing unless newStartForIcons
        /// or startSwitchFolder is set. The object tab is rebuilt when comboIcons is 1. The
        /// operation tab is rebuilt when comboIcons2 is 1 and it is in file mode above its last
        /// level.
        /// </summary>
        public void makeAndRemadeIconsAll()
        {
            try
            {
                forOperation = true;

                // forOperation is raised before this check and lowered only at the end of the full
                // path.
                if (!newStartForIcons && !startSwitchFolder)
                {
                    return;
                }

                if (comboIcons == 1)
                {
                    if (regimViewFile && level < levelTree - 1)
                    {
                        makeListView();
                        makeDataGridViewIcons();
                    }
                    else
                    {
                        makeListViewObject();
                        makeDataGridViewIcons3();
                    }
                }

                if (comboIcons2 == 1 && regimViewFile2 && level2 < levelTree2 - 1)
                {
                    // dataTree2Changed is true only while the operation list and side grid are
                    // rebuilt.
                    dataTree2Changed = true;
                    makeListView2();
                    makeDataGridViewIcons2();
                    dataTree2Changed = false;
                }

                forOperation = false;
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(err.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// A double-click descends one level in file mode. At the last level (level &gt;= levelTree
        /// - 1) there is nothing below, so it returns.
        /// </summary>
        private void listViewIcons_DoubleClick_1(object sender, EventArgs e)
        {
            if (regimViewFile)
            {
                if (regimViewFile && level >= levelTree - 1)
                    return;
                downToLevel();
            }
        }

        /// <summary>
        /// The operation list's double-click calls downToLevel whenever regimViewFile2 is set, with
        /// no level check here.
        /// </summary>
        private void listViewIcons2_DoubleClick_1(object sender, EventArgs e)
        {
            if (regimViewFile2)
            {
                downToLevel();
            }
        }

        /// <summary>
        /// This and the menu handlers below forward straight to the shared action methods, with no
        /// tab or selection checks of their own.
        /// </summary>
        private void changeIcon2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            replaceIcons();
        }

        private void toolStripMenuItemCreate2_Click(object sender, EventArgs e)
        {
            AddFunction();
        }

        private void toolStripMenuItemJoint2_Click(object sender, EventArgs e)
        {
            JointFunction();
        }

        private void toolStripMenuItemChange2_Click(object sender, EventArgs e)
        {
            ChangeFunction();
        }

        private void toolStripMenuItemDeliver2_Click(object sender, EventArgs e)
        {
            DeliverFunction();
        }

        private void toolStripMenuItemCut2_Click(object sender, EventArgs e)
        {
            CutFunction();
        }

        private void toolStripMenuItemDelete2_Click(object sender, EventArgs e)
        {
            DeleteFunction();
        }

        private void replaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            replaceIcons();
        }
        #endregion
    }
}
