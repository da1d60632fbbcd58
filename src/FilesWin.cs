/*
 * Lists, opens, adds, replaces and deletes the files attached to whatever the user has selected in
 * MainForm: a row of the object grid, a row of the operation grid, or a node of either tree grid.
 * Each method works out which of these four cases is active from the selected tab, the selected
 * row counts and the regimViewFile/level pairs. It then uses the matching column of the Files
 * table (IDObject, IDOperation or NameProperty) as the owner key. Adding and deleting also write a
 * row to the Operations table, and adding links the new Files row to that row through
 * FileOperation. makeListViewFiles fills listViewFiles and filePath2 in the same order, and
 * openFile and deleteFile use the list view index to read filePath2, so each change ends by
 * calling makeListViewFiles again.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using PrivoRio;

namespace PrivoRio
{
    /// <summary>
    /// Holds its own helper instances and the path list; every public method takes the MainForm
    /// whose controls and state fields it reads and writes.
    /// </summary>
    public class FilesWin
    {
        /// <summary>
        /// Set to true when deleteFile starts its work and back to false only after the list has
        /// been rebuilt.
        /// </summary>
        public bool deleteFileBool;
        /// <summary>
        /// Set to true in addFile before the file dialog and back to false after the list has been
        /// rebuilt.
        /// </summary>
        public bool addFileBool;

        /// <summary>
        /// getFromBase serves only the two lookups in editFile; getReport redraws the operation
        /// report after the operations table is rebuilt.
        /// </summary>
        private SelectFromBase getFromBase = new SelectFromBase();
        private Culture getCulture = new Culture();
        private Buttons switchButtons = new Buttons();
        private Reports getReport = new Reports();

        /// <summary>
        /// Paths of the files shown in listViewFiles, at the same index as their list items;
        /// makeListViewFiles replaces it as a whole on each rebuild.
        /// </summary>
        public List<string> filePath2 = new List<string>();

        #region открыть список файлов 
        /// <summary>
        /// Rebuilds the file list for the current selection: finds the owner key, reads the
        /// matching Files rows, then adds one item and one icon per row.
        /// </summary>
        public void makeListViewFiles(OleDbConnection connection, MainForm mainForm)
        {
            try
            {
                // The rebuild is skipped while the list is hidden, so the items, the images and
                // filePath2 keep their old contents until it is shown again.
                if (mainForm.listViewFiles.Visible == false)
                {
                    return;
                }

                // Both are cleared together because items refer to images by key, and the keys
                // restart at currentIcon_0 on each rebuild.
                mainForm.listViewFiles.Clear();
                mainForm.imageListUserFiles.Images.Clear();

                // 32-bit colour keeps the alpha channel of the icons, and every image is scaled to
                // 55 by 55 pixels.
                mainForm.imageListUserFiles.ColorDepth = ColorDepth.Depth32Bit;
                Size size = new Size(55, 55);
                mainForm.imageListUserFiles.ImageSize = size;
                mainForm.listViewFiles.LargeImageList = mainForm.imageListUserFiles;
                ControlExtensions.DoubleBuffering(mainForm.listViewFiles, true);

                // Owner key of the selection; each branch below requires exactly one selected row,
                // so this list holds at most one value.
                List<string> id = new List<string>();

                // Object grid case: the object tab is active and either tree view mode is off or
                // the tree is at its last level (level at least levelTree - 1), so files belong to
                // the object row's numeric ID.
                if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject) && (mainForm.ObjectdataGridView.SelectedRows.Count == 1) &&
                    ((mainForm.regimViewFile == false) || ((mainForm.regimViewFile == true) && (mainForm.level >= mainForm.levelTree - 1))))
                {
                    for (int i = 0; i < mainForm.ObjectdataGridView.SelectedRows.Count; i++)
                    {
                        if (mainForm.ObjectdataGridView.Columns["ID"] != null)
                        {
                            id.Add(mainForm.ObjectdataGridView.SelectedRows[i].Cells["ID"].Value.ToString());
                        }
                    }
                }
                else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation) && (mainForm.OperationdataGridView.SelectedRows.Count == 1) &&
                    ((mainForm.regimViewFile2 == false) || ((mainForm.regimViewFile2 == true) && (mainForm.level2 >= mainForm.levelTree2 - 1))))
                {
                    // Operation grid case, the same test as for objects but using regimViewFile2,
                    // level2 and levelTree2; the row's ID is later matched against IDOperation.
                    for (int i = 0; i < mainForm.OperationdataGridView.SelectedRows.Count; i++)
                    {
                        if (mainForm.OperationdataGridView.Columns["ID"] != null)
                        {
                            id.Add(mainForm.OperationdataGridView.SelectedRows[i].Cells["ID"].Value.ToString());
                        }
                    }
                }
                else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject) && (mainForm.dataGridViewTree.SelectedRows.Count == 1) &&
                    (mainForm.regimViewFile == true) && (mainForm.level < mainForm.levelTree - 1))
                {
                    // Object tree case: tree mode is on and the selected level is above the last
                    // one, so the node text in ColumnTree is the key and is compared with
                    // NameProperty as text.
                    for (int i = 0; i < mainForm.dataGridViewTree.SelectedRows.Count; i++)
                    {
                        if (mainForm.dataGridViewTree.Columns["ColumnTree"] != null)
                        {
                            id.Add(mainForm.dataGridViewTree.SelectedRows[i].Cells["ColumnTree"].Value.ToString());
                        }
                    }
                }
                else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation) && (mainForm.dataGridViewTree2.SelectedRows.Count == 1) &&
                    (mainForm.regimViewFile2 == true) && (mainForm.level2 < mainForm.levelTree2 - 1))
                {
                    // Operation tree case, the same as the object tree but reading ColumnTree2
                    // from dataGridViewTree2.
                    for (int i = 0; i < mainForm.dataGridViewTree2.SelectedRows.Count; i++)
                    {
                        if (mainForm.dataGridViewTree2.Columns["ColumnTree2"] != null)
                        {
                            id.Add(mainForm.dataGridViewTree2.SelectedRows[i].Cells["ColumnTree2"].Value.ToString());
                        }
                    }
                }

                // Parallel lists: entry n of both comes from the same Files row.
                List<string> getNameFile = new List<string>();
                List<string> getRoadFile = new List<string>();

                // The same four tests are evaluated again to choose the query; with no matching
                // selection the id list is empty, nothing is added and the list view stays empty.
                for (int i = 0; i < id.Count; i++)
                {
                    if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject) && (mainForm.ObjectdataGridView.SelectedRows.Count == 1) &&
                        ((mainForm.regimViewFile == false) || ((mainForm.regimViewFile == true) && (mainForm.level >= mainForm.levelTree - 1))))
                    {
                        // Files attached to an object are matched on IDObject; the ID text is
                        // converted to int for the integer parameter.
                        OleDbCommand command = new OleDbCommand("SELECT * FROM Files WHERE IDObject = ?",
                            connection);
                        command.Parameters.Add("@id", OleDbType.Integer).Value = Convert.ToInt32(id[i]);

                        OleDbDataReader reader1 = command.ExecuteReader();

                        while (reader1.Read())
                        {
                            getNameFile.Add(reader1["NameFile"].ToString());
                            getRoadFile.Add(reader1["RoadFile"].ToString());
                        }
                        reader1.Close();
                    }
                    else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation) && (mainForm.OperationdataGridView.SelectedRows.Count == 1) &&
                        ((mainForm.regimViewFile2 == false) || ((mainForm.regimViewFile2 == true) && (mainForm.level2 >= mainForm.levelTree2 - 1))))
                    {
                        OleDbCommand command = new OleDbCommand("SELECT * FROM Files WHERE IDOperation = ?",
                            connection);
                        command.Parameters.Add("@id", OleDbType.Integer).Value = Convert.ToInt32(id[i]);

                        OleDbDataReader reader1 = command.ExecuteReader();

                        while (reader1.Read())
                        {
                            getNameFile.Add(reader1["NameFile"].ToString());
                            getRoadFile.Add(reader1["RoadFile"].ToString());
                        }
                        reader1.Close();
                    }
                    else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject) && (mainForm.dataGridViewTree.SelectedRows.Count == 1) &&
                        (mainForm.regimViewFile == true) && (mainForm.level < mainForm.levelTree - 1))
                    {
                        // Tree nodes are matched on NameProperty with a text parameter, so every
                        // Files row carrying that property name is listed.
                        OleDbCommand command = new OleDbCommand
                            ("SELECT * FROM Files WHERE NameProperty = ?",
                            connection);
                        command.Parameters.Add("@id", OleDbType.VarWChar).Value = id[i];

                        OleDbDataReader reader1 = command.ExecuteReader();

                        while (reader1.Read())
                        {
                            getNameFile.Add(reader1["NameFile"].ToString());
                            getRoadFile.Add(reader1["RoadFile"].ToString());
                        }
                        reader1.Close();
                    }
                    else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation) && (mainForm.dataGridViewTree2.SelectedRows.Count == 1) &&
                        (mainForm.regimViewFile2 == true) && (mainForm.level2 < mainForm.levelTree2 - 1))
                    {
                        OleDbCommand command = new OleDbCommand
                            ("SELECT * FROM Files WHERE NameProperty = ?",
                            connection);
                        command.Parameters.Add("@id", OleDbType.VarWChar).Value = id[i];

                        OleDbDataReader reader1 = command.ExecuteReader();

                        while (reader1.Read())
                        {
                            getNameFile.Add(reader1["NameFile"].ToString());
                            getRoadFile.Add(reader1["RoadFile"].ToString());
                        }
                        reader1.Close();
                    }
                }

                // filePath2 now refers to the same list instance as getRoadFile, and its order
                // matches the items added below, which is what openFile and deleteFile depend on.
                filePath2 = getRoadFile;

                for (int i = 0; i < getNameFile.Count; i++)
                {
                    string name = getNameFile[i];
                    string path = getRoadFile[i];
                    // Key that links each item to its image; for example, the third file gets
                    // "currentIcon_2".
                    string key = "currentIcon_" + i;

                    Icon currentIcon = null;
                    Image currentIconDeleted = null;

                    FileInfo fileInfo = new FileInfo(path);
                    // A file whose stored path no longer exists still gets an item, shown with the
                    // DeletedFile icon, which is loaded from a path relative to the working
                    // directory.
                    if (fileInfo.Exists == true)
                    {
                        currentIcon = Icon.ExtractAssociatedIcon(path);
                        mainForm.imageListUserFiles.Images.Add(key, currentIcon);
                    }
                    else
                    {
                        currentIconDeleted = Image.FromFile("Picture/Icons/DeletedFile.ico");
                        mainForm.imageListUserFiles.Images.Add(key, currentIconDeleted);
                    }
                    // nameItems is appended to here and is not cleared by this method.
                    mainForm.nameItems.Add(name);
                    // Trim affects only the shown text; nameItems receives the untrimmed name.
                    mainForm.listViewFiles.Items.Add(name.Trim(), key);
                }

                // The Buttons helper adjusts the controls for the file view; this is reached only
                // when the rebuild did not throw.
                switchButtons.winFiles(mainForm);
            } 
            catch (Exception ex)
            {
                // Any failure, whether in the database or in icon loading, ends in an error box
                // titled with message 1, and the list may be partly filled at that point.
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region открыть файл
        /// <summary>
        /// Starts a process for the selected file, using the path at the selected index of
        /// filePath2.
        /// </summary>
        public void openFile(MainForm mainForm)
        {
            try
            {
                // With nothing selected, this index access throws and the catch shows the error.
                int i = mainForm.listViewFiles.SelectedIndices[0];
                string openPath = filePath2[i];

                FileInfo fileInfo = new FileInfo(openPath);
                // A missing file shows message 353 instead of starting a process.
                if (fileInfo.Exists == true)
                {
                    Process process = new Process ();
                    process.StartInfo.FileName = openPath;

                    process.Start();
                }
                else
                {
                    MessageBox.Show(getCulture.getMessage(353), getCulture.getMessage(1), 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region удалить файл
        /// <summary>
        /// Removes the selected file's link from Files for the current owner, logs it as an
        /// operation of type 17, refreshes the operation view and rebuilds the list.
        /// </summary>
        public void deleteFile(OleDbConnection connection, MainForm mainForm)
        {
            try
            {
                // In the operation grid case, the window state and selection are saved before the
                // change and restored at the end, because the operations table is rebuilt in
                // between.
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    if ((mainForm.regimViewFile2 == false) || ((mainForm.regimViewFile2 == true) && (mainForm.level2 >= mainForm.levelTree2 - 1)))
                    {
                        mainForm.rememberWin();
                        mainForm.selectPreAdding();
                    }
                }

                deleteFileBool = true;

                // The same index picks both the shown name and the stored path, which holds only
                // while filePath2 still matches the list view.
                int i = mainForm.listViewFiles.SelectedIndices[0];
                string nameFile = mainForm.listViewFiles.Items[i].Text;
                string id = "";
                string commandText = "";
                string subject = "";
                // numberField marks owner keys stored as integers (IDObject, IDOperation); the
                // tree cases compare NameProperty as text.
                bool numberField = false;

                string path = filePath2[i];
                if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject) && (mainForm.ObjectdataGridView.SelectedRows.Count == 1) &&
                    ((mainForm.regimViewFile == false) || ((mainForm.regimViewFile == true) && (mainForm.level >= mainForm.levelTree - 1))))
                {
                    // The owner ID, plus a subject phrase built from the object's name for the log
                    // comment.
                    id = mainForm.ObjectdataGridView.CurrentRow.Cells["ID"].Value.ToString();
                    subject = "вещи \"" + mainForm.ObjectdataGridView.CurrentRow.Cells["NameObject"].Value.ToString() + "\"";

                    // Deletes only the row with this path for this owner, so the same file
                    // attached to another owner stays linked.
                    commandText = "Delete * FROM Files WHERE RoadFile = ? AND IDObject = ?";
                    numberField = true;
                }
                else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation) && (mainForm.OperationdataGridView.SelectedRows.Count == 1) &&
                    ((mainForm.regimViewFile2 == false) || ((mainForm.regimViewFile2 == true) && (mainForm.level2 >= mainForm.levelTree2 - 1))))
                {
                    id = mainForm.OperationdataGridView.CurrentRow.Cells["ID"].Value.ToString();
                    subject = "действию \"" + mainForm.OperationdataGridView.CurrentRow.Cells["Comment"].Value.ToString() + "\"";

                    commandText = "Delete * FROM Files WHERE RoadFile = ? AND IDOperation = ?";
                    numberField = true;
                }
                else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject) && (mainForm.dataGridViewTree.SelectedRows.Count == 1) &&
                    (mainForm.regimViewFile == true) && (mainForm.level < mainForm.levelTree - 1))
                {
                    id = mainForm.dataGridViewTree.CurrentRow.Cells["ColumnTree"].Value.ToString();
                    subject = "папке \"" + mainForm.dataGridViewTree.CurrentRow.Cells["ColumnTree"].Value.ToString() + "\"";

                    commandText = "Delete * FROM Files WHERE RoadFile = ? AND NameProperty = ?";
                }
                else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation) && (mainForm.dataGridViewTree2.SelectedRows.Count == 1) &&
                    (mainForm.regimViewFile2 == true) && (mainForm.level2 < mainForm.levelTree2 - 1))
                {
                    id = mainForm.dataGridViewTree2.CurrentRow.Cells["ColumnTree2"].Value.ToString();
                    subject = "папке \"" + mainForm.dataGridViewTree2.CurrentRow.Cells["ColumnTree2"].Value.ToString() + "\"";

                    commandText = "Delete * FROM Files WHERE RoadFile = ? AND NameProperty = ?";
                }

                // OleDb parameters are positional, so the path must be added before the owner
                // value to match the two question marks in order.
                OleDbCommand deleteCommand = connection.CreateCommand();
                deleteCommand.CommandText = commandText;
                deleteCommand.Parameters.Add("@path", OleDbType.VarWChar).Value = path;
                if (numberField == true)
                {
                    deleteCommand.Parameters.Add("@id", OleDbType.Integer).Value = Convert.ToInt32(id);
                }
                else
                {
                    deleteCommand.Parameters.Add("@id", OleDbType.VarWChar).Value = id;
                }
                deleteCommand.ExecuteNonQuery();

                // Log text: message 354, the file name in quotes, message 355 and the subject
                // phrase.
                string addendumAction = getCulture.getMessage(354) + " \"" + nameFile + "\", " +
                    getCulture.getMessage(355) + " " + subject;

                // Comments are cut to 250 characters plus a four-character tail; for example, a
                // 300-character text becomes 254 characters.
                if (addendumAction.Length > 250)
                {
                    addendumAction = addendumAction.Remove(250) + "...'";
                }
                // Type 17 row with probability 100. The plan/fact status and the picker value go
                // into the SQL text itself, both time columns get the same picker value, and only
                // the comment is a parameter.
                string commandTextAction = "INSERT INTO Operations " +
                    "(TypeOperation, FactPlan, TimeRegistration, TimeExecution, Probability, Comment) " +
                    "values(17, " + mainForm.StatusPlanOrFact + ", '" +
                    mainForm.dateTimePicker.Value + "', '" + mainForm.dateTimePicker.Value + "', 100, ?)";

                OleDbCommand commandAction = new OleDbCommand(commandTextAction, connection);
                commandAction.Parameters.Add("@comment", OleDbType.VarWChar).Value = addendumAction;
                commandAction.ExecuteNonQuery();

                // setFilesWin is true only while this refresh rebuilds the operation table.
                mainForm.setFilesWin = true;
                // The operation grid, its icons and its report are rebuilt only when operation
                // tree mode is off, so the new log row shows up; in tree mode they are left as
                // they are.
                if (mainForm.regimViewFile2 == false)
                {
                    mainForm.currentRowFilter2 = null;
                    mainForm.dataTree2Changed = true;

                    mainForm.makeTable2();
                    mainForm.makeListView2();
                    mainForm.makeDataGridViewIcons2();

                    getReport.designReportObject(mainForm.OperationdataGridView, mainForm);
                }
                mainForm.setFilesWin = false;

                // filesCount is set to 1 after each delete that reaches this point.
                mainForm.filesCount = 1;

                // Same condition as at the start: restores the selection and window state saved
                // before the delete.
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    if ((mainForm.regimViewFile2 == false) || ((mainForm.regimViewFile2 == true) && (mainForm.level2 >= mainForm.levelTree2 - 1)))
                    {
                        mainForm.selectAfterAdding();
                        mainForm.setWin();
                    }
                }

                // Rebuilds the list so that both the items and filePath2 drop the deleted entry.
                makeListViewFiles(connection, mainForm);

                deleteFileBool = false;
            }
            catch (Exception ex)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true if Files already has a row with this path for the given owner column and
        /// value. field is placed into the SQL text as a column name, and the value is bound as an
        /// integer or as text according to numberField. Reading stops at the first row, and any
        /// exception is swallowed and gives false.
        /// </summary>
        public bool existingFile(string path, string field, string valueCurrent, OleDbConnection connection, bool numberField)
        {
            bool returnValue = false;

            try
            {
                string selectCommand = "SELECT * FROM Files WHERE RoadFile = ? AND " + field +
                    " = ?";

                OleDbCommand command = new OleDbCommand(selectCommand, connection);
                command.Parameters.Add("@path", OleDbType.VarWChar).Value = path;
                if (numberField == true)
                {
                    command.Parameters.Add("@value", OleDbType.Integer).Value = Convert.ToInt32(valueCurrent);
                }
                else
                {
                    command.Parameters.Add("@value", OleDbType.VarWChar).Value = valueCurrent;
                }

                OleDbDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    returnValue = true;
                    break;
                }
                reader.Close();
            }
            catch (Exception)
            {
            }

            return returnValue;
        }
        #endregion

        #region изменить файл
        /// <summary>
        /// Replaces the file of the Files rows linked to the current operation: the user picks a
        /// new file, and if it is not already attached to the selected owner, RoadFile and NameFile
        /// are overwritten.
        /// </summary>
        public void editFile(OleDbConnection connection, MainForm mainForm)
        {
            try
            {
                mainForm.Cursor = Cursors.WaitCursor;

                // The operation ID is always taken from the operation grid, whatever tab is
                // active; it locates the Files rows through FileOperation.
                string idOperation = mainForm.OperationdataGridView.CurrentRow.Cells["ID"].Value.ToString();

                int idObjectCurrent = 0;
                // Looks up the object the file row belongs to and then that object's name, which
                // is handed to MainForm as newFileObject together with newFile below.
                idObjectCurrent = getFromBase.getInt(connection, "Files", " WHERE FileOperation = " + idOperation, "IDObject", null);

                string nameObjectCurrent = "";
                nameObjectCurrent = getFromBase.getString(connection, "Objects", " WHERE ID = " + idObjectCurrent, "NameObject", null);

                mainForm.newFileObject = nameObjectCurrent;

                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = getCulture.getMessage(237);
                openFileDialog.Filter = getCulture.getMessage(400) + " (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;

                // The cursor is reset before the modal dialog so the wait cursor is not shown
                // while the user picks a file.
                mainForm.Cursor = Cursors.Default;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Stream myStream;

                    // OpenFile opens the chosen file for reading; the stream is not read and is
                    // closed after the update.
                    if ((myStream = openFileDialog.OpenFile()) != null)
                    {                        
                        string newfile = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                        mainForm.newFile = newfile;

                        string valueSubject = "";
                        string valueField = "";
                        bool numberField = false;
                        // The same four-way owner choice as in makeListViewFiles, used here only
                        // for the duplicate check.
                        if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject) && (mainForm.ObjectdataGridView.SelectedRows.Count == 1) &&
                            ((mainForm.regimViewFile == false) || ((mainForm.regimViewFile == true) && (mainForm.level >= mainForm.levelTree - 1))))
                        {
                            valueSubject = "IDObject";
                            valueField = mainForm.ObjectdataGridView.CurrentRow.Cells["ID"].Value.ToString();
                            numberField = true;
                        }
                        else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation) && (mainForm.OperationdataGridView.SelectedRows.Count == 1) &&
                            ((mainForm.regimViewFile2 == false) || ((mainForm.regimViewFile2 == true) && (mainForm.level2 >= mainForm.levelTree2 - 1))))
                        {
                            valueSubject = "IDOperation";
                            valueField = mainForm.OperationdataGridView.CurrentRow.Cells["ID"].Value.ToString();
                            numberField = true;
                        }
                        else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject) && (mainForm.dataGridViewTree.SelectedRows.Count == 1) &&
                            (mainForm.regimViewFile == true) && (mainForm.level < mainForm.levelTree - 1))
                        {
                            valueSubject = "NameProperty";
                            valueField = mainForm.dataGridViewTree.CurrentRow.Cells["ColumnTree"].Value.ToString();
                        }
                        else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation) && (mainForm.dataGridViewTree2.SelectedRows.Count == 1) &&
                            (mainForm.regimViewFile2 == true) && (mainForm.level2 < mainForm.levelTree2 - 1))
                        {
                            valueSubject = "NameProperty";
                            valueField = mainForm.dataGridViewTree2.CurrentRow.Cells["ColumnTree2"].Value.ToString();
                        }

                        // A path already attached to this owner is rejected with message 356.
                        if (existingFile(openFileDialog.FileName, valueSubject, valueField, connection, numberField) == false)
                        {
                            // The update is keyed on FileOperation, not on the owner, so every
                            // Files row linked to this operation gets the new path and name.
                            string commandText = "UPDATE Files SET RoadFile = ?, NameFile = ? WHERE FileOperation = ?";

                            OleDbCommand updateCommand = connection.CreateCommand();
                            updateCommand.CommandText = commandText;
                            updateCommand.Parameters.Add("@path", OleDbType.VarWChar).Value = openFileDialog.FileName;
                            updateCommand.Parameters.Add("@name", OleDbType.VarWChar).Value = newfile;
                            updateCommand.Parameters.Add("@operation", OleDbType.Integer).Value = Convert.ToInt32(idOperation);
                            updateCommand.ExecuteNonQuery();

                            // afterProperty is called only after an update has been executed.
                            mainForm.afterProperty();
                        }
                        else
                        {
                            MessageBox.Show(getCulture.getMessage(356), getCulture.getMessage(1), 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    myStream.Close();
                }

                // The list is rebuilt even when the dialog was cancelled or the file was rejected.
                makeListViewFiles(connection, mainForm);
            }
            catch (Exception ex)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region добавить файл
        /// <summary>
        /// Attaches a file chosen by the user to the current owner: writes a type 16 row to
        /// Operations, then a Files row that points to it, then refreshes and rebuilds the list.
        /// </summary>
        public void addFile(OleDbConnection connection, MainForm mainForm)
        {
            try
            {
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    if ((mainForm.regimViewFile2 == false) || ((mainForm.regimViewFile2 == true) && (mainForm.level2 >= mainForm.levelTree2 - 1)))
                    {
                        mainForm.rememberWin();
                        mainForm.selectPreAdding();
                    }
                }

                // The progress bar moves from 0 to 100 around the dialog setup only and does not
                // track the database work.
                mainForm.progressBar1.Value = 0;
                mainForm.Cursor = Cursors.WaitCursor;

                addFileBool = true;

                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = getCulture.getMessage(237);
                openFileDialog.Filter = getCulture.getMessage(400) + " (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;

                mainForm.progressBar1.Value = 100;

                mainForm.Cursor = Cursors.Default;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Stream myStream;

                    if ((myStream = openFileDialog.OpenFile()) != null)
                    {
                        string newfile = Path.GetFileNameWithoutExtension(openFileDialog.FileName);

                        string valueSubject = "";
                        string valueField = "";
                        string valueAction = "";
                        bool numberField = false;
                        // Each branch sets the owner column and its value, plus a phrase for the
                        // log text built from message 133, 134 or 135 and the name of the selected
                        // item.
                        if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject) && (mainForm.ObjectdataGridView.SelectedRows.Count == 1) &&
                            ((mainForm.regimViewFile == false) || ((mainForm.regimViewFile == true) && (mainForm.level >= mainForm.levelTree - 1))))
                        {
                            valueSubject = "IDObject";
                            valueField = mainForm.ObjectdataGridView.CurrentRow.Cells["ID"].Value.ToString();
                            valueAction = getCulture.getMessage(133) + " \"" + mainForm.ObjectdataGridView.CurrentRow.Cells["NameObject"].Value.ToString() + "\"";
                            numberField = true;
                        }
                        else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation) && (mainForm.OperationdataGridView.SelectedRows.Count == 1) &&
                            ((mainForm.regimViewFile2 == false) || ((mainForm.regimViewFile2 == true) && (mainForm.level2 >= mainForm.levelTree2 - 1))))
                        {
                            valueSubject = "IDOperation";
                            valueField = mainForm.OperationdataGridView.CurrentRow.Cells["ID"].Value.ToString();
                            valueAction = getCulture.getMessage(134) + " \"" + mainForm.OperationdataGridView.CurrentRow.Cells["Comment"].Value.ToString() + "\"";
                            numberField = true;
                        }
                        else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject) && (mainForm.dataGridViewTree.SelectedRows.Count == 1) &&
                            (mainForm.regimViewFile == true) && (mainForm.level < mainForm.levelTree - 1))
                        {
                            valueSubject = "NameProperty";
                            valueField = mainForm.dataGridViewTree.CurrentRow.Cells["ColumnTree"].Value.ToString();
                            valueAction = getCulture.getMessage(135) + " \"" + mainForm.dataGridViewTree.CurrentRow.Cells["ColumnTree"].Value.ToString() + "\"";
                        }
                        else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation) && (mainForm.dataGridViewTree2.SelectedRows.Count == 1) &&
                            (mainForm.regimViewFile2 == true) && (mainForm.level2 < mainForm.levelTree2 - 1))
                        {
                            valueSubject = "NameProperty";
                            valueField = mainForm.dataGridViewTree2.CurrentRow.Cells["ColumnTree2"].Value.ToString();
                            valueAction = getCulture.getMessage(135) + " \"" + mainForm.dataGridViewTree2.CurrentRow.Cells["ColumnTree2"].Value.ToString() + "\"";
                        }

                        // Duplicates are rejected; otherwise the log row is written first, because
                        // the Files row needs its ID.
                        if (existingFile(openFileDialog.FileName, valueSubject, valueField, connection, numberField) == false)
                        {
                            // The comment starts with a backtick, followed by message 393, the
                            // owner phrase, message 136 and the file name without its extension.
                            string addendumAction = "`" + getCulture.getMessage(393) + " " + valueAction + " " + 
                                getCulture.getMessage(136) + " \"" + newfile + "\"";

                            if (addendumAction.Length > 250)
                            {
                                addendumAction = addendumAction.Remove(250) + "...'";
                            }

                            // Type 16 row with probability 100; as in deleteFile, only the comment
                            // is passed as a parameter.
                            string commandTextAction = "INSERT INTO Operations " +
                                "(TypeOperation, FactPlan, TimeRegistration, TimeExecution, Probability, Comment) " +
                                "values(16, " + mainForm.StatusPlanOrFact + ", '" +
                                mainForm.dateTimePicker.Value + "', '" + mainForm.dateTimePicker.Value + "', 100, ?)";

                            OleDbCommand commandAction = new OleDbCommand(commandTextAction, connection);
                            commandAction.Parameters.Add("@comment", OleDbType.VarWChar).Value = addendumAction;
                            commandAction.ExecuteNonQuery();

                            int IDOperation = 0;
                            // @@Identity returns the last auto-number generated on this
                            // connection, here the ID of the Operations row just inserted, so it
                            // has to run on the same connection before any other insert.
                            string commandText1 = "Select @@Identity";
                            using (OleDbCommand command1 = new OleDbCommand(commandText1, connection))
                            {
                                IDOperation = Convert.ToInt32(command1.ExecuteScalar());
                            }

                            // valueSubject supplies the owner column name, and the four positional
                            // parameters below follow the column order of this statement.
                            string commandText = "INSERT INTO Files (RoadFile, NameFile, " + valueSubject +
                                ", FileOperation) VALUES (?, ?, ?, ?)";

                            OleDbCommand command = connection.CreateCommand();
                            command.CommandText = commandText;
                            command.Parameters.Add("@path", OleDbType.VarWChar).Value = openFileDialog.FileName;
                            command.Parameters.Add("@name", OleDbType.VarWChar).Value = newfile;
                            if (numberField == true)
                            {
                                command.Parameters.Add("@value", OleDbType.Integer).Value = Convert.ToInt32(valueField);
                            }
                            else
                            {
                                command.Parameters.Add("@value", OleDbType.VarWChar).Value = valueField;
                            }
                            command.Parameters.Add("@operation", OleDbType.Integer).Value = IDOperation;
                            command.ExecuteNonQuery();

                            // Same refresh as in deleteFile, except that the row filter criterion
                            // criteriumMain2 is also cleared.
                            mainForm.setFilesWin = true;
                            if (mainForm.regimViewFile2 == false)
                            {
                                mainForm.criteriumMain2 = "";
                                mainForm.currentRowFilter2 = null;
                                mainForm.dataTree2Changed = true;

                                mainForm.makeTable2();
                                mainForm.makeListView2();
                                mainForm.makeDataGridViewIcons2();

                                getReport.designReportObject(mainForm.OperationdataGridView, mainForm);
                            }
                            mainForm.setFilesWin = false;
                        }
                        else
                        {
                            MessageBox.Show(getCulture.getMessage(356), getCulture.getMessage(1), 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // Set after any file dialog that returned a stream, including when the
                        // file was rejected as a duplicate.
                        mainForm.filesCount = 1;
                    }

                    myStream.Close();
                }

                // Restores the saved state; here setWin runs before selectAfterAdding, the reverse
                // of the order in deleteFile.
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    if ((mainForm.regimViewFile2 == false) || ((mainForm.regimViewFile2 == true) && (mainForm.level2 >= mainForm.levelTree2 - 1)))
                    {
                        mainForm.setWin();
                        mainForm.selectAfterAdding();
                    }
                }

                // Rebuilds the list so that the new file and its path appear at matching indexes.
                makeListViewFiles(connection, mainForm);

                addFileBool = false;
            }

            catch (Exception ex)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
