/*
 * Runs two client sessions in this process against a separately started exchange server, and
 * checks the results by querying the shared Delivery base and the sender's UserBase.
 * ExchangeServerFixture starts the server process once for the test class on a free loopback port.
 * The ExchangeTests constructor points the program's settings at that server and then builds two
 * MainForm objects through Login. Each test creates rows through Send, then alternates Sync calls
 * between sender and receiver. The Login setting is global, so every Sync rewrites it first. Int
 * opens a new connection for each query, so each assertion reads what has been stored so far.
 */
extern alias app;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;
using app::PrivoRio;
using OleDbConnection = app::System.Data.OleDb.OleDbConnection;
using OleDbCommand = app::System.Data.OleDb.OleDbCommand;

namespace PrivoRio.Tests
{
    /// <summary>
    /// Runs the exchange stand-in (stubs/ExchangeServer, copied beside the tests) on a free loopback port.
    /// </summary>
    public class ExchangeServerFixture : IDisposable
    {
        /// <summary>
        /// Base address of the server, ending in a slash, built from the probed port.
        /// </summary>
        public readonly string Url;
        /// <summary>
        /// Handle to the server process, kept so Dispose can end it.
        /// </summary>
        private readonly Process server;

        /// <summary>
        /// Starts the server and returns only after it has reported that it is listening.
        /// </summary>
        public ExchangeServerFixture()
        {
            // Binding port 0 lets the system pick an unused port. The probe is stopped right away
            // so the server process can bind that same number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExchangeServer.exe");
            // Runs the executable under mono with its quoted path and the port as the only
            // argument. Standard output is redirected so the next line can wait on it.
            server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks, so no test starts until that first line has been printed.
            server.StandardOutput.ReadLine(); // "listening on ...": the listener is up
            // Uses the same loopback address the port was probed on.
            Url = "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// Kill ends the server process, and Dispose releases the Process object.
        /// </summary>
        public void Dispose()
        {
            server.Kill();
            server.Dispose();
        }
    }

    /// <summary>
    /// Two web logins, A with sub-login Alice and B with sub-login Bob, exchange things through the stand-in
    /// with the client's own sync (checkAMail: send, check, know, answer, as timerWWW runs it) and sendOrderWWW
    /// (as "Receive things" answers). Both share this machine's Delivery.accdb; names carry a suffix.
    /// </summary>
    public class ExchangeTests : IClassFixture<ExchangeServerFixture>
    {
        // Properties.Settings.Default of the program (internal there)
        private static readonly ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
            .GetType("PrivoRio.Properties.Settings").GetProperty("Default").GetValue(null);
        /// <summary>
        /// Six hex characters from a new GUID. xUnit builds a new instance for each test, so every
        /// test gets its own suffix on web logins and thing names in the shared Delivery base.
        /// </summary>
        private readonly string s = Guid.NewGuid().ToString("N").Substring(0, 6);
        /// <summary>
        /// Each test instance gets its own sub-logins. Their names are also used as UserBase file
        /// names.
        /// </summary>
        private readonly string alice = ProgramDriver.NewLogin("Alice"), bob = ProgramDriver.NewLogin("Bob");
        /// <summary>
        /// a acts as Alice, the sender, and b acts as Bob, the receiver.
        /// </summary>
        private readonly MainForm a, b;

        /// <summary>
        /// The settings object is static and shared, so every test sets the server URL and the
        /// three boolean settings again before logging in.
        /// </summary>
        public ExchangeTests(ExchangeServerFixture fixture)
        {
            settings["Server"] = fixture.Url;
            settings["OnlyFriend"] = false;
            settings["NoneRefuse"] = false;
            settings["NoneImage"] = false;
            a = Login(alice);
            b = Login(bob);
        }

        [Fact]
        public void AcceptedThingsReachTheOtherLoginWithTheirImagesAndStayDelivered()
        {
            // op is the ID of Alice's send action. Both things point to it through Minus.
            int op = Send("B" + s, bob, "Chair" + s, "Table" + s);
            // Four image files for Chair with suffixes 0, 1, 2 and 9. The last one is checked
            // again after B's answer.
            string[] images = { "TempIcon/Chair" + s + "_0.png", "TempIcon/Chair" + s + "_1.png", "TempIcon/Chair" + s + "_2.png", "TempIcon/Chair" + s + "_9.png" };
            foreach (string image in images)
            {
                // Writes the same six bytes to each file.
                File.WriteAllBytes(image, new byte[] { 137, 80, 78, 71, 0, 255 });
            }
            // A's sync uploads the send, and its SendWWW row must then have Status 2.
            Sync(a, "A" + s);
            Assert.Equal(2, Int("Delivery", "SELECT Status FROM SendWWW WHERE ID_Operation = ? AND mySubLogin = ?", op, alice));
            // The local images are deleted after the upload. Any image found later must therefore
            // have been written by B's receive.
            foreach (string image in images)
            {
                File.Delete(image);
            }

            // Two syncs in a row must still leave exactly one pending GetWWW row (Status -1), so a
            // repeated receive does not duplicate the send.
            Sync(b, "B" + s);
            Sync(b, "B" + s);
            Assert.Equal(1, Int("Delivery", "SELECT COUNT(*) FROM GetWWW WHERE FromLogin = ? AND mySubLogin = ? AND [Status] = -1", "A" + s, bob));
            // IDServer identifies the received send. GetWWWObjects refers to it through IDGet.
            int idServer = Int("Delivery", "SELECT IDServer FROM GetWWW WHERE FromLogin = ?", "A" + s);
            // Both thing names arrived as rows of this send.
            Assert.Equal(2, Int("Delivery", "SELECT COUNT(*) FROM GetWWWObjects WHERE IDGet = ? AND ValueField IN (?, ?)", idServer, "Chair" + s, "Table" + s));

            // "Receive things": B accepts (FormGetWWW's OK sets Status 1) and the answer goes out
            ProgramDriver.Execute("Delivery", "UPDATE GetWWW SET [Status] = 1 WHERE IDServer = ?", idServer);
            // while the server cannot be reached, the answer waits
            object server = settings["Server"];
            // A port that is probed and released at once has no listener. Pointing Server at it
            // makes the answer fail to go out.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            settings["Server"] = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            // The finally block restores the real URL even if sendOrderWWW throws, so later calls
            // and tests reach the server.
            try
            {
                using (OleDbConnection delivery = ProgramDriver.Open("Delivery"))
                {
                    // First try, made while the server cannot be reached.
                    b.sendOrderWWW(delivery);
                }
            }
            finally
            {
                settings["Server"] = server;
            }
            // Status stays 1: the accepted answer is still pending and will be retried.
            Assert.Equal(1, Int("Delivery", "SELECT [Status] FROM GetWWW WHERE IDServer = ?", idServer));
            using (OleDbConnection delivery = ProgramDriver.Open("Delivery"))
            {
                // Second try, against the real server.
                b.sendOrderWWW(delivery);
            }
            // Status 2 marks the answer as sent, and the received things' rows are removed. The
            // image with suffix 9 exists again, so it came through the exchange.
            Assert.Equal(2, Int("Delivery", "SELECT [Status] FROM GetWWW WHERE IDServer = ?", idServer));
            Assert.Equal(0, Int("Delivery", "SELECT COUNT(*) FROM GetWWWObjects WHERE IDGet = ?", idServer));
            Assert.True(File.Exists(images[3]));

            // After A's next sync the send is still Status 2, and both Objects rows keep Minus =
            // op, so the things remain handed over.
            Sync(a, "A" + s);
            Assert.Equal(2, Int("Delivery", "SELECT Status FROM SendWWW WHERE ID_Operation = ? AND mySubLogin = ?", op, alice));
            Assert.Equal(2, Int("UserBase\\" + alice, "SELECT COUNT(*) FROM Objects WHERE Minus = ?", op));
        }

        [Fact]
        public void RefusedSendIsListedAsRefusedAndItsThingsComeBack()
        {
            // B refuses this send: Status 0 is written directly to B's GetWWW row.
            int op = Send("B" + s, bob, "Lamp" + s, "Desk" + s);
            Sync(a, "A" + s);
            Sync(b, "B" + s);
            ProgramDriver.Execute("Delivery", "UPDATE GetWWW SET [Status] = 0 WHERE FromLogin = ?", "A" + s);
            using (OleDbConnection delivery = ProgramDriver.Open("Delivery"))
            {
                b.sendOrderWWW(delivery);
            }
            // Answering a refusal removes B's GetWWW row altogether.
            Assert.Equal(0, Int("Delivery", "SELECT COUNT(*) FROM GetWWW WHERE FromLogin = ?", "A" + s));

            // A's sync fetches the refusal. The send action is deleted, and both things get Minus
            // cleared, so they belong to Alice again.
            Sync(a, "A" + s);
            // FormRefuseWWW lists SendWWW rows with Status 3; code 1 = refused
            Assert.Equal(1, Int("Delivery", "SELECT COUNT(*) FROM SendWWW WHERE ID_Operation = ? AND mySubLogin = ? AND Status = 3 AND Code = 1", op, alice));
            Assert.Equal(0, Int("UserBase\\" + alice, "SELECT COUNT(*) FROM Operations WHERE ID = ?", op));
            Assert.Equal(2, Int("UserBase\\" + alice, "SELECT COUNT(*) FROM Objects WHERE Minus IS NULL AND NameObject IN (?, ?)", "Lamp" + s, "Desk" + s));
        }

        [Fact]
        public void SendToAnUnknownSubLoginIsAnsweredNotCreated()
        {
            // Addressed to a sub-login that B does not have.
            int op = Send("B" + s, "Nobody" + s, "Cup" + s);
            Sync(a, "A" + s);
            Sync(b, "B" + s);
            // B records nothing for the unknown sub-login.
            Assert.Equal(0, Int("Delivery", "SELECT COUNT(*) FROM GetWWW WHERE FromLogin = ?", "A" + s));

            Sync(a, "A" + s);
            // A receives the answer as Status 3 with Code 3, unlike the Code 1 of a refusal, and
            // Cup stays with Alice.
            Assert.Equal(1, Int("Delivery", "SELECT COUNT(*) FROM SendWWW WHERE ID_Operation = ? AND mySubLogin = ? AND Status = 3 AND Code = 3", op, alice));
            Assert.Equal(1, Int("UserBase\\" + alice, "SELECT COUNT(*) FROM Objects WHERE Minus IS NULL AND NameObject = ?", "Cup" + s));
        }

        [Fact]
        public void ReceiveThingsListsTheSendBySenderWithTheInternalColumnsHiddenItsCommentAndItsThings()
        {
            Send("B" + s, bob, "Vase" + s);
            Send("B" + s, bob, "Bowl" + s);
            // The UPDATE matches every SendWWW row of this test's alice, so both sends get the
            // same comment.
            ProgramDriver.Execute("Delivery", "UPDATE SendWWW SET Comment = ? WHERE mySubLogin = ?", "Vase for Bob" + s, alice);
            // these sends are the first in B's list
            ProgramDriver.Execute("Delivery", "DELETE FROM GetWWW WHERE [Status] = -1");
            Sync(a, "A" + s);
            Sync(b, "B" + s);
            // Filled on the UI thread and asserted afterwards on the test thread.
            string[] action = null, named = null, comments = null, things = null, thingHeaders = null, contragents = null;
            int valueWidth = 0, commentWidth = 0;
            // Mono builds a bound grid's columns anew when its handle is created (the window is shown)
            ProgramDriver.OnUiThread(() =>
            {
                // The form reads through B's connection and is given B's main form.
                FormGetWWW form = new FormGetWWW(b.connection, b);
                form.Show();
                // Lets the shown form process pending messages so the grids are built before they
                // are read.
                Application.DoEvents();
                DataGridView list = ProgramDriver.Field<DataGridView>(form, "dataGridViewWWW");
                Assert.Contains(list.Rows.Cast<DataGridViewRow>(), row => Equals(row.Cells["FromLogin"].Value, "A" + s));
                // Status is one of the internal columns and must be hidden.
                Assert.False(list.Columns["Status"].Visible);
                DataGridView operation = ProgramDriver.Field<DataGridView>(form, "operationMyDataGridView");
                action = ProgramDriver.Headers(operation);
                // Expected headers are message texts 185 and 186 in the current UI culture.
                named = new[] { new Culture().getMessage(185), new Culture().getMessage(186) };
                comments = operation.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["ValueOperation"].Value)).ToArray();
                // Switching to the output tab lets its grid lay out before its rows and widths are
                // read.
                ProgramDriver.Field<TabControl>(form, "editTabControl").SelectedTab = form.tabPageObjectOutput;
                Application.DoEvents();
                DataGridView output = ProgramDriver.Field<DataGridView>(form, "outputMyDataGridView");
                things = output.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["ValueField"].Value)).ToArray();
                // ProgramDriver.Headers of the output grid must return two headers.
                thingHeaders = ProgramDriver.Headers(output); // the property and its value only
                valueWidth = output.Columns["ValueField"].Width;
                // the other send's action, when clicked, shows its value column too
                ProgramDriver.Field<TabControl>(form, "editTabControl").SelectedTab = form.tabPageOperation;
                // Row 1 is the second of the two sends. This holds because the older pending rows
                // were deleted before the sync.
                list.CurrentCell = list.Rows[1].Cells["FromLogin"];
                Application.DoEvents();
                // Width of the ValueOperation column, read after the other send has been selected.
                commentWidth = operation.Columns["ValueOperation"].Width;
                // The contragent list holds one entry per distinct sender shown, as text.
                contragents = form.comboBoxContragent.Items.Cast<object>().Select(Convert.ToString).ToArray();
                form.Close();
            });
            // the action tab shows its property and value, the comment being the send's
            Assert.Equal(named, action);
            Assert.Contains("Vase for Bob" + s, comments);
            Assert.Contains("Vase" + s, things);
            Assert.Equal(2, thingHeaders.Length);
            // The failure message carries the actual width in pixels.
            Assert.True(valueWidth > 100, valueWidth + " px");
            Assert.True(commentWidth > 100, commentWidth + " px");
            // the sender of the send shown, once
            Assert.Equal(new[] { "A" + s + "." + alice }, contragents);
        }

        [Fact]
        public void RefusedShowsTheCommentInViewAndDeleteLeavesTheOtherRefusedSendsListed()
        {
            // alice is new for each test, so Alice has exactly these three sends.
            foreach (string thing in new[] { "Pen", "Ink", "Nib" })
            {
                Send("B" + s, bob, thing + s);
            }
            // Marks all three as refused with Code 1 directly, without going through the exchange.
            ProgramDriver.Execute("Delivery", "UPDATE SendWWW SET Status = 3, Code = 1 WHERE mySubLogin = ?", alice);
            ProgramDriver.OnUiThread(() =>
            {
                FormRefuseWWW form = new FormRefuseWWW();
                form.Show();
                Application.DoEvents();
                DataGridView list = ProgramDriver.Field<DataGridView>(form, "dataGridViewWWW");
                // At the default size the stored widths leave Comment in view and wide enough to read;
                // made larger (as maximized), Comment takes the space that remains
                Assert.Equal(new System.Drawing.Size(800, 500), form.Size);
                // Lower bound 80 px. The upper bound is the space left after the row headers and
                // every other visible column.
                Assert.InRange(list.Columns["Comment"].Width, 80, list.ClientSize.Width - list.RowHeadersWidth - list.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible && column.Name != "Comment").Sum(column => column.Width));
                // At the larger size, less than 20 px may remain unused, so the visible columns
                // fill the grid.
                form.Size = new System.Drawing.Size(1300, 800);
                Application.DoEvents();
                Assert.InRange(list.ClientSize.Width - list.RowHeadersWidth - list.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).Sum(column => column.Width), 0, 20);
                // The form goes back to the default size before the delete.
                form.Size = new System.Drawing.Size(800, 500);
                // The middle one of Alice's three refused sends
                list.CurrentCell = list.Rows.Cast<DataGridViewRow>().Where(row => Equals(row.Cells["mySubLogin"].Value, alice)).ElementAt(1).Cells["Comment"];
                // Deletes the selected send, the second of Alice's three.
                ProgramDriver.Field<Button>(form, "buttonDelete").PerformClick();
                using (OleDbConnection delivery = ProgramDriver.Open("Delivery"))
                {
                    // Reads the IDs of all Status 3 rows left in Delivery, including other tests'
                    // rows, in stored order.
                    var stored = new System.Collections.Generic.List<int>();
                    var reader = new OleDbCommand("SELECT * FROM SendWWW WHERE Status = 3", delivery).ExecuteReader();
                    while (reader.Read()) stored.Add(Convert.ToInt32(reader["ID"]));
                    // The reloaded grid must list exactly those IDs in the same order, so the
                    // delete did not drop the other refused sends.
                    Assert.Equal(stored, list.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToInt32(row.Cells["ID"].Value)));
                    // Exactly one of Alice's three rows is gone.
                    Assert.Equal(2, Int("Delivery", "SELECT COUNT(*) FROM SendWWW WHERE Status = 3 AND mySubLogin = ?", alice));
                }
                form.Close();
            });
        }

        [Fact]
        public void SubLoginMadeInTheLoginFormReceivesInTheSameSession()
        {
            // Built only from the suffix, not through NewLogin, so this sub-login does not exist
            // before the login form adds it.
            string carol = "Carol" + s;
            ProgramDriver.OnUiThread(() =>
            {
                // the name typed into the login form's list before logging in to it
                using (ProgramDriver.Answer(form =>
                {
                    // Acts only on the UserGo form, and types carol into its grid's last row
                    // through the cell editor.
                    if (!(form is UserGo)) return false;
                    DataGridView grid = ProgramDriver.Field<DataGridView>(form, "dataGridView");
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = carol;
                    grid.EndEdit();
                    return false;
                }))
                {
                    // The started session must be logged in as the typed name.
                    MainForm main = ProgramDriver.Start(carol);
                    Assert.Equal(carol, main.userName);
                    Send("B" + s, carol, "Clock" + s);
                    Sync(a, "A" + s);
                    // The new session syncs under B's web login and receives the send addressed to
                    // carol.
                    Sync(main, "B" + s);
                    main.Dispose();
                }
            });
            // One pending GetWWW row for carol proves the sub-login can receive in the same
            // session that created it.
            Assert.Equal(1, Int("Delivery", "SELECT COUNT(*) FROM GetWWW WHERE FromLogin = ? AND mySubLogin = ? AND [Status] = -1", "A" + s, carol));
        }

        [Fact]
        public void SendSyncedWhileAnotherSubLoginIsCurrentNamesItsOwnSender()
        {
            Send("B" + s, bob, "Clock" + s);
            // A's sync runs from a session logged in as a different sub-login.
            Sync(Login(ProgramDriver.NewLogin("Carol")), "A" + s);
            Sync(b, "B" + s);
            // The received row still names alice as sender, taken from the SendWWW row's
            // mySubLogin rather than the current session.
            Assert.Equal(1, Int("Delivery", "SELECT COUNT(*) FROM GetWWW WHERE FromLogin = ? AND FromSubLogin = ?", "A" + s, alice));
        }

        // A main form logged in to subLogin, as on the timer's thread (anotherThread: no UI). It is not built (MainForm
        // shows the login form): the exchange methods need only the login's connection and these fields.
        private static MainForm Login(string subLogin)
        {
            // GetUninitializedObject skips MainForm's constructor, so no login form appears. Only
            // the fields set below are filled.
            MainForm form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            // Keeps the finalizer from running on an object whose constructor never ran.
            GC.SuppressFinalize(form);
            form.getFromBase = new SelectFromBase();
            form.getCulture = new Culture();
            form.userName = subLogin;
            form.connection = ProgramDriver.Open("UserBase\\" + subLogin);
            // anotherThread is set through reflection. Both the field name and its binding flags
            // must match the declaration.
            typeof(MainForm).GetField("anotherThread", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
            // Called last, because it needs the connection and the other fields set above.
            form.getUsersList();
            return form;
        }

        // One sync of the exchange timer for the given web login.
        private static void Sync(MainForm form, string login)
        {
            // Login is global, so the web login must be set before each checkAMail.
            settings["Login"] = login;
            form.checkAMail();
        }

        // What Alice's hand-over to "login.subLogin" leaves behind: the send action owning the things, and a SendWWW row to upload.
        private int Send(string login, string subLogin, params string[] things)
        {
            // Adds Alice's send action of type 10, with both times set to now and an empty
            // comment.
            ProgramDriver.Execute("UserBase\\" + alice, "INSERT INTO Operations (TypeOperation, TimeRegistration, TimeExecution, Probability, FactPlan, Comment) values(10, ?, ?, 100, 0, ?)", DateTime.Now, DateTime.Now, "");
            // MAX(ID) is taken as the new row's ID. This works because alice's base is written
            // only by this test.
            int op = Int("UserBase\\" + alice, "SELECT MAX(ID) FROM Operations");
            // The SendWWW row starts at Status 0, with CountThings equal to the number of things
            // and ID_Operation linking it to the action.
            ProgramDriver.Execute("Delivery", "INSERT INTO SendWWW (mySubLogin, alienLogin, alienSubLogin, dateRegistration, dateExecution, PlanFact, Probability, CountThings, Status, ID_Operation, Comment) values(?, ?, ?, ?, ?, 0, 100, ?, 0, ?, ?)",
                alice, login, subLogin, DateTime.Now, DateTime.Now, things.Length, op, "");
            int send = Int("Delivery", "SELECT MAX(ID) FROM SendWWW");
            for (int i = 0; i < things.Length; i++)
            {
                // Each thing becomes an Objects row owned by the action through Minus, plus a
                // SendWWWObjects row numbered from 1 with field NameObject.
                ProgramDriver.Execute("UserBase\\" + alice, "INSERT INTO Objects (TypeObject, Plus, Minus, FactPlan, NameObject) values(0, 0, ?, 0, ?)", op, things[i]);
                ProgramDriver.Execute("Delivery", "INSERT INTO SendWWWObjects (IDSend, NumberObject, Field, ValueField, Format) values(?, ?, 'NameObject', ?, 'Текст')", send, i + 1, things[i]);
            }
            return op;
        }

        /// <summary>
        /// Runs a scalar query on a new connection that is closed afterwards. Values are added in
        /// order under the name "?", so they must follow the order of the placeholders.
        /// </summary>
        private static int Int(string dataBase, string sql, params object[] values)
        {
            using (OleDbConnection connection = ProgramDriver.Open(dataBase))
            {
                OleDbCommand command = new OleDbCommand(sql, connection);
                foreach (object value in values)
                {
                    command.Parameters.AddWithValue("?", value);
                }
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }
    }
}
