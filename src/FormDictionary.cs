/*
 * Shows a list of distinct, non-empty values in a single-column grid and lets the user pick one by
 * double-click or Enter. The caller reads selectedValueDictionary after ShowDialog and checks
 * wasNotCancelled, which stays true unless a pick was made. Typing in the find box hides rows
 * whose value does not start with the typed text. The window size is read from the Parameter table
 * during construction and written back through the shared connection on every resize.
 */
namespace PrivoRio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FormDictionary : Form
    {
        private Culture getCulture = new Culture();
        private OleDbConnection _connection;
        /// <summary>
        /// Inverted flag: true means no value was picked; only the double-click and Enter handlers
        /// set it to false.
        /// </summary>
        public bool wasNotCancelled = true;
        /// <summary>
        /// Trimmed text of the picked row; null until a pick is made.
        /// </summary>
        public string selectedValueDictionary;
        
        /// <summary>
        /// setSizeWindow runs after InitializeComponent so the stored size overrides the designer
        /// size. Because SizeChanged is already wired, each assignment writes back: with a stored
        /// 400×300, setting Width writes 400 and the designer height, then setting Height writes
        /// 400 and 300.
        /// </summary>
        public FormDictionary(List<string> listTotal, OleDbConnection connection)
        {
            try
            {
                this._connection = connection;
                this.InitializeComponent();
                this.setSizeWindow();
                // Distinct runs before the empty-string check and keeps first-seen order, so ["b",
                // "", "a", "b"] adds rows b and a, which the sort below orders as a, b.
                foreach (string value in listTotal.Distinct<string>())
                {
                    object[] values = new object[] { value };
                    if (!value.Equals(""))
                    {
                        this.dataGridViewDic.Rows.Add(values);
                    }
                }
                this.dataGridViewDic.Sort(this.dataGridViewDic.Columns[0], ListSortDirection.Ascending);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void dataGridViewDictionary_DoubleClick(object sender, EventArgs e)
        {
        }

        private void dataGridViewDictionary_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// Shows every row again, then hides each one whose value does not start with the find
        /// text, so an empty find text shows all rows. StartsWith(string) compares case-sensitively
        /// using the current culture.
        /// </summary>
        private void textBoxFind_TextChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i <= (this.dataGridViewDic.Rows.Count - 1); i++)
                {
                    this.dataGridViewDic.Rows[i].Visible = true;
                }
                string text = this.textBoxFind.Text;
                for (int j = 0; j <= (this.dataGridViewDic.Rows.Count - 1); j++)
                {
                    if (!this.dataGridViewDic.Rows[j].Cells[0].Value.ToString().StartsWith(text))
                    {
                        this.dataGridViewDic.Rows[j].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clearing the find text fires TextChanged, which makes every row visible again.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.textBoxFind.Text = "";
        }

        /// <summary>
        /// Stores Width and Height in the dictionaryWidth and dictionaryHeight rows of Parameter,
        /// with the integers concatenated into the SQL text. It runs on every size change, so
        /// dragging the border issues two updates per step.
        /// </summary>
        private void writeParameters()
        {
            try
            {
                OleDbCommand command = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + this.Width + " WHERE NameParameter LIKE \"dictionaryWidth\"", this._connection);
                command.ExecuteNonQuery();
                OleDbCommand command2 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + this.Height + " WHERE NameParameter LIKE \"dictionaryHeight\"", this._connection);
                command2.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void FormDictionary_SizeChanged(object sender, EventArgs e)
        {
            this.writeParameters();
        }

        /// <summary>
        /// Scans every Parameter row for the two size entries; a missing entry or a stored 0 leaves
        /// that dimension at the designer value.
        /// </summary>
        private void setSizeWindow()
        {
            try
            {
                int width = 0;
                int height = 0;
                OleDbCommand command = new OleDbCommand("SELECT * FROM Parameter", this._connection);
                OleDbDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    if (reader["NameParameter"].ToString() == "dictionaryWidth")
                    {
                        width = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "dictionaryHeight")
                    {
                        height = Convert.ToInt32(reader["ValueParameter"]);
                    }
                }
                reader.Close();
                if (width != 0)
                {
                    this.Width = width;
                }
                if (height != 0)
                {
                    this.Height = height;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Takes the current row's value, trimmed, clears wasNotCancelled and closes, after which
        /// AutoReplaceForm copies the value into its old-value box.
        /// </summary>
        private void dataGridViewDic_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                this.selectedValueDictionary = this.dataGridViewDic.CurrentRow.Cells["ColumnDictionary2"].Value.ToString().Trim();
                this.wasNotCancelled = false;
                base.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Enter picks the current row exactly as a double-click does. With no rows CurrentRow is
        /// null, so the catch shows an error and the form stays open.
        /// </summary>
        private void dataGridViewDic_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.selectedValueDictionary = this.dataGridViewDic.CurrentRow.Cells["ColumnDictionary2"].Value.ToString().Trim();
                    this.wasNotCancelled = false;
                    base.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
