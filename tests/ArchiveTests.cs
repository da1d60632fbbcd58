extern alias app;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using app::PrivoRio;
using OleDbConnection = app::System.Data.OleDb.OleDbConnection;
using OleDbCommand = app::System.Data.OleDb.OleDbCommand;

namespace PrivoRio.Tests
{
    /// <summary>
    /// Restoring replaces every file under DataBase, so no other test may run meanwhile.
    /// </summary>
    [CollectionDefinition("Archive", DisableParallelization = true)]
    public class ArchiveCollection
    {
    }

    /// <summary>
    /// The login form's "To archive" and "Restore" (UserGo.placeInArchive, placeOutArchive): all of DataBase is
    /// zipped through DataBase_Temp, and the zip restored over DataBase brings back the archived things while
    /// the current tempComment.accdb stays.
    /// </summary>
    [Collection("Archive")]
    public class ArchiveTests
    {
        [Fact]
        public void RestoreBringsBackTheArchivedThingsAndKeepsTempComment()
        {
            string login = ProgramDriver.NewLogin("Archive");
            string userBase = "UserBase\\" + login;
            string zip = Path.Combine(Path.GetTempPath(), login + ".zip");
            ProgramDriver.Execute(userBase, "INSERT INTO Objects (TypeObject, Plus, FactPlan, NameObject) values(0, 0, 0, ?)", "Chair");
            List<string> messages = new List<string>();
            long archived = 0;
            try
            {
                Press(login, zip, messages, form =>
                {
                    ProgramDriver.Call(form, "placeInArchive");
                    archived = new FileInfo(zip).Length;
                    ProgramDriver.Execute(userBase, "UPDATE Objects SET NameObject = ? WHERE NameObject = ?", "Table", "Chair");
                }, form => ProgramDriver.Call(form, "placeOutArchive"));

                Assert.True(archived > 0, string.Join(" | ", messages));
                Assert.True(File.Exists("DataBase/tempComment.accdb"), string.Join(" | ", messages));
                Assert.Equal(1, Count(userBase, "Chair"));
                Assert.Equal(0, Count(userBase, "Table"));
            }
            finally
            {
                File.Delete(zip);
            }
        }

        [Fact]
        public void RestoreRefusesAZipWithoutUserBaseAndDeletesNothing()
        {
            string login = ProgramDriver.NewLogin("Refuse");
            string zip = Path.Combine(Path.GetTempPath(), login + ".zip");
            using (Ionic.Zip.ZipFile notes = new Ionic.Zip.ZipFile())
            {
                notes.AddEntry("notes.txt", "notes");
                notes.Save(zip);
            }
            List<string> messages = new List<string>();
            string refusal = null;
            try
            {
                Press(login, zip, messages, form =>
                {
                    ProgramDriver.Call(form, "placeOutArchive");
                    // in the language that the login form set
                    refusal = new Culture().getMessage(309);
                });

                Assert.Contains(messages, message => message.EndsWith(refusal));
                Assert.True(File.Exists("DataBase/UserBase/" + login + ".accdb"), string.Join(" | ", messages));
                Assert.True(File.Exists("DataBase/Delivery.accdb"), string.Join(" | ", messages));
                Assert.False(File.Exists("DataBase/notes.txt"));
            }
            finally
            {
                File.Delete(zip);
            }
        }

        [Fact]
        public void RestoreFromAFileThatIsNoZipLeavesTheLoginFormUsable()
        {
            string login = ProgramDriver.NewLogin("NoZip");
            string zip = Path.Combine(Path.GetTempPath(), login + ".zip");
            File.WriteAllText(zip, "notes");
            List<string> messages = new List<string>();
            bool usable = false;
            try
            {
                Press(login, zip, messages, form =>
                {
                    ProgramDriver.Call(form, "placeOutArchive");
                    usable = ProgramDriver.Field<Button>(form, "GoInBase").Enabled && ProgramDriver.Field<DataGridView>(form, "dataGridView").Enabled;
                });

                Assert.True(usable, string.Join(" | ", messages));
                Assert.True(File.Exists("DataBase/UserBase/" + login + ".accdb"), string.Join(" | ", messages));
            }
            finally
            {
                File.Delete(zip);
            }
        }

        // The login form is opened as the program opens it, and the buttons' methods run while it is open, one
        // press at a time, as a user presses them; then it is closed.
        private static void Press(string login, string zip, List<string> messages, params Action<UserGo>[] presses)
        {
            ProgramDriver.OnUiThread(() =>
            {
                EventHandler answer = Answer(zip, messages);
                Application.Idle += answer;
                // The message boxes are left to answer, not closed by the driver's timer (which gives Cancel).
                using (ProgramDriver.Answer(form => form.GetType().Name == "MessageBoxForm"))
                using (UserGo form = new UserGo(login, null, true))
                using (Timer press = new Timer { Interval = 500 })
                {
                    int step = 0;
                    press.Tick += (sender, e) =>
                    {
                        press.Stop();
                        presses[step++](form);
                        if (step < presses.Length)
                        {
                            press.Start();
                            return;
                        }
                        // Closing the login form ends the program unless exit is cleared.
                        form.exit = false;
                        form.Close();
                    };
                    press.Start();
                    form.ShowDialog();
                }
                Application.Idle -= answer;
            }, 60);
        }

        private static int Count(string dataBase, string name)
        {
            using (OleDbConnection connection = ProgramDriver.Open(dataBase))
            {
                OleDbCommand command = new OleDbCommand("SELECT COUNT(*) FROM Objects WHERE NameObject = ?", connection);
                command.Parameters.AddWithValue("?", name);
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        // Each time the UI thread is idle, visible message boxes are answered Yes (their texts noted) and the file
        // dialogs given zip. Idle, not a timer: answered from a timer's ticks, Mono's message boxes now and then
        // returned Cancel at once, unseen.
        private static EventHandler Answer(string zip, List<string> messages)
        {
            return (sender, e) =>
            {
                foreach (Form form in new List<Form>(Forms()))
                {
                    if (!form.Visible || form.DialogResult != DialogResult.None) continue;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(form.Text + ": " + ProgramDriver.Field<string>(form, "msgbox_text"));
                        form.DialogResult = DialogResult.Yes;
                    }
                    else if (form.GetType().Name == "DialogForm")
                    {
                        // The file name box is the dialog's only editable plain ComboBox.
                        foreach (Control control in Descendants(form))
                        {
                            if (control.GetType() == typeof(ComboBox) && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown) control.Text = zip;
                        }
                        ((Button)form.AcceptButton).PerformClick();
                    }
                }
            };
        }

        private static IEnumerable<Form> Forms()
        {
            foreach (Form form in Application.OpenForms) yield return form;
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control control in Descendants(child)) yield return control;
            }
        }
    }
}
