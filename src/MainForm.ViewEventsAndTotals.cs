/*
 * Event handlers and helpers of the main form, which has two tabs (tabObject and tabOperation),
 * and each tab shows its data as a table grid, a tree grid or an icon view. The list view key and
 * mouse handlers raise the shiftEndButton, shiftEndButton2 and multiSelectIcons flags on press and
 * clear them on release, after handing the selection to listViewSelectionObject or
 * listViewSelectionOperation. A group of public query methods copies menu item states into fields
 * and returns them. sumCurrentColumn totals the current column of whichever view is visible into
 * the status bar, and redColorForCells paints negative numbers red. Most handlers catch
 * exceptions, reset the cursor and show the message in an error box.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using Ionic.Zip;
using HtmlAgilityPack;

namespace PrivoRio
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Raises dataGridViewTree2_VisibleChangedFunction only around the
        /// switchButtons.panelButtons call when the grid becomes visible, and lowers it straight
        /// afterwards. The panelButtons call is skipped while
        /// MainFormtabControl_SelectedIndexChangedFunction is true. The two report design calls run
        /// on every visibility change, whether the grid was shown or hidden.
        /// </summary>
        private void dataGridViewTree2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewTree2.Visible == true)
                {
                    dataGridViewTree2_VisibleChangedFunction = true;

                    if (MainFormtabControl_SelectedIndexChangedFunction == false)
                    {
                        switchButtons.panelButtons(connection, this);
                    }
                    dataGridViewTree2_VisibleChangedFunction = false;

                }

                // Both report designs are rebuilt after the flag handling, in this order, even
                // when nothing above ran.
                getReport.designReport2(this);
                getReport.designReport2Plan(this);
            }
            catch (Exception a)
            {
                // The cursor is reset before the message box so a failure doesn't leave it in
                // whatever state was set before; the caption comes from getCulture.getMessage(1).
                // Every handler below with a catch block follows this same pattern.
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A click on the icon grid resets the progress bar and empties textBoxMe and textBoxAl;
        /// the handler for the second tab's icon grid does the same.
        /// </summary>
        private void dataGridViewIcons_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }

        private void dataGridViewIcons2_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }

        /// <summary>
        /// Any key press marks a selection gesture as in progress; the matching KeyUp handler
        /// processes the selection and clears the flag, so shiftEndButton is true only between
        /// press and release.
        /// </summary>
        private void listViewIcons_KeyDown(object sender, KeyEventArgs e)
        {
            shiftEndButton = true;
        }
        private void listViewIcons_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The progress bar is set to 0 before processing and to 100 after it, and only
                // when more than 20 items are selected. For example, 21 items gives 0 then 100,
                // while 20 items leaves the bar as it was. The count is read again afterwards, so
                // the second check sees the selection as it stands after listViewSelectionObject
                // has run.
                if (listViewIcons.SelectedItems.Count > 20)
                {
                    progressBar1.Value = 0;
                }

                
                listViewSelectionObject();
                shiftEndButton = false;
                
                if (listViewIcons.SelectedItems.Count > 20)
                {
                    progressBar1.Value = 100;
                }
                
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Only a left-button press raises both gesture flags; the MouseUp handler clears them
        /// again after processing the selection.
        /// </summary>
        private void listViewIcons_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                shiftEndButton = true;
                multiSelectIcons = true;
            }
        }

        private void listViewIcons_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The selection is processed on a left-button release, or on any button when
                // ClickStyle is 1. In that case a right-button release clears flags that MouseDown
                // never raised, which leaves them false as before.
                if (e.Button == MouseButtons.Left || ClickStyle == 1)
                {
                    if (listViewIcons.SelectedItems.Count > 20)
                    {
                        progressBar1.Value = 0;
                    }
                    listViewSelectionObject();
                    shiftEndButton = false;
                    multiSelectIcons = false;

                    if (listViewIcons.SelectedItems.Count > 20)
                    {
                        progressBar1.Value = 100;
                    }
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Second-tab counterpart of the key press handler; it uses its own flag, shiftEndButton2,
        /// so a gesture on one list doesn't mark the other.
        /// </summary>
        private void listViewIcons2_KeyDown(object sender, KeyEventArgs e)
        {
            shiftEndButton2 = true;
        }

        /// <summary>
        /// Mirrors the first list's KeyUp but routes the selection to listViewSelectionOperation.
        /// It applies the same more-than-20 rule to the progress bar.
        /// </summary>
        private void listViewIcons2_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (listViewIcons2.SelectedItems.Count > 20)
                {
                    progressBar1.Value = 0;
                }
                listViewSelectionOperation();
                shiftEndButton2 = false;
                
                if (listViewIcons2.SelectedItems.Count > 20)
                {
                    progressBar1.Value = 100;
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void listViewIcons2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The focused item is cleared on a left-button press before the gesture flag is
                // raised; the first list's MouseDown doesn't do this.
                listViewIcons2.FocusedItem = null;
                shiftEndButton2 = true;
            }
        }

        /// <summary>
        /// Second-tab counterpart of the first list's MouseUp, with the same ClickStyle rule; it
        /// has no multi-select flag to clear.
        /// </summary>
        private void listViewIcons2_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left || ClickStyle == 1)
                {
                    if (listViewIcons2.SelectedItems.Count > 20)
                    {
                        progressBar1.Value = 0;
                    }

                    listViewSelectionOperation();
                    shiftEndButton2 = false;

                    if (listViewIcons2.SelectedItems.Count > 20)
                    {
                        progressBar1.Value = 100;
                    }
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// writeParameterFile runs on every change of the folder menu item's Checked state,
        /// including changes made from code.
        /// </summary>
        private void folderToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            writeParameterFile();
        }

        private void folderToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sorting the object grid only clears the selection, whereas the operation grid handler
        /// below also redesigns its report from the newly sorted grid.
        /// </summary>
        private void ObjectdataGridView_Sorted(object sender, EventArgs e)
        {
            try
            {
                clearSelection();
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OperationdataGridView_Sorted(object sender, EventArgs e)
        {
            try
            {
                clearSelection();
                // The report design runs after clearSelection, so it is built from the grid with
                // its selection already cleared.
                getReport.designReportObject(OperationdataGridView, this);
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The two tree grid sort handlers have no try/catch, so an exception from clearSelection
        /// propagates to the caller instead of being shown.
        /// </summary>
        private void dataGridViewTree_Sorted(object sender, EventArgs e)
        {
            clearSelection();
            
        }

        private void dataGridViewTree2_Sorted(object sender, EventArgs e)
        {
            clearSelection();
        }


        /// <summary>
        /// Toggles the floating menu. A new form, owned by this one, is created when no instance
        /// exists or the current one isn't visible. Otherwise the menu is closed and the reference
        /// dropped. A hidden instance that is still referenced is replaced rather than closed.
        /// </summary>
        private void toolStripButtonStartFlyingMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (flyingMenu == null || !flyingMenu.Visible)
                {
                    flyingMenu = new flyingMenuForm(this);
                    flyingMenu.Owner = this;
                    flyingMenu.Show();
                }
                else
                {
                    flyingMenu.Close();
                    flyingMenu = null;
                }

            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        

        /// <summary>
        /// Returns true when table view is not checked and false when it is. The result is kept in
        /// viewValue, so if reading the menu item throws, the value from the previous call is
        /// returned.
        /// </summary>
        public bool getView()
        {
            try
            {
                if (tableViewToolStripMenuItem.Checked == false)
                {
                    viewValue = true;
                }
                else
                {
                    viewValue = false;
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return viewValue;
        }

        /// <summary>
        /// Flips the table view check mark, so the next getView call returns the opposite of its
        /// previous result.
        /// </summary>
        public void switchIconsOrTable()
        {
            try
            {
                if (tableViewToolStripMenuItem.Checked == true)
                {
                    tableViewToolStripMenuItem.Checked = false;
                }
                else
                {
                    tableViewToolStripMenuItem.Checked = true;
                }

            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reports the folder menu item's check mark through fileOn. Like the other query methods,
        /// it returns the last stored value if the read fails.
        /// </summary>
        public bool fileChecked()
        {
            try
            {
                if (folderToolStripMenuItem.Checked == true)
                {
                    fileOn = true;
                }
                else
                {
                    fileOn = false;
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return fileOn;
        }

        /// <summary>
        /// The result comes from the Enabled state of totalViewToolStripMenuItem and is stored in
        /// iconsEnOn.
        /// </summary>
        public bool iconsEnabled()
        {
            try
            {
                if (totalViewToolStripMenuItem.Enabled == true)
                {
                    iconsEnOn = true;
                }
                else
                {
                    iconsEnOn = false;
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return iconsEnOn;
        }

        /// <summary>
        /// Reports whether the icons view menu item is checked, through iconsCheckOn.
        /// </summary>
        public bool iconsChecked()
        {
            try
            {
                if (iconsViewToolStripMenuItem.Checked == true)
                {
                    iconsCheckOn = true;
                }
                else
                {
                    iconsCheckOn = false;
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return iconsCheckOn;
        }

        /// <summary>
        /// Reports whether the folder menu item is enabled, as opposed to checked, which
        /// fileChecked reports.
        /// </summary>
        public bool fileEnabled()
        {
            try
            {
                if (folderToolStripMenuItem.Enabled == true)
                {
                    fileEnOn = true;
                }
                else
                {
                    fileEnOn = false;
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return fileEnOn;
        }

        /// <summary>
        /// Reports the export menu item's Enabled state through excelOn.
        /// </summary>
        public bool excelEnabled()
        {
            try
            {
                if (exportToolStripMenuItem.Enabled == true)
                {
                    excelOn = true;
                }
                else
                {
                    excelOn = false;
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return excelOn;
        }

        private void toolStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Adds two images under the keys num1 and num2, loaded from the relative Picture folder,
        /// which Image.FromFile resolves against the process's current directory. If the second
        /// file fails to load, the first image has already been added and stays in the list.
        /// </summary>
        private void makeImageListQuarantine()
        { 
            try
            {
                imageListQuarantine.Images.Add("num1", Image.FromFile("Picture/Carantine.png"));
                imageListQuarantine.Images.Add("num2", Image.FromFile("Picture/Carantine2.png"));
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Closes the floating menu only if it is currently shown, and sets flyingPanel so that
        /// openFlyingPanel knows to bring it back. The reference is kept, but since the closed form
        /// is no longer visible, the toggle button will create a fresh one.
        /// </summary>
        private void closeFlyingPanel()
        {
            try
            {
                if (flyingMenu != null)
                {
                    if (flyingMenu.Visible == true)
                    {
                        flyingMenu.Close();
                        flyingPanel = true;
                    }
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reopens the menu only if closeFlyingPanel closed it. PerformClick runs the toggle
        /// handler, which creates a new instance because the old one is no longer visible. TopMost
        /// is set after that call, so it applies to the new form, and the flag is cleared so a
        /// second call does nothing.
        /// </summary>
        private void openFlyingPanel()
        {
            try
            {
                if (flyingPanel == true)
                {
                    toolStripButtonStartFlyingMenu.PerformClick();
                    flyingPanel = false;
                    flyingMenu.TopMost = false;
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When the main form loses activation, the floating menu stops staying on top of other
        /// windows.
        /// </summary>
        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            if (flyingMenu != null) flyingMenu.TopMost = false;
        }

        /// <summary>
        /// Writes the total of the current column into the status label. The view is chosen by tab
        /// and then by the first visible view in this order: table grid, tree grid, icon split
        /// view. Only rows that are visible and have a non-null, non-empty value are added.
        /// regimView and regimView2 run first, before any branch reads regimViewFile or level. The
        /// label is emptied at the start, so any path that doesn't set it, and any exception (which
        /// is swallowed without a message), leaves it blank.
        /// </summary>
        public void sumCurrentColumn()
        {
            try
            {
                regimView();
                regimView2();
                double sum = 0;
                toolStripStatusLabelTotal.Text = "";
                int sumCount = 0;
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    
                    if (ObjectdataGridView.Visible == true)
                    {
                        // A total needs a current cell and more than one row in the grid.
                        if (ObjectdataGridView.CurrentCell != null && ObjectdataGridView.Rows.Count > 1)
                        {
                            int n = ObjectdataGridView.CurrentCell.ColumnIndex;
                            // Column 1 and any column whose value type isn't Double are never
                            // totalled. For example, visible cells 2.5, empty and 4 give sum 6.5
                            // with a count of 2, so the label shows the total with the column
                            // header.
                            if (n != 1 && ObjectdataGridView.Columns[n].ValueType.ToString() == "System.Double")
                            {
                                for (int i = 0; i < ObjectdataGridView.Rows.Count; i++)
                                {
                                    if (ObjectdataGridView.Rows[i].Cells[n].Value != null && ObjectdataGridView.Rows[i].Cells[n].Value.ToString() != "" && ObjectdataGridView.Rows[i].Visible == true)
                                    {
                                        sum = sum + Convert.ToDouble(ObjectdataGridView.Rows[i].Cells[n].Value);
                                        sumCount = sumCount + 1;
                                    }
                                }
                                // A total is shown only when at least two values were added; a
                                // single value leaves the label empty.
                                if (sumCount > 1)
                                {
                                    toolStripStatusLabelTotal.Text = "Итого: " + sum + " (" + ObjectdataGridView.Columns[n].HeaderText.ToString() + ")";
                                }
                            }
                            else
                            {
                                toolStripStatusLabelTotal.Text = "";
                            }
                        }
                    }
                    else if (dataGridViewTree.Visible == true)
                    {
                        if (dataGridViewTree.CurrentCell != null && dataGridViewTree.Rows.Count > 1)
                        {
                            int m = dataGridViewTree.CurrentCell.ColumnIndex;
                            // In the tree grid, columns 0 and 1 are skipped and every later column
                            // is summed with no type check; the unit shown comes from
                            // userMeasuring rather than from the header.
                            if (m > 1)
                            {
                                for (int i = 0; i < dataGridViewTree.Rows.Count; i++)
                                {
                                    if (dataGridViewTree.Rows[i].Cells[m].Value != null && dataGridViewTree.Rows[i].Cells[m].Value.ToString() != "" && dataGridViewTree.Rows[i].Visible == true)
                                    {
                                        sum = sum + Convert.ToDouble(dataGridViewTree.Rows[i].Cells[m].Value);
                                        sumCount = sumCount + 1;
                                    }
                                }
                                if (sumCount > 1)
                                {
                                    toolStripStatusLabelTotal.Text = getCulture.getMessage(117) + " " + sum + " (" + userMeasuring + ")";
                                }
                            }
                            else
                            {
                                toolStripStatusLabelTotal.Text = "";
                            }
                        }
                    }
                    else if (splitContainer1.Visible == true)
                    {
                        // Icon view: when regimViewFile is set and level is below levelTree-1, the
                        // column to total is found in the tree grid. Otherwise it is found in the
                        // object table grid. In both cases the column's header must equal the
                        // ColumnName cell of the icon grid's row.
                        if (regimViewFile == true && level < levelTree-1)
                        {
                            if (dataGridViewIcons.SelectedRows.Count > 0)
                            {
                                // A null ColumnName value throws here, and the method ends through
                                // the silent catch with the label empty.
                                string nameColumn = dataGridViewIcons.SelectedRows[0].Cells["ColumnName"].Value.ToString();
                                int number = 0;
                                // The loop doesn't stop at the first match, so the last column
                                // with a matching header wins. For example, with headers A, B, B
                                // and name B, number becomes 2. If nothing matches, number stays
                                // 0.
                                for (int j = 0; j < dataGridViewTree.Columns.Count; j++)
                                {
                                    if (dataGridViewTree.Columns[j].HeaderText.ToString() == nameColumn)
                                    {
                                        number = dataGridViewTree.Columns[j].Index;
                                    }
                                }
                                // An index of 0 (no match) or 1 is rejected, which keeps the same
                                // column rule as the tree grid branch above.
                                if (number > 1)
                                {
                                    for (int i = 0; i < dataGridViewTree.Rows.Count; i++)
                                    {
                                        if (dataGridViewTree.Rows[i].Cells[number].Value != null && dataGridViewTree.Rows[i].Cells[number].Value.ToString() != "" && dataGridViewTree.Rows[i].Visible == true)
                                        {
                                            sum = sum + Convert.ToDouble(dataGridViewTree.Rows[i].Cells[number].Value);
                                            sumCount = sumCount + 1;
                                        }
                                    }
                                    if (sumCount > 1)
                                    {
                                        toolStripStatusLabelTotal.Text = getCulture.getMessage(117) + " " + sum + " (" + userMeasuring + ")";
                                    }
                                }
                                else
                                {
                                    toolStripStatusLabelTotal.Text = "";
                                }
                            }
                        }
                        else
                        {
                            // This branch reads the icon grid's CurrentRow, while the tree branch
                            // above reads its first selected row.
                            if (dataGridViewIcons.CurrentRow != null)
                            {
                                string nameColumn = dataGridViewIcons.CurrentRow.Cells["ColumnName"].Value.ToString();
                                int number = 0;
                                for (int j = 0; j < ObjectdataGridView.Columns.Count; j++)
                                {
                                    if (ObjectdataGridView.Columns[j].HeaderText.ToString() == nameColumn)
                                    {
                                        number = ObjectdataGridView.Columns[j].Index;
                                    }
                                }
                                // Requires a match (number not 0) and a Double column before
                                // summing; the label uses the matched column's header.
                                if (number != 0 && ObjectdataGridView.Columns[number].ValueType.ToString() == "System.Double")
                                {
                                    for (int i = 0; i < ObjectdataGridView.Rows.Count; i++)
                                    {
                                        if (ObjectdataGridView.Rows[i].Cells[number].Value != null && ObjectdataGridView.Rows[i].Cells[number].Value.ToString() != "" && ObjectdataGridView.Rows[i].Visible == true)
                                        {
                                            sum = sum + Convert.ToDouble(ObjectdataGridView.Rows[i].Cells[number].Value);
                                            sumCount = sumCount + 1;
                                        }
                                    }
                                    if (sumCount > 1)
                                    {
                                        toolStripStatusLabelTotal.Text = "Итого: " + sum + " (" + ObjectdataGridView.Columns[number].HeaderText.ToString() + ")";
                                    }
                                }
                                else
                                {
                                    toolStripStatusLabelTotal.Text = "";
                                }
                            }
                        }
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (OperationdataGridView.Visible == true)
                    {
                        if (OperationdataGridView.CurrentCell != null && OperationdataGridView.Rows.Count > 1)
                        {
                            int n = OperationdataGridView.CurrentCell.ColumnIndex;
                            if (n != 1 && OperationdataGridView.Columns[n].ValueType.ToString() == "System.Double")
                            {
                                for (int i = 0; i < OperationdataGridView.Rows.Count; i++)
                                {
                                    if (OperationdataGridView.Rows[i].Cells[n].Value != null && OperationdataGridView.Rows[i].Cells[n].Value.ToString() != "" && OperationdataGridView.Rows[i].Visible == true)
                                    {
                                        sum = sum + Convert.ToDouble(OperationdataGridView.Rows[i].Cells[n].Value);
                                        sumCount = sumCount + 1;
                                    }
                                }
                                if (sumCount > 1)
                                {
                                    // Here the prefix comes from getCulture.getMessage(117), while
                                    // the unit is the column header.
                                    toolStripStatusLabelTotal.Text = getCulture.getMessage(117) + " " + sum + " (" + OperationdataGridView.Columns[n].HeaderText + ")";
                                }
                            }
                            else
                            {
                                toolStripStatusLabelTotal.Text = "";
                            }
                        }
                    }
                    else if (dataGridViewTree2.Visible == true)
                    {
                        if (dataGridViewTree2.CurrentCell != null && dataGridViewTree2.Rows.Count > 1)
                        {
                            int m = dataGridViewTree2.CurrentCell.ColumnIndex;

                            if (m > 1)
                            {
                                for (int i = 0; i < dataGridViewTree2.Rows.Count; i++)
                                {
                                    if (dataGridViewTree2.Rows[i].Cells[m].Value != null && dataGridViewTree2.Rows[i].Cells[m].Value.ToString() != "" && dataGridViewTree2.Rows[i].Visible == true)
                                    {
                                        sum = sum + Convert.ToDouble(dataGridViewTree2.Rows[i].Cells[m].Value);
                                        sumCount = sumCount + 1;
                                    }
                                }
                                if (sumCount > 1)
                                {
                                    toolStripStatusLabelTotal.Text = "Итого: " + sum + " (" + userMeasuring + ")";
                                }
                            }
                            else
                            {
                                toolStripStatusLabelTotal.Text = "";
                            }
                        }
                    }
                    else if (splitContainer1.Visible == true)
                    {
                        // Same choice as on the object tab: the tree grid when regimViewFile2 is
                        // set and level2 is below levelTree2-1, otherwise the operation table
                        // grid.
                        if (regimViewFile2 == true && level2 < levelTree2-1)
                        {
                            if (dataGridViewIcons2.SelectedRows.Count > 0)
                            {
                                string nameColumn = dataGridViewIcons2.SelectedRows[0].Cells["ColumnName"].Value.ToString();
                                int number = 0;
                                for (int j = 0; j < dataGridViewTree2.Columns.Count; j++)
                                {
                                    if (dataGridViewTree2.Columns[j].HeaderText.ToString() == nameColumn)
                                    {
                                        number = dataGridViewTree2.Columns[j].Index;
                                    }
                                }
                                if (number > 1)
                                {
                                    for (int i = 0; i < dataGridViewTree2.Rows.Count; i++)
                                    {
                                        if (dataGridViewTree2.Rows[i].Cells[number].Value != null && dataGridViewTree2.Rows[i].Cells[number].Value.ToString() != "" && dataGridViewTree2.Rows[i].Visible == true)
                                        {
                                            sum = sum + Convert.ToDouble(dataGridViewTree2.Rows[i].Cells[number].Value);
                                            sumCount = sumCount + 1;
                                        }
                                    }
                                    if (sumCount > 1)
                                    {
                                        toolStripStatusLabelTotal.Text = "Итого: " + sum + " (" + userMeasuring + ")";
                                    }
                                }
                                else
                                {
                                    toolStripStatusLabelTotal.Text = "";
                                }
                            }
                        }
                        else
                        {
                            // Unlike the object tab, this branch takes the first selected row
                            // rather than CurrentRow.
                            if (dataGridViewIcons2.SelectedRows.Count > 0)
                            {
                                string nameColumn = dataGridViewIcons2.SelectedRows[0].Cells["ColumnName"].Value.ToString();
                                int number = 0;
                                for (int j = 0; j < OperationdataGridView.Columns.Count; j++)
                                {
                                    if (OperationdataGridView.Columns[j].HeaderText.ToString() == nameColumn)
                                    {
                                        number = OperationdataGridView.Columns[j].Index;
                                    }
                                }

                                // There is no check on number here, so when no header matches,
                                // column 0's value type decides whether it gets summed. The label
                                // shows userMeasuring rather than the header.
                                if (OperationdataGridView.Columns[number].ValueType.ToString() == "System.Double")
                                {
                                    for (int i = 0; i < OperationdataGridView.Rows.Count; i++)
                                    {
                                        if (OperationdataGridView.Rows[i].Cells[number].Value != null && OperationdataGridView.Rows[i].Cells[number].Value.ToString() != "" && OperationdataGridView.Rows[i].Visible == true)
                                        {
                                            sum = sum + Convert.ToDouble(OperationdataGridView.Rows[i].Cells[number].Value);
                                            sumCount = sumCount + 1;
                                        }
                                    }
                                    if (sumCount > 1)
                                    {
                                        toolStripStatusLabelTotal.Text = "Итого: " + sum + " (" + userMeasuring + ")";
                                    }
                                }
                                else
                                {
                                    toolStripStatusLabelTotal.Text = "";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Changing the icon grid selection recomputes the status bar total.
        /// </summary>
        private void dataGridViewIcons_SelectionChanged(object sender, EventArgs e)
        {
            sumCurrentColumn();
        }

        /// <summary>
        /// Hovering over a tool strip gives it focus, which takes focus from the previous control.
        /// For the icon grids, this raises their Leave handlers.
        /// </summary>
        private void toolStrip2_MouseEnter(object sender, EventArgs e)
        {
            toolStrip2.Focus();
        }

        private void toolStrip3_MouseEnter(object sender, EventArgs e)
        {
            toolStrip3.Focus();
        }

        private void statusStripDown_MouseEnter(object sender, EventArgs e)
        {
            statusStripDown.Focus();
        }

        private void dataGridViewTree_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {

        }

        /// <summary>
        /// focusNone is set before navigatorArrowIcons runs, so the navigator arrows are refreshed
        /// against the new focus state; the Leave handler sets it back to true.
        /// </summary>
        private void dataGridViewIcons_Enter(object sender, EventArgs e)
        {
            focusNone = false;
            switchButtons.navigatorArrowIcons(this);
        }

        private void dataGridViewIcons_Leave(object sender, EventArgs e)
        {
            focusNone = true;
            switchButtons.navigatorArrowIcons(this);
        }

        /// <summary>
        /// Second-tab icon grid uses the same shared focusNone flag as the first, so only the
        /// latest Enter or Leave counts.
        /// </summary>
        private void dataGridViewIcons2_Enter(object sender, EventArgs e)
        {
            focusNone = false;
            switchButtons.navigatorArrowIcons(this);
        }

        private void dataGridViewIcons2_Leave(object sender, EventArgs e)
        {
            focusNone = true;
            switchButtons.navigatorArrowIcons(this);
        }

        private void redColorForCells()
        {
            try
            {
                if (dataGridViewTree.Visible == true)
                {
                    for (int i = 2; i < dataGridViewTree.Columns.Count; i++)
                    {
                        for (int j = 0; j < dataGridViewTree.Rows.Count; j++)
                        {
                            if (Math.Round(Convert.ToDouble(dataGridViewTree.Rows[j].Cells[i].Value), 2) < 0)
                            {
                                dataGridViewTree.Rows[j].Cells[i].Style.ForeColor = Color.Red;
                            }
                        }
                    }
                }
                if (dataGridViewTree2.Visible == true)
                {
                    for (int i = 2; i < dataGridViewTree2.Columns.Count; i++)
                    {
                        for (int j = 0; j < dataGridViewTree2.Rows.Count; j++)
                        {
                            if (Math.Round(Convert.ToDouble(dataGridViewTree2.Rows[j].Cells[i].Value), 2) < 0)
                            {
                                dataGridViewTree2.Rows[j].Cells[i].Style.ForeColor = Color.Red;
                            }
                        }
                    }
                }
                // For the first icon list, rows are checked only in the regimViewFile mode with
                // level below levelTree-1. Row 0 is skipped, and a row is tested only when its
                // column 3 holds the literal type text and its column 1 value isn't empty.
                if (listViewIcons.Visible == true)
                {
                    if (regimViewFile == true && level < levelTree - 1)
                    {
                        for (int i = 1; i < dataGridViewIcons.Rows.Count; i++)
                        {
                            string str = "";
                            if (dataGridViewIcons.Rows[i].Cells[1].Value != null && dataGridViewIcons.Rows[i].Cells[1].Value.ToString() != "" && dataGridViewIcons.Rows[i].Cells[3].Value != null)
                            {
                                str = dataGridViewIcons.Rows[i].Cells[1].Value.ToString();
                                if (dataGridViewIcons.Rows[i].Cells[3].Value.ToString() == "Число" && str != null && str != "" && Math.Round(Convert.ToDouble(str), 2) < 0)
                                {
                                    dataGridViewIcons.Rows[i].Cells[1].Style.ForeColor = Color.Red;
                                }
                            }
                        }
                    }
                    
                }
                // The second icon list has no mode or type check: every non-empty column 1 value
                // from row 1 onward is parsed as a number.
                if (listViewIcons2.Visible == true)
                {
                    for (int i = 1; i < dataGridViewIcons2.Rows.Count; i++)
                    {
                        string str = "";
                        if (dataGridViewIcons2.Rows[i].Cells[1].Value != null && dataGridViewIcons2.Rows[i].Cells[1].Value.ToString() != "")
                        {
                            str = dataGridViewIcons2.Rows[i].Cells[1].Value.ToString();
                            if (str != null && str != "" && Math.Round(Convert.ToDouble(str), 2) < 0)
                            {
                                dataGridViewIcons2.Rows[i].Cells[1].Style.ForeColor = Color.Red;
                            }
                        }
                    }
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        /// <summary>
        /// Any key on the object table grid empties textBoxMe and textBoxAl, and F8 switches to the
        /// operation tab. The icon grid handler below only does the F8 switch.
        /// </summary>
        private void ObjectdataGridView_PreviewKeyDown_1(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                textBoxMe.Text = "";
                textBoxAl.Text = "";
                if (e.KeyCode == Keys.F8)
                {
                    MainFormtabControl.SelectedTab = tabOperation;
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewIcons_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F8)
                {
                    MainFormtabControl.SelectedTab = tabOperation;
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Counterpart for the operation grid: it clears the same text boxes, and F8 goes back to
        /// the object tab.
        /// </summary>
        private void OperationdataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                textBoxMe.Text = "";
                textBoxAl.Text = "";
                if (e.KeyCode == Keys.F8)
                {
                    MainFormtabControl.SelectedTab = tabObject;
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On the second icon grid, F8 switches back to the object tab without clearing the text
        /// boxes.
        /// </summary>
        private void dataGridViewIcons2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F8)
                {
                    MainFormtabControl.SelectedTab = tabObject;
                }
            }
            catch (Exception a)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(a.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
