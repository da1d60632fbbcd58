/*
 * Exercises the Operations dialog end to end against a fresh per-login OleDb base, on the UI
 * thread. Run creates the login and builds a bare MainForm. Each test then seeds Objects and
 * Operations rows through Thing and Action, and writes the temp tables through In, Out and
 * EditAction before Ok constructs OperationForm with a call type and an optional action id. Ok
 * then lets the test fill the dialog, invokes Ok_Click and disposes of the form. Assertions read
 * the base afterwards, mostly through Shown, which repeats the main window's query at the current
 * time.
 */
extern alias app;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;
using app::PrivoRio;
using OleDbConnection = app::System.Data.OleDb.OleDbConnection;
using OleDbCommand = app::System.Data.OleDb.OleDbCommand;
using OleDbDataAdapter = app::System.Data.OleDb.OleDbDataAdapter;

namespace PrivoRio.Tests
{
    /// <summary>
    /// The jobs of the Operations menu: the temp tables are written as the main window's command writes them,
    /// OperationForm is opened on them as the command opens it, filled in as the user would (the temp tables that
    /// its grids save, its fields) and OK is pressed; WriteAction writes the base, and the main window's query of
    /// things (MainForm.makeTable) then shows the result.
    /// </summary>
    public class OperationTests
    {
        /// <summary>
        /// Call type 0 with one empty output record; the weight is typed with a comma as "2,5" and
        /// expected back as 2.5.
        /// </summary>
        [Fact]
        public void AddedThingIsShown()
        {
            Run("Add", (login, connection, main) =>
            {
                // Record number 1 starts with empty values and IDBase 0, and Value then fills its
                // NameObject and Weight rows.
                Out(connection, 1, 0);
                Ok(connection, main, 0, 0, form => { Value(form, 1, "NameObject", "Chair"); Value(form, 1, "Weight", "2,5"); });

                Assert.Equal(new[] { "Chair" }, Shown(connection));
                // The new thing's Plus must point at an action whose TypeOperation is 1.
                Assert.Equal(1, Int(connection, "SELECT o.TypeOperation FROM Objects AS t, Operations AS o WHERE t.Plus = o.ID AND t.NameObject = 'Chair'"));
                Assert.Equal(2.5, Double(connection, "SELECT Weight FROM Objects WHERE NameObject = 'Chair'"));
            });
        }

        /// <summary>
        /// Call type 1 with two selected things numbered 1 and 2 in the input tables and one empty
        /// output record whose name alone is typed.
        /// </summary>
        [Fact]
        public void JoinedThingsBecomeOneWithTheirWeightsSummed()
        {
            Run("Join", (login, connection, main) =>
            {
                In(connection, 1, Thing(connection, "Board", 1));
                In(connection, 2, Thing(connection, "Nail", 2));
                Out(connection, 1, 0);
                Ok(connection, main, 1, 0, form => Value(form, 1, "NameObject", "Box"));

                Assert.Equal(new[] { "Box" }, Shown(connection));
                // No weight is typed, so the expected 3 is Board's 1 plus Nail's 2.
                Assert.Equal(3, Double(connection, "SELECT Weight FROM Objects WHERE NameObject = 'Box'"));
                // joined mechanically: the join disposed of both parts and made a thing of parts
                Assert.Equal(2, Int(connection, "SELECT COUNT(*) FROM Objects AS t, Objects AS b WHERE t.Minus = b.Plus AND b.NameObject = 'Box' AND b.TypeObject = 2"));
                // The join's action is expected to have TypeOperation 2.
                Assert.Equal(2, Int(connection, "SELECT o.TypeOperation FROM Objects AS t, Operations AS o WHERE t.Plus = o.ID AND t.NameObject = 'Box'"));
            });
        }

        /// <summary>
        /// Call type 2: the same thing sits in the input tables and in output record 1, so that
        /// record starts from Lamp's current values and only the name is changed.
        /// </summary>
        [Fact]
        public void ChangedThingIsANewVersionOfTheOld()
        {
            Run("Change", (login, connection, main) =>
            {
                int lamp = Thing(connection, "Lamp", 4);
                In(connection, 1, lamp);
                Out(connection, 1, lamp);
                Ok(connection, main, 2, 0, form => Value(form, 1, "NameObject", "Red lamp"));

                Assert.Equal(new[] { "Red lamp" }, Shown(connection));
                // The old Lamp row is disposed of by an action of TypeOperation 4 rather than
                // deleted.
                Assert.Equal(4, Int(connection, "SELECT o.TypeOperation FROM Objects AS t, Operations AS o WHERE t.Minus = o.ID AND t.ID = ?", lamp));
                // The new version is the row whose Plus is the old row's Minus, and it keeps
                // weight 4 although only the name was typed.
                Assert.Equal(4, Double(connection, "SELECT t.Weight FROM Objects AS t, Objects AS o WHERE t.Plus = o.Minus AND o.ID = ?", lamp));
            });
        }

        [Fact]
        public void HandedOverThingsLeaveAndAppearInTheOtherLogin()
        {
            // The receiver's login is made before Run, so its base exists when the dialog looks it
            // up by name.
            string receiver = ProgramDriver.NewLogin("Receiver");
            Run("Sender", (login, connection, main) =>
            {
                int chair = Thing(connection, "Chair", 5);
                // Table is never selected, so it stays with the sender and shows that only the
                // selected thing leaves.
                Thing(connection, "Table", 7);
                In(connection, 1, chair);
                Out(connection, 1, chair);
                // Call type 3 takes the receiving login from the contragent box's text.
                Ok(connection, main, 3, 0, form => form.comboBoxContragent.Text = receiver);

                Assert.Equal(new[] { "Table" }, Shown(connection));
                // The operation that disposed of the chair in the sender's base is the key that
                // ties it to the delivery record.
                int sent = Int(connection, "SELECT Minus FROM Objects WHERE ID = ?", chair);
                Assert.Equal(5, Int(connection, "SELECT TypeOperation FROM Operations WHERE ID = ?", sent));
                using (OleDbConnection delivery = ProgramDriver.Open("Delivery"))
                using (OleDbConnection other = ProgramDriver.Open("UserBase\\" + receiver))
                {
                    // DeliveryTable pairs the sender's operation ID with the ID of the operation
                    // written into the receiver's base.
                    int received = Int(delivery, "SELECT OperationReceiver FROM DeliveryTable WHERE Sender = ? AND Receiver = ? AND OperationSender = ?", login, receiver, sent);
                    Assert.Equal(9, Int(other, "SELECT TypeOperation FROM Operations WHERE ID = ?", received));
                    Assert.Equal(new[] { "Chair" }, Shown(other));
                    // The receiver's copy records the sender's row ID in OldID and keeps weight 5.
                    Assert.Equal(5, Double(other, "SELECT Weight FROM Objects WHERE Plus = ? AND OldID = ?", received, chair));
                }
            });
        }

        /// <summary>
        /// Call type 4: output record 1 is the rope itself, reweighed to 4, and record 2 is a new
        /// Piece of 6.
        /// </summary>
        [Fact]
        public void SplitThingBecomesItsParts()
        {
            Run("Split", (login, connection, main) =>
            {
                int rope = Thing(connection, "Rope", 10);
                In(connection, 1, rope);
                Out(connection, 1, rope);
                Out(connection, 2, 0);
                Ok(connection, main, 4, 0, form =>
                {
                    Value(form, 1, "Weight", "4");
                    Value(form, 2, "NameObject", "Piece");
                    Value(form, 2, "Weight", "6");
                });

                // Record 1 keeps the name Rope, so both names are shown.
                Assert.Equal(new[] { "Piece", "Rope" }, Shown(connection));
                // The old rope row is disposed of by an action with TypeOperation 6.
                Assert.Equal(6, Int(connection, "SELECT o.TypeOperation FROM Objects AS t, Operations AS o WHERE t.Minus = o.ID AND t.ID = ?", rope));
                // The current rows that came from the rope must still weigh 4 + 6 = 10 in total.
                Assert.Equal(10, Double(connection, "SELECT SUM(Weight) FROM Objects WHERE Minus IS NULL AND OldID = ?", rope));
            });
        }

        /// <summary>
        /// Three parts, and only the first part's weight is typed, through the grid rather than the
        /// temp table.
        /// </summary>
        [Fact]
        public void WeightTypedIntoTheFirstPartIsSharedByTheOtherParts()
        {
            Run("SplitWeight", (login, connection, main) =>
            {
                int rope = Thing(connection, "Rope", 10);
                In(connection, 1, rope);
                Out(connection, 1, rope);
                Out(connection, 2, 0);
                Out(connection, 3, 0);
                Ok(connection, main, 4, 0, form =>
                {
                    Value(form, 2, "NameObject", "Piece");
                    Value(form, 3, "NameObject", "Piece");
                    // the first part's weight typed into its record
                    EditWeight(form, "outputMyToolStripButtonToBegin", "4");
                });

                // The expected rest is shared evenly: 10 − 4 = 6 left, split over two parts, gives
                // 3 and 3, which descending order lists as 4, 3, 3.
                Assert.Equal(new[] { 4.0, 3, 3 }, Table(connection, "SELECT Weight FROM Objects WHERE Minus IS NULL AND OldID = ? ORDER BY Weight DESC", rope).Rows.Cast<DataRow>().Select(row => Convert.ToDouble(row[0])));
            });
        }

        /// <summary>
        /// Weights 6 and 4 are typed first, then the last part's weight is cleared through the
        /// grid.
        /// </summary>
        [Fact]
        public void WeightClearedInTheLastPartGoesBackToTheFirst()
        {
            Run("SplitBlank", (login, connection, main) =>
            {
                int rope = Thing(connection, "Rope", 10);
                In(connection, 1, rope);
                Out(connection, 1, rope);
                Out(connection, 2, 0);
                Ok(connection, main, 4, 0, form =>
                {
                    Value(form, 1, "Weight", "6");
                    Value(form, 2, "NameObject", "Piece");
                    Value(form, 2, "Weight", "4");
                    EditWeight(form, "outputMyToolStripButtonToEnd", "");
                    // goOnOk must still be true after the cleared cell, so OK is not blocked.
                    Assert.True(form.goOnOk);
                });

                // The current Rope row is expected to weigh 10, that is, the cleared 4 added back
                // to the first part's 6.
                Assert.Equal(10, Double(connection, "SELECT Weight FROM Objects WHERE Minus IS NULL AND NameObject = 'Rope'"));
                // Messages must stay empty, so clearing the weight raises no message box.
                Assert.Empty(ProgramDriver.Messages);
            });
        }

        /// <summary>
        /// After moving to the first record, the rope's, it is deleted, leaving Piece as the only
        /// part.
        /// </summary>
        [Fact]
        public void DeletingTheFirstOfTwoPartsShowsTheOtherOne()
        {
            Run("SplitDelete", (login, connection, main) =>
            {
                int rope = Thing(connection, "Rope", 10);
                In(connection, 1, rope);
                Out(connection, 1, rope);
                Out(connection, 2, 0);
                Ok(connection, main, 4, 0, form =>
                {
                    Value(form, 2, "NameObject", "Piece");
                    Value(form, 2, "Weight", "10");
                    form.Show();
                    ProgramDriver.Field<ToolStripButton>(form, "outputMyToolStripButtonToBegin").PerformClick();
                    // the delete's question is answered yes by the driver
                    ProgramDriver.Field<ToolStripButton>(form, "outputMinusToolStripButton").PerformClick();
                    // The row counter held by the form's getRowsCount field must report 1 record
                    // left.
                    Assert.Equal(1, ProgramDriver.Field<int>(ProgramDriver.Field<object>(form, "getRowsCount"), "outNumberRow"));
                    // The grid must show the remaining record rather than being left empty.
                    Assert.NotEqual(0, ProgramDriver.Field<DataGridView>(form, "outputMyDataGridView").Rows.Count);
                });

                // Only Piece is expected to stay shown, so the deleted first record no longer
                // keeps Rope alive.
                Assert.Equal(new[] { "Piece" }, Shown(connection));
            });
        }

        /// <summary>
        /// Call type 5 needs only the input tables; no output record is written.
        /// </summary>
        [Fact]
        public void DeletedThingIsNoLongerShown()
        {
            Run("Delete", (login, connection, main) =>
            {
                int cup = Thing(connection, "Cup", 1);
                Thing(connection, "Plate", 1);
                In(connection, 1, cup);
                Ok(connection, main, 5, 0, form => { });

                Assert.Equal(new[] { "Plate" }, Shown(connection));
                // The cup is expected to be disposed of by an action with TypeOperation 8, while
                // Plate stays shown.
                Assert.Equal(8, Int(connection, "SELECT o.TypeOperation FROM Objects AS t, Operations AS o WHERE t.Minus = o.ID AND t.ID = ?", cup));
            });
        }

        /// <summary>
        /// The action that made the pen is edited in place with call type 6 and its ID passed as
        /// idOperation.
        /// </summary>
        [Fact]
        public void ChangedActionKeepsItsNewCommentAndItsThingsNewValues()
        {
            Run("ChangeAction", (login, connection, main) =>
            {
                int pen = Thing(connection, "Pen", 1);
                // made is the ID of the pen's creating action, written by Thing.
                int made = Int(connection, "SELECT Plus FROM Objects WHERE ID = ?", pen);
                EditAction(connection, made);
                Ok(connection, main, 6, made, form =>
                {
                    // The comment is edited in the DataTable behind the operation grid, found by
                    // its TrueName row, rather than through a cell.
                    DataRow comment = ((DataTable)form.operationMyDataGridView.DataSource).Select("TrueName = 'Comment'")[0];
                    comment["ValueOperation"] = "bought at the fair";
                    Value(form, 1, "NameObject", "Blue pen");
                });

                Assert.Equal(new[] { "Blue pen" }, Shown(connection));
                // The edited action keeps its ID and TypeOperation 1 and gains the new comment.
                Assert.Equal(1, Int(connection, "SELECT COUNT(*) FROM Operations WHERE Comment = 'bought at the fair' AND TypeOperation = 1 AND ID = ?", made));
                // The thing's name change is expected to dispose of the old pen row through a new
                // action of TypeOperation 4.
                Assert.Equal(4, Int(connection, "SELECT o.TypeOperation FROM Objects AS t, Operations AS o WHERE t.Minus = o.ID AND t.ID = ?", pen));
            });
        }

        /// <summary>
        /// The vase is first hidden by a type-8 action set as its Minus, and that action is then
        /// deleted with call type 7.
        /// </summary>
        [Fact]
        public void DeletedActionGivesItsThingsBack()
        {
            Run("DeleteAction", (login, connection, main) =>
            {
                int vase = Thing(connection, "Vase", 1);
                int deleted = Action(connection, 8);
                Command(connection, "UPDATE Objects SET Minus = ? WHERE ID = ?", deleted, vase).ExecuteNonQuery();
                // The check before the dialog makes sure the vase is hidden by the seeded action
                // and not by anything else.
                Assert.Empty(Shown(connection));
                EditAction(connection, deleted);
                Ok(connection, main, 7, deleted, form => { });

                Assert.Equal(new[] { "Vase" }, Shown(connection));
                // Int turns the missing row's null scalar into 0, so 0 here means the action row
                // is gone.
                Assert.Equal(0, Int(connection, "SELECT COUNT(*) FROM Operations WHERE ID = ?", deleted));
            });
        }

        /// <summary>
        /// A hand-over is made first, then the hand-over itself is deleted as an action.
        /// </summary>
        [Fact]
        public void DeletedHandOverTakesTheThingsBackFromTheOtherLogin()
        {
            string receiver = ProgramDriver.NewLogin("Receiver");
            Run("Taker", (login, connection, main) =>
            {
                int chair = Thing(connection, "Chair", 5);
                In(connection, 1, chair);
                Out(connection, 1, chair);
                Ok(connection, main, 3, 0, form => form.comboBoxContragent.Text = receiver);
                int sent = Int(connection, "SELECT Minus FROM Objects WHERE ID = ?", chair);
                // The first dialog's temp rows are removed so that EditAction writes the second
                // dialog's rows into empty tables; tempOperation is kept, because EditAction
                // updates its row rather than inserting one.
                foreach (string table in new[] { "tempInObject", "tempInObject2", "tempOutObject" })
                {
                    Command(connection, "DELETE FROM " + table).ExecuteNonQuery();
                }
                EditAction(connection, sent);
                Ok(connection, main, 7, sent, form => { });

                Assert.Equal(new[] { "Chair" }, Shown(connection));
                using (OleDbConnection delivery = ProgramDriver.Open("Delivery"))
                using (OleDbConnection other = ProgramDriver.Open("UserBase\\" + receiver))
                {
                    // Deleting the hand-over must remove the sender's delivery record and leave
                    // the receiver's base with no things and no operations.
                    Assert.Equal(0, Int(delivery, "SELECT COUNT(*) FROM DeliveryTable WHERE Sender = ?", login));
                    Assert.Empty(Shown(other));
                    Assert.Equal(0, Int(other, "SELECT COUNT(*) FROM Operations"));
                }
            });
        }

        /// <summary>
        /// Call type 9 with two selected things and a single output record whose Comment field
        /// alone is typed.
        /// </summary>
        [Fact]
        public void PropertyChangedForManyThingsGivesEachANewVersion()
        {
            Run("Many", (login, connection, main) =>
            {
                In(connection, 1, Thing(connection, "Fork", 1));
                In(connection, 2, Thing(connection, "Knife", 2));
                Out(connection, 1, 0);
                Ok(connection, main, 9, 0, form => Value(form, 1, "Comment", "silver"));

                Assert.Equal(new[] { "Fork", "Knife" }, Shown(connection));
                Assert.Equal(2, Int(connection, "SELECT COUNT(*) FROM Objects WHERE Comment = 'silver' AND Minus IS NULL"));
                // The sum 3 is Fork's 1 plus Knife's 2, so each new version keeps its own weight
                // rather than one shared value.
                Assert.Equal(3, Double(connection, "SELECT SUM(Weight) FROM Objects WHERE Comment = 'silver'"));
                // Both old rows are disposed of by actions of TypeOperation 4, one new version per
                // thing.
                Assert.Equal(2, Int(connection, "SELECT COUNT(*) FROM Objects AS t, Operations AS o WHERE t.Minus = o.ID AND o.TypeOperation = 4"));
            });
        }

        [Fact]
        public void KeysTypedIntoTheAddDialogNameTheThing()
        {
            Run("Typed", (login, connection, main) =>
            {
                Out(connection, 1, 0);
                // a click on the grid's header leaves its current cell as it is
                Ok(connection, main, 0, 0, form => Type(form, "Plum"));

                // The typed keys must end up as the new thing's name.
                Assert.Equal(new[] { "Plum" }, Shown(connection));
            });
        }

        /// <summary>
        /// Pear is given the Comment 'green', the only Comment value in the base, before a new
        /// thing is added whose Comment is picked from the dictionary.
        /// </summary>
        [Fact]
        public void ValuePickedFromTheDictionaryIsKept()
        {
            Run("Dictionary", (login, connection, main) =>
            {
                Command(connection, "UPDATE Objects SET Comment = 'green' WHERE ID = ?", Thing(connection, "Pear", 2)).ExecuteNonQuery();
                Out(connection, 1, 0);
                Ok(connection, main, 0, 0, form =>
                {
                    Value(form, 1, "NameObject", "Plum");
                    form.Show();
                    DataGridView grid = ProgramDriver.Field<DataGridView>(form, "outputMyDataGridView");
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        // The current cell is moved to the Comment row's value column, so the
                        // dictionary's value lands there.
                        if (Equals(row.Cells["TrueName"].Value, "Comment")) grid.CurrentCell = row.Cells["ValueObjectOut"];
                    }
                    using (ProgramDriver.Answer(f =>
                    {
                        // The hook ignores other forms; when FormDictionary opens, it
                        // double-clicks its grid to pick the entry and reports that it handled the
                        // form.
                        if (!(f is FormDictionary)) return false;
                        ProgramDriver.Call(f, "dataGridViewDic_DoubleClick", null, EventArgs.Empty);
                        return true;
                    }))
                    {
                        ProgramDriver.Field<Button>(form, "buttonDictionary").PerformClick();
                    }
                });

                // The new thing's Comment must be the picked 'green'.
                Assert.Equal("green", Command(connection, "SELECT Comment FROM Objects WHERE NameObject = 'Plum'").ExecuteScalar());
            });
        }

        /// <summary>
        /// The pen is disposed of by a type-8 action, so the action being edited has no current
        /// things, and only its comment is typed.
        /// </summary>
        [Fact]
        public void CommentTypedIntoAnActionWhoseThingsAreDisposedOfIsKept()
        {
            Run("TypedAction", (login, connection, main) =>
            {
                int pen = Thing(connection, "Pen", 1);
                int made = Int(connection, "SELECT Plus FROM Objects WHERE ID = ?", pen);
                Command(connection, "UPDATE Objects SET Minus = ? WHERE ID = ?", Action(connection, 8), pen).ExecuteNonQuery();
                EditAction(connection, made);
                // the command opens the dialog on its action tab
                Ok(connection, main, 6, made, form => Type(form, "bought at the fair"), true);

                // The typed text must be stored as the edited action's Comment.
                Assert.Equal(1, Int(connection, "SELECT COUNT(*) FROM Operations WHERE Comment = 'bought at the fair' AND ID = ?", made));
            });
        }

        // A new login, its base open, and the main window's part that OperationForm reads; on the UI thread, with
        // message boxes answered.
        private static void Run(string prefix, Action<string, OleDbConnection, MainForm> body)
        {
            // Each test takes its own login and therefore its own base, so no test sees another
            // test's rows.
            string login = ProgramDriver.NewLogin(prefix);
            ProgramDriver.OnUiThread(() =>
            {
                using (OleDbConnection connection = ProgramDriver.Open("UserBase\\" + login))
                {
                    // MainForm is created without running its constructor; only the fields that
                    // OperationForm reads are set below.
                    MainForm main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
                    // Without this, the finalizer would run at collection on an object whose
                    // constructor never ran.
                    GC.SuppressFinalize(main);
                    main.userName = login;
                    main.dateTimePicker = new DateTimePicker();
                    main.ObjectdataGridView = new DataGridView();
                    // the command's list of the operation's fields (writeOperationRows)
                    Command(connection, "INSERT INTO tempOperation (NameOperation, NumberOperation, indexOperation, Format, TrueName) VALUES ('Comment', 1, 1, 'Текст', 'Comment')").ExecuteNonQuery();
                    // body runs inside the using, so the connection stays open for the whole test
                    // and is closed after it.
                    body(login, connection, main);
                }
            });
        }

        // OperationForm opened as the command opens it, filled in, and OK pressed.
        private static void Ok(OleDbConnection connection, MainForm main, int typeCall, int idOperation, Action<OperationForm> fill, bool goToOperation = false)
        {
            // When an action is edited, the list holds that action's TypeOperation; otherwise it
            // stays empty.
            List<object> operationTypes = new List<object>();
            if (idOperation != 0) operationTypes.Add(Int(connection, "SELECT TypeOperation FROM Operations WHERE ID = ?", idOperation));
            // Counting the messages now lets the assert below report only the messages raised by
            // this dialog.
            int messages = ProgramDriver.Messages.Count;
            // The main window's date picker value and the idOperation are passed on; goToOperation
            // is the flag the dialog-on-its-action-tab test sets.
            OperationForm form = new OperationForm(connection, null, main.userName, typeCall, null, new List<object> { 0 }, operationTypes,
                main.dateTimePicker.Value, false, false, main, 0, goToOperation, 0, idOperation);
            fill(form);
            // Ok_Click is invoked directly, as a press of the button would invoke it, with no
            // sender.
            ProgramDriver.Call(form, "Ok_Click", null, EventArgs.Empty);
            // OK ends only a modal dialog; one that a test showed is disposed of here, so no later test meets it
            form.Dispose();
            // If the dialog was cancelled, the failure text lists this dialog's messages joined by
            // " | ".
            Assert.True(form.wasNotCancelled, string.Join(" | ", ProgramDriver.Messages.GetRange(messages, ProgramDriver.Messages.Count - messages)));
        }

        // A value typed in the output grid, as its CellEndEdit saves it in tempOutObject.
        private static void Value(OperationForm form, int number, string column, string value)
        {
            // The form's own private connection is used, so the update targets the same base the
            // dialog reads on OK.
            OleDbConnection connection = ProgramDriver.Field<OleDbConnection>(form, "_connection");
            // Exactly one row must match the record number and TrueName, so a misspelt column
            // fails the test here instead of being silently ignored.
            Assert.Equal(1, Command(connection, "UPDATE tempOutObject SET ValueObjectOut = ? WHERE NumberObjectOut = ? AND TrueName = ?", value, number, column).ExecuteNonQuery());
        }

        // The shown dialog goes to a record by its navigator button, and the record's weight is edited there.
        private static void EditWeight(OperationForm form, string button, string value)
        {
            // The form is shown so that its navigator buttons and grid react as they do for a
            // user.
            form.Show();
            ProgramDriver.Field<ToolStripButton>(form, button).PerformClick();
            DataGridView grid = ProgramDriver.Field<DataGridView>(form, "outputMyDataGridView");
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (Equals(row.Cells["TrueName"].Value, "Weight")) grid.CurrentCell = row.Cells["ValueObjectOut"];
            }
            // Setting a cell's value in code does not raise CellEndEdit, so the handler is called
            // next with the cell's column and row.
            grid.CurrentCell.Value = value;
            ProgramDriver.Call(form, "outputMyDataGridView_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex));
        }

        // Keys typed into the shown dialog and ended with Return: they edit the current cell of the grid that has them.
        private static void Type(OperationForm form, string text)
        {
            form.Show();
            // The dialog's active control is assumed to be a grid; the goToOperation flag decides
            // which grid that is.
            DataGridView grid = (DataGridView)form.ActiveControl;
            // BeginEdit(true) selects the cell's contents, so the text replaces the old value
            // instead of being appended.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // EndEdit commits the edit, so the grid's own end-of-edit handling stores the value.
            grid.EndEdit();
        }

        // A selected thing as the command writes it into tempInObject and tempInObject2 (InverseRows.writeSelectedRowsIn).
        private static void In(OleDbConnection connection, int number, int id)
        {
            // Both input tables get identical rows, the copy the dialog keeps and the one it
            // compares against.
            foreach (string table in new[] { "tempInObject", "tempInObject2" })
            {
                // Each thing column yields one row. With two columns, for example, a thing takes
                // two rows in each table, all carrying the same number and IDBase.
                foreach (DataRow column in Columns(connection).Rows)
                {
                    Command(connection, "INSERT INTO " + table + " (NameObjectIn, ValueObjectIn, NumberObjectIn, indexObjectIn, Format, IDBase, TypeObject, TrueName) VALUES (?, ?, ?, ?, ?, ?, 0, ?)",
                        column["NameColumn"], Field(connection, id, column), number, column["NumberColumnTree"], column["Format"], id, column["NameColumnBase"]).ExecuteNonQuery();
                }
            }
        }

        // A thing as the command writes it into tempOutObject (writeSelectedRowsOut), or with id 0 an empty one (writeHeadersOutRows).
        private static void Out(OleDbConnection connection, int number, int id)
        {
            foreach (DataRow column in Columns(connection).Rows)
            {
                // Values come from the thing for a real id and are empty for id 0. IDBase is the
                // thing's ID, or 0 for a new one, and MinusYes starts at 0.
                Command(connection, "INSERT INTO tempOutObject (NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format, TypeObject, TrueName, IDBase, MinusYes) VALUES (?, ?, ?, ?, ?, 0, ?, ?, 0)",
                    column["NameColumn"], id == 0 ? "" : Field(connection, id, column), number, column["NumberColumnTree"], column["Format"], column["NameColumnBase"], id).ExecuteNonQuery();
            }
        }

        // The temp tables of an action chosen for change or deletion (InverseRows.writeEditOperation): its fields,
        // the things it disposed of (IDBase = the action) and the things it made (IDBase = the thing).
        private static void EditAction(OleDbConnection connection, int id)
        {
            DataTable action = Table(connection, "SELECT * FROM Operations WHERE ID = ?", id);
            // The UPDATE has no WHERE clause, so it fills every tempOperation row; Run wrote a
            // single Comment row.
            Command(connection, "UPDATE tempOperation SET ValueOperation = ?, IDOperation = ?, TimeRegistration = ?, TimeExecution = ?, Probability = 100",
                action.Rows[0]["Comment"].ToString(), id, action.Rows[0]["TimeRegistration"].ToString(), action.Rows[0]["TimeExecution"].ToString()).ExecuteNonQuery();
            // Each disposed thing is written with IDBase set to the action's ID and number 1.
            foreach (DataRow thing in Table(connection, "SELECT ID FROM Objects WHERE Minus = ?", id).Rows)
            {
                foreach (DataRow column in Columns(connection).Rows)
                {
                    Command(connection, "INSERT INTO tempInObject (NameObjectIn, ValueObjectIn, NumberObjectIn, indexObjectIn, Format, IDBase, TrueName) VALUES (?, ?, 1, ?, ?, ?, ?)",
                        column["NameColumn"], Field(connection, Convert.ToInt32(thing["ID"]), column), column["NumberColumnTree"], column["Format"], id, column["NameColumnBase"]).ExecuteNonQuery();
                }
            }
            // Each thing the action made becomes output record 1, carrying its own ID.
            foreach (DataRow thing in Table(connection, "SELECT ID FROM Objects WHERE Plus = ?", id).Rows)
            {
                Out(connection, 1, Convert.ToInt32(thing["ID"]));
            }
        }

        // A field of a thing as the main window's grid shows it
        private static string Field(OleDbConnection connection, int id, DataRow column)
        {
            // The column's base name is bracketed into the SQL. A null field comes back from
            // Convert.ToString as an empty string, as the grid would show it.
            return Convert.ToString(Command(connection, "SELECT [" + column["NameColumnBase"] + "] FROM Objects WHERE ID = ?", id).ExecuteScalar());
        }

        /// <summary>
        /// Runs the parameterised query through a data adapter and returns all its rows.
        /// </summary>
        private static DataTable Table(OleDbConnection connection, string sql, params object[] values)
        {
            DataTable table = new DataTable();
            new OleDbDataAdapter(Command(connection, sql, values)).Fill(table);
            return table;
        }

        private static DataTable Columns(OleDbConnection connection)
        {
            // Only columns with ObjectOrOperation 0, the thing columns, are taken, ordered as the
            // tree numbers them.
            return Table(connection, "SELECT * FROM Columns WHERE ObjectOrOperation = 0 ORDER BY NumberColumnTree");
        }

        // The things the main window shows now (MainForm.makeTable's query), by name.
        private static string[] Shown(OleDbConnection connection)
        {
            // A thing is shown when its making action executed by now and it is either not
            // disposed of or disposed of later. Thing dates its actions a minute back, so freshly
            // seeded rows pass.
            DataTable things = Table(connection, "SELECT Objects.NameObject FROM (Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id) LEFT JOIN Operations AS o2 ON Objects.Minus = o2.Id WHERE (o1.TimeExecution <= ? AND (Objects.Minus is Null OR o2.TimeExecution > ?)) ORDER BY Objects.NameObject Asc", DateTime.Now, DateTime.Now);
            List<string> names = new List<string>();
            foreach (DataRow thing in things.Rows) names.Add(thing[0].ToString());
            return names.ToArray();
        }

        // A thing added a minute ago, as "Add" makes it.
        private static int Thing(OleDbConnection connection, string name, double weight)
        {
            // Every seeded thing gets its own type-1 action as its Plus.
            int plus = Action(connection, 1);
            Command(connection, "INSERT INTO Objects (TypeObject, Plus, FactPlan, NameObject, Weight) values(0, ?, 0, ?, ?)", plus, name, weight).ExecuteNonQuery();
            // The highest ID is taken as the new row's ID, which holds because each test writes
            // alone to its own base.
            return Int(connection, "SELECT MAX(ID) FROM Objects");
        }

        private static int Action(OleDbConnection connection, int typeOperation)
        {
            // Registration and execution are set one minute back, so the action already counts as
            // executed when Shown compares with now.
            DateTime time = DateTime.Now.AddMinutes(-1);
            Command(connection, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(?, ?, ?, 100, 0, '')", typeOperation, time, time).ExecuteNonQuery();
            return Int(connection, "SELECT MAX(ID) FROM Operations");
        }

        private static int Int(OleDbConnection connection, string sql, params object[] values)
        {
            // ExecuteScalar gives null when no row matches, and Convert.ToInt32 turns that into 0.
            return Convert.ToInt32(Command(connection, sql, values).ExecuteScalar());
        }

        private static double Double(OleDbConnection connection, string sql, params object[] values)
        {
            // A sum over no rows is a database null, so callers query only rows they know exist.
            return Convert.ToDouble(Command(connection, sql, values).ExecuteScalar());
        }

        private static OleDbCommand Command(OleDbConnection connection, string sql, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(sql, connection);
            // OleDb parameters are positional: each "?" takes the next value in order, and the
            // names are ignored.
            foreach (object value in values) command.Parameters.AddWithValue("?", value);
            return command;
        }
    }
}
