/*
 * The partial MainForm class runs four document-forming actions (cutting or deleting selected
 * objects, and editing or deleting an operation), keeps the view in step when the user switches
 * between the objects and operations tabs, and routes menu and context-menu commands to those
 * actions. Each action sets eventOperation and typeCall, fills the temporary tables tempInObject,
 * tempInObject2, tempOutObject and tempOperation from the grids, and opens a modal OperationForm.
 * If that dialog is confirmed, the action refreshes the data and restores the windows. Afterwards
 * deleteSelectedRows empties the temporary tables, and switchButtons.panelButtons re-evaluates the
 * button panel while a matching *Function flag is true. When accumulator is non-zero, the object
 * selection comes from IDs gathered by GetSelectedRowsIdsAccumulate, which caps that list at 50,
 * rather than from the grid.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PrivoRio
{
    public partial class MainForm
    {
        #region реализация обработки изменений объектов и операций

        /// <summary> вырезание объектов </summary>
        private void CutObjects()
        {
            // The whole action sits in one try block, so any database or grid failure resets the
            // cursor and shows the exception text under the caption from message 1.
            try
            {
                // This collects the IDs of the objects to cut: from the grid's current selection
                // when nothing has been accumulated, otherwise from the shared
                // selectedRowsAccumulate list itself, not a copy.
                List<int> selectedRowsAccumulate2 = new List<int>();
                if (accumulator == 0)
                {
                    for (int i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                    {
                        selectedRowsAccumulate2.Add(Convert.ToInt32(ObjectdataGridView.SelectedRows[i].Cells["ID"].Value));
                    }
                }
                else
                {
                    selectedRowsAccumulate2 = selectedRowsAccumulate;
                }

                this.Cursor = Cursors.WaitCursor;

                // eventOperation stays true until the end of the method. typeCall tells
                // OperationForm, which receives it below, that this is a cut.
                eventOperation = true;
                quarantineYes = false;
                typeCall = (int)EnumRegimTable.Cut;

                // Object types are read from ObjectdataGridView before the dialog, so they
                // describe the rows the user selected.
                List<object> objectTypes = GetSelectedObjectTypes();

                // Without an accumulator the temporary tables are filled straight from the grid.
                // In the objects-tab icon view, meaning the table view is unchecked and
                // regimViewFile is false, selectionIconsToTable runs before anything is written.
                if (accumulator == 0)
                {
                    if (MainFormtabControl.SelectedTab == tabObject
                        && !tableViewToolStripMenuItem.Checked
                        && !regimViewFile)
                    {
                        selectionIconsToTable();
                    }

                    // Rows left from any earlier action are removed first. Otherwise the writes
                    // below would add to them rather than replace them.
                    deleteSelectedRows();
                    // запись выбранных объектов в таблицу
                    writeIntoTemp.writeSelectedRowsIn(connection, this, ObjectdataGridView, "tempInObject");
                    // The same selected rows are written to both tempInObject and tempInObject2,
                    // and then also to the table of outgoing objects.
                    writeIntoTemp.writeSelectedRowsIn(connection, this, ObjectdataGridView, "tempInObject2");
                    // запись выбранных объектов в таблицу выбывших объектов
                    writeIntoTemp.writeSelectedRowsOut(connection, this, ObjectdataGridView);
                }
                else
                {
                    // With an accumulator, both the incoming and the outgoing tables are filled by
                    // the accumulator-specific writers instead of from the grid.
                    writeSelectedRowsInAccumulate(null);
                    writeSelectedRowsOutAccumulate();
                }

                // запись пустого разделительного столбца в выбывшие вещи итогового окна формирования документа
                outNumberEmptyRow++;
                // outNumberEmptyRow is raised by one before the header rows are written. It goes
                // back to 1 after the dialog and again at the end of the method, and deleteOne
                // lowers it.
                writeIntoTemp.writeHeadersOutRows(connection, this, ObjectdataGridView);

                // запись выбранных операций в таблицу
                writeIntoTemp.writeOperationRows(connection, this, OperationdataGridView);

                // тестирование выбывших объектов на одновременную выборку с поступившими объектами
                int noCut = 0;
                // The first selected row whose Minus cell holds any text stops the scan and blocks
                // the cut. A DBNull value converts to an empty string, so it counts as empty; a
                // null Value throws and ends up in the catch.
                for (int i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(ObjectdataGridView.SelectedRows[i].Cells["Minus"].Value.ToString()))
                    {
                        noCut = 1;
                        break;
                    }
                }

                // The dialog opens only when no selected row has a Minus value. The flying panel
                // is closed while the modal form is up and reopened afterwards.
                if (noCut == 0)
                {
                    List<object> OperationTypes = GetSelectedOperationTypes();
                    closeFlyingPanel();

                    // The arguments are false for the tab flag and 0 for the operation ID;
                    // ChangeOperations and DeleteOperations pass real values in these slots.
                    OperationForm operationForm = new OperationForm
                        (connection, connectionTempTable, userName,
                        typeCall, null, objectTypes, OperationTypes, dateTimePicker.Value,
                        autoJoint1, autoJoint2, this, accumulator, false, StatusPlanOrFact, 0);

                    // ShowDialog blocks until the form closes. After it returns, the cursor is
                    // reset and Activate gives focus back to the main form.
                    operationForm.ShowDialog();
                    this.Cursor = Cursors.Default;
                    openFlyingPanel();
                    Activate();

                    // Only a confirmed dialog refreshes the view. If the date picker shows today,
                    // it is moved to the current time; for any other date
                    // positionDataAfterOperation runs instead. rememberWin runs before this reload
                    // and setWin after it, with the accumulator and selection cleared in between.
                    if (operationForm.wasNotCancelled)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        
                        rememberWin();
                        if (dateTimePicker.Value.Date == DateTime.Today) { dateTimePicker.Value = DateTime.Now; }
                        else { positionDataAfterOperation(); }

                        clearAccumulator();
                        clearSelection();
                        
                        setWin(); //восстановление окон после перезаписи строк
                        this.Cursor = Cursors.Default;
                    }
                    // outNumberEmptyRow returns to 1 whether the dialog was confirmed or
                    // cancelled.
                    outNumberEmptyRow = 1;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    // Message 31 is the error shown when a row with a Minus value was among the
                    // selection. In that case nothing was sent to the dialog, but the temporary
                    // tables were already filled and are emptied just below.
                    MessageBox.Show(getCulture.getMessage(31), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    noCut = 0;
                }

                // The temporary tables are emptied after every outcome that reaches this point, so
                // the next action starts from empty tables.
                deleteSelectedRows();
                outNumberEmptyRow = 1;
                eventOperation = false;

                // управление кнопками
                CutObjectsFunction = true;
                // CutObjectsFunction is true only for this panelButtons call and is false again
                // when the method returns, including when it was entered through CutFunction.
                switchButtons.panelButtons(connection, this);
                CutObjectsFunction = false;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary> удаление объектов </summary>
        private void DeleteObjects()
        {
            try
            {
                // The delete action starts the same way as the cut: selected IDs come from the
                // grid or from the accumulated list.
                List<int> selectedRowsAccumulate2 = new List<int>();
                if (accumulator == 0)
                {
                    for (int i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                    {
                        selectedRowsAccumulate2.Add(Convert.ToInt32(ObjectdataGridView.SelectedRows[i].Cells["ID"].Value));
                    }
                }
                else
                {
                    selectedRowsAccumulate2 = selectedRowsAccumulate;
                }

                this.Cursor = Cursors.WaitCursor;

                eventOperation = true;
                quarantineYes = false;
                typeCall = (int)EnumRegimTable.Delete;

                // More than 50 selected rows are refused with message 36, which matches the 50-ID
                // cap of the accumulator. For example, 51 rows show the message and 50 rows go
                // ahead. On this branch no temporary table is touched and panelButtons is not
                // called.
                if (ObjectdataGridView.SelectedRows.Count > 50)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(getCulture.getMessage(36), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Unlike the cut, the Minus check here runs before anything is written. Any
                    // selected row with a Minus value blocks the deletion, and the first one found
                    // ends the scan.
                    bool noCut = true;
                    for (int i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(ObjectdataGridView.SelectedRows[i].Cells["Minus"].Value.ToString()))
                        {
                            noCut = false;
                            break;
                        }
                    }

                    if (noCut)
                    {
                        // The delete fills only the incoming tables and tempOperation; it does not
                        // write the outgoing-objects table or its header rows as the cut does.
                        if (accumulator == 0)
                        {
                            if (MainFormtabControl.SelectedTab == tabObject
                                && !tableViewToolStripMenuItem.Checked
                                && !regimViewFile)
                            {
                                selectionIconsToTable();
                            }

                            deleteSelectedRows();
                            // запись выбранных объектов в таблицу
                            writeIntoTemp.writeSelectedRowsIn(connection, this, ObjectdataGridView, "tempInObject");
                            writeIntoTemp.writeSelectedRowsIn(connection, this, ObjectdataGridView, "tempInObject2");
                        }
                        else
                        {
                            writeSelectedRowsInAccumulate(null);
                        }

                        // запись выбранных операций в таблицу
                        writeIntoTemp.writeOperationRows(connection, this, OperationdataGridView);

                        // The types are read after the temporary tables are written but still from
                        // the grid selection, and are passed to the dialog together with typeCall
                        // set to Delete.
                        List<object> OperationTypes = GetSelectedOperationTypes();
                        List<object> objectTypes = GetSelectedObjectTypes();

                        closeFlyingPanel();

                        OperationForm operationForm = new OperationForm
                            (connection, connectionTempTable, userName,
                            typeCall, null, objectTypes, OperationTypes, dateTimePicker.Value,
                            autoJoint1, autoJoint2, this, accumulator, false, StatusPlanOrFact, 0);

                        operationForm.ShowDialog();
                        this.Cursor = Cursors.Default;
                        openFlyingPanel();
                        Activate();

                        // A confirmed dialog gets the same refresh as in the cut: reload by date,
                        // clear the accumulator and selection, then restore the windows.
                        if (operationForm.wasNotCancelled)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            
                            rememberWin();
                            if (dateTimePicker.Value.Date == DateTime.Today) { dateTimePicker.Value = DateTime.Now; }
                            else { positionDataAfterOperation(); }

                            clearAccumulator();
                            clearSelection();  
                            
                            setWin(); //восстановление окон после перезаписи строк
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        // The blocking message depends on the number of selected rows: message 34
                        // for exactly one row, message 35 for several.
                        if (ObjectdataGridView.SelectedRows.Count == 1)
                        {
                            MessageBox.Show(getCulture.getMessage(34), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(getCulture.getMessage(35), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        noCut = true;
                    }


                    // Cleanup runs after either branch of the Minus check, but not after the
                    // over-50 refusal above.
                    deleteSelectedRows();
                    outNumberEmptyRow = 1;
                    eventOperation = false;

                    // управление кнопками
                    DeleteObjectsFunction = true;
                    switchButtons.panelButtons(connection, this);
                    DeleteObjectsFunction = false;
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary> редактирование акции </summary>
        private void ChangeOperations()
        {
            // Editing always works on the first selected operation row. An empty selection makes
            // SelectedRows[0] throw, and the catch shows that error.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                eventOperation = true;

                // факт изменения операции используется в функции записи в таблицу пользователя
                // сравнения с прошлым состоянием объекта производится в ней
                // поэтому арифметический расчет (прирост, убыль) не выполняается здесь

                typeCall = (int)EnumRegimTable.ChangeOperation;

                // Both the ID and the TypeOperation values are converted from the row's cells, so
                // a DBNull cell would throw before any dialog opens.
                int idOperation = Convert.ToInt32(OperationdataGridView.SelectedRows[0].Cells["ID"].Value);

                int typeOperation = Convert.ToInt32(OperationdataGridView.SelectedRows[0].Cells["TypeOperation"].Value);

                // типы объектов и операции для восстановления комбобоксов в диалоговом окне
                List<object> OperationTypes = GetSelectedOperationTypes();
                // These lists are gathered before any check, so the dialog can restore its combo
                // boxes whichever branch runs below.
                List<object> objectTypes = GetSelectedObjectTypes();

                // For kinds other than Sale, Purchase, PurchaseRent, Account and Plan, Objects is
                // queried for the Minus values of rows whose Plus is this operation. A non-empty
                // result shows warning 37 and sets goTabOperation, but the dialog still opens.
                if (typeOperation != (int)ОperationKind.Sale
                    && typeOperation != (int)ОperationKind.Purchase
                    && typeOperation != (int)ОperationKind.PurchaseRent
                    && typeOperation != (int)ОperationKind.Account
                    && typeOperation != (int)ОperationKind.Plan)
                {
                    List<int> operationsMinusIDs = new List<int>();
                    // getListInt is given the table, a WHERE clause built from idOperation, and
                    // the column to read. Only whether the list is empty is used below.
                    operationsMinusIDs = getFromBase.getListInt(connection, "Objects", " WHERE Plus = " + idOperation, "Minus", null);

                    for (int i = 0; i < OperationdataGridView.SelectedRows.Count; i++)
                    {
                        if (operationsMinusIDs.Count != 0)
                        {
                            MessageBox.Show(getCulture.getMessage(37), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            goTabOperation = true;
                        }
                    }
                }


                // Sale shows warning 38 and Purchase or PurchaseRent shows warning 426. Both set
                // goTabOperation, which is later passed to OperationForm, and the edit still
                // continues.
                if (typeOperation == (int)ОperationKind.Sale)
                {
                    MessageBox.Show(getCulture.getMessage(38), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    goTabOperation = true;
                }
                else if (typeOperation == (int)ОperationKind.Purchase || typeOperation == (int)ОperationKind.PurchaseRent)
                {
                    MessageBox.Show(getCulture.getMessage(426) , getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    goTabOperation = true;
                }


                // Every kind except Account and Plan goes straight to writeEditOperation with -1,
                // -1. Account and Plan make the same call below, after their own checks.
                if (typeOperation != (int)ОperationKind.Account && typeOperation != (int)ОperationKind.Plan)
                {
                    // заносим заданное значение поля Акция, куда можно заносить только
                    //                          редактируемый объект и операции, за исключением случаев
                    writeIntoTemp.writeEditOperation(connection, this, -1, -1, typeOperation);
                }
                else if (typeOperation == (int)ОperationKind.Account)
                {
                    // если операция маршрут, то сохранить информацию об объектах при изменении
                    // тестирование записи файлов
                    // маршрут не может считаться действительным при отсутствии в базе пересылаемых файлов
                    bool yesFiles = false;
                    // For an Account operation, this checks whether the Files table has any row
                    // with FileOperation equal to this operation.
                    OleDbCommand cmd = new OleDbCommand("SELECT * FROM Files " +
                        "WHERE FileOperation = " + idOperation, connection);
                    OleDbDataReader read1 = cmd.ExecuteReader();
                    // Only the existence of a row matters: yesFiles becomes true on the first row,
                    // and further rows change nothing.
                    while (read1.Read())
                    {
                        yesFiles = true;
                    }
                    read1.Close();

                    // With no file rows, warning 39 is shown and getFiles.editFile is skipped. In
                    // either case writeEditOperation still runs.
                    if (!yesFiles)
                    {
                        MessageBox.Show(getCulture.getMessage(39), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        getFiles.editFile(connection, this);
                    }

                    writeIntoTemp.writeEditOperation(connection, this, -1, -1, typeOperation);
                }
                else if (typeOperation == (int)ОperationKind.Plan)
                {
                    // Plan operations always get warning 39, the same message as an Account with
                    // no files, and then continue to writeEditOperation.
                    MessageBox.Show(getCulture.getMessage(39), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    writeIntoTemp.writeEditOperation(connection, this, -1, -1, typeOperation);
                }


                closeFlyingPanel();

                // Here goTabOperation from the checks above and the edited operation's ID are
                // passed, where the object actions pass false and 0.
                OperationForm operationForm = new OperationForm
                    (connection, connectionTempTable, userName,
                    typeCall, null, objectTypes, OperationTypes, dateTimePicker.Value,
                    autoJoint1, autoJoint2, this, accumulator, goTabOperation, StatusPlanOrFact, idOperation);

                operationForm.ShowDialog();
                this.Cursor = Cursors.Default;
                openFlyingPanel();
                Activate();

                if (operationForm.wasNotCancelled)
                {
                    this.Cursor = Cursors.WaitCursor;

                    rememberWin();
                    if (dateTimePicker.Value.Date == DateTime.Today) { dateTimePicker.Value = DateTime.Now; }
                    else { positionDataAfterOperation(); }

                    clearAccumulator();
                    // quarantineYes is not set at the start of this method, unlike in the cut and
                    // delete. It is read only after a confirmed dialog, and goQuarantine runs
                    // before the selection is cleared.
                    if (quarantineYes){ goQuarantine();}
                    clearSelection();

                    // The report layout is rebuilt from the operations grid before setWin restores
                    // the windows.
                    getReport.designReportObject(OperationdataGridView, this);
                    setWin(); //восстановление окон после перезаписи строк
                    this.Cursor = Cursors.Default;
                }

                // The temporary tables are emptied whether the dialog was confirmed or not. The
                // button panel here runs with whatever ChangeOperationsFunction value the caller
                // set, which is true when entered through ChangeFunction.
                deleteSelectedRows();
                outNumberEmptyRow = 1;
                eventOperation = false;

                // управление кнопками
                switchButtons.panelButtons(connection, this);
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary> удаление акции  </summary>
        private void DeleteOperations()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                eventOperation = true;

                // typeCall is set to DeleteOperation before any check, so OperationForm below
                // receives this mode.
                typeCall = (int)EnumRegimTable.DeleteOperation;

                // deleteThisObject and allNamesSimilar start true, and either one turning false
                // blocks the deletion with an error message.
                bool canThisOperationDelete = true;
                bool deleteThisObject = true;
                bool allNamesSimilar = true;

                // joinElements.testingAutoJoint runs before the selected operation row is even
                // read.
                joinElements.testingAutoJoint( connection, this);

                // Only the first selected operation row is examined. An empty selection throws
                // here and is reported by the catch.
                int idOperation = Convert.ToInt32(OperationdataGridView.SelectedRows[0].Cells["ID"].Value);

                int typeOperation = Convert.ToInt32(OperationdataGridView.SelectedRows[0].Cells["TypeOperation"].Value);

                // Purchase and PurchaseRent get warning 443, but the method continues. Unlike in
                // ChangeOperations, they also go through the Minus check below.
                if (typeOperation == (int)ОperationKind.Purchase || typeOperation == (int)ОperationKind.PurchaseRent)
                { MessageBox.Show(getCulture.getMessage(443), getCulture.getMessage(1),  MessageBoxButtons.OK, MessageBoxIcon.Warning); }


                // For every kind except Sale, Account and Plan, any Minus value on objects whose
                // Plus is this operation clears allNamesSimilar.
                if (typeOperation != (int)ОperationKind.Sale
                    && typeOperation != (int)ОperationKind.Account
                    && typeOperation != (int)ОperationKind.Plan)
                {
                    List<int> operationsMinusIDs = new List<int>();
                    operationsMinusIDs = getFromBase.getListInt(connection, "Objects", " WHERE Plus = " + idOperation,
                        "Minus", null);

                    for (int i = 0; i < OperationdataGridView.SelectedRows.Count; i++)
                    {
                        if (operationsMinusIDs.Count != 0)
                        {
                            allNamesSimilar = false;
                            break;
                        }
                    }
                }


                // проверка удаления акции или операции маршрута
                string idOperationString = OperationdataGridView.SelectedRows[0].Cells["ID"].Value.ToString();
                // An Account operation with no rows in Files for its ID is refused with error 42,
                // and the method returns at once. Note that yesFiles1 is true when no row was
                // found; for example, zero rows leave it true and cause the early return.
                if (typeOperation == (int)ОperationKind.Account)
                {
                    // тестирование записи файлов
                    // маршрут не может считаться действительным при отсутствии в базе пересылаемых файлов
                    OleDbCommand getBaseFiles = new OleDbCommand("SELECT * FROM Files " +
                        "WHERE FileOperation = " + idOperationString, connection);
                    OleDbDataReader readBaseFiles = getBaseFiles.ExecuteReader();
                    bool yesFiles1 = true;
                    while (readBaseFiles.Read())
                    {
                        yesFiles1 = false;
                    }
                    readBaseFiles.Close();

                    if (yesFiles1)
                    {
                        MessageBox.Show(getCulture.getMessage(42), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                // Plan operations are never deleted here: error 43 is shown and the method returns
                // before any temporary table is written.
                if (typeOperation == (int)ОperationKind.Plan) { MessageBox.Show(getCulture.getMessage(43), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error); this.Cursor = Cursors.Default; return; }

                // тестирование на возможность удалить объект
                if (typeOperation == (int)ОperationKind.Sale)
                {
                    // For a Sale, the shared Delivery database is opened, which resolves
                    // |DataDirectory| through ADO.NET's data directory setting. It is searched for
                    // delivery rows sent by the current user from this operation.
                    OleDbConnection connectionSender1 = new OleDbConnection();
                    connectionSender1.ConnectionString = string.Format(
                        @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD");
                    connectionSender1.Open();

                    OleDbCommand deliveryCommand = new OleDbCommand("SELECT * FROM DeliveryTable WHERE Sender = ? AND OperationSender = " + idOperation, connectionSender1);
                    // The sender goes in as an OLE DB positional parameter, with a null userName
                    // replaced by an empty string. The operation ID is concatenated into the query
                    // text.
                    deliveryCommand.Parameters.AddWithValue("@Sender", userName ?? "");
                    OleDbDataReader readerBase = deliveryCommand.ExecuteReader();
                    string receiverLogin = "";
                    string receiversOperation = "";
                    // If several delivery rows match, the last row read decides the receiver login
                    // and the receiver's operation.
                    while (readerBase.Read())
                    {
                        receiverLogin = readerBase["Receiver"].ToString();
                        receiversOperation = readerBase["OperationReceiver"].ToString();
                    }
                    readerBase.Close();


                    // The receiver's own database is opened from DataBase\UserBase, with the file
                    // named after the receiver's login.
                    OleDbConnection connection1 = new OleDbConnection();
                    connection1.ConnectionString = string.Format(
                        @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\UserBase\{0}.accdb;Persist Security Info=True"+
                        ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD",
                        receiverLogin);
                    connection1.Open();

                    List<int> receiversOperationMinusIDs = new List<int>();
                    // If any object in the receiver's base came in through the receiver's
                    // operation and has already gone out, meaning it has a Minus value, the sale
                    // may not be deleted.
                    receiversOperationMinusIDs = getFromBase.getListInt(connection1, "Objects", " WHERE Plus = " + receiversOperation, "Minus", null);
                    if (receiversOperationMinusIDs.Count > 0) { deleteThisObject = false; }
                }

                // The error text depends on the kind: message 45 for a Sale, where the receiver's
                // objects were checked, and message 44 for the local Minus check on other kinds.
                if (!deleteThisObject || !allNamesSimilar)
                {
                    this.Cursor = Cursors.Default;
                    if (typeOperation != (int)ОperationKind.Sale) { MessageBox.Show(getCulture.getMessage(44), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    else { MessageBox.Show(getCulture.getMessage(45), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    deleteThisObject = true;
                    allNamesSimilar = true;
                }
                else
                {
                    if (canThisOperationDelete)
                    {
                        // The operation is recorded for editing with -1, -1 and its kind before
                        // the dialog opens, as in ChangeOperations.
                        writeIntoTemp.writeEditOperation(connection, this, -1, -1, typeOperation);

                        List<object> OperationTypes = GetSelectedOperationTypes();
                        List<object> objectTypes = GetSelectedObjectTypes();

                        closeFlyingPanel();

                        OperationForm operationForm = new OperationForm
                            (connection, connectionTempTable, userName,
                            typeCall, null, objectTypes, OperationTypes, dateTimePicker.Value,
                            autoJoint1, autoJoint2, this, accumulator, false, StatusPlanOrFact, idOperation);

                        operationForm.ShowDialog();
                        this.Cursor = Cursors.Default;
                        openFlyingPanel();
                        Activate();
                        // A confirmed deletion runs the same refresh as an edit, including the
                        // quarantine step when quarantineYes is set and the rebuild of the
                        // operations report.
                        if (operationForm.wasNotCancelled)
                        {
                            this.Cursor = Cursors.WaitCursor;

                            rememberWin();

                            if (dateTimePicker.Value.Date == DateTime.Today) { dateTimePicker.Value = DateTime.Now; }
                            else { positionDataAfterOperation(); }

                            clearAccumulator();

                            if (quarantineYes){ goQuarantine(); }
                            clearSelection();

                            getReport.designReportObject(OperationdataGridView, this);
                            setWin(); //восстановление окон после перезаписи строк
                            this.Cursor = Cursors.Default;

                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }

                }

                // This cleanup is reached after a refusal or a dialog, but not after the early
                // returns for Account without files or for Plan.
                deleteSelectedRows();
                outNumberEmptyRow = 1;
                eventOperation = false;

                // управление кнопками
                DeleteOperationsFunction = true;
                switchButtons.panelButtons(connection, this);
                DeleteOperationsFunction = false;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #endregion        


        #region реализация работы контролов, связанных с визуализацией: обработка действий пользователя со вкладками---
        private void OperationdataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

        }

        private void ObjectdataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // Each time the objects grid finishes binding, dataObjectChanged is set to true;
                // nothing here sets it back to false.
                dataObjectChanged = true;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mono makes a bound grid's generated columns anew at each binding, where Windows keeps
        /// them with their settings: each new column takes the settings of the one it replaces.
        /// </summary>
        void keepColumnSettings(DataGridView grid)
        {
            // Removed columns are remembered by DataPropertyName until the next binding completes.
            // If two removed columns share a DataPropertyName, the later one replaces the earlier.
            Dictionary<string, DataGridViewColumn> dropped = new Dictionary<string, DataGridViewColumn>();
            grid.ColumnRemoved += (sender, e) => dropped[e.Column.DataPropertyName] = e.Column;
            // After binding, each current column whose DataPropertyName matches a removed column
            // copies its header text, visibility, sizing, width, styles and sort mode. Columns
            // with no match keep their defaults.
            grid.DataBindingComplete += (sender, e) =>
            {
                DataGridViewColumn old;
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (dropped.TryGetValue(column.DataPropertyName, out old))
                    {
                        column.HeaderText = old.HeaderText;
                        column.Visible = old.Visible;
                        column.AutoSizeMode = old.AutoSizeMode;
                        column.Width = old.Width;
                        column.DefaultCellStyle = old.DefaultCellStyle;
                        column.HeaderCell.Style = old.HeaderCell.Style;
                        column.SortMode = old.SortMode;
                    }
                }
                // The dictionary is emptied after each binding, so settings carry over only from
                // columns removed since the last binding. Each call to this method attaches
                // another pair of handlers with its own dictionary.
                dropped.Clear();
            };
        }

        /// <summary> настройка отображения при переходе с вкладки на вкладку </summary>
        private void selectTabControl()
        {       
            try
            {                
                // The view modes and the report panels are refreshed first for either tab, and
                // only then is the tab-specific layout applied.
                regimView();
                regimView2();

                getReport.preVisibleReport(connection, this);
                readFileAndReport();
                getReport.preVisibleReportPlan(connection, this);

                // On the objects tab, the icons are rebuilt when the table view is unchecked.
                // typeTab is set to 0, and the cancel-filter button follows filterOn.
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    iconsOrTableChangeRegim();
                    if (!tableViewToolStripMenuItem.Checked) { remadeTableIcons(); }

                    ObjectsToolStripMenuItem.Enabled = true;
                    typeTab = 0;
                    this.Text = headerObject;

                    if (filterOn == false)
                    {
                        toolStripButtonCancelFilter.Enabled = false;
                    }
                    else
                    {
                        toolStripButtonCancelFilter.Enabled = true;
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    // On the operations tab, a tree or icon view is shown only when fileCheckedOn2
                    // is 1 and level2 is below levelTree2 - 1. For example, with levelTree2 = 3,
                    // level 1 qualifies but level 2 falls through to the plain grid.
                    if (fileCheckedOn2 == 1 && comboIcons2 == 0 && level2 < levelTree2 - 1)
                    {
                        OperationdataGridView.Visible = false;
                        splitContainer2.Visible = false;
                        dataGridViewTree2.Visible = true;
                    }
                    else if (fileCheckedOn2 == 1 && comboIcons2 == 1 && level2 < levelTree2 - 1)
                    {
                        OperationdataGridView.Visible = false;
                        dataGridViewTree2.Visible = false;
                        splitContainer2.Visible = true;

                        // The icon list scrolls to the first selected icon, or to index 0 when no
                        // icon is selected.
                        int scroll = 0;
                        if (listViewIcons2.SelectedItems.Count > 0)
                        {
                            scroll = listViewIcons2.SelectedItems[0].Index;
                        }
                        selectIcons(scroll, null);

                        // The icon rebuild is guarded by reWriteIcons, which is set to 1 here. It
                        // therefore runs again only after something else sets reWriteIcons back to
                        // 0.
                        if (!tableViewToolStripMenuItem.Checked && MainFormtabControl.SelectedTab == tabOperation && reWriteIcons == 0)
                        {
                            reWriteIcons = 1;                                    
                            dataTree2Changed = true;
                            makeListView2();
                            makeDataGridViewIcons2();
                            remadeTableIcons();
                        }
                    }
                    else
                    {
                        dataGridViewTree2.Visible = false;
                        splitContainer2.Visible = false;
                        OperationdataGridView.Visible = true;
                    }

                    this.Text = headerOperation;

                    // typeTab is set to 1 for the operations tab. The cancel-filter button then
                    // follows filterOn2 instead of filterOn.
                    typeTab = 1;

                    if (filterOn2 == false)
                    {
                        toolStripButtonCancelFilter.Enabled = false;
                    }
                    else
                    {
                        toolStripButtonCancelFilter.Enabled = true;
                    }
                }

                // buttonsIconsOrTable runs after the layout of either tab has been set.
                buttonsIconsOrTable();
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary> смена вкладки объектов/операций </summary>
        private void MainFormtabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This flag stays true through most of the handler and is cleared just before
                // iconsOrTableChangeRegim and the final button refresh.
                MainFormtabControl_SelectedIndexChangedFunction = true;

                // убираем воздействие на прогрессбар фоновых процессов в вычислительных регимах
                progressBar1.Value = 0;
                textBoxMe.Text = "";
                textBoxAl.Text = "";


                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    // crossTab is true only while selectTabControl runs. crossTab2, and crossTab3
                    // on the objects tab, are false during that call and are set true near the end
                    // of the handler.
                    crossTab3 = false;
                }
                crossTab2 = false;
                crossTab = true;

                selectTabControl();
                crossTab = false;

                // кнопка перехода между вкладками объекта/операции
                if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    // The image is loaded with a path relative to the process's current directory,
                    // each time the tab changes.
                    toOperationToolStripMenuItem.Image = Image.FromFile(@"Picture/ToObjects.png");
                    // Captions are set only for ru-RU and en-US UI cultures; any other culture
                    // keeps the previous text. The tooltip is updated only on the operations-tab
                    // branch.
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                    {
                        toOperationToolStripMenuItem.Text = "Поступившие вещи";
                        toOperation2ToolStripMenuItem.Text = "Выбывшие вещи";
                    }
                    else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        toOperationToolStripMenuItem.Text = "Things in";
                        toOperation2ToolStripMenuItem.Text = "Things out";
                    }
                    toOperationToolStripMenuItem.ToolTipText = toOperationToolStripMenuItem.Text;
                }
                else if (MainFormtabControl.SelectedTab == tabObject)
                {
                    toOperationToolStripMenuItem.Image = Image.FromFile(@"Picture/ToOperations.png");
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                    {
                        toOperationToolStripMenuItem.Text = "Действие поступления";
                        toOperation2ToolStripMenuItem.Text = "Действие выбытия";
                    }
                    else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        toOperationToolStripMenuItem.Text = "Action of thing in";
                        toOperation2ToolStripMenuItem.Text = "Action of thing out";
                    }
                }


                // The report layout follows the grid of the selected tab. toolStripComboBoxLook is
                // enabled on the objects tab and left as it is on the other tab.
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    getReport.designReportObject(ObjectdataGridView, this);
                    toolStripComboBoxLook.Enabled = true;
                }
                else
                {
                    getReport.designReportObject(OperationdataGridView, this);
                }

                // The file list is rebuilt only when no file add, file delete or folder switch is
                // in progress.
                if (!getFiles.addFileBool && !getFiles.deleteFileBool && !startSwitchFolder)
                {
                    // после обновления списка строк
                    getFiles.makeListViewFiles(connection, this);
                }

                crossTab2 = true;
                crossTab3 = true;

                // Number columns are colored only while the objects grid is visible.
                if (ObjectdataGridView.Visible) { colorNumberColumns(); }

                buttonsEdit();

                MainFormtabControl_SelectedIndexChangedFunction = false;

                iconsOrTableChangeRegim();
                activateFileButton();

                // The button panel is refreshed for the operations tab, or for the objects tab
                // only when its icon list is visible.
                if ((MainFormtabControl.SelectedTab == tabObject && listViewIcons.Visible) || MainFormtabControl.SelectedTab == tabOperation)
                {
                    switchButtons.panelButtons(connection, this);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        #region реализация методов работы с DataGridView
        /// <summary>
        /// Returns the TypeObject cell values of the selected object rows, in SelectedRows order.
        /// On an error it shows the message and returns whatever was collected before the failure.
        /// </summary>
        private List<object> GetSelectedObjectTypes()
        {
            List<object> types = new List<object>();
            try
            {
                DataGridViewSelectedRowCollection rows = ObjectdataGridView.SelectedRows;

                foreach (DataGridViewRow row in rows)
                {
                    types.Add(row.Cells["TypeObject"].Value);
                }

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return types;
        }

        /// <summary>
        /// Returns the TypeOperation cell values of the selected operation rows, with the same
        /// error handling as GetSelectedObjectTypes.
        /// </summary>
        private List<object> GetSelectedOperationTypes()
        {
            List<object> types = new List<object>();
            try
            {
                DataGridViewSelectedRowCollection rows = OperationdataGridView.SelectedRows;

                foreach (DataGridViewRow row in rows)
                {
                    types.Add(row.Cells["TypeOperation"].Value);
                }

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return types;
        }

        /// <summary>
        /// Reads the first cell of each selected object row by position (index 0) rather than by
        /// the column name ID.
        /// </summary>
        public List<object> GetSelectedRowsIds()
        {
            List<object> types = new List<object>();
            try
            {
                DataGridViewSelectedRowCollection rows = ObjectdataGridView.SelectedRows;

                foreach (DataGridViewRow row in rows)
                {
                    types.Add(row.Cells[0].Value);
                }

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return types;
        }

        /// <summary>
        /// Adds the selected IDs to selectedRowsAccumulate only if the accumulator plus the whole
        /// selection fits in 50. For example, 45 accumulated with 6 selected gives 51, so message
        /// 47 appears at the first row and nothing is added; with 5 selected all five are added,
        /// giving 50.
        /// </summary>
        public List<int> GetSelectedRowsIdsAccumulate()
        {
            try
            {
                for (int i = 0; i < ObjectdataGridView.SelectedRows.Count; i++)
                {
                    object o = ObjectdataGridView.SelectedRows[i].Cells["ID"].Value;

                    int ide = Convert.ToInt32(o);

                    if (accumulator + ObjectdataGridView.SelectedRows.Count <= 50)
                    {
                        selectedRowsAccumulate.Add(ide);
                    }
                    else
                    {
                        MessageBox.Show(getCulture.getMessage(47), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }
                // The list is sorted and accumulator is set to its count. No de-duplication is
                // done, so the same ID added twice is counted twice.
                selectedRowsAccumulate.Sort();

                accumulator = selectedRowsAccumulate.Count();
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The shared field itself is returned, so a caller that changes the list also changes
            // the accumulator's contents.
            return selectedRowsAccumulate;
        }

        /// <summary>
        /// Lowers outNumberEmptyRow by one; CutObjects raises it before writing header rows and
        /// resets it to 1 afterwards.
        /// </summary>
        public void deleteOne()
        {
            outNumberEmptyRow--;
        }

        /// <summary> очистка временных таблиц выбранных объектов и операций </summary>
        public void deleteSelectedRows()
        {
            // The four temporary tables are emptied in this order. If one delete fails, the
            // remaining tables are left as they are and the error is shown.
            try
            {                
                string commandStr3 = "Delete * FROM tempInObject";
                OleDbCommand cmd3 = new OleDbCommand(commandStr3, connection);
                cmd3.ExecuteNonQuery();



                string commandStr30 = "Delete * FROM tempInObject2";
                OleDbCommand cmd30 = new OleDbCommand(commandStr30, connection);
                cmd30.ExecuteNonQuery();




                string commandStr31 = "Delete * FROM tempOutObject";
                OleDbCommand cmd31 = new OleDbCommand(commandStr31, connection);
                cmd31.ExecuteNonQuery();


                string commandStr4 = "Delete * FROM tempOperation";
                OleDbCommand cmd4 = new OleDbCommand(commandStr4, connection);
                cmd4.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region вторичные-связанные с основными обработчиками формы функции

        /// <summary> перезапись всего при листании объекта с целью заполнения строки ширины </summary>
        private void reWriteSelectedRowsObject()
        {                 
            try
            {                  
                // Nothing happens while reWriteRows is false.
                if (reWriteRows == false)
                {
                    return;
                }
                // The file list is rebuilt only when writeWidthColumns is set, the objects tab is
                // selected, and no file add, file delete or folder switch is in progress.
                if (writeWidthColumns && MainFormtabControl.SelectedTab == tabObject && !getFiles.addFileBool && !getFiles.deleteFileBool && !startSwitchFolder )                   
                {
                    getFiles.makeListViewFiles(connection, this);
                }

                // The non-short-circuit & evaluates all three conditions, which gives the same
                // result as && for these bools. The panel is refreshed only on the objects tab
                // with its grid visible and shiftEndButton false.
                if (MainFormtabControl.SelectedTab == tabObject & ObjectdataGridView.Visible & shiftEndButton == false)
                {
                    reWriteSelectedRowsObjectFunction = true;
                    switchButtons.panelButtons(connection, this);

                    reWriteSelectedRowsObjectFunction = false;
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        private void ObjectdataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes act only when startWidht is true and startAfterOperation is false.
            if (startWidht && !startAfterOperation) { reWriteSelectedRowsObject(); }
        }

        // Commands of the Operations menu, the grids' context menu and the icons' context menu.
        // The flags tell the buttons panel that a command is running.
        public void AddFunction()
        {
            CreateObjectsFunction = true;
            CreateObjects();
            CreateObjectsFunction = false;
        }
        public void JointFunction()
        {
            JoinObjectsFunction = true;
            JointObjects();
            JoinObjectsFunction = false;
        }
        /// <summary>
        /// Edit and delete act on operations when the operations tab is selected, and on objects
        /// otherwise.
        /// </summary>
        public void ChangeFunction()
        {
            if (MainFormtabControl.SelectedTab == tabOperation)
            {
                ChangeOperationsFunction = true;
                ChangeOperations();
                ChangeOperationsFunction = false;
            }
            else
            {
                ChangeObjectsFunction = true;
                ChangeObjects();
                ChangeObjectsFunction = false;
            }
        }
        public void DeliverFunction()
        {
            DeliveryObjectsFunction = true;
            DeliveryObjects();
            DeliveryObjectsFunction = false;
        }
        /// <summary>
        /// CutObjects itself sets CutObjectsFunction to false after its panel refresh, so the flag
        /// is already false before this method clears it.
        /// </summary>
        public void CutFunction()
        {
            CutObjectsFunction = true;
            CutObjects();
            CutObjectsFunction = false;
        }
        public void DeleteFunction()
        {
            // DeleteObjects and DeleteOperations also clear their own flag after their panel
            // refresh, so here the flag is already false when control returns.
            if (MainFormtabControl.SelectedTab == tabOperation)
            {
                DeleteOperationsFunction = true;
                DeleteOperations();
                DeleteOperationsFunction = false;
            }
            else
            {
                DeleteObjectsFunction = true;
                DeleteObjects();
                DeleteObjectsFunction = false;
            }
        }
        /// <summary>
        /// The menu items and the context-menu items below call the same six dispatchers, so either
        /// route runs identical code.
        /// </summary>
        private void AddToolStripMenuItem_Click(object sender, EventArgs e) { AddFunction(); }
        private void JointToolStripMenuItem_Click(object sender, EventArgs e) { JointFunction(); }
        private void ChangeToolStripMenuItem_Click(object sender, EventArgs e) { ChangeFunction(); }
        private void DeliverToolStripMenuItem_Click(object sender, EventArgs e) { DeliverFunction(); }
        private void CutToolStripMenuItem_Click(object sender, EventArgs e) { CutFunction(); }
        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e) { DeleteFunction(); }
        private void createMouseToolStripMenuItem_Click(object sender, EventArgs e) { AddFunction(); }
        private void jointMouseToolStripMenuItem_Click(object sender, EventArgs e) { JointFunction(); }
        private void EditMouseToolStripMenuItem_Click(object sender, EventArgs e) { ChangeFunction(); }
        private void deliveryMouseToolStripMenuItem_Click(object sender, EventArgs e) { DeliverFunction(); }
        private void cutMouseToolStripMenuItem_Click(object sender, EventArgs e) { CutFunction(); }
        private void deleteMouseToolStripMenuItem_Click(object sender, EventArgs e) { DeleteFunction(); }
    }
}
