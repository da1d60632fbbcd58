/*
 * Runs the scheduled auto-operations inside one OLE DB transaction on the caller's open
 * connection. makeAutoAction reads the last run moment from Parameter, stores the current moment,
 * and loads the AutoOperationOper, AutoOperationIn and AutoOperationOut settings into memory. For
 * each active auto-operation whose validity window contains the current time, it counts the whole
 * periods elapsed since the last run. It then adds objects, replaces matching objects with changed
 * copies, or closes matching objects, and logs each step as a row in Operations. No row is deleted
 * here: an object version is closed by setting its Minus to an operation ID, and a new version
 * points to its creating operation through Plus.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Globalization;

namespace PrivoRio
{
    /// <summary>
    /// Instance fields hold the window bounds gathered by makeAutoAction, a failure flag and the
    /// count of Operations rows written, so one instance carries this state between a run and
    /// whoever reads the results.
    /// </summary>
    public class AutoAction
    {
        SelectFromBase getFromBase = new SelectFromBase();
        Culture getCulture = new Culture();

        /// <summary>
        /// makeAutoAction appends the Combo3 (window start) and Combo4 (window end) text of active
        /// auto-operations here in table row order; both lists are read by index i alongside the
        /// other per-operation lists.
        /// </summary>
        List<string> startMomentString = new List<string>();
        List<string> finalMomentString = new List<string>();
        /// <summary>
        /// Stays true until makeAutoAction rolls back its transaction; it is not reset at the start
        /// of a later run.
        /// </summary>
        public bool goodAction = true;

        //экранирование кавычек в текстовых значениях
        private static string escapeText(object value)
        {
            // Doubles single quotes so text can sit inside a '...' SQL literal; for example, it's
            // becomes it''s. A null becomes an empty string.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        //СЧИТЫВАНИЕ МОМЕНТА ВЫПОЛНЕНИЯ ЭТОГО ДЕЙСТВИЯ
        private void writeMoment(OleDbConnection connection, DateTime moment, OleDbTransaction transactionAutoAction)
        {
            // The moment is saved with the current culture's DateTime.ToString() and read back
            // with DateTime.Parse, so both must run under the same culture. Running inside the
            // caller's transaction means a rollback restores the previous moment. Errors here are
            // only shown, so the run goes on.
            try
            {
                string myStr = "UPDATE Parameter SET ValueParameter = '" + moment.ToString() + "' WHERE NameParameter = 'lastDateTime'";//подходяшая строка из БД
                OleDbCommand command0 = new OleDbCommand(myStr, connection);
                command0.Transaction = transactionAutoAction;
                command0.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public string readMoment(OleDbConnection connection, OleDbTransaction transactionAutoAction = null)
        {
            string lastTimeString = "";
            try
            {
                // An empty value stands for no previous run and is replaced with the current time,
                // so a first run normally counts no whole period. If the read throws, an empty
                // string is returned and the caller's DateTime.Parse fails, which rolls the run
                // back.
                lastTimeString = getFromBase.getString(connection, "Parameter", " WHERE NameParameter = 'lastDateTime'", "ValueParameter", transactionAutoAction);
                if (lastTimeString == "")
                {
                    lastTimeString = DateTime.Now.ToString();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return lastTimeString;
        }

        //СОЗДАНИЕ РЕГИСТРАЦИЙ ПО РАСПИСАНИЮ
        public int countMakedOperations; //общее количество операций, созданных по расписанию 

        public void makeAutoAction(OleDbConnection connection, MainForm mainForm)
        {
            // Every command below sets Transaction to this object, because OleDb refuses to run a
            // command on a connection with a pending transaction unless the command is enlisted in
            // it. The connection must already be open.
            OleDbTransaction transactionAutoAction = connection.BeginTransaction();
            try
            {
                // The count is reset per run and grows by one for each Operations row inserted:
                // one per Add or Remove, and one per object per pass for Change.
                countMakedOperations = 0;
                int factPlan = 0;//да регистрация

                // readMoment runs in the transaction, so it sees the same Parameter row that
                // writeMoment then overwrites.
                string lastTimeString = readMoment(connection, transactionAutoAction);
                DateTime lastTime = DateTime.Parse(lastTimeString);
                // timeNow is taken once, so every comparison, row and literal in this run uses the
                // same moment.
                DateTime timeNow = DateTime.Now;
                // The month-first text goes into Operations.TimeRegistration and TimeExecution. It
                // is also used in the #...# date literal of the Change query, where Access reads
                // the month before the day.
                string timeNowString = timeNow.ToString("MM-dd-yyyy HH':'mm':'ss");

                // The new moment is written first, inside the transaction, so it only persists if
                // every operation below commits.
                writeMoment(connection, timeNow, transactionAutoAction);//записываем в БД последний запуск

                // All three settings tables are loaded whole, and each auto-operation is told
                // apart by its NumberField value in every one of them.
                string myStrInt = "SELECT * FROM AutoOperationIn"; //определяем параметры сравнения
                OleDbCommand selectCommandInt = new OleDbCommand(myStrInt, connection);
                selectCommandInt.Transaction = transactionAutoAction;
                DataTable dataTableAutoIn = new DataTable("AutoOperationInt");
                OleDbDataAdapter adapterAutoIn = new OleDbDataAdapter(selectCommandInt);
                adapterAutoIn.Fill(dataTableAutoIn);

                string myStrOut = "SELECT * FROM AutoOperationOut"; //определяем параметры предмета
                OleDbCommand selectCommandOut = new OleDbCommand(myStrOut, connection);
                selectCommandOut.Transaction = transactionAutoAction;
                DataTable dataTableAutoOut = new DataTable("AutoOperationOut");
                OleDbDataAdapter adapterAutoOut = new OleDbDataAdapter(selectCommandOut);
                adapterAutoOut.Fill(dataTableAutoOut);

                string myStrOper = "SELECT * FROM AutoOperationOper";//определяем период,в течение которого выполняется действие
                OleDbCommand selectCommandOper = new OleDbCommand(myStrOper, connection);
                selectCommandOper.Transaction = transactionAutoAction;
                DataTable dataTableAutoOper = new DataTable("AutoOperationOper");
                OleDbDataAdapter adapterAutoOper = new OleDbDataAdapter(selectCommandOper);
                adapterAutoOper.Fill(dataTableAutoOper);

                // An auto-operation is active when it has a Combo5 row whose value is the string
                // "1". numberFields keeps those NumberField values in row order.
                List<int> numberFields = new List<int>();// собираем массив действий "Контроль за действием", включенных в ДЕЙСТВИЕ
                for (int i = 0; i < dataTableAutoOper.Rows.Count; i++)
                {
                    if (dataTableAutoOper.Rows[i].Field<string>("NameField") == "Combo5" && dataTableAutoOper.Rows[i].Field<string>("ValueField") == "" + 1 + "")
                    {
                        numberFields.Add(dataTableAutoOper.Rows[i].Field<int>("NumberField"));
                    }
                }

                List<string> period = new List<string>();
                List<string> timeUnit = new List<string>();
                List<int> statuses = new List<int>();

                // The Combo1 to Combo4 rows of active operations are appended in row order, so the
                // i-th entries of timeUnit, statuses, period, the window lists and numberFields
                // are taken to describe one operation. This needs exactly one row of each kind per
                // active operation, returned in the same operation order.
                for (int i = 0; i < dataTableAutoOper.Rows.Count; i++)//собираем из АВТОДЕЙСТВИЯ необходимые параметры
                {
                    if ((dataTableAutoOper.Rows[i].Field<string>("NameField") == "Combo1") && (numberFields.Contains(dataTableAutoOper.Rows[i].Field<int>("NumberField"))))
                    { 
                        timeUnit.Add(dataTableAutoOper.Rows[i].Field<string>("ValueField"));
                        statuses.Add(dataTableAutoOper.Rows[i].Field<int>("Status"));
                    }
                    if ((dataTableAutoOper.Rows[i].Field<string>("NameField") == "Combo2") && (numberFields.Contains(dataTableAutoOper.Rows[i].Field<int>("NumberField"))))
                        period.Add(dataTableAutoOper.Rows[i].Field<string>("ValueField"));
                    if ((dataTableAutoOper.Rows[i].Field<string>("NameField") == "Combo3") && (numberFields.Contains(dataTableAutoOper.Rows[i].Field<int>("NumberField"))))
                        startMomentString.Add(dataTableAutoOper.Rows[i].Field<string>("ValueField"));
                    if ((dataTableAutoOper.Rows[i].Field<string>("NameField") == "Combo4") && (numberFields.Contains(dataTableAutoOper.Rows[i].Field<int>("NumberField"))))
                        finalMomentString.Add(dataTableAutoOper.Rows[i].Field<string>("ValueField"));
                }
                for (int i = 0; i < period.Count; i++)//пробегаем по всем активным операциям с определенными параметрами в списке
                {
                    // The Status of the Combo1 row becomes FactPlan for every row this operation
                    // inserts and for every filter it applies.
                    factPlan = statuses[i];
                    string timeIs = timeUnit[i];

                    // Stays 1 when the unit text matches none of the known units, so such an
                    // operation acts once on every run inside its window.
                    int timeNow2 = 1;
                    // Periods are counted from the stored last-run moment by calendar fields in
                    // every unit, so runs that come more often than the unit lose no period.

                    DateTime startMoment = DateTime.Parse(startMomentString[i]); //читаем сроки действия цикла
                    // Both bounds are inclusive and are compared with the current time, not with
                    // the last run moment.
                    DateTime finalMoment = DateTime.Parse(finalMomentString[i]);

                    //СРАВНИВАЕМ ТЕКУЩЕЕ ВРЕМЯ С ГРАНИЦАМИ 1) Если фиксированное время - выходим, значит 2) неиделимое - рассчитываем
                    if ((timeNow < startMoment) || (timeNow > finalMoment))
                    {//границы и поиск завершен
                        // Only this auto-operation is skipped; later ones in the list are still processed.
                        continue;
                    }
                    else
                    {
                        int lastTimeYear;
                        int timeNowYear;
                        int lastTimeMounth;
                        int timeNowMounth;
                        // Only the year numbers are compared. A run in December followed by one in
                        // January counts one year, while two runs in the same calendar year count
                        // none.
                        if (timeIs == "год" || timeIs == "Year")
                        {
                            lastTimeYear = lastTime.Year;
                            timeNowYear = timeNow.Year;
                            timeNow2 = timeNowYear - lastTimeYear;
                        }
                        else if (timeIs == "месяц" || timeIs == "Month")
                        {
                            lastTimeYear = lastTime.Year;
                            timeNowYear = timeNow.Year;
                            lastTimeMounth = lastTime.Month;
                            timeNowMounth = timeNow.Month;
                            // Both branches give 12 times the year difference plus the month
                            // difference. For example, November of one year to February of the
                            // next gives 0*12 + (12+2-11) = 3 months.
                            if (timeNowMounth >= lastTimeMounth)
                            {
                                timeNow2 = ((timeNowYear - lastTimeYear) * 12) + (timeNowMounth - lastTimeMounth);
                            }
                            else
                            {
                                timeNow2 = ((timeNowYear - lastTimeYear - 1) * 12) + (12 + timeNowMounth - lastTimeMounth);
                            }
                        }
                        else if (timeIs == "день" || timeIs == "Day")
                        {
                            // Calendar days, as years and months count: a run at 23:00 followed
                            // by one at 01:00 the next day counts as one day, and runs within
                            // one day count none however often they come.
                            timeNow2 = Convert.ToInt32(Math.Floor((timeNow.Date - lastTime.Date).TotalDays));//округление в меньшую сторону
                        }
                        else if (timeIs == "час" || timeIs == "Hour")
                        {
                            // Both moments are cut to the start of their hour before subtracting,
                            // so 10:59 to 11:01 counts one hour and 10:01 to 10:59 counts none.
                            timeNow2 = Convert.ToInt32(Math.Floor((timeNow.Date.AddHours(timeNow.Hour) - lastTime.Date.AddHours(lastTime.Hour)).TotalHours));//округление в меньшую сторону
                        }
                    }
                    // A negative count, possible when the stored moment lies in the future, is
                    // also skipped here.
                    if (timeNow2 < 1)  //если новых операций нет - проверку на количество реализации для одной АВТООПЕРАЦИИ
                    {
                        // As above, only this auto-operation is skipped when no whole period
                        // has elapsed; the remaining ones are still processed.
                        continue;//вызвать выход из метода, так как операций для выполнения в данный момент нет
                    }

                    //ВЫПОЛНЯЕМ НЕСКОЛЬКО РАЗ ПО НЕСКОЛЬКУ ОПЕРАЦИЙ:
                    if (period[i] == "Добавить" || period[i] == "Add")
                    {
                        // When several Comment or Комментарий rows belong to this operation, the
                        // last one in row order supplies the text; with none, the comment is
                        // empty.
                        string tempStringStr = ""; //записываем МЕТКУ первой операции
                        for (int jj = 0; jj < dataTableAutoOper.Rows.Count; jj++)
                        {
                            // numberFields[i] is the stored number of the i-th active
                            // auto-operation; AutoOperationOut and AutoOperationIn rows
                            // below are matched on it as well.
                            if (numberFields[i] == dataTableAutoOper.Rows[jj].Field<int>("NumberField")) 
                            {
                            if (dataTableAutoOper.Rows[jj].Field<string>("NameFieldTrue") == "Comment" || dataTableAutoOper.Rows[jj].Field<string>("NameFieldTrue") == "Комментарий")
                                {//ВЫБИРАЕМ ТОЛЬКО КОММЕНТЫ В ОДНОМ ПРЕДМЕТЕ ПО ВСЕМ АВТОДЕЙСТВИЯМ!!! ТОЛЬКО ДЛЯ КОТОРЫХ ДЕЙСТВИЕ СОЗДАНО!
                                    if (numberFields.Contains(dataTableAutoOper.Rows[jj].Field<int>("NumberField")))
                                    {
                                        tempStringStr = dataTableAutoOper.Rows[jj].Field<string>("ValueField");
                                    }
                                }
                            }                            
                        }
                        // Additions insert TypeOperation 1, changes 4 and removals 8. Registration
                        // and execution times are both the current moment, and Probability is 100.
                        string myStr = "INSERT INTO Operations (TypeOperation,  TimeRegistration, TimeExecution, Probability, Comment, FactPlan) values(1 , '" + timeNowString + "', '" + timeNowString + "', 100, '" + escapeText(tempStringStr) + "', " + factPlan + ")";
                        OleDbCommand command = new OleDbCommand(myStr, connection);
                        command.Transaction = transactionAutoAction;
                        command.ExecuteNonQuery();
                        // The count is not lowered on rollback, so after a failure it includes
                        // rows that were undone.
                        countMakedOperations++;

                        //выбираем последний экземпляр для записи его в плюс у объектов
                        int ID = 0;

                        string myStr3 = "Select @@Identity";
                        // Select @@Identity runs through the insert's own command, which already
                        // carries the transaction. It returns the autonumber just generated on
                        // this connection, so it must follow the insert directly.
                        using (OleDbCommand command3 = new OleDbCommand(myStr, connection))
                        {
                            command.CommandText = myStr3;
                            command3.Transaction = transactionAutoAction;
                            ID = Convert.ToInt32(command.ExecuteScalar());
                        }

                        string myCommandInsertLeft = "INSERT INTO Objects (";
                        string myCommandInsertRight = "";
                        string myCommandValuesInsertLeft = ") VALUES (";
                        string myCommandValuesInsertRight = "";
                        string myCommandValuesInsertEnd = ")";

                        List<string> myStrList = new List<string>();//формируем команду для вставки на оснвании таблицы Автообъектов
                        for (int j = 0; j < dataTableAutoOut.Rows.Count; j++) //формируем команду для вставки на оснвании таблицы Автообъектов
                        {
                            // Only AutoOperationOut rows of this operation with a non-empty value
                            // become columns of the new object. Names are bracketed and values are
                            // quoted as text.
                            if ((dataTableAutoOut.Rows[j].Field<string>("ValueField") != "") && (dataTableAutoOut.Rows[j].Field<int>("NumberField") == numberFields[i]))
                            {
                                myCommandInsertRight = myCommandInsertRight + "[" + dataTableAutoOut.Rows[j].Field<string>("NameFieldTrue") + "], ";
                                myCommandValuesInsertRight = myCommandValuesInsertRight + "'" + escapeText(dataTableAutoOut.Rows[j].Field<string>("ValueField")) + "', ";
                            }
                        }
                        // The fixed columns are appended last: TypeObject as the text '0',
                        // FactPlan, and Plus set to the new operation's ID, which ties each added
                        // object to the operation that created it.
                        myCommandInsertRight = myCommandInsertRight + "TypeObject, ";
                        myCommandValuesInsertRight = myCommandValuesInsertRight + "'0', ";
                        myCommandInsertRight = myCommandInsertRight + "FactPlan, ";
                        myCommandValuesInsertRight = myCommandValuesInsertRight + factPlan + ", ";
                        myCommandInsertRight = myCommandInsertRight + "Plus, ";
                        myCommandValuesInsertRight = myCommandValuesInsertRight + ID + ", ";

                        //вставляем определенное количество раз ОДНУ КОМАНДУ:
                        string myCommandInsert = myCommandInsertLeft + myCommandInsertRight.TrimEnd(',', ' ') + myCommandValuesInsertLeft + myCommandValuesInsertRight.TrimEnd(',', ' ') + myCommandValuesInsertEnd;
                        // TrimEnd removes the final ", " from both lists, so "[Name], TypeObject,
                        // FactPlan, Plus, " becomes "... Plus". The same statement then runs
                        // timeNow2 times: three elapsed days add three identical objects, all
                        // pointing at the one operation.
                        for (int j = 1; j <= timeNow2; j++)
                        { //вне зависимости от вида обычных объектов - типы объектов включены в обычные объекты
                            OleDbCommand insertCommand = new OleDbCommand(myCommandInsert, connection);
                            insertCommand.Transaction = transactionAutoAction;
                            insertCommand.ExecuteNonQuery();
                        }
                    }
                    if (period[i] == "Изменить" || period[i] == "Change")//ВЫБОРКА ПРЕДМЕТОВ И ИХ ИЗМЕНЕНИЕ
                    {
                        // The filter adds " AND Objects.[name] = value" for each non-empty
                        // AutoOperationIn field of this operation. Values of format Текст are
                        // quoted; others are written raw with commas turned into points, so 2,5
                        // becomes 2.5. With no such fields, every open object of this FactPlan
                        // qualifies.
                        string tempEqual0 = "";
                        for (int j1 = 0; j1 < dataTableAutoIn.Rows.Count; j1++)//формируем равенство
                        {
                            if ((dataTableAutoIn.Rows[j1].Field<string>("ValueField") != "") && (dataTableAutoIn.Rows[j1].Field<int>("NumberField") == numberFields[i]))
                            {
                                tempEqual0 = tempEqual0 + " AND Objects.[" + dataTableAutoIn.Rows[j1].Field<string>("NameFieldTrue") + "]";
                                if (dataTableAutoIn.Rows[j1].Field<string>("Format") == "Текст")
                                {
                                    tempEqual0 = tempEqual0 + " = '" + escapeText(dataTableAutoIn.Rows[j1].Field<string>("ValueField")) + "'";
                                }
                                else
                                {
                                    tempEqual0 = tempEqual0 + " = " + dataTableAutoIn.Rows[j1].Field<string>("ValueField").Replace(",", ".");
                                }
                            }
                        }
                        //выполняем каждую операцию по отдельности:
                        for (int j = 0; j < timeNow2; j++)//сначала ходим циклом сколько раз выполнить действие (как много прошло времени)
                        {
                            // Each pass selects open versions (Minus null, TypeObject not 3 or 4)
                            // whose creating operation executed no later than now. The copies
                            // written in one pass carry the current time, so the next pass picks
                            // them up again while they still match the filter. A percentage
                            // therefore compounds: +10% over two months turns 100 into 110, then
                            // 121.
                            string myStrIntWhere = "SELECT Objects.*, o1.TimeExecution FROM (Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id) WHERE Objects.TypeObject NOT LIKE '3' AND Objects.TypeObject NOT LIKE '4' AND Objects.Minus IS Null AND o1.TimeExecution <= #" + timeNowString + "# " + tempEqual0 + " AND Objects.FactPlan = " + factPlan + " AND o1.FactPlan = " + factPlan;
                            OleDbCommand selectCommandAuto = new OleDbCommand(myStrIntWhere, connection);
                            selectCommandAuto.Transaction = transactionAutoAction;
                            DataTable dataTableAuto = new DataTable("Objects");
                            OleDbDataAdapter adapterAuto = new OleDbDataAdapter(selectCommandAuto);
                            adapterAuto.Fill(dataTableAuto);

                            //список ID 
                            List<int> IDs = new List<int>();
                            // IDs are fixed before any change is written, so copies inserted
                            // during this pass are not changed twice in the same pass.
                            for (int j1 = 0; j1 < dataTableAuto.Rows.Count; j1++)
                            {
                                IDs.Add(dataTableAuto.Rows[j1].Field<int>("ID"));
                            }

                            //для каждого предмета:
                            for (int jj = 0; jj < IDs.Count; jj++)
                            {
                                // myMinusList and myValueList pair each field to overwrite with
                                // its raw setting text; myPercentList and myValuePercentList pair
                                // percentage fields with their computed numbers.
                                List<string> myMinusList = new List<string>();
                                List<string> myValueList = new List<string>();
                                List<string> myPercentList = new List<string>();
                                List<double> myValuePercentList = new List<double>();

                                for (int jk = 0; jk < dataTableAutoOut.Rows.Count; jk++)//формируем значения полей, которые надо вписать с картежом в БД
                                {
                                    if ((dataTableAutoOut.Rows[jk].Field<string>("ValueField") != "") && (dataTableAutoOut.Rows[jk].Field<int>("NumberField") == numberFields[i]))
                                    {
                                        if (dataTableAutoOut.Rows[jk].Field<string>("Format") == "Число")//выявление ПРОЦЕНТОВ:
                                        {
                                            string valueNumber = dataTableAutoOut.Rows[jk].Field<string>("ValueField");
                                            bool percent = false;
                                            // Only numeric (Число) settings are checked for a
                                            // trailing % sign; "15 %" becomes 15 once the sign is
                                            // removed and the rest trimmed.
                                            string percentVal = valueNumber.Substring(valueNumber.Length - 1, 1);//находим признак процентов
                                            if (percentVal == "%")
                                            {
                                                percent = true;
                                                valueNumber = valueNumber.Remove(valueNumber.Length - 1).Trim();
                                            }
                                            if (percent == true)//если в значении - проценты, то
                                            {
                                                double valNeedFind = 0;
                                                double newValPercent = Convert.ToDouble(valueNumber);

                                                string myStrInt22 = "SELECT * FROM Objects WHERE ID = " + IDs[jj];
                                                OleDbCommand selectCommandInt22 = new OleDbCommand(myStrInt22, connection);
                                                selectCommandInt22.Transaction = transactionAutoAction;
                                                DataTable dataTableAutoAction2 = new DataTable("Objects3");
                                                OleDbDataAdapter adapterAutoAction2 = new OleDbDataAdapter(selectCommandInt22);
                                                adapterAutoAction2.Fill(dataTableAutoAction2);//в цикле ищем название столбца
                                                for (int i1 = 0; i1 < dataTableAutoAction2.Columns.Count; i1++)
                                                {
                                                    string columnName = dataTableAutoAction2.Columns[i1].ColumnName;
                                                    string columnNameNecessary = dataTableAutoOut.Rows[jk].Field<string>("NameFieldTrue");
                                                    if (columnName == columnNameNecessary)
                                                    {//если нашли нужное в наборе данных, то ищем пересчитываемое число по строкам, до тех пор, пока на так не найдем
                                                        // The object's current value in the target column is
                                                        // the base. A null value leaves the base at 0, so
                                                        // the result is 0 too.
                                                        if (dataTableAutoAction2.Rows[0].Field<object>(columnName) != null)
                                                        {
                                                            valNeedFind = Convert.ToDouble(dataTableAutoAction2.Rows[0].Field<object>(columnName));
                                                        }
                                                    }

                                                }

                                                double newValueNumber = Convert.ToDouble (valueNumber);
                                                // New value = base + base * percent / 100, so a base
                                                // of 200 gives 220 with 10% and 190 with -5%.
                                                newValPercent = valNeedFind + ((valNeedFind * (Convert.ToDouble(valueNumber))) / 100);
                                                //ТАКИМ ОБРАЗОМ, У НАС ДВА ЗНАЧЕНИЯ:
                                                myPercentList.Add(dataTableAutoOut.Rows[jk].Field<string>("NameFieldTrue"));
                                                myValuePercentList.Add(newValPercent);

                                            }
                                        }

                                        // Percentage fields are listed here as well, with their
                                        // raw text; the copy step below swaps in the computed
                                        // number for them.
                                        myMinusList.Add(dataTableAutoOut.Rows[jk].Field<string>("NameFieldTrue"));                                        
                                        myValueList.Add(dataTableAutoOut.Rows[jk].Field<string>("ValueField")); //собранные поля

                                    }
                                }
                                string tempStringStr2 = "";
                                // Only rows labelled exactly Comment are taken here, and the last
                                // match wins.
                                for (int j4 = 0; j4 < dataTableAutoOper.Rows.Count; j4++) {
                                    if ((dataTableAutoOper.Rows[j4].Field<int>("NumberField") == numberFields[i]) && (dataTableAutoOper.Rows[j4].Field<string>("NameFieldTrue") == "Comment") && (numberFields.Contains(dataTableAutoOper.Rows[j4].Field<int>("NumberField"))))
                                    {
                                        //если полно сопадение НомераПреобразованияСтрок и есть КОММЕНТАРИЙ и его значение не пустое
                                        tempStringStr2 = dataTableAutoOper.Rows[j4].Field<string>("ValueField"); //мы создаем новый Комментарий
                                    }
                                } //ФОРМИРОВАНИЕ ВЫПИСКИ
                                // One type-4 operation is written per changed object per pass.
                                // Both the closing of the old version and the new version refer to
                                // its ID.
                                string myStr = "INSERT INTO Operations (TypeOperation,  TimeRegistration, TimeExecution, Probability, Comment, FactPlan) values(4 , '" + timeNowString + "', '" + timeNowString + "', 100, '" + escapeText(tempStringStr2) + "', " + factPlan + ")";
                                OleDbCommand command = new OleDbCommand(myStr, connection);
                                command.Transaction = transactionAutoAction;
                                command.ExecuteNonQuery();
                                countMakedOperations++;

                                //выбираем последний экземпляр для записи его в МИНУС
                                int ID = 0;

                                string myStr3 = "Select @@Identity";
                                using (OleDbCommand command3 = new OleDbCommand(myStr, connection))
                                {
                                    command.CommandText = myStr3;
                                    command3.Transaction = transactionAutoAction;
                                    ID = Convert.ToInt32(command.ExecuteScalar());
                                }

                                //СОЗДАЕМ НОВЫЙ ИЗМЕНЕННЫЙ ЭКЗЕМПЛЯР ПРЕДМЕТА
                                string myCommandInsertLeft = "INSERT INTO Objects (";
                                string myCommandInsertRight = "";
                                string myCommandValuesInsertLeft = ") VALUES (";
                                string myCommandValuesInsertRight = "";
                                string myCommandValuesInsertEnd = ")";

                                // The object's current row is re-read so that every column not
                                // being changed can be copied into the new version.
                                string myStrObject = "SELECT * FROM Objects WHERE ID = " + IDs[jj];
                                OleDbCommand selectCommandObject = new OleDbCommand(myStrObject, connection);
                                selectCommandObject.Transaction = transactionAutoAction;
                                DataTable dataTableAutoAction = new DataTable("Objects2");
                                OleDbDataAdapter adapterAutoAction = new OleDbDataAdapter(selectCommandObject);
                                adapterAutoAction.Fill(dataTableAutoAction);
                                //АВТОМАТИЧЕСКИЙ ПЕРЕБОР ВСЕХ КОЛОНКИ ТАБЛИЦЫ ОБЪЕКТОВ И ПОЛУЧЕНИЕ ИХ ФОРМАТА:
                                for (int i1 = 0; i1 < dataTableAutoAction.Columns.Count; i1++)
                                {
                                    string columnName = dataTableAutoAction.Columns[i1].ColumnName;
                                    string columnFormat = getFromBase.getFormatDataTable(dataTableAutoAction, columnName);
                                    // Columns at positions 0 to 5 of this SELECT * result are
                                    // never copied, so the column order of Objects decides which
                                    // fields are left out. TypeObject, FactPlan and Plus are
                                    // appended explicitly afterwards.
                                    if (i1 > 5)//исключили : ID,TypeObject,DateCreate,Number,Plus,Minus
                                    {
                                        if (!myMinusList.Contains(columnName))//сопоставляем с ТАБЛИЦЕЙ ВЫИГРАННЫХ ПАРАМЕТРОВ, есть ли в ней поле colname
                                        {//такого поля нет - переносим прежнее значение
                                            myCommandInsertRight = myCommandInsertRight + "[" + columnName + "], ";

                                            if (dataTableAutoAction.Rows[0].Field<object>(columnName) != null)
                                            {
                                                // Unchanged strings are copied quoted and escaped,
                                                // and Int32 and Double values in invariant culture
                                                // so 2.5 is written with a point.
                                                if (columnFormat == "System.String")
                                                {//если в столбце строки - вставляем в кавычках
                                                    myCommandValuesInsertRight = myCommandValuesInsertRight + "'" + escapeText(dataTableAutoAction.Rows[0].Field<object>(columnName)) + "', ";
                                                }
                                                else if (columnFormat == "System.Int32" || columnFormat == "System.Double")
                                                {
                                                    myCommandValuesInsertRight = myCommandValuesInsertRight + Convert.ToString(dataTableAutoAction.Rows[0].Field<object>(columnName), CultureInfo.InvariantCulture) + ", ";
                                                }
                                            }
                                            else
                                            {//если значение пустое, заносим в команду пустое значение
                                                // A null keeps the column in the insert as the SQL
                                                // null literal, so the column and value lists stay
                                                // aligned.
                                                myCommandValuesInsertRight = myCommandValuesInsertRight + "null, ";
                                            }
                                        }
                                        else // если такое поле есть и его значение совпало
                                        {

                                            string need0 = ""; //ищем по ключу
                                            string need01 = "";
                                            // The setting for this column is looked up by name,
                                            // and if the name occurs more than once the last
                                            // occurrence wins. A percentage field takes its
                                            // computed value, formatted with a point, instead of
                                            // its raw text.
                                            for (int i2 = 0; i2 < myMinusList.Count; i2++)
                                            {
                                                if (myMinusList[i2] == columnName)
                                                {
                                                    if (!myPercentList.Contains(myMinusList[i2]))//если в СПИСКЕ ПРОЦЕНТОВ нет найденного поля
                                                    {
                                                        need0 = myMinusList[i2];
                                                        need01 = myValueList[i2];
                                                    }
                                                    else
                                                    {

                                                        int IndexFound3 = -1;
                                                        for (int i3 = 0; i3 < myPercentList.Count; i3++)
                                                        {
                                                            if (myPercentList[i3] == myMinusList[i2])
                                                            {
                                                                IndexFound3 = i3;
                                                            }
                                                        }
                                                        need0 = myPercentList[IndexFound3];
                                                        need01 = myValuePercentList[IndexFound3].ToString(CultureInfo.InvariantCulture);        
                                                    }
                                                }
                                            }                                            
                                            myCommandInsertRight = myCommandInsertRight + "[" + need0 + "], ";
                                            if (columnFormat == "System.String")
                                            {
                                                myCommandValuesInsertRight = myCommandValuesInsertRight + "'" + escapeText(need01) + "', ";//вставляемм новое значение картежа
                                            }
                                            else if (columnFormat == "System.Int32" || columnFormat == "System.Double")
                                            {                                              
                                                // Numbers are written with a decimal point, whatever the culture.
                                                myCommandValuesInsertRight = myCommandValuesInsertRight + need01.Replace(",", ".") + ", ";
                                            }
                                        }
                                    }
                                }
                                //изменяем старую сточку на данных объекта:
                                string myCommandModify = "UPDATE Objects SET Minus = " + ID + " WHERE ID = " + IDs[jj] + " AND Objects.FactPlan = " + factPlan;
                                // The old version is closed by pointing Minus at the new operation
                                // before the new version is inserted; the ID and FactPlan
                                // conditions limit the update to that single row.
                                OleDbCommand modifyCommand = new OleDbCommand(myCommandModify, connection);
                                modifyCommand.Transaction = transactionAutoAction;
                                modifyCommand.ExecuteNonQuery();

                                //устанавливаем НОВУЮ строку с данными объекта:
                                myCommandInsertRight = myCommandInsertRight + "TypeObject, ";
                                // The new version carries TypeObject 0, the same FactPlan, and
                                // Plus set to the new operation, which makes it visible to the
                                // next pass of the selection above.
                                myCommandValuesInsertRight = myCommandValuesInsertRight + "0, ";
                                myCommandInsertRight = myCommandInsertRight + "FactPlan, ";
                                myCommandValuesInsertRight = myCommandValuesInsertRight + factPlan + ", ";
                                myCommandInsertRight = myCommandInsertRight + "Plus, ";
                                myCommandValuesInsertRight = myCommandValuesInsertRight + ID + ", ";

                                // As in Add, trailing separators are trimmed before the column and
                                // value lists are joined.
                                string myCommandInsert = myCommandInsertLeft + myCommandInsertRight.TrimEnd(',', ' ') + myCommandValuesInsertLeft + myCommandValuesInsertRight.TrimEnd(',', ' ') + myCommandValuesInsertEnd;
                                OleDbCommand insertCommand = new OleDbCommand(myCommandInsert, connection);
                                insertCommand.Transaction = transactionAutoAction;
                                insertCommand.ExecuteNonQuery(); //так как нету цикла вокруг - выполнится ровно один раз
                            }
                        }
                    }

                    // Beyond the check above, removal ignores the number of elapsed periods and
                    // writes one type-8 operation per run.
                    if (period[i] == "Удалить" || period[i] == "Remove")//ВЫБОРКА ПРЕДМЕТОВ И ИХ УДАЛЕНИЕ
                    {
                        // This filter is built like the Change filter but with bare column names,
                        // since the update below reads only Objects.
                        string tempEqual1 = "";
                        List<string> IDs = new List<string>();
                        for (int j = 0; j < dataTableAutoIn.Rows.Count; j++)//формируем равенство
                        {
                            if ((dataTableAutoIn.Rows[j].Field<string>("ValueField") != "") && (dataTableAutoIn.Rows[j].Field<int>("NumberField") == numberFields[i]))
                            {
                                tempEqual1 = tempEqual1 + " AND [" + dataTableAutoIn.Rows[j].Field<string>("NameFieldTrue") + "]";
                                if (dataTableAutoIn.Rows[j].Field<string>("Format") == "Текст")
                                {
                                    tempEqual1 = tempEqual1 + " = '" + escapeText(dataTableAutoIn.Rows[j].Field<string>("ValueField")) + "'";
                                }
                                else
                                {
                                    tempEqual1 = tempEqual1 + " = " + dataTableAutoIn.Rows[j].Field<string>("ValueField").Replace(",", ".");
                                }
                            }
                        }
                        // Unlike the Add branch, only rows labelled exactly Comment count, and the
                        // last matching row wins.
                        string tempStringStr3 = ""; //записываем МЕТКУ первой операции
                        for (int jj = 0; jj < dataTableAutoOper.Rows.Count; jj++)
                        {
                            // Takes the comment of this auto-operation.
                            if ((dataTableAutoOper.Rows[jj].Field<string>("NameFieldTrue") == "Comment") && dataTableAutoOper.Rows[jj].Field<int>("NumberField") == numberFields[i])//выбираем только комменты в одном предмете по всем автодействиям!
                            {
                                tempStringStr3 = dataTableAutoOper.Rows[jj].Field<string>("ValueField");
                            }
                        }
                        // The removal operation is inserted before the update so that its identity
                        // can be written into Minus.
                        string myStr1 = "INSERT INTO Operations (TypeOperation,  TimeRegistration, TimeExecution, Probability, Comment, FactPlan) values(8 , '" + timeNowString + "', '" + timeNowString + "', 100, '" + escapeText(tempStringStr3) + "', " + factPlan + ")";
                        OleDbCommand command = new OleDbCommand(myStr1, connection);
                        command.Transaction = transactionAutoAction;
                        command.ExecuteNonQuery();
                        countMakedOperations++;

                        //выбираем последний экземпляр для записи его в МИНУС у операций:
                        int ID = 0;

                        // As in the other branches, the identity is read through the insert's
                        // command so it stays in the transaction.
                        string myStr3 = "Select @@Identity";
                        using (OleDbCommand command2 = new OleDbCommand(myStr1, connection))
                        {
                            command.CommandText = myStr3;
                            command2.Transaction = transactionAutoAction;
                            ID = Convert.ToInt32(command.ExecuteScalar());
                        }

                        //вместо выборки предметов - обновление записей:
                        string myCommandUpdate = "UPDATE Objects SET Minus = " + ID + " WHERE Minus IS Null " + tempEqual1 + " AND Objects.FactPlan = " + factPlan;
                        // A single update closes every open object matching the filter and this
                        // FactPlan. Unlike Change, there is no TypeObject or execution-time
                        // condition, and an empty filter closes all open objects of this FactPlan.
                        OleDbCommand deleteCommand = new OleDbCommand(myCommandUpdate, connection);
                        deleteCommand.Transaction = transactionAutoAction;
                        deleteCommand.ExecuteNonQuery();
                    }
                }
                // Commit is reached only when no exception was thrown, so the last-run moment and
                // all operations and object versions are saved together.
                transactionAutoAction.Commit();
            }
            catch (Exception ee)
            {
                // A failing rollback is swallowed so that the original error is still reported.
                try
                {
                    transactionAutoAction.Rollback();//что бы не пойти на попятную - откатываем все операции
                }
                catch (Exception) { }
                // goodAction lets the caller see that the run failed; the cursor is set back to
                // the default before the modal error box appears.
                goodAction = false;
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
