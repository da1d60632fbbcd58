/*
 * Lets the user pick a text column of either the Objects or the Operations table and replace every
 * stored occurrence of one value with another. The constructor fills the property combo box from
 * the Columns table, filtered by _tabControl, and the selected display name is kept in
 * nameForReplace. Before a replace or a dictionary lookup, getNameFromCombobox maps that display
 * name to the physical column name in nameColumnBase, which OkFunction and the dictionary builders
 * splice into their SQL. The dictionary button opens FormDictionary with the column's current
 * values and copies the picked one into the old-value box.
 */
namespace PrivoRio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;

    public partial class AutoReplaceForm : Form
    {
        /// <summary>
        /// Chooses the table the form works on: 0 for Objects, 1 for Operations. With any other
        /// value getProperty adds no items, so the constructor's SelectedItem.ToString() throws and
        /// its catch shows the message.
        /// </summary>
        public int _tabControl;
        /// <summary>
        /// Connection supplied by the caller; this form does not open or close it, and hands the
        /// same object to FormDictionary.
        /// </summary>
        private OleDbConnection _connection;
        private SelectFromBase getFromBase = new SelectFromBase();
        private Culture getCulture = new Culture();
        /// <summary>
        /// Values gathered by makeDictionary or makeDictionary2 for FormDictionary; reassigned on
        /// each build and cleared after the dialog closes.
        /// </summary>
        private List<string> listTotal = new List<string>();
        /// <summary>
        /// Physical column name read from the Columns table by getNameFromCombobox; it is
        /// concatenated directly into the UPDATE and SELECT text in OkFunction.
        /// </summary>
        private string nameColumnBase = "";
        /// <summary>
        /// Display name (the NameColumn value) of the selected property, kept current by
        /// comboBoxProperty_SelectedValueChanged.
        /// </summary>
        private string nameForReplace = "";
        /// <summary>
        /// OkFunction refuses a replace whose old value equals this name.
        /// </summary>
        private string _userName = "";
        /// <summary>
        /// Stays false unless a confirmed replace matched at least one row.
        /// </summary>
        public bool wasNotCancelled2;
        
        /// <summary>
        /// Order matters: InitializeComponent must create the controls before getProperty fills the
        /// combo box, and an item must be selected before its text is read into nameForReplace. OK
        /// starts disabled and is enabled by either text box's TextChanged handler.
        /// </summary>
        public AutoReplaceForm(int tabControl, OleDbConnection connection, string userName)
        {
            try
            {
                this.InitializeComponent();
                this._tabControl = tabControl;
                this._connection = connection;
                this._userName = userName;
                this.getProperty();
                this.nameForReplace = this.comboBoxProperty.SelectedItem.ToString();
                this.Ok.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void getProperty()
        {
            try
            {
                if (this._tabControl == 0)
                {
                    // Only columns of the objects side (ObjectOrOperation = 0) whose Format equals
                    // the literal in the query are offered, in NumberColumnTree order.
                    OleDbCommand command = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = 0 AND Format = 'Текст' ORDER BY NumberColumnTree", this._connection);
                    OleDbDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        this.comboBoxProperty.Items.Add(reader["NameColumn"].ToString());
                    }
                    reader.Close();
                    // If the query returned no rows, Items[0] throws ArgumentOutOfRangeException
                    // and the catch reports it, leaving nothing selected.
                    this.comboBoxProperty.SelectedItem = this.comboBoxProperty.Items[0];
                }
                else if (this._tabControl == 1)
                {
                    // Same as the objects branch but for ObjectOrOperation = 1; here the first
                    // item is selected before the reader is closed.
                    OleDbCommand command2 = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = 1 AND Format = 'Текст' ORDER BY NumberColumnTree", this._connection);
                    OleDbDataReader reader2 = command2.ExecuteReader();
                    while (reader2.Read())
                    {
                        this.comboBoxProperty.Items.Add(reader2["NameColumn"].ToString());
                    }
                    this.comboBoxProperty.SelectedItem = this.comboBoxProperty.Items[0];
                    reader2.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Any edit re-enables OK, which OkFunction disables after most rejected inputs.
        /// </summary>
        private void textBoxOldValue_TextChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        private void textBoxNewValue_TextChanged(object sender, EventArgs e)
        {
            this.Ok.Enabled = true;
        }

        /// <summary>
        /// Looks up NameColumnBase for the current nameForReplace with the same ObjectOrOperation
        /// filter getProperty used; the display name is concatenated into the WHERE text. If
        /// _tabControl is neither 0 nor 1, nameColumnBase keeps its previous value.
        /// </summary>
        private void getNameFromCombobox()
        {
            try
            {
                if (this._tabControl == 0)
                {
                    this.nameColumnBase = this.getFromBase.getString(this._connection, "Columns", " WHERE ObjectOrOperation = 0 AND NameColumn = '" + this.nameForReplace + "'", "NameColumnBase", null);
                }
                else if (this._tabControl == 1)
                {
                    this.nameColumnBase = this.getFromBase.getString(this._connection, "Columns", " WHERE ObjectOrOperation = 1 AND NameColumn = '" + this.nameForReplace + "'", "NameColumnBase", null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Checks the two values in a fixed order and stops at the first rule that fails, then asks
        /// for confirmation, counts the matching rows, runs the UPDATE and closes the form. The
        /// rules reject an old value equal to the user name, old equal to new, an empty new value
        /// for the NameObject column, a new value made only of spaces, more than 250 characters,
        /// and two literal values. Example: new value "   " is not empty, but Replace(" ", "")
        /// gives "", so the fourth rule rejects it and selects the text for retyping.
        /// </summary>
        private void OkFunction()
        {
            try
            {
                string message;
                string messageText;
                // Resolve the physical column first, because every query below embeds
                // nameColumnBase.
                this.getNameFromCombobox();
                string oldValue = this.textBoxOldValue.Text.ToString();
                string newValue = this.textBoxNewValue.Text.ToString();
                if (oldValue == this._userName)
                {
                    MessageBox.Show(this.getCulture.getMessage(170) + " " + this.getCulture.getMessage(0xab), this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Ok.Enabled = false;
                }
                else if (oldValue == newValue)
                {
                    MessageBox.Show(this.getCulture.getMessage(0xac), this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Ok.Enabled = false;
                }
                else if ((this.nameColumnBase == "NameObject") && (newValue == ""))
                {
                    MessageBox.Show(this.getCulture.getMessage(0xad), this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Ok.Enabled = false;
                }
                else if ((newValue != "") && (newValue.Replace(" ", "") == ""))
                {
                    MessageBox.Show(this.getCulture.getMessage(0xae), this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxNewValue.Focus();
                    this.textBoxNewValue.Select(0, this.textBoxNewValue.Text.Length);
                    this.Ok.Enabled = false;
                }
                else if (newValue.Length > 250)
                {
                    MessageBox.Show(this.getCulture.getMessage(0xaf), this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.textBoxNewValue.Text = this.textBoxNewValue.Text.Remove(250);
                }
                else if ((newValue == "<пусто>") || (newValue == "пусто"))
                {
                    MessageBox.Show(this.getCulture.getMessage(0xb0), this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.textBoxNewValue.Text = "";
                    this.textBoxNewValue.Focus();
                }
                else if (MessageBox.Show(this.getCulture.getMessage(0xb1), this.getCulture.getMessage(1), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
                {
                    string cmdText = "";
                    string selectText = "";
                    // Both tables use the same parameter layout: the first ? is the new value, the
                    // second the old one. On Objects, rows whose TypeObject is '4' are left out of
                    // both the count and the update. Both values empty is already rejected by the
                    // old-equals-new rule, so the three branches cover every case that reaches
                    // here.
                    if (this._tabControl == 0)
                    {
                        if ((newValue != "") && (oldValue != ""))
                        {
                            cmdText = "UPDATE Objects SET " + this.nameColumnBase + " = ? WHERE " + this.nameColumnBase + " = ? AND TypeObject NOT LIKE '4'";
                            selectText = "select * from Objects WHERE " + this.nameColumnBase + " = ? AND TypeObject NOT LIKE '4'";
                        }
                        else if ((newValue == "") && (oldValue != ""))
                        {
                            // Builds the same text as the first branch, so the column is set to an
                            // empty string, not to Null.
                            cmdText = "UPDATE Objects SET " + this.nameColumnBase + " = ? WHERE " + this.nameColumnBase + " = ? AND TypeObject NOT LIKE '4'";
                            selectText = "select * from Objects WHERE " + this.nameColumnBase + " = ? AND TypeObject NOT LIKE '4'";
                        }
                        else if ((newValue != "") && (oldValue == ""))
                        {
                            // With an empty old value, cells that are Null match as well as empty
                            // ones, and all of them receive the new value.
                            cmdText = "UPDATE Objects SET " + this.nameColumnBase + " = ? WHERE (" + this.nameColumnBase + " = ? OR " + this.nameColumnBase + " IS Null) AND TypeObject NOT LIKE '4'";
                            selectText = "select * from Objects WHERE (" + this.nameColumnBase + " = ? OR " + this.nameColumnBase + " IS Null) AND TypeObject NOT LIKE '4'";
                        }
                    }
                    else if (this._tabControl == 1)
                    {
                        if ((newValue != "") && (oldValue != ""))
                        {
                            cmdText = "UPDATE Operations SET " + this.nameColumnBase + " = ? WHERE " + this.nameColumnBase + " = ?";
                            selectText = "select * from Operations WHERE " + this.nameColumnBase + " = ?";
                        }
                        else if ((newValue == "") && (oldValue != ""))
                        {
                            cmdText = "UPDATE Operations SET " + this.nameColumnBase + " = ? WHERE " + this.nameColumnBase + " = ?";
                            selectText = "select * from Operations WHERE " + this.nameColumnBase + " = ?";
                        }
                        else if ((newValue != "") && (oldValue == ""))
                        {
                            // Operations has no extra condition, so the missing parentheses around
                            // the OR change nothing here.
                            cmdText = "UPDATE Operations SET " + this.nameColumnBase + " = ? WHERE " + this.nameColumnBase + " = ? OR " + this.nameColumnBase + " IS Null";
                            selectText = "select * from Operations WHERE " + this.nameColumnBase + " = ? OR " + this.nameColumnBase + " IS Null";
                        }
                    }
                    // The SELECT runs before the UPDATE with only the old value bound, so count is
                    // the number of rows about to change.
                    OleDbCommand command = new OleDbCommand(selectText, this._connection);
                    command.Parameters.AddWithValue("?", oldValue);
                    OleDbDataReader reader = command.ExecuteReader();
                    int count = 0;
                    while (reader.Read())
                    {
                        count++;
                    }
                    cmdText = cmdText.Trim();
                    OleDbCommand updateCommand = new OleDbCommand(cmdText, this._connection);
                    // OleDb binds ? placeholders by position, not by name, so the new value must
                    // be added before the old one to match SET … = ? WHERE … = ?.
                    updateCommand.Parameters.AddWithValue("?", newValue);
                    updateCommand.Parameters.AddWithValue("?", oldValue);
                    updateCommand.ExecuteNonQuery();
                    // Example: three matching rows show the message followed by " 3." and set
                    // wasNotCancelled2; zero rows show a different message and leave the flag
                    // false.
                    if (count != 0)
                    {
                        message = this.getCulture.getMessage(0xb2);
                        messageText = message + " " + count + ".";
                        MessageBox.Show(messageText, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.wasNotCancelled2 = true;
                    }
                    else if (count == 0)
                    {
                        MessageBox.Show(this.getCulture.getMessage(0xb3), this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    reader.Close();
                    // The form closes after every confirmed replace, whether or not any rows
                    // matched.
                    base.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            this.OkFunction();
        }

        /// <summary>
        /// Resolves the column, builds the value list for the current table and shows
        /// FormDictionary modally. The list is cleared only after ShowDialog returns, when the
        /// dialog has already copied it into its grid. FormDictionary sets wasNotCancelled to false
        /// only when a row is picked, so the old-value box changes only on a pick, and that change
        /// re-enables OK through TextChanged.
        /// </summary>
        private void buttonDictionary_Click(object sender, EventArgs e)
        {
            try
            {
                this.getNameFromCombobox();
                if (this._tabControl == 0)
                {
                    this.makeDictionary();
                }
                else if (this._tabControl == 1)
                {
                    this.makeDictionary2();
                }
                FormDictionary dictionary = new FormDictionary(this.listTotal, this._connection);
                dictionary.ShowDialog();
                this.listTotal.Clear();
                if (!dictionary.wasNotCancelled)
                {
                    this.textBoxOldValue.Text = dictionary.selectedValueDictionary;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reads the resolved column's values from Objects through getListString and sorts them;
        /// FormDictionary drops duplicates and empty entries.
        /// </summary>
        private void makeDictionary()
        {
            try
            {
                this.listTotal = this.getFromBase.getListString(this._connection, "Objects", null, this.nameColumnBase, null);
                this.listTotal.Sort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same as makeDictionary, for the Operations table.
        /// </summary>
        private void makeDictionary2()
        {
            try
            {
                this.listTotal = this.getFromBase.getListString(this._connection, "Operations", null, this.nameColumnBase, null);
                this.listTotal.Sort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Keeps nameForReplace in step with the selection; nameColumnBase is resolved later, at
        /// the next OK or dictionary press.
        /// </summary>
        private void comboBoxProperty_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.nameForReplace = this.comboBoxProperty.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Double-clicking the old-value box acts like the dictionary button.
        /// </summary>
        private void textBoxOldValue_DoubleClick(object sender, EventArgs e)
        {
            this.buttonDictionary.PerformClick();
        }

        /// <summary>
        /// Shared by the form and its three inputs: F10 or Ctrl+Enter submits, but only while OK is
        /// enabled, so after a rejected input the user must edit a value before the shortcut works
        /// again.
        /// </summary>
        private void AutoReplaceForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((e.KeyCode == Keys.F10) || (e.Control && (e.KeyCode == Keys.Return)))
            {
                if (this.Ok.Enabled)
                {
                    this.OkFunction();
                }
            }
        }
    }
}
