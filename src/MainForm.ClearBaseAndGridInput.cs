using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Threading;
using Ionic.Zip;

namespace PrivoRio
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Asks for confirmation, then runs two separate phases. The first phase empties the
        /// Objects, Operations and Files tables on the shared connection. The second phase opens
        /// its own connection to Delivery.accdb and removes the current user's GetWWW and SendWWW
        /// rows together with their child rows. Each phase has its own transaction, so a failure in
        /// the second phase does not undo the first. The view is refreshed at the end.
        /// </summary>
        private void clearAllBase()
        {
            #region 

            try
            {
                // Only a Yes answer continues. No does nothing, leaves the data unchanged and
                // skips the refresh.
                if (System.Windows.Forms.MessageBox.Show(getCulture.getMessage(409), getCulture.getMessage(1), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                {
                    // All three deletes share this transaction, so the tables are either emptied
                    // together or, after the rollback below, all left as they were.
                    OleDbTransaction tran = connection.BeginTransaction();
                    try
                    {
                       

                        // Access SQL accepts the "Delete * FROM" form. With no WHERE clause every
                        // row of the table is removed.
                        string sqlObjects =  @"Delete * FROM Objects";
                        OleDbCommand commandObjects = new OleDbCommand(sqlObjects, connection);
                        commandObjects.Transaction = tran;
                        commandObjects.ExecuteNonQuery();

                        string sqlOperations =  @"Delete * FROM Operations";
                        OleDbCommand commandOperations = new OleDbCommand(sqlOperations, connection);
                        commandOperations.Transaction = tran;
                        commandOperations.ExecuteNonQuery();

                        string sqlFiles = @"Delete * FROM Files";
                        OleDbCommand commandFiles = new OleDbCommand(sqlFiles, connection);
                        commandFiles.Transaction = tran;
                        commandFiles.ExecuteNonQuery();
                        
                        // Commit is reached only after all three deletes have succeeded, so a
                        // partial clear is never committed.
                        tran.Commit();

                    }
                    catch (System.Exception excp)
                    {
                        // The cursor is reset here because the rethrow below skips any later code
                        // in this block.
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        try
                        {
                            // Rollback has its own try so that a failing rollback cannot replace
                            // the original exception, which is rethrown next.
                            tran.Rollback();
                        }
                        catch (System.Exception exep) { }
                        // Rethrowing sends control to the outer catch, which shows the message.
                        // That skips the Delivery cleanup and the date refresh entirely.
                        throw;
                    }


                    // A second connection is opened just for the Delivery database. It is closed
                    // after its transaction is either committed or rolled back.
                    OleDbConnection connection11 = new OleDbConnection();
                    // Builds the connection string for Delivery.accdb under the application's
                    // |DataDirectory| folder, using the ACE OLE DB provider and a database
                    // password.
                    connection11.ConnectionString = String.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;" + "Persist Security Info=True;Jet OLEDB:Database Password={0}", "DATABASE_PASSWORD_PLACEHOLDER");
                    connection11.Open();

                    // Every delete against the Delivery database runs in tran11, so the GetWWW and
                    // SendWWW cleanup succeeds or fails as one unit.
                    OleDbTransaction tran11 = connection11.BeginTransaction();

                    try
                    {

                        // The IDServer values are read before the GetWWW rows are deleted, because
                        // they are needed to find the child rows in GetWWWObjects. A null userName
                        // becomes an empty string, and apostrophes are doubled for the SQL
                        // literal, so O'Neil becomes 'O''Neil'. Only rows with Status above -1 are
                        // taken.
                        List<int> IDGet = getFromBase.getListInt(connection11, "GetWWW",  "  WHERE mySubLogin = '" + (userName ?? "").Replace("'", "''") + "' AND Status > -1", "IDServer", tran11);
                        
                        // Each collected ID deletes its matching GetWWWObjects rows. With an empty
                        // list no child delete runs.
                        for (int r = 0; r < IDGet.Count; r++)
                        {
                            string sqlGetWWWObjects =  @"Delete * FROM GetWWWObjects WHERE IDGet = '" + IDGet[r] + "'";
                            OleDbCommand commandGetWWWObjects = new OleDbCommand(sqlGetWWWObjects, connection11);
                            commandGetWWWObjects.Transaction = tran11;
                            commandGetWWWObjects.ExecuteNonQuery();
                        }

                        // Uses the same user and Status filter as the ID lookup above, so exactly
                        // the parents whose children were just removed are deleted. OLE DB binds
                        // the ? placeholder by position.
                        string sqlGetWWW =  @"Delete * FROM GetWWW WHERE mySubLogin = ? AND Status > -1";
                        OleDbCommand commandGetWWW = new OleDbCommand(sqlGetWWW, connection11);
                        commandGetWWW.Parameters.AddWithValue("?", userName ?? "");
                        commandGetWWW.Transaction = tran11;
                        commandGetWWW.ExecuteNonQuery();

                        // Unlike GetWWW, SendWWW is filtered only by user, with no Status
                        // condition.
                        List<int> IDSend = getFromBase.getListInt(connection11, "SendWWW", "  WHERE mySubLogin = '" + (userName ?? "").Replace("'", "''") + "'", "IDServer", tran11);

                        // Removes the SendWWWObjects children of each SendWWW ID before the parent
                        // rows themselves are deleted.
                        for (int r = 0; r < IDSend.Count; r++)
                        {
                            string sqlSendWWWObjects = @"Delete * FROM SendWWWObjects WHERE IDSend = '" + IDSend[r] + "'";
                            OleDbCommand commandSendWWWObjects = new OleDbCommand(sqlSendWWWObjects, connection11);
                            commandSendWWWObjects.Transaction = tran11;
                            commandSendWWWObjects.ExecuteNonQuery();
                        }

                        string sqlSendWWW =  @"Delete * FROM SendWWW WHERE mySubLogin = ?";
                        OleDbCommand commandSendWWW = new OleDbCommand(sqlSendWWW, connection11);
                        commandSendWWW.Parameters.AddWithValue("?", userName ?? "");
                        commandSendWWW.Transaction = tran11;
                        commandSendWWW.ExecuteNonQuery();
                        // Commits the child and parent deletes for both GetWWW and SendWWW
                        // together.
                        tran11.Commit();

                    }
                    catch (System.Exception excp11)
                    {
                        // A failure in this phase is rolled back and reported but not rethrown.
                        // The main-table clear that was already committed stays in place, and the
                        // refresh below still runs.
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        try
                        {
                            tran11.Rollback();
                        }
                        catch (System.Exception exep11) { }
                        MessageBox.Show(excp11.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    
                    // Reached after either the commit or the handled rollback, so the second
                    // connection is closed in both cases.
                    connection11.Close();

                    // When the picker already shows today, assigning DateTime.Now changes its time
                    // part, which raises the picker's ValueChanged event. For any other date,
                    // positionDataAfterOperation is called directly instead.
                    if (dateTimePicker.Value.Date == System.DateTime.Today)
                    {
                        dateTimePicker.Value = System.DateTime.Now;
                    }
                    else positionDataAfterOperation();
                }
            }
            catch (System.Exception excp)
            {
                // Catches the rethrow from the first phase as well as any failure to open the
                // Delivery connection, and reports it to the user.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(excp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// Works the same way as clearAllBase, but limits every delete to plan rows. In the main
        /// tables these are rows with FactPlan = 1; in the Delivery tables they are rows with
        /// PlanFact = 1. Files are deleted only when they belong to deleted operations of
        /// TypeOperation 16.
        /// </summary>
        private void clearPlanBase()
        {
            #region 
            try
            {
                // The prompt uses message 410 rather than 409. Any answer other than Yes leaves
                // all data untouched.
                if (System.Windows.Forms.MessageBox.Show(getCulture.getMessage(410), getCulture.getMessage(1), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                {
                    OleDbTransaction tran = connection.BeginTransaction();
                    try
                    {
                      

                        string sqlObjects = @"Delete * FROM Objects WHERE FactPlan = 1";
                        OleDbCommand commandObjects = new OleDbCommand(sqlObjects, connection);
                        commandObjects.Transaction = tran;
                        commandObjects.ExecuteNonQuery();
                        // The IDs are collected before the Operations rows are deleted, because
                        // afterwards these operation IDs could no longer be looked up. Only
                        // operations with TypeOperation 16 contribute Files rows to delete.
                        List<int> listID = getFromBase.getListInt(connection, "Operations", " WHERE FactPlan = 1 AND TypeOperation = 16", "ID", tran);
                       
                        // The variable name says Files, but this command deletes the plan rows of
                        // Operations.
                        string sqlOperations = @"Delete * FROM Operations WHERE FactPlan = 1";
                        OleDbCommand commandFiles = new OleDbCommand(sqlOperations, connection);
                        commandFiles.Transaction = tran;
                        commandFiles.ExecuteNonQuery();                       

                        // For each collected ID, this removes the Files rows whose FileOperation
                        // equals that operation ID. For example, IDs {7, 12} lead to two deletes,
                        // one for FileOperation = 7 and one for FileOperation = 12.
                        for (int r = 0; r < listID.Count; r++)
                        {
                            string sqlFiles = @"Delete * FROM Files WHERE FileOperation = " + listID[r];
                            OleDbCommand commandOperations = new OleDbCommand(sqlFiles, connection);
                            commandOperations.Transaction = tran;
                            commandOperations.ExecuteNonQuery();
                        }



                        // Commits only after the Objects, Operations and Files deletes have all
                        // succeeded.
                        tran.Commit();
                    }
                    catch (System.Exception excp)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        try
                        {
                            tran.Rollback();
                        }
                        catch (System.Exception exep) { }
                        // Rethrows to the outer catch, so a failure here also prevents the
                        // Delivery cleanup and the refresh.
                        throw;
                    }


                    OleDbConnection connection11 = new OleDbConnection();
                    connection11.ConnectionString = String.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;" + "Persist Security Info=True;Jet OLEDB:Database Password={0}", "DATABASE_PASSWORD_PLACEHOLDER");
                    connection11.Open();

                    OleDbTransaction tran11 = connection11.BeginTransaction();

                    try
                    {

                        // Adds PlanFact = 1 to the user and Status filter, so only the current
                        // user's plan downloads are collected.
                        List<int> IDGet = getFromBase.getListInt(connection11, "GetWWW", "  WHERE mySubLogin = '" + (userName ?? "").Replace("'", "''") + "' AND Status > -1 AND PlanFact = 1", "IDServer", tran11);

                        for (int r = 0; r < IDGet.Count; r++)
                        {
                            string sqlGetWWWObjects =  @"Delete * FROM GetWWWObjects WHERE IDGet = '" + IDGet[r] + "'";
                            OleDbCommand commandGetWWWObjects = new OleDbCommand(sqlGetWWWObjects, connection11);
                            commandGetWWWObjects.Transaction = tran11;
                            commandGetWWWObjects.ExecuteNonQuery();

                            
                        }

                        // Uses the same filter as the ID lookup, so the parents removed here match
                        // the children deleted in the loop above.
                        string sqlGetWWW =  @"Delete * FROM GetWWW WHERE mySubLogin = ? AND Status > -1 AND PlanFact = 1";
                        OleDbCommand commandGetWWW = new OleDbCommand(sqlGetWWW, connection11);
                        commandGetWWW.Parameters.AddWithValue("?", userName ?? "");
                        commandGetWWW.Transaction = tran11;
                        commandGetWWW.ExecuteNonQuery();

                        // SendWWW is filtered by user and PlanFact only, with no Status condition.
                        List<int> IDSend = getFromBase.getListInt(connection11, "SendWWW", "  WHERE mySubLogin = '" + (userName ?? "").Replace("'", "''") + "' AND PlanFact = 1", "IDServer", tran11);

                        for (int r = 0; r < IDSend.Count; r++)
                        {
                            string sqlSendWWWObjects =  @"Delete * FROM SendWWWObjects WHERE IDSend = '" + IDSend[r] + "'";
                            OleDbCommand commandSendWWWObjects = new OleDbCommand(sqlSendWWWObjects, connection11);
                            commandSendWWWObjects.Transaction = tran11;
                            commandSendWWWObjects.ExecuteNonQuery();

                        }

                        // Deletes only the SendWWW parents whose IDs were gathered above.
                        string sqlSendWWW =  @"Delete * FROM SendWWW WHERE mySubLogin = ? AND PlanFact = 1";
                        OleDbCommand commandSendWWW = new OleDbCommand(sqlSendWWW, connection11);
                        commandSendWWW.Parameters.AddWithValue("?", userName ?? "");
                        commandSendWWW.Transaction = tran11;
                        commandSendWWW.ExecuteNonQuery();
                        tran11.Commit();

                    }
                    catch (System.Exception excp11)
                    {
                        // Errors in the Delivery phase are rolled back and shown, but the plan
                        // rows already deleted from the main tables stay deleted.
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        try
                        {
                            tran11.Rollback();
                        }
                        catch (System.Exception exep11) { }
                        MessageBox.Show(excp11.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    connection11.Close();

                    // Refreshes the same way as clearAllBase: it either shifts the picker to the
                    // current time or calls positionDataAfterOperation.
                    if (dateTimePicker.Value.Date == System.DateTime.Today)
                    {
                        dateTimePicker.Value = System.DateTime.Now;
                    }
                    else positionDataAfterOperation();
                }
            }
            catch (System.Exception excp)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(excp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        private void clearPlanToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            clearPlanBase();
        }

        private void clearBaseToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            clearAllBase();
        }

     
        

        /// <summary>
        /// Passes grid index 4 to getColumnsWidth. The call is skipped until startWidht is set and
        /// a connection exists.
        /// </summary>
        private void dataGridViewTree2_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if ((connection != null) && (dataGridViewTree2 != null) && (startWidht))
                getColumnsWidth(dataGridViewTree2, 4);
        }

        /// <summary>
        /// Uses grid index 2 and the same startWidht and connection guard.
        /// </summary>
        private void OperationdataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if ((connection != null) && (OperationdataGridView != null) && (startWidht))
                getColumnsWidth(OperationdataGridView, 2);
        }

        /// <summary>
        /// Uses grid index 1 and the same startWidht and connection guard.
        /// </summary>
        private void ObjectdataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if ((connection != null) && (ObjectdataGridView != null) && (startWidht))
                getColumnsWidth(ObjectdataGridView, 1);
        }

        /// <summary>
        /// Uses grid index 3. This grid checks only startWidht, not the connection.
        /// </summary>
        private void dataGridViewTree_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if ((dataGridViewTree != null) && (startWidht))
                getColumnsWidth(dataGridViewTree, 3);
        }


        /// <summary>
        /// Builds a SELECT statement from the Link rows for the given tab. Each qualifying Link row
        /// adds a LEFT JOIN on its table and appends the columns listed in ViewFields. For example,
        /// with tab 0, number2 1, part2 "Objects" and a Link row (Clients, ClientID, ID) whose
        /// ViewFields are Name and Phone, the result is select + ", o1.[Name], o1.[Phone] FROM
        /// (Objects) LEFT JOIN [Clients] AS o1 ON Objects.[ClientID] = o1.[ID]".
        /// </summary>
        public string getLinkFilter1(int tab, int number1, int number2, string part1, string part2, string select, bool distinct)
        {
            string returnValue = "";
            string myTable = "";
            string currentField = "";
            string fieldForLink = "";
            int id = -1;
            // The reader stays open on the shared connection until it is closed after the loop.
            OleDbCommand myCommand = new OleDbCommand(@"SELECT * FROM Link WHERE myTab = '" + tab + "'", connection);           
            OleDbDataReader sqlReader = myCommand.ExecuteReader();
            while (sqlReader.Read())
            {
                myTable = sqlReader["myTable"].ToString();
                currentField = sqlReader["CurrentField"].ToString();
                fieldForLink = sqlReader["FieldForLink"].ToString();
                // A null ID would make Convert.ToInt32 return 0, so the id != -1 check below only
                // filters rows where ID is read as -1.
                id = Convert.ToInt32(sqlReader["ID"]);

                List<string> listLincField = new List<string>();
                string strTabPart = "Objects";
                // On tab 1 the join condition refers to the Operations table; on every other tab
                // it refers to Objects.
                if (tab == 1) strTabPart = "Operations";

                // A Link row that has an empty table or field name adds no join and no columns,
                // and does not advance the alias counters.
                if (((id != -1) && (myTable != "") && (currentField != "") && (fieldForLink != "")))
                {
                    listLincField = getFromBase.getListString(connection, "ViewFields", " WHERE LinkID = " + id, "NameField", null);
                    // Wrapping the existing FROM text in parentheses before each LEFT JOIN
                    // produces the nested form that Access requires for several joins. number2
                    // keeps each alias unique: o1, o2, and so on.
                    part2 = " (" + part2 + ") LEFT JOIN [" + myTable + "] AS o" + number2 +
                        " ON " + strTabPart + ".[" + currentField + "] = o" + number2 + ".[" + fieldForLink + "]";
                    for (int p = 0; p < listLincField.Count; p++)
                    {
                        part1 += ", " + "o" + number2 + ".[" + listLincField[p] + "]";
                    }
                    number1++;
                    number2++;                    
                }
                
            }
            sqlReader.Close();
            // When distinct is true the linked columns are dropped from the select list, but the
            // joins stay in the FROM clause.
            if (distinct) part1 = "";
            returnValue = select + part1 + " FROM " + part2;
            return returnValue;
        }

        #region
        private void getLink()
        {
            
        }
        #endregion

       

        /// <summary>
        /// Forwards this menu click to addFile2ToolStripMenuItem, so both items run the same
        /// handler.
        /// </summary>
        private void toolStripMenuItemAddFile3_Click(object sender, EventArgs e)
        {
            addFile2ToolStripMenuItem.PerformClick();                   
        }

        /// <summary>
        /// Holding Shift pauses reWriteRows while a range selection is being extended. ModifierKeys
        /// reads the keyboard state at the moment the event is handled.
        /// </summary>
        private void ObjectdataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (ModifierKeys  == Keys.Shift) reWriteRows = false;
        }

        private void ObjectdataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            // Once Shift is released, rewriting resumes and the object selection is rewritten a
            // single time for the finished selection.
            if (ModifierKeys != Keys.Shift) 
            { 
                reWriteRows = true;
                reWriteSelectedRowsObject();
            }            
        }

        /// <summary>
        /// Together with MouseDown, this pauses rewriting during a left-button drag and rewrites
        /// the selected object rows once, on release.
        /// </summary>
        private void ObjectdataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) 
            { 
                reWriteRows = true;
                reWriteSelectedRowsObject();
            }            
        }

        private void ObjectdataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) reWriteRows = false;
        }

        /// <summary>
        /// Works the same as the object grid: Shift pauses reWriteRows during keyboard range
        /// selection.
        /// </summary>
        private void OperationdataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (ModifierKeys == Keys.Shift) reWriteRows = false;
        }

        /// <summary>
        /// When Shift is no longer held, rewriting resumes and the selected operation rows are
        /// rewritten once.
        /// </summary>
        private void OperationdataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            if (ModifierKeys != Keys.Shift) 
            { 
                reWriteRows = true;
                reWriteSelectedRowsOperation();
            }
        }

      

        private void OperationdataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) reWriteRows = false;
        }

        /// <summary>
        /// Rewrites the selected operation rows once, when the left button is released.
        /// </summary>
        private void OperationdataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) 
            { 
                reWriteRows = true;
                reWriteSelectedRowsOperation();
            }
        }

        private void dataGridViewIcons2_SelectionChanged(object sender, EventArgs e)
        {
            // Changing the selection in the icon grid resets the progress bar.
            progressBar1.Value = 0;
        }

        private void toolStrip2_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
        }

        private void toolStripPastNavigator_Click(object sender, EventArgs e)
        {
            // A click on these controls resets the progress bar and clears both dialog boxes,
            // textBoxMe and textBoxAl.
            progressBar1.Value = 0;
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }

        private void ObjectdataGridView_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }

        private void OperationdataGridView_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }

        private void dataGridViewTree_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }

        private void dataGridViewTree2_Click(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }

        private void listViewIcons2_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // Reacts on hover only when ClickStyle is 0 and more than one icon is selected. A
            // single selection is not handled here.
            if ((ClickStyle == 0) && (listViewIcons2.SelectedItems.Count > 1)) listViewSelectionOperation();                 
        }

        private void toolStripComboBoxLook_Enter(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Restores the saved form size from application settings and then centers the form. Any
        /// error is shown in a message box rather than stopping the load.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            #region
            try
            {
                this.Width = global::PrivoRio.Properties.Settings.Default.FormWidth;
                this.Height = global::PrivoRio.Properties.Settings.Default.FormHeight;
                CenterToScreen();
            }

            catch (System.Exception excp)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(excp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// Unlike the flat grids, the tree grids pause rewriting on any key, not only Shift.
        /// </summary>
        private void dataGridViewTree_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) reWriteRows = false;
        }

        private void dataGridViewTree_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                reWriteRows = true;
                reWriteSelectedRowsTree();
            }
        }

        private void dataGridViewTree_KeyDown(object sender, KeyEventArgs e)
        {
            reWriteRows = false;
        }

        /// <summary>
        /// Every key release resumes rewriting and rewrites the tree selection.
        /// </summary>
        private void dataGridViewTree_KeyUp(object sender, KeyEventArgs e)
        {
            reWriteRows = true;
            reWriteSelectedRowsTree();
        }

        private void dataGridViewTree2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) reWriteRows = false;
        }

        private void dataGridViewTree2_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                reWriteRows = true;
                reWriteSelectedRowsTree2();
            }
        }

        private void dataGridViewTree2_KeyDown(object sender, KeyEventArgs e)
        {
            reWriteRows = false;
        }

        /// <summary>
        /// Every key release resumes rewriting and rewrites the second tree's selection.
        /// </summary>
        private void dataGridViewTree2_KeyUp(object sender, KeyEventArgs e)
        {
            reWriteRows = true;
            reWriteSelectedRowsTree2();
        }    

         /// <summary>
         /// Any key clears both dialog boxes. F8 switches between the operation and object tabs; on
         /// any other tab F8 does nothing.
         /// </summary>
         private void MainForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            #region

            try
            {                
                textBoxMe.Text = ""; textBoxAl.Text = "";
                if (e.KeyCode == System.Windows.Forms.Keys.F8)
                {
                    if (MainFormtabControl.SelectedTab == tabOperation)
                    {
                        MainFormtabControl.SelectedTab = tabObject;
                    }
                    else if (MainFormtabControl.SelectedTab == tabObject)
                    {
                        MainFormtabControl.SelectedTab = tabOperation;
                    }
                }
            }
            catch (System.Exception excp)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(excp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
           #endregion
        }


        /// <summary>
        /// Records which view is visible on the current tab in winVisible: 0 for the grid, 1 for
        /// the tree, 2 for the icon list. It then hides all three views and clears the status and
        /// navigator labels. setWin reads winVisible later, so it must run after this method while
        /// the same tab is still selected.
        /// </summary>
        public void rememberWin()
        {
            try
            {                
                // "запоминаю" состояние окна
                winVisible = 0;

                // && binds tighter than ||, so each tab is paired only with its own tree view.
                // When no tree or icon list is visible, winVisible stays 0.
                if ( (MainFormtabControl.SelectedTab == tabObject) && (dataGridViewTree.Visible) || (MainFormtabControl.SelectedTab == tabOperation) && (dataGridViewTree2.Visible))
                {winVisible = 1;}
                else if ( (MainFormtabControl.SelectedTab == tabObject) && (listViewIcons.Visible) || (MainFormtabControl.SelectedTab == tabOperation) && (listViewIcons2.Visible))
                {winVisible = 2;}

                if (MainFormtabControl.SelectedTab == tabObject) 
                {
                    ObjectdataGridView.Visible = false;
                    dataGridViewTree.Visible = false;
                    listViewIcons.Visible = false;
                }
                else if (MainFormtabControl.SelectedTab == tabOperation) 
                {
                    OperationdataGridView.Visible = false;
                    dataGridViewTree2.Visible = false;
                    listViewIcons2.Visible = false;
                }

                toolStripStatusLabelTotal.Text = ""; navigatorToolStripTextBox.Text = ""; navigatorToolStripLabel.Text = "";
                // The selected-rows label is set to "{}" here, whereas nullParameters sets it to
                // an empty string.
                toolStripLabelSelRows.Text = "{}";
                toolStripStatusLabelHeSays.Text = "";
                // Clearing ActiveControl takes focus away from the views that were just hidden.
                ActiveControl = null;

            }
            catch (System.Exception excp)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(excp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Shows again only the one view that rememberWin recorded for the selected tab. A
        /// winVisible outside 0 to 2, or a tab other than the object and operation tabs, leaves
        /// every view hidden.
        /// </summary>
        public void setWin()
        {
                
            try
            {
              

                // восстанавливаю состояние окна
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    if (winVisible == 0)
                    {
                       
                        ObjectdataGridView.Visible = true;
                        
                    }
                    else if (winVisible == 1)
                    {
                        dataGridViewTree.Visible = true;
                        
                    }
                    else if (winVisible == 2)
                    {
                        listViewIcons.Visible = true;
                        
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (winVisible == 0)
                    {
                        OperationdataGridView.Visible = true;
                        
                    }
                    else if (winVisible == 1)
                    {
                        dataGridViewTree2.Visible = true;
                        
                    }
                    else if (winVisible == 2)
                    {
                        listViewIcons2.Visible = true;
                        
                    }
                }

            }
            catch (System.Exception excp)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(excp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Return selects the focused icon. In file-view mode it also moves down one level, but
        /// only when another level exists: with levelTree 3, levels 0 and 1 descend and level 2
        /// does not. F8 always jumps to the operation tab.
        /// </summary>
        private void listViewIcons_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            #region
            try
            {               
                textBoxMe.Text = ""; textBoxAl.Text = "";
                if ((e.KeyCode == System.Windows.Forms.Keys.Return))
                {
                    int count = listViewIcons.SelectedItems.Count;
                    // The item is selected when multi-select is off or when an item has focus.
                    if ((!multiSelectIcons)||(listViewIcons.FocusedItem != null))
                    {
                        int iii = listViewIcons.FocusedItem.Index;
                        listViewIcons.Items[iii].Selected = true;
                        if ((regimViewFile) && (level < levelTree - 1))
                        {
                            downToLevel();
                        }
                    }
                }
                if (e.KeyCode == System.Windows.Forms.Keys.F8)
                {
                    MainFormtabControl.SelectedTab = tabOperation;
                    
                }
            }
            catch (System.Exception excp)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(excp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           #endregion
                    
        }

        /// <summary>
        /// Return descends a level only in regimViewFile2 mode, with no level limit checked here.
        /// F8 jumps back to the object tab.
        /// </summary>
        private void listViewIcons2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            #region
            try
            {
                textBoxMe.Text = ""; textBoxAl.Text = "";
                if ((e.KeyCode == System.Windows.Forms.Keys.Return))
                {
                    if (regimViewFile2) downToLevel();
                }
                if (e.KeyCode == System.Windows.Forms.Keys.F8)
                {
                    MainFormtabControl.SelectedTab = tabObject;

                }
            }
            catch (System.Exception excp)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(excp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// Resets the navigation, filter, level and report state to its start values, in most lines
        /// for both paired views at once. It also clears both icon selections and the accumulator,
        /// and marks both trees as changed with dataTreeChanged and dataTree2Changed.
        /// </summary>
        private void nullParameters()
        {
            #region
            try
            {
                navigatorToolStripTextBox.Text = ""; navigatorToolStripLabel.Text = "";
                toolStripLabelSelRows.Text = "";
                toolStripStatusLabelHeSays.Text = "";
                stringFilterPlus = null; stringFilterPlus2 = null;
                criteriumMain = ""; criteriumMain2 = "";
                nameLevel = null; nameLevel2 = null; level = 0; level2 = 0;
                currentRowFilter = null; currentRowFilter2 = null;
                nameLevelForFilter = null; nameLevelForFilter2 = null;                 
                indexCur = 0; indexCur2 = 0;
                listViewIcons.SelectedItems.Clear();  listViewIcons2.SelectedItems.Clear();
                clearAccumulator();
                reportYesPlan = false; reportYes2Plan = false;                     
                filterOn = false; filterOn2 = false;
                crossingObject = false;                 
                // Resetting oldUserName to an empty string makes any later comparison with the
                // current user see a difference.
                oldUserName = "";                 
                dataTreeChanged = true; dataTree2Changed = true;
                headerTotal = null; headerTotal2 = null;
                currentRowList.Clear(); currentRowList2.Clear();
                headerTotalList.Clear(); headerTotalList2.Clear(); nameLevelForFilter = null; nameLevelForFilter2 = null;
                tempView = 0; tempView2 = 0;
                indexRow = 0; filesCount = 0;
                textBoxMe.Text = ""; textBoxAl.Text = "";
            }
            catch (System.Exception excp)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(excp.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            #endregion
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            startQuestionAnswer();
        }
        
        /// <summary>
        /// Escape clears the typed text and returns at once. Return submits the text in the same
        /// way as the OK button.
        /// </summary>
        private void textBoxMe_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                textBoxMe.Text = ""; return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                startQuestionAnswer();
            }
                       
        }

        /// <summary>
        /// Shows a wait cursor while startCommand.getWords processes the form. Any exception from
        /// it is swallowed silently and only the cursor is restored.
        /// </summary>
        private void startQuestionAnswer()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                startCommand.getWords(this);
                this.Cursor = Cursors.Default;
            }
            catch (System.Exception)
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void textBoxMe_TextChanged(object sender, EventArgs e)
        {
            switchDialod();
        }

        /// <summary>
        /// The OK button is enabled only while textBoxMe holds text. Typing also clears the
        /// previous text in textBoxAl.
        /// </summary>
        private void switchDialod()
        {
            try
            {
                if (textBoxMe.Text != "") { buttonOk.Enabled = true; textBoxAl.Text = ""; }
                else buttonOk.Enabled = false;
            }
            catch (System.Exception)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the auto-complete words for textBoxMe from the 2Words table, chosen by UI
        /// language: en-US selects Lang 1, and every other culture, such as ru-RU, selects Lang 0.
        /// identicRootList is filled with the non-empty Root values of all languages.
        /// </summary>
        public void addWordsInComboMe(OleDbConnection connectionDialog)
        {
            #region
            try
            {               
                int lang = 0;
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    lang = 1;
                }
              
                List<string> listWord = getFromBase.getListString(connectionDialog, "2Words", " WHERE Lang = " + lang, "Word", null);
                identicRootList = getFromBase.getListString(connectionDialog, "2Words", " WHERE Root NOT LIKE ''", "Root", null);
              
                
                AutoCompleteStringCollection data = new AutoCompleteStringCollection();
                for (int i = 0; i < listWord.Count; i++)
                {                    
                    // Adds each word as a one-element array. The collection replaces the text
                    // box's previous auto-complete source in a single assignment.
                    data.AddRange(new string[] { listWord[i] });
                }
                textBoxMe.AutoCompleteCustomSource = data;
            }
            catch (System.Exception e)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(e.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        private void textBoxAl_EnabledChanged(object sender, EventArgs e)
        {
            
        }
    }
}
