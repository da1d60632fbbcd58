/*
 * Fills a combo box with the login names from the Login table of an Access database, leaving out
 * those that match the given user name. Each call opens its own connection and reads rows with a
 * data reader. Names are appended to the box's existing items. Any exception is shown in an error
 * message box rather than rethrown.
 */
using System;
using System.Data.OleDb;

using System.Windows.Forms;

namespace PrivoRio
{
    public class CreateUsersCombo
    {
        Culture getCulture = new Culture();

        public void setUsersIntoCombobox(string userName, ComboBox myComboBox)
        {
            try
            {
                using (OleDbConnection oconnection = new OleDbConnection())
                {
                oconnection.ConnectionString = String.Format(
                "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\LoginBase.accdb;Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER");
                oconnection.Open();

                OleDbCommand ocommand = new OleDbCommand("SELECT * FROM Login WHERE Login NOT LIKE ?", oconnection);
                // OLE DB binds parameters by position, so the name is ignored. A null user name
                // becomes an empty pattern, which excludes only empty logins. Wildcard characters
                // in the name still act as LIKE patterns.
                ocommand.Parameters.AddWithValue("@login", userName ?? String.Empty);

                using (OleDbDataReader myReader = ocommand.ExecuteReader())
                {

                while (myReader.Read())
                {
                    // The box is not cleared first, so calling this twice adds every name again.
                    myComboBox.Items.Add(myReader["Login"].ToString());
                }

                myReader.Close();
                }
                }
            }
            catch (Exception ex)
            {
                // Names added before the failure stay in the box.
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
