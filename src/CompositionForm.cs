/*
 * Shows a read-only window of six grids, each filled from its own temporary table over the
 * temp-table connection: one grid for the Present tab, three under Past and two under Future. The
 * Past and Future grids show one numbered page at a time, picked by the table's NumberObjectOut
 * column. For each paged grid, a field holds the current page number, a build method loads that
 * page, and a DataBindingComplete handler relabels rows and then calls a navigator that enables or
 * disables the toolbar buttons. Buttons and the page text box change the page number and rebuild.
 * The window size is read from the Parameter table on open and written back on close.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Threading;
using System.Drawing;

namespace PrivoRio
{
    public partial class CompositionForm : Form
    {
        /// <summary>
        /// Main database connection, used only for the Parameter table that stores the window width
        /// and height.
        /// </summary>
        OleDbConnection _connection;
        /// <summary>
        /// Connection to the temporary tables that every grid and every page count is read from.
        /// </summary>
        OleDbConnection _connectionTempTable;
        /// <summary>
        /// Only used when the form closes, to close the connection it exposes as
        /// connectionStartContragent.
        /// </summary>
        Composition getComposition = new Composition();
        /// <summary>
        /// Supplies getListInt, which the page-count methods use to read every NumberObjectOut
        /// value of a temp table.
        /// </summary>
        SelectFromBase getFromBase = new SelectFromBase();
        /// <summary>
        /// Source of all localized texts; getMessage(1) is the caption of every error box in this
        /// form.
        /// </summary>
        Culture getCulture = new Culture();
        /// <summary>
        /// Highest page number of each paged grid, as returned by the matching rowsCount method; 0
        /// when the table is empty. The navigators compare the shown page against these values.
        /// </summary>
        int сountAllRowsPast1;
        int сountAllRowsPast2;
        int сountAllRowsPast3;
        int сountAllRowsFuture1;
        int сountAllRowsFuture2;
        /// <summary>
        /// Current page number of each paged grid, starting at 1. The build methods put this number
        /// straight into their WHERE clause, and the navigation methods and page text boxes change
        /// it.
        /// </summary>
        int numberRowPast1 = 1;
        int numberRowPast2 = 1;
        int numberRowPast3 = 1;
        int numberRowFuture1 = 1;
        int numberRowFuture2 = 1;
        /// <summary>
        /// Prefix put before the page total in each toolbar label, so page 2 of 5 shows the current
        /// number in the box and the prefix plus 5 next to it; the constructor swaps it for "of "
        /// under an en-US UI culture.
        /// </summary>
        string fromText = "из ";

        /// <summary>
        /// Takes both connections open and ready; nothing here opens them. Any exception during
        /// setup is shown in a message box and the form is still created, so a failed load leaves a
        /// partly filled window rather than no window.
        /// </summary>
        public CompositionForm(OleDbConnection connectionTempTable, OleDbConnection connection)
        {
            try
            {
                _connection = connection;
                _connectionTempTable = connectionTempTable;
                InitializeComponent();
                // Mono rebuilds a bound grid's columns when its handle is created, so the handles come first
                IntPtr handle = dataGridViewPresent.Handle, handle2 = dataGridViewPast1.Handle, handle3 = dataGridViewPast2.Handle,
                    handle4 = dataGridViewPast3.Handle, handle5 = dataGridViewFuture1.Handle, handle6 = dataGridViewFuture2.Handle;
                // Opens on the Present tab regardless of which tab the designer selects.
                tabControlTotal.SelectedTab = tabPagePresent;

                // The comparison is on the culture name string, so only exactly "en-US" gets the
                // English prefix; every other culture keeps the default.
                if (Thread.CurrentThread.CurrentUICulture.ToString().Equals("en-US"))
                    fromText = "of ";

                // Size is applied before any grid is filled, so the grids are laid out once at the
                // final size.
                setSizeWindow();

                // Present is built first; the five paged grids follow, each starting on page 1
                // because their page fields start at 1.
                buildObjectPresent();
                buildObjectPast1();
                buildObjectPast2();
                buildObjectPast3();
                buildObjectFuture1();
                buildObjectFuture2();
            }
            catch (Exception ex)
            {
                // Each build method has its own try, so this catch mostly covers
                // InitializeComponent, handle creation and the culture check.
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The button's DialogResult is Cancel and it is also the form's CancelButton, so Escape
        /// closes the form through the same path; closing runs the FormClosing handler.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Loads the whole tempObjectPresent table, with no page filter, sorted by indexObjectOut,
        /// and binds it to the Present grid. Binding raises DataBindingComplete, which relabels
        /// rows before the column setup below runs.
        /// </summary>
        private void buildObjectPresent()
        {
            try
            {
                // Selecting the grid gives it focus so the F10 key handler on it can react
                // straight away.
                dataGridViewPresent.Select();
                // Selects every column; the fixed column indexes below assume the table has at
                // least nine columns in a fixed order, and any fewer makes an index throw into the
                // catch.
                OleDbCommand oleSelectCommand = new OleDbCommand("select * from tempObjectPresent ORDER BY indexObjectOut", _connectionTempTable);
                DataTable dtable = new DataTable("tempObjectPresent");
                OleDbDataAdapter odapter = new OleDbDataAdapter(oleSelectCommand);
                odapter.Fill(dtable);
                // A fresh DataTable is bound on every call, so earlier rows and cell edits are
                // discarded and columns are regenerated.
                dataGridViewPresent.DataSource = dtable;

                // Grey text for every cell; the name column also gets a pale background below.
                dataGridViewPresent.DefaultCellStyle.ForeColor = Color.Gray;
                dataGridViewPresent.Columns[0].Visible = false;  // id
                // Column 1 holds the row name, which the binding handler may replace with a
                // translated text; its header is localized text 185.
                dataGridViewPresent.Columns[1].HeaderText = getCulture.getMessage(185);
                dataGridViewPresent.Columns[1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                dataGridViewPresent.Columns[1].ReadOnly = true;
                dataGridViewPresent.Columns[2].HeaderText = getCulture.getMessage(186);
                // Column 2 takes all width left over after the visible name column.
                dataGridViewPresent.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // Columns 3 to 8 stay hidden; they include NumberObjectOut and Format, which the
                // handlers still read by name even though the user never sees them.
                dataGridViewPresent.Columns[3].Visible = false;
                dataGridViewPresent.Columns[4].Visible = false;
                dataGridViewPresent.Columns[5].Visible = false;
                dataGridViewPresent.Columns[6].Visible = false;
                dataGridViewPresent.Columns[7].Visible = false;
                dataGridViewPresent.Columns[8].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads one page of tempObjectPast1, where page means all rows whose NumberObjectOut
        /// equals numberRowPast1, sorted by indexObjectOut. With numberRowPast1 = 3, the query
        /// reads WHERE NumberObjectOut = 3. After binding and column setup it refreshes the page
        /// total and the toolbar, or swaps the toolbar for the text box when the page is empty.
        /// </summary>
        private void buildObjectPast1()
        {
            try
            {
                dataGridViewPast1.Select();
                // The page number is concatenated into the SQL as an int, so only digits and a
                // possible minus sign reach the query.
                OleDbCommand oleSelectCommand = new OleDbCommand("select * from tempObjectPast1 WHERE NumberObjectOut = " + numberRowPast1 + " ORDER BY indexObjectOut", _connectionTempTable);
                DataTable dtable = new DataTable("tempObjectPast1");
                OleDbDataAdapter odapter = new OleDbDataAdapter(oleSelectCommand);
                odapter.Fill(dtable);
                // Assigning DataSource raises DataBindingComplete synchronously; that handler
                // calls navigatorPast1 before the page count below is refreshed, so on that pass
                // the navigator sees the previous total.
                dataGridViewPast1.DataSource = dtable;

                dataGridViewPast1.DefaultCellStyle.ForeColor = Color.Gray;
                dataGridViewPast1.Columns[0].Visible = false;  // id
                dataGridViewPast1.Columns[1].HeaderText = getCulture.getMessage(185);
                dataGridViewPast1.Columns[1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                dataGridViewPast1.Columns[1].ReadOnly = true;
                dataGridViewPast1.Columns[2].HeaderText = getCulture.getMessage(186);
                dataGridViewPast1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewPast1.Columns[3].Visible = false;
                dataGridViewPast1.Columns[4].Visible = false;
                dataGridViewPast1.Columns[5].Visible = false;
                dataGridViewPast1.Columns[6].Visible = false;
                dataGridViewPast1.Columns[7].Visible = false;
                dataGridViewPast1.Columns[8].Visible = false;

                // Re-reads the highest page number on every build, so a table that changed since
                // the last page is counted afresh.
                сountAllRowsPast1 = rowsCountPast1();
                // Writing the number into the text box raises its TextChanged handler when the
                // text actually differs, which checks the number and calls this method once more
                // with the same page.
                past1ToolStripTextBox.Text = numberRowPast1.ToString();
                // Label shows the prefix and the total, for example the prefix followed by 4 when
                // pages 1 to 4 exist.
                past1ToolStripLabel.Text = fromText + сountAllRowsPast1;

                // An empty page hides the whole toolbar and shows the read-only text box instead;
                // nothing in this form makes the toolbar visible again afterwards.
                if (dataGridViewPast1.Rows.Count == 0)
                {
                    toolStripPast1.Visible = false;
                    textBoxPast1.Visible = true;
                    // The empty grid is given a fixed size in pixels, in place of the size from
                    // the resources.
                    dataGridViewPast1.Size = new System.Drawing.Size(339, 343);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as buildObjectPast1, on tempObjectPast2, the second Past grid, its text box,
        /// label and toolbar, using numberRowPast2 and rowsCountPast2.
        /// </summary>
        private void buildObjectPast2()
        {
            try
            {
                dataGridViewPast2.Select();
                OleDbCommand oleSelectCommand = new OleDbCommand("select * from tempObjectPast2 WHERE NumberObjectOut = " + numberRowPast2 + " ORDER BY indexObjectOut", _connectionTempTable);
                DataTable dtable = new DataTable("tempObjectPast2");
                OleDbDataAdapter odapter = new OleDbDataAdapter(oleSelectCommand);
                odapter.Fill(dtable);
                dataGridViewPast2.DataSource = dtable;

                dataGridViewPast2.DefaultCellStyle.ForeColor = Color.Gray;
                dataGridViewPast2.Columns[0].Visible = false;  // id
                dataGridViewPast2.Columns[1].HeaderText = getCulture.getMessage(185);
                dataGridViewPast2.Columns[1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                dataGridViewPast2.Columns[1].ReadOnly = true;
                dataGridViewPast2.Columns[2].HeaderText = getCulture.getMessage(186);
                dataGridViewPast2.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewPast2.Columns[3].Visible = false;
                dataGridViewPast2.Columns[4].Visible = false;
                dataGridViewPast2.Columns[5].Visible = false;
                dataGridViewPast2.Columns[6].Visible = false;
                dataGridViewPast2.Columns[7].Visible = false;
                dataGridViewPast2.Columns[8].Visible = false;

                сountAllRowsPast2 = rowsCountPast2();
                past2ToolStripTextBox.Text = numberRowPast2.ToString();
                past2ToolStripLabel.Text = fromText + сountAllRowsPast2;

                if (dataGridViewPast2.Rows.Count == 0)
                {
                    toolStripPast2.Visible = false;
                    textBoxPast2.Visible = true;
                    dataGridViewPast2.Size = new System.Drawing.Size(339, 343);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as buildObjectPast1, on tempObjectPast3 and the third Past grid, using
        /// numberRowPast3 and rowsCountPast3.
        /// </summary>
        private void buildObjectPast3()
        {
            try
            {
                dataGridViewPast3.Select();
                OleDbCommand oleSelectCommand = new OleDbCommand("select * from tempObjectPast3 WHERE NumberObjectOut = " + numberRowPast3 + " ORDER BY indexObjectOut", _connectionTempTable);
                DataTable dtable = new DataTable("tempObjectPast3");
                OleDbDataAdapter odapter = new OleDbDataAdapter(oleSelectCommand);
                odapter.Fill(dtable);
                dataGridViewPast3.DataSource = dtable;

                dataGridViewPast3.DefaultCellStyle.ForeColor = Color.Gray;
                dataGridViewPast3.Columns[0].Visible = false;  // id
                dataGridViewPast3.Columns[1].HeaderText = getCulture.getMessage(185);
                dataGridViewPast3.Columns[1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                dataGridViewPast3.Columns[1].ReadOnly = true;
                dataGridViewPast3.Columns[2].HeaderText = getCulture.getMessage(186);
                dataGridViewPast3.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewPast3.Columns[3].Visible = false;
                dataGridViewPast3.Columns[4].Visible = false;
                dataGridViewPast3.Columns[5].Visible = false;
                dataGridViewPast3.Columns[6].Visible = false;
                dataGridViewPast3.Columns[7].Visible = false;
                dataGridViewPast3.Columns[8].Visible = false;

                сountAllRowsPast3 = rowsCountPast3();
                past3ToolStripTextBox.Text = numberRowPast3.ToString();
                past3ToolStripLabel.Text = fromText + сountAllRowsPast3;

                if (dataGridViewPast3.Rows.Count == 0)
                {
                    toolStripPast3.Visible = false;
                    textBoxPast3.Visible = true;
                    dataGridViewPast3.Size = new System.Drawing.Size(339, 343);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as buildObjectPast1, on tempObjectFuture1 and the first Future grid, using
        /// numberRowFuture1 and rowsCountFuture1.
        /// </summary>
        private void buildObjectFuture1()
        {
            try
            {
                dataGridViewFuture1.Select();
                OleDbCommand oleSelectCommand = new OleDbCommand("select * from tempObjectFuture1 WHERE NumberObjectOut = " + numberRowFuture1 + " ORDER BY indexObjectOut", _connectionTempTable);
                DataTable dtable = new DataTable("tempObjectFuture1");
                OleDbDataAdapter odapter = new OleDbDataAdapter(oleSelectCommand);
                odapter.Fill(dtable);
                dataGridViewFuture1.DataSource = dtable;

                dataGridViewFuture1.DefaultCellStyle.ForeColor = Color.Gray;
                dataGridViewFuture1.Columns[0].Visible = false;  // id
                dataGridViewFuture1.Columns[1].HeaderText = getCulture.getMessage(185);
                dataGridViewFuture1.Columns[1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                dataGridViewFuture1.Columns[1].ReadOnly = true;
                dataGridViewFuture1.Columns[2].HeaderText = getCulture.getMessage(186);
                dataGridViewFuture1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewFuture1.Columns[3].Visible = false;
                dataGridViewFuture1.Columns[4].Visible = false;
                dataGridViewFuture1.Columns[5].Visible = false;
                dataGridViewFuture1.Columns[6].Visible = false;
                dataGridViewFuture1.Columns[7].Visible = false;
                dataGridViewFuture1.Columns[8].Visible = false;

                сountAllRowsFuture1 = rowsCountFuture1();
                future1ToolStripTextBox.Text = numberRowFuture1.ToString();
                future1ToolStripLabel.Text = fromText + сountAllRowsFuture1;

                if (dataGridViewFuture1.Rows.Count == 0)
                {
                    toolStripFuture1.Visible = false;
                    textBoxFuture1.Visible = true;
                    dataGridViewFuture1.Size = new System.Drawing.Size(339, 343);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as buildObjectPast1, on tempObjectFuture2 and the second Future grid, using
        /// numberRowFuture2 and rowsCountFuture2.
        /// </summary>
        private void buildObjectFuture2()
        {
            try
            {
                dataGridViewFuture2.Select();
                OleDbCommand oleSelectCommand = new OleDbCommand("select * from tempObjectFuture2 WHERE NumberObjectOut = " + numberRowFuture2 + " ORDER BY indexObjectOut", _connectionTempTable);
                DataTable dtable = new DataTable("tempObjectFuture2");
                OleDbDataAdapter odapter = new OleDbDataAdapter(oleSelectCommand);
                odapter.Fill(dtable);
                dataGridViewFuture2.DataSource = dtable;

                dataGridViewFuture2.DefaultCellStyle.ForeColor = Color.Gray;
                dataGridViewFuture2.Columns[0].Visible = false;  // id
                dataGridViewFuture2.Columns[1].HeaderText = getCulture.getMessage(185);
                dataGridViewFuture2.Columns[1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                dataGridViewFuture2.Columns[1].ReadOnly = true;
                dataGridViewFuture2.Columns[2].HeaderText = getCulture.getMessage(186);
                dataGridViewFuture2.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridViewFuture2.Columns[3].Visible = false;
                dataGridViewFuture2.Columns[4].Visible = false;
                dataGridViewFuture2.Columns[5].Visible = false;
                dataGridViewFuture2.Columns[6].Visible = false;
                dataGridViewFuture2.Columns[7].Visible = false;
                dataGridViewFuture2.Columns[8].Visible = false;

                сountAllRowsFuture2 = rowsCountFuture2();
                future2ToolStripTextBox.Text = numberRowFuture2.ToString();
                future2ToolStripLabel.Text = fromText + сountAllRowsFuture2;

                if (dataGridViewFuture2.Rows.Count == 0)
                {
                    toolStripFuture2.Visible = false;
                    textBoxFuture2.Visible = true;
                    dataGridViewFuture2.Size = new System.Drawing.Size(339, 343);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs after every bind of the Present grid. Unlike the paged handlers it has no empty
        /// check and calls no navigator, since this grid has no toolbar.
        /// </summary>
        private void dataGridViewPresent_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // Перевод
                for (int i = 0; i < dataGridViewPresent.Rows.Count; i++)
                {
                    // DBNull in this cell turns into an empty string through ToString and matches
                    // neither key; the two literal keys are replaced in the cell by localized
                    // texts 16 and 17, and any other name is left as stored.
                    string name = dataGridViewPresent.Rows[i].Cells["NameObjectOut"].Value.ToString();
                    if (name.Equals("NameObject"))
                        dataGridViewPresent.Rows[i].Cells["NameObjectOut"].Value = getCulture.getMessage(16);
                    else if (name.Equals("Weight"))
                        dataGridViewPresent.Rows[i].Cells["NameObjectOut"].Value = getCulture.getMessage(17);
                }

                // Нажклонный шрифт
                for (int i = 0; i < dataGridViewPresent.Rows.Count; i++)
                {
                    // Rows whose Format cell holds exactly the literal "Число" get an italic name
                    // cell built from the form's default font; every other row keeps the grid
                    // font.
                    if (dataGridViewPresent.Rows[i].Cells["Format"].Value.ToString() == "Число" )
                        dataGridViewPresent.Rows[i].Cells["NameObjectOut"].Style.Font = new Font(DefaultFont, FontStyle.Italic);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs after each bind of the first Past grid. The Rows.Count check matters because
        /// navigatorPast1 reads Rows[0], which would throw on an empty page.
        /// </summary>
        private void dataGridViewPast1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // An empty page skips translation and the navigator entirely; buildObjectPast1
                // handles that case by hiding the toolbar.
                if (dataGridViewPast1.Rows.Count > 0)
                {
                    // Перевод
                    for (int i = 0; i < dataGridViewPast1.Rows.Count; i++)
                    {
                        string name = dataGridViewPast1.Rows[i].Cells["NameObjectOut"].Value.ToString();
                        if (name.Equals("NameObject"))
                            dataGridViewPast1.Rows[i].Cells["NameObjectOut"].Value = getCulture.getMessage(16);
                        else if (name.Equals("Weight"))
                            dataGridViewPast1.Rows[i].Cells["NameObjectOut"].Value = getCulture.getMessage(17);
                    }

                    // Нажклонный шрифт
                    for (int i = 0; i < dataGridViewPast1.Rows.Count; i++)
                    {
                        if (dataGridViewPast1.Rows[i].Cells["Format"].Value.ToString() == "Число")
                            dataGridViewPast1.Rows[i].Cells["NameObjectOut"].Style.Font = new Font(DefaultFont, FontStyle.Italic);
                    }

                    // Refreshes the button states for the page just bound, using the first row's
                    // NumberObjectOut as the current page.
                    navigatorPast1();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the first Past handler, for the second Past grid, ending in navigatorPast2.
        /// </summary>
        private void dataGridViewPast2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                if (dataGridViewPast2.Rows.Count > 0)
                {
                    // Перевод
                    for (int i = 0; i < dataGridViewPast2.Rows.Count; i++)
                    {
                        string name = dataGridViewPast2.Rows[i].Cells["NameObjectOut"].Value.ToString();
                        if (name.Equals("NameObject"))
                            dataGridViewPast2.Rows[i].Cells["NameObjectOut"].Value = getCulture.getMessage(16);
                        else if (name.Equals("Weight"))
                            dataGridViewPast2.Rows[i].Cells["NameObjectOut"].Value = getCulture.getMessage(17);
                    }

                    // Нажклонный шрифт
                    for (int i = 0; i < dataGridViewPast2.Rows.Count; i++)
                    {
                        if (dataGridViewPast2.Rows[i].Cells["Format"].Value.ToString() == "Число")
                            dataGridViewPast2.Rows[i].Cells["NameObjectOut"].Style.Font = new Font(DefaultFont, FontStyle.Italic);
                    }

                    navigatorPast2();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the first Past handler, for the third Past grid, ending in navigatorPast3.
        /// </summary>
        private void dataGridViewPast3_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                if (dataGridViewPast3.Rows.Count > 0)
                {
                    // Перевод
                    for (int i = 0; i < dataGridViewPast3.Rows.Count; i++)
                    {
                        string name = dataGridViewPast3.Rows[i].Cells["NameObjectOut"].Value.ToString();
                        if (name.Equals("NameObject"))
                            dataGridViewPast3.Rows[i].Cells["NameObjectOut"].Value = getCulture.getMessage(16);
                        else if (name.Equals("Weight"))
                            dataGridViewPast3.Rows[i].Cells["NameObjectOut"].Value = getCulture.getMessage(17);
                    }

                    // Нажклонный шрифт
                    for (int i = 0; i < dataGridViewPast3.Rows.Count; i++)
                    {
                        if (dataGridViewPast3.Rows[i].Cells["Format"].Value.ToString() == "Число")
                            dataGridViewPast3.Rows[i].Cells["NameObjectOut"].Style.Font = new Font(DefaultFont, FontStyle.Italic);
                    }

                    navigatorPast3();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the first Past handler, for the first Future grid, ending in navigatorFuture1.
        /// </summary>
        private void dataGridViewFuture1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                if (dataGridViewFuture1.Rows.Count > 0)
                {
                    // Перевод
                    for (int i = 0; i < dataGridViewFuture1.Rows.Count; i++)
                    {
                        string name = dataGridViewFuture1.Rows[i].Cells["NameObjectOut"].Value.ToString();
                        if (name.Equals("NameObject"))
                            dataGridViewFuture1.Rows[i].Cells["NameObjectOut"].Value = getCulture.getMessage(16);
                        else if (name.Equals("Weight"))
                            dataGridViewFuture1.Rows[i].Cells["NameObjectOut"].Value = getCulture.getMessage(17);
                    }

                    // Нажклонный шрифт
                    for (int i = 0; i < dataGridViewFuture1.Rows.Count; i++)
                    {
                        if (dataGridViewFuture1.Rows[i].Cells["Format"].Value.ToString() == "Число")
                            dataGridViewFuture1.Rows[i].Cells["NameObjectOut"].Style.Font = new Font(DefaultFont, FontStyle.Italic);
                    }

                    navigatorFuture1();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the first Past handler, for the second Future grid, ending in navigatorFuture2.
        /// </summary>
        private void dataGridViewFuture2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                if (dataGridViewFuture2.Rows.Count > 0)
                {
                    // Перевод
                    for (int i = 0; i < dataGridViewFuture2.Rows.Count; i++)
                    {
                        string name = dataGridViewFuture2.Rows[i].Cells["NameObjectOut"].Value.ToString();
                        if (name.Equals("NameObject"))
                            dataGridViewFuture2.Rows[i].Cells["NameObjectOut"].Value = getCulture.getMessage(16);
                        else if (name.Equals("Weight"))
                            dataGridViewFuture2.Rows[i].Cells["NameObjectOut"].Value = getCulture.getMessage(17);
                    }

                    // Нажклонный шрифт
                    for (int i = 0; i < dataGridViewFuture2.Rows.Count; i++)
                    {
                        if (dataGridViewFuture2.Rows[i].Cells["Format"].Value.ToString() == "Число")
                            dataGridViewFuture2.Rows[i].Cells["NameObjectOut"].Style.Font = new Font(DefaultFont, FontStyle.Italic);
                    }

                    navigatorFuture2();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets which of the four page buttons of the first Past toolbar can be used. The current
        /// page is read from the grid's first row, not from numberRowPast1, and compared with the
        /// stored total. With total 3: page 1 enables only Forward and To End, page 3 only Back and
        /// To Begin, page 2 all four.
        /// </summary>
        private void navigatorPast1()
        {
            try
            {
                // Focus goes back to the grid so F10 still works after a toolbar click.
                dataGridViewPast1.Select();

                // Needs at least one row; on an empty grid this index throws and the catch shows
                // the error.
                int numberObjectOut = Convert.ToInt32(dataGridViewPast1.Rows[0].Cells["NumberObjectOut"].Value);

                // No current row means nothing is selected yet, and the buttons keep whatever
                // state they had.
                if (dataGridViewPast1.CurrentRow != null)
                {
                    // A single page disables all four buttons and also the page text box; none of
                    // the other branches sets the text box's Enabled.
                    if (сountAllRowsPast1 == 1)
                    {
                        past1ToolStripButtonToBegin.Enabled = false;
                        past1ToolStripButtonBack.Enabled = false;
                        past1ToolStripButtonForward.Enabled = false;
                        past1ToolStripButtonToEnd.Enabled = false;
                        past1ToolStripTextBox.Enabled = false;
                    }
                    else if (numberObjectOut == 1)
                    {
                        // First of several pages: nothing lies before it, so only the forward pair
                        // works.
                        past1ToolStripButtonToBegin.Enabled = false;
                        past1ToolStripButtonBack.Enabled = false;
                        past1ToolStripButtonForward.Enabled = true;
                        past1ToolStripButtonToEnd.Enabled = true;
                    }
                    else if (сountAllRowsPast1 == numberObjectOut)
                    {
                        // Last page: the shown number equals the highest number found, so only the
                        // backward pair works.
                        past1ToolStripButtonToBegin.Enabled = true;
                        past1ToolStripButtonBack.Enabled = true;
                        past1ToolStripButtonForward.Enabled = false;
                        past1ToolStripButtonToEnd.Enabled = false;
                    }
                    else
                    {
                        // A middle page, so all four moves are open.
                        past1ToolStripButtonToBegin.Enabled = true;
                        past1ToolStripButtonBack.Enabled = true;
                        past1ToolStripButtonForward.Enabled = true;
                        past1ToolStripButtonToEnd.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same rules as navigatorPast1, for the second Past grid, its buttons and
        /// sсountAllRowsPast2's value.
        /// </summary>
        private void navigatorPast2()
        {
            try
            {
                dataGridViewPast2.Select();

                int numberObjectOut = Convert.ToInt32(dataGridViewPast2.Rows[0].Cells["NumberObjectOut"].Value);

                if (dataGridViewPast2.CurrentRow != null)
                {
                    if (сountAllRowsPast2 == 1)
                    {
                        past2ToolStripButtonToBegin.Enabled = false;
                        past2ToolStripButtonBack.Enabled = false;
                        past2ToolStripButtonForward.Enabled = false;
                        past2ToolStripButtonToEnd.Enabled = false;
                        past2ToolStripTextBox.Enabled = false;
                    }
                    else if (numberObjectOut == 1)
                    {
                        past2ToolStripButtonToBegin.Enabled = false;
                        past2ToolStripButtonBack.Enabled = false;
                        past2ToolStripButtonForward.Enabled = true;
                        past2ToolStripButtonToEnd.Enabled = true;
                    }
                    else if (сountAllRowsPast2 == numberObjectOut)
                    {
                        past2ToolStripButtonToBegin.Enabled = true;
                        past2ToolStripButtonBack.Enabled = true;
                        past2ToolStripButtonForward.Enabled = false;
                        past2ToolStripButtonToEnd.Enabled = false;
                    }
                    else
                    {
                        past2ToolStripButtonToBegin.Enabled = true;
                        past2ToolStripButtonBack.Enabled = true;
                        past2ToolStripButtonForward.Enabled = true;
                        past2ToolStripButtonToEnd.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same rules as navigatorPast1, for the third Past grid and its buttons.
        /// </summary>
        private void navigatorPast3()
        {
            try
            {
                dataGridViewPast3.Select();

                int numberObjectOut = Convert.ToInt32(dataGridViewPast3.Rows[0].Cells["NumberObjectOut"].Value);

                if (dataGridViewPast3.CurrentRow != null)
                {
                    if (сountAllRowsPast3 == 1)
                    {
                        past3ToolStripButtonToBegin.Enabled = false;
                        past3ToolStripButtonBack.Enabled = false;
                        past3ToolStripButtonForward.Enabled = false;
                        past3ToolStripButtonToEnd.Enabled = false;
                        past3ToolStripTextBox.Enabled = false;
                    }
                    else if (numberObjectOut == 1)
                    {
                        past3ToolStripButtonToBegin.Enabled = false;
                        past3ToolStripButtonBack.Enabled = false;
                        past3ToolStripButtonForward.Enabled = true;
                        past3ToolStripButtonToEnd.Enabled = true;
                    }
                    else if (сountAllRowsPast3 == numberObjectOut)
                    {
                        past3ToolStripButtonToBegin.Enabled = true;
                        past3ToolStripButtonBack.Enabled = true;
                        past3ToolStripButtonForward.Enabled = false;
                        past3ToolStripButtonToEnd.Enabled = false;
                    }
                    else
                    {
                        past3ToolStripButtonToBegin.Enabled = true;
                        past3ToolStripButtonBack.Enabled = true;
                        past3ToolStripButtonForward.Enabled = true;
                        past3ToolStripButtonToEnd.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same rules as navigatorPast1 for the first Future toolbar, except that any exception,
        /// such as an empty grid, is dropped silently with no message box.
        /// </summary>
        private void navigatorFuture1()
        {
            try
            {
                dataGridViewFuture1.Select();

                int numberObjectOut = Convert.ToInt32(dataGridViewFuture1.Rows[0].Cells["NumberObjectOut"].Value);

                if (dataGridViewFuture1.CurrentRow != null)
                {
                    if (сountAllRowsFuture1 == 1)
                    {
                        future1ToolStripButtonToBegin.Enabled = false;
                        future1ToolStripButtonBack.Enabled = false;
                        future1ToolStripButtonForward.Enabled = false;
                        future1ToolStripButtonToEnd.Enabled = false;
                        future1ToolStripTextBox.Enabled = false;
                    }
                    else if (numberObjectOut == 1)
                    {
                        future1ToolStripButtonToBegin.Enabled = false;
                        future1ToolStripButtonBack.Enabled = false;
                        future1ToolStripButtonForward.Enabled = true;
                        future1ToolStripButtonToEnd.Enabled = true;
                    }
                    else if (сountAllRowsFuture1 == numberObjectOut)
                    {
                        future1ToolStripButtonToBegin.Enabled = true;
                        future1ToolStripButtonBack.Enabled = true;
                        future1ToolStripButtonForward.Enabled = false;
                        future1ToolStripButtonToEnd.Enabled = false;
                    }
                    else
                    {
                        future1ToolStripButtonToBegin.Enabled = true;
                        future1ToolStripButtonBack.Enabled = true;
                        future1ToolStripButtonForward.Enabled = true;
                        future1ToolStripButtonToEnd.Enabled = true;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same rules as navigatorPast1 for the second Future toolbar, with exceptions dropped
        /// silently as in navigatorFuture1.
        /// </summary>
        private void navigatorFuture2()
        {
            try
            {
                dataGridViewFuture2.Select();

                int numberObjectOut = Convert.ToInt32(dataGridViewFuture2.Rows[0].Cells["NumberObjectOut"].Value);

                if (dataGridViewFuture2.CurrentRow != null)
                {
                    if (сountAllRowsFuture2 == 1)
                    {
                        future2ToolStripButtonToBegin.Enabled = false;
                        future2ToolStripButtonBack.Enabled = false;
                        future2ToolStripButtonForward.Enabled = false;
                        future2ToolStripButtonToEnd.Enabled = false;
                        future2ToolStripTextBox.Enabled = false;
                    }
                    else if (numberObjectOut == 1)
                    {
                        future2ToolStripButtonToBegin.Enabled = false;
                        future2ToolStripButtonBack.Enabled = false;
                        future2ToolStripButtonForward.Enabled = true;
                        future2ToolStripButtonToEnd.Enabled = true;
                    }
                    else if (сountAllRowsFuture2 == numberObjectOut)
                    {
                        future2ToolStripButtonToBegin.Enabled = true;
                        future2ToolStripButtonBack.Enabled = true;
                        future2ToolStripButtonForward.Enabled = false;
                        future2ToolStripButtonToEnd.Enabled = false;
                    }
                    else
                    {
                        future2ToolStripButtonToBegin.Enabled = true;
                        future2ToolStripButtonBack.Enabled = true;
                        future2ToolStripButtonForward.Enabled = true;
                        future2ToolStripButtonToEnd.Enabled = true;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns the highest NumberObjectOut in tempObjectPast1, used as the number of pages.
        /// Numbers are taken as running 1 to that maximum; the values 1, 1, 2, 4 give 4 even though
        /// page 3 has no rows.
        /// </summary>
        private int rowsCountPast1()
        {
            int count = 0;

            try
            {
                List<int> listNumberOut = new List<int>();
                // The empty list created on the line above is replaced by the list returned from
                // getListInt for the NumberObjectOut column of the whole table.
                listNumberOut = getFromBase.getListInt(_connectionTempTable, "tempObjectPast1", null, "NumberObjectOut", null);
                // Max throws on an empty list, so an empty table keeps the count at 0.
                if (listNumberOut.Count() != 0)
                    count = listNumberOut.Max();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // On an error the message is shown and 0 is returned, just as for an empty table.
            return count;

        }

        /// <summary>
        /// Same as rowsCountPast1, for tempObjectPast2.
        /// </summary>
        private int rowsCountPast2()
        {
            int count = 0;

            try
            {
                List<int> listNumberOut = new List<int>();
                listNumberOut = getFromBase.getListInt(_connectionTempTable, "tempObjectPast2", null, "NumberObjectOut", null);
                if (listNumberOut.Count() != 0)
                    count = listNumberOut.Max();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return count;
        }

        /// <summary>
        /// Same as rowsCountPast1, for tempObjectPast3.
        /// </summary>
        private int rowsCountPast3()
        {
            int count = 0;

            try
            {
                List<int> listNumberOut = new List<int>();
                listNumberOut = getFromBase.getListInt(_connectionTempTable, "tempObjectPast3", null, "NumberObjectOut", null);
                if (listNumberOut.Count() != 0)
                    count = listNumberOut.Max();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return count;
        }

        /// <summary>
        /// Same as rowsCountPast1, for tempObjectFuture1.
        /// </summary>
        private int rowsCountFuture1()
        {
            int count = 0;

            try
            {
                List<int> listNumberOut = new List<int>();
                listNumberOut = getFromBase.getListInt(_connectionTempTable, "tempObjectFuture1", null, "NumberObjectOut", null);
                if (listNumberOut.Count() != 0)
                    count = listNumberOut.Max();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return count;
        }

        /// <summary>
        /// Same as rowsCountPast1, for tempObjectFuture2.
        /// </summary>
        private int rowsCountFuture2()
        {
            int count = 0;

            try
            {
                List<int> listNumberOut = new List<int>();
                listNumberOut = getFromBase.getListInt(_connectionTempTable, "tempObjectFuture2", null, "NumberObjectOut", null);
                if (listNumberOut.Count() != 0)
                    count = listNumberOut.Max();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return count;
        }

        /// <summary>
        /// Moves the first Past grid one page forward. No upper bound is checked here; the Forward
        /// button is disabled on the last page by the navigator, and that is what keeps the number
        /// in range.
        /// </summary>
        private void toNextRowPast1()
        {
            try
            {
                // Commits any cell edit in progress before the grid's data source is replaced.
                dataGridViewPast1.EndEdit();
                // This call works on the page still shown; the state for the new page comes from
                // the DataBindingComplete handler during the rebuild.
                navigatorPast1();

                // Increments the stored page number that buildObjectPast1 puts in its query.
                numberRowPast1++;

                // Reloads the grid for the new page and refreshes total, text box and label.
                buildObjectPast1();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves one page back; page 1 is protected only because the navigator disables Back there.
        /// </summary>
        private void toPreviousRowPast1()
        {
            try
            {
                dataGridViewPast1.EndEdit();
                navigatorPast1();

                // From page 1 this would give 0, which matches no rows and turns the tab into its
                // empty state.
                numberRowPast1--;

                buildObjectPast1();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Jumps to the last page, taking its number from a fresh count instead of the stored
        /// total.
        /// </summary>
        private void toLastRowPast1()
        {
            try
            {
                dataGridViewPast1.EndEdit();
                navigatorPast1();

                // An empty table returns 0 here, so the page number becomes 0.
                numberRowPast1 = rowsCountPast1();

                buildObjectPast1();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Jumps to page 1 whatever the current page is.
        /// </summary>
        private void toFirstRowPast1()
        {
            try
            {
                dataGridViewPast1.EndEdit();
                navigatorPast1();

                // Page numbers start at 1, matching the field's starting value.
                numberRowPast1 = 1;

                buildObjectPast1();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Next, previous, last and first for the second Past grid follow the same steps as their
        /// first Past versions, on numberRowPast2 and buildObjectPast2.
        /// </summary>
        private void toNextRowPast2()
        {
            try
            {
                dataGridViewPast2.EndEdit();
                navigatorPast2();

                numberRowPast2++;

                buildObjectPast2();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toPreviousRowPast2()
        {
            try
            {
                dataGridViewPast2.EndEdit();
                navigatorPast2();

                numberRowPast2--;

                buildObjectPast2();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toLastRowPast2()
        {
            try
            {
                dataGridViewPast2.EndEdit();
                navigatorPast2();

                numberRowPast2 = rowsCountPast2();

                buildObjectPast2();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toFirstRowPast2()
        {
            try
            {
                dataGridViewPast2.EndEdit();
                navigatorPast2();

                numberRowPast2 = 1;

                buildObjectPast2();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Next, previous, last and first for the third Past grid follow the same steps as their
        /// first Past versions, on numberRowPast3 and buildObjectPast3.
        /// </summary>
        private void toNextRowPast3()
        {
            try
            {
                dataGridViewPast3.EndEdit();
                navigatorPast3();

                numberRowPast3++;

                buildObjectPast3();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toPreviousRowPast3()
        {
            try
            {
                dataGridViewPast3.EndEdit();
                navigatorPast3();

                numberRowPast3--;

                buildObjectPast3();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toLastRowPast3()
        {
            try
            {
                dataGridViewPast3.EndEdit();
                navigatorPast3();

                numberRowPast3 = rowsCountPast3();

                buildObjectPast3();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toFirstRowPast3()
        {
            try
            {
                dataGridViewPast3.EndEdit();
                navigatorPast3();

                numberRowPast3 = 1;

                buildObjectPast3();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Next, previous, last and first for the first Future grid follow the same steps as their
        /// first Past versions, on numberRowFuture1 and buildObjectFuture1.
        /// </summary>
        private void toNextRowFuture1()
        {
            try
            {
                dataGridViewFuture1.EndEdit();
                navigatorFuture1();

                numberRowFuture1++;

                buildObjectFuture1();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toPreviousRowFuture1()
        {
            try
            {
                dataGridViewFuture1.EndEdit();
                navigatorFuture1();

                numberRowFuture1--;

                buildObjectFuture1();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toLastRowFuture1()
        {
            try
            {
                dataGridViewFuture1.EndEdit();
                navigatorFuture1();

                numberRowFuture1 = rowsCountFuture1();

                buildObjectFuture1();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toFirstRowFuture1()
        {
            try
            {
                dataGridViewFuture1.EndEdit();
                navigatorFuture1();

                numberRowFuture1 = 1;

                buildObjectFuture1();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Next, previous, last and first for the second Future grid follow the same steps as their
        /// first Past versions, on numberRowFuture2 and buildObjectFuture2.
        /// </summary>
        private void toNextRowFuture2()
        {
            try
            {
                dataGridViewFuture2.EndEdit();
                navigatorFuture2();

                numberRowFuture2++;

                buildObjectFuture2();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toPreviousRowFuture2()
        {
            try
            {
                dataGridViewFuture2.EndEdit();
                navigatorFuture2();

                numberRowFuture2--;

                buildObjectFuture2();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toLastRowFuture2()
        {
            try
            {
                dataGridViewFuture2.EndEdit();
                navigatorFuture2();

                numberRowFuture2 = rowsCountFuture2();

                buildObjectFuture2();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toFirstRowFuture2()
        {
            try
            {
                dataGridViewFuture2.EndEdit();
                navigatorFuture2();

                numberRowFuture2 = 1;

                buildObjectFuture2();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user jump to a page by typing its number into the first Past toolbar. It runs
        /// for every text change, both typed and set in code by buildObjectPast1, so each button
        /// move also passes through here and rebuilds the page once more with the same number.
        /// </summary>
        private void past1ToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With no current row the grid is empty or not yet selected, and typed text is
                // ignored; this also skips the first text assignment made while the constructor is
                // still building the grids.
                if (dataGridViewPast1.CurrentRow != null)
                {
                    // Counts again so the upper bound matches the table as it is now.
                    сountAllRowsPast1 = rowsCountPast1();

                    // Convert.ToInt32 throws on empty or non-numeric text, so such input reaches
                    // the catch here before the check below runs.
                    int val = Convert.ToInt32(past1ToolStripTextBox.Text);
                    // Accepts only 1 to the total; with a total of 4, typing 5 or 0 throws and
                    // ends in the catch.
                    if (string.IsNullOrEmpty(past1ToolStripTextBox.Text) || !int.TryParse(past1ToolStripTextBox.Text, out val) || val > сountAllRowsPast1 || val < 1)
                        throw new Exception(getCulture.getMessage(187));

                    // The text has passed all checks, so it becomes the new current page.
                    numberRowPast1 = Convert.ToInt32(past1ToolStripTextBox.Text);

                    // The rebuild writes the same number back into the box; the text does not
                    // change, so this handler is not raised again.
                    buildObjectPast1();
                }
            }
            catch (Exception)
            {
                // Puts the last good page number back in the box, which raises this handler once
                // more; that pass accepts the number and rebuilds the current page.
                past1ToolStripTextBox.Text = numberRowPast1 + "";
                // Focus returns to the box so the user can type again after closing the message.
                past1ToolStripTextBox.Focus();
                MessageBox.Show(getCulture.getMessage(187), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same checks and jump as the first Past text box, for the second Past grid.
        /// </summary>
        private void past2ToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewPast2.CurrentRow != null)
                {
                    сountAllRowsPast2 = rowsCountPast2();

                    int val = Convert.ToInt32(past2ToolStripTextBox.Text);
                    if (string.IsNullOrEmpty(past2ToolStripTextBox.Text) || !int.TryParse(past2ToolStripTextBox.Text, out val) || val > сountAllRowsPast2 || val < 1)
                        throw new Exception(getCulture.getMessage(187));

                    numberRowPast2 = Convert.ToInt32(past2ToolStripTextBox.Text);

                    buildObjectPast2();
                }
            }
            catch (Exception)
            {
                past2ToolStripTextBox.Text = numberRowPast2 + "";
                past2ToolStripTextBox.Focus();
                MessageBox.Show(getCulture.getMessage(187), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same checks and jump as the first Past text box, for the third Past grid.
        /// </summary>
        private void past3ToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewPast3.CurrentRow != null)
                {
                    сountAllRowsPast3 = rowsCountPast3();

                    int val = Convert.ToInt32(past3ToolStripTextBox.Text);
                    if (string.IsNullOrEmpty(past3ToolStripTextBox.Text) || !int.TryParse(past3ToolStripTextBox.Text, out val) || val > сountAllRowsPast3 || val < 1)
                        throw new Exception(getCulture.getMessage(187));

                    numberRowPast3 = Convert.ToInt32(past3ToolStripTextBox.Text);

                    buildObjectPast3();
                }
            }
            catch (Exception)
            {
                past3ToolStripTextBox.Text = numberRowPast3 + "";
                past3ToolStripTextBox.Focus();
                MessageBox.Show(getCulture.getMessage(187), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same checks and jump as the first Past text box, for the first Future grid.
        /// </summary>
        private void future1ToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewFuture1.CurrentRow != null)
                {
                    сountAllRowsFuture1 = rowsCountFuture1();

                    int val = Convert.ToInt32(future1ToolStripTextBox.Text);
                    if (string.IsNullOrEmpty(future1ToolStripTextBox.Text) || !int.TryParse(future1ToolStripTextBox.Text, out val) || val > сountAllRowsFuture1 || val < 1)
                        throw new Exception(getCulture.getMessage(187));

                    numberRowFuture1 = Convert.ToInt32(future1ToolStripTextBox.Text);

                    buildObjectFuture1();
                }
            }
            catch (Exception)
            {
                future1ToolStripTextBox.Text = numberRowFuture1 + "";
                future1ToolStripTextBox.Focus();
                MessageBox.Show(getCulture.getMessage(187), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same checks and jump as the first Past text box, for the second Future grid.
        /// </summary>
        private void future2ToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewFuture2.CurrentRow != null)
                {
                    сountAllRowsFuture2 = rowsCountFuture2();

                    int val = Convert.ToInt32(future2ToolStripTextBox.Text);
                    if (string.IsNullOrEmpty(future2ToolStripTextBox.Text) || !int.TryParse(future2ToolStripTextBox.Text, out val) || val > сountAllRowsFuture2 || val < 1)
                        throw new Exception(getCulture.getMessage(187));

                    numberRowFuture2 = Convert.ToInt32(future2ToolStripTextBox.Text);

                    buildObjectFuture2();
                }
            }
            catch (Exception)
            {
                future2ToolStripTextBox.Text = numberRowFuture2 + "";
                future2ToolStripTextBox.Focus();
                MessageBox.Show(getCulture.getMessage(187), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The Click handlers from here on each call one navigation method: To Begin goes to the
        /// first page, Back to the previous one, Forward to the next, To End to the last, for the
        /// Past grid whose number is in the name.
        /// </summary>
        private void past1ToolStripButtonToBegin_Click(object sender, EventArgs e)
        {
            toFirstRowPast1();
        }

        private void past2ToolStripButtonToBegin_Click(object sender, EventArgs e)
        {
            toFirstRowPast2();
        }

        private void past3ToolStripButtonToBegin_Click(object sender, EventArgs e)
        {
            toFirstRowPast3();
        }

        private void past1ToolStripButtonBack_Click(object sender, EventArgs e)
        {
            toPreviousRowPast1();
        }

        private void past2ToolStripButtonBack_Click(object sender, EventArgs e)
        {
            toPreviousRowPast2();
        }

        private void past3ToolStripButtonBack_Click(object sender, EventArgs e)
        {
            toPreviousRowPast3();
        }

        private void past1ToolStripButtonForward_Click(object sender, EventArgs e)
        {
            toNextRowPast1();
        }

        private void past2ToolStripButtonForward_Click(object sender, EventArgs e)
        {
            toNextRowPast2();
        }

        private void past3ToolStripButtonForward_Click(object sender, EventArgs e)
        {
            toNextRowPast3();
        }

        private void past1ToolStripButtonToEnd_Click(object sender, EventArgs e)
        {
            toLastRowPast1();
        }

        private void past2ToolStripButtonToEnd_Click(object sender, EventArgs e)
        {
            toLastRowPast2();
        }

        private void past3ToolStripButtonToEnd_Click(object sender, EventArgs e)
        {
            toLastRowPast3();
        }

        /// <summary>
        /// The same four kinds of handlers for the two Future grids, each passing straight to its
        /// navigation method.
        /// </summary>
        private void future1ToolStripButtonToBegin_Click(object sender, EventArgs e)
        {
            toFirstRowFuture1();
        }

        private void future2ToolStripButtonToBegin_Click(object sender, EventArgs e)
        {
            toFirstRowFuture2();
        }

        private void future1ToolStripButtonBack_Click(object sender, EventArgs e)
        {
            toPreviousRowFuture1();
        }

        private void future2ToolStripButtonBack_Click(object sender, EventArgs e)
        {
            toPreviousRowFuture2();
        }

        private void future1ToolStripButtonForward_Click(object sender, EventArgs e)
        {
            toNextRowFuture1();
        }

        private void future2ToolStripButtonForward_Click(object sender, EventArgs e)
        {
            toNextRowFuture2();
        }

        private void future1ToolStripButtonToEnd_Click(object sender, EventArgs e)
        {
            toLastRowFuture1();
        }

        private void future2ToolStripButtonToEnd_Click(object sender, EventArgs e)
        {
            toLastRowFuture2();
        }

        /// <summary>
        /// Raised for any item on the toolbar, including the text box, label and the two buttons at
        /// the end that have no Click handler, so each click re-checks the button states and gives
        /// focus back to the grid.
        /// </summary>
        private void toolStripPast1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            navigatorPast1();
        }

        private void toolStripPast2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            navigatorPast2();
        }

        private void toolStripPast3_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            navigatorPast3();
        }

        /// <summary>
        /// Unlike the Past versions, the Future navigators drop errors silently, so an empty Future
        /// grid gives no message here.
        /// </summary>
        private void toolStripFuture1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            navigatorFuture1();
        }

        private void toolStripFuture2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            navigatorFuture2();
        }

        /// <summary>
        /// F10 closes the form from any of the six grids; every grid has its own copy of this
        /// handler and reacts to no other key.
        /// </summary>
        private void dataGridViewPresent_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F10)
                    Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewPast1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F10)
                    Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewPast2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F10)
                    Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewPast3_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F10)
                    Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewFuture1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F10)
                    Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewFuture2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F10)
                    Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saving the size comes first; the second step is outside any try, so an exception there
        /// is not caught by this form.
        /// </summary>
        private void CompositionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the size the user left the window at, which setSizeWindow reads the next time
            // the form opens.
            writeParameters();

            // Closes the connection held by getComposition; neither connection passed to the
            // constructor is closed here.
            getComposition.connectionStartContragent.Close();
        }

        /// <summary>
        /// Writes the form's current Width and Height into the two Parameter rows named
        /// compositionWidth and compositionHeight on the main connection.
        /// </summary>
        private void writeParameters()
        {
            try
            {
                // The width is concatenated into the SQL as an int; if no row has that name the
                // update changes nothing and raises no error.
                OleDbCommand command1 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + Width + " WHERE NameParameter LIKE \"compositionWidth\"", _connection);
                command1.ExecuteNonQuery();

                // Height goes to its own row in a second statement; if the first update throws,
                // this one does not run.
                OleDbCommand command2 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + Height + " WHERE NameParameter LIKE \"compositionHeight\"", _connection);
                command2.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the saved width and height from the Parameter table and applies them, then centres
        /// the form. Only the rows named compositionWidth and compositionHeight matter; stored
        /// values 800 and 600 give an 800 by 600 window.
        /// </summary>
        private void setSizeWindow()
        {
            try
            {
                int width = 0;
                int height = 0;

                // Reads the whole Parameter table and picks out the two rows in the loop below,
                // instead of asking for them by name.
                OleDbCommand command = new OleDbCommand("SELECT * FROM Parameter", _connection);
                OleDbDataReader reader = command.ExecuteReader();

                // If a name occurs more than once, the last row read wins.
                while (reader.Read())
                {
                    if (reader["NameParameter"].ToString() == "compositionWidth")
                        width = Convert.ToInt32(reader["ValueParameter"]);
                    if (reader["NameParameter"].ToString() == "compositionHeight")
                        height = Convert.ToInt32(reader["ValueParameter"]);
                }

                // The reader has to be closed before the connection can run another command.
                reader.Close();

                // Zero, either stored or because the row is missing, keeps the size from the
                // designer resources.
                if (width != 0)
                    Width = width;
                if (height != 0)
                    Height = height;

                // Centring runs only when everything above succeeded; a failed read shows the
                // error and leaves the window where it starts.
                CenterToScreen();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
