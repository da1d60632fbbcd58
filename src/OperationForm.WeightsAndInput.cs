/*
 * Keeps the operation form's input and output values in step with the temporary Access tables
 * tempInObject, tempInObject2 and tempOutObject, using the shared _connection. An input edit
 * starts in inputMyDataGridView_CellBeginEdit, which stores the old text in startEditCellIn. It
 * then ends in inputMyDataGridView_CellEndEdit, which checks the new value against that text,
 * calls editProporsionalWeightIn to rescale numeric rows when the row named by
 * getCulture.getMessage(17) changes, writes tempInObject2 and copies the results into
 * tempOutObject. reCalculateAfterCut and editProporsionalWeightOut rescale output values so they
 * agree with input totals or with the output weight ratio. Several small handlers only set
 * Ok.Enabled so the operation can be saved, and the closing handler stores the window size in the
 * Parameter table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using Ionic.Zip;

namespace PrivoRio
{
    public partial class OperationForm : Form
    {
        // редактировать выходные объекты, чтобы рассчитать выходные объекты по формуле     
        void reCalculateAfterCut()
        {
            // For each numeric input object, scales that object's rows in tempOutObject so their
            // sum equals the input value. It then gives the row numbered getRowsCount.outCountRows
            // the remainder, so rounding cannot leave the total off. Any exception, such as a
            // blank or non-numeric input value, is shown in a message box and ends the pass for
            // the remaining objects.
            try
            {
                List<string> messageListInNumberOut = new List<string>(); // список входных объектов для которых необходимо выполнить формулу

                // фильтрация
                for (int i = 0; i < inputMyDataGridView.Rows.Count; i++)
                {
                    // Only rows whose Format is the numeric marker take part; text objects have
                    // nothing to sum.
                    if (inputMyDataGridView.Rows[i].Cells["Format"].Value.ToString() == "Число") // если число то
                    {
                        messageListInNumberOut.Add(inputMyDataGridView.Rows[i].Cells["NameObjectIn"].Value.ToString()); // добавление в список 
                    }
                } // фильтрация

                
                string commandString = ""; // строка для запроса в БД
                string curNameObject = ""; // текущий объект
                                                  
                for (int j = 0; j < messageListInNumberOut.Count; j++)
                {
                    commandString = "SELECT * FROM tempOutObject WHERE NameObjectOut = ?"; 
                    curNameObject = messageListInNumberOut[j];
                    
                    // сумма выходных объектов 
                    List<double> tempOut = new List<double>();
                    OleDbCommand command = new OleDbCommand(commandString, _connection);
                    command.Parameters.AddWithValue("@NameObjectOut", curNameObject);
                    OleDbDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        // Blank ValueObjectOut cells are skipped, so an object whose rows are all
                        // blank sums to 0.
                        if (!reader["ValueObjectOut"].ToString().Equals(""))
                        {
                            tempOut.Add(Convert.ToDouble(reader["ValueObjectOut"]));
                        }                        
                    }
                    reader.Close();

                    double valueOut = tempOut.Sum(); // сумма значений выходных объектов

                    // входной объект
                    double valueIn = 0; // значение входного объекта
                    // There is no break, so if several input rows share the name, the last match
                    // supplies valueIn.
                    for (int i = 0; i < inputMyDataGridView.Rows.Count; i++)
                    {
                        if (inputMyDataGridView.Rows[i].Cells["NameObjectIn"].Value.ToString().Equals(messageListInNumberOut[j].ToString()))
                        {
                            valueIn = Convert.ToDouble(inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Value.ToString().Trim());
                        }
                    }

                    // если отличаются
                    if (valueOut != valueIn)
                    {
                        // Nothing is rewritten when the sums already match exactly. When valueOut
                        // is 0 the factor stays 0, so every row becomes 0 and the final update
                        // then gives the whole valueIn to the last row.
                        double kOut = 0; // коэффициент на который умножим все выходные объекты

                        // Refreshed here because outCountRows picks the row that takes the
                        // remainder in the final update.
                        getRowsCount.outCountRows = getRowsCount.outputRowsCount(_connection); // все ID выходных объектов

                        // рассчитать коэффициент
                        if (valueOut != 0)
                        {
                            // Example: valueIn 10 and rows 3 and 3 give valueOut 6 and kOut 10/6,
                            // so both rows become about 5.
                            kOut = valueIn / valueOut;
                        }                        

                        commandString = "SELECT * FROM tempOutObject WHERE NameObjectOut = ?";
                        OleDbCommand command1 = new OleDbCommand(commandString, _connection);
                        command1.Parameters.AddWithValue("@NameObjectOut", curNameObject);
                        OleDbDataReader reader1 = command1.ExecuteReader();
                        double valueOut1 = 0;
                        // numberOut counts rows as they are read, 1, 2, 3 and so on. Each UPDATE
                        // targets the row whose NumberObjectOut equals that count, so the stored
                        // numbers are expected to run from 1 in the order the reader returns them.
                        int numberOut = 0;
                        while (reader1.Read()) // рассчитали все выходные объекты путем умножения на коэфффициент
                        {
                            numberOut++;
                            if (reader1["ValueObjectOut"].ToString() != "")
                            {
                                valueOut1 = Convert.ToDouble(reader1["ValueObjectOut"]);
                            }
                            else
                            {
                                // A blank row is written back as 0, not left blank.
                                valueOut1 = 0;
                            }
                            
                            double valueOut2 = valueOut1 * kOut;

                            string commandEdit = "";

                            commandEdit = "UPDATE tempOutObject SET ValueObjectOut = '" + valueOut2 + "' WHERE NameObjectOut LIKE ? AND NumberObjectOut = " + numberOut;

                            // обновили в таблице
                            OleDbCommand cmdEdit = new OleDbCommand(commandEdit, _connection);
                            cmdEdit.Parameters.AddWithValue("@NameObjectOut", curNameObject);
                            cmdEdit.ExecuteNonQuery();
                        }                        
                        reader1.Close();

                        string showOneCommand = "";

                        // Sums every row of this object except the one numbered outCountRows. It
                        // reads after the updates above, so it sees the scaled values.
                        showOneCommand = "SELECT * FROM tempOutObject WHERE NumberObjectOut NOT LIKE '" + getRowsCount.outCountRows + "' AND NameObjectOut = ?";                            

                        OleDbCommand showoneCmd = new OleDbCommand(showOneCommand, _connection);
                        showoneCmd.Parameters.AddWithValue("@NameObjectOut", curNameObject);
                        OleDbDataReader showoneRead = showoneCmd.ExecuteReader();
                        List<double> tempList = new List<double>();
                        while (showoneRead.Read()) // считывание запись мусора без последнего объекта
                        {
                            if (showoneRead["ValueObjectOut"].ToString() != "")
                            {
                                tempList.Add(Convert.ToDouble(showoneRead["ValueObjectOut"]));
                            }
                        }
                        showoneRead.Close();
                        // Continuing the example: if outCountRows names the second row, sumValue
                        // is the scaled first row (about 5). The last row then gets 10 minus that,
                        // so the two rows add to exactly 10.
                        double sumValue = tempList.Sum(); // сумма значений выходных объектов без последнего объекта

                        // послденний объект равен
                        double lastValue = valueIn - sumValue; // последний объем

                        string updateCommandString = "";

                        // The last row is matched by name and by NumberObjectOut equal to
                        // outCountRows; if no row of this object has that number, nothing is
                        // updated.
                        updateCommandString = "UPDATE tempOutObject SET ValueObjectOut = '" + lastValue + "' WHERE NameObjectOut = ? AND NumberObjectOut LIKE '" + getRowsCount.outCountRows + "'";

                        string editValue = updateCommandString;
                        OleDbCommand updateCmd = new OleDbCommand(editValue, _connection);
                        updateCmd.Parameters.AddWithValue("@NameObjectOut", messageListInNumberOut[j]);
                        updateCmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exp)
            {
                // Objects handled before the exception keep their updates; later objects are not
                // processed.
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // редактировать выходные объекты 

        // все флажки убрать
        private void maxCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // radiobuttons() runs only when the M radio button is on; the output count label is
            // refreshed in either case.
            if (radioButtonM.Checked == true)
            {
                radiobuttons(); // скрыть все остальные флажки
            }
            // outCount is copied from the shared getRowsCount.outCountRows, which
            // reCalculateAfterCut also refreshes.
            outCount = getRowsCount.outCountRows;
            outputMyToolStripLabel.Text = fromText + outCount;
        }

        public int roundingTwoNumber(double num1, double num2)
        {
            // Returns the larger count of characters after the first comma in the default string
            // forms of the two numbers; callers use it as the decimals for Math.Round. A number
            // without a comma gives IndexOf -1, so its whole string length is counted. A value
            // printed as "12,345" gives 3 and 2 gives 1, so the pair returns 3. The comma is only
            // found when the current culture prints it as the decimal separator.
            int fromDots = 0;

            try
            {
                int lenngth1 = num1.ToString().Length;
                int sepIndex1 = num1.ToString().IndexOf(",");
                int dotsAfter1 = lenngth1 - (sepIndex1 + 1);

                int lenngth2 = num2.ToString().Length;
                int sepIndex2 = num2.ToString().IndexOf(",");
                int dotsAfter2 = lenngth2 - (sepIndex2 + 1);

                if (dotsAfter1 >= dotsAfter2)
                {
                    fromDots = dotsAfter1;
                }
                else
                {
                    fromDots = dotsAfter2;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return fromDots;
        } // округление

        // если пользователь нажал Cntr + Enter или F10, то происходит добавление документа
        private void OperationForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Saving runs only while Ok is enabled, which the edit handlers in this file switch
            // on; otherwise these keys do nothing.
            if (e.KeyCode == Keys.F10 || (e.Control && e.KeyCode == Keys.Return))
            {
                if (Ok.Enabled == true)
                {
                    writeOperation.startOk(_connection, this, connectionContragent, _mainForm);
                }
            }
        }

        // редактировать массу в выходных объектах 
        // изменить выходные объекты позитивно
        void editProporsionalWeightOut()
        {
            try
            {
                // Runs only when the current output row has the name from
                // getCulture.getMessage(17) and _typeCall is 2, 3 or 4. The ratio of that row's
                // output value to the input row of the same name becomes the factor for every
                // numeric output row.
                if (outputMyDataGridView.CurrentRow.Cells["NameObjectOut"].Value.ToString() == getCulture.getMessage(17))
                {
                    if (_typeCall == 2 || _typeCall == 3 || _typeCall == 4)
                    {
                        double weightBironIn1 = 0;
                        double penaltyWeight = 0;

                        // Takes the first output row with that name and a non-blank value; later
                        // duplicates are ignored.
                        for (int i = 0; i < outputMyDataGridView.Rows.Count; i++) // перебор выходных объектов
                        {
                            // проверка были ли внесены изменения
                            if (outputMyDataGridView.Rows[i].Cells["NameObjectOut"].Value.ToString() == getCulture.getMessage(17)
                                && outputMyDataGridView.Rows[i].Cells["ValueObjectOut"].Value.ToString() != "")
                            {
                                weightBironIn1 = Convert.ToDouble(outputMyDataGridView.Rows[i].Cells["ValueObjectOut"].Value); // значение биркового веса выходного объекта
                                break;
                            }
                        }

                        // There is no break here, so the last matching input row supplies
                        // penaltyWeight.
                        for (int j = 0; j < inputMyDataGridView.Rows.Count; j++) // перебор входных объектов
                        {
                            if (inputMyDataGridView.Rows[j].Cells["NameObjectIn"].Value.ToString() == getCulture.getMessage(17)) // если входной объект равен биркового весу то 
                            {
                                penaltyWeight = Convert.ToDouble(inputMyDataGridView.Rows[j].Cells["ValueObjectIn"].Value);
                            }
                        }

                        // A zero input weight would make the ratio divide by zero, so the method
                        // returns and leaves every value unchanged.
                        if (penaltyWeight == 0)
                        {
                            return;
                        }
                        
                        // Example: input weight 10 and edited output weight 8 give kStakStr 0.8.
                        double kStakStr = weightBironIn1 / penaltyWeight; // коэффициент
                                                             
                        for (int i = 0; i < outputMyDataGridView.Rows.Count; i++) // перебор выходных объектов (2я часть)
                        {
                            double valueM_In = 0;  // значение выходного объекта из input
                            double organZnach = 0; // значение выходного объекта

                            // если число и в выходных объектах есть значения и это значение не равно 0 то 
                            if (outputMyDataGridView.Rows[i].Cells["Format"].Value.ToString() == "Число" &&
                                    outputMyDataGridView.Rows[i].Cells["ValueObjectOut"].Value.ToString() != "" &&
                                    Convert.ToDouble(outputMyDataGridView.Rows[i].Cells["ValueObjectOut"].Value.ToString()) != 0)
                            {
                                // Finds the input value with the same name (the last non-blank
                                // match). If there is none, valueM_In stays 0 and the output row
                                // becomes 0.
                                for (int k = 0; k < inputMyDataGridView.Rows.Count; k++)
                                {
                                    if (inputMyDataGridView.Rows[k].Cells["NameObjectIn"].Value.ToString() == outputMyDataGridView.Rows[i].Cells["NameObjectOut"].Value.ToString() // если входной объект равен выходному и 
                                        && inputMyDataGridView.Rows[k].Cells["ValueObjectIn"].Value.ToString() != "") // значение не пустое то
                                    {
                                        valueM_In = Convert.ToDouble(inputMyDataGridView.Rows[k].Cells["ValueObjectIn"].Value.ToString());
                                    }
                                }
                                organZnach = Convert.ToDouble(outputMyDataGridView.Rows[i].Cells["ValueObjectOut"].Value.ToString());

                                // если все три совпало, то можно произвести вычисление
                                double kStr2 = valueM_In * kStakStr / organZnach;
                                // organZnach cancels out, so the new value is valueM_In times
                                // kStakStr. In the example an input of 5 becomes 4. The weight row
                                // itself keeps its edited value, because its input value cancels
                                // against penaltyWeight.
                                double newValueOut = Convert.ToDouble(outputMyDataGridView.Rows[i].Cells["ValueObjectOut"].Value.ToString()) * kStr2;

                                // округляю до последнего числа с запятой
                                newValueOut = Math.Round(newValueOut, roundingTwoNumber(penaltyWeight, 2));

                                // смена значения ячейки
                                outputMyDataGridView.Rows[i].Cells["ValueObjectOut"].Value = newValueOut.ToString();

                                // получим имя объекта выходного
                                string tempNameObjectOut = outputMyDataGridView.Rows[i].Cells["NameObjectOut"].Value.ToString();
                                // номер 
                                int tempNumberObjectOut = Convert.ToInt32(outputMyDataGridView.Rows[i].Cells["NumberObjectOut"].Value);
                                
                                // редактирование таблицы tempOutObject
                                string commandString1 = "UPDATE tempOutObject SET ValueObjectOut = '" + newValueOut.ToString() + "' WHERE NumberObjectOut = " + tempNumberObjectOut + " AND NameObjectOut = ?";
                                // The grid cell and tempOutObject are changed together; the table
                                // row is matched by NumberObjectOut and name.
                                OleDbCommand command1 = new OleDbCommand(commandString1, _connection);
                                command1.Parameters.AddWithValue("@NameObjectOut", tempNameObjectOut);
                                command1.ExecuteNonQuery();
                           }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // редактировать массу в выходных объектах 
        
        // изменить входной объект позитивно
        void editProporsionalWeightIn()
        {
            try
            {
                // Runs only when the current input row has the name from getCulture.getMessage(17)
                // and _typeCall is 1, 2, 3 or 5. The factor compares that row's grid value with
                // the value stored in tempInObject. This method reads tempInObject and writes only
                // tempInObject2, so each rescale starts again from the stored values instead of
                // building on the previous result.
                if (inputMyDataGridView.CurrentRow.Cells["NameObjectIn"].Value.ToString() == getCulture.getMessage(17)) // если масса тары
                {
                    if (_typeCall == 1 || _typeCall == 2 || _typeCall == 3 || _typeCall == 5)
                    {
                        double weightBironIn = 0; // для хранения биркового веса
                        double penaltyWeight = 0; // значение массы тары биркового веса

                        // Takes the first input row with that name and a non-blank value.
                        for (int i = 0; i < inputMyDataGridView.Rows.Count; i++) // перебор входного объекта
                        {
                            // проверка были ли внесены изменения
                            if (inputMyDataGridView.Rows[i].Cells["NameObjectIn"].Value.ToString() == getCulture.getMessage(17) &&
                                inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Value.ToString() != "")
                            {
                                weightBironIn = Convert.ToDouble(inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Value); // значение массы тары биркового веса
                                break;
                            }
                        }
                                                
                        // получим номер и имя
                        int tempNumberObjectIn = Convert.ToInt32(inputMyDataGridView.CurrentRow.Cells["NumberObjectIn"].Value);
                        string tempNameObjectIn = inputMyDataGridView.CurrentRow.Cells["NameObjectIn"].Value.ToString();

                        // Every lookup below uses the current row's NumberObjectIn, so all rows
                        // are read from the same numbered record in tempInObject. quoteText keeps
                        // a quote in the name from ending the literal.
                        string fromTable = " WHERE NumberObjectIn = " + tempNumberObjectIn + " AND NameObjectIn = '" + quoteText(tempNameObjectIn) + "'";

                        penaltyWeight = getFromBase.getDouble(_connection, "tempInObject", fromTable, "ValueObjectIn");

                        // A stored weight of 0 would make the ratio divide by zero, so nothing is
                        // rescaled.
                        if (penaltyWeight == 0)
                        {
                            return;
                        }

                        // Example: a stored weight of 20 edited to 15 gives 0.75.
                        double kStakStr = weightBironIn / penaltyWeight; // коэффициент отношения двух массы в БВ

                        // если масса тары в операции совпадает с биркомувом то необходимо сделать пропорциональное изменение

                        for (int i = 0; i < inputMyDataGridView.Rows.Count; i++) // перебор по объектам
                        {
                            double valueM_In = 0; // объем по форме 
                            double organZnach = 0; // масса индивидуального веса
                            
                            if (inputMyDataGridView.Rows[i].Cells["Format"].Value.ToString() == "Число" && 
                                inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Value.ToString() != "" && 
                                Convert.ToDouble(inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Value.ToString()) != 0)
                            {
                                string nameValue = inputMyDataGridView.Rows[i].Cells["NameObjectIn"].Value.ToString();
                                string fromTable2 = " WHERE NumberObjectIn = " + tempNumberObjectIn + " AND NameObjectIn = '" + quoteText(nameValue) + "'";
                                valueM_In = getFromBase.getDouble(_connection, "tempInObject", fromTable2, "ValueObjectIn");
                                organZnach = Convert.ToDouble(inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Value.ToString());

                                // если все три совпало, то можно произвести вычисление
                                double kStr2 = valueM_In * kStakStr / organZnach; // коэффициент
                                // organZnach cancels, so the result is the stored value times the
                                // factor. A stored 8 becomes 6 in the example, and the weight row
                                // itself becomes its edited value.
                                double newValueOut = Convert.ToDouble(inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Value.ToString()) * kStr2;

                                // Decimals come from roundingTwoNumber: the stored weight's
                                // decimal count or 1 (from the 2), whichever is larger.
                                newValueOut = Math.Round(newValueOut, roundingTwoNumber(penaltyWeight, 2));

                                // смена значения ячейки
                                inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Value = newValueOut.ToString();

                                string tempNameObjectOut2 = inputMyDataGridView.Rows[i].Cells["NameObjectIn"].Value.ToString();
                                int tempNumberObjectOut2 = Convert.ToInt32(inputMyDataGridView.Rows[i].Cells["NumberObjectIn"].Value);

                                // Only tempInObject2 is written, so tempInObject keeps the values
                                // the factor is taken from.
                                string commandString1 = "UPDATE tempInObject2 SET ValueObjectIn = '" + newValueOut.ToString() + "' WHERE NumberObjectIn = " + tempNumberObjectOut2 + " AND NameObjectIn = ?";
                                OleDbCommand command1 = new OleDbCommand(commandString1, _connection);
                                command1.Parameters.AddWithValue("@NameObjectIn", tempNameObjectOut2);
                                command1.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // редактировать массу во входных объектах

        private void inputMyPlusToolStripButton_Click(object sender, EventArgs e)
        {
        }

        // изменить значение
        private void outputMyDataGridView_DoubleClick(object sender, EventArgs e)
        {
            // Editable text-format cells are filled through startDictionary rather than typed;
            // EndEdit first commits any edit in progress.
            if (outputMyDataGridView.CurrentRow.Cells["Format"].Value.ToString() == "Текст" 
                && outputMyDataGridView.CurrentCell.ReadOnly == false) // если формат текстовый
            {
                outputMyDataGridView.EndEdit();
                startDictionary();
            }
        }

        // изменить значение
        private void operationMyDataGridView_DoubleClick(object sender, EventArgs e)
        {
            // Same rule as the output grid: editable text cells go through startDictionary after
            // the current edit is ended.
            if (operationMyDataGridView.CurrentRow.Cells["Format"].Value.ToString() == "Текст" 
                && operationMyDataGridView.CurrentCell.ReadOnly == false) // если формат текстовый
            {
                operationMyDataGridView.EndEdit();
                startDictionary();
            }
        }

        private void operationMyDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                Ok.Enabled = true;
                // ValueOperation is read from the current row whichever column is being edited.
                startEditCell2 = operationMyDataGridView.CurrentRow.Cells["ValueOperation"].Value.ToString(); // сохранение в начале редактирования объема
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // возможность сохранения
        private void numericOperation_Click(object sender, EventArgs e)
        {
            Ok.Enabled = true;
        }

        // возможность сохранения
        private void numericOperation_ValueChanged(object sender, EventArgs e)
        {
            Ok.Enabled = true;
        }

        private void inputMyDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // startEditCellIn is what inputMyDataGridView_CellEndEdit restores when it rejects
                // a value, and it is also the upper limit for the new value. editObjectIn marks an
                // input edit in progress and is cleared again on rejection.
                startEditCellIn = inputMyDataGridView.CurrentCell.Value.ToString();
                editObjectIn = true;
                Ok.Enabled = true;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void inputMyDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                double outVal = 0.0;
                string number = inputMyDataGridView.CurrentRow.Cells["ValueObjectIn"].Value.ToString().Trim();
                bool result = Double.TryParse(number, out outVal);
                double num1 = 0;


                if (!result)
                {
                    num1 = 0;
                }
                else
                {
                    num1 = Convert.ToDouble(number);
                }

                // Checks run in this order: non-numeric text, then a negative number, then a value
                // above the starting value. Each failure shows a localized message, restores
                // startEditCellIn and clears editObjectIn. Example: with a starting value of 12,
                // entering 15 is rejected and entering 9 passes.
                if (!result && number != "")
                {
                    MessageBox.Show(getCulture.getMessage(166), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    inputMyDataGridView.CurrentRow.Cells["ValueObjectIn"].Value = startEditCellIn;
                    editObjectIn = false;
                }
                else if (num1 < 0)
                {
                    MessageBox.Show(getCulture.getMessage(167), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    inputMyDataGridView.CurrentRow.Cells["ValueObjectIn"].Value = startEditCellIn;
                    editObjectIn = false;
                }
                else if (num1 > Convert.ToDouble(startEditCellIn))
                {
                    MessageBox.Show(getCulture.getMessage(272), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    inputMyDataGridView.CurrentRow.Cells["ValueObjectIn"].Value = startEditCellIn;
                    editObjectIn = false;
                }
                else
                {
                    // Called before the writes below so that, when the weight row is edited, the
                    // rescaled grid values are the ones saved.
                    editProporsionalWeightIn();

                    string commandString, commandString2;
                    OleDbCommand command, command2;

                    // A row whose TrueName is not "Weight" saves only itself. The SQL literal
                    // needs a dot as decimal separator, hence the comma replacement.
                    if (inputMyDataGridView.CurrentRow.Cells["TrueName"].Value.ToString() != "Weight") // если не масса тары
                    {
                        commandString = "UPDATE TempInObject2 SET ValueObjectIn = " + num1.ToString().Replace(',', '.')
                            + " WHERE IDBase = " + inputMyDataGridView.CurrentRow.Cells["IDBase"].Value.ToString()
                            + " AND NameObjectIn = ?";

                        command = new OleDbCommand(commandString, _connection);
                        command.Parameters.AddWithValue("@NameObjectIn", inputMyDataGridView.CurrentRow.Cells["NameObjectIn"].Value.ToString());
                        command.ExecuteNonQuery();
                    }
                    else // если это масса тары, то пересохраняются все числовые значения
                    {
                        // For the weight row, every numeric row is rewritten because
                        // editProporsionalWeightIn may have changed all of them; a blank grid
                        // value is stored as 0.
                        for (int i = 0; i < inputMyDataGridView.Rows.Count; i++) 
                        {
                            // можно перевастраивать только числовые значения
                            if (inputMyDataGridView.Rows[i].Cells["Format"].Value.ToString() == "Число") // если число
                            {
                                commandString2 = "UPDATE TempInObject2 SET ValueObjectIn = " + (inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Value.ToString().Trim() == "" ? "0" : inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Value.ToString().Trim().Replace(',', '.'))
                                    + " WHERE IDBase = " + inputMyDataGridView.Rows[i].Cells["IDBase"].Value.ToString()
                                    + " AND NameObjectIn = ?";
                                command2 = new OleDbCommand(commandString2, _connection);
                                command2.Parameters.AddWithValue("@NameObjectIn", inputMyDataGridView.Rows[i].Cells["NameObjectIn"].Value.ToString());
                                command2.ExecuteNonQuery();
                            }                                                        
                        }
                    }

                    // oldObjects gets each IDBase once; editing the same row again adds nothing.
                    if (!oldObjects.Contains(Convert.ToInt32(inputMyDataGridView.CurrentRow.Cells["IDBase"].Value)))
                    {
                        oldObjects.Add(Convert.ToInt32(inputMyDataGridView.CurrentRow.Cells["IDBase"].Value)); // колекция старых объектов
                    }

                    // By default the output gets the entered value, with a blank counted as 0.
                    string valuePointTwo = num1.ToString();

                    // выходные объекты проверить на биркоый вес
                    for (int i = 0; i < outputMyDataGridView.Rows.Count; i++) // перебор по выходным объектам
                    {
                        // обновить данные в таблице выходных объектов 
                        if (inputMyDataGridView.CurrentRow.Cells["TrueName"].Value.ToString() != "Weight") // если входной объект не масса тары
                        {
                            // For _typeCall 1 the output value is the sum of every tempInObject2
                            // row with this name, not just the entered value. Example: rows
                            // holding 4 and 6 give 10.
                            if (_typeCall == 1)
                            {
                                List<double> tempList1 = new List<double>();

                                string fromTable3 = " WHERE NameObjectIn = '" 
                                    + quoteText(inputMyDataGridView.CurrentRow.Cells["NameObjectIn"].Value.ToString()) + "'";
                                tempList1 = getFromBase.getListDouble(_connection, "tempInObject2", fromTable3, "ValueObjectIn");
                                double sumV = tempList1.Sum();

                                valuePointTwo = sumV.ToString().Trim();
                            }

                            // The output row is matched by the input row's NumberObjectIn and
                            // name, and buildOutObject is called after the write.
                            commandString = "UPDATE TempOutObject SET ValueObjectOut = " + valuePointTwo.Replace(',', '.')
                                + " WHERE NumberObjectOut = " + inputMyDataGridView.CurrentRow.Cells["NumberObjectIn"].Value.ToString()
                                + " AND NameObjectOut = ?";
                            command = new OleDbCommand(commandString, _connection);
                            command.Parameters.AddWithValue("@NameObjectOut", inputMyDataGridView.CurrentRow.Cells["NameObjectIn"].Value.ToString());
                            command.ExecuteNonQuery();

                            buildOutObject();
                        }
                        else // если масса тары
                        {
                            // For the weight row, every numeric input row is copied to
                            // tempOutObject, since any of them may have been rescaled.
                            for (int j = 0; j < inputMyDataGridView.Rows.Count; j++)
                            {
                                if (inputMyDataGridView.Rows[j].Cells["Format"].Value.ToString() == "Число")
                                {
                                    string nameValue2 = inputMyDataGridView.Rows[j].Cells["NameObjectIn"].Value.ToString();

                                    if (_typeCall == 1)
                                    {
                                        List<double> tempList1 = new List<double>();
                                        string fromTable3 = " WHERE NameObjectIn = '"
                                        + quoteText(inputMyDataGridView.Rows[j].Cells["NameObjectIn"].Value.ToString()) + "'";
                                        tempList1 = getFromBase.getListDouble(_connection, "tempInObject2",
                                            fromTable3, "ValueObjectIn");
                                        double sumV = tempList1.Sum();
                                        valuePointTwo = sumV.ToString().Trim();

                                        // With _typeCall 1 the output grid cell of the matching
                                        // name is set here directly, and buildOutObject is not
                                        // called afterwards.
                                        if (inputMyDataGridView.Rows[j].Cells["NameObjectIn"].Value.ToString()
                                            == outputMyDataGridView.Rows[i].Cells["NameObjectOut"].Value.ToString())
                                        {
                                            outputMyDataGridView.Rows[i].Cells["ValueObjectOut"].Value = valuePointTwo;
                                        }
                                    }
                                    else if(_typeCall != 1)
                                    {
                                        // Other call types copy the grid value, with blank stored
                                        // as 0.
                                        valuePointTwo = inputMyDataGridView.Rows[j].Cells["ValueObjectIn"].Value.ToString().Trim() == "" ? "0" : inputMyDataGridView.Rows[j].Cells["ValueObjectIn"].Value.ToString().Trim();
                                    }

                                    commandString = "UPDATE TempOutObject SET ValueObjectOut = "
                                    + valuePointTwo.Replace(',', '.')
                                    + " WHERE NumberObjectOut = " + inputMyDataGridView.Rows[j].Cells["NumberObjectIn"].Value.ToString()
                                    + " AND NameObjectOut = ?";
                                    command = new OleDbCommand(commandString, _connection);
                                    command.Parameters.AddWithValue("@NameObjectOut", nameValue2);
                                    command.ExecuteNonQuery();
                                }
                            }

                            if (_typeCall != 1)
                            {
                                buildOutObject();
                            }
                        }
                    }
                } 
                                
                // The wait cursor is reset on both the normal path and the exception path.
                Cursor = Cursors.Default;
            }
            catch (Exception exp)
            {
                // обработка исключения
                Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // сохранить ширину и высоту окна при операции
        private void OperationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Width and Height are saved as text in the Parameter rows operationWidth and
                // operationHeight. A failure only shows a message; closing still goes ahead
                // because e.Cancel is not set.
                string commandString2 = "UPDATE Parameter SET ValueParameter = '"
                                    + Width
                                    + "' WHERE NameParameter = 'operationWidth'";

                OleDbCommand cmd2 = new OleDbCommand(commandString2, _connection);
                cmd2.ExecuteNonQuery();

                string commandString3 = "UPDATE Parameter SET ValueParameter = '"
                                        + Height
                                        + "' WHERE NameParameter = 'operationHeight'";

                OleDbCommand cmd3 = new OleDbCommand(commandString3, _connection);
                cmd3.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //возможность сохранения при редактировании
        private void dateTimePickerRegistration_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse or key use of the date pickers enables Ok, even if the date stays the
            // same.
            Ok.Enabled = true;
        }

        //возможность сохранения при редактировании
        private void dateTimePickerRegistration_KeyDown(object sender, KeyEventArgs e)
        {
            Ok.Enabled = true;
        }

        //возможность сохранения при редактировании
        private void dateTimePickerExecution_KeyDown(object sender, KeyEventArgs e)
        {
            Ok.Enabled = true;
        }

        //возможность сохранения при редактировании
        private void dateTimePickerExecution_MouseDown(object sender, MouseEventArgs e)
        {
            Ok.Enabled = true;
        }

        private void inputMyToolStripTextBox_Leave(object sender, EventArgs e)
        {
            incorrectNumberNumerationIn();
        }

        private void outputMyToolStripTextBox_Leave(object sender, EventArgs e)
        {
            incorrectNumberNumerationOut();
        }       

        private void comboBoxContragent_TextChanged(object sender, EventArgs e)
        {
            try
            {                
                // Any text change enables saving and resets panel1's background to transparent.
                Ok.Enabled = true;
                if(comboBoxContragent.Text != null)
                {
                    panel1.BackColor = Color.Transparent;
                }
            }
            catch(Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // заполнение по контрагенту
        // WWW.Company
        private void addComboWWW(string curBase, string curLogin, string curSubLogin)
        {
            try
            {
                // Reads through its own connection to the Delivery database in the data directory
                // instead of _connection, and closes it after reading.
                OleDbConnection cnInputConnection = new OleDbConnection();
                cnInputConnection.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER");
                cnInputConnection.Open();

                string tempWWW = "";
                string tempCompany = "";

                // Both values come from the curBase record matching the current operation and user
                // name. curLogin and curSubLogin are the column names read, and the two values are
                // joined with a dot.
                string fromTable = " WHERE ID_Operation = " 
                    + _idOper + " AND mySubLogin = '" + quoteText(_mainForm.userName) + "'";
                tempWWW = getFromBase.getString(cnInputConnection, curBase, fromTable, curLogin);
                tempCompany = getFromBase.getString(cnInputConnection, curBase, fromTable, curSubLogin);

                comboBoxContragent.Items.Add(tempWWW + "." + tempCompany);

                // Selects the first item and locks the box so the value cannot be changed. The
                // first item is the one just added only when the list was empty.
                comboBoxContragent.SelectedIndex = 0;
                comboBoxContragent.Enabled = false;
                cnInputConnection.Close();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }        
        
        private void editTabControl_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        // текстовый литерал для условия WHERE (кавычки удваиваются)
        private static string quoteText(string value)
        {
            // Null becomes an empty string. Each single quote is doubled, so a'b becomes a''b
            // inside a '...' literal.
            return value == null ? "" : value.Replace("'", "''");
        }

        // перевставить
        private void comboBoxContragent_Leave(object sender, EventArgs e)
        {
            changeComboBoxContragent();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only when disposing is true, that
            // is, on a call from Dispose rather than from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }    
}
