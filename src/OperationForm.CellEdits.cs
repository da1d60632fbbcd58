/*
 * Handles navigation, row deletion and cell edits in the operation form's input, output and
 * operation grids, and keeps the OleDb temp tables tempInObject and tempOutObject in step with
 * what is typed. An output-cell edit runs through outputMyDataGridView_CellEndEdit, which
 * validates the value and hands accepted rows to okOutObject; that method persists them with
 * addObjectTemp and, for the split-style call types, refreshes totalSum and the sibling records.
 * fillComment and commentDelivery then read the temp tables back to compose the text of the
 * operation grid's comment row. State shared across these methods includes _typeCall, _opTypes[0],
 * the getRowsCount counters and current numbers, totalSum, startEditCell and the goOnOk flag.
 */
namespace PrivoRio
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.Linq;

    public partial class OperationForm : Form
    {
        #region navigator

        /// <summary>
        /// Moves the output view to the last record. It remembers the grid's current row index so
        /// the same visual row can be reselected after the grid is rebuilt.
        /// </summary>
        private void toLastRowOut()
        {
            try
            {
                int curPos = 0;
                if ((this.outputMyDataGridView != null) &&
                    (this.outputMyDataGridView.CurrentRow != null))
                {
                    curPos = this.outputMyDataGridView.CurrentRow.Index;
                }

                // Commits any pending cell edit before the grid contents are replaced, so the
                // typed value reaches the grid first.
                this.outputMyDataGridView.EndEdit();
                outNavigator();
                // The record count doubles as the number of the last record, so storing it in
                // outNumberRow makes buildOutObject show the last one.
                getRowsCount.outNumberRow = getRowsCount.outputRowsCount(this._connection, null);
                buildOutObject();

                // Restores the previous row only while it still exists, e.g. row 4 is skipped if
                // the rebuilt grid has 3 rows. Column 1 gets the focus. Any exception, including a
                // null grid at EndEdit, is swallowed silently.
                if ((this.outputMyDataGridView.Rows.Count != 0) &&
                    (curPos < this.outputMyDataGridView.Rows.Count))
                {
                    this.outputMyDataGridView.Rows[curPos].Selected = true;
                    this.outputMyDataGridView.CurrentCell = this.outputMyDataGridView.Rows[curPos].Cells[1];
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirrors toLastRowOut but sets outNumberRow to 1, so buildOutObject shows the first
        /// output record.
        /// </summary>
        private void toFirstRowOut()
        {
            try
            {
                int curPos = 0;
                if ((this.outputMyDataGridView != null) &&
                    (this.outputMyDataGridView.CurrentRow != null))
                {
                    curPos = this.outputMyDataGridView.CurrentRow.Index;
                }

                this.outputMyDataGridView.EndEdit();
                outNavigator();
                getRowsCount.outNumberRow = 1;
                buildOutObject();

                if ((this.outputMyDataGridView.Rows.Count != 0) &&
                    (curPos < this.outputMyDataGridView.Rows.Count))
                {
                    this.outputMyDataGridView.Rows[curPos].Selected = true;
                    this.outputMyDataGridView.CurrentCell = this.outputMyDataGridView.Rows[curPos].Cells[1];
                }
            }
            catch (Exception)
            {
            }
        }

        private void inputMyToolStripButtonBack_Click(object sender, EventArgs e)
        {
            toPreviousRowIn();
        }

        private void inputMyToolStripButtonToEnd_Click(object sender, EventArgs e)
        {
            toLastRowIn();
        }

        private void inputMyToolStripButtonToBegin_Click(object sender, EventArgs e)
        {
            toFirstRowIn();
        }

        #endregion

        #region delete Row

        /// <summary>
        /// Deletes the current input record after confirmation. Any answer other than No goes
        /// ahead.
        /// </summary>
        private void inputMyMinusToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(getCulture.getMessage(241),
                    getCulture.getMessage(1), MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question) != DialogResult.No)
                {
                    // The record number is read before deleting because the current row is gone
                    // afterwards. For _typeCall 10 the output record with the same number is
                    // removed as well, keeping both sides paired.
                    string curNumber = inputMyDataGridView.CurrentRow.Cells["NumberObjectIn"].Value.ToString();
                    deleteCurrentRowIn(curNumber);
                    if (_typeCall == 10)
                    {
                        deleteCurrentRowOut(curNumber);
                    }

                    fillComment();
                }

                // Runs whatever the answer was, so the delivery comment is refreshed even when
                // nothing was deleted.
                commentDelivery();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the comment row text for _typeCall 5 only. It collects the quoted values of
        /// every tempInObject row whose name matches culture message 16.
        /// </summary>
        private void commentDelivery()
        {
            try
            {
                if (_typeCall == 5)
                {
                    OleDbCommand inObjectCommand = new OleDbCommand("SELECT * FROM tempInObject", this._connection);
                    OleDbDataReader inReader = inObjectCommand.ExecuteReader();
                    string tovar = "";

                    while (inReader.Read())
                    {
                        if (inReader["NameObjectIn"].ToString() == getCulture.getMessage(16))
                        {
                            tovar += ", \"" + inReader["ValueObjectIn"].ToString().Trim() + "\"";
                        }
                    }

                    inReader.Close();
                    // Strips the leading separator: values A and B build `, "A", "B"`, which
                    // becomes `"A", "B"`.
                    tovar = tovar.Trim(new char[] { ',', ' ' });

                    for (int i = 0; i < operationMyDataGridView.Rows.Count; i++)
                    {
                        if (operationMyDataGridView.Rows[i].Cells["NameOperation"].Value.ToString() == getCulture.getMessage(15))
                        {
                            // The prefix is message 197 when exactly one input record exists and
                            // message 198 otherwise, zero included.
                            if (getRowsCount.inCountRows == 1)
                            {
                                operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(197) + " " + tovar;
                            }
                            else
                            {
                                operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(198) + " " + tovar;
                            }
                            
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void inputMyDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        #region navigator event

        # region input

        /// <summary>
        /// Validates the record number typed into the input navigator box and shows that record.
        /// The count is refreshed first, so the upper bound reflects the current contents of
        /// tempInObject.
        /// </summary>
        private void incorrectNumberNumerationIn()
        {
            try
            {
                if (inputMyDataGridView.CurrentRow != null)
                {
                    getRowsCount.inCountRows = getRowsCount.inputRowsCount(this._connection, null);
                    // A non-numeric entry makes Convert.ToInt32 throw here. The catch block then
                    // shows the same message and restores the previous number, without rebuilding.
                    int curNumber = Convert.ToInt32(inputMyToolStripTextBox.Text);
                    // Accepted range is 1 to inCountRows inclusive. With 5 records, 0 and 6 are
                    // rejected.
                    if (String.IsNullOrEmpty(inputMyToolStripTextBox.Text) || !int.TryParse(inputMyToolStripTextBox.Text, out curNumber) || curNumber > getRowsCount.inCountRows || curNumber < 1)
                    {
                        MessageBox.Show(getCulture.getMessage(187), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        inputMyToolStripTextBox.Text = getRowsCount.inNumberRow.ToString();
                        inputMyToolStripTextBox.Focus();
                    }

                    // After a rejection the box already holds the previous number again, so this
                    // reloads the record that was shown before.
                    getRowsCount.inNumberRow = Convert.ToInt32(inputMyToolStripTextBox.Text);
                    buildInObject();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(getCulture.getMessage(187), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                inputMyToolStripTextBox.Text = getRowsCount.inNumberRow.ToString();
                inputMyToolStripTextBox.Focus();
            }
        }

        private void inputMyToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion

        # region output

        /// <summary>
        /// Output-side twin of incorrectNumberNumerationIn. It checks the output box against
        /// outCountRows and rebuilds through buildOutObject.
        /// </summary>
        private void incorrectNumberNumerationOut()
        {
            try
            {
                if (outputMyDataGridView.CurrentRow != null)
                {
                    getRowsCount.outCountRows = getRowsCount.outputRowsCount(this._connection, null);
                    int curNumber = Convert.ToInt32(outputMyToolStripTextBox.Text);
                    if (String.IsNullOrEmpty(outputMyToolStripTextBox.Text) || !int.TryParse(outputMyToolStripTextBox.Text, out curNumber) || curNumber > getRowsCount.outCountRows || curNumber < 1)
                    {
                        MessageBox.Show(getCulture.getMessage(187), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        outputMyToolStripTextBox.Text = getRowsCount.outNumberRow.ToString();
                        outputMyToolStripTextBox.Focus();
                    }

                    getRowsCount.outNumberRow = Convert.ToInt32(outputMyToolStripTextBox.Text);
                    buildOutObject();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(getCulture.getMessage(187), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                outputMyToolStripTextBox.Text = getRowsCount.outNumberRow.ToString();
                outputMyToolStripTextBox.Focus();
            }
        }

        private void outputToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #endregion 

        #region cell edit

        /// <summary>
        /// Saves one output grid row's trimmed value into tempOutObject, matching the row by its ID
        /// cell.
        /// </summary>
        private void addObjectTemp(int idRow)
        {
            try
            {
                string curID = outputMyDataGridView.Rows[idRow].Cells["ID"].Value.ToString();

                string curValue = outputMyDataGridView.Rows[idRow].Cells["ValueObjectOut"].Value.ToString().Trim();

                string commandText = "UPDATE tempOutObject SET ValueObjectOut = ? WHERE ID = ?";
                OleDbCommand command = new OleDbCommand(commandText, this._connection);
                // OleDb binds "?" placeholders by position, not name, so the value must be added
                // before the ID to match the SQL order.
                command.Parameters.AddWithValue("?", curValue);
                command.Parameters.AddWithValue("?", Convert.ToInt32(curID));
                command.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region start

        /// <summary>
        /// Validates a finished edit in the output grid and saves it when accepted. A rejected
        /// value is restored from startEditCell. goOnOk stays false unless okOutObject runs.
        /// </summary>
        private void outputMyDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                goOnOk = false;
                bool startMinusYes = false;
                double minus = 0;
                // For _typeCall 3 the entered value may not exceed the stored input value of the
                // same name for the current input record. An unparsable entry counts as 0 here.
                if (_typeCall == 3)
                {
                    string nameObject = outputMyDataGridView.CurrentRow.Cells["NameObjectOut"].Value.ToString();
                    double valueOut;
                    double.TryParse(Convert.ToString(outputMyDataGridView.CurrentRow.Cells["ValueObjectOut"].Value).Trim(), out valueOut);
                    minus = getFromBase.getDouble(this._connection, "tempInObject", " WHERE NumberObjectIn = " + getRowsCount.inNumberRow + " AND NameObjectIn LIKE '" + nameObject.Replace("'", "''") + "'", "ValueObjectIn");

                    if (valueOut > minus)
                    {
                        startMinusYes = true;
                    }
                }

                // Numeric-format rows: an empty cell is treated as 0 and accepted, any other
                // unparsable text is rejected, and negatives are rejected.
                if (outputMyDataGridView.CurrentRow.Cells["Format"].Value.ToString() == "Число")
                {
                    double res = 0;
                    string cell = outputMyDataGridView.CurrentRow.Cells["ValueObjectOut"].Value.ToString().Trim();

                    bool isNumeric = double.TryParse(cell, out res);

                    indexCurrentRow = outputMyDataGridView.CurrentRow.Index;

                    double resNew = 0;

                    // Run before validation so totalSum holds the matching input value when the
                    // upper-limit check below reads it.
                    calculateTotal(outputMyDataGridView.CurrentRow.Index);

                    if (!isNumeric)
                    {
                        resNew = 0;
                    }
                    else
                    {
                        resNew = Convert.ToDouble(cell);
                    }

                    if (!isNumeric && cell != "")
                    {
                        MessageBox.Show(getCulture.getMessage(166), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        outputMyDataGridView.CurrentRow.Cells["ValueObjectOut"].Value = startEditCell;
                    }
                    else if (resNew < 0)
                    {
                        MessageBox.Show(getCulture.getMessage(167), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        outputMyDataGridView.CurrentRow.Cells["ValueObjectOut"].Value = startEditCell;
                    }
                    else
                    {
                        // For _typeCall 4, or 6 with op type 6 or 7, a value above the input total
                        // is refused. The goto skips saving but still reaches the comment refresh
                        // and cursor reset at Out.
                        if (_typeCall == 4 ||
                        (_typeCall == 6 &&
                        ((Convert.ToInt32(_opTypes[0]) ==
                          6) || (Convert.ToInt32(_opTypes[0]) == 7))))
                        {
                            if (resNew > totalSum)
                            {
                                MessageBox.Show(getCulture.getMessage(242) + " " + totalSum + " (" + getCulture.getMessage(243), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                outputMyDataGridView.CurrentRow.Cells["ValueObjectOut"].Value = startEditCell;
                                goto Out;
                            }
                        }

                        if (startMinusYes)
                        {
                            MessageBox.Show(getCulture.getMessage(242) + " " + minus + " (" + getCulture.getMessage(244), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            outputMyDataGridView.CurrentRow.Cells["ValueObjectOut"].Value = startEditCell;
                        }
                        else
                        {
                            // When the edited row's name equals culture message 17,
                            // editProporsionalWeightOut runs first and then every numeric row is
                            // saved, since that change can affect the other rows. Otherwise only
                            // the edited row is saved.
                            if (outputMyDataGridView.CurrentRow.Cells["NameObjectOut"].Value.ToString() == getCulture.getMessage(17))
                            {
                                editProporsionalWeightOut();

                                for (int i = 0; i < outputMyDataGridView.Rows.Count; i++)
                                {
                                    if (outputMyDataGridView.Rows[i].Cells["Format"].Value.ToString() == "Число")
                                    {
                                        okOutObject(outputMyDataGridView.Rows[i].Index);
                                    }
                                }
                            }
                            else
                            {
                                okOutObject(outputMyDataGridView.CurrentRow.Index);
                            }
                        }
                    }
                }
                else if (outputMyDataGridView.CurrentRow.Cells["Format"].Value.ToString() == "Текст")
                {
                    // Text longer than 250 characters only gets a warning. The cell is neither
                    // restored nor saved.
                    int textLength = outputMyDataGridView.CurrentRow.Cells["ValueObjectOut"].Value.ToString().Length;
                    if (textLength > 250)
                    {
                        MessageBox.Show(getCulture.getMessage(245), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (outputMyDataGridView.CurrentRow.Cells["ValueObjectOut"].Value.ToString() == "<пусто>"
                        ||
                        outputMyDataGridView.CurrentRow.Cells["ValueObjectOut"].Value.ToString() == "пусто"
                        )
                    {
                        MessageBox.Show(getCulture.getMessage(176), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        outputMyDataGridView.CurrentRow.Cells["ValueObjectOut"].Value = startEditCell;
                    } 
                    else
                    {
                        okOutObject(outputMyDataGridView.CurrentRow.Index);
                    }
                }
                else
                {
                    // Rows of any other format are saved without checks.
                    okOutObject(outputMyDataGridView.CurrentRow.Index);
                }
            // Every path through the numeric, text and other branches ends here, including the
            // goto, so the comment and the minus button are refreshed after each edit.
            Out:
                fillComment();

                if (buttonEnabledOut)
                {
                    outputMinusToolStripButton.Enabled = true;
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Marks the edit as accepted and writes the row to tempOutObject. For the split call types
        /// it then refreshes totalSum and adjusts the other records.
        /// </summary>
        private void okOutObject(int idRow)
        {
            try
            {
                goOnOk = true;
                addObjectTemp(idRow);
                if (_typeCall == 4 ||
                        (_typeCall == 6 &&
                        ((Convert.ToInt32(_opTypes[0]) ==
                          6) || (Convert.ToInt32(_opTypes[0]) == 7))))
                {
                    if (outputMyDataGridView.Rows[idRow].Cells["Format"].Value.ToString() == "Число")
                    {
                        calculateTotal(idRow);
                    }

                    int curNumberRow = Convert.ToInt32(outputMyDataGridView.Rows[idRow].Cells["NumberObjectOut"].Value);
                    
                    // A record whose number differs from outCountRows is handled by editNumberCut.
                    // The last record, whose number equals the count, goes to editNumberCut2. Both
                    // set toEditObjectYes.
                    if (curNumberRow != getRowsCount.outCountRows)
                    {
                        editNumberCut(idRow);
                        toEditObjectYes = true;
                    }
                    else
                    {
                        editNumberCut2(idRow);
                        toEditObjectYes = true;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Composes the operation comment from both temp tables. tovar gathers quoted output values
        /// named as message 16 or the literal NameObject. detal gathers non-empty quoted input
        /// values named as message 16.
        /// </summary>
        private void fillComment()
        {
            try
            {
                OleDbCommand outObjectCommand = new OleDbCommand("SELECT * FROM tempOutObject", this._connection);
                OleDbDataReader outReader = outObjectCommand.ExecuteReader();
                string tovar = "";

                while (outReader.Read())
                {
                    if (outReader["NameObjectOut"].ToString() == getCulture.getMessage(16) || outReader["NameObjectOut"].ToString() == "NameObject")
                    {
                        tovar += ", \"" + outReader["ValueObjectOut"].ToString().Trim() + "\"";
                    }
                }

                outReader.Close();
                tovar = tovar.Trim(new char[] { ',', ' ' }); 

                OleDbCommand inObjectCommand = new OleDbCommand("SELECT * FROM tempInObject", this._connection);
                OleDbDataReader inReader = inObjectCommand.ExecuteReader();
                string detal = "";

                while (inReader.Read())
                {
                    if (inReader["NameObjectIn"].ToString() == getCulture.getMessage(16) &&
                        inReader["ValueObjectIn"].ToString() != "")
                    {
                        detal += ", \"" + inReader["ValueObjectIn"].ToString().Trim() + "\"";
                    }
                }

                inReader.Close();
                detal = detal.Trim(new char[] { ',', ' ' }); 

                for (int i = 0; i < operationMyDataGridView.Rows.Count; i++)
                {
                    // Only the operation row named as culture message 15 is rewritten. The wording
                    // depends on _typeCall, or on _opTypes[0] when _typeCall is 6.
                    if (operationMyDataGridView.Rows[i].Cells["NameOperation"].Value.ToString() == getCulture.getMessage(15))
                    {
                        if (_typeCall == 0 || 
                            (_typeCall == 6 && 
                             Convert.ToInt32(_opTypes[0]) == 1)) 
                        {
                            // With zero output records neither branch runs, so the comment keeps
                            // its previous value.
                            if (getRowsCount.outCountRows == 1)
                            {
                                operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(192) + " " + tovar;
                            }
                            else if (getRowsCount.outCountRows > 1)
                            {
                                operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(246) + " " + tovar;
                            }
                         }
                         else if (_typeCall == 1 || (_typeCall == 6 && (Convert.ToInt32(_opTypes[0]) == 2 || Convert.ToInt32(_opTypes[0]) == 3))) 
                         {
                            operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(247) + " " + tovar + " " + getCulture.getMessage(248) + " " + detal;
                         }
                         else if (_typeCall == 2 || (_typeCall == 6 && Convert.ToInt32(_opTypes[0]) == 4)) 
                         {
                            // The last matching row in each grid wins. If the names are equal,
                            // only one name is shown; otherwise both the old and the new name
                            // appear.
                            string newName = "";
                            int e = 0;
                            for (e = 0; e < outputMyDataGridView.Rows.Count; e++)
                            {
                                if (outputMyDataGridView.Rows[e].Cells["NameObjectOut"].Value.ToString() == getCulture.getMessage(16))
                                {
                                    newName = outputMyDataGridView.Rows[e].Cells["ValueObjectOut"].Value.ToString();
                                }
                            }
 
                            string oldName = "";
                            for (int j = 0; j < inputMyDataGridView.Rows.Count; j++)
                            {
                                if (inputMyDataGridView.Rows[j].Cells["NameObjectIn"].Value.ToString() == getCulture.getMessage(16))
                                {
                                    oldName = inputMyDataGridView.Rows[j].Cells["ValueObjectIn"].Value.ToString();
                                }
                            }

                            if (newName == oldName)
                            {
                                operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(249) + " \"" + newName + "\"";
                            }
                            else
                            {
                                operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(249) + " \"" + oldName + "\"" + " (" + getCulture.getMessage(250) + " \"" + newName + "\")";
                            }
                         }
                         else if (_typeCall == 3 || (_typeCall == 6 && Convert.ToInt32(_opTypes[0]) == 5)) 
                         {
                             if (getRowsCount.inCountRows == 1)
                             {
                                 // The comment is prefixed with a backtick and the user name, and
                                 // ends with the counterparty taken from comboBoxContragent.
                                 operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = "`" + _userName + ": " +
                                     getCulture.getMessage(251) + " " + detal + " " + getCulture.getMessage(252) +
                                     " " + comboBoxContragent.Text;
                             }
                             else
                             {
                                 operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = "`" + _userName + ": " + 
                                     getCulture.getMessage(253) + " " + detal + " " + getCulture.getMessage(252) +
                                     " " + comboBoxContragent.Text;
                             }
                         }
                         else if (_typeCall == 4 || (_typeCall == 6 &&
                         ((Convert.ToInt32(_opTypes[0]) == 6) || (Convert.ToInt32(_opTypes[0]) == 7)))) 
                         {
                             operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(196) + " " + detal + " " + getCulture.getMessage(254) + " " + tovar;
                         }
                         else if (_typeCall == 6 && Convert.ToInt32(_opTypes[0]) == 16)
                         {
                             operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(266) + " \"" + _mainForm.newFileObject 
                                 + "\" " + getCulture.getMessage(136) + " \"" + _mainForm.newFile + "\"";
                         }

                         // Whatever text the row now holds, changed or not, is copied to
                         // commentWWW.
                         commentWWW = operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value.ToString();
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refuses either reserved literal in the operation grid, restoring startEditCell2. goOnOk
        /// becomes true only when the value is accepted.
        /// </summary>
        private void operationMyDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                goOnOk = false;
                if (operationMyDataGridView.CurrentRow.Cells["ValueOperation"].Value.ToString() == "<пусто>"
                          ||
                          operationMyDataGridView.CurrentRow.Cells["ValueOperation"].Value.ToString() == "пусто"
                          )
                {
                    MessageBox.Show(getCulture.getMessage(176), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    operationMyDataGridView.CurrentRow.Cells["ValueOperation"].Value = startEditCell2;
                }
                else
                {
                    goOnOk = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For each numeric object column listed in Columns (ObjectOrOperation = 0), sums all
        /// tempInObject values of that name and writes the sum to the matching tempOutObject rows
        /// and output grid cells. Inputs 2 and 3.5 give 5.5.
        /// </summary>
        private void summJointObject()
        {
            try
            {
                List<string> newNameObject = new List<string>();
                newNameObject = getFromBase.getListString(this._connection,
                                                            "Columns",
                                                            " WHERE ObjectOrOperation = 0 AND Format = 'Число'",
                                                            "NameColumn");

                for (int e = 0; e < newNameObject.Count; e++)
                {
                    List<double> oldValueObject = new List<double>();
                    oldValueObject = getFromBase.getListDouble(this._connection,
                                                                "tempInObject",
                                                                " WHERE NameObjectIn LIKE '" + newNameObject[e].ToString().Replace("'", "''") + "'",
                                                                "ValueObjectIn");

                    double curOldValueObject = oldValueObject.Sum();

                    string commandText = "";
                    commandText = "UPDATE tempOutObject SET ValueObjectOut = ? WHERE NameObjectOut = ?";
                    OleDbCommand command;
                    command = new OleDbCommand(commandText, this._connection);
                    command.Parameters.AddWithValue("?", curOldValueObject.ToString());
                    command.Parameters.AddWithValue("?", newNameObject[e].ToString());
                    command.ExecuteNonQuery();

                    for (int i = 0; i < outputMyDataGridView.Rows.Count; i++)
                    {
                        if (outputMyDataGridView.Rows[i].Cells["NameObjectOut"].Value.Equals(newNameObject[e]))
                        {
                            outputMyDataGridView.Rows[i].Cells["ValueObjectOut"].Value = curOldValueObject;
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region combo

        /// <summary>
        /// Fills comboBoxContragent from Delivery.accdb using a separate connection, which the
        /// using block closes and disposes. The key is the user name plus the operation ID from row
        /// 0 of the operation grid.
        /// </summary>
        private void addCombo()
        {
            try
            {
                int first = Convert.ToInt32(operationMyDataGridView.Rows[0].Cells["IDOperation"].Value.ToString());
                string commandText = "";
                // Op type 5 searches by Sender and takes the Receiver column. Op type 9 searches
                // by Receiver and takes the Sender column.
                if (Convert.ToInt32(_opTypes[0]) == 5)
                {
                    commandText = "SELECT * FROM DeliveryTable WHERE Sender = ? AND OperationSender = ?";
                }
                else if (Convert.ToInt32(_opTypes[0]) == 9)
                {
                    commandText = "SELECT * FROM DeliveryTable WHERE Receiver = ? AND OperationReceiver = ?";
                }

                using (OleDbConnection DeliveryConnection = new OleDbConnection())
                {
                    DeliveryConnection.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=<DATABASE_PASSWORD>");
                    DeliveryConnection.Open();
                    OleDbCommand command = new OleDbCommand(commandText, DeliveryConnection);
                    command.Parameters.AddWithValue("?", _userName ?? "");
                    command.Parameters.AddWithValue("?", first);
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        string contragent = "";
                        // Only the last matching row's counterparty survives the loop. With no
                        // match, an empty string is added and selected.
                        while (reader.Read())
                        {
                            if (Convert.ToInt32(_opTypes[0]) == 5)
                            {
                                contragent = reader["Receiver"].ToString();
                            }
                            else if (Convert.ToInt32(_opTypes[0]) == 9)
                            {
                                contragent = reader["Sender"].ToString();
                            }
                        }

                        reader.Close();

                        comboBoxContragent.Items.Add(contragent);
                        comboBoxContragent.SelectedItem = contragent;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Splits each numeric input value evenly across all output records, rounding to 2
        /// decimals. The last record gets the remainder, so the parts add back to the input value.
        /// </summary>
        private void editNumber()
        {
            try
            {
                getRowsCount.outCountRows = getRowsCount.outputRowsCount(this._connection, null);

                for (int n = 0; n < inputMyDataGridView.Rows.Count; n++)
                {
                    if (inputMyDataGridView.Rows[n].Cells["Format"].Value.ToString() == "Число")
                    {
                        double t;
                        if (inputMyDataGridView.Rows[n].Cells["ValueObjectIn"].Value.ToString() == "")
                        {
                            t = 0;
                        }
                        else
                        {
                            t = Convert.ToDouble(inputMyDataGridView.Rows[n].Cells["ValueObjectIn"].Value.ToString());
                        }
                        // For example, t = 10 with 3 records gives g = 3.33. All three records
                        // first receive 3.33.
                        double g = t / getRowsCount.outCountRows;
                        g = System.Math.Round(g, 2);

                        string commandText = "";
                        string commandText2 = "";
                        commandText = "UPDATE tempOutObject SET ValueObjectOut = ? WHERE NameObjectOut = ?";
                        // The count string is compared without wildcards, so LIKE acts as equality
                        // here. NOT LIKE therefore selects every record except the last one.
                        commandText2 = "SELECT * FROM tempOutObject WHERE NumberObjectOut NOT LIKE ?" +
                                    " AND NameObjectOut = ?";
                        OleDbCommand command = new OleDbCommand(commandText, this._connection);
                        command.Parameters.AddWithValue("?", g.ToString());
                        command.Parameters.AddWithValue("?", inputMyDataGridView.Rows[n].Cells["NameObjectIn"].Value.ToString());
                        command.ExecuteNonQuery();


                        List<double> oldValue = new List<double>();
                        OleDbCommand command2 = new OleDbCommand(commandText2, this._connection);
                        command2.Parameters.AddWithValue("?", getRowsCount.outCountRows.ToString());
                        command2.Parameters.AddWithValue("?", inputMyDataGridView.Rows[n].Cells["NameObjectIn"].Value.ToString());
                        OleDbDataReader reader = command2.ExecuteReader();

                        while (reader.Read())
                        {
                            if (reader["ValueObjectOut"].ToString() != "")
                            {
                                oldValue.Add(Convert.ToDouble(reader["ValueObjectOut"]));
                            }
                        }

                        reader.Close();
                        double oldValueSumm = oldValue.Sum();
                        // Continuing the example, records 1 and 2 sum to 6.66, so the last record
                        // is set to 10 - 6.66 = 3.34.
                        double newValue = t - oldValueSumm;

                        string commandText3 = "UPDATE tempOutObject SET ValueObjectOut = ? WHERE NameObjectOut = ? AND NumberObjectOut LIKE ?";
                        OleDbCommand command3 = new OleDbCommand(commandText3, this._connection);
                        command3.Parameters.AddWithValue("?", newValue.ToString());
                        command3.Parameters.AddWithValue("?", inputMyDataGridView.Rows[n].Cells["NameObjectIn"].Value.ToString());
                        command3.Parameters.AddWithValue("?", getRowsCount.outCountRows.ToString());
                        command3.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reset after the try block, so it is cleared even when an error was reported.
            avtoFillYes = false;
        }

        /// <summary>
        /// Sets totalSum to the input value whose name matches the given output row, using the last
        /// match and treating an empty value as 0. The numeric-format test applies only to the
        /// _typeCall 6 branch. With no match, totalSum keeps its old value, and any exception is
        /// ignored.
        /// </summary>
        private void calculateTotal(int idRow)
        {
            try
            {
                if (
                    _typeCall == 4
                    ||
                    (_typeCall == 6
                    &&
                    ((Convert.ToInt32(_opTypes[0]) == 6) || (Convert.ToInt32(_opTypes[0]) == 7))
                    &&
                                outputMyDataGridView.Rows[idRow].Cells["Format"].Value.ToString() == "Число"))
                {
                    string nameObject = outputMyDataGridView.Rows[idRow].Cells["NameObjectOut"].Value.ToString();
                    for (int a = 0; a < inputMyDataGridView.Rows.Count; a++)
                    {

                        if (inputMyDataGridView.Rows[a].Cells["NameObjectIn"].Value.ToString() == nameObject)
                        {
                            if (inputMyDataGridView.Rows[a].Cells["ValueObjectIn"].Value.ToString() == "")
                            {
                                totalSum = 0;
                            }
                            else
                            {
                                totalSum = Convert.ToDouble(inputMyDataGridView.Rows[a].Cells["ValueObjectIn"].Value.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
