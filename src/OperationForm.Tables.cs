/*
 * Loads three grids over the shared OleDb connection (input object, output object and operation)
 * from temporary tables, shows one numbered page of input or output rows at a time, and pages
 * through them with toolbar buttons. buildInObject and buildOutObject query the rows of the page
 * number held in getRowsCount, bind them, hide helper columns, recount the pages and call
 * inNavigator or outNavigator to set the first, back, forward and last buttons. Each grid's
 * DataBindingComplete handler then styles rows: italic names for "Число" rows, and read-only gray
 * rows chosen by _typeCall and the first entries of _objTypes and _opTypes. The input and output
 * styling passes are skipped while startTable is set. The delete methods remove one page, renumber
 * the later pages down by one and rebind, and the paging methods change the page number and
 * rebuild. Page numbers, totals, idCurrentRow, idCurrentRow2 and avtoFillYes are the state these
 * methods share.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PrivoRio
{
    public partial class OperationForm : Form
    {
        #region Откладки
        /// <summary>
        /// Клавиша "Вправо" и клавиша "F2" двигает курсор вправо и начинает редактировать
        /// </summary>
        private void outputDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The two keystrokes are sent to whichever control has focus, in this order, so
                // the move to the next cell comes before F2 opens its editor; SendKeys.Send queues
                // them and returns without waiting for them to be handled.
                SendKeys.Send("{RIGHT}");
                SendKeys.Send("{F2}");
            }
            catch (Exception ex)
            {
                // Any failure is shown in an error box whose caption is getCulture.getMessage(1);
                // most methods below report errors the same way.
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Возвращает количество строк вывода
        /// </summary>

        //---------------------------------------------------------------

        private int GetOutputRecordsCount()
        {

            // The count comes from LINQ's Count() over _addedRecords, so it reflects what that
            // collection holds when called, not the rows in either grid.
            return _addedRecords.Count();
        }

        #endregion

        #region Методы

        /// <summary>
        /// Инициализация навигаторов входного объекта
        /// </summary>
        private void inNavigator()
        {
                                   
            // The input paging buttons are set from the current page idCurrentRow and the total
            // getRowsCount.inCountRows. A single page disables all four, the first page disables
            // first and back, the last page disables forward and last, and any page between
            // enables all four. Example: with 3 pages and idCurrentRow = 3, the third branch
            // leaves only first and back enabled.
            try
            {
                inputMyDataGridView.Select();

                // With no current row, for example an empty grid, nothing below runs and every
                // button keeps its earlier state.
                if (inputMyDataGridView.CurrentRow != null)
                {

                    // The single-page test is made before idCurrentRow is looked at, so one page
                    // disables everything whatever idCurrentRow holds.
                    if (getRowsCount.inCountRows == 1)
                    {
                        // Первый
                        inputMyToolStripButtonToBegin.Enabled = false;
                        // Назад
                        inputMyToolStripButtonBack.Enabled = false;
                        // Вперед
                        inputMyToolStripButtonForward.Enabled = false;
                        // Последний
                        inputMyToolStripButtonToEnd.Enabled = false;

                        // Only this branch touches the page box and the minus button; the other
                        // three branches leave them as they were.
                        inputMyToolStripTextBox.Enabled = false;
                        inputMyMinusToolStripButton.Enabled = false;
                    }
                    else if (idCurrentRow == 1)
                    {
                        // Первый
                        inputMyToolStripButtonToBegin.Enabled = false;
                        // Назад
                        inputMyToolStripButtonBack.Enabled = false;
                        // Вперед
                        inputMyToolStripButtonForward.Enabled = true;
                        // Последний
                        inputMyToolStripButtonToEnd.Enabled = true;
                    }
                    else if (getRowsCount.inCountRows == idCurrentRow)
                    {
                        // Первый
                        inputMyToolStripButtonToBegin.Enabled = true;
                        // Назад
                        inputMyToolStripButtonBack.Enabled = true;
                        // Вперед
                        inputMyToolStripButtonForward.Enabled = false;
                        // Последний
                        inputMyToolStripButtonToEnd.Enabled = false;
                    }
                    else
                    {
                        // Первый
                        inputMyToolStripButtonToBegin.Enabled = true;
                        // Назад
                        inputMyToolStripButtonBack.Enabled = true;
                        // Вперед
                        inputMyToolStripButtonForward.Enabled = true;
                        // Последний
                        inputMyToolStripButtonToEnd.Enabled = true;
                    }

                    // Applied after the branches above: with exactly two pages and _typeCall 1 the
                    // minus button is turned off whatever the current page.
                    if (getRowsCount.inCountRows == 2 &&
                        (_typeCall == 1))
                    {
                        inputMyMinusToolStripButton.Enabled = false;
                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Инициализация навигаторов выходного объекта
        /// </summary>
        public void outNavigator()
        {

            try
            {
                // Same rules as inNavigator, applied to the output toolbar with idCurrentRow2 and
                // getRowsCount.outCountRows.
                outputMyDataGridView.Select();

                if (outputMyDataGridView.CurrentRow != null)
                {

                    // Example: 4 pages with idCurrentRow2 = 2 falls through to the last branch and
                    // enables all four buttons.
                    if (getRowsCount.outCountRows == 1)
                    {
                        // Первый
                        outputMyToolStripButtonToBegin.Enabled = false;
                        // Назад
                        outputMyToolStripButtonBack.Enabled = false;
                        // Вперед
                        outputMyToolStripButtonForward.Enabled = false;
                        // Последний
                        outputMyToolStripButtonToEnd.Enabled = false;

                        outputMyToolStripTextBox.Enabled = false;
                        outputMinusToolStripButton.Enabled = false;
                    }
                    else if (idCurrentRow2 == 1)
                    {
                        // Первый
                        outputMyToolStripButtonToBegin.Enabled = false;
                        // Назад
                        outputMyToolStripButtonBack.Enabled = false;
                        // Вперед
                        outputMyToolStripButtonForward.Enabled = true;
                        // Последний
                        outputMyToolStripButtonToEnd.Enabled = true;

                        // Unlike the input side, every branch past the single-page case turns the
                        // page box and minus button back on, so they return once the total grows
                        // past one.
                        outputMyToolStripTextBox.Enabled = true;
                        outputMinusToolStripButton.Enabled = true;
                    }
                    else if (getRowsCount.outCountRows == idCurrentRow2)
                    {
                        // Первый
                        outputMyToolStripButtonToBegin.Enabled = true;
                        // Назад
                        outputMyToolStripButtonBack.Enabled = true;
                        // Вперед
                        outputMyToolStripButtonForward.Enabled = false;
                        // Последний
                        outputMyToolStripButtonToEnd.Enabled = false;

                        outputMyToolStripTextBox.Enabled = true;
                        outputMinusToolStripButton.Enabled = true;
                    }
                    else
                    {
                        // Первый
                        outputMyToolStripButtonToBegin.Enabled = true;
                        // Назад
                        outputMyToolStripButtonBack.Enabled = true;
                        // Вперед
                        outputMyToolStripButtonForward.Enabled = true;
                        // Последний
                        outputMyToolStripButtonToEnd.Enabled = true;

                        outputMyToolStripTextBox.Enabled = true;
                        outputMinusToolStripButton.Enabled = true;
                    }

                    // Runs after the branches above have enabled the minus button, so with two
                    // pages and _typeCall 4 it ends up off.
                    if (getRowsCount.outCountRows == 2 && 
                        (_typeCall == 4)) 
                    {
                        outputMinusToolStripButton.Enabled = false;
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        
        #endregion
        
        #region Теговые методы

        private void comboBoxContragent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mono raises no TextChanged when a drop-down list's choice changes
            changeComboBoxContragent();
        }

        /// <summary>
        /// Обработка смены контрагента
        /// </summary> 
        private void changeComboBoxContragent()
        {
            try
            {
                // fillComment runs first; Ok is enabled only if it returns normally, because an
                // exception jumps straight to the error box.
                fillComment();
                Ok.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Необходимо для навигатора
        /// </summary>
        private void toolStripBefore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void outputToolStripTextBox_Click_1(object sender, EventArgs e)
        {

        }

        #endregion

        //-----------------------------------------------------------------------------------------------------------
        // ВХОДНОЙ ОБЪЕКТ
        //-----------------------------------------------------------------------------------------------------------

        #region Методы входного объекта

        private void inputToolStripTextBox_Click(object sender, EventArgs e)
        {
            
        }

        private void inputToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            
        }

        #endregion
        //-----------------------------------------------------------------------------------------------------------
        // ВЫХОДНОЙ ОБЪЕКТ
        //-----------------------------------------------------------------------------------------------------------

        #region Методы выходного объекта

        private void renameColumnsOut()
        {
            
        }

        #endregion
        //-----------------------------------------------------------------------------------------------------------
        // Входной объект
        //-----------------------------------------------------------------------------------------------------------
        #region Таблица входного объекта

        private void myToolStripBefore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Any item click on this toolbar recomputes the input paging buttons.
            inNavigator();
        }

        private void toolStripAfter_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Any item click on this toolbar recomputes the output paging buttons.
            outNavigator();
        }

        /// <summary>
        /// Заполняет входной объект
        /// </summary>
        private void buildInObject()
        {

            // Loads input page getRowsCount.inNumberRow: every field row with that NumberObjectIn,
            // in indexObjectIn order, minus the ID, OldID and TypeObject rows. It binds them,
            // recounts the pages and refreshes the paging buttons.
            try
            {
                inputMyDataGridView.Select();

                string objectTables = "tempInObject";

                // When oldObjects holds any entry the rows are read from tempInObject2 instead of
                // tempInObject; the DataTable is named tempInObject either way.
                if (oldObjects.Count != 0)
                {
                    objectTables = "tempInObject2";
                }

                // The patterns contain no wildcards, so only rows named like those three words are
                // dropped, not names that merely contain them.
                OleDbCommand command1 = new OleDbCommand("select * from " + objectTables + " WHERE NameObjectIn NOT LIKE 'ID' AND NameObjectIn NOT LIKE 'OldID' AND NameObjectIn NOT LIKE 'TypeObject' AND NumberObjectIn = " + getRowsCount.inNumberRow + " ORDER BY indexObjectIn", _connection);

                DataTable table1 = new DataTable("tempInObject");

                var adapter1 = new OleDbDataAdapter(command1);
                // Fill opens the connection itself if it is closed and closes it again afterwards;
                // an already open connection is left open.
                adapter1.Fill(table1);


                inputMyDataGridView.DataSource = table1;

                // Columns are addressed by position, so this setup depends on the column order of
                // the table: 0 and 3 to 8 hidden, 1 the gray name column, 2 the value column that
                // fills the width.
                inputMyDataGridView.Columns[0].Visible = false;
                inputMyDataGridView.Columns[1].HeaderText = getCulture.getMessage(185);
                inputMyDataGridView.Columns[1].DefaultCellStyle.ForeColor = Color.Gray;
                inputMyDataGridView.Columns[1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                inputMyDataGridView.Columns[2].HeaderText = getCulture.getMessage(186);
                inputMyDataGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                inputMyDataGridView.Columns[3].Visible = false;
                inputMyDataGridView.Columns[4].Visible = false;
                inputMyDataGridView.Columns[5].Visible = false;
                inputMyDataGridView.Columns[6].Visible = false;
                inputMyDataGridView.Columns[7].Visible = false;
                inputMyDataGridView.Columns[8].Visible = false;

                inputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
                // The total is recounted from the database on every rebuild, so the buttons
                // reflect pages deleted since the last load.
                getRowsCount.inCountRows = getRowsCount.inputRowsCount(_connection, null);

                // Called last so it sees the new total.
                inNavigator();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Натраивает таблицы (окрашивание и т.д.)
        /// </summary>
        private void makeTableIn()
        {
            try
            {
                // Called from the input binding handler. It refreshes the buttons, italicizes the
                // names of "Число" rows, then takes the page number from row 0 into idCurrentRow
                // and shows it with the total.
                inNavigator();

                // Выделяем поля входного объекта шрифтом Italic
                for (int i = 0; i < inputMyDataGridView.Rows.Count; i++)
                {
                    // A null Format value throws here; the empty catch then ends the whole method,
                    // leaving later rows and the page box untouched.
                    if (inputMyDataGridView.Rows[i].Cells["Format"].Value.ToString() == "Число")
                    {
                        inputMyDataGridView.Rows[i].Cells["NameObjectIn"].Style.Font = new Font(DefaultFont, FontStyle.Italic);
                    }

                }

                // An empty page leaves idCurrentRow at its previous value, and that value is still
                // written to the page box.
                if (inputMyDataGridView.Rows.Count != 0)
                {
                    idCurrentRow = Convert.ToInt32(inputMyDataGridView.Rows[0].Cells["NumberObjectIn"].Value);
                }
                inputMyToolStripTextBox.Text = idCurrentRow.ToString();

                // The label is fromText followed by the total page count.
                inputMyToolStripLabel.Text = fromText + getRowsCount.inCountRows;
            }
            catch (Exception)
			{
			}
        }

        private void inputMyDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // While startTable is set only the styling is skipped; the read-only rules below
                // still run.
                if (!startTable)
                {
                    makeTableIn();
                }

                // For _typeCall 0, 4, 6, 7, 8 and 10, or 2 when the first object type is tBank,
                // the whole input grid is read-only. Otherwise only the name column is locked, and
                // the value cells are decided per row below.
                if ((_typeCall == 0) ||
                    (_typeCall == 4) ||
                    (_typeCall == 6) ||
                    (_typeCall == 7) ||
                    (_typeCall == 8) ||                    
                    (_typeCall == 10) ||
                    (_typeCall == 2 && Convert.ToInt32(_objTypes[0]) == (int)typeObject.tBank))
                {
                    inputMyDataGridView.ReadOnly = true;
                }
                else
                {
                    inputMyDataGridView.ReadOnly = false;
                    inputMyDataGridView.Columns["NameObjectIn"].ReadOnly = true;
                    for (int i = 0; i < inputMyDataGridView.Rows.Count; i++)
                    {
                        // The type is read from row 0 on every pass, so the first row's TypeObject
                        // decides for the whole page. Example: if row 0 is tCash, each "Текст"
                        // row's value turns read-only gray and each "Число" row's value editable
                        // black. Any other type leaves every value cell as it was.
                        if ((Convert.ToInt32(inputMyDataGridView.Rows[0].Cells["TypeObject"].Value.ToString()) == (int)typeObject.tAccount ||
                             Convert.ToInt32(inputMyDataGridView.Rows[0].Cells["TypeObject"].Value.ToString()) == (int)typeObject.tCash))
                        {
                            if (inputMyDataGridView.Rows[i].Cells["Format"].Value.ToString() == "Текст")
                            {
                                inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].ReadOnly = true;
                                inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Style.ForeColor = Color.Gray;

                            }
                            else if (inputMyDataGridView.Rows[i].Cells["Format"].Value.ToString() == "Число")
                            {
                                inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].ReadOnly = false;
                                inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Style.ForeColor = Color.Black;
                            }
                        }
                    }
                }

                // For _typeCall 6 with one of the four PP transfer operation types, the default
                // text of both grids is grayed; outputComplete applies the same rule when the
                // output grid binds.
                if (_typeCall == 6)
                {
                    if (Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPPMBase ||
                        Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPPChAvans ||
                        Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPPMAvans ||
                        Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPPChBase) 
                    {
                        inputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
                        outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
                    }
                }



            }
            catch (Exception)
            {
            }
        }

        #endregion
        //--------------------------------------------------------------------------------------------
        // Выходной объект
        //--------------------------------------------------------------------------------------------
        #region Таблица выходного объекта

        /// <summary>
        /// Заполняет исходящий объект
        /// </summary>

        public void buildOutObject()
        {
            // Builds the output page the same way buildInObject builds the input one. It is
            // public, ends the current cell edit before rebinding, and keeps the table and adapter
            // in the fields tb2 and adapter.
            try
            {
                outputMyDataGridView.EndEdit();
                outputMyDataGridView.Select();
                // Page getRowsCount.outNumberRow is read from tempOutObject only; the output side
                // has no second table.
                OleDbCommand command2 = new OleDbCommand("select * from tempOutObject WHERE NameObjectOut NOT LIKE 'ID' AND NameObjectOut NOT LIKE 'OldID' AND NameObjectOut NOT LIKE 'TypeObject' AND NumberObjectOut = " + getRowsCount.outNumberRow + " ORDER BY indexObjectOut", _connection);

                tb2 = new DataTable("tempOutObject");

                adapter = new OleDbDataAdapter(command2);
                adapter.Fill(tb2);

                outputMyDataGridView.DataSource = tb2;

                // Positional indexes again: 0 and 3 to 10 hidden, 1 the gray read-only name
                // column, 2 the value column.
                outputMyDataGridView.Columns[0].Visible = false;
                outputMyDataGridView.Columns[1].HeaderText = getCulture.getMessage(185);
                outputMyDataGridView.Columns[1].DefaultCellStyle.ForeColor = Color.Gray;
                outputMyDataGridView.Columns[1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                outputMyDataGridView.Columns[1].ReadOnly = true;
                outputMyDataGridView.Columns[2].HeaderText = getCulture.getMessage(186);
                outputMyDataGridView.Columns[3].Visible = false;
                outputMyDataGridView.Columns[4].Visible = false;
                outputMyDataGridView.Columns[5].Visible = false;
                outputMyDataGridView.Columns[6].Visible = false;
                outputMyDataGridView.Columns[7].Visible = false;
                outputMyDataGridView.Columns[8].Visible = false;
                outputMyDataGridView.Columns[9].Visible = false;
                outputMyDataGridView.Columns[10].Visible = false;
                // Mono gives a Fill column the width that the shown columns leave when its mode is
                // set, so the mode is set once the other columns are hidden.
                outputMyDataGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


                // The total is recounted before outNavigator runs so the buttons match the rebuilt
                // data.
                getRowsCount.outCountRows = getRowsCount.outputRowsCount(_connection, null);
                outNavigator();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void outputComplete()
        {
            // The whole pass, including makeTableOut, is skipped while startTable is set.
            // Otherwise makeTableOut styles the rows first and the loop below adds locks for bank
            // cases and plan transfers.
            if (!startTable)
            {
                makeTableOut();

                try
                {
                    // Отключаем редактирование полей, которые не относятся к корреспонденции
                    for (int j = 0; j < outputMyDataGridView.Rows.Count; j++)
                    {
                        // This test depends only on _typeCall and the first type entries, so it
                        // gives the same result for every row. When it holds, each row whose name
                        // equals getCulture.getMessage(16) is locked and grayed.
                        if (((_typeCall == 2 &&
                             Convert.ToInt32(_objTypes[0]) == (int)typeObject.tBank) ||
                             (_typeCall == 6 &&
                             Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferBank)
                             ))
                        {

                            if (outputMyDataGridView.Rows[j].Cells["NameObjectOut"].Value.ToString() == getCulture.getMessage(16))
                            {
                                outputMyDataGridView.Rows[j].ReadOnly = true;
                                outputMyDataGridView.Rows[j].DefaultCellStyle.ForeColor = Color.Gray;
                            }
                        }

                        // Separate from the test above: whenever _objTypes contains tBank
                        // anywhere, a row is locked only if its name is message 16 and its own
                        // TypeObject is tBank. A row matched by both tests is simply locked again.
                        if (_objTypes.Contains((int)typeObject.tBank) &&
                            outputMyDataGridView.Rows[j].Cells["NameObjectOut"].Value.ToString() == getCulture.getMessage(16) &&
                            outputMyDataGridView.Rows[j].Cells["TypeObject"].Value.ToString() == ((int)typeObject.tBank).ToString())

                        {
                                    outputMyDataGridView.Rows[j].ReadOnly = true;
                                    outputMyDataGridView.Rows[j].DefaultCellStyle.ForeColor = Color.Gray;
                        }

                        // For _typeCall 6 with tTransferPlansM or tTransferPlansCH, every "Число"
                        // row becomes read-only and gray.
                        if (_typeCall == 6)
                        {
                            if (Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPlansM ||
                                Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPlansCH)
                            {
                                if (outputMyDataGridView.Rows[j].Cells["Format"].Value.ToString() == "Число")
                                {
                                    outputMyDataGridView.Rows[j].ReadOnly = true;
                                    outputMyDataGridView.Rows[j].DefaultCellStyle.ForeColor = Color.Gray;
                                }
                            }
                        }


                    }



                    // The same four-type rule as in the input binding handler; running it here
                    // grays both grids even when only the output grid rebinds.
                    if (_typeCall == 6)
                    {
                        if (Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPPMBase ||
                        Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPPChAvans ||
                        Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPPMAvans ||
                        Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPPChBase)
                        {
                            inputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
                            outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
                        }

                    }
                }

                catch (Exception)
                {
                }
            }
        }

        private void outputMyDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // All of the work is done in outputComplete.
            outputComplete();
        }

        /// <summary>
        /// Натраивает таблицу (окрашивание и т.д.)
        /// </summary>
        private void makeTableOut()
        {
            // Each row has its own try, so a bad cell skips only that row. On every pass the page
            // number is read again from row 0 into idCurrentRow2 and the page box, and outCount
            // and the label take the current total.
            for (int i = 0; i < outputMyDataGridView.Rows.Count; i++)
            {
                try
                {

                    if (outputMyDataGridView.Rows[i].Cells["Format"].Value.ToString() == "Число")
                    {
                        outputMyDataGridView.Rows[i].Cells["NameObjectOut"].Style.Font = new Font(DefaultFont, FontStyle.Italic);
                    }

                    if (outputMyDataGridView.Rows.Count > 0)
                    {
                        idCurrentRow2 = Convert.ToInt32(outputMyDataGridView.Rows[0].Cells["NumberObjectOut"].Value);
                        outputMyToolStripTextBox.Text = idCurrentRow2.ToString();
                        outCount = getRowsCount.outCountRows;
                        outputMyToolStripLabel.Text = fromText + outCount;
                    }

                }

                catch (Exception)
                {
                }
            }
            try
            {
                // outNavigator runs after idCurrentRow2 has been updated above, so its branch
                // matches the page just loaded.
                outNavigator();
                for (int j = 0; j < outputMyDataGridView.Rows.Count; j++)
                {
                    // For _typeCall 6 a non-empty MinusYes value decides editability. A value of 1
                    // makes the whole grid read-only and gray. Any other value on a "Число" row
                    // makes that row editable and sets the grid's default text to black. The
                    // grid-wide color is set once per matching row, so the last one wins.
                    if (_typeCall == 6 &&
                        outputMyDataGridView.Rows[j].Cells["MinusYes"] != null &&
                        outputMyDataGridView.Rows[j].Cells["MinusYes"].Value.ToString() != ""
                        )
                    {
                        if (Convert.ToInt32(outputMyDataGridView.Rows[j].Cells["MinusYes"].Value) == 1)
                        {
                            outputMyDataGridView.ReadOnly = true;
                            outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
                        }
                        else if (Convert.ToInt32(outputMyDataGridView.Rows[j].Cells["MinusYes"].Value) != 1 &&
                            outputMyDataGridView.Rows[j].Cells["Format"].Value.ToString() == "Число")
                        {
                            outputMyDataGridView.Rows[j].ReadOnly = false;
                            outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Black;
                        }
                    }

                    // FactPlan rows are only hidden in the grid; they stay in the bound table.
                    if (outputMyDataGridView.Rows[j].Cells["NameObjectOut"].Value.ToString() == "FactPlan")
                    {
                        outputMyDataGridView.Rows[j].Visible = false;
                    }

                }

                // For _typeCall 6 and 7 the first operation type sets the radio buttons: M for
                // tTransferPlansM and tTransferPlansFactM, Ch for the CH pair. Both are then
                // disabled; for any other type neither is checked here, but both are still
                // disabled.
                if (_typeCall == 6 || _typeCall == 7)
                {
                    if (Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPlansM ||
                        Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPlansFactM)
                    {
                        radioButtonM.Checked = true;
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPlansCH ||
                        Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tTransferPlansFactCH)
                    {
                        radioButtonCh.Checked = true;
                    }
                    radioButtonM.Enabled = false;
                    radioButtonCh.Enabled = false;

                    // tMemoRozMoneyKassa also disables the contragent label and combo box.
                    if (Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tMemoRozMoneyKassa)
                    {
                        labelContragent.Enabled = false;
                        comboBoxContragent.Enabled = false;
                    }
                }


                // redistributeSum may queue another rebuild of this grid, which runs this whole
                // pass again.
                redistributeSum();

                outputMyDataGridView.Columns["ID"].Visible = false;
                // fillComment runs on every output binding except for _typeCall 6 and 7.
                if (_typeCall != 6 && _typeCall != 7)
                {
                    fillComment();
                }

                // This second pass only ever locks rows, never unlocks them, so it adds to the
                // locks set earlier.
                for (int j = 0; j < outputMyDataGridView.Rows.Count; j++)
                {
                    // _typeCall 3 locks the value cell of each row that is not a "Число" row or
                    // whose type is neither tAccount nor tCash. Example: a "Число" row of type
                    // tCash stays editable, while a "Число" row of any other type is locked.
                    if (_typeCall == 3)
                    {
                        if ((!(outputMyDataGridView.Rows[j].Cells["Format"].Value.ToString() == "Число")) ||
                            (Convert.ToInt32(outputMyDataGridView.Rows[j].Cells["TypeObject"].Value) != (int)typeObject.tAccount &&
                            Convert.ToInt32(outputMyDataGridView.Rows[j].Cells["TypeObject"].Value) != (int)typeObject.tCash))
                        {
                            outputMyDataGridView.Rows[j].Cells["ValueObjectOut"].ReadOnly = true;
                            outputMyDataGridView.Rows[j].DefaultCellStyle.ForeColor = Color.Gray;
                        }
                    }

                    // _typeCall 1, or 6 with tMemoRozMoneyTransfer, locks every "Число" row.
                    // Equals compares the boxed cell value with the string, so it matches only
                    // when the cell holds exactly that string.
                    if (_typeCall == 1 ||
                        (_typeCall == 6 && Convert.ToInt32(_opTypes[0]) == (int)typeOperation.tMemoRozMoneyTransfer))
                    {
                        if (outputMyDataGridView.Rows[j].Cells["Format"].Value.Equals("Число"))
                        {
                            outputMyDataGridView.Rows[j].ReadOnly = true;
                            outputMyDataGridView.Rows[j].DefaultCellStyle.ForeColor = Color.Gray;
                        }
                    }

                    // _typeCall 6 with _goToOperation set locks every row of the page.
                    if (_typeCall == 6 && _goToOperation)
                    {
                        outputMyDataGridView.Rows[j].ReadOnly = true;
                        outputMyDataGridView.Rows[j].DefaultCellStyle.ForeColor = Color.Gray;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void redistributeSum()
        {
            try
            {
                // Runs only when the M radio is checked, _typeCall is 4, avtoFillYes is set and
                // the first input row's type is not tPlan. Only then does it call editNumber and
                // queue a rebuild of the output grid.
                if (radioButtonM.Checked && _typeCall == 4 && avtoFillYes && Convert.ToInt32(inputMyDataGridView.Rows[0].Cells["TypeObject"].Value) != (int)typeObject.tPlan)
                {
                    editNumber();
                    // Rebound after this binding has completed: a grid being bound (on Mono) ignores a new DataSource.
                    BeginInvoke(new MethodInvoker(buildOutObject));
                }
                // The flag is cleared whether or not the test matched, unless the test itself
                // throws. The queued rebuild raises the binding chain again, and with the flag now
                // false that pass does not queue another. Each time the flag is set, for example
                // by deleteCurrentRowOut, at most one redistribution follows.
                avtoFillYes = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #endregion
        //---------------------------------------------------------------------------------------------
        //  Операция
        //---------------------------------------------------------------------------------------------
        #region Таблица операции

        /// <summary>
        /// Заполняет объект операция
        /// </summary>
        private void buildOperation()
        {
            // Always loads operation number 1 from tempOperation, without the ID, TypeOperation
            // and Probability rows. Unlike the other builders it neither counts pages nor touches
            // any navigator.
            try
            {
                operationMyDataGridView.Select();

                OleDbCommand command3 = new OleDbCommand("select * from tempOperation WHERE NameOperation NOT LIKE 'ID' AND NameOperation NOT LIKE 'TypeOperation' AND NameOperation NOT LIKE 'Probability' AND NumberOperation = 1 ORDER BY indexOperation", _connection);

                DataTable tb3 = new DataTable("tempOperation");

                var adapter = new OleDbDataAdapter(command3);
                adapter.Fill(tb3);


                operationMyDataGridView.DataSource = tb3;

                // Positional column setup as on the output grid: 0 and 3 to 10 hidden, 1 the gray
                // read-only name column, 2 the value column that fills the width.
                operationMyDataGridView.Columns[0].Visible = false;
                operationMyDataGridView.Columns[1].HeaderText = getCulture.getMessage(185);
                operationMyDataGridView.Columns[1].DefaultCellStyle.ForeColor = Color.Gray;
                operationMyDataGridView.Columns[1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                operationMyDataGridView.Columns[1].ReadOnly = true;
                operationMyDataGridView.Columns[2].HeaderText = getCulture.getMessage(186);
                operationMyDataGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                operationMyDataGridView.Columns[3].Visible = false;
                operationMyDataGridView.Columns[4].Visible = false;
                operationMyDataGridView.Columns[5].Visible = false;
                operationMyDataGridView.Columns[6].Visible = false;
                operationMyDataGridView.Columns[7].Visible = false;
                operationMyDataGridView.Columns[8].Visible = false;
                operationMyDataGridView.Columns[9].Visible = false;
                operationMyDataGridView.Columns[10].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Натраивает таблицу (окрашивание и т.д.)
        /// </summary>
        private void makeTableOperation()
        {
            try
            {
                for (int i = 0; i < operationMyDataGridView.Rows.Count; i++)
                {
                    // FactPlan rows are hidden here, as on the output grid.
                    if (operationMyDataGridView.Rows[i].Cells["NameOperation"].Value.ToString() == "FactPlan")
                    {
                        operationMyDataGridView.Rows[i].Visible = false;
                    }
                }

                operationMyDataGridView.Columns["ID"].Visible = false;
                // The first row's ValueOperation cell is made current only when the operation tab
                // is showing and some row is already selected. A failure here, such as row 0 being
                // one of the hidden rows, is dropped by the empty catch.
                if ((editTabControl.SelectedTab == tabPageOperation) && (operationMyDataGridView.SelectedRows.Count != 0))
                {
                    operationMyDataGridView.Select();
                    operationMyDataGridView.Rows[0].Selected = true;
                    operationMyDataGridView.CurrentCell = operationMyDataGridView.Rows[0].Cells["ValueOperation"];
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Настраивает операцию на текущие действия
        /// </summary>
        private void operationMyDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // Styling is skipped while startTable is set, as with the other two grids.
                if (!startTable)
                {
                    makeTableOperation();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
        //--------------------------------------------------------------------------
        // Удаление строки в таблицах
        //--------------------------------------------------------------------------
        #region Delete

        private void deleteCurrentRowIn(string numberDelete)
        {
            try
            {
                // Deletes input page numberDelete from both tempInObject and tempInObject2 and
                // shifts every later page down by one, so pages stay numbered 1 to N without gaps.
                // Example: deleting page 2 of 4 renumbers pages 3 and 4 as 2 and 3. A non-numeric
                // string makes Convert.ToInt32 throw before any delete runs.
                int number = Convert.ToInt32(numberDelete);

                OleDbCommand command;
                command = new OleDbCommand("DELETE * from tempInObject WHERE NumberObjectIn = " + number, _connection);

                // ExecuteReader runs the statement; nothing is read, so the reader is closed at
                // once.
                OleDbDataReader reader = command.ExecuteReader();
                reader.Close();

                // The delete has to come first: renumbering first would move page number+1 onto
                // number, and the delete would then remove it as well.
                command = new OleDbCommand("UPDATE tempInObject SET NumberObjectIn = (NumberObjectIn - 1) WHERE NumberObjectIn > " + number, _connection);

                reader = command.ExecuteReader();
                reader.Close();

                // Both tables are kept in step because buildInObject reads from either one,
                // depending on oldObjects.
                command = new OleDbCommand("DELETE * from tempInObject2 WHERE NumberObjectIn = " + number, _connection);

                reader = command.ExecuteReader();
                reader.Close();

                command = new OleDbCommand("UPDATE tempInObject2 SET NumberObjectIn = (NumberObjectIn - 1) WHERE NumberObjectIn > " + number, _connection);

                reader = command.ExecuteReader();
                reader.Close();

                getRowsCount.inCountRows = getRowsCount.inputRowsCount(_connection, null);

                if (getRowsCount.inCountRows == 1)
                {
                    inputMyMinusToolStripButton.Enabled = false;
                }

               
                // If the deleted page was the last one, the new total plus one equals idCurrentRow
                // and the view steps back. Example: 3 pages, page 3 shown and deleted; the total
                // becomes 2, idCurrentRow 2, and toPreviousRowIn rebuilds page 2. Otherwise the
                // same page number now holds the next page's rows and is simply rebuilt.
                if (getRowsCount.inCountRows + 1 == idCurrentRow)
                {
                    idCurrentRow--;
                    inputMyToolStripTextBox.Text = idCurrentRow.ToString();
                    toPreviousRowIn();
                }
                else
                {
                    buildInObject();
                }
            }
            catch (Exception ex)
            { 
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        public void deleteCurrentRowOut(string numberDelete)
        {
            try
            {
                // Setting the flag lets the next output binding's redistributeSum run editNumber
                // once.
                avtoFillYes = true;
                int number = Convert.ToInt32(numberDelete);
                OleDbCommand command;
                // The same delete-then-renumber order as deleteCurrentRowIn, on the single
                // tempOutObject table.
                command = new OleDbCommand("DELETE * from tempOutObject WHERE NumberObjectOut = " + number, _connection);
                OleDbDataReader reader = command.ExecuteReader();
                reader.Close();

                command = new OleDbCommand("UPDATE tempOutObject SET NumberObjectOut = (NumberObjectOut - 1) WHERE NumberObjectOut > " + number, _connection);

                reader = command.ExecuteReader();
                reader.Close();

                getRowsCount.outCountRows = getRowsCount.outputRowsCount(_connection, null);

                if (getRowsCount.outCountRows == 1)
                {
                    outputMinusToolStripButton.Enabled = false;
                }
                // Both branches rebuild; the first also moves idCurrentRow2 and the page box back
                // one when the deleted page was the last.
                if (getRowsCount.outCountRows + 1 == idCurrentRow2)
                {
                    idCurrentRow2--;
                    outputMyToolStripTextBox.Text = idCurrentRow2.ToString();

                    buildOutObject();
                }
                else
                {
                    buildOutObject();
                }
                // After the rebind, a page number past the new total moves back one
                // page.
                if (idCurrentRow2 == getRowsCount.outCountRows && getRowsCount.outNumberRow > getRowsCount.outCountRows)
                {
                    // Example: 3 pages, page 3 shown and deleted. The total becomes 2 and
                    // idCurrentRow2 drops to 2, the rebuild with outNumberRow 3 finds no rows, and
                    // this call moves outNumberRow to 2 and rebuilds.
                    toPreviousRowOut();
                }

                // _mainForm.deleteOne is called only after the output side has been rebuilt.
                _mainForm.deleteOne();

                // For _typeCall 3 the same page number is deleted from the input object too, so
                // the two objects lose the same page.
                if (_typeCall == 3)
                {
                    deleteCurrentRowIn(numberDelete);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #endregion
        //-------------------------------------------------------------------------------------------
        // Пролистывание входного объекта
        //-------------------------------------------------------------------------------------------
        #region Листание входного объекта

        private void toNextRowIn()
        {
            try
            {
                // The current row index is kept so the selection can return to the same row
                // position after the page changes.
                int currentPosition = 0;
                if (inputMyDataGridView != null && inputMyDataGridView.CurrentRow != null)
                {
                    currentPosition = inputMyDataGridView.CurrentRow.Index;
                }

                // The page number is not checked against the total here; on the last page
                // inNavigator disables forward and last.
                getRowsCount.inNumberRow++;
                buildInObject();
                inNavigator();
                if (inputMyDataGridView.Rows.Count != 0 && currentPosition <= inputMyDataGridView.Rows.Count)
                {
                    inputMyDataGridView.Rows[currentPosition].Selected = true;
                    // Cells[1] is the shown name column, so the row at the remembered index is
                    // selected with its name cell current.
                    inputMyDataGridView.CurrentCell = inputMyDataGridView.Rows[currentPosition].Cells[1];
                }
            }
            catch (Exception)
            { }
        }

        private void toPreviousRowIn()
        {
            try
            {
                int currentPosition = 0;
                if (inputMyDataGridView != null && inputMyDataGridView.CurrentRow != null)
                {
                    currentPosition = inputMyDataGridView.CurrentRow.Index;
                }

                // The page number is not checked against 1 here; on page 1 inNavigator disables
                // first and back.
                getRowsCount.inNumberRow--;
                buildInObject();
                inNavigator();
                if (inputMyDataGridView.Rows.Count != 0 && currentPosition <= inputMyDataGridView.Rows.Count)
                {
                    inputMyDataGridView.Rows[currentPosition].Selected = true;
                    inputMyDataGridView.CurrentCell = inputMyDataGridView.Rows[currentPosition].Cells[1];
                }
            }
            catch (Exception)
            { }
        }

        private void toLastRowIn()
        {
            try
            {
                int currentPosition = 0;
                if (inputMyDataGridView != null && inputMyDataGridView.CurrentRow != null)
                {
                    currentPosition = inputMyDataGridView.CurrentRow.Index;
                }

                // The last page number equals the recounted total, because the deletes keep pages
                // numbered 1 to N.
                getRowsCount.inNumberRow = getRowsCount.inputRowsCount(_connection, null);
                buildInObject();
                inNavigator();
                if (inputMyDataGridView.Rows.Count != 0 && currentPosition <= inputMyDataGridView.Rows.Count)
                {
                    inputMyDataGridView.Rows[currentPosition].Selected = true;
                    inputMyDataGridView.CurrentCell = inputMyDataGridView.Rows[currentPosition].Cells[1];
                }
            }
            catch (Exception)
            { }
        }

        private void toFirstRowIn()
        {
            try
            {
                int currentPosition = 0;
                if (inputMyDataGridView != null && inputMyDataGridView.CurrentRow != null)
                {
                    currentPosition = inputMyDataGridView.CurrentRow.Index;
                }

                // Page 1 is always the first page, given that numbering.
                getRowsCount.inNumberRow = 1;
                buildInObject();
                inNavigator();
                if (inputMyDataGridView.Rows.Count != 0 && currentPosition <= inputMyDataGridView.Rows.Count)
                {
                    inputMyDataGridView.Rows[currentPosition].Selected = true;
                    inputMyDataGridView.CurrentCell = inputMyDataGridView.Rows[currentPosition].Cells[1];
                }
            }
            catch (Exception)
            { }
        }

        private void inputMyToolStripButtonForward_Click(object sender, EventArgs e)
        {
            // Forward moves the input object one page on.
            toNextRowIn();
        }
        #endregion
        //-------------------------------------------------------------------------
        //пролистывание выходного объекта
        //------------------------------------------------------------------------

        #region Листание выходного объекта

        private void toNextRowOut()
        {
            try
            {
                int currentPosition = 0;
                if (outputMyDataGridView != null && outputMyDataGridView.CurrentRow != null)
                {
                    currentPosition = outputMyDataGridView.CurrentRow.Index;
                }

                // The pending edit is committed and the buttons recomputed before the page number
                // changes; buildOutObject recomputes them again for the new page.
                outputMyDataGridView.EndEdit();
                outNavigator();
                
                // Not checked against the total; on the last page outNavigator disables forward
                // and last.
                getRowsCount.outNumberRow++;
                buildOutObject();
                if (outputMyDataGridView.Rows.Count != 0 && currentPosition <= outputMyDataGridView.Rows.Count)
                {
                    outputMyDataGridView.Rows[currentPosition].Selected = true;
                    outputMyDataGridView.CurrentCell = outputMyDataGridView.Rows[currentPosition].Cells[1];
                }
            }
            catch (Exception)
            { }
        }

        private void toPreviousRowOut()
        {
            try
            {
                int currentPosition = 0;
                if (outputMyDataGridView != null && outputMyDataGridView.CurrentRow != null)
                {
                    currentPosition = outputMyDataGridView.CurrentRow.Index;
                }

                outputMyDataGridView.EndEdit();
                outNavigator();

                // deleteCurrentRowOut also calls this to step back one page after the last page
                // was deleted.
                getRowsCount.outNumberRow--;
                buildOutObject();
                if (outputMyDataGridView.Rows.Count != 0 && currentPosition <= outputMyDataGridView.Rows.Count)
                {
                    outputMyDataGridView.Rows[currentPosition].Selected = true;
                    outputMyDataGridView.CurrentCell = outputMyDataGridView.Rows[currentPosition].Cells[1];
                }
            }
            catch (Exception)
            { }
        }

        #endregion
    }


}
