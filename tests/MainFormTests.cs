/*
 * Exercises the main window, the login list and several dialogs end to end through ProgramDriver.
 * Each test seeds a login's Access base with Execute, often relying on the action IDs 1, 2, 3
 * given in insertion order. It then starts or builds the form on the UI thread, works it through
 * menu clicks, grid edits and handlers invoked by name, and checks grid cells, stored rows or
 * files. Report tests set Parameter rows that choose the period, short or full turnover, plan
 * columns and rates, then read a named report column of the folder tree. Tests that touch
 * Properties.Settings, the password in tempComment or files outside a login's base put back what
 * they change in finally blocks.
 */
extern alias app;
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using app::PrivoRio;

namespace PrivoRio.Tests
{
    /// <summary>
    /// There is no shared fixture: each test makes its own login and reaches all state through the
    /// static ProgramDriver.
    /// </summary>
    public class MainFormTests
    {
        [Fact]
        public void StartsOnAFreshLoginShowsItAndSwitchesLoginAndExits()
        {
            // The program starts on the first login, which holds nothing, and switches to the
            // second.
            string first = ProgramDriver.NewLogin("Start");
            string second = ProgramDriver.NewLogin("Other");
            // the other login shows dates to the year and actions up to the coming Sunday; it has a lamp
            // received in November 2025 and an order of Saturday 15 February 2025
            string otherBase = "UserBase\\" + second;
            // These Parameter rows belong to the second login's base only, so they take effect on
            // the switch, not at the start.
            ProgramDriver.Execute(otherBase, "UPDATE Parameter SET ValueParameter = '0' WHERE NameParameter = 'DateTime'");
            ProgramDriver.Execute(otherBase, "UPDATE Parameter SET ValueParameter = '2' WHERE NameParameter = 'DefaultFuture'");
            ProgramDriver.Execute(otherBase, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(1, ?, ?, 100, 0, 'receipt')", new DateTime(2025, 11, 10), new DateTime(2025, 11, 10));
            // The lamp's Plus is the largest action ID, computed inside the INSERT ... SELECT,
            // which is the receipt just added.
            ProgramDriver.Execute(otherBase, "INSERT INTO Objects (TypeObject, Plus, FactPlan, NameObject) SELECT 0, MAX(ID), 0, 'Lamp' FROM Operations");
            // The order falls on the Saturday after the picked Friday, inside the period that runs
            // to the coming Sunday.
            ProgramDriver.Execute(otherBase, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(1, ?, ?, 100, 0, 'order')", new DateTime(2025, 2, 15, 12, 0, 0), new DateTime(2025, 2, 15, 12, 0, 0));
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(first);
                Assert.Equal(first, form.userName);
                Assert.Contains(first, form.Text);
                Assert.True(form.ObjectdataGridView.Columns.Contains("NameObject"));
                // A new login shows an empty things grid whose columns are already set up.
                Assert.Equal(0, form.ObjectdataGridView.Rows.Count);
                Assert.False(form.ObjectdataGridView.Columns["ID"].Visible);
                Assert.Equal("Name", form.ObjectdataGridView.Columns["NameObject"].HeaderText);
                // Index 1 is the actions tab.
                form.MainFormtabControl.SelectedIndex = 1;
                Assert.Equal("Registration", form.OperationdataGridView.Columns["TimeRegistration"].HeaderText);
                Assert.False(form.OperationdataGridView.Columns["TypeOperation"].Visible);
                // The second login is listed for switching.
                Assert.Contains(second, form.comboBoxUsers.Items.Cast<string>());

                form.comboBoxUsers.SelectedItem = second;
                // transitToUser is called after the list item is selected, and performs the switch
                // checked next.
                form.transitToUser();
                Assert.Equal(second, form.userName);
                Assert.Contains(second, form.Text);

                // Friday 14 February 2025 picked under a month-first culture: the lamp of later that year is
                // there, and so is the order of the coming Saturday
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                form.dateTimePicker.Value = new DateTime(2025, 2, 14, 12, 0, 0);
                Thread.CurrentThread.CurrentCulture = culture;
                // Single fails if the lamp is missing or listed twice after the date change.
                DataGridViewRow lamp = form.ObjectdataGridView.Rows.Cast<DataGridViewRow>().Single(row => Equals(row.Cells["NameObject"].Value, "Lamp"));
                Assert.Contains("order", form.OperationdataGridView.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["Comment"].Value)));
                // the next step of the lamp, never removed, is asked for with no error
                form.ObjectdataGridView.CurrentCell = lamp.Cells["NameObject"];
                // The menu handler is invoked through reflection by its name, with the lamp's name
                // cell current, and must show no message.
                ProgramDriver.Call(form, "futureToolStripMenuItem_Click_1", null, EventArgs.Empty);

                form.CloseProgramme.PerformClick();
                // Closing may dispose the form or only hide it; either counts.
                Assert.True(form.IsDisposed || !form.Visible);
            });
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void NameTypedIntoTheLoginListBecomesALoginAndTheDeleteKeyRemovesIt()
        {
            // The relative DataBase paths below resolve from the test's base directory.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // The login is not made through NewLogin; it is created by typing it into the grid.
            string login = "Typed" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // registered counts the LoginBase rows holding exactly this login.
            Func<int> registered = () => new SelectFromBase().getCountRows(ProgramDriver.Open("LoginBase"), "Login", " WHERE Login = '" + login + "'");
            ProgramDriver.OnUiThread(() =>
            {
                // UserGo is built with nulls and false and shown on its own, with no main window.
                UserGo form = new UserGo(null, null, false);
                form.Show();
                DataGridView grid = ProgramDriver.Field<DataGridView>(form, "dataGridView");
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = login;
                grid.EndEdit();
                // Typing into the new row and committing it registers the login once.
                Assert.Equal(1, registered());
                // The new login also gets its base file under UserBase.
                Assert.True(File.Exists("DataBase/UserBase/" + login + ".accdb"));
                Assert.Equal(login, grid.Rows[grid.Rows.Count - 2].Cells[0].Value);
                // The typed login now sits second to last, under it a new empty row whose cell
                // holds an empty string rather than null.
                Assert.Equal("", grid.Rows[grid.Rows.Count - 1].Cells[0].Value);

                // the Delete key, answered "yes" by the driver
                ProgramDriver.Call(form, "dataGridView_PreviewKeyDown", grid, new PreviewKeyDownEventArgs(Keys.Delete));
                // Deletion removes the registration, the base file and the grid row, checked on
                // this and the next two lines.
                Assert.Equal(0, registered());
                Assert.False(File.Exists("DataBase/UserBase/" + login + ".accdb"));
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), row => Equals(row.Cells[0].Value, login));
                // exit is cleared before closing, the state the F10 login leaves the form in, so
                // closing does not end the program.
                form.exit = false;
                form.Close();
            });
        }

        [Fact]
        public void ALoginRenamedToAnUnlistedBaseAndRefusedKeepsItsNameAndF10LogsIntoIt()
        {
            // The login whose row is renamed in the list.
            string login = ProgramDriver.NewLogin("Kept");
            // A base in UserBase that is not in the login list (its registration at the start declined):
            // a name of the list itself is changed by the duplicate check before the rename asks.
            string other = "Unlisted" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The unlisted base is made by copying EmptyBase directly, so it exists as a file with
            // no LoginBase row.
            File.Copy("DataBase/EmptyBase.accdb", "DataBase/UserBase/" + other + ".accdb");
            // registered counts the LoginBase rows for whichever name it is given.
            Func<string, int> registered = name => new SelectFromBase().getCountRows(ProgramDriver.Open("LoginBase"), "Login", " WHERE Login = '" + name + "'");
            try
            {
                ProgramDriver.OnUiThread(() =>
                {
                    UserGo form = new UserGo(null, null, false);
                    form.Show();
                    // The text of message 291 identifies the rename question among the message
                    // boxes.
                    string question = new Culture().getMessage(291);
                    ProgramDriver.Answer(f =>
                    {
                        if (f.GetType().Name != "MessageBoxForm" || !ProgramDriver.Field<string>(f, "msgbox_text").Contains(question)) return false;
                        // The rename question is answered No.
                        f.DialogResult = DialogResult.No;
                        return true;
                    });
                    DataGridView grid = ProgramDriver.Field<DataGridView>(form, "dataGridView");
                    // The login's own row is found by its value and renamed by typing the unlisted
                    // base's name over it.
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells[0].Value, login));
                    grid.CurrentCell = row.Cells[0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = other;
                    grid.EndEdit();
                    // Refused: the cell reverts to the old name, the old registration stays, none
                    // is added for the other name, and both base files remain.
                    Assert.Equal(login, row.Cells[0].Value);
                    Assert.Equal(1, registered(login));
                    Assert.Equal(0, registered(other));
                    Assert.True(File.Exists("DataBase/UserBase/" + login + ".accdb"));
                    Assert.True(File.Exists("DataBase/UserBase/" + other + ".accdb"));

                    // F10 on the row logs in to its base and closes the form without ending the program
                    ProgramDriver.Call(form, "dataGridView_PreviewKeyDown", grid, new PreviewKeyDownEventArgs(Keys.F10));
                    Assert.True(form.IsDisposed || !form.Visible);
                    Assert.False(form.exit);
                    Assert.Equal(login, form.userName);
                    // The form leaves its connection open after the login, so the test closes it.
                    Assert.Equal(System.Data.ConnectionState.Open, form.connection.State);
                    form.connection.Close();
                });
            }
            finally
            {
                // The copied base is deleted whatever the outcome.
                File.Delete("DataBase/UserBase/" + other + ".accdb");
            }
        }

        [Fact]
        public void AddFromTheOperationsMenuShowsTheNewThing()
        {
            string login = ProgramDriver.NewLogin("Menu");
            int shownColumns = 0;
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                using (ProgramDriver.Answer(f =>
                {
                    // Only the operations dialog is handled; other forms fall through.
                    if (!(f is OperationForm)) return false;
                    // the dialog shows each property's name and value only
                    shownColumns = ProgramDriver.Field<DataGridView>(f, "outputMyDataGridView").Columns.Cast<DataGridViewColumn>().Count(column => column.Visible);
                    // the name typed into the dialog's output grid, as its CellEndEdit saves it
                    app::System.Data.OleDb.OleDbCommand typed = new app::System.Data.OleDb.OleDbCommand("UPDATE tempOutObject SET ValueObjectOut = 'Chair' WHERE NumberObjectOut = 1 AND TrueName = 'NameObject'",
                        ProgramDriver.Field<app::System.Data.OleDb.OleDbConnection>(f, "_connection"));
                    // The UPDATE runs on the dialog's own connection so it reaches the dialog's
                    // temp table; exactly one row, the name of thing 1, must change.
                    Assert.Equal(1, typed.ExecuteNonQuery());
                    // Ok_Click is called directly to save what the temp table now holds.
                    ProgramDriver.Call(f, "Ok_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    form.AddToolStripMenuItem.PerformClick();
                }
                // Plus is hidden in the things grid, and NameObject keeps its Name header.
                Assert.False(form.ObjectdataGridView.Columns["Plus"].Visible);
                Assert.Equal("Name", form.ObjectdataGridView.Columns["NameObject"].HeaderText);
                // The saved name must appear in the things grid.
                Assert.Contains("Chair", form.ObjectdataGridView.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["NameObject"].Value)));
                form.Dispose();
            });
            // The dialog shows exactly two visible columns, the property's name and its value.
            Assert.Equal(2, shownColumns);
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void DailyAutoActionConfiguredInEnglishAddsAThingForEachDay()
        {
            string login = ProgramDriver.NewLogin("Auto");
            string userBase = "UserBase\\" + login;
            // a daily Add of a pill, as Configure saves it under the English interface, last run three days ago
            foreach (string[] row in new[] { new[] { "Combo1", "Day" }, new[] { "Combo2", "Add" }, new[] { "Combo3", DateTime.Now.AddDays(-4).ToString() },
                new[] { "Combo4", DateTime.Now.AddYears(1).ToString() }, new[] { "Combo5", "1" }, new[] { "Comment", "pill" } })
            {
                // Each row is one setting of auto-action 1: NameField and NameFieldTrue both get
                // the key and ValueField the value; Combo3 starts four days back, Combo4 ends a
                // year ahead and Combo5 '1' switches it on.
                ProgramDriver.Execute(userBase, "INSERT INTO AutoOperationOper (NameField, ValueField, NumberField, NameFieldTrue, Status) VALUES (?, ?, 1, ?, 0)", row[0], row[1], row[0]);
            }
            // The output row names the added thing Pill through its NameObject field.
            ProgramDriver.Execute(userBase, "INSERT INTO AutoOperationOut (NameField, ValueField, NumberField, NameFieldTrue, Format) VALUES ('Name', 'Pill', 1, 'NameObject', 'Текст')");
            // The last run was three days and a minute ago, so three whole days have passed and
            // the run adds three pills.
            ProgramDriver.Execute(userBase, "UPDATE Parameter SET ValueParameter = ? WHERE NameParameter = 'lastDateTime'", DateTime.Now.AddDays(-3).AddMinutes(-1).ToString());
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                // The menu runs the auto-actions once.
                form.goAutoActionToolStripMenuItem.PerformClick();
                Assert.Equal(3, form.ObjectdataGridView.Rows.Cast<DataGridViewRow>().Count(row => Equals(row.Cells["NameObject"].Value, "Pill")));
                // last run yesterday a minute before midnight, less than 24 hours ago: today is one more day
                ProgramDriver.Execute(userBase, "UPDATE Parameter SET ValueParameter = ? WHERE NameParameter = 'lastDateTime'", DateTime.Today.AddMinutes(-1).ToString());
                form.goAutoActionToolStripMenuItem.PerformClick();
                // Three pills from the first run plus one for today give 4.
                Assert.Equal(4, form.ObjectdataGridView.Rows.Cast<DataGridViewRow>().Count(row => Equals(row.Cells["NameObject"].Value, "Pill")));
                form.Dispose();
            });
        }

        [Fact]
        public void DailyAutoActionAfterAnInactiveOneAddsItsOwnThing()
        {
            string login = ProgramDriver.NewLogin("Auto");
            string userBase = "UserBase\\" + login;
            // auto-action 1, switched off, adds an aspirin; auto-action 2, on, adds a pill each day
            foreach (object[] row in new[] { new object[] { "Combo5", "0", 1 }, new object[] { "Combo1", "Day", 2 }, new object[] { "Combo2", "Add", 2 },
                new object[] { "Combo3", DateTime.Now.AddDays(-4).ToString(), 2 }, new object[] { "Combo4", DateTime.Now.AddYears(1).ToString(), 2 }, new object[] { "Combo5", "1", 2 } })
            {
                // NumberField keeps the auto-actions apart: action 1 has only Combo5 '0', switched
                // off, while action 2 has the full daily settings with Combo5 '1'.
                ProgramDriver.Execute(userBase, "INSERT INTO AutoOperationOper (NameField, ValueField, NumberField, NameFieldTrue, Status) VALUES (?, ?, ?, ?, 0)", row[0], row[1], row[2], row[0]);
            }
            ProgramDriver.Execute(userBase, "INSERT INTO AutoOperationOut (NameField, ValueField, NumberField, NameFieldTrue, Format) VALUES ('Name', 'Aspirin', 1, 'NameObject', 'Текст')");
            // Output rows are matched to auto-actions by NumberField: 1 names Aspirin and 2 names
            // Pill.
            ProgramDriver.Execute(userBase, "INSERT INTO AutoOperationOut (NameField, ValueField, NumberField, NameFieldTrue, Format) VALUES ('Name', 'Pill', 2, 'NameObject', 'Текст')");
            ProgramDriver.Execute(userBase, "UPDATE Parameter SET ValueParameter = ? WHERE NameParameter = 'lastDateTime'", DateTime.Now.AddDays(-3).AddMinutes(-1).ToString());
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                form.goAutoActionToolStripMenuItem.PerformClick();
                // Only the active action's things appear, a pill for each of the three days and no
                // aspirin.
                Assert.Equal(new[] { "Pill", "Pill", "Pill" }, form.ObjectdataGridView.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["NameObject"].Value)));
                form.Dispose();
            });
        }

        [Fact]
        public void AutomaticJoinAtTheStartJoinsLikeThingsWithNoWeight()
        {
            string login = ProgramDriver.NewLogin("Join");
            string userBase = "UserBase\\" + login;
            // AutomaticJoint '1' switches joining on at the start.
            ProgramDriver.Execute(userBase, "UPDATE Parameter SET ValueParameter = '1' WHERE NameParameter = 'AutomaticJoint'");
            ProgramDriver.Execute(userBase, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(1, ?, ?, 100, 0, 'receipt')", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1));
            for (int i = 0; i < 2; i++)
                ProgramDriver.Execute(userBase, "INSERT INTO Objects (TypeObject, Plus, FactPlan, NameObject, Weight) values(0, 1, 0, 'Bolt', NULL)");
            // Starting the window is all that is needed; the join happens at the start.
            ProgramDriver.OnUiThread(() => ProgramDriver.Start(login).Dispose());
            // one bolt is left, with no weight
            System.Data.DataTable bolts = new System.Data.DataTable();
            using (app::System.Data.OleDb.OleDbConnection connection = ProgramDriver.Open(userBase))
            {
                // Things still held have no Minus; exactly one Bolt row must remain.
                new app::System.Data.OleDb.OleDbDataAdapter(new app::System.Data.OleDb.OleDbCommand("SELECT Weight FROM Objects WHERE Minus IS NULL AND NameObject = 'Bolt'", connection)).Fill(bolts);
            }
            // The remaining bolt's weight is DBNull, not a sum turned into 0.
            Assert.Equal(new object[] { DBNull.Value }, bolts.Rows.Cast<System.Data.DataRow>().Select(row => row[0]));
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void PlanReportInTheFolderViewListsThePlannedThingsOnTheTwentieth()
        {
            string login = ProgramDriver.NewLogin("Plan");
            // Tuesday 20 January 2026 at noon; its week runs from Monday 19 to Sunday 25 January.
            DateTime twentieth = new DateTime(2026, 1, 20, 12, 0, 0);
            foreach (DateTime planned in new[] { twentieth.AddDays(-1), twentieth.AddDays(2) })
            {
                ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(1, ?, ?, 100, 1, 'plan')", planned, planned);
                // One sofa of 30 is planned on each of the 19th and the 22nd, each on the plan
                // action just inserted; both dates lie inside that week.
                ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Objects (TypeObject, Plus, FactPlan, NameObject, Weight) SELECT 0, MAX(ID), 1, 'Sofa', 30 FROM Operations");
            }
            // the report's period is the picked day's week
            ProgramDriver.Execute("UserBase\\" + login, "UPDATE Parameter SET ValueParameter = '2' WHERE NameParameter IN ('DefaultPast', 'DefaultFuture')");
            // a chair planned in on the 19th and, entered with it, to be written off on the 21st
            ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(1, ?, ?, 100, 1, 'plan')", twentieth.AddDays(-1), twentieth.AddDays(-1));
            // Action type 8 is the write-off, registered on the 19th and carried out on the 21st.
            ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(8, ?, ?, 100, 1, 'write-off')", twentieth.AddDays(-1), twentieth.AddDays(1));
            // Plus is the plan action (MAX(ID) − 1) and Minus the write-off (MAX(ID)), the two
            // actions just added.
            ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Objects (TypeObject, Plus, Minus, FactPlan, NameObject, Weight) SELECT 0, MAX(ID) - 1, MAX(ID), 1, 'Chair', 30 FROM Operations");
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                form.folderToolStripMenuItem.PerformClick();
                // The folder view and then the plan report are switched on before the date is
                // picked.
                ProgramDriver.Field<ToolStripMenuItem>(form, "planToolStripMenuItem").PerformClick();
                // picked under a month-first culture
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                form.dateTimePicker.Value = twentieth;
                Thread.CurrentThread.CurrentCulture = culture;
                DataGridViewRow sofa = form.dataGridViewTree.Rows.Cast<DataGridViewRow>().Single(row => Equals(row.Cells[0].Value, "Sofa"));
                // The sofa's Report5Plan reads 30.
                Assert.Equal(30, Convert.ToDouble(sofa.Cells["Report5Plan"].Value));

                // Settings: plan future outgoing on, plan current balance off; the folders are opened again to show them
                using (ProgramDriver.Answer(f =>
                {
                    if (!(f is ParametersForm)) return false;
                    ProgramDriver.Field<CheckBox>(f, "checkBoxPlanNow").Checked = false;
                    // Plan current balance off and plan future outgoing on, as the comment above
                    // says.
                    ProgramDriver.Field<CheckBox>(f, "checkBoxPlanFutureMinus").Checked = true;
                    ProgramDriver.Field<Button>(f, "Ok").PerformClick();
                    return true;
                }))
                {
                    form.ParametresSystemToolStripMenuItem.PerformClick();
                }
                form.folderToolStripMenuItem.PerformClick();
                form.folderToolStripMenuItem.PerformClick();
                // the chair, there on the 20th, goes out on the 21st (a row of nothing but zeros is not listed)
                DataGridViewRow chair = form.dataGridViewTree.Rows.Cast<DataGridViewRow>().SingleOrDefault(row => Equals(row.Cells[0].Value, "Chair"));
                Assert.Equal(30, Convert.ToDouble(chair?.Cells["Report7Plan"].Value));
                form.Dispose();
            });
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void ActionsReportInTheFolderViewCountsAnActionWithNoProbability()
        {
            string login = ProgramDriver.NewLogin("Actions");
            // a chair received at midnight today by an action whose probability is left empty
            ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(1, ?, ?, NULL, 0, 'receipt')", DateTime.Today, DateTime.Today);
            ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Objects (TypeObject, Plus, FactPlan, NameObject, Weight) SELECT 0, MAX(ID), 0, 'Chair', 30 FROM Operations");
            // a desk and a lamp received in 2025, taken today by a complex document that gives a table
            foreach (object[] action in new[] { new object[] { 1, new DateTime(2025, 6, 1), "stock" }, new object[] { 4, DateTime.Today, "complex" } })
                ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(?, ?, ?, 100, 0, ?)", action[0], action[1], action[1], action[2]);
            // Actions 2 and 3 are the 2025 stock receipt and today's complex document (type 4):
            // the table of 50 comes in by action 3, while the desk of 20 and lamp of 10 came in by
            // action 2 and go out by action 3.
            foreach (object[] thing in new[] { new object[] { 3, null, "Table", 50 }, new object[] { 2, 3, "Desk", 20 }, new object[] { 2, 3, "Lamp", 10 } })
                ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Objects (TypeObject, Plus, Minus, FactPlan, NameObject, Weight) values(0, ?, ?, 0, ?, ?)", thing[0], thing[1] ?? DBNull.Value, thing[2], thing[3]);
            // the actions in folders by their first field (a tree depth of 1, as the fields dialog saves it), with the past incoming,
            // short turnover (a complex document's incoming less its outgoing)
            ProgramDriver.Execute("UserBase\\" + login, "UPDATE Parameter SET ValueParameter = '1' WHERE NameParameter IN ('TreeLevel2', 'FileEnabledOn2', 'PastPlusTurnover', 'TurnoverFullOrShort')");
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                // The actions tab is selected, so the folder tree read below is dataGridViewTree2.
                form.MainFormtabControl.SelectedTab = form.tabOperation;
                form.folderToolStripMenuItem.PerformClick();
                // no error box, and the month's incoming of the receipts' folder (a row of nothing but zeros is not listed)
                Assert.Empty(ProgramDriver.Messages);
                DataGridViewRow receipt = form.dataGridViewTree2.Rows.Cast<DataGridViewRow>().SingleOrDefault(row => Equals(row.Cells[0].Value, "receipt"));
                // The receipt folder's month incoming is the chair's 30, even though its
                // probability is empty.
                Assert.Equal(30, Convert.ToDouble(receipt?.Cells["Report10"].Value));
                // the complex document: the table less both the desk and the lamp
                DataGridViewRow complex = form.dataGridViewTree2.Rows.Cast<DataGridViewRow>().SingleOrDefault(row => Equals(row.Cells[0].Value, "complex"));
                // 50 in less the desk's 20 and the lamp's 10 out gives 20.
                Assert.Equal(20, Convert.ToDouble(complex?.Cells["Report10"].Value));
                form.Dispose();
            });
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void ReportWithRatesCountsAJoinedThingAndAStartBalanceWrittenOff()
        {
            string login = ProgramDriver.NewLogin("Rates");
            string userBase = "UserBase\\" + login;
            // a rate of 2 since 2020, kept in a table of this base and applied by the actions' dates; short turnover, in which
            // a join is incoming when it changed its parts (the table top kept its name, the leg did not)
            UseRatesOfTheBase(login, new[] { "PastPlusTurnover", "1" }, new[] { "PastMinusTurnover", "1" }, new[] { "TurnoverFullOrShort", "1" });
            // received in 2025: a lamp, written off at midnight today, and a table top and a leg, joined then into a table
            foreach (object[] action in new[] { new object[] { 1, new DateTime(2025, 6, 1), "receipt" }, new object[] { 8, DateTime.Today, "write-off" }, new object[] { 2, DateTime.Today, "join" } })
                ProgramDriver.Execute(userBase, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(?, ?, ?, 100, 0, ?)", action[0], action[1], action[1], action[2]);
            // Actions 1 to 3 are the 2025 receipt, today's write-off (type 8) and today's join
            // (type 2); the lamp goes out by action 2, while the top and the leg go out by action
            // 3, which brings in the table of 30.
            foreach (object[] thing in new[] { new object[] { 1, 2, "Lamp", 30 }, new object[] { 1, 3, "Table", 20 }, new object[] { 1, 3, "Leg", 10 }, new object[] { 3, null, "Table", 30 } })
                ProgramDriver.Execute(userBase, "INSERT INTO Objects (TypeObject, Plus, Minus, FactPlan, NameObject, Weight) values(0, ?, ?, 0, ?, ?)", thing[0], thing[1] ?? DBNull.Value, thing[2], thing[3]);
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                form.folderToolStripMenuItem.PerformClick();
                Func<string, string, double> value = (name, column) => Convert.ToDouble(form.dataGridViewTree.Rows.Cast<DataGridViewRow>().SingleOrDefault(row => Equals(row.Cells[0].Value, name))?.Cells[column].Value);
                // the month's incoming: the joined table at the rate; the outgoing: the lamp, at the rate it was held at
                Assert.Equal(60, value("Table", "Report2"));
                // The lamp of 30, written off at the rate of 2 it was held at, gives 60.
                Assert.Equal(60, value("Lamp", "Report3"));
                form.Dispose();
            });
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void JointPlanFactKeepsTheFactRateDifferenceOfAStartBalance()
        {
            string login = ProgramDriver.NewLogin("JointRates");
            string userBase = "UserBase\\" + login;
            // the rate went from 2 to 3 today, within the 30 days back of the report; fact and plan shown together
            UseRatesOfTheBase(login, new[] { "PastMinusTurnover", "1" }, new[] { "PastMinusTurnoverPlan", "1" },
                new[] { "DefaultPast", "3" }, new[] { "JointPlanFact", "1" }, new[] { "PlanFactAction", "1" });
            // A rate of 3 from today joins the rate of 2 from 2020, so the step lies inside the
            // report's past period.
            ProgramDriver.Execute(userBase, "INSERT INTO Rates (Day, Rate) VALUES (?, 3)", DateTime.Today);
            // a lamp of 10 received in 2025, held since; no plan for it
            ProgramDriver.Execute(userBase, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(1, ?, ?, 100, 0, 'receipt')", new DateTime(2025, 6, 1), new DateTime(2025, 6, 1));
            // Plus 1 is the 2025 receipt inserted just before, so the lamp of 10 is held from
            // then.
            ProgramDriver.Execute(userBase, "INSERT INTO Objects (TypeObject, Plus, FactPlan, NameObject, Weight) values(0, 1, 0, 'Lamp', 10)");
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                form.folderToolStripMenuItem.PerformClick();
                DataGridViewRow lamp = form.dataGridViewTree.Rows.Cast<DataGridViewRow>().Single(row => Equals(row.Cells[0].Value, "Lamp"));
                // the fact rate difference: 10 held while the rate rose by 1
                Assert.Equal(10, Convert.ToDouble(lamp.Cells["Report22"].Value));
                form.Dispose();
            });
            Assert.Empty(ProgramDriver.Messages);
        }

        /// <summary>Makes a Rates table in the login's own base with a rate of 2 since 2020, sets it as the rate source of the
        /// reports, and sets the other parameters given as name and value.</summary>
        private static void UseRatesOfTheBase(string login, params string[][] parameters)
        {
            string userBase = "UserBase\\" + login;
            ProgramDriver.Execute(userBase, "CREATE TABLE Rates (Day DATETIME, Rate DOUBLE)");
            ProgramDriver.Execute(userBase, "INSERT INTO Rates (Day, Rate) VALUES (?, 2)", new DateTime(2020, 1, 1));
            // The fixed source settings come first and the caller's pairs after, so a caller's
            // pair for the same name is applied last and wins; BaseString points at the login's
            // own base file.
            foreach (string[] parameter in new[] { new[] { "YesNoBase", "1" }, new[] { "courseAction", "1" }, new[] { "BaseString", Path.GetFullPath("DataBase/UserBase/" + login + ".accdb") },
                new[] { "TableBase", "Rates" }, new[] { "DateBase", "Day" }, new[] { "RateBase", "Rate" } }.Concat(parameters))
                ProgramDriver.Execute(userBase, "UPDATE Parameter SET ValueParameter = ? WHERE NameParameter = ?", parameter[1], parameter[0]);
        }

        [Theory]
        [InlineData(2, "Leg", 10)]
        [InlineData(6, "Table", 0)]
        public void ShortTurnoverCountsAJoinedThingsChangedPartOnceAndARegisterChangeOfLikeThingsAsNoIncoming(int type, string part, double incoming)
        {
            string login = ProgramDriver.NewLogin("Short");
            // Only Parameter rows of this login's base are changed, so no rate settings apply.
            string userBase = "UserBase\\" + login;
            // short turnover, compared on the two text fields (name and comment), with no rates
            ProgramDriver.Execute(userBase, "UPDATE Parameter SET ValueParameter = '1' WHERE NameParameter IN ('PastPlusTurnover', 'TurnoverFullOrShort')");
            // received in 2025: a table top of 20 and a part of 10, made into a table of 30 at midnight today by a join (2) or a register change (6)
            foreach (object[] action in new[] { new object[] { 1, new DateTime(2025, 6, 1) }, new object[] { type, DateTime.Today } })
                ProgramDriver.Execute(userBase, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan) values(?, ?, ?, 100, 0)", action[0], action[1], action[1]);
            // The top keeps the name Table, and the part is Leg for the join but Table for the
            // register change; both go out by action 2, which brings in a table of 30.
            foreach (object[] thing in new[] { new object[] { 1, 2, "Table", 20 }, new object[] { 1, 2, part, 10 }, new object[] { 2, null, "Table", 30 } })
                ProgramDriver.Execute(userBase, "INSERT INTO Objects (TypeObject, Plus, Minus, FactPlan, NameObject, Weight) values(0, ?, ?, 0, ?, ?)", thing[0], thing[1] ?? DBNull.Value, thing[2], thing[3]);
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                form.folderToolStripMenuItem.PerformClick();
                // the month's incoming of the table: the join's changed leg once; nothing for tables changed into a like table
                DataGridViewRow table = form.dataGridViewTree.Rows.Cast<DataGridViewRow>().Single(row => Equals(row.Cells[0].Value, "Table"));
                // Join: the changed leg, 10, counted once. Register change: tables became a like
                // table, so 0.
                Assert.Equal(incoming, Convert.ToDouble(table.Cells["Report2"].Value));
                form.Dispose();
            });
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void ThingsAddedWithPlusAndBrowsedShowTheirValueColumn()
        {
            string login = ProgramDriver.NewLogin("Plus");
            int[] widths = null;
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                using (ProgramDriver.Answer(f =>
                {
                    if (!(f is OperationForm)) return false;
                    // Widths are taken from the dialog's output grid.
                    DataGridView grid = ProgramDriver.Field<DataGridView>(f, "outputMyDataGridView");
                    ProgramDriver.Field<ToolStripButton>(f, "outputPlusToolStripButton").PerformClick();
                    // The value column's width right after Plus.
                    int afterPlus = grid.Columns["ValueObjectOut"].Width;
                    ProgramDriver.Field<ToolStripButton>(f, "outputMyToolStripButtonBack").PerformClick();
                    // The name column's width and the value column's width after Back, alongside
                    // the width after Plus.
                    widths = new[] { grid.Columns["NameObjectOut"].Width, afterPlus, grid.Columns["ValueObjectOut"].Width };
                    f.Close();
                    return true;
                }))
                {
                    form.AddToolStripMenuItem.PerformClick();
                }
                form.Dispose();
            });
            // the values fill the width that the property names leave
            Assert.True(widths[1] > widths[0] && widths[2] > widths[0], string.Join(" ", widths));
        }

        [Fact]
        public void PasswordPromptLetsOnlyTheRightPasswordIn()
        {
            string hash;
            // The right password's MD5 is made with the program's own hashing, so the prompt
            // compares like with like.
            using (MD5 md5 = MD5.Create()) hash = new ParoleClass().GetMd5Hash(md5, "secret");
            // The hash goes into the Parole column of every myParameters row.
            ProgramDriver.Execute("tempComment", "UPDATE myParameters SET Parole = ?", hash);
            try
            {
                ProgramDriver.OnUiThread(() =>
                {
                    foreach (string typed in new[] { "wrong", "secret" })
                    {
                        // A new prompt for each attempt, so the wrong try leaves no state for the
                        // right one.
                        ParoleForm prompt = new ParoleForm(0);
                        prompt.Show();
                        ProgramDriver.Field<TextBox>(prompt, "textBoxParole").Text = typed;
                        ProgramDriver.Field<Button>(prompt, "Ok").PerformClick();
                        // wasNotCancelled must be true for the right password only; the messages
                        // shown so far go into the failure text.
                        Assert.True((typed == "secret") == prompt.wasNotCancelled, typed + ": " + string.Join(" | ", ProgramDriver.Messages));
                    }
                });
            }
            finally
            {
                // Parole is set back to an empty string whatever the outcome.
                ProgramDriver.Execute("tempComment", "UPDATE myParameters SET Parole = ?", "");
            }
        }

        [Fact]
        public void PasswordDeletedInItsDialogCanBeSetAgain()
        {
            SelectFromBase read = new SelectFromBase();
            // The language is read first so the single row can be rebuilt with it in finally.
            int language = read.getInt(ProgramDriver.Open("tempComment"), "myParameters", "", "CurrentLanguage");
            string hash;
            using (MD5 md5 = MD5.Create()) hash = new ParoleClass().GetMd5Hash(md5, "abc");
            ProgramDriver.Execute("tempComment", "UPDATE myParameters SET Parole = ?", hash);
            try
            {
                ProgramDriver.OnUiThread(() =>
                {
                    // The dialog's choices are picked by their English text, so the UI culture is
                    // set to en-US first.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    foreach (string choice in new[] { "Delete", "Set" })
                    {
                        GetParoleForm dialog = new GetParoleForm();
                        dialog.Show();
                        // Delete with the current password abc removes it, then Set with abc twice
                        // sets it again, each through a new dialog.
                        ProgramDriver.Field<ComboBox>(dialog, "comboBoxParole").SelectedItem = choice;
                        ProgramDriver.Field<TextBox>(dialog, "textBox1").Text = "abc";
                        ProgramDriver.Field<TextBox>(dialog, "textBox2").Text = "abc";
                        ProgramDriver.Field<Button>(dialog, "Ok").PerformClick();
                    }
                });
                // the one row of parameters keeps its language and holds the new password
                Assert.Equal(new[] { hash }, read.getListString(ProgramDriver.Open("tempComment"), "myParameters", "", "Parole"));
                Assert.Equal(language, read.getInt(ProgramDriver.Open("tempComment"), "myParameters", "", "CurrentLanguage"));
            }
            finally
            {
                // The row is rebuilt whatever the outcome, with the saved language and an empty
                // password.
                ProgramDriver.Execute("tempComment", "DELETE FROM myParameters");
                ProgramDriver.Execute("tempComment", "INSERT INTO myParameters (CurrentLanguage, Parole) VALUES (?, ?)", language, "");
            }
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void APictureReplacedAgainIsTheOneInUseFromTheNextStart()
        {
            string login = ProgramDriver.NewLogin("Picture");
            string icon = "Thing" + login + "_0.png";
            // TempIcon holds the picture in use, a single byte 1.
            File.WriteAllBytes("TempIcon/" + icon, new byte[] { 1 });
            // a second replacement leaves the new picture in UsersIcon, as the first one is in use
            File.WriteAllBytes("UsersIcon/" + icon, new byte[] { 2 });
            // Starting the window is all the test does; the replacement happens at the start.
            ProgramDriver.OnUiThread(() => ProgramDriver.Start(login).Dispose());
            Assert.Equal(new byte[] { 2 }, File.ReadAllBytes("TempIcon/" + icon));
            // The waiting picture replaced the one in use: TempIcon holds byte 2 and the copy in
            // UsersIcon is gone.
            Assert.False(File.Exists("UsersIcon/" + icon));
            File.Delete("TempIcon/" + icon);
        }

        [Fact]
        public void APictureOfCapitalJpgReplacesTheThingsIcons()
        {
            string login = ProgramDriver.NewLogin("Jpg");
            // The thing's name includes the login, so its icon files belong to this test alone.
            string name = "Bolt" + login;
            ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(1, ?, ?, 100, 0, 'receipt')", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1));
            ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Objects (TypeObject, Plus, FactPlan, NameObject) values(0, 1, 0, ?)", name);
            string picture = Path.Combine(Path.GetTempPath(), login + ".JPG");
            // An 8×8 bitmap saved as JPEG under an upper-case .JPG extension.
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(8, 8)) bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Jpeg);
            // Four icon files are expected in TempIcon, with the suffixes _0, _1, _2 and _9.
            string[] icons = new[] { "_0", "_1", "_2", "_9" }.Select(suffix => "TempIcon/" + name + suffix + ".png").ToArray();
            try
            {
                ProgramDriver.OnUiThread(() =>
                {
                    MainForm form = ProgramDriver.Start(login);
                    ProgramDriver.Field<ToolStripComboBox>(form, "toolStripComboBoxLook").SelectedIndex = 1;
                    // Look index 1 shows the icon list, and its first item is selected for the
                    // change.
                    form.listViewIcons.Items[0].Selected = true;
                    // the picture's path typed into the open dialog's file name and opened
                    using (ProgramDriver.Answer(f =>
                    {
                        // The open file dialog is recognised by the full name of its form type.
                        if (f.GetType().FullName != "System.Windows.Forms.CommonDialog+DialogForm") return false;
                        Func<Control, System.Collections.Generic.IEnumerable<Control>> all = null;
                        // A recursive lambda walks every control under the dialog, each before its
                        // children.
                        all = c => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
                        // The file name box is the first plain ComboBox with an editable
                        // drop-down.
                        all(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = picture;
                        ((Button)f.AcceptButton).PerformClick();
                        return true;
                    }))
                    {
                        form.changeIconToolStripMenuItem.PerformClick();
                    }
                    form.Dispose();
                });
                // Every expected icon file must exist; each path is its own failure message.
                Assert.All(icons, icon => Assert.True(File.Exists(icon), icon));
            }
            finally
            {
                foreach (string icon in icons) File.Delete(icon);
                File.Delete(picture);
            }
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void TheToolbarShowsTheRegisteredWebLogin()
        {
            string login = ProgramDriver.NewLogin("Toolbar");
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("PrivoRio.Properties.Settings").GetProperty("Default").GetValue(null);
            // The old values are kept for finally; Register on and a web login make the toolbar
            // show that login.
            object register = settings["Register"], web = settings["Login"];
            settings["Register"] = true;
            settings["Login"] = "Web" + login;
            try
            {
                ProgramDriver.OnUiThread(() =>
                {
                    MainForm form = ProgramDriver.Start(login);
                    // The toolbar label shows the web login from the settings.
                    Assert.Equal("Web" + login, ProgramDriver.Field<ToolStripLabel>(form, "toolStripLabelLogin").Text);
                    form.Dispose();
                });
            }
            finally
            {
                // The settings are put back in memory.
                settings["Register"] = register;
                settings["Login"] = web;
            }
        }

        [Fact]
        public void TheInternetWindowSavesOnlyAnHttpServerAddress()
        {
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("PrivoRio.Properties.Settings").GetProperty("Default").GetValue(null);
            // All three values the window can change are kept for finally.
            object server = settings["Server"], web = settings["Login"], register = settings["Register"];
            object[] saved = new object[2];
            try
            {
                ProgramDriver.OnUiThread(() =>
                {
                    WWWForm form = new WWWForm(null);
                    form.Show();
                    ProgramDriver.Field<CheckBox>(form, "checkBoxRegister").Checked = true;
                    ProgramDriver.Field<TextBox>(form, "textBoxLogin").Text = "Web";
                    string[] typed = { "localhost:8094", "http://127.0.0.1:8094/" };
                    for (int i = 0; i < typed.Length; i++)
                    {
                        ProgramDriver.Field<TextBox>(form, "textBoxServer").Text = typed[i];
                        ProgramDriver.Field<Button>(form, "Ok").PerformClick();
                        saved[i] = settings["Server"];
                    }
                });
            }
            finally
            {
                settings["Server"] = server;
                settings["Login"] = web;
                settings["Register"] = register;
                // Save writes the restored values back out.
                settings.Save();
            }
            // the first is refused with the warning, the second saved
            Assert.Single(ProgramDriver.Messages, message => message.Contains("(http://...)"));
            // The first Ok left Server at its old value; the second stored the typed address.
            Assert.Equal(new[] { server, "http://127.0.0.1:8094/" }, saved);
        }

        [Fact]
        public void TheDefaultServerIsKeptWhenTheLoginFormOfAFreshStartIsClosed()
        {
            // A fresh start: no settings file, and Properties.Settings.Default made anew, as at each start
            Type type = typeof(MainForm).Assembly.GetType("PrivoRio.Properties.Settings");
            // defaultInstance is the static field behind Settings.Default; the instance in use is
            // kept to be put back.
            FieldInfo instance = type.GetField("defaultInstance", BindingFlags.NonPublic | BindingFlags.Static);
            ApplicationSettingsBase used = (ApplicationSettingsBase)instance.GetValue(null);
            // Mono's settings file, which its LocalFileSettingsProvider (through a CustomizableFileSettingsProvider)
            // names when the settings are first read
            Assert.NotNull(used["Server"]);
            object provider = used.Providers["LocalFileSettingsProvider"];
            // The provider's private impl object reports the user settings file's full path
            // through UserLocalFullPath.
            object files = provider.GetType().GetField("impl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(provider);
            string file = (string)files.GetType().GetProperty("UserLocalFullPath", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(files);
            // The file's bytes are kept, or null when there is no file, so finally can restore it.
            byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
            string shown = null;
            try
            {
                // With the file gone, the next instance reads the built-in defaults.
                File.Delete(file);
                ProgramDriver.OnUiThread(() =>
                {
                    // A new Settings instance acts as a fresh start without a file.
                    instance.SetValue(null, Activator.CreateInstance(type, true));
                    UserGo login = new UserGo(null, null, false);
                    login.Show();
                    // exit false keeps closing the login form from ending the program.
                    login.exit = false;
                    login.Close();
                    // Another new instance reads whatever the close saved, as the next start
                    // would.
                    instance.SetValue(null, Activator.CreateInstance(type, true));
                    using (WWWForm form = new WWWForm(null))
                    {
                        shown = ProgramDriver.Field<TextBox>(form, "textBoxServer").Text;
                    }
                });
            }
            finally
            {
                instance.SetValue(null, used);
                // The file is put back as it was, or removed again if there was none.
                if (kept == null) File.Delete(file); else File.WriteAllBytes(file, kept);
            }
            // The server box shows the default server address.
            Assert.Equal("http://127.0.0.1:8088/", shown);
        }

        [Fact]
        public void FilterOfActionsRefusedAtOkAndThenCancelledFiltersNothing()
        {
            string login = ProgramDriver.NewLogin("Filter");
            // Two actions, both registered and executed a day back.
            foreach (string comment in new[] { "receipt", "sale" })
                ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(1, ?, ?, 100, 0, ?)", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1), comment);
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                form.MainFormtabControl.SelectedTab = form.tabOperation;
                // the actions' filter has OK open before anything is typed: it is refused, and Cancel closes
                using (ProgramDriver.Answer(f =>
                {
                    if (!(f is FilterForm)) return false;
                    ProgramDriver.Field<Button>(f, "Ok").PerformClick();
                    // Ok with nothing typed must be refused without a message box, and Cancel then
                    // closes the dialog.
                    ProgramDriver.Field<Button>(f, "Cancel").PerformClick();
                    return true;
                }))
                {
                    form.filterToolStripMenuItem.PerformClick();
                }
                // No filter is left: Cancel filter stays disabled and both actions are visible.
                Assert.False(form.cancelFilterToolStripMenuItem.Enabled);
                Assert.Equal(2, form.OperationdataGridView.Rows.Cast<DataGridViewRow>().Count(row => row.Visible));
                form.Dispose();
            });
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void FilterShowsOnlyTheMatchingThingsOrNoneAndShowAllBringsAllBack()
        {
            string login = ProgramDriver.NewLogin("Filter");
            ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(1, ?, ?, 100, 0, 'receipt')", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1));
            // Four things under action 1: a red chair, a red lamp, a table with an empty comment
            // and a blue lamp.
            foreach (string[] thing in new[] { new[] { "Chair", "red" }, new[] { "Lamp", "red" }, new[] { "Table", "" }, new[] { "Lamp", "blue" } })
                ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Objects (TypeObject, Plus, FactPlan, NameObject, Comment) values(0, 1, 0, ?, ?)", thing[0], thing[1]);
            string[] shownColumns = null;
            int valueWidth = 0;
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                DataGridView things = form.ObjectdataGridView;
                // The chair is the first row of the things grid.
                Assert.Equal("Chair", things.Rows[0].Cells["NameObject"].Value);
                // filter opens the dialog, types the name and, when it is not null, the comment,
                // clicks Ok, and returns the names of the rows left visible.
                Func<string, string, object[]> filter = (name, comment) =>
                {
                    using (ProgramDriver.Answer(f =>
                    {
                        if (!(f is FilterForm)) return false;
                        // the dialog shows each property's name and a value column to type into
                        DataGridView criteria = ProgramDriver.Field<DataGridView>(f, "dataGridViewFilter");
                        // The visible headers in display order.
                        shownColumns = criteria.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).OrderBy(column => column.DisplayIndex).Select(column => column.HeaderText).ToArray();
                        valueWidth = criteria.Columns["ColumnValue"].Width;
                        // the criteria typed into the value cells of the Name row and, if given, the Comment row
                        foreach (string[] typed in new[] { new[] { "NameObject", name }, new[] { "Comment", comment } }.Where(typed => typed[1] != null))
                        {
                            // The criterion row is found by its NameColumnBase value, and its
                            // value cell made current.
                            criteria.CurrentCell = criteria.Rows.Cast<DataGridViewRow>().First(row => Equals(row.Cells["NameColumnBase"].Value, typed[0])).Cells["ColumnValue"];
                            criteria.BeginEdit(true);
                            criteria.EditingControl.Text = typed[1];
                            criteria.EndEdit();
                        }
                        ProgramDriver.Field<Button>(f, "Ok").PerformClick();
                        return true;
                    }))
                    {
                        form.filterToolStripMenuItem.PerformClick();
                    }
                    return things.Rows.Cast<DataGridViewRow>().Where(row => row.Visible).Select(row => row.Cells["NameObject"].Value).ToArray();
                };
                // Name Lamp alone shows both lamps.
                Assert.Equal(new[] { "Lamp", "Lamp" }, filter("Lamp", null));
                form.cancelFilterToolStripMenuItem.PerformClick();
                // Cancel filter brings all four things back.
                Assert.Equal(4, things.Rows.Cast<DataGridViewRow>().Count(row => row.Visible));
                // a value that no thing has leaves no row shown
                Assert.Empty(filter("Sofa", null));
                form.cancelFilterToolStripMenuItem.PerformClick();
                // values in two rows show only the thing that has both
                Assert.Equal(new[] { "Lamp" }, filter("Lamp", "red"));
                form.cancelFilterToolStripMenuItem.PerformClick();
                Assert.Equal(4, things.Rows.Cast<DataGridViewRow>().Count(row => row.Visible));
                form.Dispose();
            });
            Assert.Equal(new[] { "Property", "Value" }, shownColumns);
            // The value column must be wider than 100 pixels; the width goes into the failure
            // text.
            Assert.True(valueWidth > 100, valueWidth + " px");
            Assert.Empty(ProgramDriver.Messages);
        }
    }
}
