/*
 * Builds the drill-down through two parallel hierarchical views on one form: the Object tab,
 * tracked by level and levelTree, and the Operation tab, tracked by level2 and levelTree2. Going
 * down, each step raises the level and reads the next column name from the Columns table. It
 * appends a condition for the chosen row to a running filter string and a running title fragment,
 * and pushes both onto list stacks that going up pops again. At the last level the tree grid gives
 * way to the object or operation table. The filter dialog's results are applied either by hiding
 * grid rows or through filter(), with flags such as filterOn and dataTreeChanged recording the
 * outcome.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using System.Web.UI;
using System.Web;

namespace PrivoRio
{
    public partial class MainForm:Form
    {
        // производим формирование фильтра для View (ObjectDataGridView)
        private void makeFilterString2()
        {
            try
            {
                
              
                    // level2 has already been raised by goToLevel2, so this reads the operation
                    // column whose NumberColumnTree equals the level just entered;
                    // ObjectOrOperation 1 or 5 restricts it to operation columns.
                    string cmdOperation = "SELECT * FROM Columns WHERE (ObjectOrOperation = 1 OR ObjectOrOperation = 5) AND NumberColumnTree = " + level2 + " ORDER BY NumberColumnTree";
                    OleDbCommand commandTreeOperation = new OleDbCommand(cmdOperation, connection);

                    // The chosen value comes from whichever control is showing: the focused icon's
                    // text in icon mode, or the first cell of the tree grid's current row
                    // otherwise; a null focused item or current row throws and ends in the catch
                    // below.
                    if (listViewIcons2.Visible)
                    {
                        newCurrentRow2 = listViewIcons2.FocusedItem.Text;
                    }
                    else
                    {
                        newCurrentRow2 = (String)dataGridViewTree2.CurrentRow.Cells[0].Value;
                    }


                    OleDbDataReader TreeOperation = commandTreeOperation.ExecuteReader();

                    // One pass per matching Columns row; with no match nothing is appended, yet
                    // the strings are still pushed below, so the stacks stay one entry per level.
                    while (TreeOperation.Read())
                    {
                        // NameColumnBase is the field name used inside the filter condition and
                        // the title.
                        nameObjectFilter2 = (String)TreeOperation["NameColumnBase"];

                        String currentVariable2 = (String)TreeOperation["Format"];


                        // A value equal to the localized text of message 408 selects the
                        // empty-or-null condition instead of an equality test.
                        if (newCurrentRow2 != getCulture.getMessage(408))
                        {
                            // Single quotes in the value are doubled to keep the literal intact,
                            // e.g. value O'Brien gives [Operations.Name] = 'O''Brien; a null value
                            // becomes an empty string.
                            currentRowFilter2 = " AND [Operations." + nameObjectFilter2 + "] = '" + (newCurrentRow2 ?? "").Replace("'", "''");
                            currentRowFilter2 = currentRowFilter2.TrimEnd();
                            // TrimEnd runs before the closing quote is added, so trailing spaces
                            // of the value are dropped: value "abc  " ends as 'abc'.
                            currentRowFilter2 = currentRowFilter2.Insert(currentRowFilter2.Length, "'");
                        }
                        else
                        {
                            // This branch matches rows whose column is either an empty string or
                            // NULL.
                            currentRowFilter2 = " AND (Operations.[" + nameObjectFilter2 + "] = '' OR Operations.[" + nameObjectFilter2 + "] IS Null)";
                            currentRowFilter2 = currentRowFilter2.TrimEnd();
                        }

                        // Only the first level gets a leading space; deeper levels join with "; ",
                        // e.g. level2 = 1 gives " Region = X" and level2 = 2 then appends "; City
                        // = Y".
                        if (level2 > 1)
                        {
                            headerTemp2 = "; " + nameObjectFilter2 + " = " + newCurrentRow2;
                            headerTemp2 = headerTemp2.TrimEnd();
                        }
                        else
                        {
                            headerTemp2 = " " + nameObjectFilter2 + " = " + newCurrentRow2;
                            headerTemp2 = headerTemp2.TrimEnd();
                        }

                        // Both strings are cumulative: they keep the conditions of the levels
                        // above, so stringFilterPlus2 holds the full path filter at this depth.
                        stringFilterPlus2 = stringFilterPlus2 + currentRowFilter2;
                        headerTotal2 = headerTotal2 + headerTemp2;

                    }

                    TreeOperation.Close();
                    // Pushes the cumulative filter and header for this level; backToLevel2 pops
                    // these to return to the previous depth.
                    currentRowList2.Add(stringFilterPlus2);
                    headerTotalList2.Add(headerTotal2);

                    //заголовок  
                    this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(85) + " " + headerTotal2 + ")");
                    // The title just assigned, built from messages 7 and 85, the user name and
                    // headerTotal2, is also kept in headerOperation.
                    headerOperation = this.Text;

                
            }
            catch (Exception e)
            {
                // Any failure, including a null current row or a database error, only restores the
                // cursor and shows the message under the title of message 1.
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Descends one level on the Object tab; downToLevel calls it only when a tree row is
        /// current and the view is in tree mode above the last level.
        /// </summary>
        private void goToLevel()
        {
            
            try
            {
                progressBar1.Value = 0;
                this.Cursor = Cursors.WaitCursor;

                // Raised first, so nameColumnTree below reads the name for level + 1 and the
                // filter is built for the level just entered.
                level = level + 1;


                nameColumnTree();

                makeFilterString();

                // nameColumnTree already sets this header; it is set again from the same
                // nameLevel.
                dataGridViewTree.Columns["ColumnTree"].HeaderText = nameLevel;

                //заголовок
                this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(84) + " " + headerTotal + ")");
                // The title uses message 84 and headerTotal, the Object-tab counterparts of
                // message 85 and headerTotal2.
                headerObject = this.Text;

                // переводим иконки в таблицу для того, чтобы можно было запомнить выделенные строки 
                selectionIconsToTable();

                // запоминаем дерево файлов
                String nameFileTemp = dataGridViewTree.CurrentRow.Cells[0].Value.ToString();
                // Pushes the row name onto nameFile, so the path of chosen rows stays available;
                // toHome clears this list.
                nameFile.Add(nameFileTemp);

                


                // With levelTree = 4, levels 0 to 2 stay in the tree; reaching level 3 (levelTree
                // - 1) switches to the object table in the else branch.
                if (regimViewFile && level < levelTree - 1)
                {
                    // Reloads the tree grid for the new level with the Objects table; context menu
                    // 3 belongs to tree icons.
                    currentLevelTotal(0, level, "Objects", dataGridViewTree); 
                    listViewIcons.ContextMenuStrip = contextMenuStrip3;
                    if (!tableViewToolStripMenuItem.Checked)
                    {
                        makeListView();
                    }
                }
                else
                {
                    // regimView runs before and after the grid switch, around makeTable and the
                    // visibility change.
                    regimView();
                    makeTable();
                    dataGridViewTree.Visible = false;
                    ObjectdataGridView.Visible = true;
                    regimView();
                    nameLevelForFilter = null;
                    // tempView = 0 marks that the table, not the tree, is showing; filterWin sets
                    // it back to 1 only in tree mode.
                    tempView = 0;
                    indexColumns();
                    // Context menu 4 serves the object icons, while the tree icons use menu 3.
                    listViewIcons.ContextMenuStrip = contextMenuStrip4;
                    if (!tableViewToolStripMenuItem.Checked)
                    {
                        makeListViewObject();
                    }
                    else if(tableViewToolStripMenuItem.Checked)
                    {
                        // In table mode the icon panel is hidden, leaving only ObjectdataGridView
                        // visible.
                        splitContainer1.Visible = false;
                    }
                }

                // The progress bar and cursor are reset only on success; the catch resets only the
                // cursor.
                progressBar1.Value = 100;
                this.Cursor = Cursors.Default;


            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Operation-tab counterpart of goToLevel, driven by level2, levelTree2 and the ColumnTree2
        /// column.
        /// </summary>
        private void goToLevel2()
        {
            
            try
            {
                progressBar1.Value = 0;
                this.Cursor = Cursors.WaitCursor;

                level2 = level2 + 1;

                // nameColumnTree2 reads the name for level2 + 1 before makeFilterString2 builds
                // the condition for level2 itself.
                nameColumnTree2();

                makeFilterString2();

                dataGridViewTree2.Columns["ColumnTree2"].HeaderText = nameLevel2;


                //заголовок
                this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(85) + " " + headerTotal2 + ")");
                headerOperation = this.Text;

                // переводим иконки в таблицу для того, чтобы можно было запомнить выделенные строки 
                selectionIconsToTable();

                // запоминаем дерево файлов
                String nameFileTemp = dataGridViewTree2.CurrentRow.Cells[0].Value.ToString();
                // Pushes onto nameFile2; dataGridViewTree2 must have a current row, which
                // downToLevel checks before calling.
                nameFile2.Add(nameFileTemp);

                
                // Same boundary as goToLevel: below levelTree2 - 1 the tree reloads from
                // Operations, at it the operation table appears.
                if (regimViewFile2 && level2 < levelTree2 - 1)
                {
                    currentLevelTotal(1, level2, "Operations", dataGridViewTree2);

                    // Icons are rebuilt when comboIcons2 is 1, instead of checking the table-view
                    // menu item as the Object tab does.
                    if (comboIcons2 == 1)
                    {
                        makeListView2();
                    }
                }
                else
                {
                    regimView2();
                    makeTable2();
                    dataGridViewTree2.Visible = false;
                    // splitContainer2 is hidden regardless of view mode, unlike goToLevel, which
                    // hides splitContainer1 only in table mode.
                    splitContainer2.Visible = false;
                    OperationdataGridView.Visible = true;
                    regimView2();
                    nameLevelForFilter2 = null;
                    tempView2 = 0;
                    indexColumns2();
                }

                progressBar1.Value = 100;
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        
        /// <summary>
        /// Climbs one level on the Object tab by popping the filter and header stacks that the
        /// descent pushed.
        /// </summary>
        private void backToLevel()
        {
            
            try
            {
                progressBar1.Value = 0;
                this.Cursor = Cursors.WaitCursor;
                // Cleared so that nameColumnTree below sets it anew for the level being returned
                // to.
                nameLevel = null;


                level = level - 1;

                


                // Above level 0 the previous level's entries are restored; at 0 either everything
                // is reset or treeView rebuilds the root.
                if (level != 0)
                {
                    // Drops the entry of the level just left, then reads the one below it, e.g.
                    // stacks [f1, f2] at level 2 become [f1] with currentRowFilter = f1 at level
                    // 1; if nothing remains, Last throws and the catch shows it.
                    currentRowList.RemoveAt(currentRowList.Count - 1);
                    string tmprow = currentRowList.Last();
                    currentRowFilter = tmprow;

                    headerTotalList.RemoveAt(headerTotalList.Count - 1);
                    string tmpheader = headerTotalList.Last();
                    headerTotal = tmpheader;

                    // True when coming back from the object table in table mode (level >=
                    // levelTree - 2 after the decrement); there the tree grid is only re-labelled,
                    // not reloaded.
                    if (MainFormtabControl.SelectedTab == tabObject && !listViewIcons.Visible && level >= levelTree - 2)
                    {
                        // Restores the cumulative filter, so the next descent appends to the right
                        // prefix.
                        stringFilterPlus = currentRowFilter;
                        criteriumMain = "";
                        nameColumnTree();
                    }
                    else
                    {
                        stringFilterPlus = currentRowFilter;
                        currentLevelTotal(0, level, "Objects", dataGridViewTree);
                        nameColumnTree();
                    }
                }
                else if(MainFormtabControl.SelectedTab == tabObject && !listViewIcons.Visible && level >= levelTree - 2)
                {
                    // Full reset for the root when leaving the object table back to level 0:
                    // filters, header, criterion and both stacks are emptied.
                    headerTotal = "";
                    stringFilterPlus = "";
                    criteriumMain = "";
                    level = 0;
                    currentRowFilter = null;
                    currentRowFilter = null;
                    currentRowList.Clear();
                    headerTotalList.Clear();
                    nameColumnTree();
                }
                else
                {
                    // Otherwise, at level 0 the root tree is rebuilt by treeView.
                    treeView();
                }

                string sentence = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(84) + " " + headerTotal + ")");
                // Trim strips colons, spaces and closing brackets from both ends before one ")" is
                // added back, so with an empty headerTotal a title ending in ": )" becomes one
                // ending in ")".
                sentence =  sentence.Trim(new Char[] { ':', ' ', ')' }) + ")";

                //заголовок
                this.Text = sentence;
                // The restored title is also kept in headerObject.
                headerObject = this.Text;

                progressBar1.Value = 100;
                this.Cursor = Cursors.Default;


            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Operation-tab counterpart of backToLevel over level2, currentRowList2 and
        /// headerTotalList2.
        /// </summary>
        private void backToLevel2()
        {
            
            try
            {
                progressBar1.Value = 0;
                this.Cursor = Cursors.WaitCursor;
                nameLevel2 = null;

                level2 = level2 - 1;

                    // Called right after the decrement, before the stacks are read.
                    iconsOrTableChangeRegim();

               

                // As in backToLevel: stacks [g1, g2] at level2 = 2 become [g1] with
                // currentRowFilter2 = g1 at level2 = 1.
                if (level2 != 0)
                {
                    currentRowList2.RemoveAt(currentRowList2.Count - 1);
                    string tmprow = currentRowList2.Last();
                    currentRowFilter2 = tmprow;

                    headerTotalList2.RemoveAt(headerTotalList2.Count - 1);
                    string tmpheader = headerTotalList2.Last();
                    headerTotal2 = tmpheader;


                    // Coming back from the operation table in table mode only re-labels the tree;
                    // otherwise the table is rebuilt and the tree reloaded.
                    if (MainFormtabControl.SelectedTab == tabOperation && !listViewIcons2.Visible && level2 >= levelTree2 - 2)
                    {

                        stringFilterPlus2 = currentRowFilter2;
                        criteriumMain2 = "";
                        nameColumnTree2();
                    }
                    else
                    {
                        stringFilterPlus2 = currentRowFilter2;
                        // Here makeTable2 runs before nameColumnTree2 and currentLevelTotal, an
                        // order the Object tab does not use.
                        makeTable2();
                        nameColumnTree2();
                        currentLevelTotal(1, level2, "Operations", dataGridViewTree2);
                    }
                }
                else if(MainFormtabControl.SelectedTab == tabOperation && !listViewIcons2.Visible && level2 >= levelTree2 - 2)
                {
                    // Full reset of the Operation-tab path state when returning from the operation
                    // table to level 0.
                    headerTotal2 = "";
                    stringFilterPlus2 = "";
                    criteriumMain2 = "";
                    level2 = 0;
                    currentRowFilter2 = null;
                    currentRowFilter2 = null;
                    currentRowList2.Clear();
                    headerTotalList2.Clear();
                    nameColumnTree2();
                }
                else
                {
                    // At level 0 otherwise, treeView2 rebuilds the root tree.
                    treeView2();
                }


                // составляем строку для заголовка программы
                string sentence = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(85) + " " + headerTotal2 + ")");
                // Same trim as the Object tab: removes separators left by an empty headerTotal2
                // before closing with ")".
                sentence = sentence.Trim(new Char[] { ':', ' ', ')' }) + ")";

                //заголовок
                this.Text = sentence;
                headerOperation = this.Text;


                // Перестраиваем иконки
                if (comboIcons2 == 1)
                {
                    // With comboIcons2 = 1 the icons are rebuilt for the restored level after the
                    // title is set.
                    makeListView2();
                }

                progressBar1.Value = 100;
                this.Cursor = Cursors.Default;


            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-click on the object tree descends only in tree mode above the last level;
        /// downToLevel repeats this check along with the tab and current-row checks.
        /// </summary>
        private void dataGridViewTree_DoubleClick(object sender, EventArgs e)
        {
            
            try
            {
                if (regimViewFile && level < levelTree - 1)
                {
                    downToLevel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// No own guard or try here: downToLevel chooses the tab and catches its own exceptions.
        /// </summary>
        private void dataGridViewTree2_DoubleClick(object sender, EventArgs e)
        {

            downToLevel();
        }


        /// <summary>
        /// Menu commands call the same downToLevel and upToLevel as double-click and the toolbar.
        /// </summary>
        private void downToolStripMenuItem_Click(object sender, EventArgs e)
        {
            downToLevel();

        }

        private void upToolStripMenuItem_Click(object sender, EventArgs e)
        {
            upToLevel();
        }

        /// <summary>
        /// Sets nameLevel to the NameColumn of the object column numbered level + 1
        /// (ObjectOrOperation 0 or 4); the 0-based level maps to the 1-based NumberColumnTree, e.g.
        /// level 0 reads column 1.
        /// </summary>
        private void nameColumnTree()
        {
            try
            {
                //определим  имя дерева для фильтра и для грида view
                nameLevel = getFromBase.getString(connection, "Columns", " WHERE (ObjectOrOperation = 0 OR ObjectOrOperation = 4) AND NumberColumnTree = " + (level + 1) + " ORDER BY NumberColumnTree", "NameColumn");




                dataGridViewTree.Columns["ColumnTree"].HeaderText = nameLevel;

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Operation-tab version of nameColumnTree, reading columns with ObjectOrOperation 1 or 5
        /// numbered level2 + 1.
        /// </summary>
        private void nameColumnTree2()
        {
            try
            {
                
                //определим  имя дерева для фильтра и для грида view
                nameLevel2 = getFromBase.getString(connection, "Columns", " WHERE (ObjectOrOperation = 1 OR ObjectOrOperation = 5) AND NumberColumnTree = " + (level2 + 1) + " ORDER BY NumberColumnTree", "NameColumn");

                dataGridViewTree2.Columns["ColumnTree2"].HeaderText = nameLevel2;


            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        
        private void listViewTree_DoubleClick(object sender, EventArgs e)
        {
            

           
        }
  
        private void toolStripButtonHome_Click(object sender, EventArgs e)
        {
            toHome();
        }

        /// <summary>
        /// Returns the selected tab to its root tree and empties that tab's filter, header and
        /// row-name stacks; the other tab's stacks are left as they are.
        /// </summary>
        private void toHome()
        {
            try
            {
                  if (MainFormtabControl.SelectedTab == tabObject)
                    {
                        // treeView runs before the lists are cleared.
                        treeView();
                        currentRowList.Clear();
                        headerTotalList.Clear();
                        nameFile.Clear();
                    }
                    else if (MainFormtabControl.SelectedTab == tabOperation)
                    {
                        treeView2();
                        currentRowList2.Clear();
                        headerTotalList2.Clear();
                        nameFile2.Clear();
                    }
                    
              

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ObjectdataGridView_DoubleClick(object sender, EventArgs e)
        {
            
          
        }

        /// <summary>
        /// Handles one step up on the current tab, restoring the tree view, selections, icons and
        /// button panel; eventUpLevel is true while the step runs.
        /// </summary>
        private void upToLevel()
        {
            try
            {

                // The date picker comes back and the "no time" picture returns to its default
                // place at (613, 29), undoing what filterWin does for the table view.
                dateTimePicker.Visible = true;
                pictureBoxTimePickerNull.Visible = false;
                pictureBoxTimePickerNull.Location = new Point(613, 29);
                eventUpLevel = true;
                regimView();
                regimView2();



                // At the last level the table is showing; it is hidden and the tree comes back
                // either as grid or as icon panel according to the table-view menu item.
                if (level == levelTree - 1 && MainFormtabControl.SelectedTab == tabObject)
                {
                    if (tableViewToolStripMenuItem.Checked)
                    {
                        dataGridViewTree.Visible = true;
                    }
                    else if (!tableViewToolStripMenuItem.Checked)
                    {
                        splitContainer1.Visible = true;
                    }
                    ObjectdataGridView.Visible = false;
                }
                else if (level2 == levelTree2 - 1 && MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (tableViewToolStripMenuItem.Checked)
                    {
                        dataGridViewTree2.Visible = true;
                    }
                    else if(!tableViewToolStripMenuItem.Checked)
                    {
  
                    splitContainer2.Visible = true;
                    }
                    OperationdataGridView.Visible = false;
                }
 
            

            // The level itself is lowered inside backToLevel or backToLevel2, after the visibility
            // switch above has used the old level.
            if (MainFormtabControl.SelectedTab == tabObject)
            {
                backToLevel();
                dataTreeChanged = true;
            }
            else if (MainFormtabControl.SelectedTab == tabOperation)
            {
                backToLevel2();
                dataTree2Changed = true;
            }

            // In icon mode the icons are rebuilt before the previous selection is restored.
            if (!tableViewToolStripMenuItem.Checked)
            {
                restructureIcons();
            }

            // восстанавливаем выделенные
            if (MainFormtabControl.SelectedTab == tabObject)
            {
                // Restores the selection remembered for the level returned to, and when icons are
                // showing, rebuilds the icon table from it.
                selectedPreviousItem();
                if (listViewIcons.Visible)
                {
                    remadeTableIcons();
                }
            }
            else if (MainFormtabControl.SelectedTab == tabOperation)
            {
                selectedPreviousItem2();
                if (listViewIcons2.Visible)
                {
                    remadeTableIcons();
                }
            }
            buttonsIconsOrTable();
            eventUpLevel = false;

            if (MainFormtabControl.SelectedTab == tabObject)
            {
                // Going up always clears the filter flag of the tab concerned.
                filterOn = false;
            }
            else if (MainFormtabControl.SelectedTab == tabOperation)
            {
                filterOn2 = false;
            }

            // рисуем иконки файлов в рабочей области
            getFiles.makeListViewFiles(connection, this);
            upToLevelFunction = true;// когда выполняется эта функция не будут работать события проверки на количество файлов в tabPageFiles
            // panelButtons runs with upToLevelFunction set, after the file icons are redrawn.
            switchButtons.panelButtons(connection, this);
            upToLevelFunction = false;
                

            }
            catch (Exception ds)
            {

                // Exceptions here only reset the cursor; no message is shown.
                this.Cursor = Cursors.Default;
            }
            
            
            
        }


        /// <summary>
        /// Handles one step down on the current tab, then rebuilds icons and the button panel;
        /// downToLevelFunction is true while it runs.
        /// </summary>
        private void downToLevel()
        {
            
            try
            {

                // Descends only when the tab matches, the tree has a current row, the view is in
                // tree mode and the level is below levelTree - 1; otherwise only the steps after
                // the level change run.
                if (MainFormtabControl.SelectedTab == tabObject && dataGridViewTree.CurrentRow != null && regimViewFile && level < levelTree - 1)
                {
                    goToLevel();
                    // Marks which Object view now holds new data: the icon panel or the object
                    // table.
                    if (splitContainer1.Visible)
                    {
                        dataTreeChanged = true;
                    }
                    else if (ObjectdataGridView.Visible)
                    {
                        dataObjectChanged = true;
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation && dataGridViewTree2.CurrentRow != null && regimViewFile2 && level2 < levelTree2 - 1)
                {
                    // On the Operation tab only the icon-panel flag is set.
                    goToLevel2();
                    if (splitContainer2.Visible)
                    {
                        dataTree2Changed = true;
                    }
                }

                    downToLevelFunction = true; // когда выполняется эта функция не будут перегружаться icons и gridview в событии Tab

                    // Checked with the level already raised, so icons are rebuilt here only while
                    // the new level is still in the tree; reaching the table leaves icon work to
                    // goToLevel.
                    if ((MainFormtabControl.SelectedTab == tabObject && regimViewFile && level < levelTree - 1) || (MainFormtabControl.SelectedTab == tabOperation && regimViewFile2 && level2 < levelTree2 - 1))
                    {
                        restructureIcons();
                        remadeTableIcons();
                    }

                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    filterOn = false;
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    filterOn2 = false;
                }
                // Clears keyboard focus from every control before the buttons are rebuilt.
                this.ActiveControl = null;
                switchButtons.panelButtons(connection, this);
                downToLevelFunction = false; // включаем событие Tab чтобы можно было пользоваться расписанием

            }
            catch (Exception ddg)
            {

                // As in upToLevel, an exception only resets the cursor and shows no message.
                this.Cursor = Cursors.Default;
            }
            
            
        }


        
       
        /// <summary>
        /// Switches to the Operation tab and shows the rows loaded by Quarantine in the operation
        /// table sorted by TimeRegistration ascending, marking the filter as set.
        /// </summary>
        private void goQuarantine()
        {
   
            try
            {

                progressBar1.Value = 0;

                // Moves off the Object tab first; all Operation views are then hidden while
                // Quarantine runs.
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    MainFormtabControl.SelectedTab = tabOperation;
                }
                OperationdataGridView.Visible = false;
                dataGridViewTree2.Visible = false;
                listViewIcons2.Visible = false;

                dateTimePicker.Visible = true;
                pictureBoxTimePickerNull.Visible = false;
                pictureBoxTimePickerNull.Location = new Point(613, 29);

                // In tree mode the folder menu item is unchecked.
                if (regimViewFile2)
                {
                    folderToolStripMenuItem.Checked = false;
                }

                // filterOn2 is set before Quarantine runs.
                filterOn2 = true;
                Quarantine();


                // Sorting needs a column named TimeRegistration; without one the indexer returns
                // null and Sort throws into the catch.
                OperationdataGridView.Sort(OperationdataGridView.Columns["TimeRegistration"], ListSortDirection.Ascending);
                OperationdataGridView.Visible = true;

                dataTree2Changed = true;

                // Sets the form field quarantineYes; startFilter clears it again before the next
                // filter.
                quarantineYes = true;

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Applies the column/value pairs from the filter form by hiding rows. A row stays shown
        /// only when it matches every pair, as the filter's query joins them with AND.
        /// </summary>
        private void filterVisible(DataGridView mydataGridView)
        {
            try
            {
                // With no pairs, row visibility is left alone, but the columns below are still
                // made unsortable.
                if (nameColumnFilter.Count != 0)
                {
                    // Clearing the current cell comes first because a DataGridView refuses to hide
                    // the row that holds the current cell.
                    mydataGridView.CurrentCell = null;

                    for (int i = 0; i < nameColumnFilter.Count; i++)
                    {
                        // Mono cannot hide the currency manager's row even without a current cell,
                        // so the manager goes to the first row that stays visible, or to no row
                        // when none does (-1, which Mono's Position setter does not take, so its field).
                        int first = 0;
                        // The Mono check sits in the loop condition, so on .NET the body never
                        // runs and first stays 0.
                        for (; Type.GetType("Mono.Runtime") != null && first < mydataGridView.Rows.Count; first++)
                        {
                            // Same match rule as the hiding pass below, so the position lands on a
                            // row that stays shown.
                            if (mydataGridView.Rows[first].Cells[nameColumnFilter[i]].Value.ToString() == valueColumnFilter[i] && (i == 0 || mydataGridView.Rows[first].Visible))
                            {
                                mydataGridView.BindingContext[mydataGridView.DataSource, mydataGridView.DataMember].Position = first;
                                break;
                            }
                        }
                        if (Type.GetType("Mono.Runtime") != null && first == mydataGridView.Rows.Count)
                            typeof(CurrencyManager).GetField("listposition", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(mydataGridView.BindingContext[mydataGridView.DataSource, mydataGridView.DataMember], -1);

                        for (int j = 0; j < mydataGridView.Rows.Count; j++)
                        {

                            // For i = 0 every row is tested; for later pairs only rows still
                            // visible can stay, giving AND: with pairs (Type = A) and (State = B),
                            // a row with Type A and State C is shown after the first pass and
                            // hidden after the second.
                            if (mydataGridView.Rows[j].Cells[nameColumnFilter[i]].Value.ToString() == valueColumnFilter[i] && (i == 0 || mydataGridView.Rows[j].Visible))
                            {
                                mydataGridView.Rows[j].Visible = true;
                            }
                            else
                            {
                                mydataGridView.Rows[j].Visible = false;
                            }

                        }
                    }
                }

                // Sorting is switched off for every column while the filter holds; noFilterVisible
                // turns it back on.
                for (int i = 0; i < mydataGridView.Columns.Count; i++)
                {
                    mydataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Undoes filterVisible: shows every row and restores automatic sorting.
        /// </summary>
        private void noFilterVisible(DataGridView mydataGridView)
        {
            try
            {

                for (int j = 0; j < mydataGridView.Rows.Count; j++)
                {

                    mydataGridView.Rows[j].Visible = true;

                }

                for (int i = 0; i < mydataGridView.Columns.Count; i++)
                {
                    // These four columns are excluded and keep whatever sort mode they already
                    // have.
                    if (mydataGridView.Columns[i].Name != "TypeObject" && mydataGridView.Columns[i].Name != "TypeOperation" && mydataGridView.Columns[i].Name != "Fail" && mydataGridView.Columns[i].Name != "Fail2")
                    {
                        mydataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                }

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Filters a tree grid by the text of its own tree column, which is chosen by comparing the
        /// grid with the two tree grids.
        /// </summary>
        private void filterVisibleFile(DataGridView mydataGridView)
        {
            try
            {
                string cellName = "";

                if (mydataGridView == dataGridViewTree)
                {
                    cellName = "ColumnTree";
                }
                else if (mydataGridView == dataGridViewTree2)
                {
                    cellName = "ColumnTree2";
                }

                // An empty value list leaves every row as it is, but sorting is still turned off
                // below.
                if (valueColumnFilter.Count != 0)
                {
                    mydataGridView.CurrentCell = null;

                    for (int i = 0; i < valueColumnFilter.Count; i++)
                    {
                        for (int j = 0; j < mydataGridView.Rows.Count; j++)
                        {

                            // A row stays shown when its tree-cell text equals the value exactly,
                            // case included.
                            if (mydataGridView.Rows[j].Cells[cellName].Value.ToString() == valueColumnFilter[i])
                            {
                                mydataGridView.Rows[j].Visible = true;
                            }
                            else
                            {
                                mydataGridView.Rows[j].Visible = false;
                            }

                        }
                    }
                }

                // As in filterVisible, the tree grid loses sorting until noFilterVisible restores
                // it.
                for (int i = 0; i < mydataGridView.Columns.Count; i++)
                {
                    mydataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the filter dialog for the Object tab and applies its result to the tree, to the
        /// object table, or through filter() for time-based criteria, then rebuilds reports and
        /// icons.
        /// </summary>
        private void filterWin()
        {
            try
            {

                this.Cursor = Cursors.WaitCursor;


                // regimView runs before the tree-or-table check.
                regimView();

                // In tree mode above the last level the filter targets the tree: the level name is
                // passed to the dialog and tempView = 1.
                if (regimViewFile && level < levelTree - 1)
                {
                    nameColumnTree();
                    tempView = 1;   // переменная, которая показывает, что фильтр ставим на дерево (для того, чтобы потом поработали соответствующие функции)
                    nameLevelForFilter = nameLevel;
                }
                else
                {
                    nameLevelForFilter = null;
                }



                // typeTab 0 tells FilterForm it is filtering the Object tab.
                typeTab = 0;
                bool accountingYes = false;

                // accountingYes is true when the Object tab shows the table: either out of tree
                // mode or at the last level.
                if ((MainFormtabControl.SelectedTab == tabObject && !regimViewFile) || (MainFormtabControl.SelectedTab == tabObject && regimViewFile && level >= levelTree - 1))
                {
                    accountingYes = true;
                }

                // The flying panel is closed around the modal dialog and reopened once it returns.
                closeFlyingPanel();
                FilterForm filterForm = new FilterForm(connection, typeTab, nameLevelForFilter, regimViewFile, levelTree, accountingYes, level, this);

                filterForm.ShowDialog();

                this.Cursor = Cursors.Default;

                openFlyingPanel();


                // The dialog's results are copied whether or not it was cancelled, so
                // nameColumnFilter and valueColumnFilter always hold the form's latest lists.
                checkTimeMain = filterForm.checkTime;
                headerFilterMain = filterForm.headerFilter;
                criteriumMain = filterForm.criterium;
                nameColumnFilter = filterForm.nameColumnList;
                valueColumnFilter = filterForm.valueColumnList;


                if (filterForm.wasNotCancelled)
                {
                    progressBar1.Value = 0;
                    this.Cursor = Cursors.WaitCursor;

                    // если фильтр накладывается на Object view, то убираем dateTimePicker и выводим картинку "Нет времени"
                    if (!regimViewFile || (regimViewFile && level >= levelTree - 1))
                    {
                        // In the table view the date picker is hidden and the "no time" picture
                        // takes its place at (143, 29).
                        dateTimePicker.Visible = false;
                        pictureBoxTimePickerNull.Visible = true;
                        pictureBoxTimePickerNull.Location = new Point(143, 29);
                    }

                    // выделяем первую строку в дереве



                    if (dataGridViewTree.Rows.Count > 0 && dataGridViewTree.SelectedRows.Count != 0 && regimViewFile && level < levelTree - 1)
                    {
                        // The first tree row is selected only if some row was already selected;
                        // criteriumMain3 then takes the dialog's criterium3.
                        dataGridViewTree.Rows[0].Selected = true;
                        criteriumMain3 = filterForm.criterium3.ToString();
                    }

                    // A tree filter is applied by hiding tree rows unless the dialog asked for all
                    // periods; that case goes to the else branch.
                    if (tempView == 1 && !filterForm.forAllPeriod)
                    {
                        filterVisibleFile(dataGridViewTree);
                        progressBar1.Value = 80;
                    }
                    else
                    {

                        // checkTime 1 applies the criteria through filter(); 0 hides table rows
                        // with the column/value pairs; any other value applies neither.
                        if (checkTimeMain == 1)
                        {
                            filter();

                            // если Фильтр осуществляется по времени, билеты переходят из папки в веб и Exl
                            if (regimViewFile)
                            {
                                // A time filter also leaves folder mode: the menu item and
                                // regimViewFile are cleared and the buttons rebuilt with
                                // filterWinFunction set.
                                folderToolStripMenuItem.Checked = false;
                                regimViewFile = false;
                                filterWinFunction = true; // когда выполняется эта функция не будут работать события проверки на количество файлов в tabPageFiles, т.е. некоторые кнопки не перегружаются
                                switchButtons.panelButtons(connection, this);
                                filterWinFunction = false;
                            }

                        }
                        else if (checkTimeMain == 0)
                        {
                            filterVisible(ObjectdataGridView);
                        }

                        // The title now shows the dialog's header instead of the drill-down path.
                        this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(84) + " " + headerFilterMain + ")");
                        headerObject = this.Text;
                        progressBar1.Value = 80;
                    }


                    // Both criteria are cleared once used above, so later reloads do not reapply
                    // them.
                    criteriumMain = "";
                    criteriumMain3 = null;
                    toolStripButtonCancelFilter.Enabled = true;
                    cancelFilterToolStripMenuItem.Enabled = true;


                    // формируем отчеты      
                    if (folderToolStripMenuItem.Checked)
                    {
                        // Reports depend on the fact item and jointPlanFactParameter: 0 with fact
                        // gives the fact report, 0 without it gives the plan report, 1 gives both,
                        // and any other value gives none.
                        if (factToolStripMenuItem.Checked && jointPlanFactParameter == 0)
                        {
                            getReport.fillReport(connection, this, accurate);

                        }
                        else if (!factToolStripMenuItem.Checked && jointPlanFactParameter == 0)
                        {
                            getReport.fillReportPlan(connection, this, accurate);
                        }
                        else if (jointPlanFactParameter == 1)
                        {
                            getReport.fillReport(connection, this, accurate);

                            getReport.fillReportPlan(connection, this, accurate);
                        }

                        progressBar1.Value = 90;
                    }

                    // Перестраиваем иконки
                    if (regimViewFile && level < levelTree - 1)
                    {
                        // Tree icons are rebuilt in tree mode above the last level, object icons
                        // in every other case.
                        makeListView();
                    }
                    else if ((regimViewFile && level >= levelTree - 1) || (!regimViewFile))
                    {
                        makeListViewObject();
                    }

                    toolStripStatusLabelTotal.Text = "";

                    progressBar1.Value = 95;


                    // filterOn is set only on this accepted path; cancelling clears it below.
                    filterOn = true; // стоит ли фильтр?


                }
                else
                {
                    // On cancel the date picker returns to its default place (613, 29).
                    filterOn = false;

                    dateTimePicker.Visible = true;
                    pictureBoxTimePickerNull.Visible = false;
                    pictureBoxTimePickerNull.Location = new Point(613, 29);
                }

                progressBar1.Value = 100;
                this.Cursor = Cursors.Default;

            }

            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Operation-tab counterpart of filterWin, sharing checkTimeMain, nameColumnFilter and
        /// valueColumnFilter with it.
        /// </summary>
        private void filterWin2()
        {
            try
            {
                progressBar1.Value = 0;
                regimView2();

                // In tree mode above the last level the filter targets the tree; nameColumnTree2
                // is not called first, so nameLevel2 is passed as it stands.
                if (regimViewFile2 && level2 < levelTree2 - 1)
                {
                    tempView2 = 1; // переменная, которая показывает, что фильтр ставим на дерево (для того, чтобы потом поработали соответствующие функции)
                    nameLevelForFilter2 = nameLevel2;
                }
                else
                {
                    nameLevelForFilter2 = null;
                }

                progressBar1.Value = 50;


                // This local quarantineYes hides the field of the same name, which is left
                // unchanged here.
                bool quarantineYes = false;

                if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (!regimViewFile2 || (regimViewFile2 && level2 >= levelTree2 - 1))
                    {
                        quarantineYes = true;
                    }
                }


                // typeTab 1 tells FilterForm it is filtering the Operation tab.
                typeTab = 1;
                closeFlyingPanel();
                // The bar reaches 100 before the dialog opens and restarts at 0 only if the dialog
                // is accepted.
                progressBar1.Value = 100;
                FilterForm filterForm = new FilterForm(connection, typeTab, nameLevelForFilter2, regimViewFile2, levelTree2, quarantineYes, level2, this);

                filterForm.ShowDialog();

                this.Cursor = Cursors.Default;

                openFlyingPanel();

                checkTimeMain = filterForm.checkTime;
                headerFilterMain2 = filterForm.headerFilter;
                // The Operation tab takes the dialog's criterium2 rather than criterium.
                criteriumMain2 = filterForm.criterium2;
                nameColumnFilter = filterForm.nameColumnList;
                valueColumnFilter = filterForm.valueColumnList;

                // On cancel nothing else runs: filterOn2 and the date picker stay as they were.
                if (filterForm.wasNotCancelled)
                {
                    progressBar1.Value = 0;
                    this.Cursor = Cursors.WaitCursor;

                    // выделяем первую строку в дереве

                    if (dataGridViewTree2.Rows.Count > 0 && dataGridViewTree2.SelectedRows.Count != 0 && regimViewFile2)
                    {
                        // Unlike filterWin, the tree row is selected in tree mode at any level.
                        dataGridViewTree2.Rows[0].Selected = true;
                        criteriumMain3 = filterForm.criterium3.ToString();
                    }

                    // The tree filter here does not test forAllPeriod, unlike filterWin.
                    if (tempView2 == 1)
                    {
                        filterVisibleFile(dataGridViewTree2);
                        progressBar1.Value = 20;
                    }
                    else
                    {
                        // Same checkTime rule as filterWin, but a time filter does not leave
                        // folder mode here.
                        if (checkTimeMain == 1)
                        {
                            filter();
                        }
                        else if (checkTimeMain == 0)
                        {
                            filterVisible(OperationdataGridView);
                        }

                        this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(85) + " " + headerFilterMain2 + ")");
                        headerOperation = this.Text;

                        progressBar1.Value = 20;
                    }


                    // Clears criteriumMain and criteriumMain3; criteriumMain2 keeps the dialog's
                    // value.
                    criteriumMain = "";
                    criteriumMain3 = null;
                    toolStripButtonCancelFilter.Enabled = true;
                    cancelFilterToolStripMenuItem.Enabled = true;



                    // формируем отчеты      
                    progressBar1.Value = 40;
                    if (folderToolStripMenuItem.Checked)
                    {
                        // In folder mode both the fact and plan reports for operations are
                        // refilled.
                        getReport.fillReport2(connection, this, accurate);

                        getReport.fillReport2Plan(connection, this, accurate);

                    }

                    // Перестраиваем иконки
                    if (!tableViewToolStripMenuItem.Checked)
                    {
                        // Operation icons are rebuilt only in icon mode.
                        makeListView2();
                    }

                    filterOn2 = true; // стоит ли фильтр?
                }


                progressBar1.Value = 100;
                this.Cursor = Cursors.Default;



            }

            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Menu handler that runs the same filter sequence as startFilter.
        /// </summary>
        private void фильтрToolStripMenuItem_Click(object sender, EventArgs e)
        {
            startFilter();
        }

        /// <summary>
        /// Runs the filter for the selected tab, records which view changed, then rebuilds icons
        /// and buttons.
        /// </summary>
        private void startFilter()
        {

            
            try
            {

                // отслеживаем предшествующий выбор карантина, с целью дальнейшей простановки меток
                quarantineYes = false; 
                
                

                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    if (!tableViewToolStripMenuItem.Checked)
                    {
                        // In icon mode the icon selection is copied to the table before the
                        // dialog, so it survives the filter.
                        selectionIconsToTable();
                    }

                    filterWin();

                    // Marks which Object view the filter changed: the tree icon panel or the
                    // object table.
                    if (splitContainer1.Visible)
                    {
                        dataTreeChanged = true;
                    }
                    else if (ObjectdataGridView.Visible)
                    {
                        dataObjectChanged = true;
                    }


                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (!tableViewToolStripMenuItem.Checked)
                    {
                        selectionIconsToTable2();
                    }
                    filterWin2();

                    if (splitContainer2.Visible)
                    {
                        dataTree2Changed = true;
                    }

                }

                if (!tableViewToolStripMenuItem.Checked)
                {
                    // Перестраиваем иконки
                    restructureIcons();
                    // restructureIcons and remadeTableIcons run before the selection is copied
                    // back to the table and the rows are greyed.
                    remadeTableIcons();
                    selectionIconsToTable(); // переносим информацию в таблицу (в tableViewToolStripMenuItem пропадало выделение за строкой - решили выставлять его сначала для всех строк в таблице
                    listViewIconsGrayRows();
                }

                // The button panel is rebuilt for either tab, including after a cancelled dialog.
                switchButtons.panelButtons(connection, this);


                this.Cursor = Cursors.Default;

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        }

}
