/*
 * Edits a numbered list of auto operations through staging tables. On opening, the form empties
 * AutoOperationTempIn, AutoOperationTempOut and AutoOperationTempOper and copies the saved
 * AutoOperationIn/Out/Oper rows into them. Each later edit is written at once to the staging rows
 * whose NumberField equals currentNumber, the operation selected in dataGridViewNumber. Selecting
 * an operation runs setAllTable, which rebuilds the In, Out and operation grids from the Columns
 * table and fills them from staging. Ok checks the staging data with testingData and then replaces
 * the saved tables with it; Cancel only empties staging. Many control events also fire when code
 * sets a value, so call order matters throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace PrivoRio
{
    /// <summary>
    /// Class - форма авто операций
    /// </summary>

    public partial class AutoOperationForm : Form
    {
        /// <summary>
        /// Project helper whose makeDictionary builds the value list that startDictionary hands to
        /// FormDictionary; it is passed "Objects" for the In and Out tabs and "Operations" for the
        /// operation tab.
        /// </summary>
        Dictionary getDictionary = new Dictionary();
        /// <summary>
        /// Used only by setLableHelp, whose readMoment result is appended to labelHelp.
        /// </summary>
        AutoAction makeAuto = new AutoAction();
        /// <summary>
        /// getMessage(n) supplies the form's texts; message 1 is the caption of every error box
        /// shown by the catch blocks below.
        /// </summary>
        Culture getCulture = new Culture();
        /// <summary>
        /// Database reader used for the saved window size in the constructor and for the
        /// NumberField list of AutoOperationOper in setValueColumns.
        /// </summary>
        SelectFromBase getFromBase = new SelectFromBase();
        /// <summary>
        /// Number of the operation shown in the grids, equal to the Number cell of
        /// dataGridViewNumber's current row; getCurrentMainTable refreshes it. Every UPDATE and
        /// DELETE that edits one operation filters on it, so it must be refreshed before such
        /// writes.
        /// </summary>
        int currentNumber = 1;
        /// <summary>
        /// Set by dataGridViewNumber_CellLeave from the number grid's current row when a cell of
        /// that grid is left.
        /// </summary>
        int currentNumberPre = 1; 
        /// <summary>
        /// Used as the NumberField for new staging rows. setValueColumns sets it to the highest
        /// NumberField saved in AutoOperationOper, getPlus sets it to the row count plus one, and
        /// getMinus sets it to the row count before the shift.
        /// </summary>
        int countAuto = 1;// Всего авто операций
        /// <summary>
        /// These three lists are index-aligned, so entry i of each describes the same field. Both
        /// the In and Out grids share them, and every setNameColumns call for either table clears
        /// and reloads them from Columns rows with ObjectOrOperation = 0. setEmptyValue reads them,
        /// so it depends on one of those loads having run first.
        /// </summary>
        List<string> nameFieldUser = new List<string>(); // Для таблицы автооперации In и Out
        List<string> nameFieldTrue = new List<string>(); // Для таблицы автооперации In и Out
        List<string> formatField = new List<string>(); // Для таблицы автооперации In и Out
        /// <summary>
        /// Index-aligned like the object lists, but loaded from Columns rows with ObjectOrOperation
        /// = 1 and used only for the operation grid and setEmptyValueOper.
        /// </summary>
        List<string> nameFieldUserOp = new List<string>(); 
        List<string> nameFieldTrueOp = new List<string>();
        List<string> formatFieldOp = new List<string>();
        /// <summary>
        /// Object names captured by setnameObject: nameObject comes from the In grid's NameObject
        /// row and nameObject2 from the Out grid's. Each keeps its last non-empty value until
        /// another non-empty one is read, and fillComment builds the comment text from them.
        /// </summary>
        string nameObject = "";
        string nameObject2 = "";
        /// <summary>
        /// Written by the In and Out CellBeginEdit handlers; testingNumber puts this value back
        /// into the cell when it rejects an edit.
        /// </summary>
        string startEditCell = ""; // до редактирования значение ячейки
        /// <summary>
        /// Every command of the form runs on this connection. The form's own code never opens or
        /// closes it.
        /// </summary>
        private OleDbConnection _connection;
        private MainForm _mainForm;
        /// <summary>
        /// Value list passed to FormDictionary; startDictionary refills it before each dialog and
        /// clears it afterwards.
        /// </summary>
        List<string> listTotal = new List<string>();
        /// <summary>
        /// Set by switchButtonDictionary in step with buttonDictionary.Enabled. startDictionary
        /// does nothing while it is false, so a double click on a row that doesn't qualify has no
        /// effect.
        /// </summary>
        bool yesDic;
        /// <summary>
        /// Raised by getPlus. The next setValueColumns pass in Change mode (action index 1) that
        /// finds staging rows resets the comment to the empty-name text and then lowers the flag
        /// again.
        /// </summary>
        bool clearNameObject;
        public AutoOperationForm(OleDbConnection connection, MainForm mainForm)
        {
            try
            {
                // Must come first, since every later step reads or sets the designer's controls.
                InitializeComponent();

                _connection = connection;
                _mainForm = mainForm;
                // Fills comboBoxStatus with the two status items and selects index 0; that
                // selection raises SelectedIndexChanged, which turns Ok on until the last line of
                // the constructor turns it off.
                fillPlanFact(); // Факт или план
                // The stored width and height come from the Parameter table, where
                // AutoOperationForm_FormClosing writes them on every close. A value that isn't an
                // integer throws here, and the catch shows the message and skips the rest of the
                // setup.
                int widthAuto = Convert.ToInt32(getFromBase.getString(connection, "Parameter", " WHERE NameParameter = 'autoOperationWidth'", "ValueParameter"));
                int heightAuto = Convert.ToInt32(getFromBase.getString(connection, "Parameter", " WHERE NameParameter = 'autoOperationHeight'", "ValueParameter"));
                this.Width = widthAuto;
                this.Height = heightAuto;
                // Must run before any Combo1 or Combo2 staging value is loaded into the combos.
                // setValueColumns selects items by matching their text, so the English items have
                // to be in place first when the UI culture is en-US.
                localisation(); // Локализация
                // A null filter adds nothing to the DELETE text, so each call empties the whole
                // staging table before mainToTemp copies the saved rows in.
                deleteTemp("AutoOperationTempIn", null); deleteTemp("AutoOperationTempOut", null); deleteTemp("AutoOperationTempOper", null);// Очистка временных таблиц
                mainToTemp(); 
                // The pickers bound each other so that the first date can't be after the second.
                // The bounds are fixed at the values of this moment: the ValueChanged handlers
                // don't move them, and they are reset only here and in setValueColumns.
                dateTimePicker1.MaxDate = dateTimePicker2.Value;
                dateTimePicker2.MinDate = dateTimePicker1.Value;
                // Each call rebuilds one grid from the Columns table and then fills it with
                // setValueColumns. The first call also sets countAuto from the saved operation
                // rows, and the operation grid's load pushes the Combo1 to Combo5 values of
                // operation 1 into the combos, pickers and check box.
                setNameColumns("AutoOperationTempIn", dataGridViewIn);
                setNameColumns("AutoOperationTempOut", dataGridViewOut);
                setNameColumns("AutoOperationTempOper", dataGridViewOperation);
                // Fields whose format is "Число" are the ones testingNumber checks, and their
                // names are shown in italics. In Add mode the In grid was already cleared by
                // setValueColumns, so this loop finds no rows.
                for (int i = 0; i < dataGridViewIn.Rows.Count; i++)
                {
                    if (dataGridViewIn.Rows[i].Cells["Format1"].Value.ToString() == "Число")
                    {
                        dataGridViewIn.Rows[i].Cells["NameColumn1"].Style.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Italic);// Italic
                    }
                }
                for (int i = 0; i < dataGridViewOut.Rows.Count; i++)
                {
                    if (dataGridViewOut.Rows[i].Cells["Format"].Value.ToString() == "Число")
                    {
                        dataGridViewOut.Rows[i].Cells["NameColumn"].Style.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Italic);// Italic
                    }
                }
                // countAuto is now the highest NumberField saved in AutoOperationOper, or still 1
                // when none is saved. With operations 1, 2 and 3 saved, rows labelled "1", "2" and
                // "3" are added.
                for (int i = 0; i < countAuto; i++)
                {
                    int j = i + 1;
                    dataGridViewNumber.Rows.Add(j.ToString());
                }
                // Runs again here because the operation grid's load may have changed
                // comboBoxAction through its Combo2 value.
                setParametresOperation();
                setLableHelp();
                // The custom format shows seconds as well, and the stored Combo3 and Combo4
                // strings carry the full time as written by DateTime.ToString().
                dateTimePicker1.Format = DateTimePickerFormat.Custom;
                dateTimePicker1.CustomFormat = "dd-MM-yyyy HH':'mm':'ss";
                dateTimePicker2.Format = DateTimePickerFormat.Custom;
                dateTimePicker2.CustomFormat = "dd-MM-yyyy HH':'mm':'ss";
                // Sets the dictionary button for the row and tab current after loading.
                switchButtonDictionary();
                // Setting the combos, pickers and check box during loading raises handlers that
                // turn Ok on. Turning it off last means the form opens with Ok disabled until the
                // user changes something.
                Ok.Enabled = false;
            }
            catch (Exception MyE)
            {
                // Any failure during setup only shows its message; the form stays open in whatever
                // state it had reached.
                MessageBox.Show(MyE.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Собираем структуру временных таблиц автооперации
        private void setEmptyValue(string tableTemp, int currentNumber)
        {
            try
            {
                // Adds one empty row per object field to the given staging table under the given
                // number. ValueField is left out of the INSERT, so the user fills it later through
                // writeParametersIn or writeParametersOut. With three fields and number 4, three
                // rows numbered 4 are inserted.
                for (int i = 0; i < nameFieldUser.Count; i++)
                {
                    string stringSQL = "";
                    // OleDb binds "?" placeholders by position, not by name, so the AddWithValue
                    // calls must stay in the same order as the placeholders: NameField,
                    // NameFieldTrue, Format.
                    stringSQL = "INSERT INTO " + tableTemp + " (NameField, NumberField, NameFieldTrue, Format)" + 
                        " VALUES (?, '" + currentNumber + "', ?, ?)";
                    OleDbCommand cmd = new OleDbCommand(stringSQL, _connection);
                    cmd.Parameters.AddWithValue("@NameField", nameFieldUser[i]);
                    cmd.Parameters.AddWithValue("@NameFieldTrue", nameFieldTrue[i]);
                    cmd.Parameters.AddWithValue("@Format", formatField[i]);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Собираем структуру временной таблицы автооперации
        private void setEmptyValueOper()
        {
            try
            {
                // Adds one row per operation field under countAuto rather than a parameter, so
                // callers must set countAuto before calling. Status starts at "0", the index of
                // the first comboBoxStatus item.
                for (int i = 0; i < nameFieldUserOp.Count; i++)
                {
                    string stringSQL = "INSERT INTO AutoOperationTempOper (NameField, NumberField, NameFieldTrue, Status)" +
                        " VALUES (?, '" + countAuto + "', ?, '0')";
                    OleDbCommand cmd = new OleDbCommand(stringSQL, _connection);
                    cmd.Parameters.AddWithValue("@NameField", nameFieldUserOp[i]);
                    cmd.Parameters.AddWithValue("@NameFieldTrue", nameFieldTrueOp[i]);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Заполняем таблицу автооперации
        private void setValueColumns(string tableTemp, DataGridView myDataGridView)
        {
            try
            {
                // The whole staging table is read, and the loop below picks out the rows of
                // currentNumber.
                string sqlFormat = "SELECT * FROM " + tableTemp;
                OleDbCommand myCommand = new OleDbCommand(sqlFormat, _connection);
                DataTable dt = new DataTable(tableTemp);
                OleDbDataAdapter adapterStyleValue = new OleDbDataAdapter(myCommand);
                adapterStyleValue.Fill(dt);
                List<int> listNumberAuto = new List<int>();
                // Читаем из AutoOperation
                listNumberAuto = getFromBase.getListInt(_connection, "AutoOperationOper", null, "NumberField");
                if (listNumberAuto.Count != 0)
                {
                    countAuto = listNumberAuto.Max();
                }
                // An empty staging table means nothing is saved for this part yet. Default control
                // values are set, then the empty structure for the current number is inserted so
                // later UPDATEs have rows to hit.
                if (dt.Rows.Count == 0)// // Собираем структуру временных таблиц автооперации
                {
                    // These defaults are set from code, which raises SelectedIndexChanged but not
                    // SelectionChangeCommitted, so setChangeCombo1 and setChangeCombo2 do not run.
                    // Setting checkBoxActive and the pickers does raise the handlers that write
                    // Combo5, Combo3 and Combo4 for currentNumber.
                    comboBoxPeriod.SelectedIndex = 1;
                    comboBoxAction.SelectedIndex = 1;
                    checkBoxActive.Checked = true;
                    // Before a picker's Value is set, its bounds are widened, because a Value
                    // outside MinDate to MaxDate throws. Both are then set to now and the bounds
                    // are tied together again.
                    dateTimePicker1.MaxDate = new DateTime(9998, 1, 1, 23, 59, 59);
                    dateTimePicker2.MinDate = new DateTime(1753, 1, 1, 0, 0, 0);
                    dateTimePicker1.Value = DateTime.Now;
                    dateTimePicker2.Value = DateTime.Now;
                    dateTimePicker1.MaxDate = dateTimePicker2.Value;
                    dateTimePicker2.MinDate = dateTimePicker1.Value;
                    setParametresOperation();
                    // Grids other than the operation grid only need their empty field rows. The
                    // operation table also needs its Combo rows, a comment and the status, which
                    // the else branch adds.
                    if (tableTemp != "AutoOperationTempOper")
                    {
                        setEmptyValue(tableTemp, countAuto);
                    }
                    else
                    {
                        setEmptyValueOper();
                       // Writes the default comment into the Comment row and makes it current, so
                       // the writeParametersOper call that follows stores it. insertComboValue(1)
                       // then takes the status from the operation grid's first row.
                       fillComment(nameObject, nameObject2);
                       writeParametersOper(currentNumber);
                       insertComboValue(1);
                    }
                }
                else // Вытаскиваем значения выбранной строки таблицы
                {
                    // In Add mode the In grid holds no data and in Remove mode the Out grid holds
                    // none, so the unused grid is cleared. This happens on every call, whichever
                    // table is being loaded.
                    if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex == 0)
                    {
                        dataGridViewIn.Rows.Clear();// очищается таблица In
                    }
                    else if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex == 1)
                    {
                        // Only a pass right after getPlus, in Change mode, resets the comment:
                        // empty names give the message-157 text, which is then stored for
                        // currentNumber.
                        if (clearNameObject)// очищаем наименование
                        {
                            fillComment("", "");
                            writeParametersOper(currentNumber);
                            clearNameObject = false;
                        }
                    }
                    else if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex == 2)
                    {
                        dataGridViewOut.Rows.Clear();// очищается таблица Out
                    }
                    // Moves the focus back to the number grid after the grids have been rebuilt.
                    dataGridViewNumber.Select();
                    string index = "";
                    // Suffix that picks the column names of each grid: "" for the Out grid
                    // (NameColumnTrue, ValueColumn), "1" for the In grid and "2" for the operation
                    // grid.
                    if (tableTemp == "AutoOperationTempIn")
                    {
                        index = "1";
                    }
                    if (tableTemp == "AutoOperationTempOper")
                    {
                        index = "2";
                        setnameObject();
                    }
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Only rows of the selected operation are used. Each is matched to a grid
                        // row by NameFieldTrue, and its ValueField (and Status for the operation
                        // grid) is copied into that row.
                        if (dt.Rows[i].Field<int>("NumberField") == currentNumber)
                        {
                            for (int j = 0; j < myDataGridView.Rows.Count; j++)
                            {
                                if (myDataGridView.Rows[j].Cells["NameColumnTrue" + index].Value.ToString() == dt.Rows[i].Field<string>("NameFieldTrue"))
                                {
                                    myDataGridView.Rows[j].Cells["ValueColumn" + index].Value = dt.Rows[i].Field<string>("ValueField");
                                    if (tableTemp == "AutoOperationTempOper")
                                    {
                                        myDataGridView.Rows[j].Cells["Status"].Value = dt.Rows[i].Field<int>("Status");
                                    }
                                }
                            }
                            if (tableTemp == "AutoOperationTempOper")
                            {
                                // Combo1 to Combo5 are operation-table rows that drive the
                                // controls above the grids. The combos are selected by item text,
                                // so a stored value only shows if it matches an item of the
                                // current language.
                                if (dt.Rows[i].Field<string>("NameFieldTrue") == "Combo1")
                                {
                                    comboBoxPeriod.SelectedItem = dt.Rows[i].Field<string>("ValueField");
                                }
                                if (dt.Rows[i].Field<string>("NameFieldTrue") == "Combo2")
                                {
                                    comboBoxAction.SelectedItem = dt.Rows[i].Field<string>("ValueField");
                                }
                                // Widened on every matching row, since the Combo3 and Combo4
                                // rows may come in any order. The bounds are tightened once,
                                // after all rows have been read.
                                dateTimePicker1.MaxDate = new DateTime(9998, 1, 1, 23, 59, 59);
                                dateTimePicker2.MinDate = new DateTime(1753, 1, 1, 0, 0, 0);
                                if (dt.Rows[i].Field<string>("NameFieldTrue") == "Combo3")
                                {
                                    // Combo3 and Combo4 were written with DateTime.ToString() and
                                    // are read back with DateTime.Parse, both under the current
                                    // culture.
                                    dateTimePicker1.Value = DateTime.Parse(dt.Rows[i].Field<string>("ValueField"));
                                }
                                if (dt.Rows[i].Field<string>("NameFieldTrue") == "Combo4")
                                {
                                    dateTimePicker2.Value = DateTime.Parse(dt.Rows[i].Field<string>("ValueField"));
                                }
                                // A stored "0" clears the check box and any other value checks it;
                                // setChangeCombo5 writes "0" or "1".
                                if (dt.Rows[i].Field<string>("NameFieldTrue") == "Combo5")
                                {
                                    if (dt.Rows[i].Field<string>("ValueField").ToString() == "0")
                                    {
                                        checkBoxActive.Checked = false;
                                    }
                                    else
                                    {
                                        checkBoxActive.Checked = true;
                                    }
                                }
                            }
                        }
                    }
                    // Ties the bounds back together once both dates from the loop are in place.
                    if (tableTemp == "AutoOperationTempOper")
                    {
                        dateTimePicker1.MaxDate = dateTimePicker2.Value;
                        dateTimePicker2.MinDate = dateTimePicker1.Value;
                    }
                }
            }
            catch (Exception MyF)
            {
                MessageBox.Show(MyF.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Заполняем названия столбцов
        private void setNameColumns(string tableTemp, DataGridView myDataGridView)
        {
            try
            {
                // Column definitions for the operation grid have ObjectOrOperation = 1 and those
                // for the In and Out grids have 0. Only the list set for the requested kind is
                // cleared and refilled.
                string findStyle = "0";
                if (tableTemp == "AutoOperationTempOper")
                {
                    findStyle = "1";
                    formatFieldOp.Clear();
                    nameFieldUserOp.Clear();
                    nameFieldTrueOp.Clear();
                }
                else
                {
                    findStyle = "0";
                    formatField.Clear();
                    nameFieldUser.Clear();
                    nameFieldTrue.Clear();
                }
                // NumberColumnTree orders the fields, and that order becomes both the grid row
                // order and the order of the rows that setEmptyValue inserts.
                OleDbCommand sc = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = " + findStyle + " ORDER BY NumberColumnTree", _connection);
                OleDbDataReader dr = sc.ExecuteReader();
                while (dr.Read())
                {
                    if (tableTemp != "AutoOperationTempOper")
                    {
                        formatField.Add(dr["Format"].ToString());
                        nameFieldUser.Add(dr["NameColumn"].ToString());
                        nameFieldTrue.Add(dr["NameColumnBase"].ToString());
                    }
                    else
                    {
                        formatFieldOp.Add(dr["Format"].ToString());
                        nameFieldUserOp.Add(dr["NameColumn"].ToString());
                        nameFieldTrueOp.Add(dr["NameColumnBase"].ToString());
                    }
                }
                // The reader is closed before the grid is refilled and before setValueColumns
                // issues its own commands on the same connection.
                dr.Close();
                // Grid rows are rebuilt from scratch on each call, so values typed but not yet
                // written to staging are lost here.
                myDataGridView.Rows.Clear();
                if (tableTemp != "AutoOperationTempOper")
                {
                    for (int i = 0; i < nameFieldUser.Count; i++)
                    {
                        // Cells follow the grid's column order: display name, base name, empty
                        // value, NumberColumn "1" and format. The operation grid adds Status "0".
                        // Each row takes its cells before it is added: Mono's Rows.Add(values) makes
                        // the first row current, which switchButtonDictionary reads, before it sets them.
                        DataGridViewRow row = new DataGridViewRow();
                        row.CreateCells(myDataGridView, nameFieldUser[i], nameFieldTrue[i], "", "1", formatField[i]);
                        myDataGridView.Rows.Add(row);
                    }
                }
                else
                {
                    for (int i = 0; i < nameFieldUserOp.Count; i++)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        row.CreateCells(myDataGridView, nameFieldUserOp[i], nameFieldTrueOp[i], "", "1", formatFieldOp[i], "0");
                        myDataGridView.Rows.Add(row);
                    }
                }
                // Fills the new rows from staging for currentNumber. If the staging table is
                // empty, setValueColumns inserts the empty structure instead.
                setValueColumns(tableTemp, myDataGridView);
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Добавление авто операции
        private void plusToolStripButton_Click(object sender, EventArgs e)
        {
            getPlus();
        }
        private void getPlus()
        {
            try
            {
                // Makes the next Change-mode load of an existing operation reset the comment; see
                // setValueColumns.
                clearNameObject = true;
                // Заавершение редактирования обеих таблиц
                dataGridViewIn.EndEdit();
                // Finishing edits first lets pending cell values reach staging through the
                // CellEndEdit handlers before the new rows are added.
                dataGridViewOut.EndEdit();
                dataGridViewOperation.EndEdit();
                Ok.Enabled = true;
                // New operations always get the next number after the last row. With 3 rows,
                // countAuto becomes 4, and every staging row created below carries NumberField 4.
                countAuto = dataGridViewNumber.Rows.Count + 1;
                // The new operation's Combo rows copy the period, action, dates and active flag
                // currently shown. When a period is selected, the setChangeCombo2 call inside also
                // updates Combo2 of currentNumber, the operation still selected.
                insertComboValue(0); // вставляем значения комбосов и датил при создании
                // Both object tables get empty rows whatever the action is. setEmptyValue reads
                // the object field lists left by the last setNameColumns call for In or Out.
                setEmptyValue("AutoOperationTempIn", countAuto);
                setEmptyValue("AutoOperationTempOut", countAuto);
                setEmptyValueOper();
                dataGridViewNumber.Rows.Add(countAuto.ToString());
                dataGridViewNumber.Select();
                // Ctrl+End moves the number grid to its last row, the new operation. The selection
                // change runs setAllTable, which loads it.
                SendKeys.Send("^{END}"); // Автоматический спуск в конец
            }
            catch (Exception MyE)
            {
                MessageBox.Show(MyE.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Удаление авто операции
        private void minusToolStripButton_Click(object sender, EventArgs e)
        {
            getMinus();
        }
        private void getMinus()
        {
            try
            {
                // Only the Out grid's pending edit is committed here, before the rows are deleted.
                dataGridViewOut.EndEdit(); //Завершение редактирования грида Out
                Ok.Enabled = true;
                // The number removed is the one selected, and countAuto is taken as the row count
                // before removal so that the shift loops reach the last number.
                int curNumber = currentNumber;
                countAuto = dataGridViewNumber.Rows.Count;
                // Удаляем записи в In с текущим номер
                string sqlExpression = "Delete * FROM AutoOperationTempIn WHERE NumberField = " + currentNumber;
                OleDbCommand command = new OleDbCommand(sqlExpression, _connection);
                command.ExecuteNonQuery();
                // Сдвигаем числа в In
                for (int i = curNumber; i <= countAuto; i++)
                {
                    int j = i - 1;
                    string sqlExpression1 = "UPDATE AutoOperationTempIn SET NumberField = " + j + " WHERE NumberField = " + i;
                    OleDbCommand command1 = new OleDbCommand(sqlExpression1, _connection);
                    command1.ExecuteNonQuery();
                }
                // Удаляем записи в Out с текущим номер
                string sqlExpression2 = "Delete * FROM AutoOperationTempOut WHERE NumberField = " + currentNumber;
                OleDbCommand command2 = new OleDbCommand(sqlExpression2, _connection);
                command2.ExecuteNonQuery();
                // Сдвигаем числа в Out
                for (int i = curNumber; i <= countAuto; i++)
                {
                    int j = i - 1;
                    string sqlExpression1 = "UPDATE AutoOperationTempOut SET NumberField = " + j + " WHERE NumberField = " + i;
                    OleDbCommand command1 = new OleDbCommand(sqlExpression1, _connection);
                    command1.ExecuteNonQuery();
                }
                // Удаляем записи в Oper с текущим номер
                string sqlExpression3 = "Delete * FROM AutoOperationTempOper WHERE NumberField = " + currentNumber;
                OleDbCommand command3 = new OleDbCommand(sqlExpression3, _connection);
                command3.ExecuteNonQuery();
                // Сдвигаем числа в Oper
                for (int i = curNumber; i <= countAuto; i++)
                {
                    int j = i - 1;
                    string sqlExpression1 = "UPDATE AutoOperationTempOper SET NumberField = " + j + " WHERE NumberField = " + i;
                    OleDbCommand command1 = new OleDbCommand(sqlExpression1, _connection);
                    command1.ExecuteNonQuery();
                }
                // Removes the grid row of the deleted operation. A null CurrentRow throws here and
                // ends in the error message.
                dataGridViewNumber.Rows.RemoveAt(dataGridViewNumber.CurrentRow.Index);
                if (dataGridViewNumber.Rows.Count > 0)
                {
                    // Relabels the remaining rows 1..n so the labels match the shifted NumberField
                    // values; rows "1","3","4","5" become "1","2","3","4".
                    for (int i = 0; i < dataGridViewNumber.Rows.Count; i++)
                    {
                        dataGridViewNumber.Rows[i].Cells["Number"].Value = i + 1;
                    }
                    setAllTable();
                }
                else if (dataGridViewNumber.Rows.Count == 0)
                {
                    // When the last operation is removed, getPlus creates a fresh operation 1, so
                    // the list never stays empty.
                    countAuto = 0;
                    getPlus();
                }
            }
            catch (Exception MyE)
            {
                MessageBox.Show(MyE.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Заполнение таблиц
        private void setAllTable()
        {
            try
            {
                // Each call first sets currentNumber from the number grid's current row and then
                // loads that operation's rows. The operation grid goes last; its Combo2 value sets
                // the action that the next steps read.
                getCurrentMainTable("AutoOperationTempIn", dataGridViewIn);
                getCurrentMainTable("AutoOperationTempOut", dataGridViewOut);
                getCurrentMainTable("AutoOperationTempOper", dataGridViewOperation);
                // Runs after the loads so that the labels, image, empty-grid boxes and tab follow
                // the action of the operation just loaded.
                setParametresOperation(); // Добавить, изменить, удалить;
                // Reads the status from the operation grid, which must already hold the selected
                // operation.
                setPlanFact();
                // Finally rebuilds the In and Out grids according to the loaded action. This runs
                // setNameColumns again, which reloads their values from staging.
                deleteTableInOrOut();
            }
            catch (Exception MyE)
            {
                MessageBox.Show(MyE.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Когда выбрали другую строку в таблице автооперации - перезаполняем зависимые таблицы
        private void dataGridViewNumber_SelectionChanged(object sender, EventArgs e)
        {
            setAllTable();
        }
        // Перерисовка текущей таблицы
        private void getCurrentMainTable(string tableTemp, DataGridView myDataGridView)
        {
            try
            {
                // A null current row (for example while the grid is empty) leaves currentNumber
                // and the grid unchanged.
                if (dataGridViewNumber.CurrentRow != null)
                {
                    currentNumber = Convert.ToInt32(dataGridViewNumber.CurrentRow.Cells["Number"].Value);
                    setValueColumns(tableTemp, myDataGridView);
                }
            }
            catch (Exception MyE)
            {
                MessageBox.Show(MyE.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Записываем параметры в AutoOperationTempIn
        private void writeParametersIn()
        {
            // Запись всех параметров в AutoOperationTempIn
            try
            {
                // In Add mode the In table holds no data, so edits of the In grid aren't written.
                if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex != 0)
                {
                    string valueField = "";
                    if (dataGridViewIn.CurrentRow.Cells["ValueColumn1"].Value != null)
                    {
                        valueField = dataGridViewIn.CurrentRow.Cells["ValueColumn1"].Value.ToString();
                    }
                    string nameFieldTrue = "";
                    if (dataGridViewIn.CurrentRow.Cells["NameColumnTrue1"].Value != null)
                    {
                        nameFieldTrue = dataGridViewIn.CurrentRow.Cells["NameColumnTrue1"].Value.ToString();
                    }
                    // Updates the one staging row of the selected operation whose NameFieldTrue
                    // matches the current In row. A null cell value is written as an empty string.
                    string stringSQL = "UPDATE AutoOperationTempIn SET ValueField = ? WHERE NumberField = " + currentNumber + " AND NameFieldTrue = ?";
                    OleDbCommand Command = new OleDbCommand(stringSQL, _connection);
                    Command.Parameters.AddWithValue("@ValueField", valueField);
                    Command.Parameters.AddWithValue("@NameFieldTrue", nameFieldTrue);
                    Command.ExecuteNonQuery();
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Записываем параметры в AutoOperationTempOut
        private void writeParametersOut()
        {
            // Запись всех параметров в AutoOperationTempOut
            try
            {
                // The Out write is skipped in Remove mode (action index 2), which keeps no Out
                // data.
                if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex != 2)
                {
                    string valueField = "";
                    if (dataGridViewOut.CurrentRow.Cells["ValueColumn"].Value != null)
                    {
                        valueField = dataGridViewOut.CurrentRow.Cells["ValueColumn"].Value.ToString();
                    }
                    string nameFieldTrue = "";
                    if (dataGridViewOut.CurrentRow.Cells["NameColumnTrue"].Value != null)
                    {
                        nameFieldTrue = dataGridViewOut.CurrentRow.Cells["NameColumnTrue"].Value.ToString();
                    }
                    string stringSQL = "UPDATE AutoOperationTempOut SET ValueField = ? WHERE NumberField = " + currentNumber + " AND NameFieldTrue = ?";
                    OleDbCommand Command = new OleDbCommand(stringSQL, _connection);
                    Command.Parameters.AddWithValue("@ValueField", valueField);
                    Command.Parameters.AddWithValue("@NameFieldTrue", nameFieldTrue);
                    Command.ExecuteNonQuery();
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Записываем параметры в AutoOperationTempOper
        private void writeParametersOper(int NumberField)
        {
            // Запись всех параметров в AutoOperationTempOper
            try
            {
                // Writes whichever operation-grid row is current, so callers that want to store
                // the comment first let fillComment make the Comment row current.
                string valueField = "";
                if (dataGridViewOperation.CurrentRow.Cells["ValueColumn2"].Value != null)
                {
                    valueField = dataGridViewOperation.CurrentRow.Cells["ValueColumn2"].Value.ToString();
                }
                string nameFieldTrue = "";
                if (dataGridViewOperation.CurrentRow.Cells["NameColumnTrue2"].Value != null)
                {
                    nameFieldTrue = dataGridViewOperation.CurrentRow.Cells["NameColumnTrue2"].Value.ToString();
                }
                // Targets the selected operation, currentNumber, and the staging row whose
                // NameFieldTrue matches the current operation row.
                string stringSQL = "UPDATE AutoOperationTempOper SET ValueField = ? WHERE NumberField = " + currentNumber + " AND NameFieldTrue = ?";
                OleDbCommand Command = new OleDbCommand(stringSQL, _connection);
                Command.Parameters.AddWithValue("@ValueField", valueField);
                Command.Parameters.AddWithValue("@NameFieldTrue", nameFieldTrue);
                Command.ExecuteNonQuery();
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Сохраняем номер авто операции перед изменением, чтобы не перезаписать след. авто операцию
        private void dataGridViewNumber_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Reads the row that is still current as the cell is left.
                currentNumberPre = Convert.ToInt32(dataGridViewNumber.CurrentRow.Cells["Number"].Value);
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Записываем значение, когда изменена ячейка
        private void dataGridViewMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Writes the current Out row to staging.
            writeParametersOut();
        }
        // Изменение первого комбобокса
        private void setChangeCombo1()
        {
            try
            {
                // The period is stored as the selected item's text, so the saved value depends on
                // the UI language. A null SelectedItem throws and ends in the error box.
                string stringSQL = "UPDATE AutoOperationTempOper SET ValueField = '" + comboBoxPeriod.SelectedItem.ToString() + "' WHERE NumberField = " + currentNumber + " AND NameFieldTrue = 'Combo1'";
                OleDbCommand Command = new OleDbCommand(stringSQL, _connection);
                Command.ExecuteNonQuery();
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Изменение второго комбобокса
        private void setChangeCombo2()
        {
            try
            {
                string stringSQL = "UPDATE AutoOperationTempOper SET ValueField = '" + comboBoxAction.SelectedItem.ToString() + "' WHERE NumberField = " + currentNumber + " AND NameFieldTrue = 'Combo2'";
                OleDbCommand Command = new OleDbCommand(stringSQL, _connection);
                Command.ExecuteNonQuery();
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Изменение первого календаря
        private void setChangeCombo3()
        {
            try
            {
                // The date is stored as DateTime.ToString() text in the current culture, and
                // setValueColumns parses it back with DateTime.Parse.
                string stringSQL = "UPDATE AutoOperationTempOper SET ValueField = '" + dateTimePicker1.Value.ToString() + "' WHERE NumberField = " + currentNumber + " AND NameFieldTrue = 'Combo3'";
                OleDbCommand Command = new OleDbCommand(stringSQL, _connection);
                Command.ExecuteNonQuery();
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Изменение второго календаря
        private void setChangeCombo4()
        {
            try
            {
                string stringSQL = "UPDATE AutoOperationTempOper SET ValueField = '" + dateTimePicker2.Value.ToString() + "' WHERE NumberField = " + currentNumber + " AND NameFieldTrue = 'Combo4'";
                OleDbCommand Command = new OleDbCommand(stringSQL, _connection);
                Command.ExecuteNonQuery();
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Изменение чекбокса
        private void setChangeCombo5()
        {
            try
            {
                // The active flag is stored as "1" when checked and "0" otherwise; setValueColumns
                // treats only "0" as unchecked.
                string valueCombo = "0";
                if (checkBoxActive.Checked)
                {
                    valueCombo = "1";
                }
                string stringSQL = "UPDATE AutoOperationTempOper SET ValueField = '" + valueCombo + "' WHERE NumberField = " + currentNumber + " AND NameFieldTrue = 'Combo5'";
                OleDbCommand Command = new OleDbCommand(stringSQL, _connection);
                Command.ExecuteNonQuery();
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// SelectionChangeCommitted fires only for a user's choice, so the period is written to
        /// staging only then and not when code sets the combo.
        /// </summary>
        private void comboBoxPeriod_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                setChangeCombo1();
                Ok.Enabled = true;
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void setParametresOperation()
        {
            try
            {
                // Добавить операцию
                if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex == 0)
                {
                    // Each action index sets the label and image, shows the read-only placeholder
                    // box over the grid that stays empty, hides that grid's headers and opens the
                    // tab holding data. Add (0) opens the Out tab; Change (1) and Remove (2) open
                    // the In tab.
                    labelTypeOperation.Text = "Добавить";
                    // Only the culture name "en-US" switches to the English label text; any other
                    // culture keeps the default text.
                    if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        labelTypeOperation.Text = "Add";
                    }
                    // The path is relative, so it is resolved against the current working
                    // directory; a missing file throws and ends in the error box.
                    pictureBoxTypeOperation.Image = Image.FromFile("Picture/Create_png.png");
                    textBoxEmptyIn.Visible = true;
                    textBoxEmptyOut.Visible = false;
                    dataGridViewIn.ColumnHeadersVisible = false;
                    dataGridViewOut.ColumnHeadersVisible = true;
                    // Changing the tab raises tabControlLink_SelectedIndexChanged, which
                    // re-evaluates the dictionary button.
                    tabControlLink.SelectedIndex = 1;
                }
                // Изменить операцию
                else if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex == 1)
                {
                    labelTypeOperation.Text = "Изменить";
                    if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        labelTypeOperation.Text = "Change";
                    }
                    pictureBoxTypeOperation.Image = Image.FromFile("Picture/Change_png.png");
                    textBoxEmptyIn.Visible = false;
                    textBoxEmptyOut.Visible = false;
                    dataGridViewIn.ColumnHeadersVisible = true;
                    dataGridViewOut.ColumnHeadersVisible = true;
                    tabControlLink.SelectedIndex = 0;
                }
                // Удалить операцию
                else if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex == 2)
                {
                    labelTypeOperation.Text = "Удалить";
                    if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        labelTypeOperation.Text = "Remove";
                    }
                    pictureBoxTypeOperation.Image = Image.FromFile("Picture/Delete_png.png");
                    textBoxEmptyIn.Visible = false;
                    textBoxEmptyOut.Visible = true;
                    dataGridViewIn.ColumnHeadersVisible = true;
                    dataGridViewOut.ColumnHeadersVisible = false;
                    tabControlLink.SelectedIndex = 0;
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Заполнение данных выделенной строки из таблицы автооперации для получения текущих In и Out
        private void deleteTableInOrOut()
        {
            try
            {
                // Очистка и создание новой таблицы по операции
                if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex == 0)  // Добавить операцию
                {
                    // Add keeps data only in Out, so In is cleared and Out rebuilt. Change
                    // rebuilds both, and Remove clears Out and rebuilds In. Every rebuild reloads
                    // staging values through setNameColumns.
                    dataGridViewIn.Rows.Clear(); // Очищаем таблицу
                    setNameColumns("AutoOperationTempOut", dataGridViewOut);
                }
                else if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex == 1) // Изменить операцию
                {
                    setNameColumns("AutoOperationTempIn", dataGridViewIn);
                    setNameColumns("AutoOperationTempOut", dataGridViewOut);
                }
                else if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex == 2) // Удалить операцию
                {
                    dataGridViewOut.Rows.Clear(); // Очищаем таблицу
                    setNameColumns("AutoOperationTempIn", dataGridViewIn);
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Изменяет combobox
        private void comboBoxAction_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                Ok.Enabled = true;
                // Changing the action discards the selected operation's In and Out staging rows
                // and blank values in both grids. The tables that the new action uses then get
                // fresh empty rows; the operation rows are kept.
                deleteTemp("AutoOperationTempIn", " WHERE NumberField = " + currentNumber);// Очистка временных таблиц
                deleteTemp("AutoOperationTempOut", " WHERE NumberField = " + currentNumber);// Очистка временных таблиц
                // Only the grid cells are blanked here; the grids themselves are rebuilt later by
                // deleteTableInOrOut.
                for (int i = 0; i < dataGridViewIn.Rows.Count; i++)
                {
                    dataGridViewIn.Rows[i].Cells["ValueColumn1"].Value = "";
                }
                for (int i = 0; i < dataGridViewOut.Rows.Count; i++)
                {
                    dataGridViewOut.Rows[i].Cells["ValueColumn"].Value = "";
                }
                // Add needs only Out rows, Change needs both, and Remove needs only In rows,
                // matching the checks in testingData.
                if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex == 0) // Добавить операцию
                {
                    setEmptyValue("AutoOperationTempOut", currentNumber);
                }
                else if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex == 1) // Изменить операцию
                {
                    setEmptyValue("AutoOperationTempOut", currentNumber);
                    setEmptyValue("AutoOperationTempIn", currentNumber);
                }
                else if (comboBoxAction.SelectedItem != null && comboBoxAction.SelectedIndex == 2) // Удалить операцию
                {
                    setEmptyValue("AutoOperationTempIn", currentNumber);
                }
                // The new action text is stored before the grids and labels are rebuilt, so that
                // later loads of this operation read it back.
                setChangeCombo2();
                deleteTableInOrOut();
                setParametresOperation();
                setnameObject();
                fillComment(nameObject, nameObject2);
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Вставляем значения комбосов и датил при создании
        private void insertComboValue(int call)
        {
            try
            {
                // Status of the new Combo rows: 0 for a call from getPlus, or, for call 1, the
                // status of the operation grid's first row.
                int status = 0;
                if (call == 1)
                {
                    // Rows[0] must exist; an empty operation grid throws here and the method stops
                    // after showing the error.
                    status = Convert.ToInt32(dataGridViewOperation.Rows[0].Cells["Status"].Value);
                }
                // Combo1 and Combo2 are inserted only while their combo has a selection. Combo3,
                // Combo4 and Combo5 are always inserted. All rows get countAuto as their
                // NumberField.
                if (comboBoxPeriod.SelectedItem != null)
                {
                    string stringSQL1 = "INSERT INTO AutoOperationTempOper (ValueField, NumberField, NameFieldTrue, NameField, Status)" +
                        " VALUES ('" + comboBoxPeriod.SelectedItem.ToString() + "', '" + countAuto + "', 'Combo1', 'Combo1', '" + status + "')";
                    OleDbCommand cmd = new OleDbCommand(stringSQL1, _connection);
                    cmd.ExecuteNonQuery();
                    // This UPDATE targets currentNumber, not countAuto, and rewrites Combo2 there
                    // with the action now selected.
                    setChangeCombo2(); // 2ой тоже вставляем
                }
                if (comboBoxAction.SelectedItem != null)
                {
                    string stringSQL2 = "INSERT INTO AutoOperationTempOper (ValueField, NumberField, NameFieldTrue, NameField, Status)" +
                        " VALUES ('" + comboBoxAction.SelectedItem.ToString() + "', '" + countAuto + "', 'Combo2', 'Combo2', '" + status + "')";
                    OleDbCommand cmd1 = new OleDbCommand(stringSQL2, _connection);
                    cmd1.ExecuteNonQuery();
                }
                // Dates are inserted as DateTime.ToString() text, the same form setChangeCombo3
                // and setChangeCombo4 use.
                string stringSQL3 = "INSERT INTO AutoOperationTempOper (ValueField, NumberField, NameFieldTrue, NameField, Status)" +
                        " VALUES ('" + dateTimePicker1.Value.ToString() + "', '" + countAuto + "', 'Combo3', 'Combo3', '" + status + "')";
                OleDbCommand cmd2 = new OleDbCommand(stringSQL3, _connection);
                cmd2.ExecuteNonQuery();
                string stringSQL4 = "INSERT INTO AutoOperationTempOper (ValueField, NumberField, NameFieldTrue, NameField, Status)" +
                    " VALUES ('" + dateTimePicker2.Value.ToString() + "', '" + countAuto + "', 'Combo4', 'Combo4', '" + status + "')";
                OleDbCommand cmd3 = new OleDbCommand(stringSQL4, _connection);
                cmd3.ExecuteNonQuery();
                // Stored as "1" or "0", the same values as setChangeCombo5.
                string valueCheckBox = "0";
                if (checkBoxActive.Checked)
                {
                    valueCheckBox = "1";
                }
                string stringSQL5 = "INSERT INTO AutoOperationTempOper (ValueField, NumberField, NameFieldTrue, NameField, Status)" +
                    " VALUES ('" + valueCheckBox + "', '" + countAuto + "', 'Combo5', 'Combo5', '" + status + "')";
                OleDbCommand cmd4 = new OleDbCommand(stringSQL5, _connection);
                cmd4.ExecuteNonQuery();
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Удаление таблиц
        private void deleteTemp(string tableTemp, string filter)
        {
            try
            {
                // The filter is appended as-is, so it must begin with a space, as in " WHERE
                // NumberField = 3". A null filter adds nothing and deletes every row.
                string sqlExpression = "Delete * FROM " + tableTemp + filter;
                OleDbCommand command = new OleDbCommand(sqlExpression, _connection);
                command.ExecuteNonQuery();
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the staging tables are emptied; the saved tables keep what they had when
                // the form opened. Close raises FormClosing, which saves the window size.
                deleteTemp("AutoOperationTempIn", null); deleteTemp("AutoOperationTempOut", null); deleteTemp("AutoOperationTempOper", null);
                Close();
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void OkFunction()
        {
            try
            {
                // On failure, testingData has already shown the message and selected the faulty
                // operation. Ok is turned off and the form stays open.
                bool testingComprehence = testingData();
                if (!testingComprehence) // Проверка на комплектность данных
                {
                    Ok.Enabled = false;
                    return;
                }
                // Очистка In, Out и Operation и присвоение данных перед сохранением
                deleteTemp("AutoOperationIn", null); deleteTemp("AutoOperationOut", null); deleteTemp("AutoOperationOper", null);
                // The saved tables are emptied first and then refilled from all staging rows, so
                // saving replaces every auto operation with the staged set. Null text fields are
                // written as empty strings.
                string sqlFormat = "SELECT * FROM AutoOperationTempOut";
                OleDbCommand myCommand = new OleDbCommand(sqlFormat, _connection);
                DataTable dt = new DataTable("AutoOperationTempOut");
                OleDbDataAdapter adapterStyleValue = new OleDbDataAdapter(myCommand);
                adapterStyleValue.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string stringSQL = "INSERT INTO AutoOperationOut (NameField, ValueField, NumberField, NameFieldTrue, Format)" +
                    " VALUES (?, ?, '" + dt.Rows[i].Field<int>("NumberField") + "', ?, ?)";
                    OleDbCommand cmd = new OleDbCommand(stringSQL, _connection);
                    // Parameters are positional: NameField, ValueField, NameFieldTrue, Format, in
                    // the order of the "?" placeholders.
                    cmd.Parameters.AddWithValue("@NameField", dt.Rows[i].Field<string>("NameField") ?? "");
                    cmd.Parameters.AddWithValue("@ValueField", dt.Rows[i].Field<string>("ValueField") ?? "");
                    cmd.Parameters.AddWithValue("@NameFieldTrue", dt.Rows[i].Field<string>("NameFieldTrue") ?? "");
                    cmd.Parameters.AddWithValue("@Format", dt.Rows[i].Field<string>("Format") ?? "");
                    cmd.ExecuteNonQuery();
                }
                string sqlFormat1 = "SELECT * FROM AutoOperationTempIn";
                OleDbCommand myCommand1 = new OleDbCommand(sqlFormat1, _connection);
                DataTable dt1 = new DataTable("AutoOperationTempIn");
                OleDbDataAdapter adapterStyleValue1 = new OleDbDataAdapter(myCommand1);
                adapterStyleValue1.Fill(dt1);
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    string stringSQL = "INSERT INTO AutoOperationIn (NameField, ValueField, NumberField, NameFieldTrue, Format)" +
                    " VALUES (?, ?, '" + dt1.Rows[i].Field<int>("NumberField") + "', ?, ?)";
                    OleDbCommand cmd = new OleDbCommand(stringSQL, _connection);
                    cmd.Parameters.AddWithValue("@NameField", dt1.Rows[i].Field<string>("NameField") ?? "");
                    cmd.Parameters.AddWithValue("@ValueField", dt1.Rows[i].Field<string>("ValueField") ?? "");
                    cmd.Parameters.AddWithValue("@NameFieldTrue", dt1.Rows[i].Field<string>("NameFieldTrue") ?? "");
                    cmd.Parameters.AddWithValue("@Format", dt1.Rows[i].Field<string>("Format") ?? "");
                    cmd.ExecuteNonQuery();
                }
                string sqlFormat2 = "SELECT * FROM AutoOperationTempOper";
                OleDbCommand myCommand2 = new OleDbCommand(sqlFormat2, _connection);
                DataTable dt2 = new DataTable("AutoOperationTempOper");
                OleDbDataAdapter adapterStyleValue2 = new OleDbDataAdapter(myCommand2);
                adapterStyleValue2.Fill(dt2);
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    // Status is copied into the SQL text from the integer field; only the text
                    // fields go through parameters.
                    string stringSQL = "INSERT INTO AutoOperationOper (NameField, ValueField, NumberField, NameFieldTrue, Status)" +
                    " VALUES (?, ?, '" + dt2.Rows[i].Field<int>("NumberField") + "', ?, '" + dt2.Rows[i].Field<int>("Status") + "')";
                    OleDbCommand cmd = new OleDbCommand(stringSQL, _connection);
                    cmd.Parameters.AddWithValue("@NameField", dt2.Rows[i].Field<string>("NameField") ?? "");
                    cmd.Parameters.AddWithValue("@ValueField", dt2.Rows[i].Field<string>("ValueField") ?? "");
                    cmd.Parameters.AddWithValue("@NameFieldTrue", dt2.Rows[i].Field<string>("NameFieldTrue") ?? "");
                    cmd.ExecuteNonQuery();
                }
                // Staging is emptied only after all three copies have run, and then the form
                // closes.
                deleteTemp("AutoOperationTempIn", null); deleteTemp("AutoOperationTempOut", null); deleteTemp("AutoOperationTempOper", null);// Очистка временных таблиц
                Close();
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Ok_Click(object sender, EventArgs e)
        {
            OkFunction();
        }
        // Заполняем временные таблицы из основных
        private void mainToTemp()
        {
            try
            {
                // Copies each saved table into its staging table row by row, keeping NumberField
                // and, for operations, Status. A null text value becomes an empty string.
                string sqlFormat = "SELECT * FROM AutoOperationOut";
                OleDbCommand myCommand = new OleDbCommand(sqlFormat, _connection);
                DataTable dt = new DataTable("AutoOperationOut");
                OleDbDataAdapter adapterStyleValue = new OleDbDataAdapter(myCommand);
                adapterStyleValue.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string stringSQL = "INSERT INTO AutoOperationTempOut (NameField, ValueField, NumberField, NameFieldTrue, Format)" +
                    " VALUES (?, ?, '" + dt.Rows[i].Field<int>("NumberField") + "', ?, ?)";
                    OleDbCommand cmd = new OleDbCommand(stringSQL, _connection);
                    // Parameter order must match the "?" placeholders: NameField, ValueField,
                    // NameFieldTrue, Format.
                    cmd.Parameters.AddWithValue("@NameField", dt.Rows[i].Field<string>("NameField") ?? "");
                    cmd.Parameters.AddWithValue("@ValueField", dt.Rows[i].Field<string>("ValueField") ?? "");
                    cmd.Parameters.AddWithValue("@NameFieldTrue", dt.Rows[i].Field<string>("NameFieldTrue") ?? "");
                    cmd.Parameters.AddWithValue("@Format", dt.Rows[i].Field<string>("Format") ?? "");
                    cmd.ExecuteNonQuery();
                }
                string sqlFormat1 = "SELECT * FROM AutoOperationIn";
                OleDbCommand myCommand1 = new OleDbCommand(sqlFormat1, _connection);
                DataTable dt1 = new DataTable("AutoOperationIn");
                OleDbDataAdapter adapterStyleValue1 = new OleDbDataAdapter(myCommand1);
                adapterStyleValue1.Fill(dt1);
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    string stringSQL = "INSERT INTO AutoOperationTempIn (NameField, ValueField, NumberField, NameFieldTrue, Format)" +
                    " VALUES (?, ?, '" + dt1.Rows[i].Field<int>("NumberField") + "', ?, ?)";
                    OleDbCommand cmd = new OleDbCommand(stringSQL, _connection);
                    cmd.Parameters.AddWithValue("@NameField", dt1.Rows[i].Field<string>("NameField") ?? "");
                    cmd.Parameters.AddWithValue("@ValueField", dt1.Rows[i].Field<string>("ValueField") ?? "");
                    cmd.Parameters.AddWithValue("@NameFieldTrue", dt1.Rows[i].Field<string>("NameFieldTrue") ?? "");
                    cmd.Parameters.AddWithValue("@Format", dt1.Rows[i].Field<string>("Format") ?? "");
                    cmd.ExecuteNonQuery();
                }
                string sqlFormat2 = "SELECT * FROM AutoOperationOper";
                OleDbCommand myCommand2 = new OleDbCommand(sqlFormat2, _connection);
                DataTable dt2 = new DataTable("AutoOperationOper");
                OleDbDataAdapter adapterStyleValue2 = new OleDbDataAdapter(myCommand2);
                adapterStyleValue2.Fill(dt2);
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    string stringSQL = "INSERT INTO AutoOperationTempOper (NameField, ValueField, NumberField, NameFieldTrue, Status)" +
                    " VALUES (?, ?, '" + dt2.Rows[i].Field<int>("NumberField") + "', ?, '" + dt2.Rows[i].Field<int>("Status") + "')";
                    OleDbCommand cmd = new OleDbCommand(stringSQL, _connection);
                    cmd.Parameters.AddWithValue("@NameField", dt2.Rows[i].Field<string>("NameField") ?? "");
                    cmd.Parameters.AddWithValue("@ValueField", dt2.Rows[i].Field<string>("ValueField") ?? "");
                    cmd.Parameters.AddWithValue("@NameFieldTrue", dt2.Rows[i].Field<string>("NameFieldTrue") ?? "");
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void writeTableOut()
        {
            // Проверки на формат числа прежде, чем делать запись
            try
            {
                // The value is written only if testingNumber accepts it; a rejected value has
                // already been put back from startEditCell.
                bool numberFormat = testingNumber(dataGridViewOut, "Format", "ValueColumn");
                if (numberFormat)
                {
                    // After the value is stored, the object name is re-read, the comment is
                    // rebuilt, and the comment row (now current) is stored for the selected
                    // operation.
                    writeParametersOut();
                    setnameObject();
                    fillComment(nameObject, nameObject2);
                    writeParametersOper(currentNumber);
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Handles CellEndEdit of the Out grid.
            writeTableOut();
        }
        private void writeTableIn()
        {
            // Проверки на формат числа прежде, чем делать запись
            try
            {
                // Same sequence as writeTableOut, for the In grid and its "1"-suffixed columns.
                bool numberFormat = testingNumber(dataGridViewIn, "Format1", "ValueColumn1");
                if (numberFormat)
                {
                    writeParametersIn();
                    setnameObject();
                    fillComment(nameObject, nameObject2);
                    writeParametersOper(currentNumber);
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dataGridViewIn_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            writeTableIn();
        }
        private void dataGridViewOperation_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Writes the operation-grid row that was just edited.
            writeParametersOper(currentNumber);
        }
        // Выводим строчку с указанием когда назначалась операция
        private void setLableHelp()
        {
            try
            {
                // The label shows message 154 followed by the text readMoment returns; it is
                // rebuilt on each combo or date change.
                string infoMoment = makeAuto.readMoment(_connection);
                labelHelp.Text = getCulture.getMessage(154) + " " + infoMoment;
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void comboBoxAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            setLableHelp();
        }
        private void comboBoxPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            setLableHelp();
        }
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // ValueChanged also fires when code sets Value, so the loaders write Combo3 and Combo4
            // for currentNumber as well.
            setLableHelp();
            setChangeCombo3(); // Изменяем значения комбо в таблице
        }
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            setLableHelp();
            setChangeCombo4(); // Изменяем значения комбо в таблице
        }
        // возможность установки календаря и активности цвета
        private void dataGridViewIn_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Starting an edit turns Ok on. A non-null value is kept so testingNumber can
                // restore it; a null value leaves startEditCell as it was.
                Ok.Enabled = true;
                if (dataGridViewIn.CurrentRow.Cells["ValueColumn1"].Value != null)
                {
                    startEditCell = dataGridViewIn.CurrentRow.Cells["ValueColumn1"].Value.ToString();
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // возможность установки календаря и активности цвета
        private void dataGridViewOut_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                Ok.Enabled = true;
                if (dataGridViewOut.CurrentRow.Cells["ValueColumn"].Value != null)
                {
                    startEditCell = dataGridViewOut.CurrentRow.Cells["ValueColumn"].Value.ToString();
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // возможность установки календаря и активности цвета
        private void dataGridViewOperation_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Starting an edit in the operation grid only turns Ok on; no old value is kept for
            // this grid.
            Ok.Enabled = true;
        }
        // возможность установки календаря и активности цвета
        private void dateTimePicker1_Enter(object sender, EventArgs e)
        {
            // Entering either picker turns Ok on even before any date changes.
            Ok.Enabled = true;
        }
        // возможность установки календаря и активности цвета
        private void dateTimePicker2_Enter(object sender, EventArgs e)
        {
            Ok.Enabled = true;
        }
        // установка имени объекта
        private void setnameObject()
        {
            try
            {
                // The name is taken only when the In tab is open and the current In row is the
                // NameObject field with a non-empty value. Otherwise nameObject keeps its previous
                // value.
                if (tabControlLink.SelectedIndex == 0 &&
                    dataGridViewIn.CurrentRow != null &&
                    dataGridViewIn.CurrentRow.Cells["ValueColumn1"].Value != null &&
                    dataGridViewIn.CurrentRow.Cells["NameColumnTrue1"].Value.ToString() == "NameObject" &&
                    dataGridViewIn.CurrentRow.Cells["ValueColumn1"].Value.ToString() != "")
                {
                    nameObject = dataGridViewIn.CurrentRow.Cells["ValueColumn1"].Value.ToString();
                }
                // The same rule for the Out tab and nameObject2.
                if (tabControlLink.SelectedIndex == 1 &&
                    dataGridViewOut.CurrentRow != null &&
                    dataGridViewOut.CurrentRow.Cells["ValueColumn"].Value != null &&
                    dataGridViewOut.CurrentRow.Cells["NameColumnTrue"].Value.ToString() == "NameObject" &&
                    dataGridViewOut.CurrentRow.Cells["ValueColumn"].Value.ToString() != "")
                {
                    nameObject2 = dataGridViewOut.CurrentRow.Cells["ValueColumn"].Value.ToString();
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Заполняет ячейку Комментарий
        private void fillComment(string nameObj, string nameObj2)
        {
            try
            {
                // The comment depends on the action index. Each text starts with a backtick and is
                // wrapped in "<" and ">", with the culture messages and object names quoted in
                // between. Index -1 leaves the text empty, and the empty text is still written.
                int typeOperator = comboBoxAction.SelectedIndex;
                string commentText = "";
                // Add names the Out object: with nameObj2 "Car" the text is `<M155 "Car">, where
                // M155 is message 155.
                if (typeOperator == 0) // добавление
                {
                    commentText = "`<" + getCulture.getMessage(155) + " \"" + nameObj2 + "\">";
                }
                else if (typeOperator == 1) // изменение
                {
                    // This compares the field nameObject with nameObj2. Equal non-empty names give
                    // message 156 with the name; equal empty names give message 157.
                    if (nameObject == nameObj2)
                    {
                        if (nameObj2 != "")
                        {
                            commentText = "`<" + getCulture.getMessage(156) + " \"" + nameObj + "\">";
                        }
                        else
                        {
                            commentText = "`<" + getCulture.getMessage(157) + ">";
                        }
                    }
                    else
                    {
                        // Different names: "A" and "B" give `<M156 "A" (M158 "B")>; an empty first
                        // name gives `<M156 (M158 "B")>; an empty nameObj2 gives message 157.
                        if (nameObj2 != "")
                        {
                            if (nameObj != "")
                            {
                                commentText = "`<" + getCulture.getMessage(156) + " \"" + nameObj + "\" (" + getCulture.getMessage(158) + " \"" + nameObj2 + "\")>";
                            }
                            else
                            {
                                commentText = "`<" + getCulture.getMessage(156) + " (" + getCulture.getMessage(158) + " \"" + nameObj2 + "\")>";
                            }
                        }
                        else
                        {
                            commentText = "`<" + getCulture.getMessage(157) + ">";
                        }
                    }
                }
                else if (typeOperator == 2) // удаление
                {
                    // Remove names the In object, or uses message 160 when that name is empty.
                    if (nameObj != "")
                    {
                        commentText = "`<" + getCulture.getMessage(159) + " \"" + nameObj + "\">";
                    }
                    else
                    {
                        commentText = "`<" + getCulture.getMessage(160) + ">";
                    }
                }
                // Only the first row whose NameFieldTrue is "Comment" gets the text; without such
                // a row nothing is written.
                for (int i = 0; i < dataGridViewOperation.Rows.Count; i++)
                {
                    if (dataGridViewOperation.Rows[i].Cells["NameColumnTrue2"].Value.ToString() == "Comment")
                    {
                        dataGridViewOperation.Rows[i].Selected = true;
                        // Column 2 is ValueColumn2. Making this cell current also makes the
                        // Comment row current, which writeParametersOper relies on to store the
                        // comment after this method returns.
                        dataGridViewOperation.CurrentCell = dataGridViewOperation[2, i];
                        dataGridViewOperation.Rows[i].Cells["ValueColumn2"].Value = commentText;
                        break;
                    }
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // проверка на комплектность данных
        private bool testingData()
        {
            // Starts false, so with no Combo2 rows in staging the check fails and Ok stays
            // disabled.
            bool result = false;
            try
            {
                string sqlFormat = "SELECT * FROM AutoOperationTempIn";
                OleDbCommand myCommand = new OleDbCommand(sqlFormat, _connection);
                DataTable dt = new DataTable("AutoOperationTempInt");
                OleDbDataAdapter adapterStyleValue = new OleDbDataAdapter(myCommand);
                adapterStyleValue.Fill(dt);
                string sqlFormat1 = "SELECT * FROM AutoOperationTempOut";
                OleDbCommand myCommand1 = new OleDbCommand(sqlFormat1, _connection);
                DataTable dt1 = new DataTable("AutoOperationTempOut");
                OleDbDataAdapter adapterStyleValue1 = new OleDbDataAdapter(myCommand1);
                adapterStyleValue1.Fill(dt1);
                string sqlFormat2 = "SELECT * FROM AutoOperationTempOper";
                OleDbCommand myCommand2 = new OleDbCommand(sqlFormat2, _connection);
                DataTable dt2 = new DataTable("AutoOperationTempOper");
                OleDbDataAdapter adapterStyleValue2 = new OleDbDataAdapter(myCommand2);
                adapterStyleValue2.Fill(dt2);
                List<string> payoutValue = new List<string>();
                List<int> payoutNumber = new List<int>();
                // Collects each operation's action text (Combo2) and number. The check list below
                // compares both the Russian and English item texts, because the stored text
                // depends on the UI language it was chosen in.
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    if (dt2.Rows[i].Field<string>("NameFieldTrue") == "Combo2")
                    {
                        payoutValue.Add(dt2.Rows[i].Field<string>("ValueField").ToString());
                        payoutNumber.Add(Convert.ToInt32(dt2.Rows[i].Field<int>("NumberField")));
                    }
                }
                // Each operation must pass every check that applies to its action. The first
                // failure shows a message, opens the relevant tab, selects that operation and
                // returns false.
                for (int i = 0; i < payoutValue.Count; i++)
                {
                    // Добавление В первой таблице обязательно должны присутствовать строки
                    if (payoutValue[i] == "Добавить" || payoutValue[i] == "Add")
                    {
                        // Add: the Out table must hold a NameObject row for this number with a
                        // non-null value.
                        result = false;
                        for (int j = 0; j < dt1.Rows.Count; j++)
                        {
                            // A NameObject row with a value sets result true; a NameObject row
                            // with a null value fails at once; any other row sets result true.
                            if (Convert.ToInt32(dt1.Rows[j].Field<int>("NumberField")) == payoutNumber[i] && dt1.Rows[j].Field<string>("NameFieldTrue").ToString() == "NameObject" && dt1.Rows[j].Field<string>("ValueField") != null)
                            {
                                result = true;
                            }
                            else
                            {
                                if (Convert.ToInt32(dt1.Rows[j].Field<int>("NumberField")) == payoutNumber[i] && dt1.Rows[j].Field<string>("NameFieldTrue").ToString() == "NameObject")
                                {
                                    MessageBox.Show(getCulture.getMessage(161) + " (№ " + payoutNumber[i] + ", " + getCulture.getMessage(162), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // Tab 1 is the Out tab, where the missing value belongs.
                                    tabControlLink.SelectedIndex = 1; // чтобы показать, что тут ошибка
                                    for (int z = 0; z < dataGridViewNumber.Rows.Count; z++)
                                    {
                                        dataGridViewNumber.Rows[z].Selected = false;
                                        if (dataGridViewNumber.Rows[z].Cells[0].Value.ToString() == payoutNumber[i].ToString())
                                        {
                                            dataGridViewNumber.Rows[z].Selected = true;
                                            dataGridViewNumber.CurrentCell = dataGridViewNumber.Rows[z].Cells[0];
                                        }
                                    }
                                    // Reloads the grids for the operation just selected so the
                                    // user sees the faulty data.
                                    setAllTable();
                                    result = false;
                                    return result;
                                }
                                result = true;
                            }
                        }
                    }
                    // Добавление, Изменение Во второй таблице обязательно должны присутствовать строки
                    if (payoutValue[i] == "Добавить" || payoutValue[i] == "Изменить" || payoutValue[i] == "Add" || payoutValue[i] == "Change")
                    {
                        // Add or Change: at least one Out row of this number must hold a non-null
                        // value.
                        result = false;
                        for (int j = 0; j < dt1.Rows.Count; j++)
                        {
                            if (Convert.ToInt32(dt1.Rows[j].Field<int>("NumberField")) == payoutNumber[i] && dt1.Rows[j].Field<string>("ValueField") != null)
                            {
                                result = true;
                            }
                        }
                        if (!result)
                        {
                            // The operation word is chosen from the Russian action text only, so
                            // an English "Change" also gets "добавления".
                            string nameOperator = "добавления";
                            if (payoutValue[i] == "Изменить")
                            {
                                nameOperator = "изменения";
                            }
                            MessageBox.Show(getCulture.getMessage(163) + " " + nameOperator + " (№ " + payoutNumber[i] + ", " + getCulture.getMessage(164), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlLink.SelectedIndex = 1; // чтобы показать, что тут ошибка
                            for (int z = 0; z < dataGridViewNumber.Rows.Count; z++)
                            {
                                dataGridViewNumber.Rows[z].Selected = false;
                                if (dataGridViewNumber.Rows[z].Cells[0].Value.ToString() == payoutNumber[i].ToString())
                                {
                                    dataGridViewNumber.Rows[z].Selected = true;
                                    dataGridViewNumber.CurrentCell = dataGridViewNumber.Rows[z].Cells[0];
                                }
                            }
                            setAllTable();
                            return result;
                        }
                    }
                    // Удаление, Изменение В первой таблице обязательно должны присутствовать строки
                    if (payoutValue[i] == "Удалить" || payoutValue[i] == "Изменить" || payoutValue[i] == "Remove" || payoutValue[i] == "Change")
                    {
                        // Remove or Change: at least one In row of this number must hold a
                        // non-null value; failures open tab 0, the In tab.
                        result = false;
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {
                            if (Convert.ToInt32(dt.Rows[j].Field<int>("NumberField")) == payoutNumber[i] && dt.Rows[j].Field<string>("ValueField") != null)
                            {
                                result = true;
                            }
                        }
                        if (!result)
                        {
                            // Messages 394 and 395 supply the operation word; 395 is used for both
                            // the Russian and English Change text.
                            string nameOperator = getCulture.getMessage(394);
                            if (payoutValue[i] == "Изменить" || payoutValue[i] == "Change")
                            {
                                nameOperator = getCulture.getMessage(395);
                            }
                            MessageBox.Show(getCulture.getMessage(163) + " " + nameOperator + " (№ " + payoutNumber[i] + ", " + getCulture.getMessage(165), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tabControlLink.SelectedIndex = 0; // чтобы показать, что тут ошибка
                            for (int z = 0; z < dataGridViewNumber.Rows.Count; z++)
                            {
                                dataGridViewNumber.Rows[z].Selected = false;
                                if (dataGridViewNumber.Rows[z].Cells[0].Value.ToString() == payoutNumber[i].ToString())
                                {
                                    dataGridViewNumber.Rows[z].Selected = true;
                                    dataGridViewNumber.CurrentCell = dataGridViewNumber.Rows[z].Cells[0];
                                }
                            }
                            setAllTable();
                            return result;
                        }
                    }
                    // если все заполнено верно, то отпускаем на проверку чисел
                    if (result == false)
                    {
                        // Reached when an action text matched none of the recognised values while
                        // result was still false, so the check fails without a message.
                        return result;
                    }
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // When all operations pass, result is true. An exception shows its message and returns
            // the value reached so far.
            return result;
        }
        // Проводит проверку на формат числа
        private bool testingNumber(DataGridView myDataGridView, string format, string valueColumn)
        {
            // Starts true, so rows whose format isn't "Число", and any exception, let the write go
            // ahead.
            bool numberFormat = true;
            try
            {
                // Only fields of format "Число" are checked. The value is trimmed, and in Change
                // mode a trailing "%" marks a relative change and is stripped before parsing.
                if (myDataGridView.CurrentRow.Cells[format].Value.ToString() == "Число")
                {
                    double test = 0;
                    string sum = "";
                    if (myDataGridView.CurrentRow != null && myDataGridView.CurrentRow.Cells[valueColumn].Value != null)
                    {
                        sum = myDataGridView.CurrentRow.Cells[valueColumn].Value.ToString().Trim();
                    }
                    string sum1 = sum;
                    bool procent = false;
                    // Only Change mode accepts a percent; in Add or Remove mode "10%" fails
                    // parsing and is rejected.
                    if (comboBoxAction.SelectedIndex == 1)
                    {
                        if (sum1.Length > 0)
                        {
                            string prox = sum1.Substring(sum1.Length - 1, 1);
                            if (prox == "%")
                            {
                                procent = true;
                                sum1 = sum1.Remove(sum1.Length - 1).Trim();
                            }
                        }
                    }

                    bool resultParse = double.TryParse(sum1, out test); 
                    double newSum = 0;
                    if (!resultParse)
                    {
                        newSum = 0;
                    }
                    else
                    {
                        newSum = Convert.ToDouble(sum1);
                    }
                    // Non-empty text that doesn't parse is rejected and the old value restored. An
                    // empty cell passes as 0.
                    if (!resultParse && sum1 != "")
                    {
                        MessageBox.Show(getCulture.getMessage(166), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        myDataGridView.CurrentRow.Cells[valueColumn].Value = startEditCell;
                        numberFormat = false;
                    }
                    else
                    {
                        // Examples: "-5" is rejected (message 167); "-5%" in Change mode passes;
                        // "-150%" is rejected (message 168); "0%" is rejected (message 169); "0"
                        // and "" pass.
                        if (newSum < 0 && !procent)
                        {
                            MessageBox.Show(getCulture.getMessage(167), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            myDataGridView.CurrentRow.Cells[valueColumn].Value = startEditCell;
                            numberFormat = false;
                        }
                        else if (newSum < -100 && procent != false)
                        {
                            // A percent may be negative down to -100, so "-100%" passes but
                            // "-100.5%" does not.
                            MessageBox.Show(getCulture.getMessage(168), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            myDataGridView.CurrentRow.Cells[valueColumn].Value = startEditCell;
                            numberFormat = false;
                        }
                        else if (newSum == 0)
                        {
                            // Zero is rejected only as a percent.
                            if (procent)
                            {
                                MessageBox.Show(getCulture.getMessage(169), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                myDataGridView.CurrentRow.Cells[valueColumn].Value = startEditCell;
                                numberFormat = false;
                            }
                        }
                    }
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // true lets the caller write the value; false means the cell already shows
            // startEditCell again.
            return numberFormat;
        }
        private void checkBoxActive_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when code sets Checked, so loading an operation rewrites
            // its Combo5 row too.
            Ok.Enabled = true;
            setChangeCombo5();
        }
        private void dataGridViewOperation_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }
        private void startDictionary()
        {
            try
            {
                // yesDic is kept in step with the dictionary button by switchButtonDictionary, so
                // double clicks follow the same rule.
                if (!yesDic)
                {
                    return;
                }
                string tableProp = "";
                // The current row's base field name chooses the dictionary. The In and Out tabs
                // use "Objects" and the operation tab uses "Operations"; a null current row throws
                // and shows the error.
                if (tabControlLink.SelectedIndex == 0)
                {
                    tableProp = dataGridViewIn.CurrentRow.Cells["NameColumnTrue1"].Value.ToString();
                    listTotal = getDictionary.makeDictionary(_connection, "Objects", tableProp, _mainForm);
                    
                }
                else if (tabControlLink.SelectedIndex == 1)
                {
                    tableProp = dataGridViewOut.CurrentRow.Cells["NameColumnTrue"].Value.ToString();
                    listTotal = getDictionary.makeDictionary(_connection, "Objects", tableProp, _mainForm);
                }
                else if (tabControlLink.SelectedIndex == 2)
                {
                    tableProp = dataGridViewOperation.CurrentRow.Cells["NameColumnTrue2"].Value.ToString();
                    listTotal = getDictionary.makeDictionary(_connection, "Operations", tableProp, _mainForm);
                }
                
                // The dialog is modal, so the code below runs only after it closes.
                FormDictionary NewDictionary = new FormDictionary(listTotal, _connection);
                NewDictionary.ShowDialog();
                listTotal.Clear();
                // The chosen value is applied only when wasNotCancelled is false. It is written
                // into the current row, then stored with the same routine a manual edit uses.
                if (!NewDictionary.wasNotCancelled)
                {
                    Ok.Enabled = true;
                    if (tabControlLink.SelectedIndex == 0)
                    {
                        dataGridViewIn.CurrentRow.Cells["ValueColumn1"].Value = NewDictionary.selectedValueDictionary;
                        dataGridViewIn.Select();
                        // F2 opens and Enter commits an edit of the current cell, so the grid's
                        // begin-edit and end-edit handlers also run. SendKeys.Send doesn't wait
                        // for the keys, so writeTableIn below runs before they are handled.
                        SendKeys.Send("{F2}");
                        SendKeys.Send("{ENTER}");
                        writeTableIn();
                    }
                    else if (tabControlLink.SelectedIndex == 1)
                    {
                        dataGridViewOut.CurrentRow.Cells["ValueColumn"].Value = NewDictionary.selectedValueDictionary;
                        dataGridViewOut.Select();
                        SendKeys.Send("{F2}");
                        SendKeys.Send("{ENTER}");
                        writeTableOut();
                    }
                    else if (tabControlLink.SelectedIndex == 2)
                    {
                        dataGridViewOperation.CurrentRow.Cells["ValueColumn2"].Value = NewDictionary.selectedValueDictionary;
                        dataGridViewOperation.Select();
                        // Only Enter is sent for the operation grid; writeParametersOper stores
                        // the current row directly.
                        SendKeys.Send("{ENTER}");
                        writeParametersOper(currentNumber);
                    }
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void buttonDictionary_Click(object sender, EventArgs e)
        {
            startDictionary();
        }
        private void dataGridViewOperation_DoubleClick(object sender, EventArgs e)
        {
            startDictionary();
        }
        private void dataGridViewOut_DoubleClick(object sender, EventArgs e)
        {
            startDictionary();

        }
        private void dataGridViewIn_DoubleClick(object sender, EventArgs e)
        {
            startDictionary();
        }
        // переключает функцию кнопки словаря в зависимости от ячейки
        private void switchButtonDictionary()
        {
            try
            {
                // Starts off and is turned on for exactly one selected row: on the In or Out tab
                // only if its format is "Текст", on the operation tab for any row.
                buttonDictionary.Enabled = false;
                yesDic = false;
                // With FullRowSelect, SelectedRows.Count is 1 when a single row is selected; a
                // multi-row or empty selection leaves the button off.
                if (tabControlLink.SelectedIndex == 0 && dataGridViewIn.SelectedRows.Count == 1  && dataGridViewIn.CurrentRow.Cells["Format1"].Value.ToString() == "Текст")
                {
                    buttonDictionary.Enabled = true;
                    yesDic = true;
                }
                if (tabControlLink.SelectedIndex == 1 && dataGridViewOut.SelectedRows.Count == 1 && dataGridViewOut.CurrentRow.Cells["Format"].Value.ToString() == "Текст")
                {
                    buttonDictionary.Enabled = true;
                    yesDic = true;
                }
                if (tabControlLink.SelectedIndex == 2 && dataGridViewOperation.SelectedRows.Count == 1)
                {
                    buttonDictionary.Enabled = true;
                    yesDic = true;
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dataGridViewIn_SelectionChanged(object sender, EventArgs e)
        {
            switchButtonDictionary();
        }
        private void dataGridViewOut_SelectionChanged(object sender, EventArgs e)
        {
            switchButtonDictionary();
        }
        private void dataGridViewOperation_SelectionChanged(object sender, EventArgs e)
        {
            switchButtonDictionary();
        }
        private void tabControlLink_SelectedIndexChanged(object sender, EventArgs e)
        {
            switchButtonDictionary();
        }
        // Локализация
        private void localisation()
        {
            // Only "en-US" replaces the combo items with English texts; other cultures keep the
            // items from resources. Item order stays the same, so the action and period indexes
            // keep their meaning.
            if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
            {
                comboBoxAction.Items.Clear();
                comboBoxAction.Items.Add("Add");
                comboBoxAction.Items.Add("Change");
                comboBoxAction.Items.Add("Remove");
                comboBoxPeriod.Items.Clear();
                comboBoxPeriod.Items.Add("Year");
                comboBoxPeriod.Items.Add("Month");
                comboBoxPeriod.Items.Add("Day");
                comboBoxPeriod.Items.Add("Hour");
            }
        }
        // Сохранение размеров формы
        private void AutoOperationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            try
            {
                // Runs on every close, through Ok, Cancel or the window's close box, and stores
                // the size that the constructor reads next time.
                string stringSQL01 = "UPDATE Parameter SET ValueParameter = '" + this.Width + "' WHERE NameParameter = 'autoOperationWidth'";
                OleDbCommand Command01 = new OleDbCommand(stringSQL01, _connection);
                Command01.ExecuteNonQuery();
                string stringSQL02 = "UPDATE Parameter SET ValueParameter = '" + this.Height + "' WHERE NameParameter = 'autoOperationHeight'";
                OleDbCommand Command02 = new OleDbCommand(stringSQL02, _connection);
                Command02.ExecuteNonQuery();
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // Горячие клавиши
        private void AutoOperationForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Handles keys from the form, the tab control and all four grids. F10 or
                // Ctrl+Enter saves only while Ok is enabled.
                if (e.KeyCode == Keys.F10 || (e.Control && e.KeyCode == Keys.Enter))
                {
                    if (Ok.Enabled)
                    {
                        OkFunction();
                    }
                }
                // Insert adds an operation and Delete removes the selected one, from any of these
                // controls.
                if (e.KeyCode == Keys.Insert)
                {
                    getPlus();
                }
                if (e.KeyCode == Keys.Delete)
                {
                    getMinus();
                }

            }
            catch (Exception)
            {
                
            }
        }
        // Факт или план
        private void fillPlanFact()
        {
            try
            {
                // Item 0 is fact and item 1 is plan; these indexes are the values stored in the
                // Status column.
                string fact = "Факт";
                string plan = "План";
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    fact = "Fact";
                    plan = "Plan";
                }
                comboBoxStatus.Items.Add(fact);
                comboBoxStatus.Items.Add(plan);
                // Selecting index 0 raises SelectedIndexChanged, which turns Ok on until the
                // constructor turns it off.
                comboBoxStatus.SelectedIndex = 0;
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // вывод значения Состояния операции План или Факт
        private void setPlanFact()
        {
            try
            {
                if (dataGridViewNumber.CurrentRow != null)
                {
                    // The status of the operation grid's first row is used as the combo index, so
                    // Status must be 0 or 1. With no rows, or another value, this throws and shows
                    // the error.
                    comboBoxStatus.SelectedIndex = Convert.ToInt32(dataGridViewOperation.Rows[0].Cells["Status"].Value);
                }
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void comboBoxStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires on programmatic selection too, such as from setPlanFact during loading.
            Ok.Enabled = true;
        }
        // кординирует состояние и запись
        private void comboBoxStatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // The status applies to the whole operation: every grid row and, below, every
                // staging row of currentNumber, including its Combo rows, gets the selected index.
                for (int i = 0; i < dataGridViewOperation.Rows.Count; i++)
                {
                    dataGridViewOperation.Rows[i].Cells["Status"].Value = comboBoxStatus.SelectedIndex;
                }
                if (dataGridViewOperation.CurrentRow.Cells["NameColumnTrue2"].Value != null)
                {
                }
                string stringSQL = "UPDATE AutoOperationTempOper SET Status = " + comboBoxStatus.SelectedIndex + " WHERE NumberField = " + currentNumber;
                OleDbCommand Command = new OleDbCommand(stringSQL, _connection);
                Command.ExecuteNonQuery();
            }
            catch (Exception MyR)
            {
                MessageBox.Show(MyR.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
