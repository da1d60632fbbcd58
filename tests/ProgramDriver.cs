extern alias app;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using app::PrivoRio;
using OleDbConnection = app::System.Data.OleDb.OleDbConnection;
using OleDbCommand = app::System.Data.OleDb.OleDbCommand;

// The tests share the program's folder, databases and settings, as the program does: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PrivoRio.Tests
{
    /// <summary>
    /// Runs the program's own windows in a test: one UI thread, logins made as the login form makes them,
    /// and a timer that answers the modal windows (login form, message boxes) as a user would.
    /// </summary>
    public static class ProgramDriver
    {
        /// <summary>The texts of the message boxes that the driver closed.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Runs body on a single-threaded apartment thread, as the program's Main does, within a time limit.</summary>
        public static void OnUiThread(Action body, int seconds = 120)
        {
            Exception failure = null;
            Messages.Clear();
            Answerers.Clear();
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = AnswerWindows();
                try { body(); }
                catch (Exception ex) { failure = ex; }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(seconds * 1000))
            {
                thread.Abort();
                throw new TimeoutException("the program's windows did not finish within " + seconds + " s; messages: " + string.Join(" | ", Messages));
            }
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>Makes a login as UserGo's AddChanges does: a copy of EmptyBase and a row in LoginBase.</summary>
        public static string NewLogin(string prefix)
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            string login = prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
            File.Copy("DataBase/EmptyBase.accdb", "DataBase/UserBase/" + login + ".accdb", false);
            Execute("LoginBase", "INSERT INTO Login (Login) values(?)", login);
            return login;
        }

        public static OleDbConnection Open(string dataBase)
        {
            OleDbConnection connection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\" + dataBase + ".accdb");
            connection.Open();
            return connection;
        }

        public static void Execute(string dataBase, string sql, params object[] values)
        {
            using (OleDbConnection connection = Open(dataBase))
            {
                OleDbCommand command = new OleDbCommand(sql, connection);
                foreach (object value in values) command.Parameters.AddWithValue("?", value);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Starts the main window as Program.Main does, choosing login in the login form. Call in OnUiThread.</summary>
        public static MainForm Start(string login)
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Answerers.Add(form =>
            {
                if (form.GetType().Name != "UserGo") return false;
                DataGridView grid = Field<DataGridView>(form, "dataGridView");
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (Equals(row.Cells[0].Value, login)) grid.CurrentCell = row.Cells[0];
                }
                Field<Button>(form, "GoInBase").PerformClick();
                return true;
            });
            MainForm mainForm = new MainForm();
            mainForm.Show();
            Application.DoEvents();
            return mainForm;
        }

        /// <summary>
        /// Each answerer is handed every window that opens while OnUiThread runs, and returns true when it
        /// dealt with it; message boxes that no answerer takes are closed, their text noted in Messages.
        /// </summary>
        public static readonly List<Func<Form, bool>> Answerers = new List<Func<Form, bool>>();

        /// <summary>Adds answer to the answerers until the returned object is disposed.</summary>
        public static IDisposable Answer(Func<Form, bool> answer)
        {
            Answerers.Add(answer);
            return new Removal { Undo = () => Answerers.Remove(answer) };
        }

        class Removal : IDisposable
        {
            public Action Undo;
            public void Dispose() { Undo(); }
        }

        static System.Windows.Forms.Timer AnswerWindows()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            HashSet<Form> answered = new HashSet<Form>();
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (answered.Contains(form) || !form.Visible) continue;
                    if (Answerers.Exists(answer => answer(form)))
                    {
                        answered.Add(form);
                    }
                    else if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(TextOf(form));
                        answered.Add(form);
                        form.Close();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms) yield return form;
        }

        static string TextOf(Control control)
        {
            string text = control.Text;
            foreach (Control child in control.Controls) text += " " + TextOf(child);
            FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (message != null) text += " " + message.GetValue(control);
            return text.Trim();
        }

        /// <summary>The headers of a grid's visible columns, left to right.</summary>
        public static string[] Headers(DataGridView grid)
        {
            return grid.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).OrderBy(column => column.DisplayIndex).Select(column => column.HeaderText).ToArray();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] arguments)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, arguments);
        }
    }
}
