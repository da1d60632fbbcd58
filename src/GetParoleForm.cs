/*
 * Lets the user set, change or remove a stored password kept as a hash string in the myParameters
 * table of an Access database. The constructor opens the connection, asks presenceParole whether a
 * password exists and fills the action list to match. Any change to either text box or to the
 * chosen action re-runs switchOk to enable or disable Ok. Ok_Click sends the chosen action to one
 * of the UPDATE methods on the shared open connection, then closes the connection and the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.IO;

namespace PrivoRio
{
    public partial class GetParoleForm : Form
    {


        /// <summary>
        /// Opened once in the constructor and shared by every SQL command; it is closed both in
        /// Ok_Click and in GetParoleForm_FormClosed.
        /// </summary>
        private OleDbConnection connectionParole = new OleDbConnection();
        private Culture getCulture = new Culture();
        private ParoleClass presenceParole = new ParoleClass();

        public GetParoleForm()
        {

            try
            {
                InitializeComponent();
                // |DataDirectory| is resolved by ADO.NET to the application's data directory, so
                // the file path is relative to it.
                connectionParole.ConnectionString = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|" + @"\DataBase\tempComment.accdb" + ";Persist Security Info=True;Jet OLEDB:Database Password=" + "<database-password>" + "");
                connectionParole.Open();

                // The check runs on the connection opened just above, so it must come after Open.
                bool result = presenceParole.testingPresenceParole(connectionParole);
                // With no password found, the list offers Set, Change to and Delete, but it is
                // locked at index 0, so Set is the only reachable action.
                if (result == false)
                {
                    // Items are added only for the ru-RU and en-US UI cultures.
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                    {
                        comboBoxParole.Items.Add("Установить");
                        comboBoxParole.Items.Add("Изменить на");
                        comboBoxParole.Items.Add("Удалить");
                    }
                    else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        comboBoxParole.Items.Add("Set");
                        comboBoxParole.Items.Add("Change to");
                        comboBoxParole.Items.Add("Delete");
                    }

                    
                    comboBoxParole.Enabled = false;                    
                }
                else
                {
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                    {
                        comboBoxParole.Items.Add("Изменить на");
                        comboBoxParole.Items.Add("Удалить");
                    }
                    else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        comboBoxParole.Items.Add("Change on");                        
                        comboBoxParole.Items.Add("Delete");
                    }

                    comboBoxParole.Enabled = true;
                }

                // Setting the index raises comboBoxParole_SelectedIndexChanged, which runs
                // switchOk once before the user types anything.
                comboBoxParole.SelectedIndex = 0;
                textBox1.Select();
                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Index 1 hides both password boxes and label2, since deleting needs no new password; any
        /// other index shows them again.
        /// </summary>
        private void comboBoxParole_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                if (comboBoxParole.SelectedIndex == 1)
                {
                    textBox1.Visible = false;
                    textBox2.Visible = false;
                    label2.Visible = false;
                }
                else
                {
                    textBox1.Visible = true;
                    textBox2.Visible = true;
                    label2.Visible = true;
                }
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            switchOk();
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            try
            {
                // A null selection becomes an empty string, so the text comparisons below cannot
                // throw.
                string selectedItem = comboBoxParole.SelectedItem == null ? "" : comboBoxParole.SelectedItem.ToString();

                // Delete is matched by its text first, because its index is 2 in the three-item
                // list but 1 in the two-item list.
                if (selectedItem == "Удалить" || selectedItem == "Delete")
                {
                    deleteParole();
                }
                else if (comboBoxParole.SelectedIndex == 0)
                {
                    makeParole();
                }
                else if (comboBoxParole.SelectedIndex == 1)
                {
                    changeParole();
                }
                else if (comboBoxParole.SelectedIndex == 2)
                {
                    deleteParole();
                }

                // Each action method catches its own exceptions, so the connection and form are
                // closed here even when the update failed.
                connectionParole.Close();
                this.Close();
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void makeParole()
        {
            try
            {
                
                // The empty-text warning does not return, so execution goes on to hash and store
                // the empty text.
                if (textBox1.Text == "")
                {
                    MessageBox.Show(getCulture.getMessage(449), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                string code = "";
                // The using block disposes the MD5 instance once the hash string has been
                // computed.
                using (MD5 md5Hash = MD5.Create())
                {
                    code = presenceParole.GetMd5Hash(md5Hash, textBox1.Text);

                }
                
                // With no WHERE clause, every row of myParameters gets the new hash. OleDb binds
                // the ? placeholder by position, so the parameter name is not used.
                string sqlParole = "UPDATE myParameters SET " +
                                       "Parole = (?)";

                OleDbCommand cmdParole = new OleDbCommand(sqlParole, connectionParole);
                cmdParole.Parameters.AddWithValue("@Parole", code);
                cmdParole.ExecuteNonQuery();
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the same hash-and-UPDATE steps as makeParole on textBox1's text.
        /// </summary>
        private void changeParole()
        {
            try
            {

                string code = "";
                using (MD5 md5Hash = MD5.Create())
                {
                    code = presenceParole.GetMd5Hash(md5Hash, textBox1.Text);

                }

                string sqlParole = "UPDATE myParameters SET " +
                                       "Parole = (?)";

                OleDbCommand cmdParole = new OleDbCommand(sqlParole, connectionParole);
                cmdParole.Parameters.AddWithValue("@Parole", code);
                cmdParole.ExecuteNonQuery();
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void deleteParole()
        {
            try
            {

                // Removal writes an empty string into Parole on every row rather than deleting any
                // rows.
                string sqlParole = "UPDATE myParameters SET Parole = ''";
                    
                OleDbCommand cmdParole = new OleDbCommand(sqlParole, connectionParole);
                cmdParole.ExecuteNonQuery();
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void switchOk()
        {

            try
            {
                // Ok is enabled when both boxes hold the same non-empty text. For example, "abc"
                // and "abd" keep it disabled unless Delete is selected.
                if (textBox1.Text == "" || textBox2.Text == "" || textBox1.Text != textBox2.Text)
                {
                    // Delete needs no matching entries, so it keeps Ok enabled even when the boxes
                    // are empty.
                    if (comboBoxParole.SelectedItem.ToString() != "Удалить" && comboBoxParole.SelectedItem.ToString() != "Delete")
                    {
                        Ok.Enabled = false;
                    }
                    else
                    {
                        Ok.Enabled = true;
                    }
                }
                else
                {
                    Ok.Enabled = true;
                }
            }
            catch (Exception e) 
            {
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Also covers Cancel, which closes the form through CancelButton without passing through
        /// Ok_Click.
        /// </summary>
        private void GetParoleForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            connectionParole.Close();
        }

        /// <summary>
        /// Both text boxes re-check the match on every keystroke so that Ok follows the current
        /// input.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            switchOk();
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            switchOk();
        }        
    }
}
