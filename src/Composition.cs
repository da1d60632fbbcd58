/*
 * Builds the composition view of one selected object record. It copies the grid's current row into
 * tempObjectPresent, then traces the object's history through the Objects and Operations tables
 * and writes the parameters of each object it reaches into five temp tables, three backward (Past)
 * and two forward (Future). The queries show that an object's Plus holds the operation that yields
 * it and Minus the operation that takes it in. Operations.TypeOperation decides at each step
 * whether to record the object, follow inputs or outputs, follow OldID, or switch to another
 * user's database through DeliveryTable. Per-table counters, visited lists and call counters are
 * shared instance state, so deleteCompositionRows must run before a new trace.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace PrivoRio
{
    /// <summary>
    /// All traces write through the same public and private fields of one instance, so two traces
    /// run at once on a single instance would mix their counters, visited lists and
    /// mistakeSeparation.
    /// </summary>
    public class Composition
    {
        /// <summary>
        /// Класс, отвечающий за работу с составами
        /// Здесь находятся функции запонения таблиц составов
        /// </summary>
        /// Очищение таблиц составов:
        /// tempObjectPresent
        /// tempObjectPast1
        /// tempObjectPast2
        /// tempObjectPast3
        /// tempObjectFuture1
        /// tempObjectFuture2
        /// 
        private InverseRows writeIntoTemp = new InverseRows();
        /// <summary>
        /// Supplies the single-value and list queries (getInt, getString, getListInt) used below;
        /// every condition string is passed with its own leading " WHERE".
        /// </summary>
        private SelectFromBase getFromBase = new SelectFromBase();
        /// <summary>
        /// Supplies message texts by number; message 1 is the caption of every message box in this
        /// class.
        /// </summary>
        private Culture getCulture = new Culture();

        /// <summary>
        /// ID of the grid's current row and the root of all five traces started by
        /// writePastAndFutureRowsForComposition; it keeps its last value if a later read fails.
        /// </summary>
        private int IDBase;

        /// <summary>
        /// Running object numbers for each Past and Future temp table. childOutBase increments one
        /// before writing an object, so the first object written gets 1, and every parameter row of
        /// that object carries the same number as NumberObjectOut.
        /// </summary>
        public int countRowsPast1;
        public int countRowsPast2;
        public int countRowsPast3;
        public int countRowsFuture1;
        public int countRowsFuture2;

        /// <summary>
        /// Call counters, one per trace method, incremented on each call since the last reset.
        /// testingChild reads a value of 1 as the root call and reports it as already scanned, so
        /// the starting object itself is not written by these write checks.
        /// </summary>
        public int onePast1;
        public int onePast2;
        public int onePast3;
        public int oneFuture1;
        public int oneFuture2;
        private int typeCurrentObject;
        private int objectIDContragent;

        public OleDbConnection connectionStart = new OleDbConnection();
        /// <summary>
        /// Visited marks kept as parallel lists: index i of scannedObject* pairs with index i of
        /// scannedName*. Object IDs come from several per-user databases, so ID 12 read as user A
        /// and ID 12 read as user B are separate entries.
        /// </summary>
        public List<int> scannedObjectPast1 = new List<int>();
        public List<int> scannedObjectPast2 = new List<int>();
        public List<int> scannedObjectPast3 = new List<int>();
        public List<int> scannedObjectFuture1 = new List<int>();
        public List<int> scannedObjectFuture2 = new List<int>();
        public List<string> scannedNamePast1 = new List<string>();
        public List<string> scannedNamePast2 = new List<string>();
        public List<string> scannedNamePast3 = new List<string>();
        public List<string> scannedNameFuture1 = new List<string>();
        public List<string> scannedNameFuture2 = new List<string>();

        /// <summary>
        /// Set to true by makeWinCompositionPast2 or makeWinCompositionPast3 when a branch running
        /// with objectWin false cannot find the sender's database. After that, every call to those
        /// two methods with objectWin true returns at once. Nothing in this class sets it back to
        /// false, including deleteCompositionRows.
        /// </summary>
        public bool mistakeSeparation;
        public OleDbConnection connectionStartContragent = new OleDbConnection();

        /// <summary>
        /// Writes one tempObjectPresent row per parameter column of the grid's current row. Every
        /// row gets mainForm.outNumberEmptyRow as NumberObjectOut and the column's DisplayIndex as
        /// indexObjectOut, so the stored parameter order follows the grid's on-screen order rather
        /// than column position.
        /// </summary>
        public void writePresentRowsForComposition(OleDbConnection connectionTempTable, MainForm mainForm)
        {
            try
            {
                // The progress bar only jumps from 0 to 100; no intermediate values are reported.
                mainForm.progressBar1.Value = 0;
                mainForm.Cursor = Cursors.WaitCursor;

                // With no current row, nothing is inserted and the method ends.
                if (mainForm.ObjectdataGridView.CurrentRow != null)
                {
                    typeCurrentObject = Convert.ToInt32(mainForm.ObjectdataGridView.CurrentRow.Cells["TypeObject"].Value);
                    Convert.ToInt32(mainForm.ObjectdataGridView.CurrentRow.Cells["ID"].Value);

                    int k = 0;
                    for (k = 0; k < mainForm.ObjectdataGridView.Columns.Count; k++)
                    {
                        // Columns at positions 0 to 5 are skipped by index, and TypeObjectNew and
                        // FactPlan are skipped by name. For example, with nine columns where
                        // column 7 is FactPlan, only columns 6 and 8 produce rows.
                        if (k > 5 && mainForm.ObjectdataGridView.Columns[k].Name != "TypeObjectNew" && mainForm.ObjectdataGridView.Columns[k].Name != "FactPlan")
                        {
                            string format = "Текст";


                            // Int32 and Double columns get the numeric label "Число". Every other
                            // value type, including Decimal or DateTime, keeps the default text
                            // label "Текст". The String branch sets the same label as the default.
                            if (mainForm.ObjectdataGridView.Columns[k].ValueType.ToString() == "System.Int32" ||
                                mainForm.ObjectdataGridView.Columns[k].ValueType.ToString() == "System.Double")
                            {
                                format = "Число";
                            }
                            else if (mainForm.ObjectdataGridView.Columns[k].ValueType.ToString() == "System.String")
                            {
                                format = "Текст";
                            }


                            string rowForTempTableText = "INSERT INTO tempObjectPresent " +
                                "(NameObjectOut, ValueObjectOut, NumberObjectOut, Format, indexObjectOut) VALUES (?, ?, ?, ?, ?)";
                            OleDbCommand commandRowForTempTable = new OleDbCommand(rowForTempTableText, connectionTempTable);
                            // addTextParameters binds the values by position to the five question
                            // marks, so the argument order must match the column list above. A
                            // null cell value makes ToString throw; the catch then shows the
                            // error, and rows already inserted for earlier columns stay in the
                            // table.
                            addTextParameters(commandRowForTempTable, mainForm.ObjectdataGridView.Columns[k].HeaderText, mainForm.ObjectdataGridView.CurrentRow.Cells[k].Value.ToString().Trim(),
                                mainForm.outNumberEmptyRow, format, mainForm.ObjectdataGridView.Columns[k].DisplayIndex);
                            commandRowForTempTable.ExecuteNonQuery();
                        }
                    }
                    mainForm.progressBar1.Value = 100;
                    mainForm.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs five traces in a fixed order from the current grid row's ID, filling
        /// tempObjectPast1 to tempObjectFuture2. It does not clear those tables, so
        /// deleteCompositionRows must run first, or old rows and visited marks carry over. The same
        /// connection is passed both as the database being read and as the outer connection that is
        /// later handed to childOutBase2.
        /// </summary>
        public void writePastAndFutureRowsForComposition(OleDbConnection connection, MainForm mainForm, OleDbConnection connectionTempTable)
        {
            mainForm.progressBar1.Value = 0;
            mainForm.Cursor = Cursors.WaitCursor;

            try
            {
                // If reading the ID fails, the error is shown, but the traces below still run with
                // whatever IDBase held before, which is 0 on a fresh instance.
                IDBase = Convert.ToInt32(mainForm.ObjectdataGridView.CurrentRow.Cells["ID"].Value);
            }
            catch (Exception e)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Past1 has no objectWin flag and always writes through childOutBase. Past2 and Past3
            // start with objectWin true and switch to childOutBase2 only where a branch passes
            // false.
            makeWinCompositionPast1(IDBase, connection, mainForm.userName, mainForm, connectionTempTable);
            makeWinCompositionPast2(IDBase, connection, true, mainForm.userName, mainForm, connectionTempTable, connection);
            makeWinCompositionPast3(IDBase, connection, true, mainForm.userName, mainForm, connectionTempTable, connection);

            // stop is false for both roots, so the starting object is not written before its
            // forward chain is followed.
            makeWinCompositionFuture1(IDBase, connection, mainForm.userName, mainForm, connectionTempTable, false);
            makeWinCompositionFuture2(IDBase, connection, mainForm.userName, mainForm, connectionTempTable, false);

            mainForm.progressBar1.Value = 100;
            mainForm.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Empties all six temp tables and resets the Past counters, Past visited lists and all
        /// one* call counters. This must run before a new trace, or rows and visited marks from the
        /// previous record leak into it. The Future visited lists, the Future name lists and
        /// countRowsFuture1/2 are reset as well.
        /// </summary>
        public void deleteCompositionRows(OleDbConnection connectionTempTable, MainForm mainForm)
        {
            try
            {
                // Each table is cleared by its own command. If one delete throws, the later
                // deletes and all counter and list resets are skipped, and only the error is
                // shown.
                string rowForTempTableText = "Delete * FROM tempObjectPresent";
                OleDbCommand commandRowForTempTable = new OleDbCommand(rowForTempTableText, connectionTempTable);
                commandRowForTempTable.ExecuteNonQuery();

                string rowForTempTableText2 = "Delete * FROM tempObjectPast1";
                OleDbCommand commandRowForTempTable2 = new OleDbCommand(rowForTempTableText2, connectionTempTable);
                commandRowForTempTable2.ExecuteNonQuery();

                string rowForTempTableText3 = "Delete * FROM tempObjectPast2";
                OleDbCommand commandRowForTempTable3 = new OleDbCommand(rowForTempTableText3, connectionTempTable);
                commandRowForTempTable3.ExecuteNonQuery();

                string rowForTempTableText4 = "Delete * FROM tempObjectPast3";
                OleDbCommand commandRowForTempTable4 = new OleDbCommand(rowForTempTableText4, connectionTempTable);
                commandRowForTempTable4.ExecuteNonQuery();

                string rowForTempTableText5 = "Delete * FROM tempObjectFuture1";
                OleDbCommand commandRowForTempTable5 = new OleDbCommand(rowForTempTableText5, connectionTempTable);
                commandRowForTempTable5.ExecuteNonQuery();

                string rowForTempTableText6 = "Delete * FROM tempObjectFuture2";
                OleDbCommand commandRowForTempTable6 = new OleDbCommand(rowForTempTableText6, connectionTempTable);
                commandRowForTempTable6.ExecuteNonQuery();

                countRowsPast1 = 0;
                countRowsPast2 = 0;
                countRowsPast3 = 0;
                countRowsFuture1 = 0;
                countRowsFuture2 = 0;
                scannedObjectPast1.Clear();
                scannedObjectPast2.Clear();
                scannedObjectPast3.Clear();
                scannedObjectFuture1.Clear();
                scannedObjectFuture2.Clear();
                scannedNamePast1.Clear();
                scannedNamePast2.Clear();
                scannedNamePast3.Clear();
                scannedNameFuture1.Clear();
                scannedNameFuture2.Clear();
                // Setting the call counters back to 0 makes the next trace's first call count 1
                // again, which testingChild reads as the root call.
                onePast1 = 0;
                onePast2 = 0;
                onePast3 = 0;
                oneFuture1 = 0;
                oneFuture2 = 0;
            }
            catch (Exception e)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Walks backward from idTestObject through the operation that yielded it and records
        /// objects whose yielding operation has type 1 into tempObjectPast1. connectionChemistry
        /// and currentUser always change together: a delivery step switches both to the sender's
        /// database and name, and the visited marks use that pair.
        /// </summary>
        public void makeWinCompositionPast1(int idTestObject, OleDbConnection connectionChemistry, string currentUser, MainForm mainForm, OleDbConnection connectionTempTable)
        {
            try
            {
                // The counter is raised first, so the root call sees 1 and is never written by the
                // type 1 check below.
                onePast1++;
                OleDbCommand commandIDTestObject = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + idTestObject, connectionChemistry);
                OleDbDataReader readTestObject = commandIDTestObject.ExecuteReader();
                int operationID = 0;
                int idParentObject = 0;
                List<int> idInputObjects = new List<int>();
                List<int> typeObjects = new List<int>();
                int idOldTestObject = 0;

                // Reads the object's Plus and OldID. If no row has this ID, operationID and
                // idOldTestObject both stay 0.
                while (readTestObject.Read())
                {
                    if (readTestObject["Plus"].ToString() != "")
                    {
                        operationID = Convert.ToInt32(readTestObject["Plus"].ToString());
                    }

                    int typeTestObject = Convert.ToInt32(readTestObject["TypeObject"].ToString());
                    // An empty OldID is read as 0.
                    if (readTestObject["OldID"].ToString() == "")
                        idOldTestObject = 0;
                    else
                        idOldTestObject = Convert.ToInt32(readTestObject["OldID"].ToString());
                }
                readTestObject.Close();

                int typeOperation = 0;

                // The branches below depend on the type of the operation that yielded this object.
                // Any type not handled here ends this branch of the trace without writing
                // anything.
                typeOperation = getFromBase.getInt(connectionChemistry, "Operations", " WHERE ID = " + operationID, "TypeOperation");

                // Type 1 ends the backward chain. The object is written once per (ID, user) pair
                // and then marked as visited, so an object reached through two paths is recorded
                // only once.
                if (typeOperation == 1)
                {
                    if (!testingChild(scannedObjectPast1, scannedNamePast1, idTestObject, currentUser, onePast1))
                    {
                        childOutBase(idTestObject, 0, 0, 0, 0, connectionChemistry, connectionTempTable, mainForm);

                        scannedObjectPast1.Add(idTestObject);
                        scannedNamePast1.Add(currentUser);
                    }
                }
                else if (typeOperation == 9)
                {
                    // Type 9 means the object was received by currentUser from another user. A
                    // connection to the shared Delivery database is opened and closed within this
                    // call.
                    OleDbConnection connectionDelivery = new OleDbConnection();
                    connectionDelivery.ConnectionString = string.Format(
                        "Provider=Microsoft.ACE.OLEDB.12.0;" +
                        "Data Source=|DataDirectory|\\" + "DataBase\\Delivery.accdb;" +
                        "Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER");
                    connectionDelivery.Open();

                    // Receiver is bound as a parameter, and the operation ID is concatenated into
                    // the text. If several delivery rows match, the loop below keeps the last row
                    // read.
                    OleDbCommand delivery = new OleDbCommand("SELECT * FROM DeliveryTable " +
                                "WHERE Receiver = ?" +
                                " AND OperationReceiver = " + operationID, connectionDelivery);
                    addTextParameters(delivery, currentUser);
                    OleDbDataReader readerDelivery = delivery.ExecuteReader();

                    string send = "";
                    int sendOperation = 0;

                    while (readerDelivery.Read())
                    {
                        send = readerDelivery["Sender"].ToString();
                        sendOperation = Convert.ToInt32(readerDelivery["OperationSender"].ToString());
                    }
                    readerDelivery.Close();
                    connectionDelivery.Close();

                    // The sender's database is looked up as a file named after the sender under
                    // DataBase/UserBase.
                    FileInfo fileUser1 = new FileInfo(@"DataBase/UserBase/" + send + ".accdb");

                    // If the file is missing, a warning is shown and this branch ends. One message
                    // names the sender; the other is used when no delivery row matched and send
                    // kept its initial value.
                    if (!fileUser1.Exists)
                    {
                        if (send != "")
                        {
                            MessageBox.Show(getCulture.getMessage(319) + " \"" + send + "\": " + getCulture.getMessage(341), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(getCulture.getMessage(342), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        OleDbConnection connection = new OleDbConnection();
                        connection.ConnectionString = string.Format(
                            "Provider=Microsoft.ACE.OLEDB.12.0;" +
                            "Data Source=|DataDirectory|\\" + "DataBase\\UserBase\\" + send + ".accdb;" +
                            "Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER", send);
                        connection.Open();

                        // In the sender's database, the sent object is the one whose Minus is the
                        // sending operation and whose ID equals this object's OldID. For example,
                        // OldID 40 and OperationSender 7 give the condition Minus = 7 AND ID = 40.
                        idInputObjects = getFromBase.getListInt(connection, "Objects", " WHERE Minus = " + sendOperation + " AND ID = " + idOldTestObject, "ID");

                        for (int j = 0; j < idInputObjects.Count; j++)
                        {
                            // The trace continues inside the sender's database with the sender's
                            // name as user. Later delivery lookups and visited marks are therefore
                            // keyed on the sender.
                            makeWinCompositionPast1(idInputObjects[j], connection, send, mainForm, connectionTempTable);
                        }
                        // The sender connection stays open until every recursive call into it has
                        // returned.
                        connection.Close();
                    }
                }
                
                else if (typeOperation == 2 || typeOperation == 3 || typeOperation == 4)
                {
                    // For types 2, 3 and 4, every object taken in by the operation (Minus =
                    // operationID) is an input and is traced further. idParentObject ends up as
                    // the TypeObject of the last input read.
                    OleDbCommand commandSearchForOperation1 = new OleDbCommand("SELECT * FROM Objects WHERE Minus = " + operationID, connectionChemistry);
                    OleDbDataReader readerPast = commandSearchForOperation1.ExecuteReader();

                    while (readerPast.Read())
                    {
                        idInputObjects.Add(Convert.ToInt32(readerPast["ID"].ToString()));
                        idParentObject = Convert.ToInt32(readerPast["TypeObject"].ToString());
                    }
                    readerPast.Close();

                    // Inputs are traced with the same database and user as the current object.
                    for (int j = 0; j < idInputObjects.Count; j++)
                    {
                        makeWinCompositionPast1(idInputObjects[j], connectionChemistry, currentUser, mainForm, connectionTempTable);
                    }
                }

                else if (typeOperation == 6 || typeOperation == 7)
                {
                    // For types 6 and 7, the inputs are read first, because the choice below
                    // depends on the TypeObject of the last input read.
                    OleDbCommand commandSearchForOperation1 = new OleDbCommand("SELECT * FROM Objects WHERE Minus = " + operationID, connectionChemistry);
                    OleDbDataReader readerPast = commandSearchForOperation1.ExecuteReader();

                    while (readerPast.Read())
                    {
                        idInputObjects.Add(Convert.ToInt32(readerPast["ID"].ToString()));
                        idParentObject = Convert.ToInt32(readerPast["TypeObject"].ToString());
                    }
                    readerPast.Close();

                    // A last input of TypeObject 1 under operation type 7, or of TypeObject 2
                    // under type 6, sends the trace to this object's OldID instead of its inputs.
                    // For example, type 6 with a last input of TypeObject 2 continues with
                    // idOldTestObject. With no inputs, idParentObject stays 0 and the else branch
                    // finds nothing to trace.
                    if ((idParentObject == 1 && typeOperation == 7) || (idParentObject == 2 && typeOperation == 6))
                    {
                        makeWinCompositionPast1(idOldTestObject, connectionChemistry, currentUser, mainForm, connectionTempTable);
                    }
                    else
                    {
                        // Otherwise the inputs are queried once more, appended to idInputObjects,
                        // and each entry in the list is traced.
                        string operationCommandText = "SELECT * FROM Objects WHERE Minus = " + operationID;
                        OleDbCommand operationCommand = new OleDbCommand(operationCommandText, connectionChemistry);
                        OleDbDataReader operationReader = operationCommand.ExecuteReader();
                        while (operationReader.Read())
                        {
                            idInputObjects.Add(Convert.ToInt32(operationReader["ID"].ToString()));
                        }
                        operationReader.Close();

                        for (int j = 0; j < idInputObjects.Count; j++)
                        {
                            makeWinCompositionPast1(idInputObjects[j], connectionChemistry, currentUser, mainForm, connectionTempTable);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every recursive call has its own try block. An exception in one branch shows a
                // message and returns to the caller, whose loop then moves on to the next input.
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Backward trace into tempObjectPast2 that stops and records at operation types 1, 3 and
        /// 7. objectWin chooses the writer: true uses childOutBase into tempObjectPast2, false uses
        /// writeIntoTemp.childOutBase2 with both the database being read (connectionMain) and the
        /// connection passed in from the top (connection).
        /// </summary>
        public void makeWinCompositionPast2(int idTestObject, OleDbConnection connectionMain, bool objectWin, string currentUser, MainForm mainForm, OleDbConnection connectionTempTable, OleDbConnection connection)
        {
            try
            {
                // Once mistakeSeparation is set, calls with objectWin true return before anything
                // is counted. Calls with objectWin false continue.
                if (objectWin)
                {
                    if (mistakeSeparation)
                    {
                        return;
                    }
                }

                // The counter is raised only after the guard, so the root call that passes the
                // guard sees 1 and is not written.
                onePast2++;

                OleDbCommand commandIDTestObject = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + idTestObject, connectionMain);
                OleDbDataReader readTestObject = commandIDTestObject.ExecuteReader();
                int operationID = 0;
                int idParentObject = 0;
                List<int> idInputObjects = new List<int>();
                List<int> typeObjects = new List<int>();
                int idOldTestObject = 0;

                while (readTestObject.Read())
                {
                    if (readTestObject["Plus"].ToString() != "")
                    {
                        operationID = Convert.ToInt32(readTestObject["Plus"].ToString());
                    }

                    int typeTestObject = Convert.ToInt32(readTestObject["TypeObject"].ToString());
                    if (readTestObject["OldID"].ToString() == "")
                        idOldTestObject = 0;
                    else
                        idOldTestObject = Convert.ToInt32(readTestObject["OldID"].ToString());
                }
                readTestObject.Close();

                int typeOperation = 0;

                typeOperation = getFromBase.getInt(connectionMain, "Operations", " WHERE ID = " + operationID, "TypeOperation");

                // Types 1, 3 and 7 end the chain, and the object is recorded once per (ID, user)
                // pair.
                if (typeOperation == 1 || typeOperation == 3 || typeOperation == 7)
                {
                    if (!testingChild(scannedObjectPast2, scannedNamePast2, idTestObject, currentUser, onePast2))
                    {
                        if (objectWin)
                        {
                            childOutBase(0, idTestObject, 0, 0, 0, connectionMain, connectionTempTable, mainForm);
                        }
                        else
                        {
                            // With objectWin false, the object goes to childOutBase2 together with
                            // the current and outer connections. This path does not touch
                            // countRowsPast2 in this class.
                            writeIntoTemp.childOutBase2(idTestObject, connectionMain, connection, connectionTempTable, mainForm);
                        }
                        // The visited mark is added for both writers, so a later path reaching the
                        // same pair skips it whichever writer ran.
                        scannedObjectPast2.Add(idTestObject);
                        scannedNamePast2.Add(currentUser);
                    }
                }
                else if (typeOperation == 9)
                {
                    // Type 9 follows a received delivery back into the sender's database, as in
                    // makeWinCompositionPast1.
                    OleDbConnection connectionDelivery = new OleDbConnection();
                    connectionDelivery.ConnectionString = string.Format(
                        "Provider=Microsoft.ACE.OLEDB.12.0;" +
                        "Data Source=|DataDirectory|\\" + "DataBase\\Delivery.accdb;" +
                        "Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER");
                    connectionDelivery.Open();

                    OleDbCommand delivery = new OleDbCommand("SELECT * FROM DeliveryTable " +
                                "WHERE Receiver = ?" +
                                " AND OperationReceiver = " + operationID, connectionDelivery);
                    addTextParameters(delivery, currentUser);
                    OleDbDataReader readerDelivery = delivery.ExecuteReader();

                    string send = "";
                    int sendOperation = 0;

                    while (readerDelivery.Read())
                    {
                        send = readerDelivery["Sender"].ToString();
                        sendOperation = Convert.ToInt32(readerDelivery["OperationSender"].ToString());
                    }
                    readerDelivery.Close();
                    connectionDelivery.Close();

                    FileInfo fileUser1 = new FileInfo(@"DataBase/UserBase/" + send + ".accdb");

                    // If the sender file is missing and objectWin is true, a warning is shown.
                    // With objectWin false, no message appears; mistakeSeparation is set instead,
                    // which stops later win calls in both Past2 and Past3 because they read the
                    // same field.
                    if (!fileUser1.Exists)
                    {
                        if (objectWin)
                        {
                            if (send != "")
                            {
                                MessageBox.Show(getCulture.getMessage(27) + " \"" + send + "\": " + getCulture.getMessage(346) + " " + getCulture.getMessage(343), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show(getCulture.getMessage(345), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            mistakeSeparation = true;
                        }
                    }
                    else
                    {
                        OleDbConnection connectionSender = new OleDbConnection();
                        connectionSender.ConnectionString = string.Format(
                            "Provider=Microsoft.ACE.OLEDB.12.0;" +
                            "Data Source=|DataDirectory|\\" + "DataBase\\UserBase\\" + send + ".accdb;" +
                            "Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER", send);
                        connectionSender.Open();

                        // The sent object is matched in the sender's database by sending operation
                        // and by this object's OldID.
                        idInputObjects = getFromBase.getListInt(connectionSender, "Objects", " WHERE Minus = " + sendOperation + " AND ID = " + idOldTestObject, "ID");

                        // Both arms pass objectWin through unchanged, so the flag is inherited by
                        // the whole subtree in the sender's database.
                        for (int j = 0; j < idInputObjects.Count; j++)
                        {
                            if (objectWin)
                            {
                                makeWinCompositionPast2(idInputObjects[j], connectionSender, true, send, mainForm, connectionTempTable, connection);
                            }
                            else
                            {
                                makeWinCompositionPast2(idInputObjects[j], connectionSender, false, send, mainForm, connectionTempTable, connection);
                            }
                        }
                        connectionSender.Close();
                    }
                }
                else if (typeOperation == 2 || typeOperation == 4)
                {
                    // Types 2 and 4 do not record the object; they trace every input of the
                    // operation with the same flag.
                    idInputObjects = getFromBase.getListInt(connectionMain, "Objects", " WHERE Minus = " + operationID, "ID");

                    for (int j = 0; j < idInputObjects.Count; j++)
                    {
                        if (objectWin)
                        {
                            makeWinCompositionPast2(idInputObjects[j], connectionMain, true, currentUser, mainForm, connectionTempTable, connection);
                        }
                        else
                        {
                            makeWinCompositionPast2(idInputObjects[j], connectionMain, false, currentUser, mainForm, connectionTempTable, connection);
                        }
                    }
                }
                else if (typeOperation == 6)
                {
                    // For type 6, the inputs are read first, because the TypeObject of the last
                    // input decides between recording the object and following its OldID.
                    OleDbCommand commandSearchForOperation1 = new OleDbCommand("SELECT * FROM Objects WHERE Minus = " + operationID, connectionMain);
                    OleDbDataReader readerPast = commandSearchForOperation1.ExecuteReader();

                    while (readerPast.Read())
                    {
                        idInputObjects.Add(Convert.ToInt32(readerPast["ID"].ToString()));
                        idParentObject = Convert.ToInt32(readerPast["TypeObject"].ToString());
                    }
                    readerPast.Close();

                    // A last input with TypeObject 0 or 1 records the current object; with no
                    // inputs at all, idParentObject also stays 0 and this branch is taken. Any
                    // other TypeObject except 2 ends the branch without writing.
                    if (idParentObject == 0 || idParentObject == 1)
                    {
                        if (!testingChild(scannedObjectPast2, scannedNamePast2, idTestObject, currentUser, onePast2))
                        {
                            if (objectWin)
                            {
                                childOutBase(0, idTestObject, 0, 0, 0, connectionMain, connectionTempTable, mainForm);
                            }
                            else
                            {
                                writeIntoTemp.childOutBase2(idTestObject, connectionMain, connection, connectionTempTable, mainForm);
                            }
                            scannedObjectPast2.Add(idTestObject);
                            scannedNamePast2.Add(currentUser);
                        }
                    }
                    else if (idParentObject == 2)
                    {
                        // TypeObject 2 follows OldID with objectWin forced to false, so that
                        // object and everything traced below it go through childOutBase2 rather
                        // than childOutBase.
                        makeWinCompositionPast2(idOldTestObject, connectionMain, false, currentUser, mainForm, connectionTempTable, connection);
                    }
                }
            }
            catch (Exception e)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Third backward trace, into tempObjectPast3. It records only at operation type 1; types 6
        /// and 7 switch the flag to false. The delivery and input branches match
        /// makeWinCompositionPast2, and it shares the mistakeSeparation guard with it.
        /// </summary>
        public void makeWinCompositionPast3(int idTestObject, OleDbConnection connectionChemistry, bool objectWin, string currentUser, MainForm mainForm, OleDbConnection connectionTempTable, OleDbConnection connection)
        {
            try
            {
                if (objectWin)
                {
                    if (mistakeSeparation)
                    {
                        return;
                    }
                }

                // Raised after the guard, so the root call sees 1 and is skipped by testingChild.
                onePast3++;

                OleDbCommand commandIDTestObject = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + idTestObject, connectionChemistry);
                OleDbDataReader readTestObject = commandIDTestObject.ExecuteReader();
                int operationID = 0;
                int idParentObject = 0;
                List<int> idInputObjects = new List<int>();
                List<int> typeObjects = new List<int>();
                int idOldTestObject = 0;

                while (readTestObject.Read())
                {
                    if (readTestObject["Plus"].ToString() != "")
                    {
                        operationID = Convert.ToInt32(readTestObject["Plus"].ToString());
                    }

                    int typeTestObject = Convert.ToInt32(readTestObject["TypeObject"].ToString());
                    if (readTestObject["OldID"].ToString() == "")
                        idOldTestObject = 0;
                    else
                        idOldTestObject = Convert.ToInt32(readTestObject["OldID"].ToString());
                }
                readTestObject.Close();

                int typeOperation = 0;

                typeOperation = getFromBase.getInt(connectionChemistry, "Operations", " WHERE ID = " + operationID, "TypeOperation");
                // Type 1 ends the chain. The writer depends on objectWin, and the pair is marked
                // as visited afterwards.
                if (typeOperation == 1)
                {
                    if (!testingChild(scannedObjectPast3, scannedNamePast3, idTestObject, currentUser, onePast3))
                    {
                        if (objectWin)
                        {
                            childOutBase(0, 0, idTestObject, 0, 0, connectionChemistry, connectionTempTable, mainForm);
                        }
                        else
                        {
                            writeIntoTemp.childOutBase2(idTestObject, connectionChemistry, connection, connectionTempTable, mainForm);
                        }

                        scannedObjectPast3.Add(idTestObject);
                        scannedNamePast3.Add(currentUser);
                    }
                }
                else if (typeOperation == 7)
                {
                    // Type 7 does not record this object; it follows OldID with objectWin false.
                    makeWinCompositionPast3(idOldTestObject, connectionChemistry, false, currentUser, mainForm, connectionTempTable, connection);
                }
                else if (typeOperation == 9)
                {
                    OleDbConnection connectionDelivery = new OleDbConnection();
                    connectionDelivery.ConnectionString = string.Format(
                        "Provider=Microsoft.ACE.OLEDB.12.0;" +
                        "Data Source=|DataDirectory|\\" + "DataBase\\Delivery.accdb;" +
                        "Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER");
                    connectionDelivery.Open();

                    OleDbCommand delivery = new OleDbCommand("SELECT * FROM DeliveryTable " +
                                "WHERE Receiver = ?" +
                                " AND OperationReceiver = " + operationID, connectionDelivery);
                    addTextParameters(delivery, currentUser);
                    OleDbDataReader readerDelivery = delivery.ExecuteReader();

                    string send = "";
                    int sendOperation = 0;

                    while (readerDelivery.Read())
                    {
                        send = readerDelivery["Sender"].ToString();
                        sendOperation = Convert.ToInt32(readerDelivery["OperationSender"].ToString());
                    }
                    readerDelivery.Close();
                    connectionDelivery.Close();

                    FileInfo fileUser1 = new FileInfo(@"DataBase/UserBase/" + send + ".accdb");

                    // If the sender file is missing, objectWin true shows a warning with this
                    // method's own message numbers, while false sets mistakeSeparation silently.
                    if (!fileUser1.Exists)
                    {
                        if (objectWin)
                        {
                            if (send != "")
                            {
                                MessageBox.Show(getCulture.getMessage(57) + " \"" + send + "\": " + getCulture.getMessage(346) + " " + getCulture.getMessage(347), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show(getCulture.getMessage(348), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            mistakeSeparation = true;
                        }
                    }
                    else
                    {
                        OleDbConnection connectionSender = new OleDbConnection();
                        connectionSender.ConnectionString = string.Format(
                            "Provider=Microsoft.ACE.OLEDB.12.0;" +
                            "Data Source=|DataDirectory|\\" + "DataBase\\UserBase\\" + send + ".accdb;" +
                            "Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER", send);
                        connectionSender.Open();

                        // The sent object is matched in the sender's database by sending operation
                        // and by this object's OldID.
                        idInputObjects = getFromBase.getListInt(connectionSender, "Objects", " WHERE Minus = " + sendOperation + " AND ID = " + idOldTestObject, "ID");

                        for (int j = 0; j < idInputObjects.Count; j++)
                        {
                            if (objectWin)
                            {
                                makeWinCompositionPast3(idInputObjects[j], connectionSender, true, send, mainForm, connectionTempTable, connection);
                            }
                            else
                            {
                                makeWinCompositionPast3(idInputObjects[j], connectionSender, false, send, mainForm, connectionTempTable, connection);
                            }
                        }
                        connectionSender.Close();
                    }
                }
                else if (typeOperation == 2 || typeOperation == 3 || typeOperation == 4)
                {
                    // Types 2, 3 and 4 trace every input, passing objectWin unchanged.
                    OleDbCommand commandSearchForOperation1 = new OleDbCommand("SELECT * FROM Objects WHERE Minus = " + operationID, connectionChemistry);
                    OleDbDataReader readerPast = commandSearchForOperation1.ExecuteReader();

                    while (readerPast.Read())
                    {
                        idInputObjects.Add(Convert.ToInt32(readerPast["ID"].ToString()));
                    }

                    for (int j = 0; j < idInputObjects.Count; j++)
                    {
                        if (objectWin)
                        {
                            makeWinCompositionPast3(idInputObjects[j], connectionChemistry, true, currentUser, mainForm, connectionTempTable, connection);
                        }
                        else
                        {
                            makeWinCompositionPast3(idInputObjects[j], connectionChemistry, false, currentUser, mainForm, connectionTempTable, connection);
                        }
                    }
                    readerPast.Close();
                }
                else if (typeOperation == 6)
                {
                    OleDbCommand commandSearchForOperation1 = new OleDbCommand("SELECT * FROM Objects WHERE Minus = " + operationID, connectionChemistry);
                    OleDbDataReader readerPast = commandSearchForOperation1.ExecuteReader();

                    while (readerPast.Read())
                    {
                        idInputObjects.Add(Convert.ToInt32(readerPast["ID"].ToString()));
                        idParentObject = Convert.ToInt32(readerPast["TypeObject"].ToString());
                    }
                    readerPast.Close();

                    // A last input with TypeObject 0 or 1 traces only the first input, with
                    // objectWin false. If the operation has no inputs, idParentObject stays 0 and
                    // idInputObjects[0] throws ArgumentOutOfRangeException, which the catch below
                    // shows as an error.
                    if (idParentObject == 0 || idParentObject == 1)
                    {
                        makeWinCompositionPast3(idInputObjects[0], connectionChemistry, false, currentUser, mainForm, connectionTempTable, connection);
                    }
                    else if (idParentObject == 2)
                    {
                        // TypeObject 2 follows OldID with objectWin false.
                        makeWinCompositionPast3(idOldTestObject, connectionChemistry, false, currentUser, mainForm, connectionTempTable, connection);
                    }
                }
            }
            catch (Exception e)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Forward trace into tempObjectFuture1. It follows the operation that takes the object in
        /// (Minus) and records objects where the chain ends: objects not taken in by any operation,
        /// or taken in by type 2, 3 or 8. With stop true, the current object is written before the
        /// trace goes on; in this class, only false is ever passed.
        /// </summary>
        public void makeWinCompositionFuture1(int idTestObject, OleDbConnection connectionChemistry, string currentUser, MainForm mainForm, OleDbConnection connectionTempTable, bool stop)
        {
            try
            {
                // The counter is raised first, so the root call sees 1 and neither write check
                // below records it.
                oneFuture1++;
                if (stop)
                {
                    // Writes the object at once when stop is true. The trace still continues
                    // afterwards, and the later check finds the pair already marked, so the object
                    // is not written twice.
                    if (!testingChild(scannedObjectFuture1, scannedNameFuture1, idTestObject, currentUser, oneFuture1))
                    {
                        childOutBase(0, 0, 0, idTestObject, 0, connectionChemistry, connectionTempTable, mainForm);
                        scannedObjectFuture1.Add(idTestObject);
                        scannedNameFuture1.Add(currentUser);
                    }
                }

                OleDbCommand commandIDTestObject = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + idTestObject, connectionChemistry);
                OleDbDataReader readTestObject = commandIDTestObject.ExecuteReader();
                int operationID = 0;
                int idParentObject = 0;
                List<int> idInputObjects = new List<int>();
                List<int> typeObjects = new List<int>();
                int idOldTestObject = 0;

                // An empty Minus sets operationID to 0 explicitly. An empty OldID leaves
                // idOldTestObject at 0.
                while (readTestObject.Read())
                {
                    if (readTestObject["Minus"].ToString() != "")
                    {
                        operationID = Convert.ToInt32(readTestObject["Minus"].ToString());
                    }
                    else
                    {
                        operationID = 0;
                    }
                    int typeTestObject = Convert.ToInt32(readTestObject["TypeObject"].ToString());
                    if (readTestObject["OldID"].ToString() != "")
                    {
                        idOldTestObject = Convert.ToInt32(readTestObject["OldID"].ToString());
                    }
                }
                readTestObject.Close();

                int typeOperation = 0;

                typeOperation = getFromBase.getInt(connectionChemistry, "Operations", " WHERE ID = " + operationID, "TypeOperation");

                // operationID 0 means no operation takes this object in, so it is recorded
                // whatever getInt returned for ID 0. For example, a non-root object with an empty
                // Minus is written here.
                if (typeOperation == 2 || typeOperation == 3 || typeOperation == 8 || operationID == 0)
                {
                    if (!testingChild(scannedObjectFuture1, scannedNameFuture1, idTestObject, currentUser, oneFuture1))
                    {
                        childOutBase(0, 0, 0, idTestObject, 0, connectionChemistry, connectionTempTable, mainForm);
                        scannedObjectFuture1.Add(idTestObject);
                        scannedNameFuture1.Add(currentUser);
                    }
                }
                else if (typeOperation == 5)
                // ДАННОЕ ДЕЙСТВИЕ ИЗМЕНЯЕТ ID ОБЪЕКТА ПОСЛЕ ВЫПОЛНЕНИЯ
                {
                    // Type 5 sends the object to another user. The roles are the reverse of the
                    // backward traces: the lookup matches Sender and OperationSender and reads
                    // Receiver and OperationReceiver.
                    OleDbConnection connectionDelivery = new OleDbConnection();
                    connectionDelivery.ConnectionString = string.Format(
                        "Provider=Microsoft.ACE.OLEDB.12.0;" +
                        "Data Source=|DataDirectory|\\" + "DataBase\\Delivery.accdb;" +
                        "Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER");
                    connectionDelivery.Open();

                    OleDbCommand delivery = new OleDbCommand("SELECT * FROM DeliveryTable " +
                                "WHERE Sender = ?" +
                                " AND OperationSender = " + operationID, connectionDelivery);
                    addTextParameters(delivery, currentUser);
                    OleDbDataReader readerDelivery = delivery.ExecuteReader();

                    string send = "";
                    int sendOperation = 0;

                    while (readerDelivery.Read())
                    {
                        send = readerDelivery["Receiver"].ToString();
                        sendOperation = Convert.ToInt32(readerDelivery["OperationReceiver"].ToString());
                    }
                    readerDelivery.Close();
                    connectionDelivery.Close();

                    // If the receiver's file is missing, a warning is shown and the branch ends.
                    // One message names the receiver; the other is used when no delivery row
                    // matched.
                    FileInfo fileUser1 = new FileInfo(@"DataBase/UserBase/" + send + ".accdb");

                    if (!fileUser1.Exists)
                    {
                        if (send != "")
                        {
                            MessageBox.Show(getCulture.getMessage(57) + " \"" + send + "\": " + getCulture.getMessage(349) , getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(getCulture.getMessage(350), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        OleDbConnection connection = new OleDbConnection();
                        connection.ConnectionString = string.Format(
                            "Provider=Microsoft.ACE.OLEDB.12.0;" +
                            "Data Source=|DataDirectory|\\" + "DataBase\\UserBase\\" + send + ".accdb;" +
                            "Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER", send);
                        connection.Open();

                        // The received copy in the receiver's database has Plus equal to the
                        // receiving operation and OldID equal to this object's ID. For example,
                        // sending object 15 to receiving operation 22 gives Plus = 22 AND OldID =
                        // 15.
                        idInputObjects = getFromBase.getListInt(connection, "Objects", " WHERE Plus = " + sendOperation + " AND OldID = " + idTestObject, "ID");

                        for (int j = 0; j < idInputObjects.Count; j++)
                        {
                            // Continues inside the receiver's database under the receiver's name.
                            // Visited marks from here on use that name.
                            makeWinCompositionFuture1(idInputObjects[j], connection, send, mainForm, connectionTempTable, false);
                        }
                        connection.Close();
                    }
                }
                else if (typeOperation == 4 || typeOperation == 6 || typeOperation == 7)
                {
                    // Types 4, 6 and 7 do not record this object; they trace every object yielded
                    // by the consuming operation (Plus = operationID).
                    idInputObjects = getFromBase.getListInt(connectionChemistry, "Objects", " WHERE Plus = " + operationID, "ID");

                    for (int j = 0; j < idInputObjects.Count; j++)
                    {
                        makeWinCompositionFuture1(idInputObjects[j], connectionChemistry, currentUser, mainForm, connectionTempTable, false);
                    }
                }
            }
            catch (Exception e)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Second forward trace, into tempObjectFuture2. Unlike makeWinCompositionFuture1, outputs
        /// of type 2 and 3 operations are recorded as direct results and not traced further, and
        /// stop true writes the object and returns at once.
        /// </summary>
        public void makeWinCompositionFuture2(int idTestObject, OleDbConnection connectionChemistry, string currentUser, MainForm mainForm, OleDbConnection connectionTempTable, bool stop)
        {
            try
            {
                // When stop is true and the pair is new, the object is written and the call
                // returns before it is counted or traced further. If the pair was already visited,
                // the call falls through and traces on as usual.
                if (stop)
                {
                    if (!testingChild(scannedObjectFuture2, scannedNameFuture2, idTestObject, currentUser, oneFuture2))
                    {
                        childOutBase(0, 0, 0, 0, idTestObject, connectionChemistry, connectionTempTable, mainForm);
                        scannedObjectFuture2.Add(idTestObject);
                        scannedNameFuture2.Add(currentUser);
                        return;
                    }
                }

                // Raised only after the stop check, so calls that stop early are not counted.
                oneFuture2++;

                OleDbCommand commandIDTestObject = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + idTestObject, connectionChemistry);
                OleDbDataReader readTestObject = commandIDTestObject.ExecuteReader();
                int operationID = 0;
                int idParentObject = 0;
                List<int> idInputObjects = new List<int>();
                List<int> typeObjects = new List<int>();
                int idOldTestObject = 0;

                while (readTestObject.Read())
                {
                    if (readTestObject["Minus"].ToString() != "")
                    {
                        operationID = Convert.ToInt32(readTestObject["Minus"].ToString());
                    }
                    else
                    {
                        operationID = 0;
                    }
                    int typeTestObject = Convert.ToInt32(readTestObject["TypeObject"].ToString());
                    if (readTestObject["OldID"].ToString() != "")
                    {
                        idOldTestObject = Convert.ToInt32(readTestObject["OldID"].ToString());
                    }
                }
                readTestObject.Close();

                int typeOperation = 0;

                typeOperation = getFromBase.getInt(connectionChemistry, "Operations", " WHERE ID = " + operationID, "TypeOperation");

                // Records the object when no operation takes it in, or when the consuming
                // operation has type 8, but only on non-root calls. For example, a root with an
                // empty Minus has oneFuture2 equal to 1, so nothing is written.
                if ((typeOperation == 8 || operationID == 0) && oneFuture2 > 1)
                {
                    if (!testingChild(scannedObjectFuture2, scannedNameFuture2, idTestObject, currentUser, oneFuture2))
                    {
                        childOutBase(0, 0, 0, 0, idTestObject, connectionChemistry, connectionTempTable, mainForm);
                        scannedObjectFuture2.Add(idTestObject);
                        scannedNameFuture2.Add(currentUser);
                    }
                }
                else if (typeOperation == 5)
                // ДАННОЕ ДЕЙСТВИЕ ИЗМЕНЯЕТ ID ОБЪЕКТА ПОСЛЕ ВЫПОЛНЕНИЯ
                {
                    // Type 5 follows an outgoing delivery into the receiver's database, as in
                    // makeWinCompositionFuture1.
                    OleDbConnection connectionDelivery = new OleDbConnection();
                    connectionDelivery.ConnectionString = string.Format(
                        "Provider=Microsoft.ACE.OLEDB.12.0;" +
                        "Data Source=|DataDirectory|\\" + "DataBase\\Delivery.accdb;" +
                        "Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER");
                    connectionDelivery.Open();

                    OleDbCommand delivery = new OleDbCommand("SELECT * FROM DeliveryTable " +
                                "WHERE Sender = ?" +
                                " AND OperationSender = " + operationID, connectionDelivery);
                    // The Sender is taken from currentUser, the owner of the database being read.
                    // Inside a receiver's database, the lookup uses that receiver.
                    addTextParameters(delivery, currentUser);
                    OleDbDataReader readerDelivery = delivery.ExecuteReader();

                    string send = "";
                    int sendOperation = 0;

                    while (readerDelivery.Read())
                    {
                        send = readerDelivery["Receiver"].ToString();
                        sendOperation = Convert.ToInt32(readerDelivery["OperationReceiver"].ToString());
                    }
                    readerDelivery.Close();
                    connectionDelivery.Close();

                    FileInfo fileUser1 = new FileInfo(@"DataBase/UserBase/" + send + ".accdb");

                    if (!fileUser1.Exists)
                    {
                        if (send != "")
                        {
                            MessageBox.Show(getCulture.getMessage(57) + " \"" + send + "\": " + getCulture.getMessage(351), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(getCulture.getMessage(352), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        OleDbConnection connection = new OleDbConnection();
                        connection.ConnectionString = string.Format(
                            "Provider=Microsoft.ACE.OLEDB.12.0;" +
                            "Data Source=|DataDirectory|\\" + "DataBase\\UserBase\\" + send + ".accdb;" +
                            "Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER", send);
                        connection.Open();

                        // The received copy is matched by the receiving operation and by OldID
                        // equal to this object's ID.
                        idInputObjects = getFromBase.getListInt(connection, "Objects", " WHERE Plus = " + sendOperation + " AND OldID = " + idTestObject, "ID");

                        for (int j = 0; j < idInputObjects.Count; j++)
                        {
                            makeWinCompositionFuture2(idInputObjects[j], connection, send, mainForm, connectionTempTable, false);
                        }
                        connection.Close();
                    }
                }
                else if (typeOperation == 4 || typeOperation == 6 || typeOperation == 7)
                {
                    // Types 4, 6 and 7 trace the operation's outputs with stop false, so the
                    // outputs themselves are not written here.
                    idInputObjects = getFromBase.getListInt(connectionChemistry, "Objects", " WHERE Plus = " + operationID, "ID");

                    for (int j = 0; j < idInputObjects.Count; j++)
                    {
                        makeWinCompositionFuture2(idInputObjects[j], connectionChemistry, currentUser, mainForm, connectionTempTable, false);
                    }
                }
                else if (typeOperation == 2 || typeOperation == 3)
                {
                    // Types 2 and 3 pass stop true, so each output is written as a result and not
                    // traced further. For example, a type 3 operation yielding objects 30 and 31
                    // adds both to tempObjectFuture2, numbered consecutively.
                    idInputObjects = getFromBase.getListInt(connectionChemistry, "Objects", " WHERE Plus = " + operationID, "ID");

                    for (int j = 0; j < idInputObjects.Count; j++)
                    {
                        makeWinCompositionFuture2(idInputObjects[j], connectionChemistry, currentUser, mainForm, connectionTempTable, true);
                    }
                }
            }
            catch (Exception e)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the parameter columns of one object into each temp table whose ID argument is
        /// nonzero; every call in this class passes exactly one nonzero ID. Each section loads the
        /// object's row, raises its table counter, and inserts one row per column past index 5. The
        /// display name comes from Columns.NameColumn and the tree position from
        /// Columns.NumberColumnTree, and every value is sent as text.
        /// </summary>
        private void childOutBase(int idObjectPast1, int idObjectPast2, int idObjectPast3, int idObjectFuture1, int idObjectFuture2, OleDbConnection connectionChemistry, OleDbConnection connectionTempTable, MainForm mainForm)
        {
            try
            {
                // The Past1 section accepts column definitions with ObjectOrOperation 0 or 4; the
                // other four sections accept only 0.
                if (idObjectPast1 != 0)
                {
                    OleDbCommand command = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + idObjectPast1, connectionChemistry);                   
                    DataTable Table = new DataTable("Objects");
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter(command);
                    // If no row has this ID, Table.Rows[0] throws at the first column past index 5
                    // after the counter has already been raised. The catch at the end shows the
                    // error and skips any later sections.
                    dataAdapter.Fill(Table);

                    int indexParameter = 0;

                    // Raised before the loop, so the first object written gets NumberObjectOut 1.
                    // With ten columns, a third object written here gives four rows (columns 6 to
                    // 9), each numbered 3.
                    countRowsPast1++;

                    for (int j = 0; j < Table.Columns.Count; j++)
                    {
                        indexParameter++;

                        string headerNameColumn = "";

                        headerNameColumn = Table.Columns[j].ColumnName;

                        int indexColumnTree = 0;
                        // The tree index is looked up for every column, including the first six,
                        // which are never inserted.
                        indexColumnTree = getFromBase.getInt(connectionChemistry, "Columns", " WHERE (ObjectOrOperation = 0 OR ObjectOrOperation = 4) AND NameColumnBase = '" + headerNameColumn + "'", "NumberColumnTree");

                        // The first six columns of Objects are skipped by position, not by name.
                        if (j > 5)
                        {
                            string format = "Текст";

                            // Int32 and Double get the numeric label; every other type keeps the
                            // text label.
                            if (Table.Columns[j].DataType.ToString() == "System.Int32" ||
                                Table.Columns[j].DataType.ToString() == "System.Double")
                            {
                                format = "Число";
                            }
                            else if (Table.Columns[j].DataType.ToString() == "System.String")
                            {
                                format = "Текст";
                            }

                            // The column's base name is inserted between quotes into the condition
                            // to find its display name.
                            string nameParameter = getFromBase.getString(connectionChemistry, "Columns", " WHERE (ObjectOrOperation = 0  OR ObjectOrOperation = 4) AND NameColumnBase = '"
                                + Table.Columns[j].ColumnName.ToString() + "'", "NameColumn");
                            string newRowText = Table.Rows[0][j].ToString().Trim();

                            // Only the Past1 section writes "0" for an empty numeric value. The
                            // other sections insert an empty string.
                            if (format == "Число" && newRowText == "")
                            {
                                newRowText = "0";
                            }

                            string rowForTempTableText = "INSERT INTO tempObjectPast1 " +
                                "(NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format, TypeObject, OldID) VALUES (?, ?, ?, ?, ?, ?, ?)";
                            OleDbCommand commandRowForTempTable = new OleDbCommand(rowForTempTableText, connectionTempTable);
                            // The parameter order must match the column list. The OldID column
                            // receives the traced object's own ID, not its OldID field, and
                            // TypeObject is read from the loaded row.
                            addTextParameters(commandRowForTempTable, nameParameter, newRowText, countRowsPast1, indexColumnTree,
                                format, Table.Rows[0]["TypeObject"].ToString(), idObjectPast1);
                            commandRowForTempTable.ExecuteNonQuery();
                        }
                    }
                }

                // The Past2 section works the same way as Past1, but with the ObjectOrOperation 0
                // filter only and no zero substitution.
                if (idObjectPast2 != 0)
                {
                    OleDbCommand command = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + idObjectPast2, connectionChemistry);
                    DataTable Table = new DataTable("Objects");
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter(command);
                    dataAdapter.Fill(Table);

                    int indexParameter = 0;

                    countRowsPast2++;

                    for (int j = 0; j < Table.Columns.Count; j++)
                    {
                        indexParameter++;

                        string headerNameColumn = "";

                        headerNameColumn = Table.Columns[j].ColumnName;

                        int indexColumnTree = 0;
                        indexColumnTree = getFromBase.getInt(connectionChemistry, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumnBase = '" + headerNameColumn + "'", "NumberColumnTree");

                        if (j > 5)
                        {
                            string format = "Текст";

                            if (Table.Columns[j].DataType.ToString() == "System.Int32" ||
                                Table.Columns[j].DataType.ToString() == "System.Double")
                            {
                                format = "Число";
                            }
                            else if (Table.Columns[j].DataType.ToString() == "System.String")
                            {
                                format = "Текст";
                            }

                            string nameParameter = getFromBase.getString(connectionChemistry, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumnBase = '"
                                + Table.Columns[j].ColumnName.ToString() + "'", "NameColumn");

                            string rowForTempTableText = "INSERT INTO tempObjectPast2 " +
                                "(NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format, TypeObject, OldID) VALUES (?, ?, ?, ?, ?, ?, ?)";
                            OleDbCommand commandRowForTempTable = new OleDbCommand(rowForTempTableText, connectionTempTable);
                            addTextParameters(commandRowForTempTable, nameParameter, Table.Rows[0][j].ToString().Trim(), countRowsPast2, indexColumnTree,
                                format, Table.Rows[0]["TypeObject"].ToString(), idObjectPast2);
                            commandRowForTempTable.ExecuteNonQuery();
                        }
                    }
                }

                // The Past3 section has the same steps, numbered by countRowsPast3.
                if (idObjectPast3 != 0)
                {
                    OleDbCommand command = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + idObjectPast3, connectionChemistry);
                    DataTable Table = new DataTable("Objects");
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter(command);
                    dataAdapter.Fill(Table);

                    int indexParameter = 0;

                    countRowsPast3++;

                    for (int j = 0; j < Table.Columns.Count; j++)
                    {
                        indexParameter++;

                        string headerNameColumn = "";

                        headerNameColumn = Table.Columns[j].ColumnName;
                        int indexColumnTree = 0;
                        indexColumnTree = getFromBase.getInt(connectionChemistry, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumnBase = '" + headerNameColumn + "'", "NumberColumnTree");

                        if (j > 5)
                        {
                            string format = "Текст";

                            if (Table.Columns[j].DataType.ToString() == "System.Int32" ||
                                Table.Columns[j].DataType.ToString() == "System.Double")
                            {
                                format = "Число";
                            }
                            else if (Table.Columns[j].DataType.ToString() == "System.String")
                            {
                                format = "Текст";
                            }

                            string nameParameter = getFromBase.getString(connectionChemistry, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumnBase = '"
                                + Table.Columns[j].ColumnName.ToString() + "'", "NameColumn");

                            string rowForTempTableText = "INSERT INTO tempObjectPast3 " +
                                "(NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format, TypeObject, OldID) VALUES (?, ?, ?, ?, ?, ?, ?)";
                            OleDbCommand commandRowForTempTable = new OleDbCommand(rowForTempTableText, connectionTempTable);
                            addTextParameters(commandRowForTempTable, nameParameter, Table.Rows[0][j].ToString().Trim(), countRowsPast3, indexColumnTree,
                                format, Table.Rows[0]["TypeObject"].ToString(), idObjectPast3);
                            commandRowForTempTable.ExecuteNonQuery();
                        }
                    }
                }

                // The Future1 section has the same steps, numbered by countRowsFuture1.
                if (idObjectFuture1 != 0)
                {
                    OleDbCommand command = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + idObjectFuture1, connectionChemistry);
                    DataTable Table = new DataTable("Objects");
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter(command);
                    dataAdapter.Fill(Table);

                    int indexParameter = 0;

                    countRowsFuture1++;

                    for (int j = 0; j < Table.Columns.Count; j++)
                    {
                        indexParameter++;

                        string headerNameColumn = "";

                        headerNameColumn = Table.Columns[j].ColumnName;

                        int indexColumnTree = 0;
                        indexColumnTree = getFromBase.getInt(connectionChemistry, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumnBase = '" + headerNameColumn + "'", "NumberColumnTree");

                        if (j > 5)
                        {
                            string format = "Текст";

                            if (Table.Columns[j].DataType.ToString() == "System.Int32" ||
                                Table.Columns[j].DataType.ToString() == "System.Double")
                            {
                                format = "Число";
                            }
                            else if (Table.Columns[j].DataType.ToString() == "System.String")
                            {
                                format = "Текст";
                            }

                            string nameParameter = getFromBase.getString(connectionChemistry, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumnBase = '"
                                + Table.Columns[j].ColumnName.ToString() + "'", "NameColumn");

                            string rowForTempTableText = "INSERT INTO tempObjectFuture1 " +
                                "(NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format, TypeObject, OldID) VALUES (?, ?, ?, ?, ?, ?, ?)";
                            OleDbCommand commandRowForTempTable = new OleDbCommand(rowForTempTableText, connectionTempTable);
                            addTextParameters(commandRowForTempTable, nameParameter, Table.Rows[0][j].ToString().Trim(), countRowsFuture1, indexColumnTree,
                                format, Table.Rows[0]["TypeObject"].ToString(), idObjectFuture1);
                            commandRowForTempTable.ExecuteNonQuery();
                        }
                    }
                }

                // The Future2 section has the same steps, numbered by countRowsFuture2.
                if (idObjectFuture2 != 0)
                {
                    OleDbCommand command = new OleDbCommand("SELECT * FROM Objects WHERE ID = " + idObjectFuture2, connectionChemistry);
                    DataTable Table = new DataTable("Objects");
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter(command);
                    dataAdapter.Fill(Table);

                    int indexParameter = 0;

                    countRowsFuture2++;

                    for (int j = 0; j < Table.Columns.Count; j++)
                    {
                        indexParameter++;

                        string headerNameColumn = "";

                        headerNameColumn = Table.Columns[j].ColumnName;

                        int indexColumnTree = 0;
                        indexColumnTree = getFromBase.getInt(connectionChemistry, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumnBase = '" + headerNameColumn + "'", "NumberColumnTree");

                        if (j > 5)
                        {
                            string format = "Текст";

                            if (Table.Columns[j].DataType.ToString() == "System.Int32" ||
                                Table.Columns[j].DataType.ToString() == "System.Double")
                            {
                                format = "Число";
                            }
                            else if (Table.Columns[j].DataType.ToString() == "System.String")
                            {
                                format = "Текст";
                            }

                            string nameParameter = getFromBase.getString(connectionChemistry, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumnBase = '"
                                + Table.Columns[j].ColumnName.ToString() + "'", "NameColumn");

                            string rowForTempTableText = "INSERT INTO tempObjectFuture2 " +
                                "(NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format, TypeObject, OldID) VALUES (?, ?, ?, ?, ?, ?, ?)";
                            OleDbCommand commandRowForTempTable = new OleDbCommand(rowForTempTableText, connectionTempTable);
                            addTextParameters(commandRowForTempTable, nameParameter, Table.Rows[0][j].ToString().Trim(), countRowsFuture2, indexColumnTree,
                                format, Table.Rows[0]["TypeObject"].ToString(), idObjectFuture2);
                            commandRowForTempTable.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Resets the cursor and shows the exception text. Rows already inserted for this
                // object stay in the table.
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void addTextParameters(OleDbCommand command, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, Convert.ToString(values[i]));
            }
        }

        /// <summary>
        /// Returns true to mean "skip": either for the root call, or when the same object ID and
        /// user name sit at the same index of the two lists. False means the caller should write
        /// the object and mark it. For example, with lists [5, 8] and ["A", "B"], the pair (8, "A")
        /// gives false and (8, "B") gives true.
        /// </summary>
        private bool testingChild(List<int> scannedObject, List<string> scannedName, int currentObject, string currentName, int one)
        {
            bool test = false;
            try
            {
                // one is the caller's call counter after its increment. A value of 1, or 0 where a
                // caller checks before incrementing, marks the root and returns true without
                // searching.
                if (one > 1)
                {
                    // Every add site appends to both lists together, which keeps indexes aligned.
                    // The loop checks all entries without stopping early, but any single match
                    // already fixes the result.
                    for (int i = 0; i < scannedObject.Count; i++)
                    {
                        if (scannedObject[i] == currentObject && scannedName[i] == currentName)
                        {
                            test = true;
                        }
                    }
                }
                else
                {
                    test = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return test;
        }
    }
}
