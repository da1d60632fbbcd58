/*
 * Password dialog. Ok_Click stores the typed text in myParole. In mode 0 it then checks that text
 * against the hash read from tempComment.accdb before closing. The caller reads wasNotCancelled
 * and myParole once the dialog has closed.
 */
using System;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace PrivoRio
{
    /// <summary>
    /// Asks for a password. Mode 0 checks the program's password against the MD5 hash in
    /// tempComment's myParameters; mode 1 hands the password of a protected base back in myParole.
    /// </summary>
    public partial class ParoleForm : Form
    {
        /// <summary>
        /// Only a successful Ok_Click sets this to true. The Cancel button or closing the window
        /// leaves it false, so the caller checks it after ShowDialog.
        /// </summary>
        public bool wasNotCancelled;
        public string myParole = "";

        private int _mode;
        private ParoleClass presenceParole = new ParoleClass();
        private SelectFromBase getFromBase = new SelectFromBase();
        private Culture getCulture = new Culture();

        public ParoleForm(int mode)
        {
            InitializeComponent();
            // Any mode other than 0 skips the check and accepts whatever was typed, even empty
            // text.
            _mode = mode;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            try
            {
                myParole = textBoxParole.Text;
                if (_mode == 0)
                {
                    OleDbConnection connectionParole = new OleDbConnection();
                    connectionParole.ConnectionString = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|" + @"\DataBase\tempComment.accdb" + ";Persist Security Info=True;Jet OLEDB:Database Password=" + "<database-password>");
                    connectionParole.Open();
                    // The connection is closed right after the stored hash is read, before any
                    // hashing is done.
                    string hash = getFromBase.getString(connectionParole, "myParameters", null, "Parole", null);
                    connectionParole.Close();

                    bool verified;
                    using (MD5 md5Hash = MD5.Create())
                    {
                        verified = presenceParole.VerifyMd5Hash(md5Hash, myParole, hash);
                    }
                    // On a mismatch the form stays open with the box cleared for another try, and
                    // wasNotCancelled stays false.
                    if (!verified)
                    {
                        MessageBox.Show(getCulture.getMessage(449), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        textBoxParole.Text = "";
                        return;
                    }
                }
                wasNotCancelled = true;
                Close();
            }
            catch (Exception f)
            {
                // A failure, such as the base not opening, is shown to the user and the form stays
                // open.
                MessageBox.Show(f.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
