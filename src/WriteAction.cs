/*
 * Records what OperationForm set up when OK is pressed, writing into the login's Access base and,
 * for hand-overs, into the Delivery base and the receiver's base. startOk commits pending grid
 * edits and checks the receiver, then opens one transaction on the login's connection. It reads
 * the temp tables grouped by thing number and the Objects column formats, then branches on
 * _typeCall to helpers that insert or update Operations rows and mark or insert Objects rows.
 * Things are versioned: disposing of a thing sets its Minus to the action's ID, and a new version
 * is a new row with Plus set to that ID. Hand-overs write their second base in a separate
 * transaction, committed inside the helper before the login's transaction commits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace PrivoRio
{
    /// <summary>
    /// Writes what the user set in OperationForm when OK is pressed: the Operations row and the Objects rows
    /// (Plus = the action that made a thing, Minus = the action that disposed of it), in one transaction on the
    /// login's base. The things come from the temp tables tempInObject (IDBase = the thing's ID) and tempOutObject
    /// (one thing per NumberObjectOut, TrueName = column of Objects), the action's fields from the operation grid.
    /// </summary>
    public class WriteAction
    {
        private Culture getCulture = new Culture();
        /// <summary>
        /// Used only by writeReceiver, after the handed-over things are written in the receiver's
        /// base.
        /// </summary>
        private AutoJoin joinElements = new AutoJoin();

        /// <summary>
        /// Shared base holding DeliveryTable (local hand-overs) and SendWWW/SendWWWObjects (web
        /// hand-overs); |DataDirectory| is resolved by ADO.NET to the application's data directory.
        /// </summary>
        private const string deliveryBase = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        /// <summary>
        /// {0} is filled by string.Format with the receiver's login, as writeReceiver and
        /// deleteOperation do, so each local login has its own base file.
        /// </summary>
        private const string userBase = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\UserBase\{0}.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

        /// <summary>
        /// typeCall 0 add, 1 join, 2 change, 3 hand over, 4 split, 5 delete, 6 change an action, 7 delete an
        /// action, 9 change a property of many things, 12 change many actions. On success the dialog closes with
        /// wasNotCancelled set; on an error everything is rolled back and the dialog stays open.
        /// </summary>
        public void startOk(OleDbConnection connection, OperationForm operationForm, OleDbConnection connectionContragent, MainForm mainForm)
        {
            // Ends any cell still being edited in each grid, so a value typed but not yet
            // committed reaches the grid's data source before anything below reads it.
            operationForm.inputMyDataGridView.EndEdit();
            operationForm.outputMyDataGridView.EndEdit();
            operationForm.operationMyDataGridView.EndEdit();

            // A hand-over goes to a local login (its base file exists) or, with a web login, to "login.subLogin".
            string receiver = operationForm.comboBoxContragent.Text.Trim();
            // A receiver such as "north.depot" counts as a web receiver only when a web login is
            // set in Settings; with Login empty the same text is treated as a local login name,
            // and its base file must exist.
            bool web = receiver.Contains(".") && !string.IsNullOrEmpty(Properties.Settings.Default.Login);
            // This check runs before the transaction starts, so an unknown local receiver writes
            // nothing and leaves the dialog open.
            if (operationForm._typeCall == 3 && !web && (receiver == "" || !new FileInfo("DataBase/UserBase/" + receiver + ".accdb").Exists))
            {
                // Message 27 explains the missing receiver; message 1 is the caption used for
                // every error box here.
                MessageBox.Show(getCulture.getMessage(27), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Every helper sets command.Transaction to this transaction, because OleDb refuses to
            // run a command on a connection with a pending transaction unless the command is
            // enlisted in it.
            OleDbTransaction transaction = connection.BeginTransaction();
            try
            {
                int typeCall = operationForm._typeCall;
                int idOperation = 0;
                // Input things keyed by NumberObjectIn; each list holds the rows (fields) of one
                // thing, and its first row carries IDBase.
                SortedDictionary<int, List<DataRow>> inThings = readThings(connection, transaction, "tempInObject", "NumberObjectIn");
                // Output things keyed by NumberObjectOut; each row names an Objects column in
                // TrueName and its value in ValueObjectOut.
                SortedDictionary<int, List<DataRow>> outThings = readThings(connection, transaction, "tempOutObject", "NumberObjectOut");
                // Formats of the Objects columns (0); only columns listed here are written to
                // Objects by the helpers that receive this map.
                Dictionary<string, string> formats = readFormats(connection, transaction, 0);

                // Add, join, split and delete share one path: a single new action, every input
                // thing disposed of, and, except for delete, every output thing inserted with Plus
                // = that action.
                if (typeCall == 0 || typeCall == 1 || typeCall == 4 || typeCall == 5)
                {
                    // 1 add, 2/3 join mechanically/chemically, 6/7 split mechanically/chemically, 8 delete
                    int typeOperation = 1;
                    // For example typeCall 4 with radioButtonM unchecked gives 7, a chemical
                    // split; typeCall 0 keeps 1.
                    if (typeCall == 1) { typeOperation = operationForm.radioButtonM.Checked ? 2 : 3; }
                    else if (typeCall == 4) { typeOperation = operationForm.radioButtonM.Checked ? 6 : 7; }
                    else if (typeCall == 5) { typeOperation = 8; }
                    // insertOperation returns the new action's ID, read back with @@Identity.
                    idOperation = insertOperation(connection, transaction, typeOperation, operationForm);

                    // Keeps the ID of the last input thing after the loop, in ascending
                    // NumberObjectIn order; a split uses it below as the default OldID of its
                    // parts.
                    int idSplit = 0;
                    foreach (List<DataRow> thing in inThings.Values)
                    {
                        idSplit = Convert.ToInt32(thing[0]["IDBase"]);
                        // The thing's row stays in Objects; only its Minus now points to this
                        // action.
                        setMinus(connection, transaction, idSplit, idOperation);
                        // A thing joined only in part (its value lowered in the dialog, kept in tempInObject2) leaves its remainder.
                        if (typeCall == 1 && operationForm.oldObjects.Contains(idSplit))
                        {
                            // Runs after setMinus; the remainder row is a copy without Minus, so
                            // it becomes a current thing made by this join.
                            writeRemainder(connection, transaction, idSplit, idOperation, formats);
                        }
                    }
                    // A delete (5) makes no new things; its inputs are only disposed of.
                    if (typeCall != 5)
                    {
                        // A join mechanically makes a thing of parts (TypeObject 2), chemically a uniform one (1).
                        object typeObject = null;
                        // For add and split typeObject stays null, so each output thing keeps the
                        // TypeObject of its own first row.
                        if (typeOperation == 2) { typeObject = 2; }
                        else if (typeOperation == 3) { typeObject = 1; }
                        foreach (List<DataRow> thing in outThings.Values)
                        {
                            // The parts of a split point back (OldID) to the thing split, or to the part it was made of.
                            object oldID = DBNull.Value;
                            // thing[0]["OldID"] is DBNull for a part with no origin, whose
                            // ToString is "", so that part points back to idSplit.
                            if (typeCall == 4) { oldID = thing[0]["OldID"].ToString() != "" ? thing[0]["OldID"] : idSplit; }
                            // Values come from the ValueObjectOut column; a thing whose values are
                            // all blank is skipped inside insertThing.
                            insertThing(connection, transaction, thing, "ValueObjectOut", typeObject ?? thing[0]["TypeObject"], idOperation, oldID, operationForm._StatusPlanOrFact, formats);
                        }
                    }
                }
                else if (typeCall == 2 || typeCall == 9)
                {
                    // A change disposes of the old version and makes the new one; many things take the values that were filled in.
                    idOperation = insertOperation(connection, transaction, 4, operationForm);
                    // Every input thing gets a new version, all under the single change action
                    // created just above.
                    foreach (KeyValuePair<int, List<DataRow>> thing in inThings)
                    {
                        // A single change (2) pairs input thing n with output thing n; a change of
                        // many things (9) gives every input thing the fields of output thing 1.
                        int number = typeCall == 2 ? thing.Key : 1;
                        // With no matching output thing the list is empty, so the new version is
                        // an exact copy of the old with only Plus changed.
                        List<DataRow> fields = outThings.ContainsKey(number) ? outThings[number] : new List<DataRow>();
                        // keepEmpty is true only for a single change: there a blank field clears
                        // the column to NULL, while for many things a blank field leaves each
                        // thing's own value.
                        changeThing(connection, transaction, Convert.ToInt32(thing.Value[0]["IDBase"]), fields, typeCall == 2, idOperation, formats);
                    }
                }
                else if (typeCall == 3)
                {
                    // 5 hand over, 10 hand over via the web; the things leave this login
                    idOperation = insertOperation(connection, transaction, web ? 10 : 5, operationForm);
                    // Every handed-over thing is disposed of in this base under the hand-over
                    // action.
                    foreach (List<DataRow> thing in inThings.Values)
                    {
                        setMinus(connection, transaction, Convert.ToInt32(thing[0]["IDBase"]), idOperation);
                    }
                    if (web)
                    {
                        // Only queues the things in the Delivery base; nothing reaches the
                        // receiver until the exchange uploads the SendWWW row.
                        writeSendWWW(operationForm, receiver, idOperation, outThings);
                    }
                    else
                    {
                        // Commits the receiver's side in its own transaction before this one
                        // commits; an exception from it lands in the catch below and rolls back
                        // this base.
                        writeReceiver(connection, operationForm, connectionContragent, receiver, idOperation, inThings, outThings);
                    }
                }
                else if (typeCall == 6)
                {
                    // _idOper is the existing action being edited, so no new action row is made
                    // for its fields.
                    idOperation = operationForm._idOper;
                    // With dates true, blank fields are written as NULL and the registration,
                    // execution and probability values are overwritten too.
                    updateOperation(connection, transaction, idOperation, operationForm, true);
                    // Things the action made that were changed in the dialog and not yet disposed of get a new version.
                    int idChange = 0;
                    foreach (List<DataRow> thing in outThings.Values)
                    {
                        int idThing = Convert.ToInt32(thing[0]["IDBase"]);
                        // isChanged compares the dialog's values with the row in the base; an
                        // unchanged thing keeps its row untouched.
                        if (thing[0]["MinusYes"].ToString() != "1" && isChanged(connection, transaction, idThing, thing, formats))
                        {
                            if (idChange == 0)
                            {
                                // The change action's only field is the comment text from message
                                // 249, not the dialog's fields.
                                idChange = insertOperation(connection, transaction, 4, operationForm, getCulture.getMessage(249));
                            }
                            // keepEmpty is true, so a field emptied in the dialog becomes NULL in
                            // the new version.
                            changeThing(connection, transaction, idThing, thing, true, idChange, formats);
                        }
                    }
                }
                else if (typeCall == 7)
                {
                    // _userName identifies this login as Sender in the Delivery base, so a
                    // hand-over can be taken back.
                    deleteOperation(connection, transaction, operationForm._idOper, operationForm._userName);
                }
                else if (typeCall == 12)
                {
                    // With dates false only filled fields are written: if Comment is typed and
                    // everything else is blank, each selected action gets just the new Comment.
                    foreach (int id in operationForm._ids)
                    {
                        updateOperation(connection, transaction, id, operationForm, false);
                    }
                }

                // Reached only if every step above succeeded, so the dialog closes only with
                // everything written.
                transaction.Commit();
                // Tells the caller the dialog ended with OK rather than Cancel.
                operationForm.wasNotCancelled = true;
                // ends the modal dialog (ShowDialog returns)
                operationForm.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                try
                {
                    // A failing rollback is swallowed so that the original exception's message is
                    // the one shown.
                    transaction.Rollback();
                }
                catch (Exception)
                {
                }
                // The dialog stays open with its values, so the user can correct them and press OK
                // again.
                MessageBox.Show(exception.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Rows of a temp table grouped by thing number
        private SortedDictionary<int, List<DataRow>> readThings(OleDbConnection connection, OleDbTransaction transaction, string table, string number)
        {
            // The table and column names are concatenated into the SQL; this class passes only the
            // constant temp-table names.
            OleDbCommand command = new OleDbCommand("SELECT * FROM " + table + " ORDER BY " + number, connection);
            command.Transaction = transaction;
            // Filled through the transaction so the read sees the rows as this transaction does.
            DataTable rows = new DataTable(table);
            new OleDbDataAdapter(command).Fill(rows);
            SortedDictionary<int, List<DataRow>> things = new SortedDictionary<int, List<DataRow>>();
            foreach (DataRow row in rows.Rows)
            {
                // Rows whose thing number is empty belong to no thing and are skipped.
                if (row[number].ToString() == "")
                {
                    continue;
                }
                // For example rows numbered 2, 1, 2 give {1: [row], 2: [row, row]};
                // SortedDictionary yields the keys in ascending order whatever the row order.
                int n = Convert.ToInt32(row[number]);
                if (!things.ContainsKey(n))
                {
                    things.Add(n, new List<DataRow>());
                }
                things[n].Add(row);
            }
            return things;
        }

        // Columns of Objects (0) or Operations (1) that the user sees, with their format "Текст" or "Число"
        private Dictionary<string, string> readFormats(OleDbConnection connection, OleDbTransaction transaction, int objectOrOperation)
        {
            // Columns lists the user-visible columns of Objects (0) or Operations (1) with their
            // format.
            OleDbCommand command = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = ?", connection);
            command.Parameters.AddWithValue("?", objectOrOperation);
            command.Transaction = transaction;
            // The reader runs inside the transaction like every other command on this connection.
            OleDbDataReader reader = command.ExecuteReader();
            Dictionary<string, string> formats = new Dictionary<string, string>();
            while (reader.Read())
            {
                // If a column name appears twice, the later row's format wins.
                formats[reader["NameColumnBase"].ToString()] = reader["Format"].ToString();
            }
            reader.Close();
            return formats;
        }

        // A value typed in the dialog as the column stores it: an empty one is NULL, a number is written with either separator
        private object toValue(string value, string format)
        {
            // A blank or whitespace-only value becomes DBNull, clearing the column instead of
            // storing an empty string.
            if (value.Trim() == "")
            {
                return DBNull.Value;
            }
            if (format == "Число")
            {
                // Either decimal separator is accepted: "3,5" and "3.5" both give 3.5. Text that
                // is not a number throws FormatException, which startOk catches, rolling
                // everything back.
                return double.Parse(value.Trim().Replace(",", "."), CultureInfo.InvariantCulture);
            }
            // Text columns store the value trimmed of surrounding spaces.
            return value.Trim();
        }

        /// <summary>
        /// Drops the fraction of a second from a picker's value, for every date written by this
        /// class.
        /// </summary>
        private DateTime toSeconds(DateTime value)
        {
            // Ticks % TicksPerSecond is the sub-second part (10,000,000 ticks per second); for
            // example 12:30:45.678 becomes 12:30:45.000.
            return value.AddTicks(-(value.Ticks % TimeSpan.TicksPerSecond));
        }

        // Comment and the user's own fields of the action, as the operation grid shows them
        private Dictionary<string, object> operationFields(OleDbConnection connection, OleDbTransaction transaction, OperationForm operationForm, bool keepEmpty)
        {
            // Formats of the Operations columns (1); grid rows naming other columns are ignored.
            Dictionary<string, string> formats = readFormats(connection, transaction, 1);
            Dictionary<string, object> fields = new Dictionary<string, object>();
            DataTable tableOperation = operationForm.operationMyDataGridView.DataSource as DataTable;
            // A grid without a DataTable source gives no fields, and the action is then written
            // with its fixed columns only.
            if (tableOperation == null)
            {
                return fields;
            }
            foreach (DataRow row in tableOperation.Rows)
            {
                string name = row["TrueName"].ToString();
                string value = row["ValueOperation"].ToString();
                // keepEmpty decides whether a blank value is written as NULL or left out of the
                // statement.
                if (formats.ContainsKey(name) && (keepEmpty || value.Trim() != ""))
                {
                    // Keys are the TrueName column names, bracketed later as SQL identifiers.
                    fields[name] = toValue(value, formats[name]);
                }
            }
            return fields;
        }

        // comment, when given, takes the place of the dialog's fields
        private int insertOperation(OleDbConnection connection, OleDbTransaction transaction, int typeOperation, OperationForm operationForm, string comment = null)
        {
            // The dialog's fields are read first and replaced when comment is given, so a change
            // action created by typeCall 6 carries only its comment.
            Dictionary<string, object> fields = operationFields(connection, transaction, operationForm, false);
            if (comment != null)
            {
                fields = new Dictionary<string, object>();
                fields["Comment"] = comment;
            }
            string names = "";
            string marks = "";
            // Names and values come from the same unmodified Dictionary, whose Keys and Values
            // enumerate in matching order, which keeps each ? in line with its column.
            foreach (string name in fields.Keys)
            {
                names += ", [" + name + "]";
                marks += ", ?";
            }
            // OleDb parameters are positional: each ? takes the next AddWithValue in order, and
            // the "?" names do nothing.
            OleDbCommand command = new OleDbCommand("INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan" + names + ") VALUES (?, ?, ?, ?, ?" + marks + ")", connection);
            command.Parameters.AddWithValue("?", typeOperation);
            command.Parameters.AddWithValue("?", toSeconds(operationForm.dateTimePickerRegistration.Value));
            command.Parameters.AddWithValue("?", toSeconds(operationForm.dateTimePickerExecution.Value));
            command.Parameters.AddWithValue("?", Convert.ToInt32(operationForm.numericOperation.Value));
            // _StatusPlanOrFact is stored as FactPlan, both for the action here and for the things
            // insertThing writes.
            command.Parameters.AddWithValue("?", operationForm._StatusPlanOrFact);
            foreach (object value in fields.Values)
            {
                command.Parameters.AddWithValue("?", value);
            }
            command.Transaction = transaction;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
            // Run on the same command, and so on the same connection and transaction, @@Identity
            // returns the ID the INSERT just made; the parameters are cleared because this query
            // takes none.
            command.CommandText = "Select @@Identity";
            return Convert.ToInt32(command.ExecuteScalar());
        }

        // An action changed in place: its fields, and with dates its registration, execution and probability
        private void updateOperation(OleDbConnection connection, OleDbTransaction transaction, int idOperation, OperationForm operationForm, bool dates)
        {
            // keepEmpty follows dates: editing one action clears emptied fields, editing many only
            // writes the filled ones.
            Dictionary<string, object> fields = operationFields(connection, transaction, operationForm, dates);
            List<object> values = new List<object>();
            string sets = "";
            if (dates)
            {
                sets = "TimeRegistration = ?, TimeExecution = ?, Probability = ?, ";
                values.Add(toSeconds(operationForm.dateTimePickerRegistration.Value));
                values.Add(toSeconds(operationForm.dateTimePickerExecution.Value));
                values.Add(Convert.ToInt32(operationForm.numericOperation.Value));
            }
            foreach (KeyValuePair<string, object> field in fields)
            {
                sets += "[" + field.Key + "] = ?, ";
                values.Add(field.Value);
            }
            // With dates false and no filled field there is nothing to set, and no statement is
            // run.
            if (sets == "")
            {
                return;
            }
            // TrimEnd removes the trailing ", " left by the loop above; the action's ID is the
            // last parameter, matching the WHERE ?.
            OleDbCommand command = new OleDbCommand("UPDATE Operations SET " + sets.TrimEnd(',', ' ') + " WHERE ID = ?", connection);
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value);
            }
            command.Parameters.AddWithValue("?", idOperation);
            command.Transaction = transaction;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Disposes of a thing by setting its Minus to the action's ID; the row itself is kept.
        /// </summary>
        private void setMinus(OleDbConnection connection, OleDbTransaction transaction, int idThing, int idOperation)
        {
            OleDbCommand command = new OleDbCommand("UPDATE Objects SET Minus = ? WHERE ID = ?", connection);
            command.Parameters.AddWithValue("?", idOperation);
            command.Parameters.AddWithValue("?", idThing);
            command.Transaction = transaction;
            command.ExecuteNonQuery();
        }

        // A new thing from one thing of a temp table; a thing with no value at all is not written
        private void insertThing(OleDbConnection connection, OleDbTransaction transaction, List<DataRow> fields, string valueColumn, object typeObject, int plus, object oldID, int factPlan, Dictionary<string, string> formats)
        {
            string names = "";
            string marks = "";
            List<object> values = new List<object>();
            foreach (DataRow field in fields)
            {
                // TrueName names the Objects column; valueColumn picks the value column of the
                // temp table.
                string name = field["TrueName"].ToString();
                string value = field[valueColumn].ToString();
                // Only visible Objects columns with a non-blank value are written, and a column
                // repeated within one thing keeps its first value.
                if (formats.ContainsKey(name) && value.Trim() != "" && !names.Contains("[" + name + "]"))
                {
                    names += "[" + name + "], ";
                    marks += "?, ";
                    values.Add(toValue(value, formats[name]));
                }
            }
            // For example an output thing whose values were all left blank produces no Objects
            // row, while its action is still written.
            if (names == "")
            {
                return;
            }
            // Column names go first in the list, so the values added first match the marks and the
            // four fixed columns come last.
            OleDbCommand command = new OleDbCommand("INSERT INTO Objects (" + names + "TypeObject, Plus, OldID, FactPlan) VALUES (" + marks + "?, ?, ?, ?)", connection);
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value);
            }
            // A TypeObject that is DBNull or an empty string is stored as 0.
            command.Parameters.AddWithValue("?", typeObject.ToString() == "" ? 0 : Convert.ToInt32(typeObject));
            command.Parameters.AddWithValue("?", plus);
            // oldID may be DBNull, leaving the thing with no origin.
            command.Parameters.AddWithValue("?", oldID);
            command.Parameters.AddWithValue("?", factPlan);
            command.Transaction = transaction;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads one Objects row by ID; with no such row, Rows[0] throws and the caller's
        /// transaction is rolled back.
        /// </summary>
        private DataRow readThing(OleDbConnection connection, OleDbTransaction transaction, int idThing)
        {
            OleDbCommand command = new OleDbCommand("SELECT * FROM Objects WHERE ID = ?", connection);
            command.Parameters.AddWithValue("?", idThing);
            command.Transaction = transaction;
            DataTable table = new DataTable("Objects");
            new OleDbDataAdapter(command).Fill(table);
            return table.Rows[0];
        }

        // The old version gets Minus = the change; the new one is its copy with the dialog's values (all of them, or
        // only the filled ones) and Plus = the change.
        private void changeThing(OleDbConnection connection, OleDbTransaction transaction, int idThing, List<DataRow> fields, bool keepEmpty, int idOperation, Dictionary<string, string> formats)
        {
            // The old row is read before setMinus; the copy below leaves out Minus and ID anyway,
            // so the new version starts current and gets a fresh autonumber.
            DataRow old = readThing(connection, transaction, idThing);
            setMinus(connection, transaction, idThing, idOperation);
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (DataColumn column in old.Table.Columns)
            {
                if (column.ColumnName != "ID" && column.ColumnName != "Minus")
                {
                    values[column.ColumnName] = old[column];
                }
            }
            // The new version is made by the change action; OldID and every other column are
            // copied unchanged.
            values["Plus"] = idOperation;
            foreach (DataRow field in fields)
            {
                string name = field["TrueName"].ToString();
                string value = field["ValueObjectOut"].ToString();
                // Only visible fields that exist in Objects are taken. For example, with keepEmpty
                // true a blank Color sets NULL; with it false the old Color stays.
                if (formats.ContainsKey(name) && values.ContainsKey(name) && (keepEmpty || value.Trim() != ""))
                {
                    values[name] = toValue(value, formats[name]);
                }
            }
            writeRow(connection, transaction, values);
        }

        /// <summary>
        /// Inserts a whole Objects row from a column-to-value map, as built by changeThing and
        /// writeRemainder.
        /// </summary>
        private void writeRow(OleDbConnection connection, OleDbTransaction transaction, Dictionary<string, object> values)
        {
            string names = "";
            string marks = "";
            foreach (string name in values.Keys)
            {
                names += "[" + name + "], ";
                marks += "?, ";
            }
            // TrimEnd drops the trailing ", " from both lists; names and values come from the same
            // map in matching order.
            OleDbCommand command = new OleDbCommand("INSERT INTO Objects (" + names.TrimEnd(',', ' ') + ") VALUES (" + marks.TrimEnd(',', ' ') + ")", connection);
            foreach (object value in values.Values)
            {
                command.Parameters.AddWithValue("?", value);
            }
            command.Transaction = transaction;
            command.ExecuteNonQuery();
        }

        // What is left of a thing joined in part: its numbers less the part taken (tempInObject2)
        private void writeRemainder(OleDbConnection connection, OleDbTransaction transaction, int idThing, int idOperation, Dictionary<string, string> formats)
        {
            // The remainder starts as a copy of the joined thing, then each number column is
            // reduced by the part that was taken.
            DataRow old = readThing(connection, transaction, idThing);
            // tempInObject2 holds, per field, the part of the thing that went into the join
            // (ValueObjectIn).
            OleDbCommand command = new OleDbCommand("SELECT * FROM tempInObject2 WHERE IDBase = ?", connection);
            command.Parameters.AddWithValue("?", idThing);
            command.Transaction = transaction;
            DataTable taken = new DataTable("tempInObject2");
            new OleDbDataAdapter(command).Fill(taken);
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (DataColumn column in old.Table.Columns)
            {
                if (column.ColumnName != "ID" && column.ColumnName != "Minus")
                {
                    values[column.ColumnName] = old[column];
                }
            }
            // The remainder is made by the join action and points back to the thing it was left
            // from.
            values["Plus"] = idOperation;
            values["OldID"] = idThing;
            foreach (DataRow field in taken.Rows)
            {
                string name = field["TrueName"].ToString();
                // Only number columns with a stored value are reduced; text columns keep their old
                // value.
                if (formats.ContainsKey(name) && formats[name] == "Число" && values.ContainsKey(name) && old[name].ToString() != "")
                {
                    object part = toValue(field["ValueObjectIn"].ToString(), "Число");
                    // For example Weight 10 with 4 taken becomes 6; a blank taken value counts as
                    // 0 and leaves 10. toValue returns a boxed double here, so the cast holds.
                    values[name] = Convert.ToDouble(old[name]) - (part == DBNull.Value ? 0 : (double)part);
                }
            }
            writeRow(connection, transaction, values);
        }

        // Whether the dialog's values of a thing differ from what the base holds
        private bool isChanged(OleDbConnection connection, OleDbTransaction transaction, int idThing, List<DataRow> fields, Dictionary<string, string> formats)
        {
            // Reads the stored row to compare with the dialog's fields.
            DataRow old = readThing(connection, transaction, idThing);
            foreach (DataRow field in fields)
            {
                string name = field["TrueName"].ToString();
                // Fields that are not visible or not columns of Objects never count as changes.
                if (!formats.ContainsKey(name) || !old.Table.Columns.Contains(name))
                {
                    continue;
                }
                string value = field["ValueObjectOut"].ToString().Trim();
                // The default test is a trimmed string comparison, so a blank field and a NULL
                // column count as the same.
                bool same = value == old[name].ToString().Trim();
                if (formats[name] == "Число" && value != "" && old[name] != DBNull.Value)
                {
                    // Numbers are compared as doubles, so "3,50" in the dialog equals a stored 3.5
                    // even though the strings differ.
                    same = (double)toValue(value, "Число") == Convert.ToDouble(old[name]);
                }
                if (!same)
                {
                    return true;
                }
            }
            return false;
        }

        // A hand-over to another local login: the receiving action (9) and the things in the receiver's base, with
        // OldID = the thing here, joined there as the receiver's automatic joining wants, and the DeliveryTable row.
        private void writeReceiver(OleDbConnection connection, OperationForm operationForm, OleDbConnection connectionContragent, string receiver, int idOperation, SortedDictionary<int, List<DataRow>> inThings, SortedDictionary<int, List<DataRow>> outThings)
        {
            // Without a connection from the caller, the receiver's base is opened by its login; in
            // both cases it is closed in the finally below.
            if (connectionContragent == null)
            {
                connectionContragent = new OleDbConnection();
                connectionContragent.ConnectionString = string.Format(userBase, receiver);
                connectionContragent.Open();
            }
            // The Delivery base runs without a transaction, so its row is written at once,
            // independent of the two transactions.
            OleDbConnection connectionDelivery = new OleDbConnection();
            connectionDelivery.ConnectionString = deliveryBase;
            connectionDelivery.Open();
            OleDbTransaction transactionContragent = connectionContragent.BeginTransaction();
            try
            {
                // The receiving action (type 9) takes the dialog's fields that the receiver's own
                // Operations columns list, since operationFields reads formats through this
                // connection.
                int idReceiver = insertOperation(connectionContragent, transactionContragent, 9, operationForm);
                // The receiver's Objects formats decide which fields of the handed-over things are
                // kept there.
                Dictionary<string, string> formats = readFormats(connectionContragent, transactionContragent, 0);
                // Empties the receiver's tempOutObject so it holds only this hand-over's things
                // while the automatic joining runs; it is emptied again afterwards.
                new OleDbCommand("DELETE FROM tempOutObject", connectionContragent) { Transaction = transactionContragent }.ExecuteNonQuery();
                foreach (KeyValuePair<int, List<DataRow>> thing in outThings)
                {
                    // Output thing n points back to input thing n of this base; with no input of
                    // that number its OldID is NULL.
                    object oldID = inThings.ContainsKey(thing.Key) ? inThings[thing.Key][0]["IDBase"] : DBNull.Value;
                    // Each handed-over thing becomes a current thing in the receiver's base, made
                    // by the receiving action.
                    insertThing(connectionContragent, transactionContragent, thing.Value, "ValueObjectOut", thing.Value[0]["TypeObject"], idReceiver, oldID, operationForm._StatusPlanOrFact, formats);
                    foreach (DataRow field in thing.Value)
                    {
                        // The same fields are also copied into the receiver's tempOutObject, keyed
                        // by the same thing number.
                        OleDbCommand command = new OleDbCommand("INSERT INTO tempOutObject (NameObjectOut, ValueObjectOut, NumberObjectOut, Format, TypeObject, TrueName) VALUES (?, ?, ?, ?, ?, ?)", connectionContragent);
                        command.Parameters.AddWithValue("?", field["NameObjectOut"].ToString());
                        command.Parameters.AddWithValue("?", field["ValueObjectOut"].ToString());
                        command.Parameters.AddWithValue("?", thing.Key);
                        command.Parameters.AddWithValue("?", field["Format"].ToString());
                        command.Parameters.AddWithValue("?", field["TypeObject"].ToString());
                        command.Parameters.AddWithValue("?", field["TrueName"].ToString());
                        command.Transaction = transactionContragent;
                        command.ExecuteNonQuery();
                    }
                }
                // Called after the things and their temp rows are written, inside the receiver's
                // transaction, with both connections.
                joinElements.avtoAddRowContragent(connection, operationForm, connectionContragent, transactionContragent);
                new OleDbCommand("DELETE FROM tempOutObject", connectionContragent) { Transaction = transactionContragent }.ExecuteNonQuery();

                // Links the sender's hand-over to the receiver's action; deleteOperation finds the
                // receiving action through this row.
                OleDbCommand commandDelivery = new OleDbCommand("INSERT INTO DeliveryTable (Sender, Receiver, OperationSender, OperationReceiver) VALUES (?, ?, ?, ?)", connectionDelivery);
                commandDelivery.Parameters.AddWithValue("?", operationForm._userName);
                commandDelivery.Parameters.AddWithValue("?", receiver);
                commandDelivery.Parameters.AddWithValue("?", idOperation);
                commandDelivery.Parameters.AddWithValue("?", idReceiver);
                commandDelivery.ExecuteNonQuery();
                transactionContragent.Commit();
            }
            catch (Exception)
            {
                try
                {
                    transactionContragent.Rollback();
                }
                catch (Exception)
                {
                }
                // Rethrown so startOk rolls back the sender's transaction as well.
                throw;
            }
            finally
            {
                connectionDelivery.Close();
                // Closes the receiver's base even when the caller passed the connection in.
                connectionContragent.Close();
            }
        }

        // A hand-over to "login.subLogin" of the web exchange: a SendWWW row (Status 0) with its things, which the
        // exchange timer uploads (MainForm.makeWWWEntry).
        private void writeSendWWW(OperationForm operationForm, string receiver, int idOperation, SortedDictionary<int, List<DataRow>> outThings)
        {
            OleDbConnection connectionDelivery = new OleDbConnection();
            connectionDelivery.ConnectionString = deliveryBase;
            connectionDelivery.Open();
            // Unlike writeReceiver, the Delivery base gets a transaction here, so the SendWWW row
            // and its things appear together or not at all.
            OleDbTransaction transactionDelivery = connectionDelivery.BeginTransaction();
            try
            {
                // The Comment field of the operation grid, "" when there is none; if several rows
                // name Comment, the last one wins.
                string comment = "";
                DataTable tableOperation = operationForm.operationMyDataGridView.DataSource as DataTable;
                if (tableOperation != null)
                {
                    foreach (DataRow row in tableOperation.Rows)
                    {
                        if (row["TrueName"].ToString() == "Comment") { comment = row["ValueOperation"].ToString(); }
                    }
                }
                OleDbCommand command = new OleDbCommand("INSERT INTO SendWWW (mySubLogin, alienLogin, alienSubLogin, dateRegistration, dateExecution, PlanFact, Probability, CountThings, Status, ID_Operation, Comment, Server) VALUES (?, ?, ?, ?, ?, ?, ?, ?, 0, ?, ?, ?)", connectionDelivery);
                command.Parameters.AddWithValue("?", operationForm._userName);
                // Split at the first dot: "north.depot" gives alienLogin "north" and alienSubLogin
                // "depot", and "a.b.c" gives "a" and "b.c".
                command.Parameters.AddWithValue("?", receiver.Substring(0, receiver.IndexOf('.')));
                command.Parameters.AddWithValue("?", receiver.Substring(receiver.IndexOf('.') + 1));
                command.Parameters.AddWithValue("?", toSeconds(operationForm.dateTimePickerRegistration.Value));
                command.Parameters.AddWithValue("?", toSeconds(operationForm.dateTimePickerExecution.Value));
                command.Parameters.AddWithValue("?", operationForm._StatusPlanOrFact);
                command.Parameters.AddWithValue("?", Convert.ToInt32(operationForm.numericOperation.Value));
                // CountThings counts every output thing, including one whose fields are all blank
                // and therefore gets no SendWWWObjects rows.
                command.Parameters.AddWithValue("?", outThings.Count);
                command.Parameters.AddWithValue("?", idOperation);
                command.Parameters.AddWithValue("?", comment);
                // The exchange server's address as saved in Settings at the time of sending.
                command.Parameters.AddWithValue("?", Properties.Settings.Default.Server);
                command.Transaction = transactionDelivery;
                command.ExecuteNonQuery();
                command.Parameters.Clear();
                command.CommandText = "Select @@Identity";
                // The new SendWWW ID, to which each field row below is tied.
                int idSend = Convert.ToInt32(command.ExecuteScalar());

                // The receiver reads numbers with the invariant culture (FormGetWWW).
                int number = 0;
                foreach (List<DataRow> thing in outThings.Values)
                {
                    number++;
                    foreach (DataRow field in thing)
                    {
                        string value = field["ValueObjectOut"].ToString().Trim();
                        // Blank values and rows without a column name are not sent.
                        if (value == "" || field["TrueName"].ToString() == "")
                        {
                            continue;
                        }
                        if (field["Format"].ToString() == "Число")
                        {
                            // The Format of the temp row decides the conversion: "3,5" is sent as
                            // "3.5".
                            value = ((double)toValue(value, "Число")).ToString(CultureInfo.InvariantCulture);
                        }
                        OleDbCommand commandObject = new OleDbCommand("INSERT INTO SendWWWObjects (IDSend, NumberObject, Field, ValueField, Format) VALUES (?, ?, ?, ?, ?)", connectionDelivery);
                        commandObject.Parameters.AddWithValue("?", idSend);
                        commandObject.Parameters.AddWithValue("?", number);
                        commandObject.Parameters.AddWithValue("?", field["TrueName"].ToString());
                        commandObject.Parameters.AddWithValue("?", value);
                        commandObject.Parameters.AddWithValue("?", field["Format"].ToString());
                        commandObject.Transaction = transactionDelivery;
                        commandObject.ExecuteNonQuery();
                    }
                }
                transactionDelivery.Commit();
            }
            catch (Exception)
            {
                try
                {
                    transactionDelivery.Rollback();
                }
                catch (Exception)
                {
                }
                throw;
            }
            finally
            {
                connectionDelivery.Close();
            }
        }

        // Deleting an action gives back the things it disposed of and removes those it made; a hand-over is
        // taken back from the receiver's base, a web hand-over not yet uploaded is not sent.
        private void deleteOperation(OleDbConnection connection, OleDbTransaction transaction, int idOperation, string userName)
        {
            // Things this action disposed of become current again.
            OleDbCommand command = new OleDbCommand("UPDATE Objects SET Minus = NULL WHERE Minus = ?", connection);
            command.Parameters.AddWithValue("?", idOperation);
            command.Transaction = transaction;
            command.ExecuteNonQuery();
            // Things this action made are removed.
            command = new OleDbCommand("DELETE FROM Objects WHERE Plus = ?", connection);
            command.Parameters.AddWithValue("?", idOperation);
            command.Transaction = transaction;
            command.ExecuteNonQuery();

            // The type is read before the action's row is deleted, since it decides whether a
            // hand-over must be undone.
            OleDbCommand commandType = new OleDbCommand("SELECT TypeOperation FROM Operations WHERE ID = ?", connection);
            commandType.Parameters.AddWithValue("?", idOperation);
            commandType.Transaction = transaction;
            // When no such row exists ExecuteScalar returns null, which Convert.ToInt32 turns into
            // 0, so the delivery part is skipped.
            int typeOperation = Convert.ToInt32(commandType.ExecuteScalar());

            command = new OleDbCommand("DELETE FROM Operations WHERE ID = ?", connection);
            command.Parameters.AddWithValue("?", idOperation);
            command.Transaction = transaction;
            command.ExecuteNonQuery();

            // Only hand-overs, local (5) or web (10), have a counterpart outside this base.
            if (typeOperation != 5 && typeOperation != 10)
            {
                return;
            }
            // This connection is outside the login's transaction; its deletes take effect at once.
            OleDbConnection connectionDelivery = new OleDbConnection();
            connectionDelivery.ConnectionString = deliveryBase;
            connectionDelivery.Open();
            try
            {
                if (typeOperation == 10)
                {
                    // Only rows of this login with Status 0 are deleted, field rows first while
                    // their SendWWW rows still match the subquery.
                    OleDbCommand commandSend = new OleDbCommand("DELETE FROM SendWWWObjects WHERE IDSend IN (SELECT ID FROM SendWWW WHERE ID_Operation = ? AND mySubLogin = ? AND Status = 0)", connectionDelivery);
                    commandSend.Parameters.AddWithValue("?", idOperation);
                    commandSend.Parameters.AddWithValue("?", userName);
                    commandSend.ExecuteNonQuery();
                    commandSend = new OleDbCommand("DELETE FROM SendWWW WHERE ID_Operation = ? AND mySubLogin = ? AND Status = 0", connectionDelivery);
                    commandSend.Parameters.AddWithValue("?", idOperation);
                    commandSend.Parameters.AddWithValue("?", userName);
                    commandSend.ExecuteNonQuery();
                    // The return runs through the finally, which closes the Delivery base.
                    return;
                }
                OleDbCommand commandDelivery = new OleDbCommand("SELECT * FROM DeliveryTable WHERE Sender = ? AND OperationSender = ?", connectionDelivery);
                commandDelivery.Parameters.AddWithValue("?", userName);
                commandDelivery.Parameters.AddWithValue("?", idOperation);
                OleDbDataReader reader = commandDelivery.ExecuteReader();
                string receiver = "";
                int idReceiver = 0;
                // With several rows the last one read gives the receiver and its action.
                while (reader.Read())
                {
                    receiver = reader["Receiver"].ToString();
                    idReceiver = Convert.ToInt32(reader["OperationReceiver"]);
                }
                reader.Close();
                // With no DeliveryTable row, or the receiver's base file gone, only this login's
                // side is undone.
                if (receiver == "" || !new FileInfo("DataBase/UserBase/" + receiver + ".accdb").Exists)
                {
                    return;
                }
                OleDbConnection connectionContragent = new OleDbConnection();
                connectionContragent.ConnectionString = string.Format(userBase, receiver);
                connectionContragent.Open();
                OleDbTransaction transactionContragent = connectionContragent.BeginTransaction();
                try
                {
                    // The things the receiving action made go first, then the receiving action
                    // itself.
                    foreach (string sql in new string[] { "DELETE FROM Objects WHERE Plus = ?", "DELETE FROM Operations WHERE ID = ?" })
                    {
                        OleDbCommand commandReceiver = new OleDbCommand(sql, connectionContragent);
                        commandReceiver.Parameters.AddWithValue("?", idReceiver);
                        commandReceiver.Transaction = transactionContragent;
                        commandReceiver.ExecuteNonQuery();
                    }
                    // The DeliveryTable row is removed before the receiver's transaction commits,
                    // on the Delivery connection, which has no transaction.
                    OleDbCommand commandRow = new OleDbCommand("DELETE FROM DeliveryTable WHERE Sender = ? AND OperationSender = ?", connectionDelivery);
                    commandRow.Parameters.AddWithValue("?", userName);
                    commandRow.Parameters.AddWithValue("?", idOperation);
                    commandRow.ExecuteNonQuery();
                    transactionContragent.Commit();
                }
                catch (Exception)
                {
                    try
                    {
                        transactionContragent.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                    // Rethrown so startOk rolls back the deletion in the login's base.
                    throw;
                }
                finally
                {
                    // The receiver's base is closed whether its transaction committed or rolled
                    // back.
                    connectionContragent.Close();
                }
            }
            finally
            {
                connectionDelivery.Close();
            }
        }
    }
}
