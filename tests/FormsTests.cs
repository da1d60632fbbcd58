/*
 * Drives the program's secondary windows from a running MainForm on the UI thread, the way a user
 * reaches them through menus, toolbar buttons, keys and dialog buttons. Each test seeds a login's
 * Access base (Receipt adds one receipt carrying two things) or the shared Delivery base, and
 * starts the main window. It then registers a handler with Answer that picks out the expected
 * dialog by its type or content, works it and returns true, while returning false for every other
 * form. Values read inside handlers go into captured locals and are asserted only after OnUiThread
 * returns, and the driver's Messages must stay empty wherever no warning is expected. Private
 * helpers type into a grid's new row, reopen Settings to read its login lists, hand raw window
 * messages to a control and walk a control tree.
 */
extern alias app;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;
using app::PrivoRio;
using static PrivoRio.Tests.ProgramDriver;

namespace PrivoRio.Tests
{
    /// <summary>
    /// The About box, the flying menu, the link visualizer and its sizeable grids, and the export to
    /// Excel, each opened from the running main window as the user opens it.
    /// </summary>
    public class FormsTests
    {
        // A login whose base holds one action of receipt (returned) with two things on it.
        private static int Receipt(out string login)
        {
            // Every later statement of this method addresses the base "UserBase\" plus this login,
            // so the action and both things land in the same file.
            login = NewLogin("Forms");
            // The action is dated a day back so it already lies before now; TypeOperation 1 with
            // Probability 100 and FactPlan 0 is the receipt form these tests use for an action
            // that has happened.
            Execute("UserBase\\" + login, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(1, ?, ?, 100, 0, 'receipt')", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1));
            using (var connection = Open("UserBase\\" + login))
            {
                // The action just inserted is taken to be the one with the largest ID, and the two
                // things below point at it through Plus.
                int op = Convert.ToInt32(new app::System.Data.OleDb.OleDbCommand("SELECT MAX(ID) FROM Operations", connection).ExecuteScalar());
                // Plus holds the receiving action's ID, which is what ties Chair, and Table on the
                // next line, to that receipt.
                Execute("UserBase\\" + login, "INSERT INTO Objects (TypeObject, Plus, FactPlan, NameObject, Weight) values(0, ?, 0, 'Chair', 2.5)", op);
                Execute("UserBase\\" + login, "INSERT INTO Objects (TypeObject, Plus, FactPlan, NameObject, Weight) values(0, ?, 0, 'Table', 10)", op);
                // The receipt's ID is handed back so the visualizer test can check that the main
                // window shows this very action.
                return op;
            }
        }

        [Fact]
        public void SettingsAreSavedAndTheirListsShowNamesOnly()
        {
            // Results are captured in locals because they are read inside the UI-thread callback
            // and asserted only after OnUiThread has returned.
            string login = NewLogin("Settings");
            string[] lists = null, reopened = null;
            double coefficient = 0;
            decimal shownCoefficient = 0;
            DateTime[] week = null;
            // The friend and ban list lives in the shared Delivery base, so it is emptied first;
            // the later count of exactly two rows depends on it.
            Execute("Delivery", "DELETE FROM LoginBanOrFriend");
            OnUiThread(() =>
            {
                MainForm form = Start(login);
                // The picked day is Friday 14 February 2025, from which Settings works out the
                // default periods checked in week.
                form.dateTimePicker.Value = new DateTime(2025, 2, 14, 12, 0, 0);
                using (Answer(f =>
                {
                    if (!(f is ParametersForm)) return false;
                    // worked after its answer, so that a message box it shows is answered too
                    f.BeginInvoke(new Action(() =>
                    {
                        // the periods from the week's start to its end, chosen under a month-first culture
                        System.Globalization.CultureInfo before = System.Threading.Thread.CurrentThread.CurrentCulture;
                        // The culture is switched only around the two choices and restored right
                        // after, so the rest of the handler runs in the thread's own culture.
                        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                        // each choice as its TextChanged handler takes it (setting the index does not raise it under Mono)
                        foreach (string list in new[] { "comboBoxDefaultPast", "comboBoxDefaultFuture" })
                        {
                            // Index 2 is the period that, from the picked Friday, gives Monday 10
                            // to Sunday 16 February, the two dates asserted in week.
                            Field<ComboBox>(f, list).SelectedIndex = 2;
                            Call(f, list + "_TextChanged", null, EventArgs.Empty);
                        }
                        System.Threading.Thread.CurrentThread.CurrentCulture = before;
                        // Only the date part of each picker is kept, so the comparison with
                        // midnight dates does not depend on the pickers' time of day.
                        week = new[] { Field<DateTimePicker>(f, "dateTimePickerPast").Value.Date, Field<DateTimePicker>(f, "dateTimePickerFuture").Value.Date };
                        // each list shows its names only: the things to join, the friends' and the banned logins
                        Field<TabControl>(f, "tabControlParameter").SelectedTab = Field<TabPage>(f, "tabPageWWW");
                        // Pending messages from the tab change are handled before the three grids
                        // on that tab are read.
                        Application.DoEvents();
                        // The headers of the three grids are flattened into one array; the
                        // assertion expects exactly one header per grid, Name, Login and Login.
                        lists = new[] { "dataGridViewOnlyObjects", "dataGridViewFriend", "dataGridViewBan" }.SelectMany(grid => Headers(Field<DataGridView>(f, grid))).ToArray();
                        // The quarantine value is checked after saving in the login's own
                        // Parameter table, not in Delivery.
                        Field<TextBox>(f, "textBoxCarantine").Text = "11";
                        // One friend and one banned login are typed into each grid's new row; the
                        // save must store both and nothing for the empty rows left under them.
                        TypeIntoLastRow(Field<DataGridView>(f, "dataGridViewFriend"), "Login", "Bob");
                        TypeIntoLastRow(Field<DataGridView>(f, "dataGridViewBan"), "Login", "Eve");
                        // A fractional coefficient is used so that the decimal separator matters
                        // when it is read back under ru-RU below.
                        Field<NumericUpDown>(f, "numericUpDownCoefficient").Value = 1.5m;
                        // Ok is clicked only after every value is in place, since clicking it is
                        // what saves them.
                        Field<Button>(f, "Ok").PerformClick();
                    }));
                    return true;
                }))
                {
                    // The menu click opens Settings; the handler above works it once it is shown.
                    form.ParametresSystemToolStripMenuItem.PerformClick();
                }
                // the coefficient, saved as 1.5, is read back where the decimal separator is a comma:
                // by the main window as it changes tabs, and by the settings reopened
                System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
                try
                {
                    // Changing tabs makes the main window read the coefficient again, now under
                    // the comma culture, so a separator mix-up shows in the value asserted.
                    form.MainFormtabControl.SelectedTab = form.tabOperation;
                    coefficient = form.Coefficient;
                    // This handler always returns false: it only reads the reopened dialog's
                    // coefficient and leaves the dialog to the handler ReopenedLogins registers,
                    // which closes it.
                    using (Answer(f => { if (f is ParametersForm) shownCoefficient = Field<NumericUpDown>(f, "numericUpDownCoefficient").Value; return false; }))
                    {
                        // the lists come back with the typed logins and no empty ones
                        reopened = ReopenedLogins(form);
                    }
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
                form.Dispose();
            });
            // No message box may have appeared anywhere in the saving or reading back.
            Assert.Empty(Messages);
            Assert.Equal(1.5, coefficient);
            Assert.Equal(1.5m, shownCoefficient);
            Assert.Equal(new[] { "Name", "Login", "Login" }, lists);
            Assert.Equal(new[] { new DateTime(2025, 2, 10), new DateTime(2025, 2, 16) }, week);
            // Exactly the two typed logins are stored; the empty new rows must not become rows of
            // LoginBanOrFriend.
            Assert.Equal(2, new SelectFromBase().getCountRows(Open("Delivery"), "LoginBanOrFriend", ""));
            // Ordering by Status descending puts the friend before the banned login, matching the
            // Status values 1 for friends and 0 for bans inserted in the next test.
            Assert.Equal(new[] { "Bob", "Eve" }, new SelectFromBase().getListString(Open("Delivery"), "LoginBanOrFriend", " ORDER BY Status DESC", "Login"));
            // Each grid lists its stored login and then its empty new row, read as an empty
            // string.
            Assert.Equal(new[] { "Bob", "", "Eve", "" }, reopened);
            Assert.Equal("11", new SelectFromBase().getString(Open("UserBase\\" + login), "Parameter", " WHERE NameParameter LIKE 'Carantin'", "ValueParameter"));
        }

        [Fact]
        public void SettingsDeleteFriendsAndBannedByKeyAndMenuAndTheMenuEditsItsOwnList()
        {
            string login = NewLogin("Settings");
            string[] reopened = null;
            bool added = false, changed = false;
            Execute("Delivery", "DELETE FROM LoginBanOrFriend");
            foreach (string friend in new[] { "Bob", "Cal", "Dan" }) Execute("Delivery", "INSERT INTO LoginBanOrFriend (Login, Status) values(?, 1)", friend);
            // Three friends with Status 1 and three banned logins with Status 0 give each grid a
            // first row, a middle row and a third row.
            foreach (string banned in new[] { "Eve", "Fay", "Gus" }) Execute("Delivery", "INSERT INTO LoginBanOrFriend (Login, Status) values(?, 0)", banned);
            OnUiThread(() =>
            {
                MainForm form = Start(login);
                using (Answer(f =>
                {
                    if (!(f is ParametersForm)) return false;
                    Field<TabControl>(f, "tabControlParameter").SelectedTab = Field<TabPage>(f, "tabPageWWW");
                    Application.DoEvents();
                    ContextMenuStrip menu = Field<ContextMenuStrip>(f, "contextMenuStrip1");
                    DataGridView friends = Field<DataGridView>(f, "dataGridViewFriend"), bans = Field<DataGridView>(f, "dataGridViewBan");
                    // the first login by the Delete key, the third by the context menu's Delete
                    foreach (DataGridView grid in new[] { friends, bans })
                    {
                        grid.CurrentCell = grid.Rows[0].Cells["Login"];
                        // 0x100 is WM_KEYDOWN with the key code in wParam: the Delete key removes
                        // the current first row.
                        Send(grid, 0x100, (IntPtr)Keys.Delete);
                        // After the first row is gone, the old third row sits at index 1, so the
                        // context menu removes it and the middle login is the one left in each
                        // grid.
                        grid.CurrentCell = grid.Rows[1].Cells["Login"];
                        // WM_CONTEXTMENU with the grid's own handle as wParam opens the form's
                        // context menu at the point Send packs into lParam, before its Delete item
                        // is clicked.
                        Send(grid, 0x7B, grid.Handle);
                        Field<ToolStripMenuItem>(f, "удалитьToolStripMenuItem").PerformClick();
                        // The menu is closed after each use so it is not left open while the loop
                        // moves to the other grid.
                        menu.Close();
                    }
                    // Add begins an edit in the empty last row of the list it was opened on, Change in its current row
                    Send(bans, 0x7B, bans.Handle);
                    // The menu was opened on the ban grid, so its Add must start editing in that
                    // grid rather than in the friend grid.
                    Field<ToolStripMenuItem>(f, "добавитьToolStripMenuItem").PerformClick();
                    // Add counts as working only when the ban grid is in edit mode on its last
                    // row, the new row.
                    added = bans.IsCurrentCellInEditMode && bans.CurrentCell.RowIndex == bans.Rows.Count - 1;
                    // Each edit is cancelled so nothing started here reaches the save done by Ok.
                    bans.CancelEdit();
                    menu.Close();
                    friends.CurrentCell = friends.Rows[0].Cells["Login"];
                    Send(friends, 0x7B, friends.Handle);
                    Field<ToolStripMenuItem>(f, "изменитьToolStripMenuItem").PerformClick();
                    // The friend grid's first row now holds the surviving middle login, so Change
                    // must be editing a cell whose value is that login.
                    changed = friends.IsCurrentCellInEditMode && Equals(friends.CurrentCell.Value, "Cal");
                    friends.CancelEdit();
                    menu.Close();
                    // Ok saves the deletions only; both edits were cancelled before it.
                    Field<Button>(f, "Ok").PerformClick();
                    return true;
                }))
                {
                    form.ParametresSystemToolStripMenuItem.PerformClick();
                }
                // ReopenedLogins is called after the using block, so the reopened Settings is
                // worked by its own handler alone.
                reopened = ReopenedLogins(form);
                form.Dispose();
            });
            Assert.Empty(Messages);
            Assert.True(added);
            Assert.True(changed);
            // One login survives in each list, the middle one of each three.
            Assert.Equal(new[] { "Cal", "Fay" }, new SelectFromBase().getListString(Open("Delivery"), "LoginBanOrFriend", " ORDER BY Status DESC", "Login"));
            // The reopened dialog shows each survivor followed by its grid's empty new row.
            Assert.Equal(new[] { "Cal", "", "Fay", "" }, reopened);
        }

        [Fact]
        public void AboutBoxOpensFromTheHelpMenu()
        {
            // Receipt seeds one action with two things; its returned ID is not needed here.
            Receipt(out string login);
            string shown = null;
            bool fits = false;
            OnUiThread(() =>
            {
                MainForm form = Start(login);
                using (Answer(f =>
                {
                    if (!(f is AboutProgramForm)) return false;
                    Label version = Field<Label>(f, "labelVersion");
                    shown = Field<Label>(f, "labelName").Text + " " + version.Text;
                    // The version is on the label's one line, not wrapped below it.
                    fits = TextRenderer.MeasureText(version.Text, version.Font).Width <= version.Width;
                    // The About box is closed inside the handler so the menu click can return.
                    f.Close();
                    return true;
                }))
                {
                    form.AboutProgrammeToolStripMenuItem.PerformClick();
                }
                form.Dispose();
            });
            // The pattern needs the product name, one more word without spaces, and then a number
            // with a dot, across the two label texts joined by a space.
            Assert.Matches(@"^PrivoRio \S+ \d+\.\d+", shown);
            // The shown text is passed as the failure message, so a wrapped version can be read in
            // the test output.
            Assert.True(fits, shown);
        }

        [Fact]
        public void FlyingMenuSwitchesTheMainWindowsViewAndFolders()
        {
            Receipt(out string login);
            OnUiThread(() =>
            {
                MainForm form = Start(login);
                // The toolbar button toggles the flying menu: this first click shows it and the
                // click at the end hides it.
                Field<ToolStripButton>(form, "toolStripButtonStartFlyingMenu").PerformClick();
                Form menu = Field<Form>(form, "flyingMenu");
                Assert.True(menu.Visible);
                ToolStripButton icons = Field<ToolStripButton>(menu, "toolStripButtonIcons");
                ToolStripButton file = Field<ToolStripButton>(menu, "toolStripButtonFile");
                // Icons is expected unchecked before any click.
                Assert.False(icons.Checked);

                // Icons and Table are the two sides of one view choice: clicking Icons unchecks
                // the main menu's table view and checks Icons.
                icons.PerformClick();
                Assert.False(form.tableViewToolStripMenuItem.Checked);
                Assert.True(icons.Checked);
                Field<ToolStripButton>(menu, "toolStripButtonTable").PerformClick();
                Assert.True(form.tableViewToolStripMenuItem.Checked);

                // The folder state is read rather than assumed; the menu's File button must mirror
                // it before the click and its opposite after.
                bool folders = form.folderToolStripMenuItem.Checked;
                Assert.Equal(folders, file.Checked);
                file.PerformClick();
                Assert.NotEqual(folders, form.folderToolStripMenuItem.Checked);
                Assert.Equal(!folders, file.Checked);

                Field<ToolStripButton>(form, "toolStripButtonStartFlyingMenu").PerformClick();
                Assert.False(menu.Visible);
                form.Dispose();
            });
        }

        [Fact]
        public void VisualizerTakesTheMainWindowToTheThingsActionOfReceipt()
        {
            // The receipt's ID is kept to check that the visualizer jumps to that very action.
            int op = Receipt(out string login);
            string[] sides = null;
            OnUiThread(() =>
            {
                MainForm form = Start(login);
                form.MainFormtabControl.SelectedTab = form.tabObject;
                // On the things tab both things of the receipt are listed.
                Assert.Equal(2, form.ObjectdataGridView.Rows.Count);
                using (Answer(f =>
                {
                    if (!(f is VisualLinkForm)) return false;
                    // The headers of the first and the third grid are joined into one array for
                    // the single assertion after the run.
                    sides = Headers(Field<DataGridView>(f, "sizeableGridView1")).Concat(Headers(Field<DataGridView>(f, "sizeableGridView3"))).ToArray();
                    // This button leaves the visualizer for the action that brought the thing in;
                    // returning true marks the form as handled.
                    Field<ToolStripButton>(f, "toolStripButtonToOperPlus").PerformClick();
                    return true;
                }))
                {
                    form.visualLinkToolStripMenuItem.PerformClick();
                }
                // The main window must be on the actions tab afterwards, not just have the action
                // filtered elsewhere.
                Assert.Same(form.tabOperation, form.MainFormtabControl.SelectedTab);
                Assert.Equal(1, form.OperationdataGridView.Rows.Count);
                // The only action shown must be the receipt whose ID Receipt returned.
                Assert.Equal(op, Convert.ToInt32(form.OperationdataGridView.Rows[0].Cells["ID"].Value));
                form.Dispose();
            });
            // the previous and the next things, by name
            Assert.Equal(new[] { "", "Previous things", "", "Next things" }, sides);
        }

        /// <summary>
        /// Grid exists to reach the protected mouse handlers of SizeableGridView, so a drag can be
        /// replayed on a grid that is never shown.
        /// </summary>
        private class Grid : SizeableGridView
        {
            /// <summary>
            /// Replays one left-button drag in client coordinates: press at (x, y) with one click,
            /// a move to (toX, toY) with no click count, and a release there.
            /// </summary>
            public void Drag(int x, int y, int toX, int toY)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, toX, toY, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, toX, toY, 0));
            }
        }

        [Fact]
        public void SizeableGridIsResizedByItsCornerAndEdgesOnly()
        {
            // A 200×100 grid, so its bottom-right corner lies just inside (200, 100).
            Grid grid = new Grid { Size = new System.Drawing.Size(200, 100) };
            // From just inside the corner, a move of +60 and +40 grows both sides: 200 + 60 = 260
            // wide and 100 + 40 = 140 high.
            grid.Drag(198, 98, 258, 138);
            Assert.Equal(new System.Drawing.Size(260, 140), grid.Size);
            // From the bottom edge of the new height, a move up by 60 changes only the height: 140
            // − 60 = 80, and the width stays 260.
            grid.Drag(100, 138, 100, 78);
            Assert.Equal(new System.Drawing.Size(260, 80), grid.Size);
            // A drag that starts in the interior, away from any edge or corner, must leave the
            // size as it was.
            grid.Drag(100, 40, 150, 60);
            Assert.Equal(new System.Drawing.Size(260, 80), grid.Size);
        }

        [Fact]
        public void ExportedTableReadsBackWithTheSameRows()
        {
            Receipt(out string login);
            // The export target is a temp file named after the login; it is deleted once the UI
            // run has finished.
            string file = Path.Combine(Path.GetTempPath(), login + ".xls");
            OnUiThread(() =>
            {
                MainForm form = Start(login);
                form.MainFormtabControl.SelectedTab = form.tabOperation;
                DataGridView grid = form.OperationdataGridView;
                // The save dialog offers the tab's name; the user types the file's instead and saves.
                using (Answer(f =>
                {
                    // The save dialog is found by its content: the first combo box anywhere in its
                    // control tree whose text is the tab's name; forms without one are left alone.
                    ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.Text == form.tabOperation.Text);
                    if (name == null) return false;
                    // The full path replaces the offered name before the accept button saves.
                    name.Text = file;
                    ((Button)f.AcceptButton).PerformClick();
                    return true;
                }))
                {
                    form.exportToolStripMenuItem.PerformClick();
                }

                // Read back as Base > Import reads a workbook.
                ImportForm.ExcelFileToDataTable(out DataTable table, file, "SELECT * FROM [$SHEETS$]");
                // One receipt gives one action and so one exported row.
                Assert.Equal(1, table.Rows.Count);
                // column walks the exported columns alongside the grid's visible ones; hidden grid
                // columns are skipped without advancing it.
                int column = 0;
                foreach (DataGridViewColumn shown in grid.Columns)
                {
                    if (!shown.Visible) continue;
                    Assert.Equal(shown.HeaderText, table.Columns[column].ColumnName);
                    Assert.Equal(Convert.ToString(grid.Rows[0].Cells[shown.Index].Value), Convert.ToString(table.Rows[0][column]));
                    column++;
                }
                // After the last visible grid column no exported column may be left over, so the
                // export has exactly the visible columns.
                Assert.Equal(table.Columns.Count, column);
                form.Dispose();
            });
            File.Delete(file);
        }

        [Fact]
        public void AutoActionsConfigureOpensWithoutAnErrorBox()
        {
            // A receipt is seeded so the configuration window opens on a base that holds an
            // action.
            Receipt(out string login);
            OnUiThread(() =>
            {
                MainForm form = Start(login);
                using (Answer(f =>
                {
                    // The window is closed as soon as it appears; the test checks only that no
                    // message box appeared.
                    if (!(f is AutoOperationForm)) return false;
                    f.Close();
                    return true;
                }))
                {
                    form.autoOperationToolStripMenuItem.PerformClick();
                }
                form.Dispose();
            });
            Assert.Empty(Messages);
        }

        [Fact]
        public void ConnectDatabasesListsItsLinksByTheCurrentBasesFieldOnly()
        {
            // A login with no links is enough, as only the link grids' headers are read.
            string login = NewLogin("Links");
            string[] links = null, links2 = null;
            OnUiThread(() =>
            {
                MainForm form = Start(login);
                using (Answer(f =>
                {
                    if (!(f is BaseForm)) return false;
                    links = Headers(Field<DataGridView>(f, "dataGridViewLink"));
                    // The second tab's grid is read after selecting it and handling pending
                    // messages, and must show the same two headers as the first.
                    Field<TabControl>(f, "tabControl1").SelectedIndex = 1;
                    Application.DoEvents();
                    links2 = Headers(Field<DataGridView>(f, "dataGridViewLink2"));
                    f.Close();
                    return true;
                }))
                {
                    form.linkBaseToolStripMenuItem.PerformClick();
                }
                form.Dispose();
            });
            Assert.Empty(Messages);
            // The link grid names the number and the current base's field only.
            Assert.Equal(new[] { "№", "Field of the current base" }, links);
            Assert.Equal(links, links2);
        }

        [Fact]
        public void ConnectDatabasesNeverReplacesTheBasesOwnTableByALinkedTableOfTheSameName()
        {
            string login = NewLogin("Links");
            // Another login's base serves as the linked source; its full path is what TempLink
            // stores.
            string source = Path.GetFullPath("DataBase/UserBase/" + NewLogin("Source") + ".accdb");
            // things reads the internal names of the rows with ObjectOrOperation 0 in the login's
            // own Columns table.
            Func<List<string>> things = () => new SelectFromBase().getListString(Open("UserBase\\" + login), "Columns", " WHERE ObjectOrOperation = 0", "NameColumnBase");
            // The names are read before the link so the comparison afterwards catches a replaced,
            // added or lost field.
            List<string> before = things();
            OnUiThread(() =>
            {
                MainForm form = Start(login);
                using (Answer(f =>
                {
                    if (!(f is BaseForm)) return false;
                    f.BeginInvoke(new Action(() =>
                    {
                        // another login's Columns table, its NameColumn shown and NameColumnBase the key
                        Execute("UserBase\\" + login, "INSERT INTO TempLink (CurrentField, myBase, myTable, myTab, NumberLink, ParoleBase, FieldForLink) VALUES ('NameObject', ?, 'Columns', '0', '1', '', 'NameColumnBase')", source);
                        // ViewFieldsTemp ties the shown field to the link through the largest
                        // TempLink ID, the row just added.
                        Execute("UserBase\\" + login, "INSERT INTO ViewFieldsTemp (LinkID, NameField) VALUES ((SELECT MAX(ID) FROM TempLink), 'NameColumn')");
                        Field<Button>(f, "Ok").PerformClick();
                        // If Ok refuses and leaves the dialog open, Cancel closes it so the menu
                        // click can return.
                        if (!f.IsDisposed) Field<Button>(f, "Cancel").PerformClick();
                    }));
                    return true;
                }))
                {
                    form.linkBaseToolStripMenuItem.PerformClick();
                }
                form.Dispose();
            });
            // The login's base must hold NameObject to begin with, so the unchanged list below is
            // a real check.
            Assert.Contains("NameObject", before);
            Assert.Equal(before, things());
            // Exactly one message is shown, the one naming Columns.
            Assert.Single(Messages, message => message.Contains("Columns"));
        }

        [Fact]
        public void CompositionShowsEachPropertyAndValueOfTheThingNowAndBefore()
        {
            Receipt(out string login);
            string[] present = null, values = null, past = null;
            OnUiThread(() =>
            {
                MainForm form = Start(login);
                // The first thing's name cell is made current so the composition opens on that
                // thing.
                form.ObjectdataGridView.CurrentCell = form.ObjectdataGridView.Rows[0].Cells["NameObject"];
                using (Answer(f =>
                {
                    if (!(f is CompositionForm)) return false;
                    DataGridView now = Field<DataGridView>(f, "dataGridViewPresent");
                    present = Headers(now);
                    // Cell index 2 of each row is read as text; one of these values must be the
                    // thing's name.
                    values = now.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells[2].Value)).ToArray();
                    // The past tab's grid is read after the tab is selected and pending messages
                    // handled, and must carry the same headers.
                    Field<TabControl>(f, "tabControlTotal").SelectedTab = Field<TabPage>(f, "tabPagePast");
                    Application.DoEvents();
                    past = Headers(Field<DataGridView>(f, "dataGridViewPast1"));
                    f.Close();
                    return true;
                }))
                {
                    form.compositionToolStripMenuItem.PerformClick();
                }
                form.Dispose();
            });
            Assert.Equal(new[] { "Property", "Value" }, present);
            Assert.Equal(present, past);
            Assert.Contains("Chair", values);
        }

        [Fact]
        public void FieldsTypedIntoTheFieldsDialogBecomeColumnsAndADeletedOneGoes()
        {
            string login = NewLogin("Fields");
            // another base's table whose shown field is named as a thing field typed below
            string source = NewLogin("Source");
            // The source base gets a Colours table whose Colour column shares its name with a
            // thing field typed below.
            Execute("UserBase\\" + source, "CREATE TABLE Colours (Code TEXT, Colour TEXT)");
            // linked reads the internal name of the Columns row with ObjectOrOperation 5, the row
            // the link later in this test is expected to add.
            Func<string> linked = () => new SelectFromBase().getString(Open("UserBase\\" + login), "Columns", " WHERE ObjectOrOperation = 5", "NameColumnBase");
            bool okEnabled = false;
            OnUiThread(() =>
            {
                MainForm form = Start(login);
                // Each dialog is worked after its answer, so that the message boxes it shows are answered too.
                using (Answer(f =>
                {
                    if (!(f is PropertyForm)) return false;
                    f.BeginInvoke(new Action(() =>
                    {
                        DataGridView things = Field<DataGridView>(f, "dataGridViewObject");
                        // The Format cell takes the text the form holds in its number field.
                        TypeIntoLastRow(things, "Format", Field<string>(f, "number"));
                        TypeIntoLastRow(things, "NameColumn", "Size");
                        TypeIntoLastRow(things, "NameColumn", "Colour");
                        // Index 1 is the actions tab, where one action field is added.
                        Field<TabControl>(f, "tabControlProperty").SelectedIndex = 1;
                        TypeIntoLastRow(Field<DataGridView>(f, "dataGridViewOperation"), "NameColumn", "Place");
                        // Ok's Enabled state is captured first, because Ok_Click is then called
                        // directly and that call does not look at it.
                        okEnabled = Field<Button>(f, "Ok").Enabled;
                        Call(f, "Ok_Click", null, EventArgs.Empty);
                    }));
                    return true;
                }))
                {
                    form.ParametresObjectsAndOperationsToolStripMenuItem.PerformClick();
                }
                Assert.Empty(Messages);
                Assert.True(okEnabled);
                // The new columns take their types from their formats: text for Colour, a double
                // for Size.
                Assert.Equal(typeof(string), form.ObjectdataGridView.Columns["Colour"].ValueType);
                Assert.Equal(typeof(double), form.ObjectdataGridView.Columns["Size"].ValueType);
                // stored as Число whatever the language (here English), which the main window reads
                Assert.Equal("en-US", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("Число", new SelectFromBase().getString(Open("UserBase\\" + login), "Columns", " WHERE NameColumnBase = 'Size'", "Format"));
                // The number column is right-aligned.
                Assert.Equal(DataGridViewContentAlignment.MiddleRight, form.ObjectdataGridView.Columns["Size"].DefaultCellStyle.Alignment);
                Assert.True(form.OperationdataGridView.Columns.Contains("Place"));

                // Connect databases links, on the actions tab, that table by the comment and shows its Colour.
                using (Answer(f =>
                {
                    if (!(f is BaseForm)) return false;
                    f.BeginInvoke(new Action(() =>
                    {
                        // myTab '1' puts the link on the actions side, linking the source's
                        // Colours table by its Code to the actions' Comment.
                        Execute("UserBase\\" + login, "INSERT INTO TempLink (CurrentField, myBase, myTable, myTab, NumberLink, ParoleBase, FieldForLink) VALUES ('Comment', ?, 'Colours', '1', '1', '', 'Code')", Path.GetFullPath("DataBase/UserBase/" + source + ".accdb"));
                        Execute("UserBase\\" + login, "INSERT INTO ViewFieldsTemp (LinkID, NameField) VALUES ((SELECT MAX(ID) FROM TempLink), 'Colour')");
                        Field<Button>(f, "Ok").PerformClick();
                    }));
                    return true;
                }))
                {
                    form.linkBaseToolStripMenuItem.PerformClick();
                }
                Assert.Empty(Messages);
                // The link added a field whose internal name is the shown field, Colour.
                Assert.Equal("Colour", linked());

                // The field is deleted through the list's context menu.
                using (Answer(f =>
                {
                    if (!(f is PropertyForm)) return false;
                    f.BeginInvoke(new Action(() =>
                    {
                        DataGridView things = Field<DataGridView>(f, "dataGridViewObject");
                        foreach (DataGridViewRow row in things.Rows)
                        {
                            // The Colour row is found by its value, since its position depends on
                            // the rows typed earlier.
                            if (Equals(row.Cells["NameColumn"].Value, "Colour")) things.CurrentCell = row.Cells["NameColumn"];
                        }
                        // The deletion goes through the context menu item; its warning is one of
                        // the two messages counted at the end.
                        Field<ToolStripMenuItem>(f, "deleteToolStripMenuItem").PerformClick();
                        okEnabled = Field<Button>(f, "Ok").Enabled;
                        Call(f, "Ok_Click", null, EventArgs.Empty);
                    }));
                    return true;
                }))
                {
                    form.ParametresObjectsAndOperationsToolStripMenuItem.PerformClick();
                }
                Assert.True(okEnabled);
                // The messages are joined into the failure text so a refusal to delete shows why
                // the column stayed.
                Assert.False(form.ObjectdataGridView.Columns.Contains("Colour"), string.Join(" | ", Messages));
                Assert.True(form.ObjectdataGridView.Columns.Contains("Size"));
                // the linked action field of the same name stays
                Assert.Equal("Colour", linked());

                // The action field's internal name is changed, after the warning is answered Yes, to a system
                // field's name; the box shows the replacement, and the column takes that name.
                using (Answer(f =>
                {
                    // This handler answers only the rename warning, found by the MessageBoxForm
                    // type name and the start of its text, with Yes; every other box falls
                    // through.
                    if (f.GetType().Name != "MessageBoxForm" || !Field<string>(f, "msgbox_text").StartsWith("Changing the internal name")) return false;
                    f.DialogResult = DialogResult.Yes;
                    return true;
                }))
                using (Answer(f =>
                {
                    if (!(f is PropertyForm)) return false;
                    f.BeginInvoke(new Action(() =>
                    {
                        Field<TabControl>(f, "tabControlProperty").SelectedIndex = 1;
                        DataGridView actions = Field<DataGridView>(f, "dataGridViewOperation");
                        // The Place row is picked by its value in the actions grid and made
                        // current.
                        actions.CurrentCell = actions.Rows.Cast<DataGridViewRow>().First(row => Equals(row.Cells["NameColumn"].Value, "Place")).Cells["NameColumn"];
                        Field<Button>(f, "buttonEditID2").PerformClick();
                        // Enter and Leave are called by hand around the new text, as moving focus
                        // into and out of the box would raise them.
                        Call(f, "textBoxID2_Enter", null, EventArgs.Empty);
                        Field<TextBox>(f, "textBoxID2").Text = "TimeExecution";
                        Call(f, "textBoxID2_Leave", null, EventArgs.Empty);
                        Call(f, "Ok_Click", null, EventArgs.Empty);
                    }));
                    return true;
                }))
                {
                    form.ParametresObjectsAndOperationsToolStripMenuItem.PerformClick();
                }
                // TimeExecution is already a system field, so the column takes the replacement
                // name Property1.
                Assert.True(form.OperationdataGridView.Columns.Contains("Property1"), string.Join(" | ", Messages));
                form.Dispose();
            });
            // The deletion's warning and the replaced name's.
            Assert.Equal(2, Messages.Count);
            Assert.Contains("\"Property1\"", Messages[1]);
            // The Place row's internal name is stored in Columns as Property1.
            Assert.Equal("Property1", new SelectFromBase().getString(Open("UserBase\\" + login), "Columns", " WHERE NameColumn = 'Place'", "NameColumnBase"));
        }

        // As a user types into the grid's last (new) row: the cell is made current, edited and left.
        private static void TypeIntoLastRow(DataGridView grid, string column, string value)
        {
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[column];
            // BeginEdit(true) selects the cell's content, so setting the editing control's text
            // replaces it, and EndEdit commits it as a typed value.
            grid.BeginEdit(true);
            grid.EditingControl.Text = value;
            grid.EndEdit();
        }

        // The friends' and then the banned logins that Settings shows when it is opened again.
        private static string[] ReopenedLogins(MainForm form)
        {
            string[] reopened = null;
            using (Answer(f =>
            {
                if (!(f is ParametersForm)) return false;
                // Each cell value is joined with an empty string, so a null cell in a new row
                // becomes an empty string in the result.
                reopened = new[] { "dataGridViewFriend", "dataGridViewBan" }.SelectMany(grid => Field<DataGridView>(f, grid).Rows.Cast<DataGridViewRow>().Select(row => row.Cells["Login"].Value + "")).ToArray();
                // The dialog is closed in the handler so the menu click returns with both lists
                // read.
                f.Close();
                return true;
            }))
            {
                form.ParametresSystemToolStripMenuItem.PerformClick();
            }
            return reopened;
        }

        // As the message loop hands a message to a control: a key (WM_KEYDOWN) or a right click's WM_CONTEXTMENU.
        private static void Send(Control control, int message, IntPtr wParam)
        {
            // Point (5, 5) inside the control is turned into screen coordinates, the form in which
            // WM_CONTEXTMENU carries its position.
            System.Drawing.Point point = control.PointToScreen(new System.Drawing.Point(5, 5));
            // lParam packs the point with Y in the high 16 bits and X in the low 16.
            Message sent = Message.Create(control.Handle, message, wParam, (IntPtr)(point.Y << 16 | point.X));
            // The message first goes through the control's pre-processing, as a key does in the
            // message loop; only if that does not consume it is the protected WndProc invoked
            // through reflection.
            if (control.PreProcessControlMessage(ref sent) != PreProcessControlState.MessageProcessed)
                typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { sent });
        }

        /// <summary>
        /// Yields every descendant depth-first, each control before its children; the control
        /// passed in is not itself yielded.
        /// </summary>
        private static IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child)) yield return grandChild;
            }
        }
    }
}
