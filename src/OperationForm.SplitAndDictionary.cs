/*
 * Splits a numeric attribute total across numbered child objects held in the temporary table
 * tempOutObject, and runs the dictionary picker and keyboard shortcuts of the form's input, output
 * and operation grids. preChemistryCut empties tempOutObject and walks back from the last input
 * object through the operations stored in the Objects and Operations tables, crossing into other
 * users' databases through a delivery table. When the walk reaches an operation of type 2,
 * childOutBase writes each listed attribute of every object found as one row, and all attributes
 * of one object share a child number. editNumberCut and editNumberCut2 take an edited value in the
 * output grid and rewrite the rows with the same attribute name so the children still add up to
 * totalSum. One row takes the remainder left by rounding. These methods share state with code
 * elsewhere: getRowsCount.outCountRows and outNumberRow, totalSum, proportionalSumTotal, and the
 * startEditCell captured by outputMyDataGridView_CellBeginEdit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.IO;
using Ionic.Zip;
using System.Linq;

namespace PrivoRio
{
    /// <summary>
    /// Класс формы окна "Setter". Само приложение.
    /// </summary>
    public partial class OperationForm : Form
    {
        /// <summary>
        /// Sets child number getRowsCount.outNumberRow to the edited value. Children numbered
        /// before it keep their values, and the rest of totalSum is shared evenly over the children
        /// numbered after it, up to outCountRows. Rows are matched by the attribute name shown in
        /// the grid. Rows whose Format is not "Число" are ignored, and any exception is shown in a
        /// message box instead of being passed on.
        /// </summary>
        private void editNumberCut(int idRow)
        {//вводим исправленую величину только в одну строку
            try
            {
                if (outputMyDataGridView.Rows[idRow].Cells["Format"].Value.ToString() == "Число")
                {
                    string editText = outputMyDataGridView.Rows[idRow].Cells["ValueObjectOut"].Value.ToString().Trim();
                    double valueEdit = editText == "" ? 0 : Convert.ToDouble(editText);
                    string nameObject = outputMyDataGridView.Rows[idRow].Cells["NameObjectOut"].Value.ToString();
                    string sqlExpressionPast = "";
                    string sqlExpressionPastRight = "";

                    // Reads the same attribute of the children before the edited one; their sum is
                    // taken off the total before anything is shared out.
                    sqlExpressionPast = "SELECT * FROM tempOutObject WHERE NumberObjectOut < " + getRowsCount.outNumberRow + " AND NameObjectOut LIKE ?";

                    // The right-hand query is built only when the edited attribute also appears in
                    // the input grid; otherwise there is no total to share and nothing is
                    // redistributed.
                    for (int i = 0; i < inputMyDataGridView.Rows.Count; i++)
                    {
                        if (inputMyDataGridView.Rows[i].Cells["NameObjectIn"].Value.ToString() == nameObject)
                        {
                            sqlExpressionPastRight = "SELECT * FROM tempOutObject WHERE NumberObjectOut NOT LIKE '" + getRowsCount.outCountRows + "' AND NumberObjectOut > " + getRowsCount.outNumberRow + " AND NameObjectOut LIKE ?";
                        }
                    }
                    if (sqlExpressionPastRight == "")
                    {
                        return;
                    }

                    // This reader is run only after the input-grid check has passed, so an
                    // attribute missing from the input grid leaves tempOutObject unchanged.
                    OleDbCommand commandPast = new OleDbCommand(sqlExpressionPast, _connection);
                    commandPast.Parameters.AddWithValue("@name", nameObject);
                    OleDbDataReader readerPast = commandPast.ExecuteReader();

                    List<double> changeValue = new List<double>();
                    int countRows = 0;
                    double steps = 0;
                    double sumFixGo = 0;
                    while (readerPast.Read())
                    {
                        if (readerPast["ValueObjectOut"].ToString() != "")
                        {
                            changeValue.Add(Convert.ToDouble(readerPast["ValueObjectOut"]));
                        }
                        countRows++;
                    }
                    readerPast.Close();

                    // steps counts the children after the edited one, including the last. With
                    // outCountRows 5 and outNumberRow 2, the remainder is split three ways.
                    steps = getRowsCount.outCountRows - getRowsCount.outNumberRow;
                    sumFixGo = changeValue.Sum();
                    // Example: totalSum 100, children before the edit summing to 20 and an edit of
                    // 30 leave 50 to share. A negative result means the edit plus the fixed
                    // earlier values already exceed the total.
                    proportionalSumTotal = totalSum - sumFixGo - valueEdit;
                    if (proportionalSumTotal < 0)
                    {
                        // The warning shows how far the total is exceeded. The grid cell and the
                        // stored row are then both set back to the value captured when editing
                        // began, so the grid and the table agree again.
                        MessageBox.Show(getCulture.getMessage(268) + " " + -proportionalSumTotal + ". " + getCulture.getMessage(269), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        outputMyDataGridView.Rows[idRow].Cells["ValueObjectOut"].Value = startEditCell;
                        string sqlExpressionLeft = "";
                        // The row is matched by its name as stored, the name shown in the grid.
                        sqlExpressionLeft = "UPDATE tempOutObject SET ValueObjectOut = ? WHERE NameObjectOut LIKE ? AND NumberObjectOut LIKE '" + getRowsCount.outNumberRow + "'";
                        String consoleCommand = sqlExpressionLeft;
                        OleDbCommand commandLeft = new OleDbCommand(consoleCommand, _connection);
                        // When startEditCell is null, the parameter is given an empty string
                        // instead.
                        commandLeft.Parameters.AddWithValue("@value", startEditCell ?? "");
                        commandLeft.Parameters.AddWithValue("@name", nameObject);
                        commandLeft.ExecuteNonQuery();
                        
                    }
                    else
                    {
                        // Even share per remaining child: in the example, 50 / 3 gives 16.666… for
                        // each of children 3, 4 and 5.
                        double newValue1 = proportionalSumTotal / steps;
                        string sqlExpression1 = "";
                        string sqlExpression2 = "";
                        string sqlExpression3 = "";

                        sqlExpression3 = "SELECT * FROM tempOutObject WHERE NumberObjectOut > " + getRowsCount.outNumberRow + " AND NameObjectOut LIKE ?";
                        OleDbCommand command3 = new OleDbCommand(sqlExpression3, _connection);
                        command3.Parameters.AddWithValue("@name", nameObject);
                        OleDbDataReader reader3 = command3.ExecuteReader();
                        int our3 = 0;
                        string consoleCommand1;
                        OleDbCommand oleDbCommand;
                        // The same UPDATE runs once for each row read and writes the same value
                        // each time. Afterwards every later child's attribute, the last one
                        // included, holds newValue1. If no later rows exist, nothing is written.
                        while (reader3.Read())
                        {
                            sqlExpression1 = "UPDATE tempOutObject SET ValueObjectOut = '" + newValue1 + "' WHERE NumberObjectOut > " + getRowsCount.outNumberRow + " AND NameObjectOut LIKE ?";
                            consoleCommand1 = sqlExpression1;
                            oleDbCommand = new OleDbCommand(consoleCommand1, _connection);
                            oleDbCommand.Parameters.AddWithValue("@name", nameObject);
                            oleDbCommand.ExecuteNonQuery();
                            our3++;
                        }
                        reader3.Close();

                        // Reads the later children again, this time without the last one, to find
                        // how much they now take up after the even split.
                        OleDbCommand command2 = new OleDbCommand(sqlExpressionPastRight, _connection);
                        command2.Parameters.AddWithValue("@name", nameObject);
                        OleDbDataReader reader2 = command2.ExecuteReader();
                        List<double> changeValue2 = new List<double>();

                        while (reader2.Read())
                        {
                            if (reader2["ValueObjectOut"].ToString() != "")
                            {
                                changeValue2.Add(Convert.ToDouble(reader2["ValueObjectOut"]));
                            }
                        }
                        reader2.Close();

                        double sumFixGo2 = changeValue2.Sum();
                        // The last child takes the remainder, so the sum does not drift with
                        // rounding. In the example, 50 − 2 × 16.666… leaves 16.666…, and 20 + 30 +
                        // 50 = 100.
                        double tick1 = proportionalSumTotal - sumFixGo2;

                        OleDbCommand command1 = new OleDbCommand("SELECT * FROM tempOutObject", _connection);
                        OleDbDataReader reader1 = command1.ExecuteReader();
                        int our = 0;
                        // One identical UPDATE repeats for each row of tempOutObject. Its target
                        // is the last child's row for this attribute, the one whose
                        // NumberObjectOut equals outCountRows.
                        while (reader1.Read())
                        {
                            sqlExpression2 = "UPDATE tempOutObject SET ValueObjectOut = '" + tick1 + "' WHERE NameObjectOut LIKE ? AND NumberObjectOut LIKE '" + getRowsCount.outCountRows + "'";
                            String consoleCommand = sqlExpression2;
                            OleDbCommand oleDbCommand1 = new OleDbCommand(consoleCommand, _connection);
                            oleDbCommand1.Parameters.AddWithValue("@name", nameObject);
                            oleDbCommand1.ExecuteNonQuery();
                            our++;
                        }
                        reader1.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shares totalSum minus the edited value evenly over children 1 to outCountRows − 1, then
        /// resets child 1 to take up the rounding. The edited value itself is not written to
        /// tempOutObject here. There is no input-grid check and no branch for a negative remainder,
        /// so a negative remainder is shared out like any other.
        /// </summary>
        private void editNumberCut2(int idRow)
        {//вводим исправленую величину с последней задней строкой
            try
            {
                if (outputMyDataGridView.Rows[idRow].Cells["Format"].Value.ToString() == "Число")
                {
                    double valueEdit = 0;
                    string v = outputMyDataGridView.Rows[idRow].Cells["ValueObjectOut"].Value.ToString().Trim();
                    if (v.Equals(""))
                    {
                        valueEdit = 0;
                    }
                    else
                    {
                        // EndEdit commits the pending cell edit. It runs only when the cell holds
                        // text; an empty cell skips it and counts as 0.
                        outputMyDataGridView.EndEdit();
                        valueEdit = Convert.ToDouble(v.ToString());
                    }
                    string nameObject = outputMyDataGridView.Rows[idRow].Cells["NameObjectOut"].Value.ToString();
                    proportionalSumTotal = totalSum - valueEdit;
                    // Example: totalSum 90, four children and an edit of 30 give 60 / 3 = 20 for
                    // each of children 1 to 3.
                    double newValue = proportionalSumTotal / (getRowsCount.outCountRows - 1);
                    string sqlExpression = "";
                    
                    OleDbCommand command1 = new OleDbCommand("SELECT * FROM tempOutObject", _connection);
                    OleDbDataReader reader1 = command1.ExecuteReader();
                    // One identical UPDATE repeats for each row of tempOutObject. It sets every
                    // child numbered below outCountRows to newValue; the last child is left alone.
                    while (reader1.Read())
                    {
                        sqlExpression = "UPDATE tempOutObject SET ValueObjectOut = '" + newValue + "' WHERE NumberObjectOut < " + getRowsCount.outCountRows + " AND NameObjectOut = ?";
                        String consoleCommand = sqlExpression;
                        OleDbCommand oleDbCommand = new OleDbCommand(consoleCommand, _connection);
                        oleDbCommand.Parameters.AddWithValue("@name", nameObject);
                        oleDbCommand.ExecuteNonQuery();
                    }
                    reader1.Close();
                    List<double> changeValue2 = new List<double>();
                    // Sums children numbered below outCountRows − 1, that is children 1 to n − 2,
                    // child 1 included. In the example, children 1 and 2 give 40.
                    OleDbCommand commandPast2 = new OleDbCommand("SELECT ValueObjectOut FROM tempOutObject WHERE NameObjectOut LIKE ? AND NumberObjectOut < " + (getRowsCount.outCountRows - 1), _connection);
                    commandPast2.Parameters.AddWithValue("@name", nameObject);
                    OleDbDataReader readerPast2 = commandPast2.ExecuteReader();
                    while (readerPast2.Read())
                    {
                        if (readerPast2["ValueObjectOut"].ToString() != "")
                        {
                            changeValue2.Add(Convert.ToDouble(readerPast2["ValueObjectOut"]));
                        }
                    }
                    readerPast2.Close();
                    double sumFixGo2 = changeValue2.Sum();
                    // Child 1 is set to the remainder minus that sum. Because child 1 already held
                    // newValue, the result equals newValue up to rounding: 60 − 40 = 20 in the
                    // example, so children 1 to 3 add up to 60.
                    double tick1 = proportionalSumTotal - sumFixGo2;

                    OleDbCommand command = new OleDbCommand("SELECT * FROM tempOutObject", _connection);
                    OleDbDataReader reader = command.ExecuteReader();
                    
                    string sqlExpression2 = "";
                    while (reader.Read())
                    {
                        sqlExpression2 = "UPDATE tempOutObject SET ValueObjectOut = '" + tick1 + "' WHERE NameObjectOut = ? AND NumberObjectOut = 1";
                        String consoleCommand = sqlExpression2;
                        OleDbCommand oleDbCommand1 = new OleDbCommand(consoleCommand, _connection);
                        oleDbCommand1.Parameters.AddWithValue("@name", nameObject);
                        oleDbCommand1.ExecuteNonQuery();
                    }
                    reader.Close();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps the dictionary button in step with the current output row: it is off for "Число"
        /// rows and read-only rows, and on otherwise. Nothing happens while startTable is true, and
        /// nothing happens when the grid has no current row.
        /// </summary>
        private void enableDictionary()
        {//кнопка словаря 
            if (!startTable)
            {
                try
                {
                    if (outputMyDataGridView.Rows.Count > 0)
                    {
                        if (outputMyDataGridView.CurrentRow != null)
                        {
                            int idRow = outputMyDataGridView.CurrentRow.Index;
                            if (outputMyDataGridView.CurrentRow.Cells["Format"].Value.ToString() == "Число" || outputMyDataGridView.CurrentRow.ReadOnly)
                            {
                                buttonDictionary.Enabled = false;
                            }
                            else
                            {
                                buttonDictionary.Enabled = true;
                            }
                            //************** Эт от глюка от таблицы вывода, когда там не выделялась текущая ячейка
                            outputMyDataGridView.Select();
                            // Mono raises SelectionChanged again for the cell that is already current, so it is set only when it moves.
                            if (outputMyDataGridView.CurrentCell != outputMyDataGridView.Rows[idRow].Cells["ValueObjectOut"])
                            {
                                outputMyDataGridView.Rows[idRow].Selected = true;
                                // Setting CurrentCell raises SelectionChanged, which calls this
                                // method again. On that second pass the cell already matches, so
                                // the guard stops the repetition.
                                outputMyDataGridView.CurrentCell = outputMyDataGridView.Rows[idRow].Cells["ValueObjectOut"];
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        
        /// <summary>
        /// Runs on every selection change of the output grid, including those that enableDictionary
        /// causes itself.
        /// </summary>
        private void outputMyDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            enableDictionary();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// Captures what editNumberCut needs to undo an edit that goes over the total: the value
        /// before the edit and the row index. Ok becomes enabled as soon as any edit starts.
        /// </summary>
        private void outputMyDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                    // Reads the value cell of the current row, whichever column is actually being
                    // edited.
                    startEditCell = outputMyDataGridView.CurrentRow.Cells["ValueObjectOut"].Value.ToString();
                    indexCurrentRow = outputMyDataGridView.CurrentRow.Index;
                    Ok.Enabled = true;
                    // buttonEnabledOut records that the delete button was on before it is switched
                    // off for the edit; this method only ever sets it to true.
                    if (outputMinusToolStripButton.Enabled == true)
                    {
                        buttonEnabledOut = true;
                    }
                    // With the button off, the Delete key check in
                    // outputMyDataGridView_PreviewKeyDown fails, so Delete cannot remove a row
                    // during an edit.
                    outputMinusToolStripButton.Enabled = false;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void outputMyToolStripLabel_Click(object sender, EventArgs e)
        {
        }

        private void outputMyDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void outputMyDataGridView_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// F10 or Ctrl+Enter submits through writeOperation.startOk, but only while Ok is enabled.
        /// F6 moves to the output tab. The three grids' F6 keys form a cycle: input to output,
        /// output to operation, operation back to input.
        /// </summary>
        private void inputMyDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {//запуск на изготовление объекта
            if (e.KeyCode == Keys.F10 || e.Control && e.KeyCode == Keys.Return)
            {
                if (Ok.Enabled)
                {
                    writeOperation.startOk(_connection,this,connectionContragent, _mainForm);
                    
                }
            }
            if (e.KeyCode == Keys.F6)
            {//перейти на таблицу объекты на выходе
                outputMyDataGridView.EndEdit();
                editTabControl.SelectedTab = tabPageObjectOutput;
            }
        }

        /// <summary>
        /// Escape commits the pending edit through EndEdit instead of discarding it. Insert and
        /// Delete act only when the matching toolbar button is both enabled and visible, so they
        /// follow the same mode rules as the buttons.
        /// </summary>
        private void outputMyDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    outputMyDataGridView.EndEdit();
                }
                if (e.KeyCode == Keys.Insert && outputPlusToolStripButton.Enabled && outputPlusToolStripButton.Visible == true)
                {
                    clickPlusButton();
                }
                if (e.KeyCode == Keys.Delete && outputMinusToolStripButton.Enabled && outputMinusToolStripButton.Visible == true)
                {
                    deleteRow();
                }
                if (e.KeyCode == Keys.F10 || e.Control && e.KeyCode == Keys.Return)
                {
                    if (Ok.Enabled)
                    {
                        writeOperation.startOk(_connection,this, connectionContragent, _mainForm);
                    }
                }
                if (e.KeyCode == Keys.F6)
                {
                    outputMyDataGridView.EndEdit();
                    editTabControl.SelectedTab = tabPageOperation;
                }
                if (e.KeyCode == Keys.F7)
                {
                    // F7 opens the dictionary only for rows whose Format is "Текст". If there is
                    // no current row, the null access throws and the catch reports it.
                    if (outputMyDataGridView.CurrentRow.Cells["Format"].Value.ToString() == "Текст")
                    {
                        outputMyDataGridView.EndEdit();
                        startDictionary();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same shortcuts for the operation grid, without Insert and Delete. Here F6 returns to the
        /// input tab.
        /// </summary>
        private void operationMyDataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    operationMyDataGridView.EndEdit();
                }
                if (e.KeyCode == Keys.F10 || e.Control && e.KeyCode == Keys.Return)
                {
                    if (Ok.Enabled)
                    {
                        writeOperation.startOk(_connection,this,connectionContragent, _mainForm);
                    }
                }
                if (e.KeyCode == Keys.F6)
                {
                    operationMyDataGridView.EndEdit();
                    editTabControl.SelectedTab = tabPageObjectInput;
                }
                if (e.KeyCode == Keys.F7)
                {
                    if (operationMyDataGridView.CurrentRow.Cells["Format"].Value.ToString() == "Текст")
                    {
                        operationMyDataGridView.EndEdit();
                        startDictionary();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        void operationMyDataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
        }

        void operationMyDataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
        }
        
        /// <summary>
        /// Operation-grid counterpart of enableDictionary. Only the row's read-only flag decides;
        /// there is no format check and the current cell is not moved.
        /// </summary>
        private void enableDictionary2()
        {//кнопка словаря 
            if (!startTable)
            {
                try
                {
                    if (operationMyDataGridView.Rows.Count > 0)
                    {
                        if (operationMyDataGridView.CurrentRow.ReadOnly)
                        {
                            buttonDictionary.Enabled = false;
                        }
                        else
                        {
                            buttonDictionary.Enabled = true;
                        }
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        
        private void operationMyDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            enableDictionary2();
        }
        
        private void buttonDictionary_Click(object sender, EventArgs e)
        {
            startDictionary();
        }
        
        /// <summary>
        /// Запуск словаря.
        /// </summary>
        private void startDictionary()
        {
            // Builds the value list for the current row's TrueName from the Objects or Operations
            // dictionary, depending on the active tab, and shows it modally. The chosen value is
            // then written back into that row. listTotal is cleared after the dialog closes,
            // whatever the outcome.
            try
            {
                string idComposition = "";

                if (editTabControl.SelectedTab == tabPageObjectOutput)
                {
                    idComposition = outputMyDataGridView.CurrentRow.Cells["TrueName"].Value.ToString();
                    listTotal = getDictionary.makeDictionary(_connection, "Objects", idComposition, _mainForm);
                }
                else if (editTabControl.SelectedTab == tabPageOperation)
                {
                    idComposition = operationMyDataGridView.CurrentRow.Cells["TrueName"].Value.ToString();
                    listTotal = getDictionary.makeDictionary(_connection, "Operations", idComposition, _mainForm);
                }

                FormDictionary _dictionary = new FormDictionary(listTotal, _connection);
                _dictionary.ShowDialog();
                listTotal.Clear();
                // The selection is applied only when wasNotCancelled is false. goOnOk is set
                // together with Ok, so the choice counts as a change to submit.
                if (!_dictionary.wasNotCancelled)
                {
                    Ok.Enabled = true;
                    goOnOk = true;
                    if (editTabControl.SelectedTab == tabPageObjectOutput)
                    {
                        outputMyDataGridView.CurrentRow.Cells["ValueObjectOut"].Value = _dictionary.selectedValueDictionary;
                        outputMyDataGridView.Select();
                        // F2 followed by Enter pushes the programmatically set value through the
                        // grid's normal edit-commit path, so the edit handlers run as they would
                        // for typed input. Mono sends keys to the active window, and none is active
                        // yet once the dictionary has closed, so there the edit's end is run directly.
                        if (Type.GetType("Mono.Runtime") != null)
                        {
                            outputMyDataGridView_CellEndEdit(outputMyDataGridView, new DataGridViewCellEventArgs(outputMyDataGridView.CurrentCell.ColumnIndex, outputMyDataGridView.CurrentCell.RowIndex));
                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.Send("{F2}");
                            System.Windows.Forms.SendKeys.Send("{ENTER}");
                        }
                    }
                    else if (editTabControl.SelectedTab == tabPageOperation)
                    {
                        // The operation grid gets only an Enter key to commit the value, and it
                        // has no separate Mono branch.
                        operationMyDataGridView.CurrentRow.Cells["ValueOperation"].Value = _dictionary.selectedValueDictionary;
                        operationMyDataGridView.Select();
                        System.Windows.Forms.SendKeys.Send("{ENTER}");
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void preChemistryCut()
        {
            // Rebuilds tempOutObject from scratch for the current input object and mode. If the
            // walk does not give at least two children, the form switches to manual entry.
            try
            {
                this.Cursor = Cursors.WaitCursor;
               
                int idTestObject = 0;
                // Only the last input row's IDBase survives the loop. With no input rows,
                // idTestObject stays 0.
                for (int i = 0; i < inputMyDataGridView.Rows.Count; i++)
                {
                    idTestObject = Convert.ToInt32(inputMyDataGridView.Rows[i].Cells["IDBase"].Value);
                }
                // Deletes every row of tempOutObject and resets outCountRows, so the walk below
                // numbers its children from 1 again.
                string sqlExpression = "Delete * FROM tempOutObject";
                OleDbCommand command1 = new OleDbCommand(sqlExpression, _connection);
                command1.ExecuteNonQuery();

                getRowsCount.outCountRows = 0;
                // The radio buttons choose the walk. M without max uses the local
                // makeWinCompositionPast2NoMax. M with max, and Ch, use the getComposition walks,
                // whose scan lists and counters are cleared first. With neither M nor Ch checked,
                // nothing is written.
                if (radioButtonM.Checked && !maxCheckBox.Checked)
                {// запись в последнюю строку пустую
                    makeWinCompositionPast2NoMax(idTestObject, _connection, _userName);
                }
                else if (radioButtonM.Checked && maxCheckBox.Checked)
                {// запись в первую строку ненулевую
                    getComposition.scannedObjectPast2.Clear();
                    getComposition.scannedNamePast2.Clear();
                    getComposition.countRowsPast2 = 0;
                    getComposition.onePast2 = 0;
                    _mainForm.outCountRows = 0;
                    getComposition.makeWinCompositionPast2(idTestObject, _connection, false, _userName, _mainForm, _connectionTempTable2,_connection);
                }
                else if (radioButtonCh.Checked)
                {// запись в первую строку ненулевую
                    getComposition.scannedObjectPast3.Clear();
                    getComposition.scannedNamePast3.Clear();
                    getComposition.countRowsPast3 = 0;
                    getComposition.onePast3 = 0;
                    _mainForm.outCountRows = 0;
                    getComposition.makeWinCompositionPast3(idTestObject, _connection, false, _userName, _mainForm, _connectionTempTable2,_connection);
                }
                
                
                
                // Counts the rows actually produced. Fewer than two children, or a walk that set
                // mistakeSeparation, leaves nothing to split.
                getRowsCount.outCountRows = getRowsCount.outputRowsCount(_connection, null);
                if (getComposition.mistakeSeparation || getRowsCount.outCountRows < 2)//если нужно писать только в одну первую строку
                { 
                    MessageBox.Show(getCulture.getMessage(344), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The tab control stays hidden while the grids are rebuilt and is shown again
                    // at the end of this branch.
                    editTabControl.Visible = false;

                    for (int i = 0; i < inputMyDataGridView.Rows.Count; i++)
                    {
                            inputMyDataGridView.Rows[i].Cells["TypeObject"].Value = "0";
                    }
                    avtoFillYes = true;

                    getRowsCount.outCountRows = getRowsCount.outputRowsCount(_connection, null);

                    // The count is taken before any writes. The header-row writer then runs once
                    // when the count is 0 and twice when it is 1.
                    if (getRowsCount.outCountRows < 2)
                    {
                        _mainForm.outNumberEmptyRow = 2;
                        writeIntoTemp.writeHeadersOutRows(_connection, _mainForm, _mainForm.ObjectdataGridView); 
                        if (getRowsCount.outCountRows == 1)
                        {
                            writeIntoTemp.writeHeadersOutRows(_connection, _mainForm, _mainForm.ObjectdataGridView); 
                        }
                    }
                    // Switches to manual entry: M mode, output tab, add and delete buttons shown
                    // and Ch mode blocked. The first row's value cell becomes current and
                    // editable, and redistributeSum runs on the new rows.
                    myTypeObject = 0;
                    radioButtonM.Checked = true;
                    editTabControl.SelectedIndex = 1;
                    outputPlusToolStripButton.Visible = true; //можно добавлять новые объекты
                    outputMinusToolStripButton.Visible = true;//можно удалять единицы продуктов
                    radioButtonCh.Enabled = false;
                    toLastRowOut();
                    outputMyDataGridView.Select();
                    outputMyDataGridView.Rows[0].Selected = true;
                    outputMyDataGridView.CurrentCell = outputMyDataGridView.Rows[0].Cells["ValueObjectOut"];
                    outputMyDataGridView.ReadOnly = false;
                    outputMyDataGridView.Columns["ValueObjectOut"].ReadOnly = false;
                    outputMyDataGridView.Columns["ValueObjectOut"].DefaultCellStyle.ForeColor = Color.Black; //хочу чтоб оно стало редактируемым

                    inputMyDataGridView.Rows[0].Cells["TypeObject"].Value = 0;
                    redistributeSum();
                    editTabControl.Visible = true;
                }
                this.Cursor = Cursors.Default;
                // mistakeSeparation is shared with the walks and is cleared after each run, so the
                // next run does not inherit it.
                getComposition.mistakeSeparation = false;
            }
            catch (Exception exception)
            {
                // Makes the tab control visible and resets the cursor. On success, the success
                // path restores both only at its end.
                editTabControl.Visible = true;
                this.Cursor = Cursors.Default;
                MessageBox.Show(exception.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Рекурсия для копии по ID объекта в основной базе (было два input и output). Все по одному.
        /// </summary>
        /// <param name="idTestObject">Текущий id полученного объекта с формы Setter.</param>
        /// <param name="connectionChemistry">соединение с базой объектов на входе.</param>
        private void makeWinCompositionPast2NoMax(int idTestObject, OleDbConnection connectionChemistry, string mainName)
        {
            // Follows the operation in an object's Plus column according to that operation's
            // TypeOperation. Type 2 passes every object whose Minus holds the operation to
            // childOutBase, which writes it as a child. Type 4 recurses into each such object,
            // type 6 into OldID, and type 9 into the sender's database. Any other type ends the
            // branch with nothing written. mainName names the owner of the database being walked.
            try
            {
                // Counts every call, recursive ones included.
                onePast2NoMax++;
                OleDbCommand command1 = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + idTestObject, connectionChemistry);
                OleDbDataReader reader1 = command1.ExecuteReader();
                int idOperation = 0;
                List<int> scannedObjectPast2 = new List<int>();
                List<int> scannedType = new List<int>();
                int oldID = 0;
                // If several rows match, the values from the last one win. If none match,
                // idOperation and oldID stay 0.
                while (reader1.Read())
                {
                    if (reader1["Plus"].ToString() != "")
                    {
                        idOperation = Convert.ToInt32(reader1["Plus"].ToString());
                    }
                    int typeObject = Convert.ToInt32(reader1["TypeObject"].ToString());
                    if (reader1["OldID"].ToString() == "")
                    {
                        oldID = 0;
                    }
                    else
                    {
                        oldID = Convert.ToInt32(reader1["OldID"].ToString());
                    }
                }
                reader1.Close();
                int typeOperation = 0; ;
                typeOperation = getFromBase.getInt(connectionChemistry, "Operations", " WHERE ID = " + idOperation, "TypeOperation", null);
                if (typeOperation == 2)// Выделить из предмета
                {
                    // Every object whose Minus column holds this operation's ID becomes one
                    // numbered child in tempOutObject.
                    scannedObjectPast2 = getFromBase.getListInt(connectionChemistry, "Objects", " WHERE Minus = " + idOperation, "ID", null);
                    for (int i = 0; i < scannedObjectPast2.Count; i++)
                    {
                        childOutBase(scannedObjectPast2[i], connectionChemistry);
                    }
                }
                else if (typeOperation == 9)//Копировать предмет
                {
                    string conectString = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER");
                    OleDbConnection conn = new OleDbConnection();
                    conn.ConnectionString = conectString;
                    conn.Open();

                    // Looks up which sender and which sender operation delivered to mainName for
                    // this operation. The last matching row wins; with no match, senderName stays
                    // empty.
                    OleDbCommand commandDelivery = new OleDbCommand("SELECT * FROM DeliveryTable WHERE Receiver = ? AND OperationReceiver = " + idOperation, conn);
                    commandDelivery.Parameters.AddWithValue("@receiver", mainName ?? "");
                    OleDbDataReader readerDelivery = commandDelivery.ExecuteReader();
                    string senderName = "";
                    int senderOperation = 0;
                    while (readerDelivery.Read())
                    {
                        senderName = readerDelivery["Sender"].ToString();
                        senderOperation = Convert.ToInt32(readerDelivery["OperationSender"].ToString());
                    }
                    readerDelivery.Close();
                    conn.Close();

                    string sourcePath = "DataBase/UserBase/" + senderName + ".accdb";
                    FileInfo existingFileConnection = new FileInfo(sourcePath);
                    // Without the sender's database the walk cannot go on. mistakeSeparation is
                    // set, which makes preChemistryCut switch to manual entry, and the input rows,
                    // Ch and max are set to the manual state here.
                    if (existingFileConnection.Exists == false)
                    {
                        getComposition.mistakeSeparation = true;
                        for (int i = 0; i < inputMyDataGridView.Rows.Count; i++)
                        {
                            inputMyDataGridView.Rows[i].Cells["TypeObject"].Value = "0";
                        }
                        myTypeObject = 0;
                        radioButtonCh.Enabled = false;
                        maxCheckBox.Enabled = false;
                        inputMyDataGridView.Columns["ID"].Visible = false;
                    }
                    else
                    {
                        string conectString1 = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\UserBase\\" + senderName + ".accdb;Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER", senderName);
                        OleDbConnection conn1 = new OleDbConnection();
                        conn1.ConnectionString = conectString1;
                        conn1.Open();

                        // Follows only the object whose ID is the stored OldID and whose Minus is
                        // the sender's operation. The walk continues on the sender's connection
                        // and under the sender's name, so any further type 9 step looks for
                        // deliveries to that sender.
                        scannedObjectPast2 = getFromBase.getListInt(conn1, "Objects", " WHERE Minus = " + senderOperation + " AND ID = " + oldID, "ID", null);
                        for (int i = 0; i < scannedObjectPast2.Count; i++)
                        {
                            makeWinCompositionPast2NoMax(scannedObjectPast2[i], conn1, senderName);
                        }
                        conn1.Close();
                    }
                }
                else if (typeOperation == 4)//Составить предмет
                {
                    scannedObjectPast2 = getFromBase.getListInt(connectionChemistry, "Objects", " WHERE Minus = " + idOperation, "ID", null);
                    for (int i = 0; i < scannedObjectPast2.Count; i++)
                    {
                        makeWinCompositionPast2NoMax(scannedObjectPast2[i], connectionChemistry, mainName);
                    }
                }
                else if (typeOperation == 6)
                {
                    // Type 6 continues with the object named by OldID, on the same database and
                    // under the same owner.
                    makeWinCompositionPast2NoMax(oldID, connectionChemistry, mainName);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Инвертация из актуальной строки в отрицательную новую в базе output в таблицу tempOutObject.
        /// </summary>
        /// <param name="idTestObject">Текущий id объекта.</param>
        /// <param name="connectionChemistry">соединение с базой объектов и операций.</param>
        private void childOutBase(int idTestObject, OleDbConnection connectionChemistry)
        {
            // Writes one tempOutObject row for each listed attribute of an object, all under a new
            // child number, so the first object written becomes child 1. Column names come from
            // the Columns table on _connection; each attribute's display name and tree position
            // are looked up on connectionChemistry.
            try
            {
                OleDbCommand command3 = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = 0", _connection);
                OleDbDataReader reader3 = command3.ExecuteReader();
                List<string> columns = new List<string>();
                List<string> columnsFormat = new List<string>();

                while (reader3.Read())
                {
                    columns.Add(reader3["NameColumnBase"].ToString());
                    columns.Add("TypeObject");
                    columnsFormat.Add(reader3["Format"].ToString());
                }
                reader3.Close();

                OleDbCommand command2 = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + idTestObject, connectionChemistry);
                DataTable tableObject = new DataTable("Objects");
                OleDbDataAdapter adapter1 = new OleDbDataAdapter(command2);
                // If no object has that ID, Rows[0] throws once a listed column past the first
                // four is reached, and the catch reports it.
                adapter1.Fill(tableObject);
                int count3 = 0;
                // Incremented before the inserts, so every attribute of this object shares the new
                // number. Each attribute name appears once per child, and the edit methods sum
                // over those rows.
                getRowsCount.outCountRows++;

                for (int i = 0; i < tableObject.Columns.Count; i++) //tableObject.Columns.Count - кол полей
                {
                    count3++;
                    string name = "";
                    name = tableObject.Columns[i].ColumnName;
                    if (columns.IndexOf(name) != -1) //если есть в списке получаем номер
                    {
                        OleDbCommand command5 = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = 0 AND NameColumnBase = ?", connectionChemistry);
                        command5.Parameters.AddWithValue("@name", name);
                        OleDbDataReader reader5 = command5.ExecuteReader();
                        int numberColumnTree = 0;
                        string trueNameColumn = "";

                        // If no definition matches, trueNameColumn stays empty and
                        // numberColumnTree stays 0.
                        while (reader5.Read())
                        {
                            numberColumnTree = Convert.ToInt32(reader5["NumberColumnTree"].ToString());
                            trueNameColumn = reader5["NameColumn"].ToString();
                        }
                        reader5.Close();

                        // The first four columns of the Objects table, counted by position, are
                        // never written.
                        if (i != 0 && i != 1 && i != 2 && i != 3)
                        {
                            string format = "Текст";
                            // Format comes from the column's data type: Int32 and Double become
                            // "Число", and every other type becomes "Текст". These are the two
                            // values the grids and the edit methods test for.
                            if (tableObject.Columns[i].DataType.ToString() == "System.Int32" || tableObject.Columns[i].DataType.ToString() == "System.Double")
                            {
                                format = "Число";
                            }
                            else if (tableObject.Columns[i].DataType.ToString() == "System.String")
                            {
                                format = "Текст";
                            }

                            // NameObjectOut gets the display name and TrueName the base column
                            // name. OldID gets the object's ID and TypeObject the object's own
                            // type from row 0. The value is stored trimmed.
                            string sqlExpression = "INSERT INTO tempOutObject (NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format, TypeObject, OldID, TrueName) VALUES (?, ?, '" + getRowsCount.outCountRows + "', '" + numberColumnTree + "', '" + format + "', '" + tableObject.Rows[0]["TypeObject"].ToString() + "', '" + idTestObject + "', '" + tableObject.Columns[i].ColumnName.ToString() + "')";
                            OleDbCommand command = new OleDbCommand(sqlExpression, _connection);
                            command.Parameters.AddWithValue("@name", trueNameColumn);
                            command.Parameters.AddWithValue("@value", tableObject.Rows[0][i].ToString().Trim());
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

   }
}
