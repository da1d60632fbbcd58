extern alias app;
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
