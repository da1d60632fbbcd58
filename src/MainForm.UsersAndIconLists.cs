/*
 * Switches the form between per-user Access databases and builds the icon views from grid rows.
 * The user list is filled from a shared login database. Choosing a different login clears reports,
 * grids and parameters, closes the current connection, opens that user's own database and reloads
 * settings and files in a fixed order, updating the progress bar as it goes. Settings are read
 * from the Parameter table into form fields, mirrored onto menu and toolbar checks, and written
 * back when the file toggle changes. Three icon builders turn visible rows of the tree and object
 * grids into ListView items, using per-name PNGs from a TempIcon folder when present and standard
 * pictures otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.IO;
using System.Media;
using System.Security.Permissions;
using Ionic.Zip;
using System.Resources;

namespace PrivoRio
{
    public partial class MainForm : Form
    {
        // ====================================================================================
        //Создание выпадающего списка(acceess)
        private void usersInCombobox()
        {
            // Fills the user combo with every Login value from the shared login database, then
            // reselects the current userName.
            try
            {
                // Clearing first keeps repeated calls, such as the one from comboBoxUsersGo when
                // no item is selected, from duplicating entries.
                comboBoxUsers.Items.Clear();

                // This is a local, short-lived connection to the shared login database, separate
                // from the form's per-user connection field. It is closed as soon as the names are
                // read.
                OleDbConnection connectionSelect = new OleDbConnection();
                // |DataDirectory| is replaced by the application's data directory, so the file is
                // found at DataBase\LoginBase.accdb under it.
                connectionSelect.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;" +
                @"Data Source=|DataDirectory|\DataBase\LoginBase.accdb;Persist Security Info=True;Jet OLEDB:Database Password=<database-password>");
                connectionSelect.Open();

                // Every row is read. Each row's Login column becomes one item, and a login stored
                // twice appears twice.
                OleDbCommand commandSelect = new OleDbCommand(@"SELECT * FROM Login", connectionSelect);
                OleDbDataReader readerSelect = commandSelect.ExecuteReader();
                while (readerSelect.Read())
                {
                    // A DBNull login turns into an empty string through ToString and is still
                    // added as an item.
                    comboBoxUsers.Items.Add(readerSelect["Login"].ToString());
                }
                // The reader is closed before the connection, and both are closed before the
                // selection is restored.
                readerSelect.Close();
                connectionSelect.Close();
                //выбираем пользователя по умолчанию
                comboBoxUsers.SelectedItem = userName;
            }
            catch (Exception ex)
            {
                // Any failure while opening or reading resets the cursor and shows the exception
                // text under localized title 1. The list may then be left empty or partly filled.
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        //
        private void comboBoxUsersGo()
        {
            // The full user switch. The reset-and-reload block runs only when the selected login
            // differs from the one already loaded. The selection cleanup, icon rebuild and click
            // style run in both cases.
            try
            {
                // The progress bar steps through 0, 40, 50, 60, 80, 90 and 100 as the stages
                // finish, so a failure leaves it at the last stage reached.
                progressBar1.Value = 0;
                this.Cursor = Cursors.WaitCursor;
                // Remembering the old name lets the method tell a real switch from the same user
                // being selected again.
                var nameUserPrevious = userName;
                eventStartProgramm = false;
                // If nothing is selected, ToString throws here and the catch shows the error
                // before any state is touched.
                userName = comboBoxUsers.SelectedItem.ToString();

                //обнулить, если перезагружаем пользователя и не обнулять при переходе на другого 
                if (nameUserPrevious != userName)
                {
                    // The fact and plan reports of both tabs are dropped before the grids are
                    // hidden, so nothing from the previous database stays on screen.
                    getReport.removeReport(this);
                    getReport.removeReportPlan(this);
                    getReport.removeReport2(this);
                    getReport.removeReport2Plan(this);
                    // Hiding the grids, split containers and file list keeps the old user's layout
                    // from being visible while it is torn down and rebuilt.
                    ObjectdataGridView.Visible = false;
                    dataGridViewTree.Visible = false;
                    splitContainer1.Visible = false;
                    OperationdataGridView.Visible = false;
                    dataGridViewTree2.Visible = false;
                    splitContainer2.Visible = false;
                    listViewFiles.Visible = false;
                    //запись размеров окна
                    writeSizeMainWin();
                    //запись размеров колонок
                    writeWidthColumns = true;
                    // Column widths of both trees are captured under keys 3 and 4 while
                    // writeWidthColumns is true. This happens before the grids are emptied and the
                    // old connection is closed, and the flag is lowered straight after.
                    if(dataGridViewTree != null) getColumnsWidth(dataGridViewTree, 3);
                    if(dataGridViewTree2 != null) getColumnsWidth(dataGridViewTree2, 4);
                    writeWidthColumns = false;
                    //удаляем параметры
                    nullParameters();
                    // Parameters, accumulator, main form contents and login-form state are all
                    // cleared before the connection is replaced, so later loading starts from
                    // empty.
                    clearAccumulator();
                    //удаляем все
                    EmptyMainForm();
                    EmptyMainFormAfter();
                    nullLoginForm();
                    //закрываем предыдущее подключение к базе
                    connection.Close();
                    //индикатор выполнения
                    progressBar1.Value = 40;
                    //создаем новое подключение к выбранной базе
                    connection = new OleDbConnection();
                    connection.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;" +
                    @"Data Source=|DataDirectory|\DataBase\UserBase\" + userName + ".accdb;Persist Security Info=True;Jet OLEDB:Database Password=<database-password>");
                    // If the user's file is missing or cannot be opened, this throws. The old
                    // connection is already closed, so the form stays emptied until a working user
                    // is chosen.
                    connection.Open();
                    // Both fields refer to the same connection object, so closing or replacing one
                    // affects what the other sees.
                    connectionPreviousOrNextObject = connection;
                    userNameForPreviousOrNextObject = userName;
                    progressBar1.Value = 50;

                    if (connection != null)
                    {
                        // идет автоматическая стыковка необходимых элементов. если чего-то не хватает, то тоже самое скрипт дозаписывает
                        this.DoubleBuffered = true;
                        // firstStart is raised before the structure check and the row checks for
                        // type 0 and type 1, and both run against the newly opened database.
                        firstStart = true;
                        joinElements.testingAutoJoint(connection, this);
                        //проверка основного файла + файл операций
                        joinElements.autoAddRow(connection, this, 0);
                        joinElements.autoAddRow(connection, this, 1);
                        
                        //чтение языковой зоны
                        setCultureInMainForm();

                        //формируем основной экран
                        FilledMainForm();

                        //читаем параметры
                        readFileAndReport();
                        // Parameters are already loaded at this point. readFilesBool is false only
                        // while startData reads the files, and filterReadData is set beforehand.
                        filterReadData = true;
                        readFilesBool = false;
                        startData();//читаю файлы
                        readFilesBool = true;
                        progressBar1.Value = 60;

                        // Resetting the picker to the current time happens after readFileAndReport
                        // has set its custom display format.
                        dateTimePicker.Value = DateTime.Now;
                        progressBar1.Value = 80;
                        //удаляем значение фильтра по предыдущей базе
                        nameLevelForFilter = null;
                        //запускаем тест карантина
                        testQuarantine();
                        //завершаем программный цикл
                        progressBar1.Value = 90;
                    }
                }

                // If the steps above left the combo with no selection, the list is rebuilt and
                // userName reselected.
                if (comboBoxUsers.SelectedItem == null) usersInCombobox();
                //убиралка синего выделения
                clearSelection();

                // Icon tables and the click style are refreshed on every call, including when the
                // same user is selected again.
                remadeTableIcons();
                getClickStyle();

                // The cursor returns to default only on success. The catch resets it on failure.
                progressBar1.Value = 100;
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        //
        private void comboBoxUsers_SelectionChangeCommitted(object sender, EventArgs e)//combobox users
        {
            // A committed choice in the user combo runs the same path as any external call to
            // transitToUser.
            transitToUser();
        }
        /// <summary>
        /// Wraps comboBoxUsersGo in state flags. During the switch,
        /// comboBoxUsers_SelectionChangeCommittedFunction is true and writeWidthColumns and
        /// startPlanFact are false. Because comboBoxUsersGo catches its own exceptions, the flags
        /// are restored even when the switch fails.
        /// </summary>
        public void transitToUser()
        {
            this.Cursor = Cursors.WaitCursor;
            comboBoxUsers_SelectionChangeCommittedFunction = true;
            writeWidthColumns = false;
            startPlanFact = false;

            comboBoxUsersGo();

            startPlanFact = true;
            writeWidthColumns = true;
            comboBoxUsers_SelectionChangeCommittedFunction = false;
            // The button panel is rebuilt from the connection field, which refers to the new
            // user's database after a successful switch.
            switchButtons.panelButtons(connection, this);
        }
        private void toolStripPastNavigator_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }
        //
        public void progressBar(int valueProgressBar)//прогрессбар
        {
            try
            {
                // Setting Value outside the bar's Minimum to Maximum range throws
                // ArgumentOutOfRangeException. That lands in the catch and shows a message instead
                // of changing the bar.
                progressBar1.Value = valueProgressBar;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        //
        private void getProbability()//вероятность индексации
        {
            try
            {
                // LIKE with no wildcard matches the whole name, so only the row whose
                // NameParameter is Probability is used. Its ValueParameter is read as an int into
                // probabilityParameter.
                probabilityParameter = getFromBase.getInt(connection, "Parameter", " WHERE NameParameter LIKE \"Probability\"", "ValueParameter", null);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return; ;
            }
        }
        //
        public void saveCheckedFile()
        {
            // Writes the file toggle state to the database: 1 when the menu item is checked, 0
            // when not. It writes to FileOn for the objects tab and to FileOn2 for the operations
            // tab. Any other selected tab writes nothing.
            try
            {
                if (folderToolStripMenuItem.Checked)
                {
                    if (MainFormtabControl.SelectedTab == tabObject)
                    {
                        // The update runs at once on the form's per-user connection, which must
                        // already be open.
                        OleDbCommand command3 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FileOn\"", connection);
                        command3.ExecuteNonQuery();
                    }
                    else if (MainFormtabControl.SelectedTab == tabOperation)
                    {
                        OleDbCommand command3 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FileOn2\"", connection);
                        command3.ExecuteNonQuery();
                    }
                }
                else if (!folderToolStripMenuItem.Checked)
                {
                    if (MainFormtabControl.SelectedTab == tabObject)
                    {
                        OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"FileOn\"", connection);
                        command4.ExecuteNonQuery();
                    }
                    else if (MainFormtabControl.SelectedTab == tabOperation)
                    {
                        OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"FileOn2\"", connection);
                        command4.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        //
        public void writeParameterFile()//записываем параметр файл
        {
            try
            {
                // The database is updated before the in-memory fields, so a failed update skips
                // the field and menu changes below.
                saveCheckedFile();

                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    if (folderToolStripMenuItem.Checked)
                    {
                        // On the objects tab, total view stays enabled in both states. On the
                        // operations tab it is disabled when the file view is switched off.
                        fileCheckedOn = 1;
                        totalViewToolStripMenuItem.Enabled = true;
                    }
                    else if (!folderToolStripMenuItem.Checked)
                    {
                        fileCheckedOn = 0;
                        totalViewToolStripMenuItem.Enabled = true;
                        // Turning the file view off hides this tab's split container, which holds
                        // the tree and the icons.
                        splitContainer1.Visible = false;
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (folderToolStripMenuItem.Checked)
                    {
                        fileCheckedOn2 = 1;
                        totalViewToolStripMenuItem.Enabled = true;
                    }
                    else if (!folderToolStripMenuItem.Checked)
                    {
                        fileCheckedOn2 = 0;
                        totalViewToolStripMenuItem.Enabled = false;
                        splitContainer2.Visible = false;
                    }
                }
                // The icon/table buttons are refreshed last, after the fields above are set.
                buttonsIconsOrTable();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        //
        private void toolStripButtonFolder_CheckedChanged(object sender, EventArgs e)
        {
        }
        //
        private void toolStripButtonFolder_EnabledChanged(object sender, EventArgs e)
        {

        }
        //
        public void readFileAndReport()//читаем параметр файла
        {
            // Loads every Parameter row into form fields by matching NameParameter against a fixed
            // set of names. Names outside the set are ignored. A name repeated in the table is
            // applied once per row, so the last row wins. A name missing from the database leaves
            // its field at whatever value it already held, which after a user switch can be the
            // previous user's value.
            try
            {
                OleDbCommand commandSelect = new OleDbCommand(@"SELECT * FROM Parameter", connection);
                OleDbDataReader readerSelect = commandSelect.ExecuteReader();
                while (readerSelect.Read())
                {
                    // Integer settings go through Convert.ToInt32. A value that is not numeric
                    // throws, stops the loop at that row and skips the menu updates below.
                    if (readerSelect["NameParameter"].ToString() == "FileOn") fileCheckedOn = Convert.ToInt32(readerSelect["ValueParameter"]);//файл по умолчанию
                    if (readerSelect["NameParameter"].ToString() == "FileOn2") fileCheckedOn2 = Convert.ToInt32(readerSelect["ValueParameter"]);//файл на операции по умолчанию
                    if (readerSelect["NameParameter"].ToString() == "PastPlusTurnover") pastPlusTurnover = Convert.ToInt32(readerSelect["ValueParameter"]);//прошлое плюс оборот
                    if (readerSelect["NameParameter"].ToString() == "PastMinusTurnover") pastMinusTurnover = Convert.ToInt32(readerSelect["ValueParameter"]);//прошлое минус оборот
                    if (readerSelect["NameParameter"].ToString() == "FuturePlusTurnover") futurePlusTurnover = Convert.ToInt32(readerSelect["ValueParameter"]);//будущее плюс
                    if (readerSelect["NameParameter"].ToString() == "FutureMinusTurnover") futureMinusTurnover = Convert.ToInt32(readerSelect["ValueParameter"]);//будущее минус
                    if (readerSelect["NameParameter"].ToString() == "ComboIcons") comboIcons = Convert.ToInt32(readerSelect["ValueParameter"]);//иконки комбобокса основная вкладка
                    if (readerSelect["NameParameter"].ToString() == "ComboIcons2") comboIcons2 = Convert.ToInt32(readerSelect["ValueParameter"]);// операция
                    if (readerSelect["NameParameter"].ToString() == "EmptyRows") emptyRowsReport = Convert.ToInt32(readerSelect["ValueParameter"]);// пустые строки в отчете
                    if (readerSelect["NameParameter"].ToString() == "Status") StatusPlanOrFact = Convert.ToInt32(readerSelect["ValueParameter"]);//parameter план-факт
                    if (readerSelect["NameParameter"].ToString() == "ClickStyle") ClickStyle = Convert.ToInt32(readerSelect["ValueParameter"]);//стиль клика
                    if (readerSelect["NameParameter"].ToString() == "PlanFactAction") ActionPlanOrFact = Convert.ToInt32(readerSelect["ValueParameter"]);//действия с отчетом
                    if (readerSelect["NameParameter"].ToString() == "OperationView") FilterOrLastOperation = Convert.ToInt32(readerSelect["ValueParameter"]);//отображение операций
                    if (readerSelect["NameParameter"].ToString() == "NumberEntries") numberLastOperation = Convert.ToInt32(readerSelect["ValueParameter"]);//число последних операции
                    if (readerSelect["NameParameter"].ToString() == "FileIcon") FileIconWin = Convert.ToInt32(readerSelect["ValueParameter"]);//Да-нет иконки в окне
                    if (readerSelect["NameParameter"].ToString() == "YesNoCoefficient") YesNoCoefficient = Convert.ToInt32(readerSelect["ValueParameter"]);//Да-нет коэфф
                    // The invariant culture keeps a stored "1.5" reading as 1.5 on systems whose
                    // decimal separator is a comma.
                    if (readerSelect["NameParameter"].ToString() == "Coefficient") Coefficient = Convert.ToDouble(readerSelect["ValueParameter"], System.Globalization.CultureInfo.InvariantCulture);//коэффициент
                    if (readerSelect["NameParameter"].ToString() == "YesNoBase") rateFromBase = Convert.ToInt32(readerSelect["ValueParameter"]);//Да-нет база
                    // Text settings are kept as stored. A DBNull value becomes an empty string.
                    if (readerSelect["NameParameter"].ToString() == "BaseString") BaseString = readerSelect["ValueParameter"].ToString(); //строка базы
                    if (readerSelect["NameParameter"].ToString() == "TableBase") TableBase = readerSelect["ValueParameter"].ToString(); //таблица базы
                    if (readerSelect["NameParameter"].ToString() == "DateBase") DateBase = readerSelect["ValueParameter"].ToString(); //дата базы
                    if (readerSelect["NameParameter"].ToString() == "RateBase") RateBase = readerSelect["ValueParameter"].ToString(); //курс валют базы
                    if (readerSelect["NameParameter"].ToString() == "InverseRate") InverseRate = Convert.ToInt32(readerSelect["ValueParameter"]);//Да-нет обратный
                    if (readerSelect["NameParameter"].ToString() == "TurnoverFullOrShort") TurnoverFullOrShort = Convert.ToInt32(readerSelect["ValueParameter"]);//в полныхнеполных
                    // The DateTime parameter is kept as raw text in accurate and is not parsed
                    // here.
                    if (readerSelect["NameParameter"].ToString() == "DateTime") accurate = readerSelect["ValueParameter"].ToString();//значение часов,минут
                    if (readerSelect["NameParameter"].ToString() == "CountRowsObject") rowsCountObject = Convert.ToInt32(readerSelect["ValueParameter"]);//число строк объектов
                    if (readerSelect["NameParameter"].ToString() == "autoAction") autoAction = Convert.ToInt32(readerSelect["ValueParameter"]);//автомат или нет
                    if (readerSelect["NameParameter"].ToString() == "workMenu") workMenu = Convert.ToInt32(readerSelect["ValueParameter"]);//Худ.оформление
                    if (readerSelect["NameParameter"].ToString() == "courseAction") courseAction = Convert.ToInt32(readerSelect["ValueParameter"]);//курс при автоконвертации
                    if (readerSelect["NameParameter"].ToString() == "JointPlanFact") jointPlanFactParameter = Convert.ToInt32(readerSelect["ValueParameter"]);//связать план-факт

                }
                // Menus are set only after the whole table is read, so they reflect the final
                // values.
                setFileAndReport();
                dateTimePicker.Format = DateTimePickerFormat.Custom;
                // This shows day-month-year followed by 24-hour time with seconds. The colons are
                // quoted so they stay literal instead of taking the culture's time separator.
                dateTimePicker.CustomFormat = "dd-MM-yyyy HH':'mm':'ss";

                // Work-menu visibility is applied after workMenu has been read above.
                visibleWorkMenu();
                readerSelect.Close();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        //
        private void setFileAndReport()//Установить файл, план-факт
        {
            // Reflects the loaded parameters onto the menus and toolbar for whichever tab is
            // selected.
            try
            {
                //файл
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    // Only 0 and 1 change the file checks. Any other stored value leaves both
                    // checks as they were.
                    if (fileCheckedOn == 0)
                    {
                        folderToolStripMenuItem.Checked = false;
                        toolStripButtonFile.Checked = false;
                    }
                    else if (fileCheckedOn == 1)
                    {
                        folderToolStripMenuItem.Checked = true;
                        toolStripButtonFile.Checked = true;
                    }
                    //вид объектов
                    if (comboIcons == 0)
                    {
                        tableViewToolStripMenuItem.Checked = true;
                        // Look combo index 0 goes with the table view and index 1 with the icon
                        // view. The table menu item is checked only for index 0.
                        toolStripComboBoxLook.SelectedIndex = 0;
                    }
                    else if (comboIcons == 1)
                    {
                        tableViewToolStripMenuItem.Checked = false;
                        toolStripComboBoxLook.SelectedIndex = 1;
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (fileCheckedOn2 == 0)
                    {
                        folderToolStripMenuItem.Checked = false;
                        toolStripButtonFile.Checked = false;
                    }
                    else if (fileCheckedOn2 == 1)
                    {
                        folderToolStripMenuItem.Checked = true;
                        toolStripButtonFile.Checked = true;
                    }
                    //вид операций
                    if (comboIcons2 == 0)
                    {
                        tableViewToolStripMenuItem.Checked = true;
                        toolStripComboBoxLook.SelectedIndex = 0;
                    }
                    else if (comboIcons2 == 1)
                    {
                        tableViewToolStripMenuItem.Checked = false;
                        toolStripComboBoxLook.SelectedIndex = 1;
                    }
                }

                //отчет - факт
                if (StatusPlanOrFact == 0)
                {
                    // Any StatusPlanOrFact other than 0 selects plan. For example, 2 checks plan
                    // and unchecks fact.
                    factToolStripMenuItem.Checked = true;
                    planToolStripMenuItem.Checked = false;
                }
                else
                {
                    factToolStripMenuItem.Checked = false;
                    planToolStripMenuItem.Checked = true;
                }
                //от меню 
                if (workMenu == 0)
                {
                    // workMenu works the same way: 0 unchecks the item and any other value checks
                    // it.
                    workMenuToolStripMenuItem.Checked = false;
                }
                else
                {
                    workMenuToolStripMenuItem.Checked = true;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        //
        public void makeListView()//Создаем иконки
        {
            try
            {
                // && binds tighter than ||, so this reads as: forOperation, or (split visible and
                // tree changed and level below levelTree - 1), or stopSort false. For example,
                // with forOperation false, stopSort true and the tree changed at level 2 of
                // levelTree 3, 2 < 2 fails and nothing is rebuilt.
                if (forOperation || (splitContainer1.Visible && dataTreeChanged && level < levelTree - 1 || !stopSort))
                {
                    // Clear drops the items and columns. The image list is emptied and refilled,
                    // starting with the two fallback pictures under the keys standardIcon and
                    // emptyIcon.
                    listViewIcons.Clear();
                    imageListUser.Images.Clear();
                    List<int> listNumberRows = new List<int>();
                    imageListUser.ColorDepth = ColorDepth.Depth32Bit;
                    //пополняем иконкии  нулевыми знанениями
                    imageListUser.Images.Add("standardIcon", Image.FromFile(@"Picture/StandardIcon.png"));
                    imageListUser.Images.Add("emptyIcon", Image.FromFile(@"Picture/пусто.png"));
                    //зададим размер иконки
                    Size sizeImage = new Size(55, 55);
                    imageListUser.ImageSize = sizeImage;
                    listViewIcons.LargeImageList = imageListUser;
                    // Double buffering is switched on here because the list is refilled item by
                    // item.
                    ControlExtensions.DoubleBuffering(listViewIcons, true);

                    string userPath = "";
                    string userPath2 = "";
                    // Only visible rows get an item, so the items follow the tree's current
                    // filtering in row order.
                    for (int i = 0; i < dataGridViewTree.Rows.Count; i++)
                    {
                        if (dataGridViewTree.Rows[i].Visible)
                        {
                            // Column 0 holds the row's name. A null cell makes ToString throw,
                            // which ends in the catch.
                            string nameImage = dataGridViewTree.Rows[i].Cells[0].Value.ToString();
                            listNumberRows.Add(Convert.ToInt32(dataGridViewTree.Rows[i].Index.ToString()));//считаем все строки,которые содержат видимый первый столбец i
                            // nameItems is added to on each rebuild and is not cleared in this
                            // method.
                            nameItems.Add(nameImage);
                            // Localized message 408 marks the empty entry. It uses its own picture
                            // instead of a name-based file.
                            if (nameImage == getCulture.getMessage(408))
                            //имя ярлыка
                            {
                                userPath = @"TempIcon/пусто.png";
                                userPath2 = @"пусто.png";
                            }
                            else
                            {
                                // Tree rows use the _9 suffix. For example, a row named "Car"
                                // looks for TempIcon/Car_9.png.
                                userPath = @"TempIcon/" + nameImage + "_9.png"; //путь к фаилу с ярлыком по имени объеста (временный файл)
                                userPath2 = nameImage + "_9.png";
                            }
                            FileInfo iconFile = null;
                            // A name with characters not allowed in a file name, or a path over
                            // 100 characters, never reaches FileInfo. It gets the standard icon,
                            // and iconFile stays null so neither branch below adds a second item.
                            if (userPath2.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) != -1 || userPath.Length > 100)//нельзя минусовую проверку тоже, так как длинные версии пути не читает
                            {
                                listViewIcons.Items.Add(nameImage.Trim(), "standardIcon");
                            }
                            else
                            {
                                iconFile = new FileInfo(userPath);
                            }

                            // Named rows with an existing file get that image stored under their
                            // trimmed name, and the item refers to it by that key. A missing file
                            // gives standardIcon.
                            if (iconFile != null && nameImage != getCulture.getMessage(408))//если такое имя ярлыка есть в директории
                            {
                                if (!iconFile.Exists || userPath.Length > 100)//слишком длинные имена файлов не считываются в иконки   
                                {
                                    listViewIcons.Items.Add(nameImage.Trim(), "standardIcon");
                                }
                                else
                                {
                                    imageListUser.Images.Add(nameImage.Trim(), Image.FromFile(userPath));
                                    listViewIcons.Items.Add(nameImage.Trim(), nameImage.Trim());
                                }
                            }
                            else if (iconFile != null && nameImage == getCulture.getMessage(408))
                            {
                                // For the empty entry, a missing TempIcon picture falls back to
                                // emptyIcon instead of the standard icon.
                                if (!iconFile.Exists)
                                {
                                    listViewIcons.Items.Add(nameImage.Trim(), "emptyIcon");
                                }
                                else
                                {
                                    imageListUser.Images.Add(nameImage.Trim(), Image.FromFile(userPath));
                                    listViewIcons.Items.Add(nameImage.Trim(), nameImage.Trim());
                                }
                            }
                            
                            if (iconFile != null) iconFile.Refresh();                            
                        }         
                    }
                    // Clearing the flag means the next call skips the rebuild unless the tree
                    // changes again or one of the other conditions forces it.
                    dataTreeChanged = false;
                }
            }
            catch (Exception)
            {
                // Any failure, such as an unreadable image or a null name cell, shows message 456
                // instead of the exception text. It also switches the look combo to index 0, the
                // table view.
                this.Cursor = Cursors.Default;
                MessageBox.Show(getCulture.getMessage(456), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                toolStripComboBoxLook.SelectedIndex = 0;
            }
             // Gray marking runs after the try/catch, whether the list was rebuilt, skipped or
             // failed.
             listViewIconsGrayRows();
        }
        /// <summary>
        /// Focuses the active tab's current view and selects its first row or item. An empty view
        /// is left untouched.
        /// </summary>
        private void firstItemIcon()
        {
            try
            {
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    if (!tableViewToolStripMenuItem.Checked)
                    {
                        if (listViewIcons != null && listViewIcons.Items.Count > 0)
                        {
                            listViewIcons.Select();
                            // Setting FocusedItem as well as Selected means keyboard navigation
                            // starts from the first icon.
                            listViewIcons.FocusedItem = listViewIcons.Items[0];
                            listViewIcons.Items[0].Selected = true;
                        }
                    }
                    else if (tableViewToolStripMenuItem.Checked)
                    {
                        if (ObjectdataGridView != null && ObjectdataGridView.Rows.Count > 0)
                        {
                            ObjectdataGridView.Select();
                            ObjectdataGridView.Rows[0].Selected = true;
                        }
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    if (!tableViewToolStripMenuItem.Checked)
                    {
                        if (listViewIcons2 != null && listViewIcons2.Items.Count > 0)
                        {
                            listViewIcons2.Select();
                            listViewIcons2.FocusedItem = listViewIcons2.Items[0];
                            listViewIcons2.Items[0].Selected = true;
                        }
                    }
                    else if (tableViewToolStripMenuItem.Checked)
                    {
                        if (OperationdataGridView != null && OperationdataGridView.Rows.Count > 0)
                        {
                            OperationdataGridView.Select();
                            OperationdataGridView.Rows[0].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        /// <summary>
        /// Builds the object icons from visible rows of ObjectdataGridView. Each row gets a
        /// per-type picture from TempIcon named after the object, or that type's standard picture.
        /// </summary>
        public void makeListViewObject()
        {
            try
            {
                //очищаем иконки перед формированием
                this.Cursor = Cursors.WaitCursor;
                // Parsed like makeListView: forOperation, or (split visible and objects tab
                // selected and dataObjectChanged), or stopSort false.
                if (forOperation || (splitContainer1.Visible && MainFormtabControl.SelectedTab == tabObject && dataObjectChanged || !stopSort))
                {
                    listViewIcons.Items.Clear();
                    imageListUser3.Images.Clear();
                    List<int> listNumberRows = new List<int>();
                    imageListUser3.ColorDepth = ColorDepth.Depth32Bit;
                    //пополняем иконкии  нулевыми знанениями                   
                    imageListUser3.Images.Add("standardObject0", Image.FromFile(@"Picture/StandardObject0.png"));
                    imageListUser3.Images.Add("standardObject1", Image.FromFile(@"Picture/StandardObject1.png"));
                    imageListUser3.Images.Add("standardObject2", Image.FromFile(@"Picture/StandardObject2.png"));
                    imageListUser3.Images.Add("standardObject3", Image.FromFile(@"Picture/User2.png"));
                    imageListUser3.Images.Add("standardObject4", Image.FromFile(@"Picture/StandardObject4.png"));

                    //зададим размер иконки
                    Size sizeImage = new Size(55, 55);
                    imageListUser3.ImageSize = sizeImage;
                    listViewIcons.LargeImageList = imageListUser3;
                    ControlExtensions.DoubleBuffering(listViewIcons, true);

                    // userPath and userPath2 are declared outside the loop. A row with a null
                    // name, or a type outside 0–4, keeps the paths set by the previous row.
                    string userPath = @"Picture/Unknown_png.png";
                    string userPath2 = "";
                    //проверяем и устанавливаем ярлыки для объектов
                    for (int i = 0; i < ObjectdataGridView.Rows.Count; i++)
                    {
                        if (ObjectdataGridView.Rows[i].Visible)
                        {
                            int numberType = 0;
                            // A null TypeObject cell converts to 0. Above 4, the type comes from
                            // column 1 instead. For example, TypeObject 7 with 2 in column 1 gives
                            // type 2.
                            numberType = Convert.ToInt32(ObjectdataGridView.Rows[i].Cells["TypeObject"].Value);
                            if (numberType > 4) numberType = Convert.ToInt32(ObjectdataGridView.Rows[i].Cells[1].Value);
                            listNumberRows.Add(Convert.ToInt32(ObjectdataGridView.Rows[i].Index.ToString()));
                            string nameImage = "";
                            if (ObjectdataGridView.Rows[i].Cells["NameObject"].Value != null)
                            {
                                nameItems3.Add(ObjectdataGridView.Rows[i].Cells["NameObject"].Value.ToString().Trim());
                                //связываем с имем объекта (временный файл) если он есть            
                                if (numberType == 0)
                                {
                                    // The file name is the trimmed object name plus its type
                                    // digit. For example, a type-1 object "Box" looks for
                                    // TempIcon/Box_1.png.
                                    userPath = @"TempIcon/" + ObjectdataGridView.Rows[i].Cells["NameObject"].Value.ToString().Trim() + "_0.png";
                                    
                                }
                                else if (numberType == 1)
                                {
                                    userPath = @"TempIcon/" + ObjectdataGridView.Rows[i].Cells["NameObject"].Value.ToString().Trim() + "_1.png";
                                }
                                else if (numberType == 2)
                                {
                                    userPath = @"TempIcon/" + ObjectdataGridView.Rows[i].Cells["NameObject"].Value.ToString().Trim() + "_2.png";
                                }
                                else if (numberType == 3)
                                {
                                    userPath = @"TempIcon/" + ObjectdataGridView.Rows[i].Cells["NameObject"].Value.ToString().Trim() + "_3.png";
                                    
                                }
                                else if (numberType == 4)
                                {
                                    userPath = @"TempIcon/" + ObjectdataGridView.Rows[i].Cells["NameObject"].Value.ToString().Trim() + "_4.png";
                                }
                                // userPath2 carries no type suffix. It is used only for the
                                // invalid-character check, not to load a file.
                                userPath2 = ObjectdataGridView.Rows[i].Cells["NameObject"].Value.ToString().Trim() + ".png";
                                nameImage = ObjectdataGridView.Rows[i].Cells["NameObject"].Value.ToString().Trim();
                            }
                            FileInfo iconFile = null;
                            // A rejected name gets its type's standard picture and leaves iconFile
                            // null, so the existence checks below add nothing more.
                            if (userPath2.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) != -1 || userPath.Length > 100)//нельзя минусовую проверку тоже, так как длинные версии пути не читает
                            {

                                // Types outside 0–4 match no branch here or below, so such a row
                                // adds no item.
                                if (numberType == 0)
                                {
                                    listViewIcons.Items.Add(nameImage, "standardObject0");
                                }
                                else if (numberType == 1)
                                {
                                    listViewIcons.Items.Add(nameImage, "standardObject1");
                                }
                                else if (numberType == 2)
                                {
                                    listViewIcons.Items.Add(nameImage, "standardObject2");
                                }
                                else if (numberType == 3)
                                {
                                    listViewIcons.Items.Add(nameImage, "standardObject3");
                                }
                                else if (numberType == 4)
                                {
                                    listViewIcons.Items.Add(nameImage, "standardObject4");
                                }

                            }
                            else
                            {
                                iconFile = new FileInfo(userPath);
                            }
                            if (iconFile != null && !iconFile.Exists)
                            {
                                if (numberType == 0)
                                {
                                    listViewIcons.Items.Add(nameImage, "standardObject0");
                                }
                                else if (numberType == 1)
                                {
                                    listViewIcons.Items.Add(nameImage, "standardObject1");
                                }
                                else if (numberType == 2)
                                {
                                    listViewIcons.Items.Add(nameImage, "standardObject2");
                                }
                                else if (numberType == 3)
                                {
                                    listViewIcons.Items.Add(nameImage, "standardObject3");
                                }
                                else if (numberType == 4)
                                {
                                    listViewIcons.Items.Add(nameImage, "standardObject4");
                                }

                            }
                            else if (iconFile != null && iconFile.Exists)
                            {
                                // Unlike the tree icons, the image key here is the file path, and
                                // the item refers to that path key.
                                imageListUser3.Images.Add(userPath, Image.FromFile(userPath));
                                listViewIcons.Items.Add(nameImage, userPath);

                            }
                            if (iconFile != null) iconFile.Refresh();
                        }
                    }
                }
                // This runs whether or not the list was rebuilt, because it sits outside the
                // condition.
                dataTreeChanged = false;
            }
            catch (Exception)
            {
                this.Cursor = Cursors.Default;
                // Failures show message 420 and switch the look combo back to index 0. The wait
                // cursor is reset only on this path.
                MessageBox.Show(getCulture.getMessage(420), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                toolStripComboBoxLook.SelectedIndex = 0;
            }            
        }
        //
        public void makeListView2()//Создаем иконки для опреаций (таблица 2)
        {
            try
            {
                // The list is rebuilt when the second tree changed while regimViewFile2 is set, or
                // when stopSort is false.
                if ((dataTree2Changed && regimViewFile2) || !stopSort)
                {
                    listViewIcons2.Clear();
                    imageListUser2.Images.Clear();
                    List<int> listNumberRows = new List<int>();
                    imageListUser2.ColorDepth = ColorDepth.Depth32Bit;
                    //пополняем иконкии  нулевыми знанениями
                    imageListUser2.Images.Add("standardOperation", Image.FromFile(@"Picture/standardOperation.png"));
                    imageListUser2.Images.Add("emptyIcon", Image.FromFile(@"Picture/standardOperationEmpty.png"));
                    //зададим размер иконки
                    Size sizeImage = new Size(55, 55);
                    imageListUser2.ImageSize = sizeImage;
                    listViewIcons2.LargeImageList = imageListUser2;
                    ControlExtensions.DoubleBuffering(listViewIcons2, true);

                    string userPath = "";
                    // The first pass records the indices of visible rows. The second pass adds
                    // exactly one item per visible row, so counting those rows in numberGray gives
                    // each row's item position. For example, with row 0 hidden and rows 1 and 2
                    // visible, row 2 maps to item 1.
                    List<int> listRowsGray = new List<int>();
                    int numberGray = -1;
                    for (int i = 0; i < dataGridViewTree2.Rows.Count; i++)
                    {
                        if (dataGridViewTree2.Rows[i].Visible)
                        {
                            listRowsGray.Add(dataGridViewTree2.Rows[i].Index);
                        }
                    }
                    for (int i = 0; i < dataGridViewTree2.Rows.Count; i++)
                    {
                        if (dataGridViewTree2.Rows[i].Visible)
                        {
                            string nameImage = dataGridViewTree2.Rows[i].Cells[0].Value.ToString();
                            listNumberRows.Add(Convert.ToInt32(dataGridViewTree2.Rows[i].Index.ToString()));//считаем все строки,которые содержат видимый первый столбец i
                            nameItems2.Add(nameImage);
                            // For the empty entry, a TempIcon copy of the empty picture is used if
                            // present. Otherwise the copy in Picture is used.
                            if (nameImage == getCulture.getMessage(408))//наз. иконки
                            {
                                FileInfo emptyOperationIcon = new FileInfo(@"TempIcon/standardOperationEmpty.png");
                                if (emptyOperationIcon.Exists)
                                {
                                    userPath = @"TempIcon/standardOperationEmpty.png";
                                }
                                else
                                {
                                    userPath = @"Picture/standardOperationEmpty.png";
                                }
                            }
                            else
                            {
                                // Named operations use the same _9 naming as the object tree. For
                                // example, "Rent" looks for TempIcon/Rent_9.png.
                                userPath = @"TempIcon/" + nameImage + "_9.png"; //путь к фаилу с ярлыком по имени объеста (временный файл)
                            }
                            FileInfo iconFile = new FileInfo(userPath);

                            if (nameImage != getCulture.getMessage(408))
                            {
                                if (!iconFile.Exists)
                                {
                                    listViewIcons2.Items.Add(nameImage.Trim(), "standardOperation");
                                }
                                else
                                {
                                    imageListUser2.Images.Add(nameImage.Trim(), Image.FromFile(userPath));
                                    listViewIcons2.Items.Add(nameImage.Trim(), nameImage.Trim());
                                }
                            }
                            else
                            {
                                if (!iconFile.Exists)
                                {
                                    listViewIcons2.Items.Add(nameImage.Trim(), "emptyIcon");
                                }
                                else
                                {
                                    imageListUser2.Images.Add(nameImage.Trim(), Image.FromFile(userPath));
                                    listViewIcons2.Items.Add(nameImage.Trim(), nameImage.Trim());
                                }
                            }
                            iconFile.Refresh();
                        }
                        if (listRowsGray.Contains(dataGridViewTree2.Rows[i].Index))
                        {
                            numberGray = numberGray + 1;
                            int numberCol = 0;
                            int numberColAll = 0;
                            // Only visible columns from index 2 onward are checked. Cell text is
                            // parsed as a double in the current culture, and text that does not
                            // parse throws into the catch.
                            for (int col = 2; col < dataGridViewTree2.Columns.Count; col++)
                            {
                                if (dataGridViewTree2.Columns[col].Visible)
                                {
                                    if (dataGridViewTree2.Rows[i].Cells[col].Value == null || Convert.ToDouble(dataGridViewTree2.Rows[i].Cells[col].Value.ToString()) == 0)
                                    {
                                        numberCol = numberCol + 1;
                                    }
                                    numberColAll = numberColAll + 1;

                                }
                            }
                            // The item is grayed when every checked cell is null or zero. For
                            // example, with three visible value columns holding null, "0" and "0",
                            // both counts reach 3 and the item turns DimGray. With no visible
                            // value columns, both counts are 0 and the item is also grayed.
                            if (numberCol == numberColAll)
                            {
                                listViewIcons2.Items[numberGray].ForeColor = Color.DimGray;
                            }
                        }
                    }
                    // Clearing the flag inside the condition means the next call skips the rebuild
                    // until the tree changes again or stopSort is false.
                    dataTree2Changed = false;
                }
            }
            catch (Exception)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(getCulture.getMessage(420), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                toolStripComboBoxLook.SelectedIndex = 0;
            }
        }
    }
}
