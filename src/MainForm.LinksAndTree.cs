/*
 * Moves between the Objects and Operations tabs along the two links from an object to an
 * operation: an object's Plus and Minus columns hold Operations.Id values. It also reloads the
 * grids from the shared OleDb connection, undoes tree filtering, sets column headers and order
 * from the Columns table, builds both trees and builds the SQL fragment for the tree filter. Every
 * path works through form fields shared with the other partial files. These include progressBar1,
 * the cursor and flags such as crossingObject, crossingOperation and quarantineYes, which
 * cancelFilter reads to choose a full rebuild. Jumps raise goToOperationObjectFunction before
 * calling the loaders and lower it at the end. Toolbar state is refreshed last through
 * switchButtons.panelButtons.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;


namespace PrivoRio
{
    /// <summary>
    /// Главная форма программы.
    /// Является контейнером для таблиц: 
    /// панели инструментов с кнопками, 
    /// фильтров по значениям (комбобоксы - выпадающие списки), панели логотипа, главного меню программы…
    /// Вывод таблиц, объектов, операций, деревьев, корзины удалённых данных на экран.

    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Переход к Объектам по первой связи (+, Плюс).
        /// </summary>
        private void goToObject()
        {
            // Loads the objects whose first link (Plus) points to the operation selected in the
            // Operations grid, and switches to the Objects tab. Any exception, including a missing
            // current row or ID cell, lands in the catch. The catch refreshes the buttons and
            // restores the cursor without a message, so the grid keeps its previous data.
            try
            {
                progressBar1.Value = 0;

                Cursor = Cursors.WaitCursor;

                // The ID goes through ToString and Convert.ToInt32. A DBNull cell gives an empty
                // string, which makes the conversion throw and ends the jump in the catch.
                int indexObject = Convert.ToInt32(OperationdataGridView.CurrentRow.Cells["ID"].Value.ToString());

                MainFormtabControl.SelectedTab = tabObject;


                String filter = "";

                // Operations is joined twice under the aliases o1 and o2, so each object row can
                // reach both of its linked operations. The SELECT still returns only Objects.*
                // columns.
                String fromCommandText = "(Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id) LEFT JOIN Operations AS o2 ON Objects.Minus = o2.Id";

                // getLinkFilter1 builds the SELECT … FROM text from the join, with an empty filter
                // string. The WHERE and ORDER BY clauses are appended below.
                String selectCommand = getLinkFilter1(0, 1, 3, filter, fromCommandText, "SELECT Objects.* ", false);

                // For example, an operation with ID 17 gives "… WHERE Plus = 17 ORDER BY
                // Objects.NameObject Asc", so the objects are listed by name.
                OleDbCommand oleDbDataAdapterAll = new OleDbCommand(selectCommand + " WHERE Plus = " + indexObject + " ORDER BY Objects.NameObject Asc", connection);

                DataTable ObjectDataTable = new DataTable("Objects");

                OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(oleDbDataAdapterAll);

                // The data adapter opens the connection for the fill if it is closed and restores
                // its previous state afterwards.
                oleDbDataAdapter.Fill(ObjectDataTable);

                

                progressBar1.Value = 40;
                // Binding a new DataTable replaces whatever the object grid showed before,
                // including any tree-filtered result.
                ObjectdataGridView.DataSource = ObjectDataTable;
                // Button states depend on the new grid contents, so they are refreshed only after
                // binding.
                switchButtons.panelButtons(connection, this);

                progressBar1.Value = 100;
                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                switchButtons.panelButtons(connection, this);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Переход по второй связи (-, Минус).
        /// </summary>
        /// <param name="indexOperation"></param>
        private void goToOperation2(int indexOperation)
        {
            // Shows the single operation that is an object's second link (Minus). A non-positive
            // index skips the query and leaves the Operations grid as it was, yet the progress bar
            // still reaches 100. Unlike goToObject, the success path does not call panelButtons;
            // goOperationMinus does that at its end.
            try
            {
                progressBar1.Value = 0;

                Cursor = Cursors.WaitCursor;

                // goOperationMinus passes -1 when the object's Minus cell is empty, and this guard
                // is what turns that case into "no reload".
                if (indexOperation > 0)
                {

                    MainFormtabControl.SelectedTab = tabOperation;

                    String filter = "";

                    String fromCommandText = "Operations";

                    String selectCommand = getLinkFilter1(1, 1, 3, filter, fromCommandText,
                                         "select Operations.* ", false);

                    // The filter is on the primary key, so the table holds at most one row. For
                    // example, index 42 gives "… WHERE Operations.ID = 42".
                    OleDbCommand oleDbDataAdapterAll = new OleDbCommand(selectCommand + " WHERE Operations.ID = " + indexOperation, connection);

                    DataTable OperationDataTable = new DataTable("Operations");

                    OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(oleDbDataAdapterAll);

                    oleDbDataAdapter.Fill(OperationDataTable);
                    
                
                    progressBar1.Value = 40;
                    OperationdataGridView.DataSource = OperationDataTable;

                    progressBar1.Value = 80;
                }
                // FactPlan is hidden on both grids even when nothing was loaded. If either grid
                // has no such column, the indexer returns null, the property access throws and the
                // catch takes over.
                ObjectdataGridView.Columns["FactPlan"].Visible = false;
                OperationdataGridView.Columns["FactPlan"].Visible = false;

                progressBar1.Value = 100;
                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                switchButtons.panelButtons(connection, this);
                Cursor = Cursors.Default;
            }
        }

        private void goToObject2()
        {
            // Mirror of goToObject for the second link. It selects the objects whose Minus column
            // equals the ID of the current operation row, sorted by name, and switches to the
            // Objects tab.
            try
            {
                progressBar1.Value = 0;

                Cursor = Cursors.WaitCursor;

                // The current Operations row supplies the ID that is matched against
                // Objects.Minus. An empty cell makes Convert.ToInt32 throw, which ends in the
                // catch.
                int indexObject = Convert.ToInt32(OperationdataGridView.CurrentRow.Cells["ID"].Value.ToString());

                MainFormtabControl.SelectedTab = tabObject;


                String filter = "";

                String fromCommandText = "(Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id) LEFT JOIN Operations AS o2 ON Objects.Minus = o2.Id";

                String selectCommand = getLinkFilter1(0, 1, 3, filter, fromCommandText, "SELECT Objects.* ", false);

                // Only the WHERE column differs from goToObject: Minus instead of Plus.
                OleDbCommand oleDbDataAdapterAll = new OleDbCommand(selectCommand + " WHERE Minus = " + indexObject + " ORDER BY Objects.NameObject Asc", connection);

                DataTable ObjectDataTable = new DataTable("Objects");

                OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(oleDbDataAdapterAll);

                oleDbDataAdapter.Fill(ObjectDataTable);

            
                progressBar1.Value = 40;
                ObjectdataGridView.DataSource = ObjectDataTable;

                progressBar1.Value = 80;


                progressBar1.Value = 100;
                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                switchButtons.panelButtons(connection, this);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Переход для Операций по первой связи
        /// </summary>
        private void goOperationPlus()
        {
            // Follows the first link from whichever tab is active. On the Objects tab it opens the
            // operation named in the object's Plus cell. On the Operations tab it lists the
            // objects that point to the current operation. The shared tail then resets the filter
            // controls and marks the trees and object data as changed.
            try
            {
                progressBar1.Value = 0;
                

                // The jump result is not a quarantine view. Clearing the flag means cancelFilter
                // will not rebuild the Operations tree for that reason alone.
                quarantineYes = false;

                stopCancelFilterButton = true;

                // This flag stays raised while the helpers below run. It is cleared only at the
                // end of the success path; the catch block leaves it as it is.
                goToOperationObjectFunction = true;
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    
                    folderToolStripMenuItem.Checked = false;
                    // Unlike goOperationMinus, there is no empty-cell check here. A blank Plus
                    // value makes Convert.ToInt32 throw, and the catch only refreshes the buttons
                    // and the cursor.
                    int indexOperationPlus = Convert.ToInt32(ObjectdataGridView.CurrentRow.Cells["Plus"].Value.ToString());
                    goToOperation(indexOperationPlus);

                    // The title is built from two culture messages around the user name. It is
                    // saved in headerOperation so the Operations tab can restore it later.
                    this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(76));
                    headerOperation = this.Text;
                    filterOn2 = false;
                    // crossingObject tells cancelFilter, on the Objects tab, to rebuild the tree
                    // and the table instead of only clearing the visible filter. cancelFilter
                    // resets it afterwards.
                    crossingObject = true;

                    outRegimFile();
                    // The jump result is shown as a table, so the table-view menu item is forced
                    // on, overriding an earlier icon view.
                    tableViewToolStripMenuItem.Checked = true;
                    OperationdataGridView.ClearSelection();

                    dataTree2Changed = true;
                    
                }

                else if (MainFormtabControl.SelectedTab == tabOperation)
                {

                    folderToolStripMenuItem.Checked = false;
                    // The list of objects linked by Plus to the selected operation is loaded here.
                    // The tab switch happens inside goToObject.
                    goToObject();
                    
                    this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(77));
                    // Only headerObject is updated on this path, because the result is shown on
                    // the Objects tab.
                    headerObject = this.Text;  
                    filterOn = false;

                    outRegimFile();


                    ObjectdataGridView.ClearSelection();
                    listViewIcons.SelectedItems.Clear();

                    // The object result honours the current view mode. Table view shows
                    // ObjectdataGridView. Icon view shows splitContainer1, and the icon list is
                    // rebuilt from the freshly bound grid data.
                    if (tableViewToolStripMenuItem.Checked)
                    {
                        dataGridViewTree.Visible = false;
                        splitContainer1.Visible = false;
                        ObjectdataGridView.Visible = true;
                    }
                    
                    else
                    {
                        dataGridViewTree.Visible = false;
                        ObjectdataGridView.Visible = false;

                        splitContainer1.Visible = true;
                        makeListViewObject();
                    }
                    // Marks the Operations side as crossed, so a later cancelFilter on that tab
                    // runs treeView2 and makeTable2 again.
                    crossingOperation = true;
                }
                
                saveCheckedFile();

                // Both cancel-filter controls, the toolbar button and the menu item, are disabled
                // together so they stay consistent.
                toolStripButtonCancelFilter.Enabled = false;
                cancelFilterToolStripMenuItem.Enabled = false;

                readFileAndReport();

                dataTreeChanged = true;
                dataObjectChanged = true;
                // The date picker is hidden, and the placeholder picture is shown at fixed
                // coordinates in its place. cancelFilter reverses this by showing the picker and
                // moving the placeholder to other coordinates.
                dateTimePicker.Visible = false;
                pictureBoxTimePickerNull.Visible = true;
                pictureBoxTimePickerNull.Location = new Point(143, 29);
                goToOperationObjectFunction = false;

                // Toolbar buttons are recalculated only after all flags and views above are final,
                // because panelButtons receives the whole form.
                switchButtons.panelButtons(connection, this);

                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                switchButtons.panelButtons(connection, this);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Переход для Операций по второй связи
        /// </summary>
        private void goOperationMinus()
        {
            // Follows the second link (Minus). Its structure matches goOperationPlus, but it
            // tolerates an empty Minus cell and always forces the Operations result into table
            // view.
            try
            {
                progressBar1.Value = 0;



                quarantineYes = false;

                stopCancelFilterButton = true;

                goToOperationObjectFunction = true;

                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    folderToolStripMenuItem.Checked = false;
                    // -1 is the "no link" value. It stays in place when the cell is empty, and
                    // goToOperation2 then skips the query.
                    int indexOperationMinus = -1;

                    // A DBNull cell converts to an empty string through ToString, so objects with
                    // no second link reach goToOperation2 with -1 instead of throwing.
                    if (!ObjectdataGridView.CurrentRow.Cells["Minus"].Value.ToString().Equals(""))
                    {
                        indexOperationMinus = Convert.ToInt32(ObjectdataGridView.CurrentRow.Cells["Minus"].Value.ToString());
                    }
                    goToOperation2(indexOperationMinus);
                    this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(78));
                    headerOperation = this.Text;
                    // Both stored headers receive the same title here, unlike the Plus path, which
                    // sets only headerOperation.
                    headerObject = this.Text;
                    filterOn2 = false;
                    crossingObject = true;
                    outRegimFile();

                    OperationdataGridView.ClearSelection();

                    // The Operations result is always shown as a table. The operation tree and the
                    // icon container are hidden regardless of the current view mode.
                    dataGridViewTree2.Visible = false;
                    splitContainer2.Visible = false;
                    OperationdataGridView.Visible = true;
                    tableViewToolStripMenuItem.Checked = true;
                    dataTree2Changed = true;
                }

                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    folderToolStripMenuItem.Checked = false;
                    // Loads the objects whose Minus column equals the current operation's ID, and
                    // switches to the Objects tab.
                    goToObject2();
                    this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(79));
                    headerObject = this.Text;
                    filterOn = false;
                    dataGridViewTree.Visible = false;

                    

                    outRegimFile();



                    ObjectdataGridView.ClearSelection();
                    listViewIcons.SelectedItems.Clear();

                    // The two branches cover both menu states, so one of the object table or the
                    // icon container is always shown. The icon list is rebuilt only in icon view.
                    if (tableViewToolStripMenuItem.Checked)
                    {
                        dataGridViewTree.Visible = false;

                        splitContainer1.Visible = false;

                        ObjectdataGridView.Visible = true;
                    }
                    else if (!tableViewToolStripMenuItem.Checked)
                    {
                        dataGridViewTree.Visible = false;
                        ObjectdataGridView.Visible = false;
                        splitContainer1.Visible = true;
                        makeListViewObject();
                    }
                    // As on the Plus path, a later cancelFilter on the Operations tab will fully
                    // rebuild that side.
                    crossingOperation = true;
                }

                saveCheckedFile();

                toolStripButtonCancelFilter.Enabled = false;
                cancelFilterToolStripMenuItem.Enabled = false;

                readFileAndReport();

                dataTreeChanged = true;
                dataObjectChanged = true;
                dateTimePicker.Visible = false;
                pictureBoxTimePickerNull.Visible = true;
                pictureBoxTimePickerNull.Location = new Point(143, 29);
                goToOperationObjectFunction = false;

                switchButtons.panelButtons(connection, this);

                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                switchButtons.panelButtons(connection, this);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Обработчик события щелчка по пункту меню "Справка — Как пользоваться программой ...".
        /// Запускает в броузере страницу сайта разработчика. На этой странице имеется описание всех режимов работы Программы.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Opens the program's help page through the shell, which starts the default browser on
            // .NET Framework. If no handler or browser is available, the exception is shown in a
            // message box with culture message 1 as the caption.
            try
            {
                Process.Start("http://program-help.example/kak-polzovatsya-programmoy/");

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Открывает окно "О программе".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AboutProgrammeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the About window modally, so the main form stays blocked until it is closed.
            // Any exception while the window is built is reported in a message box.
            try
            {
                AboutProgramForm aboutProgramForm = new AboutProgramForm();
                aboutProgramForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Наименования столбцов в таблице с данными об Объектах, адрес их расположения и видимость.
        /// </summary>
        public void indexColumns()
        {
            // Applies the header texts, positions and number styling recorded in the Columns table
            // to the Objects grid, then sets the widths. The whole block runs only when the grid
            // has a TypeObject column, that is, when object data is bound.
            try
            {
                // настройка необходимой вместимости всех колонок таблицы ObjectdataGridView на экране

                if (ObjectdataGridView.Columns["TypeObject"] != null)
                {
                    // ObjectOrOperation values 0 and 4 select the rows for the Objects grid.
                    // Ordering by NumberColumnTree fixes the list index i used for positions
                    // below. ExecuteReader needs the shared connection to be open.
                    OleDbCommand cmdColumn = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = 0 OR ObjectOrOperation = 4 ORDER BY NumberColumnTree", connection);
                    OleDbDataReader reader = cmdColumn.ExecuteReader();

                    var columnNumbers = new List<int>();
                    var columnBaseNames = new List<string>();
                    var columnHeaders = new List<string>();
                    var columnFormats = new List<string>();

                    while (reader.Read())
                    {
                        // Convert.ToInt32 throws on a DBNull NumberColumnTree, which ends the
                        // method in the catch with a message box.
                        columnNumbers.Add(Convert.ToInt32(reader["NumberColumnTree"]));
                        columnBaseNames.Add(reader["NameColumnBase"].ToString());
                        columnHeaders.Add(reader["NameColumn"].ToString());
                        columnFormats.Add(reader["Format"].ToString());
                    }
                    // The rows are copied into lists first, so the reader is closed before any
                    // grid column is touched.
                    reader.Close();
                    
                    // TypeObject is pinned to the first display position. Configured columns start
                    // at index 4.
                    ObjectdataGridView.Columns["TypeObject"].DisplayIndex = 0;
                    // Position is list index plus 4. For example, the third configured row (i = 2)
                    // goes to display index 6. Only the formats "Текст" (text) and "Число"
                    // (number) are applied, and rows naming a column the grid lacks are skipped
                    // through the null checks.
                    for (int i = 0; i < columnBaseNames.Count; i++)
                    {
                        if (columnFormats[i].Equals("Текст") && ObjectdataGridView.Columns[columnBaseNames[i]] != null)
                        {
                            ObjectdataGridView.Columns[columnBaseNames[i]].HeaderText = columnHeaders[i];
                            ObjectdataGridView.Columns[columnBaseNames[i]].DisplayIndex = i + 4;
                        }
                        else if (columnFormats[i].Equals("Число") && ObjectdataGridView.Columns[columnBaseNames[i]] != null)
                        {
                            ObjectdataGridView.Columns[columnBaseNames[i]].HeaderText = columnHeaders[i];

                            ObjectdataGridView.Columns[columnBaseNames[i]].DisplayIndex = i + 4;

                            // Number columns are right-aligned, and their headers are shown in the
                            // default font in italics, which sets them apart from text columns.
                            ObjectdataGridView.Columns[columnBaseNames[i]].DefaultCellStyle.Alignment =
                            DataGridViewContentAlignment.MiddleRight;
                            ObjectdataGridView.Columns[columnBaseNames[i]].HeaderCell.Style.Font = new Font(Control.DefaultFont, FontStyle.Italic);
                        }
                    }
                }
                // Width mode 1 is used for the Objects grid. The other calls in this file use 2
                // for Operations, 3 for the object tree and 4 for the operation tree.
                if(ObjectdataGridView != null)
                    setColumnsWidth(ObjectdataGridView, 1);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Наименования столбцов в таблице с данными об Операциях, адрес их расположения и видимость.
        /// </summary>
        private void indexColumns2()
        {
            // Operations counterpart of indexColumns. It uses offset 5 instead of 4, handles a
            // Comment column specially and guards every position change against the grid's column
            // count.
            try
            {
                if (OperationdataGridView.Columns["TypeOperation"] != null)
                {
                    // This selects the Columns rows whose ObjectOrOperation is 1 or 5, in
                    // NumberColumnTree order.
                    OleDbCommand cmdColumn = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation LIKE 1 OR ObjectOrOperation = 5 ORDER BY NumberColumnTree", connection);
                    OleDbDataReader reader = cmdColumn.ExecuteReader();

                    var columnNumbers = new List<int>();
                    var columnBaseNames = new List<string>();
                    var columnHeaders = new List<string>();
                    var columnFormats = new List<string>();

                    while (reader.Read())
                    {
                        columnNumbers.Add(Convert.ToInt32(reader["NumberColumnTree"]));
                        columnBaseNames.Add(reader["NameColumnBase"].ToString());
                        columnHeaders.Add(reader["NameColumn"].ToString());
                        columnFormats.Add(reader["Format"].ToString());
                    }
                    reader.Close();
                    // TypeOperation is pinned first. Configured columns are placed from display
                    // index 5 on.
                    OperationdataGridView.Columns["TypeOperation"].DisplayIndex = 0;
                    for (int i = 0; i < columnBaseNames.Count; i++)
                    {
                        // Comment is only moved, never renamed, so its header text stays as it was
                        // bound.
                        if (columnBaseNames[i].Equals("Comment") && OperationdataGridView.Columns["Comment"] != null)
                        {
                            // DisplayIndex must be below the column count. For example, i = 3
                            // moves a column to index 8 only when the grid has at least 9 columns;
                            // otherwise it keeps its place.
                            if (OperationdataGridView.Columns.Count > i + 5)
                            {
                                OperationdataGridView.Columns["Comment"].DisplayIndex = i + 5;
                            }
                        }
                        else if (columnFormats[i].Equals("Текст") && OperationdataGridView.Columns[columnBaseNames[i]] != null)
                        {
                            if (OperationdataGridView.Columns.Count > i + 5)
                            {
                                OperationdataGridView.Columns[columnBaseNames[i]].DisplayIndex = i + 5;
                            }
                            // The header text is set even when the position could not be changed.
                            OperationdataGridView.Columns[columnBaseNames[i]].HeaderText = columnHeaders[i];


                        }

                        else if (columnFormats[i].Equals("Число") && OperationdataGridView.Columns[columnBaseNames[i]] != null)
                        {
                            if (OperationdataGridView.Columns.Count > i + 5)
                            {
                                OperationdataGridView.Columns[columnBaseNames[i]].DisplayIndex = i + 5;
                            }
                            OperationdataGridView.Columns[columnBaseNames[i]].HeaderText = columnHeaders[i];
                            OperationdataGridView.Columns[columnBaseNames[i]].DefaultCellStyle.Alignment =
                            DataGridViewContentAlignment.MiddleRight;
                            OperationdataGridView.Columns[columnBaseNames[i]].HeaderCell.Style.Font = new Font(Control.DefaultFont, FontStyle.Italic);
                        }
                    }
                }
                if(OperationdataGridView != null)
                    setColumnsWidth(OperationdataGridView, 2);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void compositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The composition view is opened directly from the menu item.
            goComposition();

        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clickExport();
        }

        /// <summary>
        /// Нажатие экспорт.
        /// </summary>
        public void clickExport()
        {
            // The export menu item and any other caller of clickExport both end in exportExcell.
            exportExcell();
        }

        /// <summary>
        /// Отмена фильтрации. Вывод на экран таблиц с исходным состоянием всех фильтров дерева.
        /// </summary>
        private void cancelFilter()
        {
            // Undoes tree or link filtering on the active tab. The tab either gets a full rebuild,
            // when checkTimeMain is 1 or a jump or quarantine marked it, or only has its filter
            // visibility cleared, when checkTimeMain is 0. The method then restores selection,
            // window state and buttons.
            try
            {
                progressBar1.Value = 0;

                Cursor = Cursors.WaitCursor;


                // eventCancelFilter marks the span of this method. It is lowered just before the
                // button refresh on the success path.
                eventCancelFilter = true;


                // rememberWin is called before the views are rebuilt and setWin after, so both
                // bracket the reset.
                rememberWin();

                // Both tabs' view modes are reset, not only the active one.
                regimView();

                regimView2();

                toolStripButtonCancelFilter.Enabled = false;
                cancelFilterToolStripMenuItem.Enabled = false;

                // The date picker comes back, and the placeholder picture moves to coordinates
                // other than the ones the jump methods use.
                dateTimePicker.Visible = true;
                pictureBoxTimePickerNull.Visible = false;
                pictureBoxTimePickerNull.Location = new Point(613, 29);

                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(8));
                    headerObject = this.Text;
                    // A full rebuild runs treeView and then makeTable. crossingObject is set by
                    // the jump methods and by afterNewFilter, and it is cleared once the rebuild
                    // is done. When checkTimeMain is neither 0 nor 1 and no crossing is pending,
                    // neither branch runs.
                    if (checkTimeMain == 1 || crossingObject)
                    {
                        treeView();
                        progressBar1.Value = 40;
                        makeTable();
                        crossingObject = false;
                        progressBar1.Value = 80;
                    }

                    else if (checkTimeMain == 0)
                    {
                        // The plain table is cleared when file mode is off or the tree is at its
                        // deepest level. For example, with TreeLevel = 2, levelTree is 3, and
                        // level 2 satisfies 2 >= 2. Otherwise the tree grid is cleared.
                        if (!regimViewFile || (regimViewFile && level >= levelTree - 1))
                            noFilterVisible(ObjectdataGridView);
                        else
                            noFilterVisible(dataGridViewTree);

                        progressBar1.Value = 80;
                    }
                    filterOn = false;
                    // Only the visible surface is deselected. In icon view the change flags are
                    // raised first, so restructureIcons and remadeTableIcons work from fresh data.
                    if (tableViewToolStripMenuItem.Checked && ObjectdataGridView.Visible)
                        ObjectdataGridView.ClearSelection();
                    else if (tableViewToolStripMenuItem.Checked && dataGridViewTree.Visible)
                        dataGridViewTree.ClearSelection();
                    else if (!tableViewToolStripMenuItem.Checked)
                    {
                        dataTreeChanged = true;
                        dataObjectChanged = true;
                        restructureIcons();
                        remadeTableIcons();
                        listViewIcons.SelectedItems.Clear();
                    }
                    progressBar1.Value = 90;

                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(9));
                    headerOperation = this.Text;
                    // quarantineYes also forces a full rebuild of the Operations side. Both flags
                    // are reset after the rebuild.
                    if (checkTimeMain == 1 || crossingOperation || quarantineYes)
                    {
                        progressBar1.Value = 40;
                        treeView2();
                        progressBar1.Value = 80;
                        makeTable2();
                        crossingOperation = false;
                        quarantineYes = false;
                    }
                    else if (checkTimeMain == 0)
                    {
                        // Same choice as on the Objects tab, using level2 and levelTree2 of the
                        // operation tree.
                        if (!regimViewFile2 || (regimViewFile2 && level2 >= levelTree2 - 1))
                            noFilterVisible(OperationdataGridView);
                        else
                            noFilterVisible(dataGridViewTree2);
                    }

                    filterOn2 = false;
                    progressBar1.Value = 90;
                    if (tableViewToolStripMenuItem.Checked && OperationdataGridView.Visible)
                        OperationdataGridView.ClearSelection();
                    else if (tableViewToolStripMenuItem.Checked && dataGridViewTree2.Visible)
                        dataGridViewTree2.ClearSelection();
                    else if (!tableViewToolStripMenuItem.Checked)
                    {
                        dataTree2Changed = true;
                        restructureIcons();
                        remadeTableIcons();
                        listViewIcons2.SelectedItems.Clear();
                    }
                    progressBar1.Value = 95;
                }
                clearSelection();
                setWin();

                eventCancelFilter = false;
                // cancelFilterFunction is raised only for the duration of this panelButtons call
                // and is lowered immediately after.
                cancelFilterFunction = true;
                switchButtons.panelButtons(connection, this);
                cancelFilterFunction = false;
              
                progressBar1.Value = 100;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void goFuture()
        {
            // Moves the object view forward through goToNextObject, wrapped by the shared before
            // and after steps. It then marks the Objects tab as filtered and titles the window
            // with culture message 82.
            try
            {
                // Raising stopCancelFilterButton before anything else matches the jump methods,
                // which set it at the same point.
                stopCancelFilterButton = true;
                beforeNewFilter();

                goToNextObject();
                // filterOn is raised after the move, so the Objects tab counts as filtered for
                // later calls.
                filterOn = true;

                afterNewFilter();

                this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(82));
                headerObject = this.Text;

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void goPast()
        {
            // Backward counterpart of goFuture. Unlike goFuture, it changes neither filterOn nor
            // the window title.
            try
            {
                stopCancelFilterButton = true;
                beforeNewFilter();
                goToPreviousObject();

                afterNewFilter();


                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shared preparation for goFuture and goPast. It leaves quarantine and calls outRegimFile
        /// before the new object set is loaded.
        /// </summary>
        private void beforeNewFilter()
        {
            quarantineYes = false;
            outRegimFile();
        }

        private void afterNewFilter()
        {
            // Shared finishing for goFuture and goPast. It shows the object result in the current
            // view mode, reapplies column settings on both grids, marks the Objects data as
            // crossed and changed, and re-enables header sorting.
            try
            {
                dateTimePicker.Visible = false;
                pictureBoxTimePickerNull.Visible = true;
                pictureBoxTimePickerNull.Location = new Point(143, 29);
                // Table view shows ObjectdataGridView. Icon view hides it, shows splitContainer1,
                // rebuilds the icon list and then remakes the icon table.
                if (tableViewToolStripMenuItem.Checked)
                {
                    dataGridViewTree.Visible = false;
                    splitContainer1.Visible = false;
                    ObjectdataGridView.Visible = true;
                }
                else if (!tableViewToolStripMenuItem.Checked)
                {
                    dataGridViewTree.Visible = false;
                    ObjectdataGridView.Visible = false;
                    splitContainer1.Visible = true;
                    makeListViewObject();
                    remadeTableIcons();
                }

                // Both grids get their headers and positions reapplied, because the reload may
                // have rebound their columns.
                indexColumns();
                indexColumns2();
              
                clearSelection();
                ObjectdataGridView.ClearSelection();
                dataTreeChanged = true;
                dataObjectChanged = true;
                // crossingObject makes the next cancelFilter on the Objects tab run a full
                // treeView and makeTable.
                crossingObject = true;

                // Every object column is set back to automatic sorting, so clicking any header
                // sorts the new result.
                for (int i = 0; i < ObjectdataGridView.Columns.Count; i++)
                    ObjectdataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;

                // Buttons are refreshed here only in icon view, with afterNewFilterFunction raised
                // just for that call.
                if (!tableViewToolStripMenuItem.Checked)
                {
                    afterNewFilterFunction = true;
                    switchButtons.panelButtons(connection, this);
                    afterNewFilterFunction = false;

                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Уровень дерева по столбцам для Объектов.
        /// </summary>
        private void getLevelTree()
        {
            // Reads the TreeLevel value from the Parameter table and adds 1. For example, a stored
            // 2 gives levelTree 3. On failure levelTree keeps its previous value, and a message
            // box is shown.
            try
            {
                levelTree = getFromBase.getInt(connection, "Parameter", " WHERE NameParameter LIKE \"TreeLevel\"", "ValueParameter") + 1;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Уровень дерева по столбцам для Операций.
        /// </summary>
        private void getLevelTree2()
        {
            // Same for the operation tree, using the TreeLevel2 parameter and the field
            // levelTree2.
            try
            {
                levelTree2 = getFromBase.getInt(connection, "Parameter", " WHERE NameParameter LIKE \"TreeLevel2\"", "ValueParameter") + 1;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Дерево Объектов.
        /// tree 1
        /// </summary>
        private void treeView()
        {
            // Builds the Objects side either as a plain table, when fileCheckedOn is 0, or as a
            // tree grid at the current level. When the active tab is Objects, it first resets the
            // level, the accumulated filter and header, their history lists and the title.
            try
            {
                
                // устанавливается порядок вывода столбца с контрольным результатом
                // по умолчанию вначале
                dataGridViewTree.Columns["Fail"].DisplayIndex = 0;

                // The reset happens only on the Objects tab. Called from another tab, the tree
                // keeps its current level and accumulated filter.
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    level = 0;
                    stringFilterPlus = null;
                    currentRowFilter = null;
                    headerTotal = null;
                    currentRowList.Clear();
                    headerTotalList.Clear();
                    this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(8));
                    headerObject = this.Text;

                }

                // levelTree is re-read from the database on every build, so a changed TreeLevel
                // parameter takes effect here.
                getLevelTree();
                if (fileCheckedOn == 0)
                {
                    regimView();
                    listViewIcons.ContextMenuStrip = contextMenuStrip4;

                    nameLevelForFilter = null;
                    tempView = 0;
                    indexColumns();

                    forOperation = true;
                    // The icon list is rebuilt unless eventOnFile or newStartForIcons is set.
                    // remadeTableIcons runs either way, with forOperation raised around both
                    // calls.
                    if (!eventOnFile && !newStartForIcons)
                        makeListViewObject();
                    remadeTableIcons();
                    forOperation = false;
                    
                    if(ObjectdataGridView != null)
                        setColumnsWidth(ObjectdataGridView, 1);

                    // In table mode the tree grid is always hidden. The view menu then decides
                    // between the object grid and the icon container.
                    dataGridViewTree.Visible = false;
                    if (tableViewToolStripMenuItem.Checked)
                    {
                        
                        ObjectdataGridView.Visible = true;
                        splitContainer1.Visible = false;
                    }

                    else if (!tableViewToolStripMenuItem.Checked)
                    {
                        ObjectdataGridView.Visible = false;
                        splitContainer1.Visible = true;
                    }

                    iconsOrTableChangeRegim();

                }

                else if (!switchPlanFact || (switchPlanFact && jointPlanFactParameter == 0))
                {
                    listViewIcons.ContextMenuStrip = contextMenuStrip3;
                    regimView();
                    toolStripButtonCancelFilter.Enabled = false;
                    cancelFilterToolStripMenuItem.Enabled = false;

                    nameColumnTree();
                    // Level totals for the object tree use mode 0 and the Objects table, and go
                    // into dataGridViewTree.
                    currentLevelTotal(0, level, "Objects", dataGridViewTree);
                    // Icons are remade from the tree only in icon view and outside a fresh icon
                    // start or folder switch. remadeTableIcons also requires writeWidthColumns.
                    if (!tableViewToolStripMenuItem.Checked && !newStartForIcons && !startSwitchFolder)
                    {
                        forOperation = true;
                        makeListView();
                        if (writeWidthColumns)
                            remadeTableIcons();
                        forOperation = false;
                    }

                    if (dataGridViewTree != null)
                        setColumnsWidth(dataGridViewTree, 3);
                    iconsOrTableChangeRegim();
                    redColorForCells();

                }
                // firstStart is cleared after the first build that completes without an exception.
                firstStart = false;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Дерево Операций.
        /// tree 2
        /// </summary>
        private void treeView2()
        {
            // Operations counterpart of treeView. It chooses a plain table when fileCheckedOn2 is
            // 0, and otherwise builds the table, the tree columns and the level totals. It sets
            // the view mode and red cell colouring on both paths.
            try
            {
                
                // устанавливается порядок вывода столбца с контрольным результатом
                // по умолчанию вначале
                dataGridViewTree2.Columns["Fail2"].DisplayIndex = 0;

                

                // The tree state is reset only when the Operations tab is active. Here nameLevel2
                // is cleared as well.
                if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    level2 = 0;
                    nameLevel2 = null;
                    stringFilterPlus2 = null;
                    currentRowFilter2 = null;
                    headerTotal2 = null;
                    currentRowList2.Clear();
                    headerTotalList2.Clear();
                    this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(9));
                }
                getLevelTree2();

                if (fileCheckedOn2 == 0)
                {
                    regimView2();
                    nameLevelForFilter2 = null;
                    tempView2 = 0;
                    indexColumns2();

                    if(OperationdataGridView != null)
                        setColumnsWidth(OperationdataGridView, 2);

                    // Plain mode always shows the Operations table and hides the tree and the icon
                    // container, whatever the view menu says.
                    dataGridViewTree2.Visible = false;
                    OperationdataGridView.Visible = true;

                    splitContainer2.Visible = false;
                }

                else
                {
                    regimView2();
                    // makeTable2 runs before the tree columns and the totals, so they are computed
                    // on freshly loaded operations.
                    makeTable2();
                    nameColumnTree2();
                    currentLevelTotal(1, level2, "Operations", dataGridViewTree2);
                    
                    if(dataGridViewTree2 != null)
                        setColumnsWidth(dataGridViewTree2, 4);

                    // In icon view, makeListView2 runs only while
                    // comboBoxUsers_SelectionChangeCommittedFunction is set. remadeTableIcons
                    // always runs in icon view.
                    if (!tableViewToolStripMenuItem.Checked)
                    {
                        if(comboBoxUsers_SelectionChangeCommittedFunction)
                            makeListView2();
                        remadeTableIcons();
                    }
                }
                iconsOrTableChangeRegim();
                redColorForCells();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ********************        СКЛЕЙКА В ОДНУ СТРОКУ И ПРИСВОЕНИЕ ЗНАЧЕНИЙ СТРОК ПОЛЯМ  *******************
        /// Формируется фильтр SQL из параметров фильтрации в дереве.
        /// tree 1
        /// 
        /// </summary>
        private void makeFilterString()
        {
            // The reader is declared outside the try so the finally block can close it after an
            // exception.
            OleDbDataReader reader = null;
            try
            {
                // Fetches the Columns rows for the tree column at the current level, so level
                // selects which database column the filter applies to.
                OleDbCommand cmdColumn = new OleDbCommand("SELECT * FROM Columns WHERE (ObjectOrOperation = 0 OR ObjectOrOperation = 4) AND NumberColumnTree = " + level + " ORDER BY NumberColumnTree", connection);
                reader = cmdColumn.ExecuteReader();

                string nameColumn = null;

                // With an empty tree nothing is appended. The unchanged filter and header are
                // still pushed onto the history lists below.
                if (dataGridViewTree.Rows.Count != 0)
                {
                    // The chosen value comes from the focused icon when the icon list is visible,
                    // otherwise from the first cell of the current tree row. No focused item or no
                    // current row throws and ends in the catch.
                    if (listViewIcons.Visible)
                        newCurrentRow = listViewIcons.FocusedItem.Text;
                    else
                        newCurrentRow = (string)dataGridViewTree.CurrentRow.Cells[0].Value;

                    // Each matching Columns row overwrites the name and the filter, so the last
                    // row read wins. If no row matches, currentRowFilter keeps its previous value
                    // and is appended again.
                    while (reader.Read())
                    {
                        nameObjectFilter = (string)reader["NameColumnBase"];
                        nameColumn = (string)reader["NameColumn"];
                        String format = (string)reader["Format"];

                        // Culture message 408 is the row label that means "no value". That label
                        // maps to the empty-or-NULL condition instead of an equality test.
                        if (newCurrentRow != getCulture.getMessage(408))
                        {
                            // Single quotes are doubled so the value stays inside the SQL literal.
                            // For example, O'Neil becomes 'O''Neil'.
                            currentRowFilter = " AND Objects.[" + nameObjectFilter + "] = '" + (newCurrentRow ?? "").Replace("'", "''");

                            // TrimEnd runs before the closing quote is added, so trailing spaces
                            // in the value are dropped. For example, "Moscow " gives " AND
                            // Objects.[City] = 'Moscow'".
                            currentRowFilter = currentRowFilter.TrimEnd();
                            currentRowFilter = currentRowFilter.Insert(currentRowFilter.Length, "'");

                        }
                        else
                        {
                            currentRowFilter = " AND (Objects.[" + nameObjectFilter + "] = '' OR Objects.[" + nameObjectFilter + "] IS Null)";

                            currentRowFilter = currentRowFilter.TrimEnd();
                        }

                    }
                    // Below the first level the header part starts with "; ". For example,
                    // choosing City = Moscow at level 1 and Street = Main at level 2 builds " City
                    // = Moscow; Street = Main".
                    if (level > 1)
                    {
                        headerTemp = "; " + nameColumn + " = " + newCurrentRow;
                        headerTemp = headerTemp.TrimEnd();
                    }
                    else
                    {
                        headerTemp = " " + nameColumn + " = " + newCurrentRow;
                        headerTemp = headerTemp.TrimEnd();
                    }

                    // The filter and the header accumulate across levels. treeView on the Objects
                    // tab is what clears them.
                    stringFilterPlus = stringFilterPlus + currentRowFilter;
                    headerTotal = headerTotal + headerTemp;
                }

                // A snapshot of the cumulative filter and header is pushed on each call, giving
                // one entry per drill-down step.
                currentRowList.Add(stringFilterPlus);
                headerTotalList.Add(headerTotal);

                // The header is placed after culture message 84, followed by a closing
                // parenthesis, and is stored as headerObject.
                this.Text = string.Format(getCulture.getMessage(7) + userName + getCulture.getMessage(84) + " " + headerTotal + ")");
                headerObject = this.Text;
                // If an exception occurs, this is skipped and the reader is closed in the finally block.
                reader.Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the reader only if the try did not already do so, covering both the
                // exception path and the normal one.
                if (reader != null && !reader.IsClosed)
                    reader.Close();
            }

        }

    }
}
