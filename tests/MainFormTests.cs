extern alias app;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;
using app::PrivoRio;

namespace PrivoRio.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartsOnAFreshLoginShowsItAndSwitchesLoginAndExits()
        {
            string first = ProgramDriver.NewLogin("Start");
            string second = ProgramDriver.NewLogin("Other");
            ProgramDriver.OnUiThread(() =>
            {
                MainForm form = ProgramDriver.Start(first);
                Assert.Equal(first, form.userName);
                Assert.Contains(first, form.Text);
                Assert.True(form.ObjectdataGridView.Columns.Contains("NameObject"));
                Assert.Equal(0, form.ObjectdataGridView.Rows.Count);
                Assert.False(form.ObjectdataGridView.Columns["ID"].Visible);
                Assert.Equal("Name", form.ObjectdataGridView.Columns["NameObject"].HeaderText);
                form.MainFormtabControl.SelectedIndex = 1;
                Assert.Equal("Registration", form.OperationdataGridView.Columns["TimeRegistration"].HeaderText);
                Assert.False(form.OperationdataGridView.Columns["TypeOperation"].Visible);
                Assert.Contains(second, form.comboBoxUsers.Items.Cast<string>());

                form.comboBoxUsers.SelectedItem = second;
                form.transitToUser();
                Assert.Equal(second, form.userName);
                Assert.Contains(second, form.Text);

                form.CloseProgramme.PerformClick();
                Assert.True(form.IsDisposed || !form.Visible);
            });
            Assert.Empty(ProgramDriver.Messages);
        }

        [Fact]
        public void NameTypedIntoTheLoginListBecomesALoginAndTheDeleteKeyRemovesIt()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            string login = "Typed" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Func<int> registered = () => new SelectFromBase().getCountRows(ProgramDriver.Open("LoginBase"), "Login", " WHERE Login = '" + login + "'");
            ProgramDriver.OnUiThread(() =>
            {
                UserGo form = new UserGo(null, null, false);
                form.Show();
                DataGridView grid = ProgramDriver.Field<DataGridView>(form, "dataGridView");
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = login;
                grid.EndEdit();
                Assert.Equal(1, registered());
                Assert.True(File.Exists("DataBase/UserBase/" + login + ".accdb"));
                Assert.Equal(login, grid.Rows[grid.Rows.Count - 2].Cells[0].Value);
                Assert.Equal("", grid.Rows[grid.Rows.Count - 1].Cells[0].Value);

                // the Delete key, answered "yes" by the driver
                ProgramDriver.Call(form, "dataGridView_PreviewKeyDown", grid, new PreviewKeyDownEventArgs(Keys.Delete));
                Assert.Equal(0, registered());
                Assert.False(File.Exists("DataBase/UserBase/" + login + ".accdb"));
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), row => Equals(row.Cells[0].Value, login));
                form.exit = false;
                form.Close();
            });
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
                    if (!(f is OperationForm)) return false;
                    // the dialog shows each property's name and value only
                    shownColumns = ProgramDriver.Field<DataGridView>(f, "outputMyDataGridView").Columns.Cast<DataGridViewColumn>().Count(column => column.Visible);
                    // the name typed into the dialog's output grid, as its CellEndEdit saves it
                    app::System.Data.OleDb.OleDbCommand typed = new app::System.Data.OleDb.OleDbCommand("UPDATE tempOutObject SET ValueObjectOut = 'Chair' WHERE NumberObjectOut = 1 AND TrueName = 'NameObject'",
                        ProgramDriver.Field<app::System.Data.OleDb.OleDbConnection>(f, "_connection"));
                    Assert.Equal(1, typed.ExecuteNonQuery());
                    ProgramDriver.Call(f, "Ok_Click", null, EventArgs.Empty);
                    return true;
                }))
                {
                    form.AddToolStripMenuItem.PerformClick();
                }
                Assert.False(form.ObjectdataGridView.Columns["Plus"].Visible);
                Assert.Equal("Name", form.ObjectdataGridView.Columns["NameObject"].HeaderText);
                Assert.Contains("Chair", form.ObjectdataGridView.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["NameObject"].Value)));
                form.Dispose();
            });
            Assert.Equal(2, shownColumns);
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
                    DataGridView grid = ProgramDriver.Field<DataGridView>(f, "outputMyDataGridView");
                    ProgramDriver.Field<ToolStripButton>(f, "outputPlusToolStripButton").PerformClick();
                    int afterPlus = grid.Columns["ValueObjectOut"].Width;
                    ProgramDriver.Field<ToolStripButton>(f, "outputMyToolStripButtonBack").PerformClick();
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
            using (MD5 md5 = MD5.Create()) hash = new ParoleClass().GetMd5Hash(md5, "secret");
            ProgramDriver.Execute("tempComment", "UPDATE myParameters SET Parole = ?", hash);
            try
            {
                ProgramDriver.OnUiThread(() =>
                {
                    foreach (string typed in new[] { "wrong", "secret" })
                    {
                        ParoleForm prompt = new ParoleForm(0);
                        prompt.Show();
                        ProgramDriver.Field<TextBox>(prompt, "textBoxParole").Text = typed;
                        ProgramDriver.Field<Button>(prompt, "Ok").PerformClick();
                        Assert.True((typed == "secret") == prompt.wasNotCancelled, typed + ": " + string.Join(" | ", ProgramDriver.Messages));
                    }
                });
            }
            finally
            {
                ProgramDriver.Execute("tempComment", "UPDATE myParameters SET Parole = ?", "");
            }
        }
    }
}
