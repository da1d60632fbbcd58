using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Drawing;

namespace PrivoRio
{
    #region
    /// <summary>
    /// Форма фильтрации выбора
    /// </summary>
    public partial class FilterForm : Form
    {
        #region ОБЪЯВЛЕНИЕ И ИНИЦИАЛИЗАЦИЯ С УЧЕТОМ ЛОКАЛИЗАЦИИ
        // Входные данные
        MainForm _mainForm;
        OleDbConnection _connection;
        OleDbDataAdapter _adapter;
        DataTable _objectsTable;
        int _typeTab;
        string _nameLevelForFilter;
        bool _regimViewFile;
        int _levelTree;
        int _level;
        // Классы
        Dictionary getDictionary = new Dictionary();
        SelectFromBase getFromBase = new SelectFromBase();
        Culture getCulture = new Culture();
        // Параметры и переменные
        public string criterium;
        public string criterium2;
        public string criterium3;
        public int checkTime;
        public string headerFilter;
        public bool showAll;
        List<string> listTotal = new List<string>();
        public List<string> nameColumnList = new List<string>();
        public List<string> valueColumnList = new List<string>();
        bool _yesObject;
        OleDbCommand cmd;
        public bool forAllPeriod;
        /// <summary>
        /// Read together with the criteria fields, since DialogResult is Cancel after any close.
        /// </summary>
        public bool wasNotCancelled;
        public bool goOnOk;

        /// <summary>
        /// Reads the saved size from Parameter, then loads the filter rows. Every field must be
        /// assigned before makeFilter, which reads _regimViewFile, _level, _levelTree, _yesObject
        /// and _nameLevelForFilter. If either saved size fails to convert, the catch skips
        /// makeFilter and the grid stays empty.
        /// </summary>
        public FilterForm(OleDbConnection connection, int typeTab, string nameLevelForFilter, bool regimViewFile, int levelTree, bool yesObject, int level, MainForm mainForm)
        {
            try
            {
                InitializeComponent();
                // Mono rebuilds a bound grid's columns when its handle is created, so the handle comes first
                IntPtr handle = dataGridViewFilter.Handle;

                _typeTab = typeTab;
                _regimViewFile = regimViewFile;
                _levelTree = levelTree;
                _yesObject = yesObject;
                _level = level;
                _nameLevelForFilter = nameLevelForFilter;
                _mainForm = mainForm;

                // Чтение ширины и высоты
                int myFilterWidth = Convert.ToInt32
                    (getFromBase.getString(connection, "Parameter",
                    " WHERE NameParameter = 'filterWidth'", "ValueParameter", null));
                int myFilterHeight = Convert.ToInt32
                    (getFromBase.getString(connection, "Parameter",
                    " WHERE NameParameter = 'filterHeight'", "ValueParameter", null));
                Width = myFilterWidth;
                Height = myFilterHeight;

                makeFilter(connection, typeTab, nameLevelForFilter, regimViewFile, levelTree);
                // Mono moves no other column when a DisplayIndex is set (the value column stays
                // first) and sizes a Fill column at layout only, not when other columns are hidden
                if (Type.GetType("Mono.Runtime") != null)
                {
                    dataGridViewFilter.Columns["ColumnValue"].DisplayIndex = dataGridViewFilter.Columns.Count - 1;
                    dataGridViewFilter.PerformLayout();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ОСНОВНОЙ КОД ФОРМЫ
        /// <summary>
        /// Подготовка фильтра
        /// </summary>
        private void makeFilter(OleDbConnection connection, int typeTab, string nameLevelForFilter, bool regimViewFile, int levelTree)
        {
            try
            {
                #region СЛУЧАИ ПОКАЗА И СКРЫТИЯ РАЗНЫХ ЭЛЕМЕНТОВ ФОРМЫ
                // В режиме просмотра файлов на непоследнем уровне дерева скрываем чекбокс
                // по просмотру всех периодов
                if ((_regimViewFile == true) && (_level < (_levelTree - 1)))
                {
                    // With _levelTree = 3, levels 0 and 1 hide the checkbox and level 2 keeps it.
                    checkBox1.Visible = false;
                }
                #endregion
                
                #region СЛУЧАИ ВЫЗОВА ПРИ ПЕРВОМ УРОВНЕ ПРОСМОТРА
                // На закладке "Объекты" - если первый уровень, то ВСЕ ДАННЫЕ Objects
                if (typeTab == 0 && _yesObject == true)
                {
                    ConnectData(connection);
                }
                // На закладке "Операции" - если первый уровень, то ВСЕ ДАННЫЕ Operations      
                else if (typeTab == 1 && _yesObject == true)
                {
                    ConnectData2(connection);
                }
                // На закладке "Файлы" - если первый уровень, то ВСЕ ДАННЫЕ выбранной папки
                else if (typeTab == 0 && _yesObject == false)
                {
                    ConnectData3(connection);
                }
                else if (typeTab == 1 && _yesObject == false)
                {
                    ConnectData4(connection);
                }   
                #endregion

                // For a typeTab other than 0 or 1 no loader runs, so the grid stays unbound and
                // _connection stays null.
                italicFont();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Выделение курсивом записей числового формата в таблице фильтра
        /// </summary>
        private void italicFont()
        {
            try
            {
                for (int i = 0; i < dataGridViewFilter.Rows.Count; i++)
                {
                    // A null Format throws here, and the catch stops the loop. DBNull gives an
                    // empty string and keeps the normal font.
                    if (dataGridViewFilter.Rows[i].Cells["Format"].Value.ToString() == "Число")
                    {
                        dataGridViewFilter.Rows[i].Cells["NameColumn"].Style.Font 
                        = new Font(Control.DefaultFont, FontStyle.Italic);
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ВСЕ ДАННЫЕ ИЗ ТАБЛИЦЫ Objects
        /// </summary>
        private void ConnectData(OleDbConnection connection)
        {
            try
            {
                _connection = connection;
                cmd = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation LIKE 0" +
                    " OR ObjectOrOperation LIKE 4 ORDER BY NumberColumnTree", connection);
                _objectsTable = new DataTable();
                _adapter = new OleDbDataAdapter(cmd);
                _adapter.Fill(_objectsTable);
                // Обновление данных в источнике данных
                OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder(_adapter); 
                // Binding raises DataBindingComplete, which selects row 0. Every column named
                // below except ColumnValue, the designer's column, must come from SELECT *. A
                // missing name makes the indexer return null, and the catch skips the remaining
                // settings, including disabling Ok.
                dataGridViewFilter.DataSource = _objectsTable;
                // Настройки внешнего вида
                dataGridViewFilter.Columns["ID"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["ObjectOrOperation"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["NameColumn"].HeaderText = getCulture.getMessage(185); // Заголовок столбца
                dataGridViewFilter.Columns["NameColumn"].DefaultCellStyle.ForeColor = Color.Gray; // Выделение цветом шрифта
                dataGridViewFilter.Columns["NameColumn"].SortMode = DataGridViewColumnSortMode.NotSortable;  // Запрещение сортировки
                dataGridViewFilter.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells; // На основе входящих данных
                dataGridViewFilter.Columns["NameColumn"].DisplayIndex = 0; // Смена позиции столбца
                dataGridViewFilter.Columns["NameColumn"].ReadOnly = true; // Запрещение на изменение данных
                dataGridViewFilter.Columns["NameColumn"].DefaultCellStyle.BackColor = Color.WhiteSmoke; // Выделение цветом ячеек
                // Столбцы таблицы
                dataGridViewFilter.Columns["NumberColumnTree"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["NameColumnBase"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["Format"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["ColumnValue"].Visible = true; // Отображение столбца
                dataGridViewFilter.Columns["ColumnValue"].DisplayIndex = 1; // Смена позиции столбца
                dataGridViewFilter.Columns["LinkID"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["NumberLink"].Visible = false; // Скрытие столбца

                // Ok stays disabled until an edit begins or a dictionary value is picked.
                Ok.Enabled = false;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ВСЕ ДАННЫЕ ИЗ ТАБЛИЦЫ Operations
        /// </summary>
        private void ConnectData2(OleDbConnection connection)
        {
            try
            {
                // Unlike the other three loaders, this one never disables Ok, so OK and F10 are
                // available before any edit. startOk still waits for goOnOk.
                _connection = connection;
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation LIKE 1" +
                    " OR ObjectOrOperation LIKE 5 ORDER BY NumberColumnTree", connection);
                _objectsTable = new DataTable();
                _adapter = new OleDbDataAdapter(cmd);
                _adapter.Fill(_objectsTable);
                // Обновление данных в источнике данных
                OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder(_adapter); 
                dataGridViewFilter.DataSource = _objectsTable;
                // Настройки внешнего вида
                dataGridViewFilter.Columns["ID"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["ObjectOrOperation"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["NameColumn"].HeaderText = getCulture.getMessage(185); // Заголовок столбца
                dataGridViewFilter.Columns["NameColumn"].DefaultCellStyle.ForeColor = Color.Gray; // Выделение цветом
                dataGridViewFilter.Columns["NameColumn"].SortMode = DataGridViewColumnSortMode.NotSortable;  // Запрещение сортировки
                dataGridViewFilter.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells; // На основе входящих данных
                dataGridViewFilter.Columns["NameColumn"].DisplayIndex = 0; // Смена позиции столбца
                dataGridViewFilter.Columns["NameColumn"].ReadOnly = true; // Запрещение на изменение данных
                // Столбцы таблицы
                dataGridViewFilter.Columns["NumberColumnTree"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["NameColumnBase"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["Format"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["ColumnValue"].Visible = true; // Отображение столбца
                dataGridViewFilter.Columns["ColumnValue"].DisplayIndex = 1; // Смена позиции столбца
                dataGridViewFilter.Columns["LinkID"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["NumberLink"].Visible = false; // Скрытие столбца
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ВСЕ ДАННЫЕ ИЗ ТАБЛИЦЫ Objects ДЛЯ УКАЗАННОЙ ПАПКИ
        /// </summary>
        private void ConnectData3(OleDbConnection connection)
        {
            try
            {
                _connection = connection;
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM Columns WHERE (ObjectOrOperation = 0" + 
                    " OR ObjectOrOperation = 4) AND NameColumn = ?", connection);
                // OleDb parameters are positional, so the name "?" is ignored. A null name becomes
                // an empty string so the parameter always has a value; it then matches only rows
                // whose NameColumn is empty.
                cmd.Parameters.AddWithValue("?", _nameLevelForFilter ?? "");
                _objectsTable = new DataTable();
                _adapter = new OleDbDataAdapter(cmd);
                _adapter.Fill(_objectsTable);
                // Обновление данных в источнике данных
                OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder(_adapter); 
                dataGridViewFilter.DataSource = _objectsTable;
                // Настройки внешнего вида
                dataGridViewFilter.Columns["ID"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["ObjectOrOperation"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["NameColumn"].HeaderText = getCulture.getMessage(185); // Заголовок столбца
                dataGridViewFilter.Columns["NameColumn"].DefaultCellStyle.ForeColor = Color.Gray; // Выделение цветом
                dataGridViewFilter.Columns["NameColumn"].SortMode = DataGridViewColumnSortMode.NotSortable;  // Запрещение сортировки
                dataGridViewFilter.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells; // На основе входящих данных
                dataGridViewFilter.Columns["NameColumn"].DisplayIndex = 0; // Смена позиции столбца
                dataGridViewFilter.Columns["NameColumn"].ReadOnly = true; // Запрещение на изменение данных
                // Столбцы таблицы
                dataGridViewFilter.Columns["NumberColumnTree"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["NameColumnBase"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["Format"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["ColumnValue"].Visible = true; // Отображение столбца
                dataGridViewFilter.Columns["ColumnValue"].DisplayIndex = 1; // Смена позиции столбца
                dataGridViewFilter.Columns["LinkID"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["NumberLink"].Visible = false; // Скрытие столбца

                Ok.Enabled = false;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ВСЕ ДАННЫЕ ИЗ ТАБЛИЦЫ Operations ДЛЯ УКАЗАННОЙ ПАПКИ
        /// </summary>
        private void ConnectData4(OleDbConnection connection)
        {
            try
            {
                _connection = connection;
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM Columns WHERE (ObjectOrOperation = 1" +
                    " OR ObjectOrOperation = 5) AND NameColumn = ?", connection);
                cmd.Parameters.AddWithValue("?", _nameLevelForFilter ?? "");
                _objectsTable = new DataTable();
                _adapter = new OleDbDataAdapter(cmd);
                _adapter.Fill(_objectsTable);
                // Обновление данных в источнике данных
                OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder(_adapter); 
                dataGridViewFilter.DataSource = _objectsTable;
                // Настройки внешнего вида
                dataGridViewFilter.Columns["ID"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["ObjectOrOperation"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["NameColumn"].HeaderText = getCulture.getMessage(185); // Заголовок столбца
                dataGridViewFilter.Columns["NameColumn"].DefaultCellStyle.ForeColor = Color.Gray; // Выделение цветом
                dataGridViewFilter.Columns["NameColumn"].SortMode = DataGridViewColumnSortMode.NotSortable;  // Запрещение сортировки
                dataGridViewFilter.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells; // На основе входящих данных
                dataGridViewFilter.Columns["NameColumn"].DisplayIndex = 0; // Смена позиции столбца
                dataGridViewFilter.Columns["NameColumn"].ReadOnly = true; // Запрещение на изменение данных
                // Столбцы таблицы
                dataGridViewFilter.Columns["NumberColumnTree"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["NameColumnBase"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["Format"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["ColumnValue"].Visible = true; // Отображение столбца
                dataGridViewFilter.Columns["ColumnValue"].DisplayIndex = 1; // Смена позиции столбца
                dataGridViewFilter.Columns["LinkID"].Visible = false; // Скрытие столбца
                dataGridViewFilter.Columns["NumberLink"].Visible = false; // Скрытие столбца

                Ok.Enabled = false;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Выполнение закрытия окна по нажатию кнопки ОК
        /// </summary>
        public void Ok_Click(object sender, System.EventArgs e)
        {
            startOk();
        }
        /// <summary>
        /// Метод запуска нажатия кнопки ОК
        /// </summary>
        private void startOk()
        {
            try
            {
                // goOnOk becomes true only when a cell edit ends with an accepted value or a
                // dictionary value is picked. Until then OK, F10 and Ctrl+Enter leave the dialog
                // open.
                if (goOnOk == true)
                {
                    // Просмотр всех файлов без учета временных периодов (АБСОЛЮТНЫЙ ПРОСМОТР В ПРЕДЕЛАХ ОСНОВНОЙ ПАПКИ)
                    if (checkBox1.Checked == true)
                    {
                        // forAllPeriod is only ever set to true here, while showAll tracks the
                        // checkbox both ways.
                        forAllPeriod = true;
                    }
                    // Запуск фильтрации
                    myFilter(_typeTab, _nameLevelForFilter);
                    // filterFile clears goOnOk when the first row gives no value; the dialog then
                    // stays open.
                    if (goOnOk == false)
                    {
                        return;
                    }
                    _nameLevelForFilter = null;
                    // Set only when the dialog is about to close after an accepted OK.
                    wasNotCancelled = true;
                    // Ok has no DialogResult of its own, so closing the modal dialog here reports
                    // DialogResult.Cancel just as Cancel does. The dialog result alone does not
                    // tell OK from Cancel; wasNotCancelled and the criteria fields carry that.
                    // FormClosing runs inside this call and saves the window size.
                    Close();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Заполнение строки запроса список или дерево
        /// </summary>
        private void myFilter(int typeTab, string nameLevelForFilter)
        {
            try
            {
                // With _yesObject, the Objects and Operations tabs build criterium or criterium2
                // from every row. Every other case is file mode and reads criterium3 from the
                // first row.
                if ((typeTab == 0) && (_yesObject == true))
                {
                    filterObject();
                    nameLevelForFilter = null;
                }
                else if ((typeTab == 1) && (_yesObject == true))
                {
                    filterOperation();
                    nameLevelForFilter = null;
                }
                else
                {
                    filterFile();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Заполнение критерии для ОБЪЕКТОВ Objects
        /// </summary>
        private void filterObject()
        {
            try
            {
                // The as-cast yields null when the grid has no binding. The next line then throws,
                // and the catch skips everything after it, including checkTime and the caption
                // prefix.
                CurrencyManager cm =
                    dataGridViewFilter.BindingContext
                    [dataGridViewFilter.DataSource, dataGridViewFilter.DataMember] as CurrencyManager;
                // Определение позиции первой записи
                // для дальнейшего перемещения по записям
                cm.Position = 0;

                // Заполнение критерия запроса и начала названия окна
                criterium = "";
                for (int i = 0; i < dataGridViewFilter.Rows.Count; i++)
                {
                    // Rows never edited, or cleared after a rejected number, hold null and add
                    // nothing.
                    if (dataGridViewFilter["ColumnValue", i].Value != null)
                    {
                        string _columnNameFilter = dataGridViewFilter["NameColumnBase", i].Value.ToString();
                        string _columnValueFilter = dataGridViewFilter["ColumnValue", i].Value.ToString();
                        string _format = dataGridViewFilter["Format", i].Value.ToString();
                        if (_format == "Текст")
                        {
                            // Single quotes are doubled so the value stays one SQL literal: it's
                            // becomes 'it''s'. Each clause starts with " AND ", so criterium is
                            // meant to be appended after an existing condition, never used on its
                            // own.
                            criterium = criterium + " AND Objects." + _columnNameFilter + " = " + "'" + _columnValueFilter.Replace("'", "''") + "'"; // для объектов
                            // Take a text row Name = Bob followed by a number row Price = 2,5.
                            // headerFilter goes to "; Name = Bob", is trimmed to "Name = Bob",
                            // then becomes "Name = Bob: Price = 2,5". The caption keeps the comma
                            // as typed.
                            headerFilter = headerFilter + "; " + _columnNameFilter + " = " + _columnValueFilter; // Для заголовка
                        }
                        else if (_format == "Число")
                        {
                            // Decimal commas become dots. The value passed double.TryParse under
                            // the current culture, which may use a comma, but the SQL text needs a
                            // dot: "2,5" gives "Objects.Price = 2.5".
                            criterium = criterium + " AND Objects." + _columnNameFilter + " = " + _columnValueFilter.Replace(",", "."); // для объектов
                            headerFilter = headerFilter + ": " + _columnNameFilter + " = " + _columnValueFilter; // Для заголовка
                        }
                        // Every non-null row gets a list entry, even one whose format added no
                        // clause. The list count can therefore exceed the number of AND clauses.
                        nameColumnList.Add(_columnNameFilter);
                        valueColumnList.Add(_columnValueFilter);
                        // TrimStart removes only the leading ';' left by a first text row. If the
                        // first row is a number row, the caption keeps a leading ':'.
                        headerFilter = headerFilter.TrimStart(new char[] { ';' });
                        headerFilter = headerFilter.Trim();
                    }
                }
                wasNotCancelled = true;
                // Просмотр всех файлов без учета временных периодов (АБСОЛЮТНЫЙ ПРОСМОТР В ПРЕДЕЛАХ ОСНОВНОЙ ПАПКИ)
                if (checkBox1.Checked == true)
                {
                    // checkTime is only set to 1 here and in filterOperation. It keeps its default
                    // of 0 when the box is unchecked and in file mode.
                    checkTime = 1;
                    // The prefix is added after the loop, so it always stands first in the
                    // caption.
                    headerFilter = "<все периоды> " + headerFilter;
                }
            }
            catch (Exception e1)
            {
                goOnOk = false;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Заполнение критерии для ОПЕРАЦИЙ Operations
        /// </summary>
        private void filterOperation()
        {
            try
            {
                CurrencyManager cm =
                    dataGridViewFilter.BindingContext
                    [dataGridViewFilter.DataSource, dataGridViewFilter.DataMember] as CurrencyManager;
                // Определение позиции первой записи
                // для дальнейшего перемещения по записям
                cm.Position = 0;

                // Заполнение критерия запроса и начала названия окна
                criterium2 = "";
                for (int i = 0; i < dataGridViewFilter.Rows.Count; i++)
                {
                    if (dataGridViewFilter["ColumnValue", i].Value != null)
                    {
                        string _columnNameFilter = dataGridViewFilter["NameColumnBase", i].Value.ToString();
                        string _columnValueFilter = dataGridViewFilter["ColumnValue", i].Value.ToString();
                        string _format = dataGridViewFilter["Format", i].Value.ToString();
                        if (_format == "Текст")
                        {
                            criterium2 = criterium2 + " AND " + _columnNameFilter + " = " + "'" + _columnValueFilter.Replace("'", "''") + "'"; // для объектов
                            headerFilter = headerFilter + "; " + _columnNameFilter + " = " + _columnValueFilter; // Для заголовка
                        }
                        else if (_format == "Число")
                        {
                            criterium2 = criterium2 + " AND " + _columnNameFilter + " = " + _columnValueFilter.Replace(",", "."); // для объектов
                            headerFilter = headerFilter + "; " + _columnNameFilter + " = " + _columnValueFilter; // Для заголовка
                        }
                        nameColumnList.Add(_columnNameFilter);
                        valueColumnList.Add(_columnValueFilter);
                        headerFilter = headerFilter.TrimStart(new char[] { ';' });
                        headerFilter = headerFilter.Trim();
                    }
                }
            }
            catch (Exception e1)
            {
                goOnOk = false;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // These run outside the try, so the all-periods flag and caption prefix apply even if
            // building criterium2 threw.
            wasNotCancelled = true;
            // Просмотр всех файлов без учета временных периодов (АБСОЛЮТНЫЙ ПРОСМОТР В ПРЕДЕЛАХ ОСНОВНОЙ ПАПКИ)
            if (checkBox1.Checked == true)
            {
                checkTime = 1;
                headerFilter = "<все периоды> " + headerFilter;
            }
        }
        /// <summary>
        /// Заполнение критерии для ФАЙЛОВ
        /// </summary>
        private void filterFile()
        {
            try
            {
                if (dataGridViewFilter.SelectedRows.Count == 0) 
                {
                    CurrencyManager cm =
                       dataGridViewFilter.BindingContext
                        [dataGridViewFilter.DataSource, dataGridViewFilter.DataMember] as CurrencyManager;
                    // Определение позиции первой записи
                    // для дальнейшего перемещения по записям
                    cm.Position = 0;
                }

                this.ActiveControl = this.dataGridViewFilter;
                if (dataGridViewFilter.Rows.Count > 0)
                {
                    dataGridViewFilter.Rows[0].Selected = true;
                }

                // Only the first row is read, because the file-mode loaders select Columns rows by
                // a single NameColumn value. With no rows, or no value in row 0, this throws and
                // criterium3 keeps its previous value.
                criterium3 = dataGridViewFilter["ColumnValue", 0].Value.ToString();
                valueColumnList.Add(criterium3);     
            }
            catch (Exception e1)
            {
                goOnOk = false;
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// По окончании привязки данных к таблице фильтра
        /// </summary>
        private void dataGridViewFilter_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Binding recreates the rows, so italics are reapplied after each binding. Font errors
            // are reported by italicFont's own catch, while selection errors below are ignored.
            italicFont();
            try
            {
                dataGridViewFilter.Select();
                if (dataGridViewFilter.Rows.Count > 0)
                {
                    dataGridViewFilter.Rows[0].Selected = true;
                    // Putting the current cell on ColumnValue lets typing go straight into the
                    // value column.
                    dataGridViewFilter.CurrentCell = dataGridViewFilter.Rows[0].Cells["ColumnValue"];
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// При нажатии кнопки Отмена
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Начало ввода значения в ячейку таблицы
        /// </summary>
        private void dataGridViewFilter_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Ok is enabled as soon as an edit begins, before the value is checked. goOnOk decides
            // at click time.
            Ok.Enabled = true;
        }
        /// <summary>
        /// Окончание ввода значения в ячейку таблицы
        /// </summary>
        private void dataGridViewFilter_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Окончание ввода значения в ячейку таблицы. 
        /// Очистка строки при отстутствии данных и проверка на корректность ввода ЧИСЕЛ
        /// </summary>
        private void dataGridViewFilter_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // goOnOk is reset first, so a rejected number leaves OK inert until a later edit
                // ends with an accepted value.
                goOnOk = false;

                // Проверка соответствия формата ЧИСЛОВОГО ФОРМАТА
                if (dataGridViewFilter.CurrentRow.Cells["ColumnValue"].Value != null && dataGridViewFilter.CurrentRow.Cells["Format"].Value.ToString() == "Число"
                    && dataGridViewFilter.SelectedRows.Count > 0)
                {
                    double result1;
                    string dg = dataGridViewFilter.CurrentRow.Cells["ColumnValue"].Value.ToString(); 
                    // TryParse uses the current culture, so the accepted decimal separator follows
                    // the system settings. filterObject later turns commas into dots.
                    bool isDouble = double.TryParse(dg, out result1);

                    // On failure the cell is cleared to null, so the row drops out of the criteria
                    // instead of being sent as text.
                    if (isDouble == false)
                    {
                        MessageBox.Show(getCulture.getMessage(166), getCulture.getMessage(1), 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                         // Отменить изменения
                        dataGridViewFilter.CurrentRow.Cells["ColumnValue"].Value = null;
                    }
                    else
                    {
                        goOnOk = true;
                    }
                }
                else
                {
                    // Rows of any other format, and empty cells, are accepted without a check.
                    goOnOk = true;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ПРОСМОТР ВСЕХ ФАЙЛОВ В ПРЕДЕЛАХ ОСНОВНОЙ ПАПКИ В ТЕЧЕНИИ ВСЕЙ ИСТОРИИ 
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkBox1.Checked == true)
                {
                    showAll = true;
                }
                else if (checkBox1.Checked == false)
                {
                    showAll = false;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewFilter_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
        }

        private void buttonDictionary_Click(object sender, EventArgs e)
        {
            startDictionary();
        }
        /// <summary>
        /// Запуск процесса создания справочника, данные из которого необходимо выбирать для фильтра
        /// </summary>
        private void startDictionary()
        { 
            // Reads the current row's column type and linkID from Columns by NameColumnBase, then
            // lists values from Objects, Operations or the linked table. With an empty grid
            // CurrentRow is null and the catch reports it.
            try
            {
                // Имя столбца в таблице для поиска
                string _selectColumn = dataGridViewFilter.CurrentRow.Cells["NameColumnBase"].Value.ToString();
                // Тип столбца
                int _typeColumn = getFromBase.getInt(_connection, "Columns", " WHERE NameColumnBase = '" 
                    + _selectColumn.Replace("'", "''") + "'", "ObjectOrOperation", null);
                bool _columnIsLink = false;
                // Проверка на тип столбца - ИМЯ ТАБЛИЦЫ? - для ссылочных таблиц типы 4 и 5
                if (_typeColumn > 3)
                {
                    _columnIsLink = true;
                }
                // ID ССЫЛОЧНОЙ ТАБЛИЦЫ
                int _linkTableID = getFromBase.getInt(_connection, "Columns", " WHERE NameColumnBase = '" 
                    + _selectColumn.Replace("'", "''") + "'", "linkID", null);
                // Таблица данных Objects или Operations
                if (_typeTab == 0) //Objects
                {
                    if (_columnIsLink == false) // Простая таблица
                    {
                        listTotal = getDictionary.makeDictionary(_connection, "Objects", _selectColumn, _mainForm);
                    }
                    else // Сложная таблица
                    {
                        listTotal = getDictionary.getDictionaryLinkBase(_connection, _linkTableID, _selectColumn);
                    }
                }
                else if (_typeTab == 1) // Operations
                {
                    if (_columnIsLink == false) // Простая таблица
                    {
                        listTotal = getDictionary.makeDictionary(_connection, "Operations", _selectColumn, _mainForm);
                    }
                    else // Сложная таблица
                    {
                        listTotal = getDictionary.getDictionaryLinkBase(_connection, _linkTableID, _selectColumn);
                    }
                }
               
                // Открытие окна со списком данных для выбора
                FormDictionary fd = new FormDictionary(listTotal, _connection);
                fd.ShowDialog();
                // The list is emptied after use. For a _typeTab other than 0 or 1 it is not
                // reassigned, so the next dictionary would open empty.
                listTotal.Clear();

                Ok.Enabled = true;
                goOnOk = true;

                // The picked value skips the numeric check in dataGridViewFilter_CellEndEdit_1.
                // This path is reachable only from non-number rows: the button is disabled on
                // "Число" rows, and double-click and F7 require "Текст". The value is written
                // however FormDictionary was closed.
                dataGridViewFilter.CurrentRow.Cells["ColumnValue"].Value = fd.selectedValueDictionary;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Деактивация кнопки вызова справочника при выборе для столбца формата ЧИСЛО
        /// </summary>
        private void dataGridViewFilter_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The dictionary button stays enabled for every format except "Число", and also
                // when no row is current.
                if (dataGridViewFilter.CurrentRow != null && dataGridViewFilter.CurrentRow.Cells["Format"].Value.ToString() == "Число")
                {
                    buttonDictionary.Enabled = false;
                }
                else
                {
                    buttonDictionary.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }
        private void изменитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // From the read-only NameColumn (display index 0), RIGHT moves to ColumnValue, the
                // only other visible column, and F2 starts editing it. From ColumnValue, RIGHT has
                // nowhere to go, so F2 edits in place. The keys go to whichever control has focus
                // once the menu closes.
                SendKeys.Send("{RIGHT}");
                SendKeys.Send("{F2}");
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }
        /// <summary>
        /// Двойное нажатие мыши на ячейках для выбора из справочника
        /// </summary>
        private void dataGridViewFilter_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewFilter.CurrentRow.Cells["Format"].Value.ToString() == "Текст")
                {
                    // Commits the pending edit first, so its end-edit handler has already run. The
                    // dictionary value is then written to a cell no longer in edit mode.
                    dataGridViewFilter.EndEdit();
                    startDictionary();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Дополнительные сочетания клавиш для таблицы с ДАННЫМИ В ФИЛЬТРЕ
        /// </summary>
        private void dataGridViewFilter_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                #region ВЫЗОВ СЧИТЫВАНИЯ ПОКАЗАТЕЛЕЙ
                // These keys follow the OK button's enabled state, so they do nothing before the
                // first edit begins.
                if (e.KeyCode == Keys.F10 || (e.Control == true && e.KeyCode == Keys.Enter))
                {
                    if (Ok.Enabled == true)
                    {
                        startOk();
                    }
                }
                // CurrentRow is null when the grid is empty; the resulting exception is shown by
                // the catch.
                if (e.KeyCode == Keys.F7 &&
                    dataGridViewFilter.CurrentRow.Cells["Format"].Value.ToString() == "Текст")
                {
                    dataGridViewFilter.EndEdit();
                    startDictionary();
                }
                #endregion
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// При закрытии окна запоминание его размеров
        /// </summary>
        private void FilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close: OK, Cancel, Esc or the window button. It needs _connection,
            // which only the ConnectData methods set, and a failure is shown as a message. Sizes
            // are stored as quoted text and read back with Convert.ToInt32 in the constructor.
            try
            {
                // ШИРИНА ОКНА
                string updt = "UPDATE Parameter SET ValueParameter = '" + Width + "' WHERE NameParameter = " + "'filterWidth'";
                OleDbCommand Command = new OleDbCommand(updt, _connection);
                Command.ExecuteNonQuery();

                // ВЫСОТА ОКНА
                string updt1 = "UPDATE Parameter SET ValueParameter = '" + Height + "' WHERE NameParameter = " + "'filterHeight'";
                OleDbCommand Command1 = new OleDbCommand(updt1, _connection);
                Command1.ExecuteNonQuery();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
    #endregion
}
