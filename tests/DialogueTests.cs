/*
 * Drives MainForm's dialogue by calling its private startQuestionAnswer on the UI thread, with
 * each Ask setting the UI culture first so the request is read and answered in Russian or English.
 * The tests check which tab is selected, Al's reply, where the date picker moves, the operations
 * grid filled from DeliveryTable rows, and that "exit" ends Application.Run, and each test also
 * asserts that ProgramDriver.Messages stayed empty. One test reads CommandClass.cs and all src
 * files as text to collect command and answer numbers, then checks that DialogBase.accdb gives
 * each a non-empty request and answer text in both languages.
 */
extern alias app;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using app::PrivoRio;
using OleDbConnection = app::System.Data.OleDb.OleDbConnection;
using OleDbCommand = app::System.Data.OleDb.OleDbCommand;

namespace PrivoRio.Tests
{
    /// <summary>
    /// The dialogue box: a request typed in textBoxMe is looked up in DataBase/DialogBase.accdb, its command
    /// runs and Al answers in textBoxAl.
    /// </summary>
    public class DialogueTests
    {
        /// <summary>
        /// Opened directly, not through the driver, by the test that checks request and answer
        /// texts.
        /// </summary>
        private const string DialogBase = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\DialogBase.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD";

        [Fact]
        public void TypedRequestsRunTheirCommandsAndAlAnswers()
        {
            string login = ProgramDriver.NewLogin("Dialog");
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                // Starting on tabObject means the later Assert.Same can pass only if the request
                // itself moved the tab.
                form.MainFormtabControl.SelectedTab = form.tabObject;

                // The whole request as stored in 2Command (any case): go to the actions tab.
                Ask(form, "en-US", "Actions");
                Assert.Same(form.tabOperation, form.MainFormtabControl.SelectedTab);
                // Al may answer with either wording, so both are accepted.
                Assert.Contains(form.textBoxAl.Text, new[] { "Done.", "It is done." });

                // "покажи" and "вещь" are found by root and ending; the unknown pair falls back to its word "вещь".
                Ask(form, "ru-RU", "покажи вещь");
                Assert.Same(form.tabObject, form.MainFormtabControl.SelectedTab);
                Assert.Contains(form.textBoxAl.Text, new[] { "Готово.", "Сделано." });

                // Nothing matches: command 0 greets.
                Ask(form, "ru-RU", "привет");
                Assert.StartsWith("Здравствуйте", form.textBoxAl.Text);
                form.Dispose();
            });
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void TypedDatesMoveTheDatePicker()
        {
            string login = ProgramDriver.NewLogin("Date");
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                Func<DateTime, string, string, DateTime> move = (shown, culture, request) =>
                {
                    form.dateTimePicker.Value = shown;
                    Ask(form, culture, request);
                    return form.dateTimePicker.Value.Date;
                };
                // Only the date part is compared. From 31 January, "февраль 2021" must give 28
                // February because February 2021 has 28 days, and "5 февраля" must give 5
                // February, so the day and month have to land together rather than passing through
                // 31 February.
                DateTime twentieth = new DateTime(2021, 1, 20, 12, 0, 0), lastOfJanuary = new DateTime(2021, 1, 31, 12, 0, 0);
                // the number after the day or year word
                Assert.Equal(new DateTime(2021, 1, 5), move(twentieth, "en-US", "day 5"));
                Assert.Equal(new DateTime(2020, 1, 20), move(twentieth, "en-US", "year 2020"));
                // from the 31st into shorter February: a day and month, a month and year
                Assert.Equal(new DateTime(2021, 2, 5), move(lastOfJanuary, "ru-RU", "5 февраля"));
                Assert.Equal(new DateTime(2021, 2, 28), move(lastOfJanuary, "ru-RU", "февраль 2021"));
                // a whole date whose day the shown month has not
                Assert.Equal(new DateTime(2021, 1, 31), move(new DateTime(2021, 2, 10, 12, 0, 0), "en-US", "31.01.2021"));
                form.Dispose();
            });
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void ActionsFromALoginShowEachActionItSent()
        {
            string login = ProgramDriver.NewLogin("Dialog");
            string sender = ProgramDriver.NewLogin("Sender");
            // Adds two received operations dated yesterday and pairs OperationReceiver 1 and 2
            // with them, so the test relies on the two rows getting those IDs in the new login's
            // base.
            for (int id = 1; id <= 2; id++)
            {
                ProgramDriver.Execute("UserBase\\" + login, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(9, ?, ?, 100, 0, 'received')", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1));
                ProgramDriver.Execute("Delivery", "INSERT INTO DeliveryTable (Sender, Receiver, OperationSender, OperationReceiver) VALUES (?, ?, ?, ?)", sender, login, id, id);
            }
            try
            {
                ProgramDriver.OnUiThread(() =>
                {
                    MainForm form = ProgramDriver.Start(login);
                    Ask(form, "en-US", "actions from " + sender);
                    // The grid's blank row for adding entries is counted among Rows, so it is left
                    // out; two rows match the two deliveries from sender.
                    Assert.Equal(2, form.OperationdataGridView.Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));
                    form.Dispose();
                });
            }
            finally
            {
                // Runs even when the UI part fails, so the shared Delivery base does not keep this
                // sender's rows.
                ProgramDriver.Execute("Delivery", "DELETE FROM DeliveryTable WHERE Sender = ?", sender);
            }
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void EveryCommandHasARequestAndEveryAnswerATextInBothLanguages()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output folder as DataBaseTests does, to find the sources.
            while (!File.Exists(Path.Combine(dir, "src", "CommandClass.cs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            string src = Path.Combine(dir, "src");
            // Command 0 is the fallback when nothing matches, so it needs no request.
            var commands = Regex.Matches(File.ReadAllText(Path.Combine(src, "CommandClass.cs")), @"numberCommand == (\d+)\)")
                .Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).Where(n => n != 0).Distinct().ToList();
            // Only calls written exactly as answer(mainForm, connectionDialog, N) with a literal
            // number count, so an answer number passed in a variable is not collected.
            var answers = Directory.GetFiles(src, "*.cs")
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"answer\(mainForm, connectionDialog, (\d+)\)").Cast<Match>())
                .Select(m => int.Parse(m.Groups[1].Value)).Distinct().ToList();
            Assert.NotEmpty(commands);
            Assert.NotEmpty(answers);

            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            OleDbConnection connection = new OleDbConnection(DialogBase);
            connection.Open();
            try
            {
                SelectFromBase getFromBase = new SelectFromBase();
                foreach (string column in new[] { "Command", "Command_en" })
                {
                    // An empty string from getString counts as no request for that command in the
                    // given language column.
                    var missing = commands.Where(n => getFromBase.getString(connection, "2Command", " WHERE ID_Command = " + n, column) == "").ToList();
                    Assert.True(missing.Count == 0, column + ": no request for command " + string.Join(", ", missing));
                }
                foreach (string name in new[] { "ru-RU", "en-US" })
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
                    // The answer text follows CurrentUICulture, so it is set for each language;
                    // the saved culture is restored in finally so the thread is not left changed.
                    var missing = answers.Where(n => new AnswerClass().answer(null, connection, n) == "").ToList();
                    Assert.True(missing.Count == 0, name + ": no answer text " + string.Join(", ", missing));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
                connection.Close();
            }
        }

        [Fact]
        public void ExitTypedInTheDialogueBoxEndsTheProgram()
        {
            string login = ProgramDriver.NewLogin("Exit");
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(login);
                // BeginInvoke queues the request until Application.Run has started the form's
                // message loop, so "exit" ends a running loop, as it would in the program.
                form.BeginInvoke((Action)(() => Ask(form, "en-US", "exit")));
                // As in Program.Main: returns when the main window's loop ends.
                Application.Run(form);
            }, 30);
            Assert.Empty(ProgramDriver.Messages);
        }

        private static void Ask(MainForm form, string culture, string request)
        {
            // Set before the text is typed, since the request is matched and answered in this
            // culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            form.textBoxMe.Text = request;
            // startQuestionAnswer is private, so it is reached by reflection; an exception thrown
            // inside it reaches the test wrapped in a TargetInvocationException.
            typeof(MainForm).GetMethod("startQuestionAnswer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }
    }
}
