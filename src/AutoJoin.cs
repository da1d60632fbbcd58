/*
 * Merges rows of the Objects table that share the same text-column values into one new row whose
 * number columns hold the group's sums, and records each merge as an operation of type 3. Two
 * flags in the Parameter table control this: AutomaticJoint turns it on, and OnlyObjects limits it
 * to the object names listed in JointedObjects. testingAutoJoint copies both flags onto the main
 * form, and autoAddRow reads them from there, so testingAutoJoint must run first.
 * avtoAddRowContragent does the same kind of merge on a second connection for objects staged in
 * tempOutObject, and reads the flags itself. In every merge, the old rows are closed by setting
 * Minus to the new operation's id, and the new row points to that operation through Plus.
 */
namespace PrivoRio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;

    public class AutoJoin
    {
        /// <summary>
        /// Helper instances created once per AutoJoin; getRowsCount also carries a row count from
        /// its own call into the loop in avtoAddRowContragent.
        /// </summary>
        private RowsCountTempTable getRowsCount = new RowsCountTempTable();
        private ConvertDateToString convertDate = new ConvertDateToString();
        private SelectFromBase getFromBase = new SelectFromBase();
        private Culture getCulture = new Culture();

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal; for example,
        /// it's becomes it''s.
        /// </summary>
        private string escapeText(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Reads the AutomaticJoint and OnlyObjects parameters without a transaction and stores
        /// them on the form as autoJoint1 and autoJoint2; any nonzero value counts as on. If an
        /// error occurs, the cursor is restored, the error is shown under the title from message 1,
        /// and the flags keep their previous values.
        /// </summary>
        public void testingAutoJoint(OleDbConnection connection, MainForm mainForm)
        {
            try
            {
                mainForm.Cursor = Cursors.WaitCursor;
                int automaticJoint = 0;
                automaticJoint = this.getFromBase.getInt(connection, "Parameter", " WHERE NameParameter LIKE \"AutomaticJoint\"", "ValueParameter", null);
                if (automaticJoint == 0)
                {
                    mainForm.autoJoint1 = false;
                }
                else
                {
                    mainForm.autoJoint1 = true;
                }
                int onlyObjects = 0;
                onlyObjects = this.getFromBase.getInt(connection, "Parameter", " WHERE NameParameter LIKE \"OnlyObjects\"", "ValueParameter", null);
                if (onlyObjects == 0)
                {
                    mainForm.autoJoint2 = false;
                }
                else
                {
                    mainForm.autoJoint2 = true;
                }
            }
            catch (Exception ex)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs the whole merge in one transaction: all groups are committed together, and any
        /// failure rolls all of them back without a message. factOrPlan 1 restricts both objects
        /// and their adding operations to FactPlan = 1, and 0 restricts them to FactPlan 0 or null.
        /// Any other value applies no FactPlan filter but is still written to the new rows.
        /// </summary>
        public void autoAddRow(OleDbConnection connection, MainForm mainForm, int factOrPlan)
        {
            OleDbTransaction transaction = connection.BeginTransaction();
            try
            {
                // Taken once and used both to select objects whose adding operation has executed
                // by now and as the time of every merge operation, so merged rows pass the same
                // time filter.
                string dateNow = DateTime.Now.ToString("MM-dd-yyyy HH':'mm':'ss");
                List<string> jointedObjects = new List<string>();
                List<string> textColumns = new List<string>();
                List<string> numberColumns = new List<string>();
                if (mainForm.autoJoint1)
                {
                    mainForm.Cursor = Cursors.WaitCursor;
                    // Only object columns are read. Columns with the Текст format become grouping
                    // keys, columns with the Число format are summed, and any other format is
                    // ignored.
                    OleDbCommand columnsCommand = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = 0 ORDER BY NumberColumnTree", connection);
                    columnsCommand.Transaction = transaction;
                    OleDbDataReader columnsReader = columnsCommand.ExecuteReader();
                    while (columnsReader.Read())
                    {
                        if (columnsReader["Format"].ToString() == "Текст")
                        {
                            textColumns.Add(columnsReader["NameColumnBase"].ToString());
                        }
                        else if (columnsReader["Format"].ToString() == "Число")
                        {
                            numberColumns.Add(columnsReader["NameColumnBase"].ToString());
                        }
                    }
                    columnsReader.Close();
                    if (mainForm.autoJoint2)
                    {
                        // The name list is loaded only when autoJoint2 is on, which is also the
                        // only case in which it is consulted.
                        jointedObjects = this.getFromBase.getListString(connection, "JointedObjects", null, "NameObject", transaction);
                    }
                    string objectsFactPlan = "";
                    string operationsFactPlan = "";
                    // Both filters are appended to the outer query, the group query and the
                    // update, so all three see the same set of rows.
                    if (factOrPlan == 1)
                    {
                        objectsFactPlan = " and Objects.FactPlan = 1";
                        operationsFactPlan = " and o1.FactPlan = 1";
                    }
                    else if (factOrPlan == 0)
                    {
                        objectsFactPlan = " and (Objects.FactPlan = 0 or Objects.FactPlan is null)";
                        operationsFactPlan = " and (o1.FactPlan = 0 or o1.FactPlan is null)";
                    }
                    // Selects live objects only: Minus is null and the operation named by Plus has
                    // executed by dateNow. Each row read here seeds one candidate group.
                    OleDbCommand objectsCommand = new OleDbCommand("SELECT * FROM Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id WHERE Minus IS Null AND o1.TimeExecution <= #" + dateNow + "# " + objectsFactPlan + operationsFactPlan, connection);
                    objectsCommand.Transaction = transaction;
                    OleDbDataReader objectsReader = objectsCommand.ExecuteReader();
                    while (objectsReader.Read())
                    {
                        string conditions = "";
                        string textColumnNames = "";
                        string numberColumnNames = "";
                        string textValues = "";
                        // Builds a WHERE fragment that matches every text column to this row's
                        // value. When autoJoint2 is on and NameObject is not in jointedObjects,
                        // neither branch runs, textColumnNames stays empty, and the row is skipped
                        // below.
                        for (int i = 0; i < textColumns.Count; i++)
                        {
                            if (!mainForm.autoJoint2)
                            {
                                if (objectsReader[textColumns[i]].ToString() != "")
                                {
                                    conditions = conditions + " AND Objects.[" + textColumns[i] + "] = '" + this.escapeText(objectsReader[textColumns[i]].ToString()) + "'";
                                }
                                else
                                {
                                    // An empty value matches either an empty string or null, so
                                    // rows with blank text group together; the value here is
                                    // empty, so the literal is ''.
                                    conditions = conditions + " AND (Objects.[" + textColumns[i] + "] = '" + objectsReader[textColumns[i]].ToString() + "' OR Objects.[" + textColumns[i] + "] IS Null)";
                                }
                                textColumnNames = textColumnNames + "[" + textColumns[i] + "], ";
                                textValues = textValues + "'" + this.escapeText(objectsReader[textColumns[i]].ToString()) + "', ";
                            }
                            else if (mainForm.autoJoint2 && jointedObjects.IndexOf(objectsReader["NameObject"].ToString()) != -1)
                            {
                                if (objectsReader[textColumns[i]].ToString() != "")
                                {
                                    conditions = conditions + " AND Objects.[" + textColumns[i] + "] = '" + this.escapeText(objectsReader[textColumns[i]].ToString()) + "'";
                                }
                                else
                                {
                                    conditions = conditions + " AND (Objects.[" + textColumns[i] + "] = '" + objectsReader[textColumns[i]].ToString() + "' OR Objects.[" + textColumns[i] + "] IS Null)";
                                }
                                textColumnNames = textColumnNames + "[" + textColumns[i] + "], ";
                                textValues = textValues + "'" + this.escapeText(objectsReader[textColumns[i]].ToString()) + "', ";
                            }
                        }
                        // Number column names are gathered under the same gate as the text
                        // columns, so both lists are either filled or empty for a given row.
                        for (int j = 0; j < numberColumns.Count; j++)
                        {
                            if (!mainForm.autoJoint2)
                            {
                                numberColumnNames = numberColumnNames + "[" + numberColumns[j] + "], ";
                            }
                            else if (mainForm.autoJoint2 && jointedObjects.IndexOf(objectsReader["NameObject"].ToString()) != -1)
                            {
                                numberColumnNames = numberColumnNames + "[" + numberColumns[j] + "], ";
                            }
                        }
                        // Skipped when the row was filtered out by the name list or when there are
                        // no text columns at all.
                        if (textColumnNames != "")
                        {
                            OleDbCommand groupCommand = new OleDbCommand("SELECT * FROM Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id WHERE Minus IS Null AND o1.TimeExecution <= #" + dateNow + "# " + conditions + objectsFactPlan + operationsFactPlan, connection);
                            groupCommand.Transaction = transaction;
                            DataTable groupTable = new DataTable("Objects");
                            new OleDbDataAdapter(groupCommand).Fill(groupTable);
                            // A group of one row has nothing to merge. Rows merged earlier now
                            // carry Minus, so a later outer row from the same group finds only the
                            // new merged row, which has the same text values and a time equal to
                            // dateNow. Its count is 1, so that group is not merged twice.
                            if (groupTable.Rows.Count > 1)
                            {
                                object sum = 0;
                                string sumValues = "";
                                // Sums run over the rows already loaded into groupTable and are
                                // written as quoted literals in numberColumns order, matching
                                // numberColumnNames; for example, rows with Qty 2, 3 and 5 give
                                // '10'.
                                for (int k = 0; k < numberColumns.Count; k++)
                                {
                                    // Compute returns DBNull when every value in the column is
                                    // null, and null is then inserted.
                                    sum = groupTable.Compute("Sum(" + numberColumns[k] + ")", null);
                                    sumValues = sumValues + (sum == DBNull.Value ? " null, " : " '" + sum + "', ");
                                }
                                // Each piece was appended with a trailing ", ", so the lists are
                                // trimmed only once they are complete.
                                numberColumnNames = numberColumnNames.TrimEnd(',', ' ');
                                // The comment lists the group's text values with single quotes
                                // turned into double quotes, and an empty value (first '' then "")
                                // is shown as <пусто>; for example, 'red', '' becomes "red",
                                // <пусто>.
                                string commentValues = textValues.TrimEnd(',', ' ').Replace("'", "\"");
                                commentValues = commentValues.Replace("\"\"", "<пусто>");
                                sumValues = sumValues.TrimEnd(',', ' ');
                                // The merge operation is type 3 with probability 100, timed at
                                // dateNow and tagged with factOrPlan. Its comment starts with `
                                // followed by the label from message 331.
                                string insertOperation = "INSERT INTO Operations (TypeOperation,  TimeRegistration, TimeExecution, Probability, Comment, FactPlan) values(3 , #" + dateNow + "#, #" + dateNow + "#, 100, '`<" + this.getCulture.getMessage(331) + ": " + commentValues + ">', " + factOrPlan + ")";
                                OleDbCommand operationCommand = new OleDbCommand(insertOperation, connection);
                                operationCommand.Transaction = transaction;
                                string cmdText = insertOperation;
                                // The insert runs on a separate command; operationCommand is
                                // reused only afterwards, to read the identity.
                                new OleDbCommand(cmdText, connection)
                                {
                                    Transaction = transaction
                                }.ExecuteNonQuery();
                                int operationId = 0;
                                // @@Identity returns the last autonumber generated on this
                                // connection, so it runs right after the insert, inside the same
                                // transaction, to get the new operation's Id.
                                string identityQuery = "Select @@Identity";
                                operationCommand.CommandText = identityQuery;
                                operationId = Convert.ToInt32(operationCommand.ExecuteScalar());
                                // Closes the group by pointing Minus at the merge operation. It
                                // uses the same conditions and filters as the group query, so it
                                // hits the rows that were counted.
                                string updateObjects = "UPDATE Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id SET Minus = '" + operationId + "' WHERE Minus IS null AND o1.TimeExecution <= #" + dateNow + "#" + conditions + objectsFactPlan + operationsFactPlan;
                                new OleDbCommand(updateObjects, connection)
                                {
                                    Transaction = transaction
                                }.ExecuteNonQuery();
                                // The merged row is type 1, is linked to the merge operation
                                // through Plus, and carries the group's text values followed by
                                // the sums, in the same column order as the names.
                                string insertObject = "INSERT INTO Objects (TypeObject, Plus, " + textColumnNames + numberColumnNames + ", FactPlan) values(1, " + operationId + ", " + textValues + sumValues + ", " + factOrPlan + ")";
                                new OleDbCommand(insertObject, connection)
                                {
                                    Transaction = transaction
                                }.ExecuteNonQuery();
                            }
                        }
                    }
                    objectsReader.Close();
                    mainForm.Cursor = Cursors.Default;
                }
                // Commit also runs when autoJoint1 is off, which ends a transaction that did
                // nothing.
                transaction.Commit();
            }
            catch (Exception)
            {
                // Rollback failures are ignored, and the method returns normally either way, so a
                // caller cannot tell a failed merge from one that found nothing to merge.
                try
                {
                    transaction.Rollback();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Same merge as autoAddRow, for objects listed in tempOutObject, run inside the caller's
        /// transaction; errors are passed on to the caller, which rolls the transaction back.
        /// </summary>
        public void avtoAddRowContragent(OleDbConnection connection, OperationForm operationForm, OleDbConnection connectionContragent, OleDbTransaction transactionContragent)
        {
            try
            {
                bool automaticJoint = false;
                bool onlyObjects = false;
                List<string> jointedObjects = new List<string>();
                int automaticJointValue = 0;
                // Both flags are read on the contragent connection inside its transaction, so they
                // come from that database's Parameter table rather than from any form.
                automaticJointValue = this.getFromBase.getInt(connectionContragent, "Parameter", " WHERE NameParameter LIKE \"AutomaticJoint\"", "ValueParameter", transactionContragent);
                if (automaticJointValue == 0)
                {
                    automaticJoint = false;
                }
                else
                {
                    automaticJoint = true;
                }
                int onlyObjectsValue = 0;
                onlyObjectsValue = this.getFromBase.getInt(connectionContragent, "Parameter", " WHERE NameParameter LIKE \"OnlyObjects\"", "ValueParameter", transactionContragent);
                if (onlyObjectsValue == 0)
                {
                    onlyObjects = false;
                }
                else
                {
                    onlyObjects = true;
                }
                if (automaticJoint)
                {
                    if (onlyObjects)
                    {
                        // The name list is loaded only when OnlyObjects is set, but the per-group
                        // check below tests the form's _avtoJoint2 flag. If that flag is on while
                        // OnlyObjects is off, the list stays empty and every group is skipped.
                        jointedObjects = this.getFromBase.getListString(connectionContragent, "JointedObjects", null, "NameObject", transactionContragent);
                    }
                    // Staged objects in tempOutObject are numbered 1 to outCountRows by
                    // NumberObjectOut, and each number gathers one object's properties, one row
                    // per TrueName.
                    getRowsCount.outCountRows = this.getRowsCount.outputRowsCount(connectionContragent, transactionContragent);
                    for (int i = 1; i <= getRowsCount.outCountRows; i++)
                    {
                        string trueName = "";
                        string valueObject = "";
                        string format = "";
                        string conditions = "";
                        string columnNames = "";
                        string values = "";
                        string nameObject = "";
                        OleDbCommand tempCommand = new OleDbCommand("SELECT * FROM tempOutObject WHERE NumberObjectOut = " + i, connectionContragent);
                        tempCommand.Transaction = transactionContragent;
                        OleDbDataReader tempReader = tempCommand.ExecuteReader();
                        // Each row is one property: TrueName is a column name, ValueObjectOut its
                        // value and Format its type. The row whose TrueName is NameObject supplies
                        // the name checked against jointedObjects.
                        while (tempReader.Read())
                        {
                            trueName = tempReader["TrueName"].ToString();
                            valueObject = tempReader["ValueObjectOut"].ToString();
                            if (trueName == "NameObject")
                            {
                                nameObject = valueObject;
                            }
                            format = tempReader["Format"].ToString();
                            // The object column list is reread for every property row. Each column
                            // adds its own name followed by TypeObject, so TypeObject counts as a
                            // known column whenever any column exists.
                            OleDbCommand columnsCommand = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = 0", connectionContragent);
                            columnsCommand.Transaction = transactionContragent;
                            OleDbDataReader columnsReader = columnsCommand.ExecuteReader();
                            List<string> baseColumnNames = new List<string>();
                            List<string> formats = new List<string>();
                            while (columnsReader.Read())
                            {
                                baseColumnNames.Add(columnsReader["NameColumnBase"].ToString());
                                baseColumnNames.Add("TypeObject");
                                formats.Add(columnsReader["Format"].ToString());
                            }
                            columnsReader.Close();
                            // Only Текст properties take part; other formats add neither
                            // conditions nor columns. A non-empty value is used only when TrueName
                            // is a known column, while an empty value is added without that check
                            // and must match null.
                            if (format.Equals("Текст") && !valueObject.Equals(""))
                            {
                                if (baseColumnNames.Contains(tempReader["TrueName"].ToString()))
                                {
                                    // These bookkeeping names never become conditions, but they
                                    // are still copied into the new row's columns and values.
                                    if (trueName != "ID" && trueName != "TrueName" && trueName != "indexObjectOut" && trueName != "Format" && trueName != "TypeObject" && trueName != "minusYes")
                                    {
                                        conditions = conditions + " AND " + trueName + " = '" + this.escapeText(valueObject) + "'";
                                    }
                                    columnNames = columnNames + ", " + trueName;
                                    values = values + ", '" + this.escapeText(valueObject) + "'";
                                }
                            }
                            else if (format.Equals("Текст") && valueObject.Equals(""))
                            {
                                if (trueName != "ID" && trueName != "TrueName" && trueName != "indexObjectOut" && trueName != "Format" && trueName != "TypeObject" && trueName != "minusYes")
                                {
                                    conditions = conditions + " AND " + trueName + " IS null";
                                }
                                columnNames = columnNames + ", " + trueName;
                                values += ", null";
                            }
                        }
                        tempReader.Close();
                        // Object types 3 and 4 are excluded from candidate groups; the update
                        // below applies the same filter.
                        string selectObjects = "SELECT * FROM Objects WHERE Minus IS null AND TypeObject NOT LIKE '3' AND TypeObject NOT LIKE '4' " + conditions;
                        OleDbCommand objectsCommand = new OleDbCommand(selectObjects, connectionContragent);
                        objectsCommand.Transaction = transactionContragent;
                        DataTable objectsTable = new DataTable("Objects");
                        new OleDbDataAdapter(objectsCommand).Fill(objectsTable);
                        // A merge needs at least two matching rows; for example, three live rows
                        // with equal text properties give a count of 3 and go ahead, unless the
                        // form's _avtoJoint2 is on and nameObject is not listed.
                        int count = objectsTable.Rows.Count;
                        bool needJoin = true;
                        if (count <= 1)
                        {
                            needJoin = false;
                        }
                        if (operationForm._avtoJoint2 && jointedObjects.IndexOf(nameObject) == -1)
                        {
                            needJoin = false;
                        }
                        if (needJoin)
                        {
                            string sumColumns = "";
                            string sumValues = "";
                            // Every Double column in the loaded Objects rows is summed, whether or
                            // not it appears in the Columns table, because the column set comes
                            // from the query's result schema.
                            for (int j = 0; j < objectsTable.Columns.Count; j++)
                            {
                                if (objectsTable.Columns[j].DataType.ToString().Equals("System.Double"))
                                {
                                    string columnName = objectsTable.Columns[j].ColumnName.ToString();
                                    object sum = objectsTable.Compute("Sum(" + columnName + ")", null);
                                    sumColumns = sumColumns + ", " + columnName;
                                    // Compute gives DBNull when all values are null; its text is
                                    // empty, so null is written.
                                    if (sum.ToString() == "")
                                    {
                                        sumValues += ", null";
                                    }
                                    else
                                    {
                                        // Sums are written unquoted, so a comma decimal separator
                                        // from the current culture is changed to a point; for
                                        // example, 2,5 becomes 2.5.
                                        sumValues = sumValues + ", " + sum.ToString().Replace(",", ".");
                                    }
                                }
                            }
                            // Here the operation's times, probability and FactPlan come from the
                            // open operation form instead of the current clock.
                            string timeRegistration = operationForm.dateTimePickerRegistration.Value.ToString("MM-dd-yyyy HH':'mm':'ss");
                            string timeExecution = operationForm.dateTimePickerExecution.Value.ToString("MM-dd-yyyy HH':'mm':'ss");
                            string probability = operationForm.numericOperation.Value.ToString();
                            // values begins with ", ", so the leading separator is trimmed; the
                            // quoting and the <пусто> replacement then work as in autoAddRow.
                            string commentValues = values.TrimStart(',', ' ').Replace("'", "\"");
                            commentValues = commentValues.Replace("\"\"", "<пусто>");
                            string insertOperation = "INSERT INTO Operations (TypeOperation,  TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(3 , #" + timeRegistration + "#, #" + timeExecution + "#, " + probability + ", " + operationForm._StatusPlanOrFact + ", '`<автоматически соединены вещи со свойствами: " + commentValues + ">')";
                            OleDbCommand operationCommand = new OleDbCommand(insertOperation, connectionContragent);
                            operationCommand.Transaction = transactionContragent;
                            string cmdText = insertOperation;
                            new OleDbCommand(cmdText, connectionContragent)
                            {
                                Transaction = transactionContragent
                            }.ExecuteNonQuery();
                            int operationId = 0;
                            string identityQuery = "Select @@Identity";
                            // Read on the same connection and transaction right after the insert,
                            // so it returns the new operation's Id.
                            operationCommand.CommandText = identityQuery;
                            operationCommand.Transaction = transactionContragent;
                            operationId = Convert.ToInt32(operationCommand.ExecuteScalar());
                            // Uses the same conditions and type filter as the select, so it closes
                            // the rows that were counted.
                            string updateObjects = "UPDATE Objects SET Minus = '" + operationId + "' WHERE Minus IS null AND TypeObject NOT LIKE '3' AND TypeObject NOT LIKE '4' " + conditions;
                            new OleDbCommand(updateObjects, connectionContragent)
                            {
                                Transaction = transactionContragent
                            }.ExecuteNonQuery();
                            // columnNames, values, sumColumns and sumValues each begin with ", ",
                            // so they append directly after Plus and the operation id, keeping
                            // names and values aligned.
                            string insertObject = "INSERT INTO Objects (TypeObject, Plus" + columnNames + sumColumns + ", FactPlan) values(1, " + operationId + values + sumValues + "," + operationForm._StatusPlanOrFact + ")";
                            new OleDbCommand(insertObject, connectionContragent)
                            {
                                Transaction = transactionContragent
                            }.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
