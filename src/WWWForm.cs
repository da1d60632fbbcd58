using System;
using System.Windows.Forms;
using PrivoRio.Properties;

namespace PrivoRio
{
    /// <summary>
    /// The web exchange account: the exchange server's address and this user's login on it.
    /// The only writer of Settings Server, Login and Register (Register gates the exchange menu items and timer).
    /// </summary>
    public partial class WWWForm : Form
    {
        private Culture getCulture = new Culture();

        public WWWForm(MainForm mainForm)
        {
            InitializeComponent();
            textBoxServer.Text = Settings.Default.Server;
            textBoxLogin.Text = Settings.Default.Login;
            checkBoxRegister.Checked = Settings.Default.Register;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            try
            {
                string server = textBoxServer.Text.Trim();
                string login = textBoxLogin.Text.Trim();
                // The client calls myServer + "operation", so the address must end in "/".
                if (server != "" && !server.EndsWith("/"))
                {
                    server += "/";
                }
                Uri address;
                if (checkBoxRegister.Checked && (login == "" || !Uri.TryCreate(server, UriKind.Absolute, out address)
                    || address.Scheme != Uri.UriSchemeHttp && address.Scheme != Uri.UriSchemeHttps))
                {
                    string text = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU"
                        ? "Укажите адрес сервера (http://...) и логин." : "Give the server's address (http://...) and the login.";
                    MessageBox.Show(text, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Settings.Default.Server = server;
                Settings.Default.Login = login;
                Settings.Default.Register = checkBoxRegister.Checked;
                Settings.Default.Save();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
