/*
 * Shows one object in the middle grid (sizeableGridViewCurrent) and the objects linked to it. Grid
 * 1 lists rows of Objects whose Minus equals the current object's Plus, and grid 3 lists rows
 * whose Plus equals its Minus. pictureBoxFill draws a gray line from each side grid to the middle
 * one. The constructor restores the saved layout from VisualLinkParameter, fills all three grids
 * and sets the minimum window size, and closing the form saves the layout back. The toolbar and
 * context menu either re-centre the form on a side-grid row or close it after setting typeCrossing
 * and the public _current* fields. When the linked operation has TypeOperation 9 or 5, the side
 * grid is read from another user's database file found through Delivery.accdb.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;

namespace PrivoRio
{
    public partial class VisualLinkForm : Form
    {
        /// <summary>
        /// Set by a MouseDown inside the top 20 pixels of any grid and cleared by MouseUp or
        /// MouseLeave; while it is true, sizeableGridViewCurrent_MouseMove drags the grid under the
        /// mouse.
        /// </summary>
        private bool canMove;
        /// <summary>
        /// Mouse position inside the grid at MouseDown; the move handlers subtract it so the grid
        /// keeps the same offset under the cursor while it is dragged.
        /// </summary>
        private Point p;
        /// <summary>
        /// True only between a left-button MouseDown in the drag band and the following left-button
        /// MouseUp.
        /// </summary>
        private bool isDouwn;
        private Point prevLocation;
        private MainForm _mainForm;
        /// <summary>
        /// Connection for the Objects and Operations queries. It starts as the constructor's
        /// connection and is replaced by a newly opened user database in
        /// toolStripButtonToCurrent_Click.
        /// </summary>
        private OleDbConnection _connection;
        private OleDbConnection _connectionTempTable;
        /// <summary>
        /// Always keeps the constructor's connection, even after _connection is swapped, so the
        /// layout parameters are read and written in the same database.
        /// </summary>
        private OleDbConnection _connectionOld;
        /// <summary>
        /// ID of the object shown in the middle grid. rebuildCurrentObject overwrites it from the
        /// chosen row before the form closes with a typeCrossing value.
        /// </summary>
        public int _currentIDObject;
        /// <summary>
        /// Type code of the current object; getNewTypeObject turns it into the one-letter tag shown
        /// in the TypeCurrent column.
        /// </summary>
        private int _currentTypeObject;
        /// <summary>
        /// Operation ID that getOldObjects matches against the Minus column of Objects to fill grid
        /// 1.
        /// </summary>
        public int _currentPlusObject;
        /// <summary>
        /// Operation ID that getFutureObjects matches against the Plus column of Objects to fill
        /// grid 3; it is set to -1 when the chosen row has an empty Minus cell.
        /// </summary>
        public int _currentMinusObject;
        /// <summary>
        /// Used as the ID filter when grid 1 is read from another user's database; it is -1 when
        /// the chosen row has no OldID.
        /// </summary>
        private int _currentOldID;
        private int currentObjectID;
        /// <summary>
        /// True from the end of the constructor until the Shown event. During that time
        /// switchButtons enables the go-to and plus actions even though no grid has focus yet.
        /// </summary>
        private bool start;
        /// <summary>
        /// Table bound to grid 1; each refill creates a new one rather than clearing the old one.
        /// </summary>
        private DataTable tbPreviousObject;
        /// <summary>
        /// Table bound to grid 3; each refill creates a new one, as for grid 1.
        /// </summary>
        private DataTable tbNextObject;

        /// <summary>
        /// Side grids that pictureBoxFill_Paint_1 connects to the middle grid with a line, one line
        /// per entry.
        /// </summary>
        List<DataGridView> myTables = new List<DataGridView>();
        /// <summary>
        /// Used only to read the TypeOperation of an operation, which picks between the local query
        /// and the delivery lookup.
        /// </summary>
        SelectFromBase getFromBase = new SelectFromBase();
        /// <summary>
        /// Source of every user-visible text; each message is fetched by its numeric ID.
        /// </summary>
        Culture getCulture = new Culture();
        Composition getComposition = new Composition();

        /// <summary>
        /// Shown in the NameObjectCurrent column of the single middle row.
        /// </summary>
        private string _currentNameObject = "";

        /// <summary>
        /// Owner of the current object. It also names the user database file opened by
        /// toolStripButtonToCurrent_Click and is the Receiver or Sender value looked up in
        /// DeliveryTable. rebuildCurrentObject replaces it only with a non-empty user cell.
        /// </summary>
        public string _userName = "";
        private string _userNameStart = "";

        /// <summary>
        /// Stays -1 when the form is closed any other way: the close button, Escape through
        /// CancelButton, F10 or Ctrl+Enter.
        /// </summary>
        public int typeCrossing = -1; // 0 - Go to object; 1 - Operation plus; 2 - Operation minus

        /// <summary>
        /// Owner name that sizeableGridView1_DataBindingComplete writes into every User1 cell. It
        /// is either _userName or the sender found in Delivery.accdb.
        /// </summary>
        private string user1String = "";
        /// <summary>
        /// Owner name written into every User3 cell of grid 3. It is either _userName or the
        /// receiver found in Delivery.accdb.
        /// </summary>
        private string user3String = "";

        /// <summary>
        /// Takes the object to centre on and the connections to read from. It stores the caller's
        /// state, applies the saved layout, builds the three grids and then sets the minimum size.
        /// The order matters: readParameters must run before updateMinimumSize, which measures the
        /// restored grid positions.
        /// </summary>
        public VisualLinkForm(int currentIDObject, int currentTypeObject, int currentPlusObject, int currentMinusObject, 
            string currentNameObject, MainForm mainForm, OleDbConnection connection, string userName, 
            int currentOldID, OleDbConnection connectionTempTable)
        {
            // Any exception during construction is swallowed, so the form can still open, for
            // example with the designer layout or with empty grids.
            try { 
            InitializeComponent();
            // Mono rebuilds a bound grid's columns when its handle is created, so the handles come first
            IntPtr handle = sizeableGridView1.Handle, handle3 = sizeableGridView3.Handle;

            _connection = connection;
            // Both fields start as the same connection object; only _connection is ever
            // reassigned.
            _connectionOld = connection;
            _currentIDObject = currentIDObject;
            _currentNameObject = currentNameObject;
            _currentTypeObject = currentTypeObject;
            _currentPlusObject = currentPlusObject;
            _currentMinusObject = currentMinusObject;
            _mainForm = mainForm;
            _userName = userName;
            _userNameStart = userName;
            _currentOldID = currentOldID;
            _connectionTempTable = connectionTempTable;

            // Only the two side grids are listed; the middle grid is the fixed endpoint of every
            // connector line.
            myTables.Add(sizeableGridView1);
            myTables.Add(sizeableGridView3);

            // A parameter row missing from VisualLinkParameter leaves its value at 0, so the
            // matching grid gets zero size or sits at the panel's origin.
            readParameters();

            // Set before rebuildWin so the switchButtons call at the end of addToTableAll enables
            // the object actions for the first display.
            start = true;

            // rebuildWin clears the middle grid, refills all three grids from _connection and then
            // drops every selection.
            rebuildWin(); // Для выбора новой таблицы пользователей - опять заполнить окно данными

            // Runs after readParameters has moved the side grids, so the minimum size covers their
            // restored positions.
            updateMinimumSize();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the whole view around the _current* fields. Clearing the middle grid first
        /// matters because addToCurrentTable appends a row, so each call from
        /// toolStripButtonToCurrent_Click would otherwise add another row. deselectTable runs last
        /// so no grid keeps a selection left over from data binding.
        /// </summary>
        private void rebuildWin()
        {
            try { 

            sizeableGridViewCurrent.Rows.Clear();

            addToTableAll();

            deselectTable();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Chooses the owner shown in labelOwner. It defaults to the UserCurrent cell of the middle
        /// row and is overridden by the User1 or User3 cell of the selected row in a focused side
        /// grid. Example: the middle row's owner is A and grid 3 has focus with a selected row
        /// whose User3 is B, so the label shows B.
        /// </summary>
        private void rebuildOwner()
        {
            try { 

            string owner = "";

            labelOwner.Text = "";

            // Fallback owner. The middle grid holds at most the single row added by
            // addToCurrentTable.
            if (sizeableGridViewCurrent.Rows.Count > 0 && sizeableGridViewCurrent.Rows[0].Cells["UserCurrent"].Value != null)
            {
                owner = sizeableGridViewCurrent.Rows[0].Cells["UserCurrent"].Value.ToString();
            }

            // A side grid counts only while it has focus, so after focus leaves it the label falls
            // back to the middle row's owner.
            if (sizeableGridView1.Focused && sizeableGridView1.SelectedRows.Count > 0 && sizeableGridView1.SelectedRows[0].Cells["User1"].Value != null)
            {
                owner = sizeableGridView1.SelectedRows[0].Cells["User1"].Value.ToString();
            }
            else
            if (sizeableGridView3.Focused && sizeableGridView3.SelectedRows.Count > 0 && sizeableGridView3.SelectedRows[0].Cells["User3"].Value != null)
            {
                owner = sizeableGridView3.SelectedRows[0].Cells["User3"].Value.ToString();
            }

            // The label reads message 398, a colon and the owner. An empty owner still produces
            // the prefix.
            labelOwner.Text = getCulture.getMessage(398) + ": " + owner;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the current row of the focused grid into the _current* fields that rebuildWin and
        /// the caller read. The side grids use the column names of the Objects query, while the
        /// middle grid uses its designer column names; TypeObject is named the same in both. If no
        /// grid has focus, dataGrid stays null, the next call throws, the exception is caught and
        /// the fields keep their old values.
        /// </summary>
        private void rebuildCurrentObject()
        {
            try { 

            DataGridView dataGrid = null;
            string user = "";
            string ID = "";
            string nameObject = "";
            string typeObject = "";
            string plus = "";
            string minus = "";
            string oldID = "";

            // Focus is tested in the order grid 1, grid 3, middle grid; at most one control has
            // focus, so the order only matters if none does.
            if (sizeableGridView1.Focused)
            {
                dataGrid = sizeableGridView1;

                user = "User1";
                ID = "ID";
                nameObject = "NameObject";
                typeObject = "TypeObject";
                plus = "Plus";
                minus = "Minus";
                oldID = "OldID";
            }
            else
            if (sizeableGridView3.Focused)
            {
                dataGrid = sizeableGridView3;

                user = "User3";
                ID = "ID";
                nameObject = "NameObject";
                typeObject = "TypeObject";
                plus = "Plus";
                minus = "Minus";
                oldID = "OldID";
            }
            else
            if (sizeableGridViewCurrent.Focused)
            {
                dataGrid = sizeableGridViewCurrent;

                user = "UserCurrent";
                ID = "IDCurrent";
                nameObject = "NameObjectCurrent";
                typeObject = "TypeObject";
                plus = "PlusCurrent";
                minus = "MinusCurrent";
                oldID = "OldIDCurrent";
            }

            dataGrid.Select();
            // A grid without a CurrentRow throws here, before any field has changed.
            _currentIDObject = Convert.ToInt32(dataGrid.CurrentRow.Cells[ID].Value);
            _currentNameObject = dataGrid.CurrentRow.Cells[nameObject].Value.ToString();
            _currentTypeObject = Convert.ToInt32(dataGrid.CurrentRow.Cells[typeObject].Value);
            _currentPlusObject = Convert.ToInt32(dataGrid.CurrentRow.Cells[plus].Value);

            // The user cell of a side row is filled by the DataBindingComplete handlers; an empty
            // cell keeps the previous _userName.
            if ((dataGrid.CurrentRow.Cells[user].Value != null) && (dataGrid.CurrentRow.Cells[user].Value.ToString() != ""))
            {
                _userName = dataGrid.CurrentRow.Cells[user].Value.ToString();
            }
            // An empty or missing Minus becomes -1, which later becomes the Plus filter for grid 3
            // in getFutureObjects.
            if ((dataGrid.CurrentRow.Cells[minus].Value != null) && (dataGrid.CurrentRow.Cells[minus].Value.ToString() != ""))
            {
                _currentMinusObject = Convert.ToInt32(dataGrid.CurrentRow.Cells[minus].Value);
            }
            else
            {
                _currentMinusObject = -1;
            }
            // The middle grid's OldIDCurrent is checked like the others; a blank value becomes -1.
            if((dataGrid.CurrentRow.Cells[oldID] != null) && (dataGrid.CurrentRow.Cells[oldID].Value != null) && (dataGrid.CurrentRow.Cells[oldID].Value.ToString() != ""))
            {
                _currentOldID = Convert.ToInt32(dataGrid.CurrentRow.Cells[oldID].Value.ToString());
            }
            else
            {
                _currentOldID = -1;
            }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Leaving the grid or the form cancels a drag, so moving back in without a new MouseDown
        /// does not move the grid.
        /// </summary>
        private void VisualLinkForm_MouseLeave(object sender, EventArgs e)
        {
            canMove = false;
        }

        /// <summary>
        /// Starts a drag only when the press is within the top 20 pixels of the grid, the column
        /// header band. Example: a press at Y = 35 in a data row returns at once, while Y = 12 sets
        /// canMove.
        /// </summary>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            try { 

            double MouseY = e.Y;
            if ((MouseY < 0) || (MouseY > 20))
            {
                return;
            }

            // canMove is set for any mouse button, and the drag handler wired to the grids tests
            // only canMove.
            canMove = true;
            p = e.Location;

            if (e.Button == MouseButtons.Left)
            {
                isDouwn = true;
                prevLocation = e.Location;
            }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any button release ends the drag; isDouwn is reset only for the left button.
        /// </summary>
        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            try { 

            canMove = false;

            if (e.Button == MouseButtons.Left)
            {
                isDouwn = false;
            }
            }
            catch (Exception)
            {
            }
        }

        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            try { 

            if (canMove && isDouwn && e.Button == MouseButtons.Left)
            {
                sizeableGridView1 = (SizeableGridView)sender;
                sizeableGridView1.Top += e.Y - p.Y;
                sizeableGridView1.Left += e.X - p.X;

                prevLocation = e.Location;
            }
            }
            catch (Exception)
            {
            }
        }

        private void sizeableGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void VisualLinkForm_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Wired to MouseMove of all three grids; it moves the grid under the mouse while canMove
        /// is set. The new top is clamped between 25 and pictureBoxFill height minus grid height
        /// minus 25, and the new left between 0 and pictureBoxFill width minus grid width. Example:
        /// picture height 300, grid height 166, Top 100, e.Y 30, p.Y 10 gives 120, limited to 300 -
        /// 166 - 25 = 109.
        /// </summary>
        private void sizeableGridViewCurrent_MouseMove(object sender, MouseEventArgs e)
        {
            try { 

            SizeableGridView currentGrid = (SizeableGridView)sender;
            int gridTop = currentGrid.Top;
            int gridLeft = currentGrid.Left;
            int gridWidth = currentGrid.Width;
            int gridHeight = currentGrid.Height;
            int fromPanel = 25;
            int toPanel;
            int heightPictureBox;

            heightPictureBox = pictureBoxFill.Size.Height;
            toPanel = heightPictureBox - gridHeight - 25;

            // The point's X holds the clamped top and its Y the clamped left, and the assignments
            // below use them that way. Math.Max is applied last, so when toPanel is below 25 the
            // top becomes 25.
            Point a = new Point(Math.Max(Math.Min(gridTop + e.Y - p.Y, toPanel), fromPanel),
                Math.Max(Math.Min(gridLeft + e.X - p.X, this.pictureBoxFill.Size.Width - gridWidth), 0));

            if (canMove == true)
            {
                // Brings the dragged grid to the top of the z-order so it is drawn over any grid
                // it passes.
                currentGrid.BringToFront();
                currentGrid.Top = a.X;
                currentGrid.Left = a.Y;
                // Recomputed on every drag step so the window cannot be shrunk past the moved
                // grid.
                updateMinimumSize();
            }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the form's minimum size from the furthest right and bottom edges of the two side
        /// grids, plus 15 and 62 pixels. The middle grid is not measured. Example: grid 1 at
        /// (12,115) and grid 3 at (201,115), both 169 by 166, give edges 370 and 281, so the
        /// minimum size is 385 by 343.
        /// </summary>
        private void updateMinimumSize()
        {
            try { 

            int xMax = 0;
            int yMax = 0;
            List<SizeableGridView> allGrid = new List<SizeableGridView>();
            allGrid.Add(sizeableGridView1);
            allGrid.Add(sizeableGridView3);

            foreach (SizeableGridView grid in allGrid)
            {
                xMax = Math.Max(xMax, grid.Location.X + grid.Size.Width);
                yMax = Math.Max(yMax, grid.Location.Y + grid.Size.Height);
            }

            xMax += 15;
            yMax += 62;

            this.MinimumSize = new Size(xMax, yMax);

            }
            catch (Exception)
            {
            }
        }

        private void sizeableGridView1_LocationChanged(object sender, EventArgs e)
        {
        }

        private void sizeableGridViewCurrent_LocationChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the picture to white and draws one 2-pixel gray line from each side grid to the
        /// middle grid. Each end is placed on the edge that faces the other grid, judged against
        /// the middle grid's centre. The tests below compare only coordinates, so the lines follow
        /// the grids whenever the picture is repainted.
        /// </summary>
        private void pictureBoxFill_Paint_1(object sender, PaintEventArgs e)
        {
            try { 

                Graphics g = e.Graphics;
                g.Clear(Color.White);
                Pen pen;
                pen = new Pen(Color.Gray, 2);
                for (int i = 0; i < myTables.Count; i++)
                {
                    Point pointTemp = myTables[i].Location;
                    int xSmall = pointTemp.X;
                    int ySmall = pointTemp.Y;

                    pointTemp = sizeableGridViewCurrent.Location;
                    int xBig = pointTemp.X;
                    int yBig = pointTemp.Y;

                    if (myTables[i] == sizeableGridView1)
                    {
                        pen = new Pen(Color.Gray, 2);
                    }
                    else if (myTables[i] == sizeableGridView3)
                    {
                        pen = new Pen(Color.Gray, 2);
                    }

                    int x2 = 0; int y1 = 0; int x1 = 0; int y2 = 0;

                    // The line leaves the side grid's right edge when xSmall is at least half the
                    // middle width left of the middle grid, otherwise its left edge. Example:
                    // middle grid at x = 123 with width 140 gives 123 + 70 = 193. Grid 1 at x = 12
                    // passes (12 + 140 = 152), so x2 = 12 + 169 = 181; grid 3 at x = 201 fails, so
                    // x2 = 201.
                    if (xSmall + sizeableGridViewCurrent.Width <= xBig + (sizeableGridViewCurrent.Width / 2))
                    {
                        x2 = xSmall + myTables[i].Width;
                    }
                    else
                    {
                        x2 = xSmall;
                    }

                    // The line meets the middle grid's left edge when the side grid starts left of
                    // the middle grid's centre, otherwise its right edge. With the same numbers,
                    // grid 1 (12 <= 193) gives x1 = 123 and grid 3 (201 > 193) gives x1 = 263.
                    if (xSmall <= xBig + (sizeableGridViewCurrent.Width / 2))
                    {
                        x1 = xBig;
                    }
                    else
                    {
                        x1 = xBig + sizeableGridViewCurrent.Width;
                    }

                    // The line meets the middle grid's top when the side grid's top is above its
                    // vertical centre, otherwise its bottom. Middle grid at y = 35, height 45: the
                    // centre is 35 + 22 = 57, so a side grid at y = 115 gives y2 = 80.
                    if (ySmall < yBig + (sizeableGridViewCurrent.Height / 2))
                    {
                        y2 = yBig;
                    }
                    else
                    {
                        y2 = yBig + sizeableGridViewCurrent.Height;
                    }

                    // The line leaves the side grid's bottom only when the whole grid is above the
                    // middle grid's centre, otherwise its top. A grid at y = 115 and 166 high
                    // gives y1 = 115.
                    if (ySmall + myTables[i].Height < yBig + (sizeableGridViewCurrent.Height / 2))
                    {
                        y1 = ySmall + myTables[i].Height;
                    }
                    else
                    {
                        y1 = ySmall;
                    }

                    // With the reset layout, the two lines run from (181,115) to (123,80) and from
                    // (201,115) to (263,80).
                    g.DrawLine(pen, x2, y1, x1, y2);
                }

            }
            catch (Exception)
            {
            }
        }

        private void VisualLinkForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Maps type codes 0 to 4 to a single letter for the bold TypeCurrent column; any other
        /// code, negative ones included, gives "?".
        /// </summary>
        private string getNewTypeObject(int trueTypeObject)
        {
            string result = "";

            try { 

            if (trueTypeObject == 0)
            {
                result = "e";
            }
            else if (trueTypeObject == 1)
            {
                result = "h";
            }
            else if (trueTypeObject == 2)
            {
                result = "c";
            }
            else if (trueTypeObject == 3)
            {
                result = "i";
            }
            else if (trueTypeObject == 4)
            {
                result = "t";
            }
            else
            {
                result = "?";
            }

            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Fills the middle row first and then both side grids from the current Plus and Minus
        /// operations, so both queries use the same _current* values. switchButtons runs last so
        /// the buttons match the new data.
        /// </summary>
        private void addToTableAll()
        {
            addToCurrentTable();

            getOldObjects(_currentIDObject, _currentPlusObject, 0);
            getFutureObjects(_currentIDObject, _currentMinusObject, 0);

            switchButtons();
        }

        private void addToCurrentTable()
        {
            try { 

            // The values must follow the designer column order: TypeCurrent, NameObjectCurrent,
            // IDCurrent, TypeObject, PlusCurrent, MinusCurrent, UserCurrent, OldIDCurrent.
            sizeableGridViewCurrent.Rows.Add(new object[] { getNewTypeObject(_currentTypeObject), _currentNameObject, _currentIDObject, _currentTypeObject, _currentPlusObject, _currentMinusObject, _userName, _currentOldID });
            }
            catch (Exception)
            {
            }
        }

        private void sizeableGridViewCurrent_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Fills grid 1 with the objects that feed the current object's Plus operation. It reads
        /// that operation's TypeOperation through _connection; for any value other than 9 it lists
        /// local Objects whose Minus equals the operation. For 9 it finds the sender in
        /// DeliveryTable and reads that sender's own database file instead.
        /// </summary>
        private void getOldObjects(int currentObjectID, int currentObjectPlus, int currentObjectOldID)
        {
            try { 

            // The operation ID is an int, so the concatenated WHERE clause holds only digits and
            // an optional sign.
            int typeOperation = getFromBase.getInt(_connection, "Operations", " WHERE ID = " + currentObjectPlus, "TypeOperation");

            if (typeOperation != 9)
            {
                // Set before DataSource is assigned, because binding raises DataBindingComplete,
                // which copies user1String into the User1 cells.
                user1String = _userName;
                OleDbCommand myCommand = new OleDbCommand(
                    "SELECT ID, NameObject, OldID, TypeObject, Plus, Minus FROM Objects WHERE Minus = " + currentObjectPlus + " ORDER BY Objects.NameObject Asc", _connection);

                tbPreviousObject = new DataTable("PreviousObjects");
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(myCommand);
                dataAdapter.Fill(tbPreviousObject);
                // Binding creates one column for each query column. Only NameObject stays visible,
                // next to the designer columns Type1 and User1, and it fills the remaining width
                // under message 316 as its header.
                sizeableGridView1.DataSource = tbPreviousObject;
                sizeableGridView1.Columns["ID"].Visible = false;
                sizeableGridView1.Columns["OldID"].Visible = false;
                sizeableGridView1.Columns["TypeObject"].Visible = false;
                sizeableGridView1.Columns["Plus"].Visible = false;
                sizeableGridView1.Columns["Minus"].Visible = false;
                sizeableGridView1.Columns["NameObject"].HeaderText = getCulture.getMessage(316);
                sizeableGridView1.Columns["NameObject"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else
            {
                int id;

                id = currentObjectPlus;
                OleDbConnection mConnection = new OleDbConnection();
                // Delivery.accdb sits in the DataBase folder under the application's
                // DataDirectory.
                mConnection.ConnectionString = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD");
                mConnection.Open();

                // The receiver name is passed as an OleDb positional parameter, while the
                // operation ID is concatenated.
                OleDbCommand myCommand = new OleDbCommand("SELECT * FROM DeliveryTable WHERE Receiver = ? AND OperationReceiver = " + id, mConnection);
                myCommand.Parameters.AddWithValue("?", _userName);
                OleDbDataReader reader = myCommand.ExecuteReader();

                string caption = "";
                int operation = 0;

                // When several delivery rows match, the last one read wins. With none, caption
                // stays "" and operation stays 0.
                while (reader.Read())
                {
                    caption = reader["Sender"].ToString();
                    operation = Convert.ToInt32(reader["OperationSender"].ToString());
                }

                reader.Close();

                // The file check uses a path relative to the process's current directory and the
                // caption as the file name.
                FileInfo fileBaseExcel = new FileInfo("DataBase/UserBase/" + caption + ".accdb");
                // With no delivery record, or no file for the sender, a red message goes to
                // labelHelp and grid 1 keeps whatever data source it had before.
                if (caption == "")
                {
                    labelHelp.ForeColor = Color.Red;
                    labelHelp.Text = getCulture.getMessage(317) + " " + getCulture.getMessage(318);
                }
                else
                if (!fileBaseExcel.Exists)
                {
                    labelHelp.ForeColor = Color.Red;
                    labelHelp.Text = getCulture.getMessage(319) + " \"" + caption + "\": " + getCulture.getMessage(320);
                }
                else
                {
                    OleDbConnection mConnectionUser = new OleDbConnection();
                    mConnectionUser.ConnectionString = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\UserBase\{0}.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD", caption);
                    mConnectionUser.Open();

                    // Reads the sender's Objects whose Minus is the sender's operation and whose
                    // ID equals _currentOldID.
                    OleDbCommand myCommandUser = new OleDbCommand(
                        "SELECT ID, NameObject, OldID, TypeObject, Plus, Minus FROM Objects WHERE Minus = " + operation + " AND ID = " + _currentOldID + " ORDER BY Objects.NameObject Asc", mConnectionUser);

                    tbPreviousObject = new DataTable("PreviousObjects");
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter(myCommandUser);
                    dataAdapter.Fill(tbPreviousObject);
                    sizeableGridView1.DataSource = tbPreviousObject;
                    sizeableGridView1.Columns["ID"].Visible = false;
                    sizeableGridView1.Columns["OldID"].Visible = false;
                    sizeableGridView1.Columns["TypeObject"].Visible = false;
                    sizeableGridView1.Columns["Plus"].Visible = false;
                    sizeableGridView1.Columns["Minus"].Visible = false;
                    sizeableGridView1.Columns["NameObject"].HeaderText = getCulture.getMessage(316);
                    sizeableGridView1.Columns["NameObject"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    // In this branch user1String changes after binding;
                    // toolStripButtonToCurrent_Click copies user1String into the User1 cells again
                    // once rebuildWin returns.
                    user1String = caption;

                    mConnectionUser.Close();
                }
            }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirror of getOldObjects for grid 3: it lists the objects produced from the current
        /// object's Minus operation. For TypeOperation 5 it finds the receiver in DeliveryTable
        /// through Sender and OperationSender. It then reads that receiver's file for Objects whose
        /// Plus is the receiver's operation and whose OldID equals _currentIDObject.
        /// </summary>
        private void getFutureObjects(int currentObjectID, int currentObjectMinus, int currentObjectOldID)
        {
            try { 
                int typeOperation = 0;

                typeOperation = getFromBase.getInt(_connection, "Operations", " WHERE Operations.ID = " + currentObjectMinus, "TypeOperation");

                if (typeOperation != 5)
                {
                    // Set before binding so the DataBindingComplete handler writes the local owner
                    // into every User3 cell.
                    user3String = _userName;
                    OleDbCommand myCommand = new OleDbCommand(
                        "SELECT ID, NameObject, OldID, TypeObject, Plus, Minus FROM Objects WHERE Plus = " + currentObjectMinus + " ORDER BY Objects.NameObject Asc", _connection);

                    tbNextObject = new DataTable("NextObjects");
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter(myCommand);
                    dataAdapter.Fill(tbNextObject);
                    sizeableGridView3.DataSource = tbNextObject;
                    sizeableGridView3.Columns["ID"].Visible = false;
                    sizeableGridView3.Columns["OldID"].Visible = false;
                    sizeableGridView3.Columns["TypeObject"].Visible = false;
                    sizeableGridView3.Columns["Plus"].Visible = false;
                    sizeableGridView3.Columns["Minus"].Visible = false;
                    sizeableGridView3.Columns["NameObject"].HeaderText = getCulture.getMessage(321);
                    sizeableGridView3.Columns["NameObject"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                else
                {
                    int id;

                    id = currentObjectMinus;

                    OleDbConnection mConnection = new OleDbConnection();
                    mConnection.ConnectionString = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD");
                    mConnection.Open();
                    // Here the current user is the Sender, the opposite side of the lookup done
                    // for grid 1.
                    OleDbCommand myCommand = new OleDbCommand("SELECT * FROM DeliveryTable WHERE Sender = ? AND OperationSender = " + id, mConnection);
                    myCommand.Parameters.AddWithValue("?", _userName);
                    OleDbDataReader reader = myCommand.ExecuteReader();

                    string caption = "";
                    int operation = 0;

                    while (reader.Read())
                    {
                        caption = reader["Receiver"].ToString();
                        operation = Convert.ToInt32(reader["OperationReceiver"].ToString());
                    }
                    reader.Close();
                    mConnection.Close();

                    // The receiver name is stored before the file check and before binding, so
                    // User3 cells show it whenever the foreign grid is bound.
                    user3String = caption;

                    FileInfo fileBaseExcel = new FileInfo("DataBase/UserBase/" + caption + ".accdb");
                    // Messages 322 and 323 report that no receiver was found; message 319 followed
                    // by the name reports a missing file. In both cases grid 3 is left as it was.
                    if (caption == "")
                    {
                        labelHelp.ForeColor = Color.Red;
                        labelHelp.Text = getCulture.getMessage(322) + " " + getCulture.getMessage(323) + "";
                    }
                    else
                    if (!fileBaseExcel.Exists)
                    {
                        labelHelp.ForeColor = Color.Red;
                        labelHelp.Text = getCulture.getMessage(319) + " \"" + caption + "\": " + getCulture.getMessage(323);
                    }
                    else
                    {
                        OleDbConnection mConnectionNew = new OleDbConnection();
                        mConnectionNew.ConnectionString = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\UserBase\{0}.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD", caption);
                        mConnectionNew.Open();

                        // Matches rows by OldID against the current ID, the reverse of grid 1,
                        // which matches ID against _currentOldID.
                        OleDbCommand myCommandUser = new OleDbCommand(
                            "SELECT ID, NameObject, OldID, TypeObject, Plus, Minus FROM Objects WHERE Plus = " + operation + " AND OldID = " + _currentIDObject + " ORDER BY Objects.NameObject Asc", mConnectionNew);

                        tbNextObject = new DataTable("NextObjects");
                        OleDbDataAdapter dataAdapter = new OleDbDataAdapter(myCommandUser);
                        dataAdapter.Fill(tbNextObject);
                        sizeableGridView3.DataSource = tbNextObject;
                        sizeableGridView3.Columns["ID"].Visible = false;
                        sizeableGridView3.Columns["OldID"].Visible = false;
                        sizeableGridView3.Columns["TypeObject"].Visible = false;
                        sizeableGridView3.Columns["Plus"].Visible = false;
                        sizeableGridView3.Columns["Minus"].Visible = false;
                        sizeableGridView3.Columns["NameObject"].HeaderText = getCulture.getMessage(321);
                        sizeableGridView3.Columns["NameObject"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        mConnectionNew.Close();
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the chosen row into the public fields, marks the crossing as 0 and closes the
        /// form. FormClosing then saves the layout before the caller reads the fields.
        /// </summary>
        private void toolStripButtonGoToObject_Click(object sender, EventArgs e)
        {
            try { 

            rebuildCurrentObject();
            getObjectID();
            typeCrossing = 0;

            Close();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the ID of the focused grid's current row. The middle grid is tested first here,
        /// unlike in rebuildCurrentObject. With no focused grid or no current row, the old value
        /// stays.
        /// </summary>
        private void getObjectID()
        {
            try { 

            if (sizeableGridViewCurrent.Focused)
            {
                currentObjectID = Convert.ToInt32(sizeableGridViewCurrent.CurrentRow.Cells["IDCurrent"].Value);
            }
            else
                if (sizeableGridView1.Focused)
            {
                currentObjectID = Convert.ToInt32(sizeableGridView1.CurrentRow.Cells["ID"].Value);
            }
            else
            if (sizeableGridView3.Focused)
            {
                currentObjectID = Convert.ToInt32(sizeableGridView3.CurrentRow.Cells["ID"].Value);
            }
            }
            catch (Exception)
            {
            }
        }

        private void sizeableGridViewCurrent_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same steps as the go-to action but with typeCrossing 1.
        /// </summary>
        private void toolStripButtonToOperPlus_Click(object sender, EventArgs e)
        {
            try { 

            rebuildCurrentObject();
            getObjectID();
            typeCrossing = 1;

            Close();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps with typeCrossing 2. The button is enabled only when the chosen row has a
        /// positive Minus.
        /// </summary>
        private void toolStripButtonToOperMinus_Click(object sender, EventArgs e)
        {
            try { 

            rebuildCurrentObject();
            getObjectID();

            typeCrossing = 2;

            Close();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recomputes three groups of actions from focus and selection. The re-centre action needs
        /// an unselected middle grid and a focused side grid with a current row. Go-to, plus and
        /// the owner label need a focused middle grid, a selected row in a focused side grid, or
        /// start. Minus needs the focused grid's current row to hold a Minus above 0.
        /// </summary>
        private void switchButtons()
        {
            try { 

            // Each group is disabled first and enabled only if its test passes, so a failure later
            // in the method leaves that group disabled.
            toolStripButtonToCurrent.Enabled = false;
            toolStripMenuItemToCurrent.Enabled = false;
            if (sizeableGridViewCurrent.SelectedRows.Count == 0)
            {
                if ((sizeableGridView1.Focused && sizeableGridView1.CurrentRow != null) || (sizeableGridView3.Focused && sizeableGridView3.CurrentRow != null))
                {
                    toolStripButtonToCurrent.Enabled = true;
                    toolStripMenuItemToCurrent.Enabled = true;
                }
            }

            toolStripButtonGoToObject.Enabled = false;
            toolStripMenuItemToObject.Enabled = false;
            toolStripButtonToOperPlus.Enabled = false;
            toolStripMenuItemToPlus.Enabled = false;
            labelOwner.Visible = false;
            if ((sizeableGridViewCurrent.Focused) ||
                (sizeableGridView1.Focused && sizeableGridView1.SelectedRows.Count != 0) ||
                (sizeableGridView3.Focused && sizeableGridView3.SelectedRows.Count != 0) || start)
            {
                toolStripButtonGoToObject.Enabled = true;
                toolStripButtonToOperPlus.Enabled = true;
                toolStripMenuItemToObject.Enabled = true;
                toolStripMenuItemToPlus.Enabled = true;
                labelOwner.Visible = true;
            }

            toolStripButtonToOperMinus.Enabled = false;
            toolStripMenuItemToMinus.Enabled = false;
            // Stays 0 when nothing is focused or the cell is blank. Example: Minus 17 enables the
            // minus action; a middle row with -1 does not.
            int CurrentMinus = 0;
            if (sizeableGridViewCurrent.Focused && sizeableGridViewCurrent.CurrentRow != null)
            {
                // A null cell value throws on ToString, and the catch leaves the minus action
                // disabled.
                if ((sizeableGridViewCurrent.Columns["MinusCurrent"] != null) && (sizeableGridViewCurrent.CurrentRow.Cells["MinusCurrent"].Value.ToString() != ""))
                {
                    CurrentMinus = Convert.ToInt32(sizeableGridViewCurrent.CurrentRow.Cells["MinusCurrent"].Value);
                }
            }
            else
            if (sizeableGridView1.Focused && sizeableGridView1.CurrentRow != null)
            {
                if ((sizeableGridView1.Columns["Minus"] != null) && (sizeableGridView1.CurrentRow.Cells["Minus"].Value.ToString() != ""))
                {
                    CurrentMinus = Convert.ToInt32(sizeableGridView1.CurrentRow.Cells["Minus"].Value);
                }
            }
            else
            if (sizeableGridView3.Focused && (sizeableGridView3.CurrentRow != null))
            {
                if ((sizeableGridView3.Columns["Minus"] != null) && (sizeableGridView3.CurrentRow.Cells["Minus"].Value.ToString() != ""))
                {
                    CurrentMinus = Convert.ToInt32(sizeableGridView3.CurrentRow.Cells["Minus"].Value);
                }
            }

            if (CurrentMinus > 0)
            {
                toolStripButtonToOperMinus.Enabled = true;
                toolStripMenuItemToMinus.Enabled = true;
            }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Entering the middle grid clears every grid and selects its single row, so only one grid
        /// ever shows a selection. An empty middle grid throws here and the buttons are not
        /// updated.
        /// </summary>
        private void sizeableGridViewCurrent_Enter(object sender, EventArgs e)
        {
            try { 

            deselectTable();

            sizeableGridViewCurrent.Rows[0].Selected = true;

            // Включить/выключить кнопки по работе с таблицей
            switchButtons();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Selects the first row on entry only when the grid has rows, so an empty result leaves
        /// nothing selected and the object actions disabled.
        /// </summary>
        private void sizeableGridView1_Enter(object sender, EventArgs e)
        {
            try { 

            deselectTable();

            if (sizeableGridView1.Rows.Count > 0) sizeableGridView1.Rows[0].Selected = true;

            // Включить/выключить кнопки по работе с таблицей
            switchButtons();

            }
            catch (Exception)
            {
            }
        }

        private void sizeableGridView3_Enter(object sender, EventArgs e)
        {
            try { 

            deselectTable();

            if (sizeableGridView3.Rows.Count > 0) sizeableGridView3.Rows[0].Selected = true;

            // Включить/выключить кнопки по работе с таблицей
            switchButtons();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clicks do not always change the selection, so the buttons are recomputed here as well.
        /// </summary>
        private void sizeableGridViewCurrent_Click(object sender, EventArgs e)
        {
            // Включить/выключить кнопки по работе с таблицей
            switchButtons();
        }

        /// <summary>
        /// Shows help message 324 in the normal text colour while the mouse is over the button.
        /// Leaving clears the label, which also removes any red lookup error shown there.
        /// </summary>
        private void toolStripButtonGoToObject_MouseEnter(object sender, EventArgs e)
        {
            labelHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            labelHelp.Text = getCulture.getMessage(324);
        }

        private void toolStripButtonGoToObject_MouseLeave(object sender, EventArgs e)
        {
            labelHelp.Text = "";
        }

        /// <summary>
        /// Help text 325, shown only while the mouse is over the plus button.
        /// </summary>
        private void toolStripButtonToOperPlus_MouseEnter(object sender, EventArgs e)
        {
            labelHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            labelHelp.Text = getCulture.getMessage(325);
        }

        private void toolStripButtonToOperPlus_MouseLeave(object sender, EventArgs e)
        {
            labelHelp.Text = "";
        }

        /// <summary>
        /// Help text 326, shown only while the mouse is over the minus button.
        /// </summary>
        private void toolStripButtonToOperMinus_MouseEnter(object sender, EventArgs e)
        {
            labelHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            labelHelp.Text = getCulture.getMessage(326);
        }

        private void toolStripButtonToOperMinus_MouseLeave(object sender, EventArgs e)
        {
            labelHelp.Text = "";
        }

        /// <summary>
        /// Help text 328 for the re-centre button; the handler names differ from the button's name.
        /// </summary>
        private void toolStripButtonToCause_MouseEnter(object sender, EventArgs e)
        {
            labelHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            labelHelp.Text = getCulture.getMessage(328);
        }

        private void toolStripButtonToCause_MouseLeave(object sender, EventArgs e)
        {
            labelHelp.Text = "";
        }

        /// <summary>
        /// Clears the selection of the grid being left so that only the grid that gets focus keeps
        /// one, then updates the buttons for the new focus.
        /// </summary>
        private void sizeableGridViewCurrent_Leave(object sender, EventArgs e)
        {
            try { 

            for (int i = 0; i < sizeableGridViewCurrent.Rows.Count; i++)
            {
                sizeableGridViewCurrent.Rows[i].Selected = false;
            }

            // Выключить кнопки по работе с таблицей
            switchButtons();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same clearing for grid 1 when it loses focus.
        /// </summary>
        private void sizeableGridView1_Leave(object sender, EventArgs e)
        {
            try { 

            for (int i = 0; i < sizeableGridView1.Rows.Count; i++)
            {
                sizeableGridView1.Rows[i].Selected = false;
            }

            // Выключить кнопки по работе с таблицей
            switchButtons();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same clearing for grid 3 when it loses focus.
        /// </summary>
        private void sizeableGridView3_Leave(object sender, EventArgs e)
        {
            try { 

            for (int i = 0; i < sizeableGridView3.Rows.Count; i++)
            {
                sizeableGridView3.Rows[i].Selected = false;
            }

            // Выключить кнопки по работе с таблицей
            switchButtons();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Drops the selection and current cell of all three grids. CurrentCell is cleared inside
        /// each loop, so a grid with no rows is left untouched.
        /// </summary>
        private void deselectTable()
        {
            try { 

            for (int i = 0; i < sizeableGridViewCurrent.Rows.Count; i++)
            {
                sizeableGridViewCurrent.Rows[i].Selected = false;
                sizeableGridViewCurrent.CurrentCell = null;
            }

            for (int i = 0; i < sizeableGridView1.Rows.Count; i++)
            {
                sizeableGridView1.Rows[i].Selected = false;
                sizeableGridView1.CurrentCell = null;
            }

            for (int i = 0; i < sizeableGridView3.Rows.Count; i++)
            {
                sizeableGridView3.Rows[i].Selected = false;
                sizeableGridView3.CurrentCell = null;
            }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A new selection changes both the enabled actions and the owner shown, so both are
        /// refreshed.
        /// </summary>
        private void sizeableGridView1_SelectionChanged(object sender, EventArgs e)
        {
            switchButtons();
            rebuildOwner();
        }

        private void sizeableGridView3_SelectionChanged(object sender, EventArgs e)
        {
            switchButtons();
            rebuildOwner();
        }

        private void sizeableGridViewCurrent_SelectionChanged(object sender, EventArgs e)
        {
            switchButtons();
            rebuildOwner();
        }

        /// <summary>
        /// From now on switchButtons depends only on focus and selection.
        /// </summary>
        private void VisualLinkForm_Shown(object sender, EventArgs e)
        {
            start = false;
        }

        /// <summary>
        /// Writes user1String into the unbound User1 column of every row. It runs each time
        /// DataSource is assigned, so all rows always show the same owner.
        /// </summary>
        private void sizeableGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try { 

            for (int i = 0; i < sizeableGridView1.Rows.Count; i++)
            {
                sizeableGridView1.Rows[i].Cells["User1"].Value = user1String;
            }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same for grid 3 with user3String.
        /// </summary>
        private void sizeableGridView3_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try { 

            for (int i = 0; i < sizeableGridView3.Rows.Count; i++)
            {
                sizeableGridView3.Rows[i].Cells["User3"].Value = user3String;
            }

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Double-clicking a row re-centres the form on it. PerformClick on a disabled tool strip
        /// button raises no Click, so this does nothing when switchButtons has disabled the action.
        /// </summary>
        private void sizeableGridView1_DoubleClick(object sender, EventArgs e)
        {
            toolStripButtonToCurrent.PerformClick();
        }

        private void sizeableGridView3_DoubleClick(object sender, EventArgs e)
        {
            toolStripButtonToCurrent.PerformClick();
        }

        private void sizeableGridView1_Click(object sender, EventArgs e)
        {
            // Включить/выключить кнопки по работе с таблицей
            switchButtons();
        }

        private void sizeableGridView3_Click(object sender, EventArgs e)
        {
            // Включить/выключить кнопки по работе с таблицей
            switchButtons();
        }

        /// <summary>
        /// Every menu item forwards to its toolbar button, so each action has one handler and
        /// follows the same enabled state.
        /// </summary>
        private void toolStripMenuItemToCurrent_Click(object sender, EventArgs e)
        {
            toolStripButtonToCurrent.PerformClick();
        }

        private void toolStripMenuItemToObject_Click(object sender, EventArgs e)
        {
            toolStripButtonGoToObject.PerformClick();
        }

        private void toolStripMenuItemToPlus_Click(object sender, EventArgs e)
        {
            toolStripButtonToOperPlus.PerformClick();
        }

        private void toolStripMenuItemToMinus_Click(object sender, EventArgs e)
        {
            toolStripButtonToOperMinus.PerformClick();
        }

        /// <summary>
        /// Saves the window size and the size and location of each grid as 14 updates to
        /// VisualLinkParameter through _connectionOld. The rows are matched by NameParameter, so
        /// only rows that already exist change. The names must match those read by readParameters.
        /// </summary>
        private void writeParameters()
        {
            try { 

            OleDbCommand myCommand;

            // LIKE with a pattern that has no wildcards matches only that exact parameter name.
            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.Width + " WHERE NameParameter LIKE \"winWidth\"", _connectionOld);
            myCommand.ExecuteNonQuery();
            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.Height + " WHERE NameParameter LIKE \"winHeight\"", _connectionOld);
            myCommand.ExecuteNonQuery();

            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.sizeableGridViewCurrent.Width + " WHERE NameParameter LIKE \"gridCurWidth\"", _connectionOld);
            myCommand.ExecuteNonQuery();
            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.sizeableGridViewCurrent.Height + " WHERE NameParameter LIKE \"gridCurHeight\"", _connectionOld);
            myCommand.ExecuteNonQuery();
            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.sizeableGridViewCurrent.Location.X + " WHERE NameParameter LIKE \"gridCurLocX\"", _connectionOld);
            myCommand.ExecuteNonQuery();
            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.sizeableGridViewCurrent.Location.Y + " WHERE NameParameter LIKE \"gridCurLocY\"", _connectionOld);
            myCommand.ExecuteNonQuery();

            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.sizeableGridView1.Width + " WHERE NameParameter LIKE \"grid1Width\"", _connectionOld);
            myCommand.ExecuteNonQuery();
            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.sizeableGridView1.Height + " WHERE NameParameter LIKE \"grid1Height\"", _connectionOld);
            myCommand.ExecuteNonQuery();
            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.sizeableGridView1.Location.X + " WHERE NameParameter LIKE \"grid1LocX\"", _connectionOld);
            myCommand.ExecuteNonQuery();
            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.sizeableGridView1.Location.Y + " WHERE NameParameter LIKE \"grid1LocY\"", _connectionOld);
            myCommand.ExecuteNonQuery();

            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.sizeableGridView3.Width + " WHERE NameParameter LIKE \"grid3Width\"", _connectionOld);
            myCommand.ExecuteNonQuery();
            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.sizeableGridView3.Height + " WHERE NameParameter LIKE \"grid3Height\"", _connectionOld);
            myCommand.ExecuteNonQuery();
            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.sizeableGridView3.Location.X + " WHERE NameParameter LIKE \"grid3LocX\"", _connectionOld);
            myCommand.ExecuteNonQuery();
            myCommand = new OleDbCommand("UPDATE VisualLinkParameter SET ValueParameter = " + this.sizeableGridView3.Location.Y + " WHERE NameParameter LIKE \"grid3LocY\"", _connectionOld);
            myCommand.ExecuteNonQuery();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads every VisualLinkParameter row and applies the values whose NameParameter it knows.
        /// Width and height go to the form at once; grid values are collected and applied after the
        /// loop. Unknown names are ignored, and a repeated name keeps its last value.
        /// </summary>
        private void readParameters()
        {
            try { 

            string commandString = "SELECT * FROM VisualLinkParameter";

            OleDbCommand myCommand;

            {
                myCommand = new OleDbCommand(commandString, _connectionOld);
                OleDbDataReader reader = myCommand.ExecuteReader();

                int gridCurWidth_New = 0;
                int gridCurHeight_New = 0;
                int gridCurLocX_New = 0;
                int gridCurLocY_New = 0;

                int grid1Width_New = 0;
                int grid1Height_New = 0;
                int grid1LocX_New = 0;
                int grid1LocY_New = 0;

                int grid3Width_New = 0;
                int grid3Height_New = 0;
                int grid3LocX_New = 0;
                int grid3LocY_New = 0;

                while (reader.Read())
                {
                    if (reader["NameParameter"].ToString() == "winWidth")
                    {
                        this.Width = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "winHeight")
                    {
                        this.Height = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "gridCurWidth")
                    {
                        gridCurWidth_New = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "gridCurHeight")
                    {
                        gridCurHeight_New = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "gridCurLocX")
                    {
                        gridCurLocX_New = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "gridCurLocY")
                    {
                        gridCurLocY_New = Convert.ToInt32(reader["ValueParameter"]);
                    }

                    if (reader["NameParameter"].ToString() == "grid1Width")
                    {
                        grid1Width_New = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "grid1Height")
                    {
                        grid1Height_New = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "grid1LocX")
                    {
                        grid1LocX_New = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "grid1LocY")
                    {
                        grid1LocY_New = Convert.ToInt32(reader["ValueParameter"]);
                    }

                    if (reader["NameParameter"].ToString() == "grid3Width")
                    {
                        grid3Width_New = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "grid3Height")
                    {
                        grid3Height_New = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "grid3LocX")
                    {
                        grid3LocX_New = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "grid3LocY")
                    {
                        grid3LocY_New = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    
                }

                // Applied only after all rows are read, so each grid gets its width, height and
                // position together.
                sizeableGridViewCurrent.Size = new System.Drawing.Size(gridCurWidth_New, gridCurHeight_New);
                sizeableGridViewCurrent.Location = new System.Drawing.Point(gridCurLocX_New, gridCurLocY_New);

                sizeableGridView1.Size = new System.Drawing.Size(grid1Width_New, grid1Height_New);
                sizeableGridView1.Location = new System.Drawing.Point(grid1LocX_New, grid1LocY_New);

                sizeableGridView3.Size = new System.Drawing.Size(grid3Width_New, grid3Height_New);
                sizeableGridView3.Location = new System.Drawing.Point(grid3LocX_New, grid3LocY_New);

                reader.Close();
            }

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Runs on every close, including after the go-to, plus and minus actions, so the last
        /// layout is always written.
        /// </summary>
        private void VisualLinkForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Сохранить положение таблиц
            writeParameters();
        }

        /// <summary>
        /// Resets the grids and the window to a fixed layout. updateMinimumSize runs first and,
        /// with these grids, gives 385 by 343, so the 397 by 359 size set next is not raised by the
        /// minimum.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try { 

            sizeableGridViewCurrent.Size = new System.Drawing.Size(140, 45);
            sizeableGridViewCurrent.Location = new System.Drawing.Point(123, 35);

            sizeableGridView1.Size = new System.Drawing.Size(169, 166);
            sizeableGridView1.Location = new System.Drawing.Point(12, 115);

            sizeableGridView3.Size = new System.Drawing.Size(169, 166);
            sizeableGridView3.Location = new System.Drawing.Point(201, 115);

            updateMinimumSize();

            this.Size = new Size(397, 359);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Raises the other toolbar, the close button and the owner label in the z-order after each
        /// resize so the grids are not drawn over them.
        /// </summary>
        private void VisualLinkForm_SizeChanged(object sender, EventArgs e)
        {
            try { 
            toolStrip3.BringToFront();
            buttonClose.BringToFront();
            labelOwner.BringToFront();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Help text 329 for the layout reset button.
        /// </summary>
        private void toolStripButtonStatusQuo_MouseEnter(object sender, EventArgs e)
        {
            labelHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            labelHelp.Text = getCulture.getMessage(329);
        }

        private void toolStripButtonStatusQuo_MouseLeave(object sender, EventArgs e)
        {
            labelHelp.Text = "";
        }

        /// <summary>
        /// Re-centres the form on the focused side grid's row. rebuildCurrentObject copies that row
        /// into the fields, including its owner, and the owner's database is opened and made
        /// _connection. rebuildWin then fills all grids from it. _connectionOld is not changed, so
        /// the layout still goes to the original database.
        /// </summary>
        private void toolStripButtonToCurrent_Click(object sender, EventArgs e)
        {
            try { 

            rebuildCurrentObject();

            OleDbConnection mConnection = new OleDbConnection();
            // The database file is named after _userName, which rebuildCurrentObject has just
            // taken from the row's User cell.
            mConnection.ConnectionString = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\DataBase\UserBase\{0}.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD", _userName);
            mConnection.Open();

            _connection = mConnection;

            rebuildWin();

            // Copies the owner names into the user columns again after rebuilding, covering
            // branches where user1String changed after binding.
            for (int i = 0; i < sizeableGridView1.Rows.Count; i++)
            {
                sizeableGridView1.Rows[i].Cells["User1"].Value = user1String;
            }

            for (int i = 0; i < sizeableGridView3.Rows.Count; i++)
            {
                sizeableGridView3.Rows[i].Cells["User3"].Value = user3String;
            }

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Wired to the form and to all three grids, so F10 or Ctrl+Enter closes the form while any
        /// grid has focus. typeCrossing is left unchanged.
        /// </summary>
        private void VisualLinkForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F10 || (e.Control && e.KeyCode == Keys.Return))
            {
                Close();
            }
        }
    }
}
