/*
 * Sets the Enabled, Visible and Text state of the main form's toolbar buttons, menu items,
 * navigator controls and status labels. It works from the current tab, the view mode, the folder
 * level, the selection counts and a set of flags kept on MainForm. panelButtons is the entry
 * point: when its flag condition holds, it reaches each of the other routines, directly or through
 * buttonsEdit and activateDownToLevelButton, in a fixed order. menuIcons relies on that order
 * because it copies the up and down menu states set just before it. Most routines return early
 * while any of a list of MainForm flags is true, reset their controls, and enable them only when
 * the selection fits. Two routines also read an operation's type from the database through the
 * shared SelectFromBase field.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;

namespace PrivoRio
{
    /// <summary>
    /// Keeps no UI state of its own. Every value it reads or writes lives on the MainForm passed to
    /// each method, so one instance can serve any number of refreshes. Its only fields are the
    /// helper objects declared at the end of the class.
    /// </summary>
    public class Buttons
    {
        //выставление кнопок в панели
        public void panelButtons(OleDbConnection connection, MainForm mainForm)
        {
            // The refresh runs in one of two cases. In the first, the twelve listed event and
            // function flags are all false while crossTab2 and startPlanFact are both true. In the
            // second, crossTab3 is false, which is enough on its own whatever the other flags
            // hold. For example, with crossTab3 false the refresh runs even while eventTabChange
            // is true. With crossTab3 true and eventOperation true nothing below is called, and
            // every control keeps its previous state.
            if ((mainForm.eventStartProgramm == false
                && mainForm.eventTabChange == false
                && mainForm.eventUpLevel == false
                && mainForm.eventOperation == false
                && mainForm.eventOnFile == false
                && mainForm.eventChangeColumns == false
                && mainForm.eventChangeDate == false
                && mainForm.crossTab == false
                && mainForm.eventCancelFilter == false
                && mainForm.crossTab2 == true
                && mainForm.startPlanFact == true
                && mainForm.goToOperationObjectFunction == false
                && mainForm.comboBoxUsers_SelectionChangeCommittedFunction == false
                && mainForm.MainFormtabControl_SelectedIndexChangedFunction == false)
                || mainForm.crossTab3 == false)
            {
                // The edit group goes first. buttonsEdit resets all eighteen edit items to a
                // visible, disabled baseline and then chooses a position set from the tab, the
                // folder level, the accumulator and the selection count.
                buttonsEdit(mainForm);
                // File items are evaluated next, from the FileIconWin value and the selection in
                // the file list and in the grids.
                buttonsFile(mainForm);
                // navigatorArrow covers the table and tree views and navigatorArrowIcons covers
                // the icon views. On the object and operation tabs their entry conditions are
                // opposites, so at most one of them sets the four arrow buttons in a single
                // refresh.
                navigatorArrow(mainForm);
                navigatorArrowIcons(mainForm);
                // The navigator label gets the total number of rows, then the text box gets the
                // position of the single selected row. Both are read from the same visible view of
                // the current tab.
                allRowsNavigator(mainForm);
                currentRowNavigator(mainForm);
                // The three accumulator routines each decide one group: the Remember controls, the
                // Clear and Forget controls, and the select label driven by the accumulator count.
                activateAccumulatorButton(mainForm);
                activateClearAccumulatorButton(mainForm);
                activateNumberAccumulatorButton(mainForm);

                //генерация/деактивация кнопок верхнего меню/панели
                activateUpToLevelButton(mainForm);
                // Down-level state is computed after up-level. menuIcons below copies both results
                // into the level menu items, so it must stay after these two calls.
                activateDownToLevelButton(mainForm);
                //-----------------
                menuIcons(mainForm);
                //-----------------
                activatePastButton(connection, mainForm);
                activateFutureButton(connection, mainForm);
                // Create and Delete for operations are decided right after Past and Future and
                // read the same grid rows, but they make no database call.
                activateCreateButton(mainForm);
                activateDeleteButton(mainForm);
                // The filter controls are set from row counts and filter flags. The Excel and
                // report-folder items follow.
                activateFilterButton(mainForm);
                activateClearFilterButton(mainForm);
                excellButton(mainForm);
                folderButton(mainForm);

                //деактивация кнопки выполнения операции
                DeactivatedExecutionButton(mainForm);
                //количество выбранных строк
                selectedRowsCount(mainForm);
                //-----------------
                mainForm.sumCurrentColumn();

                //-----------------
                buttonReplacePicture(mainForm);
                //----
                buttonView(mainForm);

                //-----------------
                winFiles(mainForm);
                //----------------
                buttonMultiEdit(mainForm);

                //----------------
                buttonWWW(mainForm);

                // Runs last and writes the status-bar text describing the type of the single
                // selected object, operation or reporting folder.
                setTypeObjectOrOperation(mainForm);
            }
        }

        //выставление кнопок View
        private void buttonView(MainForm mainForm)
        {
            // Only totalViewToolStripMenuItem is touched here. If any of the listed flags is true,
            // the method ends at once and the item keeps its previous state. On the object tab the
            // item is always enabled. On the operation tab it depends on the folder mode and
            // level. On any other tab it is left as it is.
            try
            {
                if (mainForm.listViewSelectionOperationFunction == true)
                    return;

                //-------------------

                if (mainForm.listViewSelectionObjectFunction == true)
                    return;

                if (mainForm.causalToActionFunction == true)
                    return;

                if (mainForm.multiEditObjectFunction == true)
                    return;

                if (mainForm.sendLinkFunction == true)
                    return;

                if (mainForm.afterPropertyFunction == true)
                    return;

                if (mainForm.CreateObjectsFunction == true)
                    return;

                if (mainForm.JoinObjectsFunction == true)
                    return;

                if (mainForm.ChangeObjectsFunction == true)
                    return;

                if (mainForm.DeliveryObjectsFunction == true)
                    return;

                if (mainForm.CutObjectsFunction == true)
                    return;

                if (mainForm.DeleteObjectsFunction == true)
                    return;

                if (mainForm.ChangeOperationsFunction == true)
                    return;

                if (mainForm.DeleteOperationsFunction == true)
                    return;

                if (mainForm.reWriteSelectedRowsObjectFunction == true)
                    return;

                if (mainForm.dateTimePicker_ValueChangedFunction == true)
                    return;

                if (mainForm.cancelFilterFunction == true)
                    return;

                if (mainForm.afterNewFilterFunction == true)
                    return;

                if (mainForm.filterWinFunction == true)
                    return;

                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;

                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;

                //----------------------------------------

                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                {
                    mainForm.totalViewToolStripMenuItem.Enabled = true;
                }
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    // The item is disabled in flat mode and at the last folder level, and enabled
                    // only in folder mode above the last level. Example with levelTree2 = 3:
                    // level2 2 passes 2 >= 3 - 1 and disables it, while level2 1 fails the test
                    // and enables it.
                    if (!mainForm.regimViewFile2 ||
                        (mainForm.regimViewFile2 && mainForm.level2 >= mainForm.levelTree2 - 1))//последняя папка
                    {
                        mainForm.totalViewToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        mainForm.totalViewToolStripMenuItem.Enabled = true;
                    }
                }
            }
            catch (Exception error)
            {
                // Any exception is swallowed. The only recovery is resetting the form cursor, and
                // the menu item keeps whatever state it had reached before the failure.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление кнопок ReplacePictures
        private void buttonReplacePicture(MainForm mainForm)
        {
            try
            {
                // These flags end the method before any item changes, so while one of them is set
                // the three picture items keep their earlier state.
                if (mainForm.causalToActionFunction == true)
                    return;
                if (mainForm.multiEditObjectFunction == true)
                    return;
                if (mainForm.sendLinkFunction == true)
                    return;
                if (mainForm.afterPropertyFunction == true)
                    return;
                if (mainForm.CreateObjectsFunction == true)
                    return;
                if (mainForm.JoinObjectsFunction == true)
                    return;
                if (mainForm.ChangeObjectsFunction == true)
                    return;
                if (mainForm.DeliveryObjectsFunction == true)
                    return;
                if (mainForm.CutObjectsFunction == true)
                    return;
                if (mainForm.DeleteObjectsFunction == true)
                    return;
                if (mainForm.ChangeOperationsFunction == true)
                    return;
                if (mainForm.DeleteOperationsFunction == true)
                    return;
                if (mainForm.reWriteSelectedRowsObjectFunction == true)
                    return;
                if (mainForm.reWriteSelectedRowsOperationFunction == true)
                    return;

                // All three items are reset before the test below. If reading the panel state
                // throws, the catch leaves them disabled rather than enabled from an earlier
                // refresh.
                mainForm.replaceToolStripMenuItem.Enabled = false;
                mainForm.changeIconToolStripMenuItem.Enabled = false;
                mainForm.changeIcon2ToolStripMenuItem.Enabled = false;

                // Exactly one selected icon in a visible icon panel enables all three items
                // together. No selection, or two or more selected icons, disables them. The
                // panel's visibility, not the selected tab, decides which icon list is read.
                if ((mainForm.splitContainer1.Visible && mainForm.listViewIcons.SelectedItems.Count == 1) ||
                    (mainForm.splitContainer2.Visible && mainForm.listViewIcons2.SelectedItems.Count == 1))
                {
                    mainForm.replaceToolStripMenuItem.Enabled = true;
                    mainForm.changeIconToolStripMenuItem.Enabled = true;
                    mainForm.changeIcon2ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    mainForm.replaceToolStripMenuItem.Enabled = false;
                    mainForm.changeIconToolStripMenuItem.Enabled = false;
                    mainForm.changeIcon2ToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception error)
            {
                // The exception is dropped and only the cursor is reset. The items stay at the
                // values assigned before the failure.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление кнопок навигатора стрелок
        public void navigatorArrow(MainForm mainForm)
        {
            // Arrow state for the table and tree views. On the object tab this applies while the
            // table view is checked; on the operation tab it applies while its grid or its tree is
            // visible. All four arrows are disabled first, and one case is then picked from the
            // current row's position and the selection count.
            try
            {
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.tableViewToolStripMenuItem.Checked == true ||
                   (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && (mainForm.OperationdataGridView.Visible == true ||
                    mainForm.dataGridViewTree2.Visible == true)))
                {
                    // Start from all four arrows disabled. Any case not matched below keeps them
                    // off: a single-row view, no selection, or an empty view.
                    mainForm.navigatorToolStripButtonToBegin.Enabled = false;
                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                    mainForm.navigatorToolStripButtonToEnd.Enabled = false;

                    // On the object tab the grid is tested first and the tree second. Each view
                    // checks, in order, for the first row, the last row, and any other row.
                    if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                    {
                        //---------------
                        if (mainForm.ObjectdataGridView.Visible == true &&
                            mainForm.ObjectdataGridView.CurrentRow != null &&
                            mainForm.ObjectdataGridView.Rows.Count != 0 &&
                            mainForm.ObjectdataGridView.CurrentRow.Index == 0)
                        {
                            // The current row is the first row. With one row selected, only
                            // Forward and ToEnd are enabled. With several rows selected, only
                            // ToBegin and ToEnd are enabled. The Rows.Count > 1 test keeps a
                            // one-row grid fully disabled, because its only row is both first and
                            // last.
                            if (mainForm.ObjectdataGridView.Rows.Count > 1 &&
                                mainForm.ObjectdataGridView.SelectedRows.Count > 0)
                            {
                                if (mainForm.ObjectdataGridView.SelectedRows.Count == 1)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = false;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = true;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                                else if (mainForm.ObjectdataGridView.SelectedRows.Count > 1)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                            }

                        }//---------------
                        else if (mainForm.ObjectdataGridView.Visible == true &&
                                 mainForm.ObjectdataGridView.CurrentRow != null &&
                                 mainForm.ObjectdataGridView.Rows.Count != 0 &&
                                 mainForm.ObjectdataGridView.CurrentRow.Index == mainForm.ObjectdataGridView.Rows.Count - 1)
                        {
                            // The current row is the last row. Example: 5 rows with current index
                            // 4 and one row selected enables ToBegin and Back only. A multi-row
                            // selection gives the same ToBegin and ToEnd pair as in the first-row
                            // case.
                            if (mainForm.ObjectdataGridView.Rows.Count > 1 &&
                                mainForm.ObjectdataGridView.SelectedRows.Count > 0)
                            {
                                if (mainForm.ObjectdataGridView.SelectedRows.Count == 1)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = true;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = false;
                                }
                                else if (mainForm.ObjectdataGridView.SelectedRows.Count > 1)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                            }
                        }//-----------------
                        else if (mainForm.ObjectdataGridView.Visible == true &&
                                 mainForm.ObjectdataGridView.Rows.Count != 0)
                        {
                            // Reached when the grid is visible and not empty but the current row
                            // is neither first nor last, or when CurrentRow is null. Example: 5
                            // rows, current index 2, one row selected: all four arrows are
                            // enabled.
                            if (mainForm.ObjectdataGridView.Rows.Count > 1 &&
                                mainForm.ObjectdataGridView.SelectedRows.Count > 0)
                            {
                                if (mainForm.ObjectdataGridView.SelectedRows.Count == 1)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = true;
                                    mainForm.navigatorToolStripButtonForward.Enabled = true;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                                else
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                            }
                        }//------
                        else if (mainForm.dataGridViewTree.Visible == true &&
                                 mainForm.dataGridViewTree.CurrentRow != null &&
                                 mainForm.dataGridViewTree.Rows.Count != 0 &&
                                 mainForm.dataGridViewTree.CurrentRow.Index == 0)
                        {
                            // The tree branches run only when the object grid is hidden or empty,
                            // because the branch above catches any visible grid with rows. The
                            // tree handles only single selection, so with several rows selected
                            // all four arrows stay disabled.
                            if (mainForm.dataGridViewTree.Rows.Count > 1 &&
                                mainForm.dataGridViewTree.SelectedRows.Count == 1)
                            {
                                mainForm.navigatorToolStripButtonToBegin.Enabled = false;
                                mainForm.navigatorToolStripButtonBack.Enabled = false;
                                mainForm.navigatorToolStripButtonForward.Enabled = true;
                                mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                            }

                        }//--------
                        else if (mainForm.dataGridViewTree.Visible == true &&
                                 mainForm.dataGridViewTree.CurrentRow != null &&
                                 mainForm.dataGridViewTree.Rows.Count != 0 &&
                                 mainForm.dataGridViewTree.CurrentRow.Index == mainForm.dataGridViewTree.Rows.Count - 1)
                        {
                            // Last row of the tree: Back and ToBegin are enabled. Example: 3 tree
                            // rows with current index 2 and one row selected.
                            if (mainForm.dataGridViewTree.Rows.Count > 1 &&
                                mainForm.dataGridViewTree.SelectedRows.Count == 1)
                            {
                                mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                mainForm.navigatorToolStripButtonBack.Enabled = true;
                                mainForm.navigatorToolStripButtonForward.Enabled = false;
                                mainForm.navigatorToolStripButtonToEnd.Enabled = false;
                            }
                        }//--------
                        else if (mainForm.dataGridViewTree.Visible == true &&
                                 mainForm.dataGridViewTree.Rows.Count != 0 &&
                                 mainForm.dataGridViewTree.Rows.Count > 1 &&
                                 mainForm.dataGridViewTree.SelectedRows.Count == 1)
                        {
                            // Any other tree position with one selected row and more than one row
                            // enables all four arrows. Unlike the cases above, CurrentRow is not
                            // tested here.
                            mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                            mainForm.navigatorToolStripButtonBack.Enabled = true;
                            mainForm.navigatorToolStripButtonForward.Enabled = true;
                            mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                        }

                    }//------------
                    else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                    {
                        //------
                        if (mainForm.OperationdataGridView.Visible == true &&
                            mainForm.OperationdataGridView.CurrentRow != null &&
                            mainForm.OperationdataGridView.Rows.Count != 0 &&
                            mainForm.OperationdataGridView.CurrentRow.Index == 0)
                        {
                            // The operation grid follows the same first-row, last-row and middle
                            // rules as the object grid. When several rows are selected, ToBegin
                            // and ToEnd are enabled.
                            if (mainForm.OperationdataGridView.Rows.Count > 1 &&
                                mainForm.OperationdataGridView.SelectedRows.Count > 0)
                            {
                                if (mainForm.OperationdataGridView.SelectedRows.Count == 1)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = false;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = true;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                                else
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                            }
                        }//---------
                        else if (mainForm.OperationdataGridView.Visible == true &&
                                 mainForm.OperationdataGridView.CurrentRow != null &&
                                 mainForm.OperationdataGridView.Rows.Count != 0 &&
                                 mainForm.OperationdataGridView.CurrentRow.Index == mainForm.OperationdataGridView.Rows.Count - 1)
                        {
                            // Last operation row: example 4 rows with current index 3 and one row
                            // selected gives ToBegin and Back.
                            if (mainForm.OperationdataGridView.Rows.Count > 1 &&
                                mainForm.OperationdataGridView.SelectedRows.Count > 0)
                            {
                                if (mainForm.OperationdataGridView.SelectedRows.Count == 1)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = true;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = false;
                                }
                                else
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                            }
                        }//-------
                        else if (mainForm.OperationdataGridView.Visible == true &&
                                 mainForm.OperationdataGridView.Rows.Count != 0)
                        {
                            // Middle of the operation grid, or no current row. This case catches
                            // any visible grid with rows, so the operation tree below is reached
                            // only while the grid is hidden or empty.
                            if (mainForm.OperationdataGridView.Rows.Count > 1 &&
                                mainForm.OperationdataGridView.SelectedRows.Count > 0)
                            {
                                if (mainForm.OperationdataGridView.SelectedRows.Count == 1)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = true;
                                    mainForm.navigatorToolStripButtonForward.Enabled = true;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                                else
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                            }
                        }//-------
                        else if (mainForm.dataGridViewTree2.Visible == true &&
                                 mainForm.dataGridViewTree2.CurrentRow != null &&
                                 mainForm.dataGridViewTree2.Rows.Count != 0 &&
                                 mainForm.dataGridViewTree2.CurrentRow.Index == 0)
                        {
                            // The operation tree, like the object tree, changes the arrows only
                            // when exactly one row is selected.
                            if (mainForm.dataGridViewTree2.Rows.Count > 1 &&
                                mainForm.dataGridViewTree2.SelectedRows.Count == 1)
                            {
                                mainForm.navigatorToolStripButtonToBegin.Enabled = false;
                                mainForm.navigatorToolStripButtonBack.Enabled = false;
                                mainForm.navigatorToolStripButtonForward.Enabled = true;
                                mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                            }
                        }//--------
                        else if (mainForm.dataGridViewTree2.Visible == true &&
                                 mainForm.dataGridViewTree2.CurrentRow != null &&
                                 mainForm.dataGridViewTree2.Rows.Count != 0 &&
                                 mainForm.dataGridViewTree2.CurrentRow.Index == mainForm.dataGridViewTree2.Rows.Count - 1)
                        {
                            if (mainForm.dataGridViewTree2.Rows.Count > 1 &&
                                mainForm.dataGridViewTree2.SelectedRows.Count == 1)
                            {
                                mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                mainForm.navigatorToolStripButtonBack.Enabled = true;
                                mainForm.navigatorToolStripButtonForward.Enabled = false;
                                mainForm.navigatorToolStripButtonToEnd.Enabled = false;
                            }
                        }//--------
                        else if (mainForm.dataGridViewTree2.Visible == true &&
                                 mainForm.dataGridViewTree2.Rows.Count != 0 &&
                                 mainForm.dataGridViewTree2.Rows.Count > 1 &&
                                 mainForm.dataGridViewTree2.SelectedRows.Count == 1)
                        {
                            // Any other position in the operation tree with one selected row and
                            // more than one row: all four arrows are enabled.
                            mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                            mainForm.navigatorToolStripButtonBack.Enabled = true;
                            mainForm.navigatorToolStripButtonForward.Enabled = true;
                            mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Exceptions are swallowed; the cursor is reset and the arrows keep whatever
                // values they had reached.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление кнопок навигатора стрелок для прорисовки invis (когда другая вкладка)
        public void navigatorArrowIcons(MainForm mainForm)
        {
            // Arrow state for the icon views. Its entry test is the opposite of navigatorArrow's
            // for each tab: the object tab with the table view unchecked, or the operation tab
            // with both its grid and its tree hidden. Arrows change only while focusNone is true;
            // otherwise the initial reset leaves all four disabled.
            try
            {
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.tableViewToolStripMenuItem.Checked == false ||
                   (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.OperationdataGridView.Visible == false &&
                    mainForm.dataGridViewTree2.Visible == false))
                {
                    // Reset to disabled first. With focusNone false, or with an empty icon list,
                    // nothing below re-enables them.
                    mainForm.navigatorToolStripButtonToBegin.Enabled = false;
                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                    mainForm.navigatorToolStripButtonToEnd.Enabled = false;

                    // The position is taken from the list's FocusedItem. With one item selected
                    // the rules are the same as for grid rows: first item gives Forward and ToEnd,
                    // last item gives ToBegin and Back, and a middle item gives all four.
                    if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.focusNone == true)
                    {
                        //---------------
                        if (mainForm.listViewIcons.Items.Count != 0 &&
                            mainForm.listViewIcons.FocusedItem != null &&
                            mainForm.listViewIcons.FocusedItem.Index == 0)
                        {
                            // Each matching branch calls Select on the icon list first, which
                            // moves input focus to it. A refresh can therefore take focus away
                            // from whichever control held it.
                            mainForm.listViewIcons.Select();

                            if (mainForm.listViewIcons.Items.Count > 1 &&
                                mainForm.listViewIcons.SelectedItems.Count > 0)
                            {
                                if (mainForm.listViewIcons.SelectedItems.Count == 1)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = false;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = true;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                                else
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                            }

                        }//---------------
                        else if (mainForm.listViewIcons.Items.Count != 0 &&
                                 mainForm.listViewIcons.FocusedItem != null &&
                                 mainForm.listViewIcons.FocusedItem.Index == (mainForm.listViewIcons.Items.Count - 1))
                        {
                            mainForm.listViewIcons.Select();

                            // Both conditions of the inner test reduce to exactly one selected
                            // item. Zero or several selected items fall to the else case and
                            // enable ToBegin and ToEnd.
                            if (mainForm.listViewIcons.Items.Count > 1)
                            {
                                if (mainForm.listViewIcons.SelectedItems.Count == 1 &&
                                    mainForm.listViewIcons.SelectedItems.Count > 0)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = true;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = false;
                                }
                                else
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                            }
                        }//-----------------
                        else if (mainForm.listViewIcons.Items.Count != 0)
                        {
                            mainForm.listViewIcons.Select();

                            if (mainForm.listViewIcons.Items.Count > 1 &&
                                mainForm.listViewIcons.SelectedItems.Count > 0)
                            {
                                if (mainForm.listViewIcons.SelectedItems.Count == 1)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = true;
                                    mainForm.navigatorToolStripButtonForward.Enabled = true;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                                else
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                            }
                        }
                    }//------------
                    else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.focusNone == true)
                    {
                        //-------
                        if (mainForm.listViewIcons2.Items.Count != 0 &&
                            mainForm.listViewIcons2.FocusedItem != null &&
                            mainForm.listViewIcons2.FocusedItem.Index == 0)
                        {
                            // The operation icon list uses the same first-item, last-item and
                            // middle rules as the object icon list, on listViewIcons2.
                            mainForm.listViewIcons2.Select();

                            if (mainForm.listViewIcons2.Items.Count > 1 &&
                                mainForm.listViewIcons2.SelectedItems.Count > 0)
                            {
                                if (mainForm.listViewIcons2.SelectedItems.Count == 1)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = false;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = true;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                                else
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                            }
                        }//---------
                        else if (mainForm.listViewIcons2.Items.Count != 0 &&
                                 mainForm.listViewIcons2.FocusedItem != null &&
                                 mainForm.listViewIcons2.FocusedItem.Index == mainForm.listViewIcons2.Items.Count - 1)
                        {
                            mainForm.listViewIcons2.Select();

                            if (mainForm.listViewIcons2.Items.Count > 1 &&
                                mainForm.listViewIcons2.SelectedItems.Count > 0)
                            {
                                if (mainForm.listViewIcons2.SelectedItems.Count == 1)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = true;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = false;
                                }
                                else
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                            }
                        }//-------
                        else if (mainForm.listViewIcons2.Items.Count != 0 &&
                                 mainForm.listViewIcons2.FocusedItem != null)
                        {
                            mainForm.listViewIcons2.Select();

                            // As with the object icons, zero or several selected items take the
                            // else case and enable only ToBegin and ToEnd.
                            if (mainForm.listViewIcons2.Items.Count > 1)
                            {
                                if (mainForm.listViewIcons2.SelectedItems.Count == 1 &&
                                    mainForm.listViewIcons2.SelectedItems.Count > 0)
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = true;
                                    mainForm.navigatorToolStripButtonForward.Enabled = true;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                                else
                                {
                                    mainForm.navigatorToolStripButtonToBegin.Enabled = true;
                                    mainForm.navigatorToolStripButtonBack.Enabled = false;
                                    mainForm.navigatorToolStripButtonForward.Enabled = false;
                                    mainForm.navigatorToolStripButtonToEnd.Enabled = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Failures are dropped after resetting the cursor.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление информации кнопок количество строк
        public void allRowsNavigator(MainForm mainForm)
        {
            // Writes "<word> <count>" into the navigator label. The count comes from the first
            // visible view of the current tab, in the order grid, tree, icons.
            try
            {
                //----
                string str = "из";

                // The UI culture name is compared exactly with "en-US". Any other culture,
                // including other English ones, keeps the Russian default word.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    str = "of";
                }
                //----
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                {
                    if (mainForm.ObjectdataGridView.Visible == true)
                    {
                        int count = mainForm.ObjectdataGridView.Rows.Count;

                        // While a filter is active, hidden rows stay in Rows, so only the visible
                        // ones are counted. Example: 10 rows with 3 hidden reads "of 7" under
                        // en-US, while without a filter it reads "of 10".
                        if (mainForm.filterOn == true)
                        {
                            int count1 = 0;
                            for (int k = 0; k < mainForm.ObjectdataGridView.Rows.Count; k++)
                            {
                                if (mainForm.ObjectdataGridView.Rows[k].Visible == true)
                                {
                                    count1++;
                                }
                            }

                            count = count1;
                        }

                        mainForm.navigatorToolStripLabel.Text = str + " " + count;
                    }
                    else if (mainForm.dataGridViewTree.Visible == true)
                    {
                        int count = mainForm.dataGridViewTree.Rows.Count;

                        if (mainForm.filterOn == true)
                        {
                            int count1 = 0;
                            for (int k = 0; k < mainForm.dataGridViewTree.Rows.Count; k++)
                            {
                                if (mainForm.dataGridViewTree.Rows[k].Visible == true)
                                {
                                    count1++;
                                }
                            }

                            count = count1;
                        }

                        mainForm.navigatorToolStripLabel.Text = str + " " + count;
                    }
                    else if (mainForm.listViewIcons.Visible == true)
                    {
                        // Icon views count every item. No filter flag is consulted for them.
                        int count = mainForm.listViewIcons.Items.Count;

                        mainForm.navigatorToolStripLabel.Text = str + " " + count;
                    }
                }//---------
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    if (mainForm.OperationdataGridView.Visible == true)
                    {
                        int count = mainForm.OperationdataGridView.Rows.Count;

                        // The operation tab has its own filter flag, filterOn2, independent of the
                        // object tab's filterOn.
                        if (mainForm.filterOn2 == true)
                        {
                            int count1 = 0;
                            for (int k = 0; k < mainForm.OperationdataGridView.Rows.Count; k++)
                            {
                                if (mainForm.OperationdataGridView.Rows[k].Visible == true)
                                {
                                    count1++;
                                }
                            }

                            count = count1;
                        }
                        
                        mainForm.navigatorToolStripLabel.Text = str + " " + count;
                    }
                    else if (mainForm.dataGridViewTree2.Visible == true)
                    {         
                        int count = mainForm.dataGridViewTree2.Rows.Count;

                        if (mainForm.filterOn2 == true)
                        {
                            int count1 = 0;
                            for (int k = 0; k < mainForm.dataGridViewTree2.Rows.Count; k++)
                            {
                                if (mainForm.dataGridViewTree2.Rows[k].Visible == true)
                                {
                                    count1++;
                                }
                            }

                            count = count1;
                        }

                        mainForm.navigatorToolStripLabel.Text = str + " " + count;
                    }
                    else if (mainForm.listViewIcons2.Visible == true)
                    {                        
                        // The operation icon list is counted in full, like the object icon list.
                        int count = mainForm.listViewIcons2.Items.Count;

                        mainForm.navigatorToolStripLabel.Text = str +  " " + count;
                    }
                }
            }
            catch (Exception error)
            {
                // On failure the label keeps its previous text and only the cursor is reset.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление информации кнопок позиций строк
        public void currentRowNavigator(MainForm mainForm)
        {
            try
            {

                // Writes the 1-based position of the single selected row into the navigator text
                // box. "-" is written when there is no current row or when the selection is not
                // exactly one.
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                {
                    if (mainForm.ObjectdataGridView.Visible == true)
                    {
                        if (mainForm.ObjectdataGridView.CurrentRow != null &&
                            mainForm.ObjectdataGridView.SelectedRows.Count == 1)
                        {
                            int count1 = 0;

                            // Without a filter, the position is the row index plus one. Example:
                            // index 3 is shown as 4.
                            if (mainForm.filterOn == false)
                            {
                                count1 = mainForm.ObjectdataGridView.SelectedRows[0].Index + 1;
                            }
                            else
                            {
                                // With a filter, the position counts visible rows up to and
                                // including the first selected one. Example: rows 0 to 5 with row
                                // 1 hidden and row 3 selected: rows 0, 2 and 3 are counted, so 3
                                // is shown instead of 4.
                                for (int k = 0; k < mainForm.ObjectdataGridView.Rows.Count; k++)
                                {
                                    if (mainForm.ObjectdataGridView.Rows[k].Visible == true)
                                    {
                                        count1++;

                                        if (mainForm.ObjectdataGridView.Rows[k].Selected == true)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }

                            mainForm.navigatorToolStripTextBox.Text = count1.ToString();
                        }
                        else
                        {
                            // "-" stands for no single selection: no current row, no selected row,
                            // or several selected rows.
                            mainForm.navigatorToolStripTextBox.Text = "-";
                        }
                    }
                    else if (mainForm.dataGridViewTree.Visible == true)
                    {
                        if (mainForm.dataGridViewTree.CurrentRow != null &&
                            mainForm.dataGridViewTree.SelectedRows.Count == 1)
                        {
                            int count1 = 0;

                            if (mainForm.filterOn == false)
                            {
                                // The tree view uses the same index or visible-count rule as the
                                // grid, driven by filterOn.
                                count1 = mainForm.dataGridViewTree.SelectedRows[0].Index + 1;
                            }
                            else
                            {
                                for (int k = 0; k < mainForm.dataGridViewTree.Rows.Count; k++)
                                {
                                    if (mainForm.dataGridViewTree.Rows[k].Visible == true)
                                    {
                                        count1++;

                                        if (mainForm.dataGridViewTree.Rows[k].Selected == true)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }

                            mainForm.navigatorToolStripTextBox.Text = count1.ToString();
                        }
                        else
                        {
                            mainForm.navigatorToolStripTextBox.Text = "-";
                        }
                    }
                    else if (mainForm.listViewIcons.Visible == true)
                    {
                        if (mainForm.listViewIcons.SelectedItems.Count == 1 &&
                            mainForm.listViewIcons.FocusedItem != null)
                        {
                            // Icon views take the focused item's index, not the selected item's,
                            // and apply no filter counting. Example: focused item 0 shows 1.
                            int count1 = mainForm.listViewIcons.FocusedItem.Index + 1;

                            mainForm.navigatorToolStripTextBox.Text = count1.ToString();
                        }
                        else
                        {
                            mainForm.navigatorToolStripTextBox.Text = "-";
                        }
                    }
                }//----------
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    if (mainForm.OperationdataGridView.Visible == true)
                    {
                        if (mainForm.OperationdataGridView.CurrentRow != null &&
                            mainForm.OperationdataGridView.SelectedRows.Count == 1)
                        {
                            int count1 = 0;

                            if (mainForm.filterOn2 == false)
                            {
                                // The operation grid and tree use filterOn2 to choose between the
                                // index and the visible-count rule.
                                count1 = mainForm.OperationdataGridView.SelectedRows[0].Index + 1;
                            }
                            else
                            {
                                for (int k = 0; k < mainForm.OperationdataGridView.Rows.Count; k++)
                                {
                                    if (mainForm.OperationdataGridView.Rows[k].Visible == true)
                                    {
                                        count1++;

                                        if (mainForm.OperationdataGridView.Rows[k].Selected == true)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }

                            mainForm.navigatorToolStripTextBox.Text = count1.ToString();
                        }
                        else
                        {
                            mainForm.navigatorToolStripTextBox.Text = "-";
                        }
                    }
                    else if (mainForm.dataGridViewTree2.Visible == true)
                    {
                        if (mainForm.dataGridViewTree2.CurrentRow != null &&
                            mainForm.dataGridViewTree2.SelectedRows.Count == 1)
                        {
                            int count1 = 0;

                            if (mainForm.filterOn2 == false)
                            {
                                count1 = mainForm.dataGridViewTree2.SelectedRows[0].Index + 1;
                            }
                            else
                            {
                                for (int k = 0; k < mainForm.dataGridViewTree2.Rows.Count; k++)
                                {
                                    if (mainForm.dataGridViewTree2.Rows[k].Visible == true)
                                    {
                                        count1++;

                                        if (mainForm.dataGridViewTree2.Rows[k].Selected == true)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }

                            mainForm.navigatorToolStripTextBox.Text = count1.ToString();
                        }
                        else
                        {
                            mainForm.navigatorToolStripTextBox.Text = "-";
                        }
                    }
                    else if (mainForm.listViewIcons2.Visible == true)
                    {
                        if (mainForm.listViewIcons2.SelectedItems.Count == 1 &&
                            mainForm.listViewIcons2.FocusedItem != null)
                        {
                            // The operation icon position is likewise focused index plus one.
                            int count1 = mainForm.listViewIcons2.FocusedItem.Index + 1;

                            mainForm.navigatorToolStripTextBox.Text = count1.ToString();
                        }
                        else
                        {
                            mainForm.navigatorToolStripTextBox.Text = "-";
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // If anything fails, the cursor is reset and the text box keeps its previous text.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //активация/деактивация кнопки аккумулятора
        public void activateNumberAccumulatorButton(MainForm mainForm)
        {
            // This method has no try/catch of its own, so an exception here propagates to the
            // caller of panelButtons. Its guard list is the longest in the class: it also stops
            // during tab selection, level moves, folder switches and visibility changes of the
            // views.
            if (mainForm.listViewSelectionOperationFunction == true)
                return;

            if (mainForm.OperationdataGridView_VisibleChangedFunction == true)
                return;

            if (mainForm.dataGridViewTree2_VisibleChangedFunction == true)
                return;
            //---------------------
            if (mainForm.causalToActionFunction == true)
                return;
            if (mainForm.multiEditObjectFunction == true)
                return;
            if (mainForm.sendLinkFunction == true)
                return;
            if (mainForm.afterPropertyFunction == true)
                return;
            if (mainForm.CreateObjectsFunction == true)
                return;
            if (mainForm.JoinObjectsFunction == true)
                return;
            if (mainForm.ChangeObjectsFunction == true)
                return;
            if (mainForm.DeliveryObjectsFunction == true)
                return;
            if (mainForm.CutObjectsFunction == true)
                return;
            if (mainForm.DeleteObjectsFunction == true)
                return;
            if (mainForm.ChangeOperationsFunction == true)
                return;
            if (mainForm.DeleteOperationsFunction == true)
                return;
            if (mainForm.SelectTabControlFunction == true)
                return;
            if (mainForm.reWriteSelectedRowsObjectFunction == true)
                return;
            if (mainForm.reWriteSelectedRowsOperationFunction == true)
                return;
            if (mainForm.dateTimePicker_ValueChangedFunction == true)
                return;
            if (mainForm.cancelFilterFunction == true)
                return;
            if (mainForm.afterNewFilterFunction == true)
                return;
            if (mainForm.upToLevelFunction == true)
                return;
            if (mainForm.downToLevelFunction == true)
                return;
            if (mainForm.filterWinFunction == true)
                return;
            if (mainForm.dataGridViewTree_VisibleChanged_1Function == true)
                return;
            if (mainForm.switchFolderFunction == true)
                return;
            if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                return;
            if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                return;

            //--------
            if (mainForm.accumulator == 0)
            {
                // toolStripLabelSelect is enabled for any non-zero accumulator value and disabled
                // only at exactly 0.
                mainForm.toolStripLabelSelect.Enabled = false;
            }
            else
            {
                mainForm.toolStripLabelSelect.Enabled = true;
            }
        }

        //активация/деактивация кнопки аккумулятора
        public void activateAccumulatorButton(MainForm mainForm)
        {
            try
            {
                // Only three flags stop this method early, far fewer than in its neighbours, so
                // Remember is still updated while flags such as CreateObjectsFunction are set.
                if (mainForm.listViewSelectionOperationFunction == true)
                    return;

                if (mainForm.OperationdataGridView_VisibleChangedFunction == true)
                    return;

                if (mainForm.dataGridViewTree2_VisibleChangedFunction == true)
                    return;
                //---------------------

                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation ||
                    (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == true &&
                          mainForm.level < mainForm.levelTree - 1) ||
                    (mainForm.ObjectdataGridView.Visible == true && mainForm.ObjectdataGridView.SelectedRows.Count == 0) ||
                    (mainForm.dataGridViewTree.Visible == true && mainForm.dataGridViewTree.SelectedRows.Count == 0) ||
                    (mainForm.accumulator == 50) ||
                    (mainForm.splitContainer1.Visible == true && mainForm.listViewIcons.SelectedItems.Count == 0))
                {
                    // Any one of six cases disables Remember in both the toolbar and the menu.
                    // These are: the operation tab; an object folder above the last level; a
                    // visible grid, tree or icon panel with nothing selected; or an accumulator of
                    // exactly 50. Example: object table view with 2 rows selected and accumulator
                    // 3 enables it, while accumulator 50 disables it.
                    mainForm.toolStripButtonRemember.Enabled = false;
                    mainForm.rememberToolStripMenuItem.Enabled = false;
                }
                else
                {
                    // All other cases enable the toolbar button and the menu item together.
                    mainForm.toolStripButtonRemember.Enabled = true;
                    mainForm.rememberToolStripMenuItem.Enabled = true;
                }
            }
            catch (Exception error)
            {
                // The exception is swallowed and both controls keep their last state.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //активация/деактивация кнопки очистки аккумулятора
        private void activateClearAccumulatorButton(MainForm mainForm)
        {
            // The guards cover both list-view selection handlers and the object grid's visibility
            // change as well. While any of them is set, the Clear and Forget controls keep their
            // state.
            if (mainForm.listViewSelectionOperationFunction == true)
                return;

            if (mainForm.listViewSelectionObjectFunction == true)
                return;

            if (mainForm.ObjectdataGridView_VisibleChangedFunction == true)
                return;

            if (mainForm.OperationdataGridView_VisibleChangedFunction == true)
                return;

            if (mainForm.dataGridViewTree2_VisibleChangedFunction == true)
                return;
            //--------------
            if (mainForm.causalToActionFunction == true)
                return;
            if (mainForm.multiEditObjectFunction == true)
                return;
            if (mainForm.sendLinkFunction == true)
                return;
            if (mainForm.afterPropertyFunction == true)
                return;
            if (mainForm.CreateObjectsFunction == true)
                return;
            if (mainForm.JoinObjectsFunction == true)
                return;
            if (mainForm.ChangeObjectsFunction == true)
                return;
            if (mainForm.DeliveryObjectsFunction == true)
                return;
            if (mainForm.CutObjectsFunction == true)
                return;
            if (mainForm.DeleteObjectsFunction == true)
                return;
            if (mainForm.dateTimePicker_ValueChangedFunction == true)
                return;
            if (mainForm.cancelFilterFunction == true)
                return;
            if (mainForm.afterNewFilterFunction == true)
                return;
            if (mainForm.upToLevelFunction == true)
                return;
            if (mainForm.downToLevelFunction == true)
                return;
            if (mainForm.filterWinFunction == true)
                return;
            if (mainForm.dataGridViewTree_VisibleChanged_1Function == true)
                return;
            if (mainForm.switchFolderFunction == true)
                return;
            if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                return;
            if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                return;

            //------
            if (mainForm.accumulator == 0)
            {
                // Clear and Forget are only meaningful with something in the accumulator. 0
                // disables both, and any other value enables both.
                mainForm.toolStripButtonClear.Enabled = false;
                mainForm.forgetToolStripMenuItem.Enabled = false;
            }
            else
            {
                mainForm.toolStripButtonClear.Enabled = true;
                mainForm.forgetToolStripMenuItem.Enabled = true;
            }
        }

        //активация/деактивация кнопки на уровень выше
        private void activateUpToLevelButton(MainForm mainForm)
        {
            try
            {
                // While any of these flags is set, the four up-level controls are left untouched
                // for this refresh.
                if (mainForm.listViewSelectionOperationFunction == true)
                    return;

                if (mainForm.listViewSelectionObjectFunction == true)
                    return;

                if (mainForm.causalToActionFunction == true)
                    return;
                if (mainForm.multiEditObjectFunction == true)
                    return;
                if (mainForm.sendLinkFunction == true)
                    return;
                if (mainForm.CreateObjectsFunction == true)
                    return;
                if (mainForm.JoinObjectsFunction == true)
                    return;
                if (mainForm.ChangeObjectsFunction == true)
                    return;
                if (mainForm.DeliveryObjectsFunction == true)
                    return;
                if (mainForm.CutObjectsFunction == true)
                    return;
                if (mainForm.DeleteObjectsFunction == true)
                    return;
                if (mainForm.ChangeOperationsFunction == true)
                    return;
                if (mainForm.DeleteOperationsFunction == true)
                    return;
                if (mainForm.reWriteSelectedRowsObjectFunction == true)
                    return;
                if (mainForm.reWriteSelectedRowsOperationFunction == true)
                    return;
                if (mainForm.cancelFilterFunction == true)
                    return;
                if (mainForm.afterNewFilterFunction == true)
                    return;
                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;
                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;

                //--------------------------
                if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == true &&
                           mainForm.level != 0) || (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation &&
                                                        mainForm.regimViewFile2 == true && mainForm.level2 != 0))
                {
                    // Going up is possible only in folder mode away from the root, on the tab
                    // being shown. Level 0 disables it and any other level enables it; flat mode
                    // always disables it. Example: object tab in folder mode at level 2 enables
                    // all four up controls.
                    mainForm.toolStripButtonUpLevel.Enabled = true;
                    mainForm.upLevelToolStripMenuItem.Enabled = true;
                    mainForm.upToolStripMenuItem.Enabled = true;
                    mainForm.levelUpToolStripMenuItem.Enabled = true;
                }
                else
                {
                    mainForm.toolStripButtonUpLevel.Enabled = false;
                    mainForm.upLevelToolStripMenuItem.Enabled = false;
                    mainForm.upToolStripMenuItem.Enabled = false;
                    mainForm.levelUpToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception error)
            {
                // If this fails, the up controls keep their previous state and only the cursor is
                // reset.
                mainForm.Cursor = Cursors.Default;
            }
        }
        //***************************
        private void buttonDownTrue(MainForm mainForm)
        {
            // Enables the four down-level controls as one group: the toolbar button, two menu
            // items and the level menu item. menuIcons later mirrors downToolStripMenuItem into
            // the level menu item.
            mainForm.toolStripButtonDownLevel.Enabled = true;
            mainForm.downLevelToolStripMenuItem.Enabled = true;
            mainForm.downToolStripMenuItem.Enabled = true;
            mainForm.levelDownToolStripMenuItem.Enabled = true;
        }
        //***************************
        private void buttonDownFalse(MainForm mainForm)
        {
            // Disables the same four down-level controls; it serves as the default state and as
            // the explicit negative result.
            mainForm.toolStripButtonDownLevel.Enabled = false;
            mainForm.downLevelToolStripMenuItem.Enabled = false;
            mainForm.downToolStripMenuItem.Enabled = false;
            mainForm.levelDownToolStripMenuItem.Enabled = false;
        }
        //активация/деактивация кнопки на уровень ниже
        private void activateDownToLevelButton(MainForm mainForm)
        {
            // Starts from disabled, so every case not matched below keeps the down controls off.
            // Examples are no current row, several selected rows, or a table-view grid, which has
            // no branch here.
            try
            {
                //---------------------
                buttonDownFalse(mainForm);
                //------------
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                {
                    if (mainForm.dataGridViewTree.Visible == true &&
                        mainForm.dataGridViewTree.CurrentRow != null &&
                        mainForm.dataGridViewTree.SelectedRows.Count == 1)
                    {
                        // On the object tab, going down needs folder mode and a lower level. With
                        // levelTree 3, levels 0 and 1 enable it and level 2, the last, disables
                        // it.
                        if (mainForm.regimViewFile == true &&
                           mainForm.level < mainForm.levelTree - 1)
                        {
                            buttonDownTrue(mainForm);
                        }
                        else
                        {
                            buttonDownFalse(mainForm);
                        }
                    }//------
                    else if (mainForm.splitContainer1.Visible == true &&
                             mainForm.listViewIcons.FocusedItem != null &&
                             mainForm.listViewIcons.SelectedItems.Count == 1)
                    {
                        // The object icon view uses the same level rule, triggered by one selected
                        // icon that is also focused.
                        if (mainForm.regimViewFile == true &&
                           mainForm.level < mainForm.levelTree - 1)
                        {
                            buttonDownTrue(mainForm);
                        }
                        else
                        {
                            buttonDownFalse(mainForm);
                        }
                    }
                }//--------
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    if (mainForm.dataGridViewTree2.Visible == true &&
                        mainForm.dataGridViewTree2.CurrentRow != null &&
                        mainForm.dataGridViewTree2.SelectedRows.Count == 1)
                    {
                        // On the operation tab only folder mode is checked, not the level, so down
                        // stays enabled at any level as long as one tree row or icon is selected.
                        if (mainForm.regimViewFile2 == true)
                        {
                            buttonDownTrue(mainForm);
                        }
                        else
                        {
                            buttonDownFalse(mainForm);
                        }
                    }//-------
                    else if (mainForm.splitContainer2.Visible == true &&
                             mainForm.listViewIcons2.FocusedItem != null &&
                             mainForm.listViewIcons2.SelectedItems.Count == 1)
                    {
                        if (mainForm.regimViewFile2 == true)
                        {
                            buttonDownTrue(mainForm);
                        }
                        else
                        {
                            buttonDownFalse(mainForm);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // The exception is swallowed; the down controls keep the state reached before it.
                mainForm.Cursor = Cursors.Default;
            }
        }
        
        //меню папок
        private void menuIcons(MainForm mainForm)
        {
            try
            {
                // Same guards as the up-level routine plus the date-picker and filter-window
                // flags. While one is set, the level menu items keep their state.
                if (mainForm.listViewSelectionOperationFunction == true)
                    return;
                //------------------
                if (mainForm.listViewSelectionObjectFunction == true)
                    return;
                if (mainForm.causalToActionFunction == true)
                    return;
                if (mainForm.multiEditObjectFunction == true)
                    return;
                if (mainForm.sendLinkFunction == true)
                    return;
                if (mainForm.CreateObjectsFunction == true)
                    return;
                if (mainForm.JoinObjectsFunction == true)
                    return;
                if (mainForm.ChangeObjectsFunction == true)
                    return;
                if (mainForm.DeliveryObjectsFunction == true)
                    return;
                if (mainForm.CutObjectsFunction == true)
                    return;
                if (mainForm.DeleteObjectsFunction == true)
                    return;
                if (mainForm.ChangeOperationsFunction == true)
                    return;
                if (mainForm.DeleteOperationsFunction == true)
                    return;
                if (mainForm.reWriteSelectedRowsObjectFunction == true)
                    return;
                if (mainForm.reWriteSelectedRowsOperationFunction == true)
                    return;
                if (mainForm.dateTimePicker_ValueChangedFunction == true)
                    return;
                if (mainForm.cancelFilterFunction == true)
                    return;
                if (mainForm.afterNewFilterFunction == true)
                    return;
                if (mainForm.filterWinFunction == true)
                    return;
                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;
                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;

                //-------------------
                if (mainForm.upToolStripMenuItem.Enabled == true)
                {
                    // Copies upToolStripMenuItem, set just before by activateUpToLevelButton. If
                    // that method returned early, the copy reflects whatever state the item had
                    // before.
                    mainForm.levelUpToolStripMenuItem.Enabled = true;
                }
                else
                {
                    mainForm.levelUpToolStripMenuItem.Enabled = false;
                }
                //-------------
                if (mainForm.downToolStripMenuItem.Enabled == true)
                {
                    // Mirrors downToolStripMenuItem, set by buttonDownTrue or buttonDownFalse in
                    // activateDownToLevelButton.
                    mainForm.levelDownToolStripMenuItem.Enabled = true;
                }
                else
                {
                    mainForm.levelDownToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception error)
            {
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление кнопок Pasta, Future
        private void activatePastButton(OleDbConnection connection, MainForm mainForm)
        {
            try
            {
                // This method has fewer guards than the menu routines: object create, join, change
                // and delete flags do not stop it, only the listed selection and operation flags.
                if (mainForm.listViewSelectionOperationFunction == true)
                    return;

                if (mainForm.causalToActionFunction == true)
                    return;

                if (mainForm.ChangeOperationsFunction == true)
                    return;

                if (mainForm.DeleteOperationsFunction == true)
                    return;

                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;

                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;

                // Disabled up front. A missing current row, an unmatched tab or mode, or an
                // exception in the conversion or query all leave it disabled.
                mainForm.pastToolStripMenuItem.Enabled = false;

                // A current row in the object grid is required even when the icon view is shown,
                // because the Plus value is read from that row in both views.
                if (mainForm.ObjectdataGridView.CurrentRow != null)
                {
                    {
                        // Past is possible only in flat mode or at the last folder level of the
                        // object tab. On the operation tab and in higher folders it stays off.
                        if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == false) ||
                            (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == true &&
                             mainForm.level >= mainForm.levelTree - 1))
                        {
                            if ((mainForm.ObjectdataGridView.Visible == true && mainForm.ObjectdataGridView.SelectedRows.Count == 1) ||
                                (mainForm.splitContainer1.Visible == true && mainForm.listViewIcons.FocusedItem != null
                                && mainForm.listViewIcons.SelectedItems.Count == 1))
                            {
                                int prop = 0;
                                // Without a Plus column, prop stays 0 and the lookup below is made
                                // for ID 0. Cell text that is not an integer, such as an empty
                                // string, makes Convert.ToInt32 throw, and the catch keeps the
                                // item disabled.
                                if (mainForm.ObjectdataGridView.Columns["Plus"] != null)
                                {
                                    prop = Convert.ToInt32(mainForm.ObjectdataGridView.CurrentRow.Cells["Plus"].Value.ToString());
                                }

                                int typeOperation = 0;

                                // Reads the TypeOperation column of the Operations row whose ID
                                // equals prop, through the shared SelectFromBase helper. The ID is
                                // appended to the WHERE text as an integer.
                                typeOperation = getFromBase.getInt(connection, "Operations", " WHERE Operations.ID = " + prop, "TypeOperation");

                                //-------
                                if (typeOperation == 1 || typeOperation == 12)
                                {
                                    // Types 1 and 12 disable Past and every other value enables
                                    // it. Type 1 is the one setTypeObjectOrOperation labels as
                                    // adding things.
                                    mainForm.pastToolStripMenuItem.Enabled = false;
                                }
                                else
                                {
                                    mainForm.pastToolStripMenuItem.Enabled = true;
                                }
                            }
                            else
                            {
                                // No single selected row or icon: Past stays disabled.
                                mainForm.pastToolStripMenuItem.Enabled = false;
                            }
                        }
                        else
                        {
                            mainForm.pastToolStripMenuItem.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Conversion or query errors end here with the item still disabled from the reset.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление кнопки Future
        private void activateFutureButton(OleDbConnection connection, MainForm mainForm)
        {
            try
            {
                // This method uses the same six guards as activatePastButton; only those flags
                // keep Future unchanged.
                if (mainForm.listViewSelectionOperationFunction == true)
                    return;

                if (mainForm.causalToActionFunction == true)
                    return;

                if (mainForm.ChangeOperationsFunction == true)
                    return;

                if (mainForm.DeleteOperationsFunction == true)
                    return;

                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;

                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;

                //--------------------
                mainForm.futureToolStripMenuItem.Enabled = false;

                // The grid clause needs only a visible grid with a current row on the object tab.
                // The icon clause also needs flat mode or the last folder level. In both cases the
                // inner test still needs exactly one selected grid row and a Minus column.
                if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.ObjectdataGridView.Visible == true &&
                    mainForm.ObjectdataGridView.CurrentRow != null) ||
                   (mainForm.listViewIcons.Visible == true && mainForm.listViewIcons.FocusedItem != null 
                    && mainForm.listViewIcons.SelectedItems.Count == 1 &&
                    (mainForm.regimViewFile == false || (mainForm.regimViewFile == true &&
                     mainForm.level >= mainForm.levelTree - 1))))
                {
                    if (mainForm.ObjectdataGridView.SelectedRows.Count == 1 &&
                        mainForm.ObjectdataGridView.Columns["Minus"] != null)
                    {
                        // An empty Minus cell disables Future without any query, and any other
                        // text is converted and looked up. Example: Minus "42" queries ID 42 and
                        // enables Future unless that operation's type is 8 or 12.
                        if (mainForm.ObjectdataGridView.CurrentRow != null &&
                            mainForm.ObjectdataGridView.CurrentRow.Cells["Minus"].Value.ToString() == "")
                        {
                            mainForm.futureToolStripMenuItem.Enabled = false;
                        }
                        else if (mainForm.ObjectdataGridView.CurrentRow != null)
                        {
                            int prop = Convert.ToInt32(mainForm.ObjectdataGridView.CurrentRow.Cells["Minus"].Value.ToString());

                            int typeOperation = 0;
                            
                            typeOperation = getFromBase.getInt(connection, "Operations", " WHERE Operations.ID = " + prop, "TypeOperation");

                            // Types 8 and 12 disable Future. Type 8 is the one
                            // setTypeObjectOrOperation labels as deleting things.
                            if (typeOperation == 8 || typeOperation == 12)
                            {
                                mainForm.futureToolStripMenuItem.Enabled = false;
                            }
                            else
                            {
                                mainForm.futureToolStripMenuItem.Enabled = true;

                            }
                        }
                    }
                    else
                    {
                        // Without exactly one selected grid row, or without a Minus column, Future
                        // stays disabled.
                        mainForm.futureToolStripMenuItem.Enabled = false;
                    }
                }
            }
            catch (Exception error)
            {
                // Any failure leaves Future disabled from the reset and restores the cursor.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление кнопок создания операций
        private void activateCreateButton(MainForm mainForm)
        {
            try
            {
                // Only the two tree-selection flags stop this method. All other flags let the
                // create-operation item be re-evaluated.
                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;

                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;

                //----------------
                mainForm.toOperationToolStripMenuItem.Enabled = false;

                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    // In flat mode or at the last folder level of the operation tab, the decision
                    // is taken from the current operation row and the method returns. Rows of type
                    // 16, 17 or 11 fall through to the object-tab test below, which then disables
                    // the item because the tab is not the object tab.
                    if (!mainForm.regimViewFile2 ||
                        (mainForm.regimViewFile2 && mainForm.level2 >= mainForm.levelTree2 - 1))//последняя папка
                    {
                        if (mainForm.OperationdataGridView.CurrentRow != null &&
                            Convert.ToInt32(mainForm.OperationdataGridView.CurrentRow.Cells["TypeOperation"].Value) != 16 &&
                            Convert.ToInt32(mainForm.OperationdataGridView.CurrentRow.Cells["TypeOperation"].Value) != 17 &&
                            Convert.ToInt32(mainForm.OperationdataGridView.CurrentRow.Cells["TypeOperation"].Value) != 11)
                        {
                            //поменяла не table но grid
                            if (mainForm.OperationdataGridView.CurrentRow != null &&
                                mainForm.OperationdataGridView.SelectedRows.Count == 1)
                            {
                                //---
                                int typeOperation = Convert.ToInt32(mainForm.OperationdataGridView.CurrentRow.Cells["TypeOperation"].Value);

                                //------
                                if (typeOperation == 5 || typeOperation == 8)
                                {
                                    // Types 5 and 8 disable the item. Example: type 4 with one row
                                    // selected enables it, while the same row with a second row
                                    // also selected disables it.
                                    mainForm.toOperationToolStripMenuItem.Enabled = false;
                                }
                                else
                                {
                                    mainForm.toOperationToolStripMenuItem.Enabled = true;
                                }
                            }
                            else
                            {
                                mainForm.toOperationToolStripMenuItem.Enabled = false;
                            }

                            // Returning here keeps the object-tab test below from overwriting the
                            // result just set.
                            return;
                        }
                    }
                }

                if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == false) ||
                    (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == true &&
                    mainForm.level >= mainForm.levelTree - 1))
                {
                    {
                        // On the object tab the table view reads the grid selection and the icon
                        // view reads the icon list. Exactly one selected element enables the item.
                        if (mainForm.tableViewToolStripMenuItem.Checked == true)
                        {
                            if (mainForm.ObjectdataGridView.SelectedRows.Count == 1)
                            {
                                mainForm.toOperationToolStripMenuItem.Enabled = true;
                            }
                            else
                            {
                                mainForm.toOperationToolStripMenuItem.Enabled = false;
                            }
                        }
                        else if (mainForm.tableViewToolStripMenuItem.Checked == false)
                        {
                            if (mainForm.listViewIcons.SelectedItems.Count == 1)
                            {
                                mainForm.toOperationToolStripMenuItem.Enabled = true;
                            }
                            else
                            {
                                mainForm.toOperationToolStripMenuItem.Enabled = false;
                            }
                        }
                    }
                }
                else
                {
                    // Object folders above the last level, and the operation tab in folder mode
                    // above the last level, disable the item.
                    mainForm.toOperationToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception error)
            {
                // A TypeOperation value that cannot be converted throws here, leaving the item
                // disabled from the reset.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление кнопок удаления операций
        private void activateDeleteButton(MainForm mainForm)
        {
            try
            {
                // Only the two tree-selection flags stop this method. All other flags let the item
                // be re-evaluated.
                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;


                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;


                // Reset so that unmatched cases, such as a missing Minus column in the table view,
                // leave the item off.
                mainForm.toOperation2ToolStripMenuItem.Enabled = false;

                if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == false) ||
                    (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == true &&
                    mainForm.level >= mainForm.levelTree - 1))
                {
                    // In the table view, a Minus column and a current row are needed. Then exactly
                    // one selected row with a non-empty Minus cell enables the item.
                    if (mainForm.tableViewToolStripMenuItem.Checked == true && mainForm.ObjectdataGridView.CurrentRow != null &&
                        mainForm.ObjectdataGridView.Columns["Minus"] != null)
                    {
                        if (mainForm.ObjectdataGridView.SelectedRows.Count == 1 &&
                            mainForm.ObjectdataGridView.CurrentRow.Cells["Minus"].Value.ToString() != "")
                        {
                            mainForm.toOperation2ToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            mainForm.toOperation2ToolStripMenuItem.Enabled = false;
                        }
                    }//-----
                    else if (mainForm.tableViewToolStripMenuItem.Checked == false && mainForm.listViewIcons.FocusedItem != null
                             && mainForm.ObjectdataGridView.CurrentRow != null)
                    {
                        // The icon view checks the icon selection count but still reads Minus from
                        // the grid's current row. The column's presence is not checked here, so a
                        // missing Minus column throws and the catch leaves the item disabled.
                        if (mainForm.listViewIcons.SelectedItems.Count == 1 &&
                            mainForm.ObjectdataGridView.CurrentRow.Cells["Minus"].Value.ToString() != "")
                        {
                            mainForm.toOperation2ToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            mainForm.toOperation2ToolStripMenuItem.Enabled = false;
                        }
                    }
                }
                else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == true) ||
                    (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == true &&
                    mainForm.level < mainForm.levelTree - 1))
                {
                    // Reached for the object tab in folder mode above the last level, because the
                    // first branch already took flat mode and the last level.
                    mainForm.toOperation2ToolStripMenuItem.Enabled = false;
                }
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.regimViewFile2 == false &&
                    mainForm.OperationdataGridView.CurrentRow != null &&
                    Convert.ToInt32(mainForm.OperationdataGridView.CurrentRow.Cells["TypeOperation"].Value) != 16 &&
                    Convert.ToInt32(mainForm.OperationdataGridView.CurrentRow.Cells["TypeOperation"].Value) != 17 &&
                    Convert.ToInt32(mainForm.OperationdataGridView.CurrentRow.Cells["TypeOperation"].Value) != 10)
                {
                    //поменяла не table но grid
                    if (mainForm.OperationdataGridView.CurrentRow != null &&
                        mainForm.OperationdataGridView.SelectedRows.Count == 1)
                    {
                        //---
                        int typeOperation = Convert.ToInt32(mainForm.OperationdataGridView.CurrentRow.Cells["TypeOperation"].Value);

                        //------
                        if (typeOperation == 1 || typeOperation == 9)
                        {
                            // Operation tab, flat mode only. Here types 16, 17 and 10 skip this
                            // branch and reach the final else, which disables the item. For the
                            // remaining types, with exactly one row selected, types 1 and 9
                            // disable it and the others enable it.
                            mainForm.toOperation2ToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            mainForm.toOperation2ToolStripMenuItem.Enabled = true;
                        }
                    }
                    else
                    {
                        mainForm.toOperation2ToolStripMenuItem.Enabled = false;
                    }
                }
                else
                {
                    mainForm.toOperation2ToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception error)
            {
                // Conversion failures on TypeOperation are swallowed and the item stays disabled
                // from the reset.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление кнопок фильтра
        private void activateFilterButton(MainForm mainForm)
        {
            try
            {
                // This method stops only during list-view selection, row rewrites and tree
                // selection changes.
                if (mainForm.listViewSelectionOperationFunction == true)
                    return;

                if (mainForm.listViewSelectionObjectFunction == true)
                    return;

                if (mainForm.reWriteSelectedRowsObjectFunction == true)
                    return;

                if (mainForm.reWriteSelectedRowsOperationFunction == true)
                    return;

                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;

                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;

                //--------------
                if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.ObjectdataGridView.Visible == true && mainForm.ObjectdataGridView.Rows.Count != 1 && mainForm.ObjectdataGridView.Rows.Count != 0) ||
                    (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.dataGridViewTree.Visible == true && mainForm.dataGridViewTree.Rows.Count != 1 && mainForm.dataGridViewTree.Rows.Count != 0) ||
                    (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.splitContainer1.Visible == true && mainForm.listViewIcons.Items.Count != 1 && mainForm.listViewIcons.Items.Count != 0) ||
                    (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.OperationdataGridView.Visible == true && mainForm.OperationdataGridView.Rows.Count != 1 && mainForm.OperationdataGridView.Rows.Count != 0) ||
                    (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.dataGridViewTree2.Visible == true && mainForm.dataGridViewTree2.Rows.Count != 1 && mainForm.dataGridViewTree2.Rows.Count != 0) ||
                    (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.splitContainer2.Visible == true && mainForm.listViewIcons2.Items.Count != 1 && mainForm.listViewIcons2.Items.Count != 0))
                {
                    // A filter is offered only when the visible view of the current tab has at
                    // least two rows or items; a count of 0 or 1 disables it. Example: an
                    // operation grid with 2 rows enables both filter controls.
                    mainForm.toolStripButtonNewFilter.Enabled = true;
                    mainForm.filterToolStripMenuItem.Enabled = true;
                }
                else
                {
                    mainForm.toolStripButtonNewFilter.Enabled = false;
                    mainForm.filterToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception error)
            {
                // The exception is swallowed; both filter controls keep their last state.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление кнопок сброса фильтра
        private void activateClearFilterButton(MainForm mainForm)
        {
            try
            {
                // Its guard list covers most object and operation edit flags, and also
                // stopCancelFilterButton further down.
                if (mainForm.listViewSelectionOperationFunction == true)
                    return;

                if (mainForm.listViewSelectionObjectFunction == true)
                    return;

                if (mainForm.causalToActionFunction == true)
                    return;

             if (mainForm.multiEditObjectFunction == true)
                 return;

               if (mainForm.sendLinkFunction == true)
                    return;

                if (mainForm.afterPropertyFunction == true)
                    return;

                if (mainForm.CreateObjectsFunction == true)
                    return;

                if (mainForm.JoinObjectsFunction == true)
                    return;

                if (mainForm.ChangeObjectsFunction == true)
                    return;

                if (mainForm.DeliveryObjectsFunction == true)
                    return;

                if (mainForm.CutObjectsFunction == true)
                    return;

                if (mainForm.DeleteObjectsFunction == true)
                    return;

                if (mainForm.ChangeOperationsFunction == true)
                    return;

                if (mainForm.DeleteOperationsFunction == true)
                    return;

                if (mainForm.reWriteSelectedRowsObjectFunction == true)
                    return;

                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;

                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;

                // stopCancelFilterButton is checked only in this method. While it is set, the
                // cancel-filter controls keep their state even though the other guards pass.
                if (mainForm.stopCancelFilterButton == true)
                    return;

                //--------------
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                {
                    // Cancelling is offered while the object tab has a filter on, or while
                    // crossingObject is set. Example: no filter but crossingObject true still
                    // enables it.
                    if (mainForm.filterOn == true ||
                        mainForm.crossingObject == true)
                    {
                        mainForm.toolStripButtonCancelFilter.Enabled = true;
                        mainForm.cancelFilterToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        mainForm.toolStripButtonCancelFilter.Enabled = false;
                        mainForm.cancelFilterToolStripMenuItem.Enabled = false;
                    }
                }
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    // The operation tab uses filterOn2 and crossingOperation in the same way. Any
                    // other tab leaves both controls unchanged.
                    if (mainForm.filterOn2 == true ||
                        mainForm.crossingOperation == true)
                    {
                        mainForm.toolStripButtonCancelFilter.Enabled = true;
                        mainForm.cancelFilterToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        mainForm.toolStripButtonCancelFilter.Enabled = false;
                        mainForm.cancelFilterToolStripMenuItem.Enabled = false;
                    }
                }
            }
            catch (Exception error)
            {
                // Exceptions are swallowed and the controls keep their last state.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление кнопки экселя
        private void excellButton(MainForm mainForm)
        {
            try
            {
                // These guards match the ones used by the folder and picture routines; while one
                // is set, the export controls are left untouched.
                if (mainForm.listViewSelectionOperationFunction == true)
                    return;

                if (mainForm.listViewSelectionObjectFunction == true)
                    return;

                if (mainForm.causalToActionFunction == true)
                    return;

                if (mainForm.multiEditObjectFunction == true)
                    return;

                if (mainForm.sendLinkFunction == true)
                    return;

                if (mainForm.CreateObjectsFunction == true)
                    return;

                if (mainForm.JoinObjectsFunction == true)
                    return;

                if (mainForm.ChangeObjectsFunction == true)
                    return;

                if (mainForm.DeliveryObjectsFunction == true)
                    return;

                if (mainForm.CutObjectsFunction == true)
                    return;

                if (mainForm.DeleteObjectsFunction == true)
                    return;

                if (mainForm.ChangeOperationsFunction == true)
                    return;

                if (mainForm.DeleteOperationsFunction == true)
                    return;

                if (mainForm.reWriteSelectedRowsObjectFunction == true)
                    return;

                if (mainForm.reWriteSelectedRowsOperationFunction == true)
                    return;

                if (mainForm.dateTimePicker_ValueChangedFunction == true)
                    return;

                if (mainForm.cancelFilterFunction == true)
                    return;

                if (mainForm.afterNewFilterFunction == true)
                    return;

                if (mainForm.filterWinFunction == true)
                    return;

                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;

                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;

                //---------------
                if (mainForm.tableViewToolStripMenuItem.Checked == true)
                {
                    // Export follows only whether the table view is checked, on either tab. No
                    // selection or row count is consulted.
                    mainForm.exportToolStripMenuItem.Enabled = true;
                    mainForm.toolStripButtonExcel.Enabled = true;
                }
                else if (mainForm.tableViewToolStripMenuItem.Checked == false)
                {
                    mainForm.exportToolStripMenuItem.Enabled = false;
                    mainForm.toolStripButtonExcel.Enabled = false;
                }
                else
                {
                    mainForm.exportToolStripMenuItem.Enabled = false;
                    mainForm.toolStripButtonExcel.Enabled = false;
                }
            }
            catch (Exception error)
            {
                // The cursor is reset and the export controls keep their last state.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление кнопки папок отчетов
        public void folderButton(MainForm mainForm)
        {
            try
            {
                // The report-folder item is left untouched while any of these flags is set.
                if (mainForm.listViewSelectionOperationFunction == true)
                    return;

                if (mainForm.listViewSelectionObjectFunction == true)
                    return;

                if (mainForm.causalToActionFunction == true)
                    return;
                if (mainForm.multiEditObjectFunction == true)
                    return;
                if (mainForm.sendLinkFunction == true)
                    return;
                if (mainForm.CreateObjectsFunction == true)
                    return;
                if (mainForm.JoinObjectsFunction == true)
                    return;
                if (mainForm.ChangeObjectsFunction == true)
                    return;
                if (mainForm.DeliveryObjectsFunction == true)
                    return;
                if (mainForm.CutObjectsFunction == true)
                    return;
                if (mainForm.DeleteObjectsFunction == true)
                    return;
                if (mainForm.ChangeOperationsFunction == true)
                    return;
                if (mainForm.DeleteOperationsFunction == true)
                    return;
                if (mainForm.reWriteSelectedRowsObjectFunction == true)
                    return;
                if (mainForm.reWriteSelectedRowsOperationFunction == true)
                    return;
                if (mainForm.cancelFilterFunction == true)
                    return;
                if (mainForm.afterNewFilterFunction == true)
                    return;
                if (mainForm.filterWinFunction == true)
                    return;
                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;
                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;

                //-----
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    //------------------
                    if ((mainForm.pastPlusTurnover == 1 || mainForm.pastMinusTurnover == 1 || mainForm.futurePlusTurnover == 1 ||
                        mainForm.futureMinusTurnover == 1) && mainForm.levelTree2 > 1)
                    {
                        // On the operation tab the item is enabled when any of the four turnover
                        // values equals 1 and the operation tree has more than one level. Example:
                        // pastPlusTurnover 1 with levelTree2 2 enables it, while levelTree2 1
                        // disables it. Only the operation tab changes this item.
                        mainForm.folderToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        mainForm.folderToolStripMenuItem.Enabled = false;
                    }
                }//-------
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    mainForm.folderToolStripMenuItem.Enabled = false;
                }
            }
            catch (Exception error)
            {
                // Failures are swallowed after restoring the cursor.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //выставление группы кнопок
        private void buttonsEdit(MainForm mainForm)
        {
            try
            {
                // Every refresh starts from position 1: all eighteen edit items visible and
                // disabled.
                buttonsPosition1(mainForm);

                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                {
                    // The object tab is then moved to position 2. When the file list has focus and
                    // the rest below is skipped, Create therefore stays available there, while the
                    // operation tab stays fully disabled.
                    buttonsPosition2(mainForm);
                }

                if (mainForm.listViewFiles.Focused == false)
                {
                    // The form's view-mode routines for both tabs run before the mode flags and
                    // levels are read below.
                    mainForm.regimView();
                    mainForm.regimView2();

                    int count = 0;

                #region tabObject
                    //------------------
                    if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                    {
                        //----
                        if (mainForm.ObjectdataGridView.Visible == true)
                        {
                            // The count comes from the grid when it is visible, otherwise from the
                            // icon list in its split panel. With neither visible it stays 0.
                            count = mainForm.ObjectdataGridView.SelectedRows.Count;
                        }
                        else if (mainForm.splitContainer1.Visible == true)
                        {
                            count = mainForm.listViewIcons.SelectedItems.Count;
                        }
                        //----------
                        if (mainForm.regimViewFile == false || (mainForm.regimViewFile == true &&
                            mainForm.level >= mainForm.levelTree - 1))//последняя папка
                        {
                            //--->
                            if (mainForm.accumulator == 0)
                            {
                                // With an empty accumulator the selection count picks the set: 0
                                // gives position 2, 1 gives position 3, and more gives position 4.
                                // Example: three selected rows gives position 4.
                                if (count == 0)
                                {
                                    buttonsPosition2(mainForm);
                                }
                                else if (count == 1)
                                {
                                    buttonsPosition3(mainForm);
                                }
                                else if (count > 1)
                                {
                                    buttonsPosition4(mainForm);
                                }
                            }//----
                            else if (mainForm.accumulator == 1)
                            {
                                // A non-empty accumulator overrides the selection: 1 gives
                                // position 3 and more gives position 4, whatever is selected.
                                buttonsPosition3(mainForm);
                            }//-----
                            else if (mainForm.accumulator > 1)
                            {
                                buttonsPosition4(mainForm);
                            }
                        }//--------------
                        else if (mainForm.regimViewFile == true && mainForm.level < mainForm.levelTree - 1 &&
                                 mainForm.accumulator == 0)
                        {
                            // Folder mode above the last level with an empty accumulator allows
                            // only Create.
                            buttonsPosition2(mainForm);
                        }//-----
                        else if (mainForm.accumulator == 1)
                        {
                            // Above the last folder level, an accumulator of 1 or more still
                            // selects position 3 or 4.
                            buttonsPosition3(mainForm);
                        }//-----
                        else if (mainForm.accumulator > 1)
                        {
                            buttonsPosition4(mainForm);
                        }
                    }
                #endregion //tabObject
                    //-----------------
                    else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                    {
                        //------
                        if (mainForm.OperationdataGridView.Visible == true)
                        {
                            // On the operation tab the count comes from the operation grid, or
                            // from listViewIcons2 when its split panel is shown.
                            count = mainForm.OperationdataGridView.SelectedRows.Count;
                        }
                        else if (mainForm.splitContainer2.Visible == true)
                        {
                            count = mainForm.listViewIcons2.SelectedItems.Count; ;
                        }

                        // The operation tab hides Create, Join, Deliver and Cut in all three menu
                        // groups, leaving only Change and Delete visible.
                        designButtonsEdit3(mainForm);
                        //------------
                        if (mainForm.regimViewFile2 == false || (mainForm.regimViewFile2 == true &&
                            mainForm.level2 >= mainForm.levelTree2 - 1))//последняя папка
                        {
                            // No selection leaves position 1, all disabled. One selected row gives
                            // Change and Delete. Several selected rows disable all the items.
                            if(count != 0)
                            {
                                if(count == 1)
                                {
                                    buttonsPosition5(mainForm);
                                }else if(count > 1)
                                {
                                    buttonsPosition6(mainForm);
                                }
                            }
                        }//---------------
                        else
                        {
                            // Operation folders above the last level disable every edit item.
                            buttonsPosition6(mainForm);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // If this fails, the edit items keep whatever position was applied before the
                // exception.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //-------------------------
        private void buttonsPosition1(MainForm mainForm)
        {
            // Baseline set: all items are made visible, then all eighteen, six in each of the
            // three menu groups, are disabled.
            allButtonsVisible(mainForm);

            mainForm.AddToolStripMenuItem.Enabled = false;
            mainForm.JointToolStripMenuItem.Enabled = false;
            mainForm.ChangeToolStripMenuItem.Enabled = false;
            mainForm.DeliverToolStripMenuItem.Enabled = false;
            mainForm.CutToolStripMenuItem.Enabled = false;
            mainForm.DeleteToolStripMenuItem.Enabled = false;
            //-----
            mainForm.createMouseToolStripMenuItem.Enabled = false;
            mainForm.jointMouseToolStripMenuItem.Enabled = false;
            mainForm.EditMouseToolStripMenuItem.Enabled = false;
            mainForm.deliveryMouseToolStripMenuItem.Enabled = false;
            mainForm.cutMouseToolStripMenuItem.Enabled = false;
            mainForm.deleteMouseToolStripMenuItem.Enabled = false;
            //--
            mainForm.toolStripMenuItemCreate2.Enabled = false;
            mainForm.toolStripMenuItemJoint2.Enabled = false;
            mainForm.toolStripMenuItemChange2.Enabled = false;
            mainForm.toolStripMenuItemDeliver2.Enabled = false;
            mainForm.toolStripMenuItemCut2.Enabled = false;
            mainForm.toolStripMenuItemDelete2.Enabled = false;
        }

        //-------------------------
        private void buttonsPosition2(MainForm mainForm)
        {
            // Only the three Create items are enabled; the other fifteen stay disabled.
            allButtonsVisible(mainForm);

            mainForm.AddToolStripMenuItem.Enabled = true;
            mainForm.JointToolStripMenuItem.Enabled = false;
            mainForm.ChangeToolStripMenuItem.Enabled = false;
            mainForm.DeliverToolStripMenuItem.Enabled = false;
            mainForm.CutToolStripMenuItem.Enabled = false;
            mainForm.DeleteToolStripMenuItem.Enabled = false;
            //-----
            mainForm.createMouseToolStripMenuItem.Enabled = true;
            mainForm.jointMouseToolStripMenuItem.Enabled = false;
            mainForm.EditMouseToolStripMenuItem.Enabled = false;
            mainForm.deliveryMouseToolStripMenuItem.Enabled = false;
            mainForm.cutMouseToolStripMenuItem.Enabled = false;
            mainForm.deleteMouseToolStripMenuItem.Enabled = false;
            //--
            mainForm.toolStripMenuItemCreate2.Enabled = true;
            mainForm.toolStripMenuItemJoint2.Enabled = false;
            mainForm.toolStripMenuItemChange2.Enabled = false;
            mainForm.toolStripMenuItemDeliver2.Enabled = false;
            mainForm.toolStripMenuItemCut2.Enabled = false;
            mainForm.toolStripMenuItemDelete2.Enabled = false;
        }
        //-------------------------
        private void buttonsPosition3(MainForm mainForm)
        {
            // Everything except the three Join items is enabled: this set is used for a single
            // selected element or an accumulator of 1.
            allButtonsVisible(mainForm);

            mainForm.AddToolStripMenuItem.Enabled = true;
            mainForm.JointToolStripMenuItem.Enabled = false;
            mainForm.ChangeToolStripMenuItem.Enabled = true;
            mainForm.DeliverToolStripMenuItem.Enabled = true;
            mainForm.CutToolStripMenuItem.Enabled = true;
            mainForm.DeleteToolStripMenuItem.Enabled = true;
            //-----
            mainForm.createMouseToolStripMenuItem.Enabled = true;
            mainForm.jointMouseToolStripMenuItem.Enabled = false;
            mainForm.EditMouseToolStripMenuItem.Enabled = true;
            mainForm.deliveryMouseToolStripMenuItem.Enabled = true;
            mainForm.cutMouseToolStripMenuItem.Enabled = true;
            mainForm.deleteMouseToolStripMenuItem.Enabled = true;
            //--
            mainForm.toolStripMenuItemCreate2.Enabled = true;
            mainForm.toolStripMenuItemJoint2.Enabled = false;
            mainForm.toolStripMenuItemChange2.Enabled = true;
            mainForm.toolStripMenuItemDeliver2.Enabled = true;
            mainForm.toolStripMenuItemCut2.Enabled = true;
            mainForm.toolStripMenuItemDelete2.Enabled = true;
        }
        //-------------------------
        private void buttonsPosition4(MainForm mainForm)
        {
            // Create, Join, Deliver and Delete are enabled, while Change and Cut are disabled:
            // this set is used for several selected elements or an accumulator above 1.
            allButtonsVisible(mainForm);

            mainForm.AddToolStripMenuItem.Enabled = true;
            mainForm.JointToolStripMenuItem.Enabled = true;
            mainForm.ChangeToolStripMenuItem.Enabled = false;
            mainForm.DeliverToolStripMenuItem.Enabled = true;
            mainForm.CutToolStripMenuItem.Enabled = false;
            mainForm.DeleteToolStripMenuItem.Enabled = true;
            //-----
            mainForm.createMouseToolStripMenuItem.Enabled = true;
            mainForm.jointMouseToolStripMenuItem.Enabled = true;
            mainForm.EditMouseToolStripMenuItem.Enabled = false;
            mainForm.deliveryMouseToolStripMenuItem.Enabled = true;
            mainForm.cutMouseToolStripMenuItem.Enabled = false;
            mainForm.deleteMouseToolStripMenuItem.Enabled = true;
            //--
            mainForm.toolStripMenuItemCreate2.Enabled = true;
            mainForm.toolStripMenuItemJoint2.Enabled = true;
            mainForm.toolStripMenuItemChange2.Enabled = false;
            mainForm.toolStripMenuItemDeliver2.Enabled = true;
            mainForm.toolStripMenuItemCut2.Enabled = false;
            mainForm.toolStripMenuItemDelete2.Enabled = true;
        }

        //-------------------------
        private void buttonsPosition5(MainForm mainForm)
        {
            // Hides Create, Join, Deliver and Cut and enables Change and Delete. It does not set
            // Change and Delete visible; they rely on the baseline that buttonsEdit applies first.
            mainForm.AddToolStripMenuItem.Visible = false;
            mainForm.JointToolStripMenuItem.Visible = false;
            mainForm.ChangeToolStripMenuItem.Enabled = true;
            mainForm.DeliverToolStripMenuItem.Visible = false;
            mainForm.CutToolStripMenuItem.Visible = false;
            mainForm.DeleteToolStripMenuItem.Enabled = true;
            //------
            mainForm.createMouseToolStripMenuItem.Visible = false;
            mainForm.jointMouseToolStripMenuItem.Visible = false;
            mainForm.EditMouseToolStripMenuItem.Enabled = true;
            mainForm.deliveryMouseToolStripMenuItem.Visible = false;
            mainForm.cutMouseToolStripMenuItem.Visible = false;
            mainForm.deleteMouseToolStripMenuItem.Enabled = true;
            //---
            mainForm.toolStripMenuItemCreate2.Visible = false;
            mainForm.toolStripMenuItemJoint2.Visible = false;
            mainForm.toolStripMenuItemChange2.Enabled = true;
            mainForm.toolStripMenuItemDeliver2.Visible = false;
            mainForm.toolStripMenuItemCut2.Visible = false;
            mainForm.toolStripMenuItemDelete2.Enabled = true;
        }
        //-------------------------
        private void buttonsPosition6(MainForm mainForm)
        {
            // Disables all eighteen items but leaves their visibility alone, so the items hidden
            // by designButtonsEdit3 stay hidden.
            mainForm.AddToolStripMenuItem.Enabled = false;
            mainForm.JointToolStripMenuItem.Enabled = false;
            mainForm.ChangeToolStripMenuItem.Enabled = false;
            mainForm.DeliverToolStripMenuItem.Enabled = false;
            mainForm.CutToolStripMenuItem.Enabled = false;
            mainForm.DeleteToolStripMenuItem.Enabled = false;
            //------
            mainForm.createMouseToolStripMenuItem.Enabled = false;
            mainForm.jointMouseToolStripMenuItem.Enabled = false;
            mainForm.EditMouseToolStripMenuItem.Enabled = false;
            mainForm.deliveryMouseToolStripMenuItem.Enabled = false;
            mainForm.cutMouseToolStripMenuItem.Enabled = false;
            mainForm.deleteMouseToolStripMenuItem.Enabled = false;
            //---
            mainForm.toolStripMenuItemCreate2.Enabled = false;
            mainForm.toolStripMenuItemJoint2.Enabled = false;
            mainForm.toolStripMenuItemChange2.Enabled = false;
            mainForm.toolStripMenuItemDeliver2.Enabled = false;
            mainForm.toolStripMenuItemCut2.Enabled = false;
            mainForm.toolStripMenuItemDelete2.Enabled = false;
        }

        //-------------------------
        private void allButtonsVisible(MainForm mainForm)
        ////-------------------------
        {
            // Changes only visibility, in the same three groups of six; enabled state is left to
            // the position method that calls it.
            mainForm.AddToolStripMenuItem.Visible = true;
            mainForm.JointToolStripMenuItem.Visible = true;
            mainForm.ChangeToolStripMenuItem.Visible = true;
            mainForm.DeliverToolStripMenuItem.Visible = true;
            mainForm.CutToolStripMenuItem.Visible = true;
            mainForm.DeleteToolStripMenuItem.Visible = true;
            //------
            mainForm.createMouseToolStripMenuItem.Visible = true;
            mainForm.jointMouseToolStripMenuItem.Visible = true;
            mainForm.EditMouseToolStripMenuItem.Visible = true;
            mainForm.deliveryMouseToolStripMenuItem.Visible = true;
            mainForm.cutMouseToolStripMenuItem.Visible = true;
            mainForm.deleteMouseToolStripMenuItem.Visible = true;
            //---
            mainForm.toolStripMenuItemCreate2.Visible = true;
            mainForm.toolStripMenuItemJoint2.Visible = true;
            mainForm.toolStripMenuItemChange2.Visible = true;
            mainForm.toolStripMenuItemDeliver2.Visible = true;
            mainForm.toolStripMenuItemCut2.Visible = true;
            mainForm.toolStripMenuItemDelete2.Visible = true;
        }

        //-------------------------
        private void designButtonsEdit3(MainForm mainForm)
        {
            //------
            mainForm.AddToolStripMenuItem.Visible = false;
            // Hides four of the six items in each group and leaves the Change and Delete items as
            // they were.
            mainForm.JointToolStripMenuItem.Visible = false;
            mainForm.DeliverToolStripMenuItem.Visible = false;
            mainForm.CutToolStripMenuItem.Visible = false;
            //---
            mainForm.createMouseToolStripMenuItem.Visible = false;
            mainForm.jointMouseToolStripMenuItem.Visible = false;
            mainForm.deliveryMouseToolStripMenuItem.Visible = false;
            mainForm.cutMouseToolStripMenuItem.Visible = false;
            //--
            mainForm.toolStripMenuItemCreate2.Visible = false;
            mainForm.toolStripMenuItemJoint2.Visible = false;
            mainForm.toolStripMenuItemDeliver2.Visible = false;
            mainForm.toolStripMenuItemCut2.Visible = false;
        }

        //управление кнопками работы с файлами
        public void buttonsFile(MainForm mainForm)
        {
            try
            {
                // Every file item is reset to disabled. Each one is then enabled only when
                // FileIconWin equals 1 and its own selection test passes.
                mainForm.openFileToolStripMenuItem.Enabled = false;
                mainForm.addFileToolStripMenuItem.Enabled = false;
                mainForm.deleteFileToolStripMenuItem.Enabled = false;

                mainForm.openFile2ToolStripMenuItem.Enabled = false;
                mainForm.addFile2ToolStripMenuItem.Enabled = false;
                mainForm.toolStripMenuItemAddFile2.Enabled = false;
                mainForm.toolStripMenuItemAddFile3.Enabled = false;
                mainForm.deleteFile2ToolStripMenuItem.Enabled = false;

                mainForm.pathFileToolStripMenuItem.Enabled = false;
                mainForm.toolStripMenuItemPathFile.Enabled = false;

                //----------------
                mainForm.filesToolStripMenuItem.Enabled = false;
                // The files menu depends only on FileIconWin: 1 enables it, and any other value
                // keeps it disabled.
                if (mainForm.FileIconWin == 1)
                {
                    mainForm.filesToolStripMenuItem.Enabled = true;
                }

                //---------------
                if (mainForm.FileIconWin == 1 && mainForm.listViewFiles.SelectedItems.Count == 1)
                {
                    // Open, delete and path need exactly one selected file in the file list.
                    mainForm.deleteFileToolStripMenuItem.Enabled = true;
                    mainForm.deleteFile2ToolStripMenuItem.Enabled = true;
                    mainForm.openFileToolStripMenuItem.Enabled = true;
                    mainForm.openFile2ToolStripMenuItem.Enabled = true;
                    mainForm.pathFileToolStripMenuItem.Enabled = true;
                    mainForm.toolStripMenuItemPathFile.Enabled = true;
                }
                //-----
                if (mainForm.FileIconWin == 1)
                {
                    // The add-file items need one selected element on the current tab. Grid rows
                    // count in flat mode or at the last folder level, and tree rows count only
                    // above it. The selection counts are read without checking whether the view is
                    // visible.
                    if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject &&
                        mainForm.ObjectdataGridView.SelectedRows.Count == 1 &&
                        (mainForm.regimViewFile == false || (mainForm.regimViewFile == true &&
                        mainForm.level >= mainForm.levelTree - 1))) //последняя папка
                    {
                        mainForm.addFileToolStripMenuItem.Enabled = true;
                        mainForm.addFile2ToolStripMenuItem.Enabled = true;
                        mainForm.toolStripMenuItemAddFile2.Enabled = true;
                        mainForm.toolStripMenuItemAddFile3.Enabled = true;
                    }//--------
                    else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation &&
                             mainForm.OperationdataGridView.SelectedRows.Count == 1 &&
                             (mainForm.regimViewFile2 == false || (mainForm.regimViewFile2 == true &&
                             mainForm.level2 >= mainForm.levelTree2 - 1)))//последняя папка
                    {
                        mainForm.addFileToolStripMenuItem.Enabled = true;
                        mainForm.addFile2ToolStripMenuItem.Enabled = true;
                        mainForm.toolStripMenuItemAddFile2.Enabled = true;
                        mainForm.toolStripMenuItemAddFile3.Enabled = true;
                    }//---------
                    else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject &&
                             mainForm.dataGridViewTree.SelectedRows.Count == 1 &&
                             mainForm.regimViewFile == true && mainForm.level < mainForm.levelTree - 1)
                    {
                        // The same four add items are enabled for a single selected object tree
                        // row in a folder above the last level.
                        mainForm.addFileToolStripMenuItem.Enabled = true;
                        mainForm.addFile2ToolStripMenuItem.Enabled = true;
                        mainForm.toolStripMenuItemAddFile2.Enabled = true;
                        mainForm.toolStripMenuItemAddFile3.Enabled = true;
                    }//--------
                    else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation &&
                             mainForm.dataGridViewTree2.SelectedRows.Count == 1 && mainForm.regimViewFile2 == true &&
                             mainForm.level2 < mainForm.levelTree2 - 1)
                    {
                        mainForm.addFileToolStripMenuItem.Enabled = true;
                        mainForm.addFile2ToolStripMenuItem.Enabled = true;
                        mainForm.toolStripMenuItemAddFile2.Enabled = true;
                        mainForm.toolStripMenuItemAddFile3.Enabled = true;
                    }
                }
            }
            catch (Exception error)
            {
                // Any exception leaves the file items at the state reached so far and resets the
                // cursor.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //деактивация кнопки выполнения операции или деактивация/активация Grid по списку File
        private void DeactivatedExecutionButton(MainForm mainForm)
        {
            try
            {
                if (mainForm.listViewSelectionObjectFunction == true)
                {
                    return;
                }

                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;

                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;

                int countSelectedRow = mainForm.OperationdataGridView.SelectedRows.Count;
            }
            catch (Exception error)
            {
                mainForm.Cursor = Cursors.Default;
            }
        }

        //количество выбранных строчек
        private void selectedRowsCount(MainForm mainForm)
        {
            try
            {
                // Stays 0 when no listed view is visible on the current tab, so the label then
                // shows {0}.
                int countSelectedRow = 0;

                //-----<DataGridView>
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject &&
                    mainForm.ObjectdataGridView.Visible == true)
                {
                    countSelectedRow = mainForm.ObjectdataGridView.SelectedRows.Count;
                }
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject &&
                  mainForm.dataGridViewTree.Visible == true)
                {
                    countSelectedRow = mainForm.dataGridViewTree.SelectedRows.Count;
                }//-----<SplitContainer>
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject &&
                         mainForm.splitContainer1.Visible == true)
                {
                    countSelectedRow = mainForm.listViewIcons.SelectedItems.Count;
                }//-----<DataGridView2>
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation &&
                         mainForm.OperationdataGridView.Visible == true)
                {
                    countSelectedRow = mainForm.OperationdataGridView.SelectedRows.Count;
                }//-----<DataGridView2>
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation &&
                         mainForm.dataGridViewTree2.Visible == true)
                {
                    countSelectedRow = mainForm.dataGridViewTree2.SelectedRows.Count;
                }//-----<SplitContainer2>
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation &&
                         mainForm.splitContainer2.Visible == true)
                {
                    countSelectedRow = mainForm.listViewIcons2.SelectedItems.Count;
                }

                // The count is wrapped in braces. Example: three selected rows show {3}.
                mainForm.toolStripLabelSelRows.Text = "{" + countSelectedRow + "}";
            }
            catch (Exception error)
            {
                // On failure the label keeps its previous text.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //вывод файлов в окно
        public void winFiles(MainForm mainForm)
        {
            try
            {
                // The first visible view of the current tab, in the order grid, tree, icons,
                // decides the result. With exactly one element selected, the file list gets a
                // white background and keeps its items. Otherwise its items are cleared and it
                // turns to the ButtonFace colour. This method does not fill the list.
                if (mainForm.ObjectdataGridView.Visible == true && 
                    mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                {
                    if (mainForm.ObjectdataGridView.SelectedRows.Count == 1)
                    {
                        mainForm.listViewFiles.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        mainForm.listViewFiles.Items.Clear();
                        mainForm.listViewFiles.BackColor = System.Drawing.SystemColors.ButtonFace;
                    }
                }//-----
                else if (mainForm.dataGridViewTree.Visible == true &&
                         mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                {
                    if (mainForm.dataGridViewTree.SelectedRows.Count == 1)
                    {
                        mainForm.listViewFiles.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        mainForm.listViewFiles.Items.Clear();
                        mainForm.listViewFiles.BackColor = System.Drawing.SystemColors.ButtonFace;
                    }
                }//-----
                else if (mainForm.listViewIcons.Visible == true &&
                         mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                {
                    if (mainForm.listViewIcons.SelectedItems.Count == 1)
                    {
                        mainForm.listViewFiles.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        mainForm.listViewFiles.Items.Clear();
                        mainForm.listViewFiles.BackColor = System.Drawing.SystemColors.ButtonFace;
                    }
                }//-----
                else if (mainForm.OperationdataGridView.Visible == true &&
                         mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    if (mainForm.OperationdataGridView.SelectedRows.Count == 1)
                    {
                        mainForm.listViewFiles.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        mainForm.listViewFiles.Items.Clear();
                        mainForm.listViewFiles.BackColor = System.Drawing.SystemColors.ButtonFace;
                    }
                }//-----
                else if (mainForm.dataGridViewTree2.Visible == true &&
                         mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    if (mainForm.dataGridViewTree2.SelectedRows.Count == 1)
                    {
                        mainForm.listViewFiles.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        mainForm.listViewFiles.Items.Clear();
                        mainForm.listViewFiles.BackColor = System.Drawing.SystemColors.ButtonFace;
                    }
                }//-----
                else if (mainForm.listViewIcons2.Visible == true &&
                         mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    if (mainForm.listViewIcons2.SelectedItems.Count == 1)
                    {
                        mainForm.listViewFiles.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        mainForm.listViewFiles.Items.Clear();
                        mainForm.listViewFiles.BackColor = System.Drawing.SystemColors.ButtonFace;
                    }
                }
            }
            catch (Exception error)
            {
                // If this fails, the file list keeps its current items and colour, and the cursor
                // is reset.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //управление кнопкой Множественная редактура
        private void buttonMultiEdit(MainForm mainForm)
        {
            try
            {
                // Only the operation-list selection, the operation edit flags and the tree
                // selection flags stop this method.
                if (mainForm.listViewSelectionOperationFunction == true)
                    return;
                //--
                if (mainForm.causalToActionFunction == true)
                    return;
                if (mainForm.ChangeOperationsFunction == true)
                    return;
                if (mainForm.DeleteOperationsFunction == true)
                    return;
                //------
                if (mainForm.dataGridViewTree_SelectionChangedFunction == true)
                    return;
                //-------
                if (mainForm.dataGridViewTree2_SelectionChangedFunction == true)
                    return;

                // The items are hidden and disabled first. Both branches below show the items and
                // separators again, so after a normal return the items are visible and only
                // Enabled varies.
                mainForm.multiEditToolStripMenuItem.Visible = false;
                mainForm.toolStripMenuItemMultiEdit2.Visible = false;
                mainForm.toolStripMenuItemMultiEdit.Visible = false;
                mainForm.multiEditToolStripMenuItem.Enabled = false;
                mainForm.toolStripMenuItemMultiEdit.Enabled = false;
                mainForm.toolStripMenuItemMultiEdit2.Enabled = false;

                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                {
                    mainForm.multiEditToolStripMenuItem.Visible = true;
                    mainForm.toolStripSeparatorMenu.Visible = true;
                    mainForm.toolStripMenuItemMultiEdit.Visible = true;
                    mainForm.toolStripSeparatorMouse.Visible = true;
                    mainForm.toolStripMenuItemMultiEdit2.Visible = true;
                    mainForm.toolStripSeparatorMouse2.Visible = true;

                    // On the object tab the items are enabled when the grid has a selection in
                    // flat mode or at the last level, or when the accumulator holds anything.
                    // Example: folder mode above the last level with accumulator 2 still enables
                    // them.
                    if ((mainForm.ObjectdataGridView.SelectedRows.Count > 0 &&
                         (mainForm.regimViewFile == false || (mainForm.regimViewFile == true &&
                         mainForm.level >= mainForm.levelTree - 1))) || mainForm.accumulator > 0)
                    {
                        mainForm.multiEditToolStripMenuItem.Enabled = true;
                        mainForm.toolStripMenuItemMultiEdit.Enabled = true;
                        mainForm.toolStripMenuItemMultiEdit2.Enabled = true;
                    }
                    else
                    {
                        mainForm.multiEditToolStripMenuItem.Enabled = false;
                        mainForm.toolStripMenuItemMultiEdit.Enabled = false;
                        mainForm.toolStripMenuItemMultiEdit2.Enabled = false;
                    }
                }//--
                else
                {
                    mainForm.multiEditToolStripMenuItem.Visible = true;
                    mainForm.toolStripSeparatorMenu.Visible = true;
                    mainForm.toolStripMenuItemMultiEdit.Visible = true;
                    mainForm.toolStripSeparatorMouse.Visible = true;
                    mainForm.toolStripMenuItemMultiEdit2.Visible = true;
                    mainForm.toolStripSeparatorMouse2.Visible = true;

                    // Any tab other than the object tab uses the operation grid: it needs a
                    // selection together with flat mode or the last folder level. The accumulator
                    // is not considered here.
                    if (mainForm.OperationdataGridView.SelectedRows.Count > 0)
                    {
                        if(mainForm.regimViewFile2 == false || (mainForm.regimViewFile2 == true &&
                           mainForm.level2 >= mainForm.levelTree2 - 1))
                        {
                            mainForm.multiEditToolStripMenuItem.Enabled = true;
                            mainForm.toolStripMenuItemMultiEdit.Enabled = true;
                            mainForm.toolStripMenuItemMultiEdit2.Enabled = true;
                        }
                        else
                        {
                            mainForm.multiEditToolStripMenuItem.Enabled = false;
                            mainForm.toolStripMenuItemMultiEdit.Enabled = false;
                            mainForm.toolStripMenuItemMultiEdit2.Enabled = false;
                        }
                    }
                    else
                    {
                        mainForm.multiEditToolStripMenuItem.Enabled = false;
                        mainForm.toolStripMenuItemMultiEdit.Enabled = false;
                        mainForm.toolStripMenuItemMultiEdit2.Enabled = false;
                    }
                }
            }
            catch (Exception error)
            {
                // Exceptions are swallowed and the items keep the state reached before them.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //установка типа элемента
        private void setTypeObjectOrOperation(MainForm mainForm)
        {
            try
            {
                // The label is cleared first. Every case not matched below, including UI cultures
                // other than exactly ru-RU or en-US, therefore leaves it empty.
                mainForm.toolStripStatusLabelHeSays.Text = "";

                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                {
                    if (mainForm.ObjectdataGridView.SelectedRows.Count == 1 &&
                        (mainForm.regimViewFile == false || (mainForm.regimViewFile == true &&
                        mainForm.level >= mainForm.levelTree - 1)))
                    {
                        // Reads TypeObject from the first selected row. Values 0 to 4 have texts
                        // and any other value gives an empty label. A value that cannot be
                        // converted throws and leaves the cleared label.
                        int typeObject = Convert.ToInt32(mainForm.ObjectdataGridView.SelectedRows[0].Cells["TypeObject"].Value);

                        if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                        {
                            if (typeObject == 0)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: элементарная вещь";
                            }
                            else if (typeObject == 1)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: неоднородная вещь";
                            }
                            else if (typeObject == 2)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: составная вещь";
                            }
                            else if (typeObject == 3)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: пользователь (в качестве вещи)";
                            }
                            else if (typeObject == 4)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: ссылка на вещь";
                            }
                            else
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "";
                            }
                        }
                        else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                        {
                            if (typeObject == 0)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: elementary thing";
                            }
                            else if (typeObject == 1)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: heterogeneous thing";
                            }
                            else if (typeObject == 2)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: composite thing";
                            }
                            else if (typeObject == 3)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: user (as the thing)";
                            }
                            else if (typeObject == 4)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: link to the thing";
                            }
                            else
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "";
                            }
                        }
                    }//-------
                    else
                    {
                        // Without a single selected grid row, a folder above the last level shows
                        // the reporting-folder text. This needs a selected tree row or exactly one
                        // selected icon.
                        if (mainForm.regimViewFile == true && mainForm.level < mainForm.levelTree - 1)
                        {
                            if (mainForm.dataGridViewTree.SelectedRows.Count > 0 ||
                                mainForm.listViewIcons.SelectedItems.Count == 1)
                            {
                                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                                {
                                    mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: отчетная папка";
                                }
                                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                                {
                                    mainForm.toolStripStatusLabelHeSays.Text = "Item type: reporting folder";
                                }
                            }//--
                            else
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "";
                            }
                        }//--
                        else
                        {
                            mainForm.toolStripStatusLabelHeSays.Text = "";
                        }
                    }
                }//----
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    if (mainForm.OperationdataGridView.Visible == true && mainForm.OperationdataGridView.SelectedRows.Count == 1)
                    {
                        // The operation grid must be visible with exactly one selected row. Its
                        // TypeOperation value is then mapped to a text for the current culture.
                        int typeObject = Convert.ToInt32(mainForm.OperationdataGridView.SelectedRows[0].Cells["TypeOperation"].Value);

                        if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                        {
                            if (typeObject == 1)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: действие \"Добавить вещи\"";
                            }
                            else if (typeObject == 2)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: действие \"Объединить вещи (механически)\"";
                            }
                            else if (typeObject == 3)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: действие \"Объединить вещи (химически)\"";
                            }
                            else if (typeObject == 4)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: действие \"Изменить вещь\"";
                            }
                            else if (typeObject == 5 || typeObject == 10)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: действие \"Передать вещи\"";
                            }
                            else if (typeObject == 6)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: действие \"Разделить вещь (механически)\"";
                            }
                            else if (typeObject == 7)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: действие \"Разделить вещь (химически)\"";
                            }
                            else if (typeObject == 8)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: действие \"Удалить вещи\"";
                            }
                            else if (typeObject == 9 || typeObject == 11)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: действие \"Получить вещи\"";
                            }
                            else if (typeObject == 16)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: действие \"Добавить ссылку на файл\"";
                            }
                            else if (typeObject == 17)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: действие \"Удалить ссылку на файл\"";
                            }
                            else
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "";
                            }
                        }//------
                        else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                        {
                            if (typeObject == 1)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: action \"Add things\"";
                            }
                            else if (typeObject == 2)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: action \"Join things (mechanically)\"";
                            }
                            else if (typeObject == 3)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: action \"Join things (chemically)\"";
                            }
                            else if (typeObject == 4)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: action \"Change thing\"";
                            }
                            else if (typeObject == 5)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: action \"Send things\"";
                            }
                            else if (typeObject == 6)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: action \"Split thing (mechanically)\"";
                            }
                            else if (typeObject == 7)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: action \"Split thing (chemically)\"";
                            }
                            else if (typeObject == 8)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: action \"Delete things\"";
                            }
                            else if (typeObject == 9)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: action \"Receive things\"";
                            }
                            else if(typeObject == 16)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: action \"Add link to the file\"";
                            }
                            else if (typeObject == 17)
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "Item type: action \"Remove link to the file\"";
                            }
                            else
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "";
                            }
                        }
                    }//--
                    else
                    {
                        // Otherwise an operation folder above the last level shows the
                        // reporting-folder text when a tree row, or exactly one icon, is selected.
                        if (mainForm.regimViewFile2 == true && mainForm.level2 < mainForm.levelTree2 - 1)
                        {
                            if (mainForm.dataGridViewTree2.SelectedRows.Count > 0 ||
                                mainForm.listViewIcons2.SelectedItems.Count == 1)
                            {
                                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                                {
                                    mainForm.toolStripStatusLabelHeSays.Text = "Тип элемента: отчетная папка";
                                }
                                else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                                {
                                    mainForm.toolStripStatusLabelHeSays.Text = "Item type: reporting folder";
                                }
                            }//--
                            else
                            {
                                mainForm.toolStripStatusLabelHeSays.Text = "";
                            }
                        }//-
                        else
                        {
                            mainForm.toolStripStatusLabelHeSays.Text = "";
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Conversion failures end here with the label as it was left: empty, if it was
                // cleared above.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //управление кнопкой WWW
        private void buttonWWW(MainForm mainForm)
        {
            try
            {
                // The six receive and refuse items across the three menus follow the Register
                // application setting together: true enables all six and false disables all six.
                if (PrivoRio.Properties.Settings.Default.Register == true)
                {
                    mainForm.receiveToolStripMenuItem.Enabled = true;
                    mainForm.refuse2ToolStripMenuItem.Enabled = true;
                    mainForm.toolStripMenuItemReceiver.Enabled = true;
                    mainForm.toolStripMenuItemRefuse2.Enabled = true;
                    mainForm.toolStripMenuItemReceiver2.Enabled = true;
                    mainForm.toolStripMenuItemRefuse3.Enabled = true;
                }
                else if (PrivoRio.Properties.Settings.Default.Register == false)
                {
                    mainForm.receiveToolStripMenuItem.Enabled = false;
                    mainForm.refuse2ToolStripMenuItem.Enabled = false;
                    mainForm.toolStripMenuItemReceiver.Enabled = false;
                    mainForm.toolStripMenuItemRefuse2.Enabled = false;
                    mainForm.toolStripMenuItemReceiver2.Enabled = false;
                    mainForm.toolStripMenuItemRefuse3.Enabled = false;
                }
            }
            catch (Exception error)
            {
                // The cursor is reset and the six items keep their state.
                mainForm.Cursor = Cursors.Default;
            }
        }

        //-----------------------------------
        private SelectFromBase getFromBase = new SelectFromBase();
        private Culture getCulture = new Culture();
    }
}
