/*
 * Builds and lays out a dialog that shows one operation across three grids (objects in, objects
 * out, operation attributes), all read from and written through OleDb connections. The constructor
 * copies its arguments into fields, sizes the window from the Parameter table and labels the plan
 * or fact status. It then branches on _typeCall, filling the grids with buildInObject,
 * buildOutObject and buildOperation and calling a DesignTypeOperation method to show, hide and
 * caption controls. Fills come before designs because the designs set current cells in rows that
 * must already exist. Every branch ends in the same steps: navigator setup, a date bound, column
 * sort locks and clearing startTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PrivoRio
{
    public partial class OperationForm : Form
    {
        /// <summary>
        /// The constructor reads this form's dateTimePicker date and, for type 4, its
        /// ObjectdataGridView and its outNumberEmptyRow field, so it must not be null.
        /// </summary>
        public MainForm _mainForm;                                                                                                                  //Форма, на которой выбран список объекта на входе или продукты на выходе
        public bool wasNotCancelled;                                        

        Composition getComposition = new Composition();
        
        /// <summary>
        /// The constructor also branches on 4, 5, 6, 7, 9 and 12; for any other value no grid is
        /// filled and no layout is applied, but the navigator, date bound and sort steps still run.
        /// </summary>
        public int _typeCall;                                                                                                                       //Принемает значение 0 при создании нового объекта (сверху появится новый объект). Значение 1 при слиянии объектов(сверху появится один или более объект, с которыми происходит слияние). И значение 2 при делении объектов (сверху появится один или более объект, от которого происходит деление). 3 - создание собственного продукта. 
        /// <summary>
        /// Main database connection: the window size, the tempInObject rows and the Objects and
        /// Operations lookups for the date bounds are all read through it.
        /// </summary>
        private OleDbConnection _connection;
        /// <summary>
        /// DesignTypeOperation0 disables Ok when this is 0, so a create operation can only be
        /// confirmed once other code enables the button again.
        /// </summary>
        public int _accumulator;                                                                                                                    //При выключенном аккумуляторе должны быть заполнены ВСЕ списки объектов на входе, если ставки = 0.
        /// <summary>
        /// Only type 6 reads this: when true, the Operation tab is selected after the layout is
        /// applied, overriding any tab chosen by the opTypes branch.
        /// </summary>
        private bool _goToOperation;

        private OleDbConnection connectionContragent;
        private OleDbConnection _connectionTempTable2;

        public string _userName;                                                                                                                    //Ф.И.О. оператора, внесшего операцию в журнал.
        private DateTime _dateTime;

        public IList<int> _ids;
        /// <summary>
        /// Besides being stored, the idOper argument is matched against the Minus and Plus columns
        /// of Objects in type 6 to find the date bounds for the pickers.
        /// </summary>
        public int _idOper;                                                                                                                         //Принемает значение id из таблици Operations при перерасчете куска.
        /// <summary>
        /// DesignTypeOperation1 enables Ok only when this list contains the boxed int 3; because
        /// Contains compares with Equals, a 3 stored as long, short or string does not match and Ok
        /// stays disabled.
        /// </summary>
        public IList<object> _objTypes;                                                                                                             //Принемает значение 2 - для объектов без целочисленных приращений. 1 - целочисленные приращения с остатком, 0 - со значениями нет.
        /// <summary>
        /// Starts as a fresh empty list in every constructor call, so no records carry over from an
        /// earlier dialog.
        /// </summary>
        private List<Dictionary<string, object>> _addedRecords;

        /// <summary>
        /// Types 6 and 7 read only the first entry, converted with Convert.ToInt32, to pick the
        /// layout; an empty list makes that read throw, and the constructor's catch reports it.
        /// </summary>
        public IList<object> _opTypes;

        private WriteAction writeOperation = new WriteAction();
        private Dictionary getDictionary = new Dictionary();
        private SelectFromBase getFromBase = new SelectFromBase();
        /// <summary>
        /// Source of every caption and message text shown in this form, looked up by number.
        /// </summary>
        private Culture getCulture = new Culture();
        private InverseRows writeIntoTemp = new InverseRows();
        private CreateUsersCombo addUsersIntoCombo = new CreateUsersCombo();
        /// <summary>
        /// Keeps counters between calls: type 4 increments outNumberRow before buildOperation runs,
        /// types 3 and 5 read inCountRows, and type 4 asks it for the live output row count.
        /// </summary>
        private RowsCountTempTable getRowsCount = new RowsCountTempTable();
        FilesWin getFiles = new FilesWin();

        string startEditCell = "";
        string startEditCell2 = "";
        private int idCurrentRow;
        private int idCurrentRow2;

        /// <summary>
        /// Starts true and is set true again in type 4 when the output list has at most one row,
        /// just before the main form's selection is copied into the temp output table.
        /// </summary>
        public bool avtoFillYes = true;
        private double totalSum;
        List<string> listTotal = new List<string>();
        public List<string> onlyObjects = new List<string>();
        public List<int> scannedObject = new List<int>();
        List<int> scannedObjectPast2Max = new List<int>();
        List<int> scannedObjectPast2NoMax = new List<int>();
        List<int> scannedObjectPast3 = new List<int>();
        public int myTypeOperation;                                                                                                                 //Сохраняет в себя тип операции анализируемой таблицы.
        /// <summary>
        /// Set in type 4 from the TypeObject cell of the first input row; 0 or 1 builds an output
        /// list, 2 fills the component list instead, and any other value does neither.
        /// </summary>
        public int myTypeObject;                                                                                                                    //Сохраняет в себя тип объекта анализируемой таблицы.
        public int myPlus;
        public int myPlus2;

        private OleDbDataAdapter adapter;
        private DataTable tb2;

        public bool yesAddRow = true;
        public int myPlusContragent;
        public string nameContragent;

        private int indexCurrentRow;

        public List<double> currentValueIn = new List<double>();
        public List<double> currentValueOut = new List<double>();

        public List<int> newObjectToDelivery = new List<int>();
        public List<int> oldObjectToDelivery = new List<int>();
        public List<int> oldIDObjectToDelivery = new List<int>();
        public List<int> indexMainObject = new List<int>();

        private double proportionalSumTotal;

        public bool toEditObjectYes;
        public List<int> combinatedID = new List<int>();
        
        /// <summary>
        /// True for the whole constructor run; set false only at its very end, so it stays true
        /// when a step throws and the catch takes over.
        /// </summary>
        bool startTable = true;

        public List<int> selectedIDMinus = new List<int>();

        string startEditCellIn = "";
        public bool _avtoJoint;
        public bool _avtoJoint2;
        private int onePast2NoMax;
        public int _StatusPlanOrFact;
        public List<int> oldObjects = new List<int>();

        /// <summary>
        /// Prefix for source text, switched to the English form for the en-US culture in the
        /// constructor; the type 5 branch declares a local of the same name, so this field is not
        /// touched there.
        /// </summary>
        private string fromText = "из ";

        public string commentWWW = "";

        private bool buttonEnabledOut;
        public bool editObjectIn;
        public int outCount;
        public bool goOnOk;

        private Button Ok;
        private Button Cancel;
        private Label probabilityLabel;
        private Label senderLabel;
        private GroupBox ChemistryGroupBox;
        private Label labelDateExecution;
        private Label labelDateRegistration;
        private Label label3;
        private Label labelTypeOperation;
        private GroupBox groupBox1;
        private PictureBox pictureBoxTypeOperation;
        private ToolStrip myToolStripAfter;
        private ToolStripButton outputMyToolStripButtonToBegin;
        private ToolStripButton outputMyToolStripButtonBack;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripTextBox outputMyToolStripTextBox;
        private ToolStripLabel outputMyToolStripLabel;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton outputMyToolStripButtonForward;
        private ToolStripButton outputMyToolStripButtonToEnd;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton outputPlusToolStripButton;
        private ToolStripButton outputMinusToolStripButton;
        private ContextMenuStrip contextMenuStripOperations;
        private ToolStripMenuItem changeToolStripMenuItem;
        private Label labelContragent;
        private ToolStrip myToolStripBefore;
        private ToolStripButton inputMyToolStripButtonToBegin;
        private ToolStripButton inputMyToolStripButtonBack;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripTextBox inputMyToolStripTextBox;
        private ToolStripLabel inputMyToolStripLabel;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton inputMyToolStripButtonForward;
        private ToolStripButton inputMyToolStripButtonToEnd;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton inputMyPlusToolStripButton;
        private ToolStripButton inputMyMinusToolStripButton;
        /// <summary>
        /// Shown in place of the input side when there are no input objects: the create layout
        /// makes it visible, and types 6 and 7 fill it with message 200.
        /// </summary>
        private TextBox textBoxEmptyIn;
        private TextBox textBoxEmptyOut;
        /// <summary>
        /// Made visible only in type 7, the edit layout.
        /// </summary>
        private Label labelAvowDelete;
        private Button buttonDictionary;
        private Panel panel1;
        private Label labelFactPlan;
        public TabControl editTabControl;
        public TabPage tabPageObjectOutput;
        public TabPage tabPageOperation;
        public TabPage tabPageObjectInput;
        public DataGridView inputMyDataGridView;
        public DataGridView outputMyDataGridView;
        public DataGridView operationMyDataGridView;
        public ComboBox comboBoxContragent;
        public RadioButton radioButtonCh;
        public RadioButton radioButtonM;
        public DateTimePicker dateTimePickerExecution;
        public DateTimePicker dateTimePickerRegistration;
        /// <summary>
        /// Holds the probability percent; the constructor sets it to 100 and disabled, and only
        /// type 6 enables it and loads a stored value.
        /// </summary>
        public NumericUpDown numericOperation;
        /// <summary>
        /// Hidden by DesignTypeOperation0, DesignTypeOperation1 and by the end of the type 6 and
        /// type 7 branches.
        /// </summary>
        public CheckBox maxCheckBox;


        /// <summary>
        /// Builds the dialog for one operation kind, picked by typeCall: 0 creates, 1 merges, 2
        /// divides, 3 makes an own product, 4 adds output objects, 5 makes a product from joined
        /// objects, 6 edits a task or resource, 7 edits an object, 9 edits a task or resource, 12
        /// shows the operation only. Any exception thrown here is shown in a message box, and
        /// the form can open half built.
        /// </summary>
        public OperationForm(OleDbConnection connection, OleDbConnection connectionTempTable, string userName, int typeCall, IList<int> ids, IList<object> objTypes, IList<object> opTypes, DateTime dateTime, bool avtoJoint, bool avtoJoint2, MainForm mainForm, int accumulator, bool goToOperation, int StatusPlanOrFact, int idOper)
        {
            // Everything below runs inside one try, so a failure in any step skips all
            // later steps, including the navigator setup and the column sort locks.
            try
            {
                // Must run first: every later line reads or sets controls that only exist after
                // it, and the handle reads on the next line need the grids created.
                InitializeComponent();                                                                                                              //Компоненты формы
                // Mono rebuilds a bound grid's columns when its handle is created, so the handles come first
                IntPtr handle = inputMyDataGridView.Handle, handle2 = outputMyDataGridView.Handle, handle3 = operationMyDataGridView.Handle;

                _typeCall = typeCall;                                                                                                               //0 - скзать операции создания объекта, 1 - Слияние объектов, 2 - деление объектов, 3 - собственный продукт, 4 - output объекты, 5 - собщественный продукт факт на вывод, 6 - Задача, 7 - Ресурс
                _connectionTempTable2 = connectionTempTable;                                                                                        //Связь с БД для временной таблицы
                _connection = connection;                                                                                                           //Связь с базой данных
                _userName = userName;                                                                                                               //Пользователь, кто вошел в программу
                _dateTime = dateTime;                                                                                                               //Текущая дата и время
                _accumulator = accumulator;                                                                                                         //Аккумулятор 1 - включен, 0 - выключен
                _goToOperation = goToOperation;                                                                                                     //Перейти на вкладку Операция и сразу же активировать весь код.
                _StatusPlanOrFact = StatusPlanOrFact;                                                                                               //Только для типа 0 и 8
                _ids = ids;                                                                                                                         //Id выделенной обработки или продукта
                _idOper = idOper;                                                                                                                   //Id operation for scan calculation
                _objTypes = objTypes;                                                                                                               //Типы объектов выделенной обработки или продукта
                _opTypes = opTypes;                                                                                                                 //Типы операций выделенной обработки или продукта
               
                _avtoJoint = avtoJoint;                                                                                                             //Запрос на авто расчет при объединении  объекта
                _avtoJoint2 = avtoJoint2;                                                                                                           //Запрос на авто расчет при разделения    
                _mainForm = mainForm;                                                                                                                                                                                                                                  
                
                // Starts on the second tab page; several branches below move the selection to
                // tabPageOperation afterwards.
                editTabControl.SelectedIndex = 1;

                _addedRecords = new List<Dictionary<string, object>>();

                
                // Both sizes come from Parameter rows as text; a value that is not an integer
                // throws FormatException, so the window keeps its designed size and every later
                // step of the constructor is skipped.
                int widthOperation = Convert.ToInt32(getFromBase.getString(connection, "Parameter", " WHERE NameParameter = 'operationWidth'", "ValueParameter"));
                int heightOperation = Convert.ToInt32(getFromBase.getString(connection, "Parameter", " WHERE NameParameter = 'operationHeight'", "ValueParameter"));
                this.Width = widthOperation;
                this.Height = heightOperation;

                //Статус операции
                if (StatusPlanOrFact == 0)                                                                                                                              //Факт
                {
                    // Only the exact culture names ru-RU and en-US change the text; any other
                    // culture, such as a neutral ru, keeps the designed text while the color below
                    // is still applied.
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                    {
                        labelFactPlan.Text = "Факт";
                    }
                    else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        labelFactPlan.Text = "Fact";
                    }
                    
                    labelFactPlan.ForeColor = SystemColors.ControlText;
                }
                else if (StatusPlanOrFact == 1)                                                                                                                         //План
                {
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                    {
                        labelFactPlan.Text = "План";
                    }
                    else if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        labelFactPlan.Text = "Plan";
                    }

                    labelFactPlan.ForeColor = System.Drawing.Color.DarkOrange;
                }


                // Probability starts locked at 100; type 6 unlocks it only when registration is
                // strictly earlier than execution, and type 7 loads the stored value but keeps it
                // locked.
                probabilityLabel.Enabled = false;
                numericOperation.Enabled = false;
                numericOperation.Value = 100;

                // When the main form's picker is on some other day, both pickers take the passed
                // dateTime; on today they keep whatever value they already hold.
                if (mainForm.dateTimePicker.Value.Date != DateTime.Today)
                {
                    dateTimePickerRegistration.Value = dateTime;
                    dateTimePickerExecution.Value = dateTime;
                }

                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    fromText = "of ";
                }

                // Both pickers show day, month, year and a 24-hour time with seconds; colons are
                // quoted so the culture's time separator is not substituted.
                dateTimePickerRegistration.Format = DateTimePickerFormat.Custom;
                dateTimePickerRegistration.CustomFormat = "dd-MM-yyyy HH':'mm':'ss";
                dateTimePickerExecution.Format = DateTimePickerFormat.Custom;
                dateTimePickerExecution.CustomFormat = "dd-MM-yyyy HH':'mm':'ss";
                //Type 0 - create new object
                if (_typeCall == 0)                                                                                                                                     //Создание объекта
                {
                    // Only output and operation grids are filled here; the create layout hides the
                    // input side, so there is nothing to show as input.
                    buildOutObject();                                                                                                                                   //Создание спискаобъекта на выходе
                    buildOperation();                                                                                                                                   //Создание спикска операций
                    DesignTypeOperation0();                                                                                                                             //Дизайн Создание объекта

                    // Fills the comment row of the operation grid with a default text; every row
                    // is checked, so each row whose name matches gets the text, and a row with a
                    // null name cell throws and ends construction in the catch.
                    for (int i = 0; i < operationMyDataGridView.Rows.Count; i++)
                    {
                        if (operationMyDataGridView.Rows[i].Cells["NameOperation"].Value.ToString() == getCulture.getMessage(15))                                       //15 - Комментарий
                        {
                            operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(192);                                                 //192 - Создать новый объект
                        }
                    }
                }

                //Type 1 - Joint
                else if (_typeCall == 1)                                                                                                                                 //Слияние объектов
                {
                    buildInObject();
                    buildOutObject();
                    buildOperation();                                                                                                                                    
                    DesignTypeOperation1();                                                                                                                              //Дизайн Слияние объектов

                    // The execution picker may not go before the passed time; if its value is
                    // earlier, the picker raises it to the new minimum.
                    dateTimePickerExecution.MinDate = dateTime;

                    // Runs after both grids are filled and the layout is applied, so the merged
                    // totals are computed from the rows just loaded.
                    summJointObject();

                    for (int i = 0; i < operationMyDataGridView.Rows.Count; i++)
                    {
                        if (operationMyDataGridView.Rows[i].Cells["NameOperation"].Value.ToString() == getCulture.getMessage(15))                                        //15 - Комментарий
                        {
                            operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(193);                                                 //193 - Объединить выделенные объекты в один
                        }
                    }

                }

                //Type 2 - Division
                else if (_typeCall == 2)                                                                                                                                     //Деление объекта
                {
                    buildInObject();
                    buildOutObject();
                    buildOperation();
                    
                    // DesignTypeOperation2 comes after all three fills, in the same order as the
                    // other creating types.
                    DesignTypeOperation2();                                                                                                                                 //Дизайн деление объектов

                    dateTimePickerExecution.MinDate = dateTime;

                    for (int i = 0; i < operationMyDataGridView.Rows.Count; i++)
                    {
                        if (operationMyDataGridView.Rows[i].Cells["NameOperation"].Value.ToString() == getCulture.getMessage(15))                                       //15 - Комментарий
                        {
                            operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(194);                                                 //194 - Разделить объект
                        }
                    }
                }

                //Type 3 - new product
                else if (_typeCall == 3)                                                                                                                                 //Собственный продукт
                {
                    buildInObject();
                    buildOutObject();
                    buildOperation();

                    DesignTypeOperation3();                                                                                                                              //Дизайн Свой продукт
                    

                    dateTimePickerExecution.MinDate = dateTime;

                    for (int i = 0; i < operationMyDataGridView.Rows.Count; i++)
                    {
                        if (operationMyDataGridView.Rows[i].Cells["NameOperation"].Value.ToString() == getCulture.getMessage(15))                                        //15 - Комментарий
                        {
                            if (getRowsCount.inCountRows == 1)
                            {
                                operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(195);                                                 //195 - Создан факт \"
                            }
                            else
                            {
                                operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(195);
                            }
                        }
                    }

                    // Loads all users into the contragent box, given the current user's name.
                    addUsersIntoCombo.setUsersIntoCombobox(userName, comboBoxContragent);                                                                               //Всавляет в комбобокс всех пользователей
                    
                    // With a saved login the box becomes DropDown, so a name can also be typed
                    // rather than only picked from the list.
                    if (Properties.Settings.Default.Login.ToString() != "")
                    {
                        comboBoxContragent.DropDownStyle = ComboBoxStyle.DropDown;
                    }
          
                }

                //Type 4 -Output Object
                else if (_typeCall == 4)                                                                                                                        //Добавление объекта на выход
                {
                    buildInObject();
                    // The output row counter is advanced before the operation grid is built, and
                    // no output list is built yet: that depends on the type of the first input
                    // object, read below.
                    getRowsCount.outNumberRow++;
                    buildOperation();

                    DesignTypeOperation4();                                                                                                                     //Дизайн onput

                    // Needs at least one input row; an empty input grid throws here and the catch
                    // ends construction.
                    myTypeObject = Convert.ToInt32(inputMyDataGridView.Rows[0].Cells["TypeObject"].Value.ToString());

                    if (myTypeObject == 0 || myTypeObject == 1)
                    {
                        buildOutObject();                                                                                                                       //Создание спискаобъекта на выходе
                    }
                    else if (myTypeObject == 2)
                    {
                        radiobuttons();                                                                                                                         //Вставляет в на вход список компонентов для дробного продукта или объектов
                    }

                    dateTimePickerExecution.MinDate = dateTime;

                    for (int i = 0; i < operationMyDataGridView.Rows.Count; i++)
                    {
                        if (operationMyDataGridView.Rows[i].Cells["NameOperation"].Value.ToString() == getCulture.getMessage(15))                                    //15 - Комментарий
                        {
                            operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(196);                                             //196 - Объекты с входа склеиваются в объекты на выход
                        }
                    }

                    // Counts rows in the output temp table; with at most one row the main form's
                    // selected output rows are copied in and the output grid is prepared for
                    // typing.
                    if (getRowsCount.outputRowsCount(_connection) <= 1)
                    {
                        avtoFillYes = true;
                        writeIntoTemp.writeSelectedRowsOut(connection, _mainForm, _mainForm.ObjectdataGridView);                                                //Переносит в таблицу tempObjectOut выделенные записи на выходе
                        _mainForm.outNumberEmptyRow = 2;                                                                                                        //Чтобы при вызове writeIntoTemp.writeHeadersOutRows(_connection, _mainForm, _mainForm.ObjectdataGridView); какое-то время не стирался грэфик, а затем он мог спрятаться из-за нехваткт строк
                        writeIntoTemp.writeHeadersOutRows(_connection, _mainForm, _mainForm.ObjectdataGridView);                                                //Количество строк не должно быть меньше 2

                        // The add and remove buttons are shown so rows can be added to the output
                        // list.
                        outputPlusToolStripButton.Visible = true;
                        outputMinusToolStripButton.Visible = true;

                        // Afterwards the first row is selected and its ValueObjectOut cell made
                        // current, so typing starts in that cell; the grid and that column are
                        // opened for editing and drawn black.
                        toLastRowOut();
                        outputMyDataGridView.Select();                                                                                                          //выделяем его, чтобы доступным был первый символ трека
                        outputMyDataGridView.Rows[0].Selected = true;
                        outputMyDataGridView.CurrentCell = outputMyDataGridView.Rows[0].Cells["ValueObjectOut"];
                        outputMyDataGridView.ReadOnly = false;
                        outputMyDataGridView.Columns["ValueObjectOut"].ReadOnly = false;
                        outputMyDataGridView.Columns["ValueObjectOut"].DefaultCellStyle.ForeColor = Color.Black;
                        inputMyDataGridView.Rows[0].Cells["TypeObject"].Value = 0;                                                                              //1 строка на вход уже существует и принятый объект равен 0 
                        
                        // Runs last, after the value column and the first input row's TypeObject
                        // have been set, so the sum is spread over the rows as they now stand.
                        redistributeSum();

                    }
                }

                //Type 5 - new factojoint
                else if (_typeCall == 5)                                                                                                                        //Собственный продукт с объединенными объектами
                {
                    buildInObject();
                    buildOperation();

                    DesignTypeOperation5();                                                                                                                     //Дизайн Свой продукт
                    
                    dateTimePickerExecution.MinDate = dateTime;
                    
                    // Reads the input temp table directly instead of the grid, collecting values
                    // from rows named as output objects.
                    OleDbCommand select = new OleDbCommand("SELECT * FROM tempInObject", _connection);
                    OleDbDataReader read_in = select.ExecuteReader();
                    // A local that shadows the field of the same name; it starts empty and gathers
                    // the list used in the comment below.
                    string fromText = "";
                    while (read_in.Read())
                    {
                        if (read_in["NameObjectIn"].ToString() == getCulture.getMessage(16) && read_in["ValueObjectIn"].ToString() != "")               //16 - Объект на выход
                        {
                            // Each match is prefixed with a comma and space; values "A" and " B "
                            // give ", A, B" here.
                            fromText = fromText + ", " + read_in["ValueObjectIn"].ToString().Trim();
                        }
                    }

                    read_in.Close();

                    // Trimming commas and spaces from both ends turns ", A, B" into "A, B"; with
                    // no matches the result stays empty.
                    fromText = fromText.Trim(new char[] { ',', ' ' });

                    for (int i = 0; i < operationMyDataGridView.Rows.Count; i++)
                    {
                        if (operationMyDataGridView.Rows[i].Cells["NameOperation"].Value.ToString() == getCulture.getMessage(15))                                //15 - Комментарий
                        {
                            // One input row selects message 197, more select message 198; in both
                            // cases the list follows in double quotes, such as a space and "A, B".
                            if (getRowsCount.inCountRows == 1)
                            {                                                                                                                                   //197 - Создан факт \"
                                operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(197) + " \"" + fromText + "\"";
                            }
                            else
                            {                                                                                                                                   //198 - на входе объекты \"
                                operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(198) + " \"" + fromText + "\"";
                            }
                        }
                    } 
                    
                }

                //Type 6/7 - Task/Resource
                else if (_typeCall == 6)
                {
                    buildInObject();
                    buildOutObject();
                    buildOperation();

                    // Type 6 keeps the stored operation and only changes its layout, chosen from
                    // the first operation type below; values not listed keep the designed layout.
                    this.Text = getCulture.getMessage(199);

                    if (Convert.ToInt32(_opTypes[0]) == 1)
                    {
                        DesignTypeOperation0();                                                                                                                 //Дизайн создание нового объекта без входного объекта
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 2 || Convert.ToInt32(_opTypes[0]) == 3)
                    {
                        DesignTypeOperation1();                                                                                                                 //Дизайн Слияние объектов без входного объекта
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 4)
                    {
                        DesignTypeOperation2();                                                                                                                 //Дизайн Делениия объекта без входного объекта
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 5)
                    {
                        DesignTypeOperation3();                                                                                                                 //Дизайн Создания продукта без входного объекта
                        editTabControl.SelectedTab = tabPageOperation;
                        addCombo();
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 6 || Convert.ToInt32(_opTypes[0]) == 7)
                    {
                        DesignTypeOperation4();                                                                                                                 //Дизайн onput
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 8)
                    {
                        DesignTypeOperation5();                                                                                                                 //Дизайн Создания продукта c объединением без входного объекта
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 9)
                    {
                        // Type 9 has no DesignTypeOperation call: the contragent and execution
                        // controls are disabled, the input toolstrip is hidden, the input grid
                        // grows to fill the space, and the empty-input box, combo list, Operation
                        // tab, caption and image are set inline.
                        dateTimePickerExecution.Enabled = false;
                        labelContragent.Enabled = false;
                        labelContragent.Text = getCulture.getMessage(201);
                        comboBoxContragent.Enabled = false;
                        textBoxEmptyOut.Visible = false;
                        inputMyDataGridView.Height = 311;
                        myToolStripBefore.Visible = false;
                        textBoxEmptyIn.Visible = true;
                        textBoxEmptyIn.Text = getCulture.getMessage(200);
                        addCombo();
                        editTabControl.SelectedTab = tabPageOperation;
                        labelTypeOperation.Text = getCulture.getMessage(206);
                        // The picture path is relative, so it resolves against the current working
                        // directory; a missing file throws and the catch ends construction.
                        pictureBoxTypeOperation.Image = Image.FromFile("Picture/Receive_png.png");
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 10)
                    {
                        DesignTypeOperation10();
                        editTabControl.SelectedTab = tabPageOperation;
                        // Types 10 and 11 fill the combo from different tables and column pairs,
                        // one for sending and one for getting.
                        addComboWWW("SendWWW", "alienLogin", "alienSubLogin");
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 11)
                    {
                        DesignTypeOperation11();
                        editTabControl.SelectedTab = tabPageOperation;
                        labelContragent.Text = getCulture.getMessage(201);
                        addComboWWW("GetWWW", "fromLogin", "fromSubLogin");
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 16)
                    {
                        DesignTypeOperation16();                                                                                                                //Nego - Фиксация факта предпологаемой договорённости
                        // Only type 16 fills the comment here; type 17 sets the metric layout
                        // alone.
                        fillComment();
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 17)
                    {
                        DesignTypeOperation17();                                                                                                                //Назначение метрик
                    }

                    if (_goToOperation)
                    {
                        editTabControl.SelectedTab = tabPageOperation;
                    }

                    // All add and remove buttons are hidden, so no rows can be added or removed in
                    // this mode.
                    inputMyPlusToolStripButton.Visible = false;
                    inputMyMinusToolStripButton.Visible = false;
                    outputPlusToolStripButton.Visible = false;
                    outputMinusToolStripButton.Visible = false;
                    Ok.Text = getCulture.getMessage(203);                                                                                                       //203 - Записать группу операций

                    // Types 16 and 17 can be written at once; every other type starts with Ok
                    // disabled.
                    if (Convert.ToInt32(_opTypes[0]) != 16 && Convert.ToInt32(_opTypes[0]) != 17)
                    {
                        Ok.Enabled = false;
                    }
                    else
                    {
                        Ok.Enabled = true;                                                                                                                     //Так как нет минусов для задачи или ресурса, то он сразу же валиден
                    }
                    
                    if (Convert.ToInt32(_opTypes[0]) != 16 && Convert.ToInt32(_opTypes[0]) != 17)                                                                   //Nego
                    {
                        // Loads both pickers from the first operation row, which must exist for
                        // every type except 16 and 17; a missing row or a value that is not a date
                        // throws and ends construction.
                        dateTimePickerExecution.Value = Convert.ToDateTime(operationMyDataGridView.Rows[0].Cells["TimeExecution"].Value);
                        dateTimePickerRegistration.Value = Convert.ToDateTime(operationMyDataGridView.Rows[0].Cells["TimeRegistration"].Value);
                    }


                    // For these operation types both date pickers are locked; all others get
                    // bounds from the operations linked through the Objects table.
                    if (  Convert.ToInt32(_opTypes[0]) == 5 || Convert.ToInt32(_opTypes[0]) == 9 ||                                                                  //если операция по созданию продукта без входного объекта, или операция получить продукт от другого публичного оператора, или операция по получению статуса от одного операратора, или удаление объекта, или удаление операции, или изменение объекта, или изменение операции, или предпологаемое соглашение
                        Convert.ToInt32(_opTypes[0]) == 10 || Convert.ToInt32(_opTypes[0]) == 12 || Convert.ToInt32(_opTypes[0]) == 13 ||                                                                  
                        Convert.ToInt32(_opTypes[0]) == 14 || Convert.ToInt32(_opTypes[0]) == 15 || Convert.ToInt32(_opTypes[0]) == 16 || Convert.ToInt32(_opTypes[0]) == 17)        
                    {
                        dateTimePickerRegistration.Enabled = false;
                        dateTimePickerExecution.Enabled = false;
                    }
                    else
                    {
                        // Collects the ID of each Objects row whose Minus equals idOper, then
                        // reads TimeExecution from the Operations row with that same ID; zero IDs
                        // are skipped.
                        List<int> usedIDs = getFromBase.getListInt(connection, "Objects", " WHERE Minus = " + idOper, "ID");                               //Select id from Objects where Minus = idOper

                        List<DateTime> listUsedTypeOperationTimeExecution = new List<DateTime>();
                        for (int i = 0; i < usedIDs.Count; i++)                                                                                                     //перебирает список
                        {
                            if (usedIDs[i] != 0)
                            {
                                listUsedTypeOperationTimeExecution.Add(getFromBase.getDateTime(connection, "Operations", " WHERE ID = " + usedIDs[i], "TimeExecution")); //Select TimeExecution from Operations where id = usedIDs
                            }
                        }

                        // The default DateTime stands for no value found: it stays in place when
                        // the list is empty, and the check below then leaves the bound unchanged.
                        // With times 10:00 and 12:00 the maximum is 12:00.
                        DateTime maxDateTimeExecution = new DateTime();
                        if (listUsedTypeOperationTimeExecution.Count > 0)
                        {
                            maxDateTimeExecution = listUsedTypeOperationTimeExecution.Max();                                                                        //получем макс значение для данного списка объекта на входе
                        }

                        // Collects the Minus column of each Objects row whose Plus equals idOper
                        // and reads TimeExecution from those operations; the earliest one becomes
                        // the execution maximum.
                        List<int> usedIDs2 = getFromBase.getListInt(connection, "Objects", " WHERE Plus = " + idOper, "Minus");                                     //Select Minus from Operations where Plus = idOper

                        List<DateTime> listUsedTypeOperationTimeExecution2 = new List<DateTime>();
                        for (int i = 0; i < usedIDs2.Count; i++)                                                                                                    //перебирает список
                        {
                            if (usedIDs2[i] != 0)
                            {
                                listUsedTypeOperationTimeExecution2.Add(getFromBase.getDateTime(connection, "Operations", " WHERE ID = " + usedIDs2[i], "TimeExecution")); //Select TimeExecution from Operations where id = usedIDs2
                            }
                        }

                        DateTime minDateTimeExecution = new DateTime();
                        if (listUsedTypeOperationTimeExecution2.Count > 0)
                        {
                            minDateTimeExecution = listUsedTypeOperationTimeExecution2.Min();                                                                       //получем мин значение для данного списка объекта на выходе
                        }


                        // Registration may not be earlier than the latest time found in the first
                        // lookup, and execution may not be later than the earliest time found in
                        // the second.
                        if (maxDateTimeExecution != new DateTime())
                        {
                            dateTimePickerRegistration.MinDate = maxDateTimeExecution;
                        }

                        if (minDateTimeExecution != new DateTime())
                        {
                            dateTimePickerExecution.MaxDate = minDateTimeExecution;
                        }


                        // Ties the two pickers together: registration may not pass execution and
                        // execution may not precede registration. Setting MaxDate below MinDate
                        // throws, which the outer catch reports.
                        dateTimePickerRegistration.MaxDate = dateTimePickerExecution.Value;
                        dateTimePickerExecution.MinDate = dateTimePickerRegistration.Value;
                    }
                    

                    //Чтобы "вероятность осуществления" не сбивалась
                    if (dateTimePickerRegistration.Value < dateTimePickerExecution.Value)
                    {
                        numericOperation.Value = Convert.ToInt32(operationMyDataGridView.Rows[0].Cells["Probability"].Value);
                        numericOperation.Enabled = true;
                        probabilityLabel.Enabled = true;
                    }

                    maxCheckBox.Visible = false;
                }

                //Type 7 - Edit
                else if (_typeCall == 7)                                                                                                                                        //Редактирование объекта
                {

                    // Type 7 fills all three grids and then applies the layout for the first
                    // operation type, much as type 6 does, but without a metric branch and with
                    // the execution picker disabled for types 2 to 8.
                    buildInObject();
                    buildOutObject();
                    buildOperation();

                    this.Text = getCulture.getMessage(204);


                    if (Convert.ToInt32(_opTypes[0]) == 1)
                    {
                        DesignTypeOperation0();                                                                                                                 //Дизайн Создание объекта

                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 2 || Convert.ToInt32(_opTypes[0]) == 3)
                    {
                        DesignTypeOperation1();                                                                                                                 //Дизайн Склеивание объектов
                        dateTimePickerExecution.Enabled = false;
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 4)
                    {
                        DesignTypeOperation2();                                                                                                                 //Дизайн Разделениие объектов
                        dateTimePickerExecution.Enabled = false;
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 5)
                    {
                        DesignTypeOperation3();                                                                                                                 //Дизайн Cоздать собственный объект
                        editTabControl.SelectedTab = tabPageOperation;
                        dateTimePickerExecution.Enabled = false;
                        textBoxEmptyOut.Visible = true;
                        textBoxEmptyOut.Text = getCulture.getMessage(200);
                        addCombo();

                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 6 || Convert.ToInt32(_opTypes[0]) == 7)
                    {
                        DesignTypeOperation4();                                                                                                                 //Дизайн onput                        
                        dateTimePickerExecution.Enabled = false;
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 8)
                    {
                        DesignTypeOperation5();                                                                                                                 //Дизайн Создать собственный продукт с объединением объектов
                        dateTimePickerExecution.Enabled = false;
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 9)
                    {
                        dateTimePickerExecution.Enabled = false;
                        labelContragent.Enabled = false;
                        labelContragent.Text = getCulture.getMessage(201);
                        comboBoxContragent.Enabled = false;
                        textBoxEmptyOut.Visible = false;
                        inputMyDataGridView.Height = 311;
                        myToolStripBefore.Visible = false;
                        textBoxEmptyIn.Visible = true;
                        textBoxEmptyIn.Text = getCulture.getMessage(200);
                        addCombo();
                        editTabControl.SelectedTab = tabPageOperation;
                        labelTypeOperation.Text = getCulture.getMessage(206);
                        pictureBoxTypeOperation.Image = Image.FromFile("Picture/Receive_png.png");
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 10)
                    {
                        DesignTypeOperation10();
                        editTabControl.SelectedTab = tabPageOperation;
                        addComboWWW("SendWWW", "alienLogin", "alienSubLogin");
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 11)
                    {
                        DesignTypeOperation11();
                        editTabControl.SelectedTab = tabPageOperation;
                        labelContragent.Text = getCulture.getMessage(201);
                        addComboWWW("GetWWW", "fromLogin", "fromSubLogin");
                    }
                    else if (Convert.ToInt32(_opTypes[0]) == 16)
                    {
                        DesignTypeOperation16();                                                                                                                //Nego - Фиксация факта предпологаемой договорённости
                    }

                    // In edit mode only the input side stays editable; the output and operation
                    // grids become read-only and gray.
                    outputMyDataGridView.ReadOnly = true;
                    operationMyDataGridView.ReadOnly = true;
                    outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
                    operationMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;

                    inputMyPlusToolStripButton.Visible = false;
                    inputMyMinusToolStripButton.Visible = false;
                    outputPlusToolStripButton.Visible = false;
                    outputMinusToolStripButton.Visible = false;
                    Ok.Text = getCulture.getMessage(207);                                                                                                   //207 - Редактировать объект
                    Ok.Enabled = true;

                    // Unlike type 6, the stored times and probability are loaded only when an
                    // operation row exists, so an empty operation grid does not throw here.
                    if (operationMyDataGridView.Rows.Count > 0)
                    {
                        dateTimePickerExecution.Value = Convert.ToDateTime(operationMyDataGridView.Rows[0].Cells["TimeExecution"].Value);
                        dateTimePickerRegistration.Value = Convert.ToDateTime(operationMyDataGridView.Rows[0].Cells["TimeRegistration"].Value);
                        numericOperation.Value = Convert.ToInt32(operationMyDataGridView.Rows[0].Cells["Probability"].Value);
                    }
                    // All date and probability controls are then locked, whatever the branch above
                    // enabled.
                    dateTimePickerRegistration.Enabled = false;
                    dateTimePickerExecution.Enabled = false;
                    numericOperation.Enabled = false;
                    probabilityLabel.Enabled = false;
                    inputMyMinusToolStripButton.Visible = false;
                    outputPlusToolStripButton.Visible = false;
                    outputMinusToolStripButton.Visible = false;
                    maxCheckBox.Visible = false;
                    labelAvowDelete.Visible = true;

                    buttonDictionary.Visible = false;
                }

                //Type 9 - edit task & resource (deleted object from download list)
                if (_typeCall == 9)
                {
                    // This test starts a new if chain, but _typeCall holds one value, so at most
                    // one of the branches above and this one run.
                    buildInObject();
                    buildOutObject();
                    buildOperation();

                    DesignTypeOperation9();                                                                                                                             //Дизайн Редактирования задачи или ресурса

                    dateTimePickerExecution.MinDate = dateTime;


                    for (int i = 0; i < operationMyDataGridView.Rows.Count; i++)
                    {
                        if (operationMyDataGridView.Rows[i].Cells["NameOperation"].Value.ToString() == getCulture.getMessage(15))                                       //15 - Комментарий
                        {
                            operationMyDataGridView.Rows[i].Cells["ValueOperation"].Value = getCulture.getMessage(194);                                                 //194 - Разделить объект
                        }
                    }
                }
                



                //Type 12 - ID;
                if (_typeCall == 12)
                {
                    // Only the operation grid is filled; the input and output grids keep no rows
                    // from this constructor.
                    buildOperation();

                    DesignTypeOperation12();       
                }


                // Runs for every type, after the grids have their rows, so the navigators can show
                // the row counts.
                inNavigator();
                outNavigator();

                // Applies to every type: registration can never be set later than the execution
                // value left at the end of construction.
                dateTimePickerRegistration.MaxDate = dateTimePickerExecution.Value;


                // Column sorting is switched off in all three grids, so clicking a header cannot
                // reorder rows and the first row stays the one the code reads as Rows[0].
                for (int i = 0; i < inputMyDataGridView.Columns.Count; i++)
                {
                    inputMyDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;                             
                }

                for (int i = 0; i < outputMyDataGridView.Columns.Count; i++)
                {
                    outputMyDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                for (int i = 0; i < operationMyDataGridView.Columns.Count; i++)
                {
                    operationMyDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Mono leaves a grid's current cell in its hidden first column, and the keys with the
                // grid selected last even on a hidden tab, so the shown tab's grid and value cell are
                // made current once filled.
                if (Type.GetType("Mono.Runtime") != null) makeCellCurrent();

                // Reached only when every step above finished; an exception leaves this flag true.
                startTable = false;


            }
            catch (Exception exceptionOperation)
            {
                // Shows only the exception text; the form object still exists, so the caller can
                // open it with whatever parts were built before the failure.
                MessageBox.Show(exceptionOperation.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ParametresObjects_Click(object sender, EventArgs e)
        {

        }

        //DesignTypeOperation0 - Дизайн Создание объекта
        private void DesignTypeOperation0()
        {
            // Has its own catch, so a failure here is shown and the constructor goes on with its
            // next step.
            try
            {
                // The create layout hides the contragent label, panel and box, the chemistry group
                // and the max checkbox, leaving only the type caption and image.
                labelTypeOperation.Text = getCulture.getMessage(210);
                labelContragent.Visible = false;
                panel1.Visible = false;
                comboBoxContragent.Visible = false;
                ChemistryGroupBox.Visible = false;
                maxCheckBox.Visible = false;
                // Relative path, resolved against the current working directory; if the file is
                // missing the catch below runs and the toolstrip, grid height and Ok text after it
                // are not set.
                pictureBoxTypeOperation.Image = Image.FromFile("Picture/Create_png.png");
                // With no input toolstrip the input grid grows to 311 pixels to take its space.
                myToolStripBefore.Visible = false;
                inputMyDataGridView.Height = 311;
                Ok.Text = getCulture.getMessage(211);
                // With the accumulator off, Ok starts disabled; with it on, Ok keeps its current
                // state.
                if (_accumulator == 0)
                {
                    Ok.Enabled = false;
                }

                // The empty-input text box is shown over the input side, since a create operation
                // has no input objects.
                textBoxEmptyIn.Visible = true;
            }
            catch (Exception exceptionOperation)
            {
                MessageBox.Show(exceptionOperation.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //DesignTypeOperation1 - Дизайн Склеивание объектов
        private void DesignTypeOperation1()
        {
            // Has its own catch: a failure is shown and the constructor resumes with
            // summJointObject.
            try
            {
                labelTypeOperation.Text = getCulture.getMessage(212);
                labelContragent.Visible = false;
                panel1.Visible = false;
                comboBoxContragent.Visible = false;         
                // Unlike the create layout, the merge layout shows the chemistry group while still
                // hiding the contragent controls and the max checkbox.
                ChemistryGroupBox.Visible = true;
                maxCheckBox.Visible = false;
                pictureBoxTypeOperation.Image = Image.FromFile("Picture/Joint_png.png");
                Ok.Text = getCulture.getMessage(213);
                // Ok starts enabled only if some selected object has type 3, compared as a boxed
                // int.
                if (!_objTypes.Contains(3))
                {
                    Ok.Enabled = false;
                }
                else
                {
                    Ok.Enabled = true;
                }


                // The output toolstrip is hidden and the output grid grows to 311 pixels, so the
                // merged result has no navigator.
                myToolStripAfter.Visible = false;
                outputMyDataGridView.Height = 311;
                // Needs the output grid filled first, with at least one row and three columns, and
                // that cell must be visible; otherwise the assignment throws and the catch reports
                // it.
                outputMyDataGridView.CurrentCell = outputMyDataGridView.Rows[0].Cells[2];

                
            }
            catch (Exception exceptionOperation)
            {
                MessageBox.Show(exceptionOperation.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
