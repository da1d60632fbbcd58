/*
 * The main window of the program: a partial Form that holds the designer controls, the state
 * shared with helper objects, and the startup and login sequence. The constructor builds the
 * controls and records the column settings of the two grids. It checks the password and ends the
 * process if the check fails. Then it opens the login dialog, fills a combo box from a separate
 * dialog base, and starts the timer routine. OpenLoginForm either builds the whole window from the
 * first chosen connection or, once a connection exists, switches to the chosen login through
 * comboBoxUsers and transitToUser. EmptyMainForm, EmptyMainFormAfter and nullLoginForm each clear
 * one share of what a login leaves behind: bound grids and lists, cached pictures, and navigation
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.Runtime;
using System.ComponentModel;
using System.Web;

using PrivoRio.EmptyBaseDataSetTableAdapters;
using System.Drawing.Printing;
using HtmlAgilityPack;
using PrivoRio.BaseDataSetTableAdapters;
using PrivoRio.BackDataSetTableAdapters;
using PrivoRio.RegisterDataSetTableAdapters;
using System.Timers;

namespace PrivoRio {
  public partial class MainForm : System.Windows.Forms.Form {
    /// <summary>
    /// Container for designer-created components; Dispose releases it only when called with
    /// disposing true.
    /// </summary>
    private  System.ComponentModel.IContainer components;
    private  System.Windows.Forms.ToolStripMenuItem ObjectsToolStripMenuItem;
    private  System.Windows.Forms.ToolStripMenuItem InformationToolStripMenuItem;
    private  EmptyBaseDataSetTableAdapters.TableAdapterManager tableAdapterManager;
    private  ToolStrip toolStrip2;
    private  ToolStrip toolStrip3;
    private  ToolStripSeparator toolStripSeparator6;
    private  ToolStripSeparator toolStripSeparator5;
    private  ContextMenuStrip contextMenuStrip2;
    private  DataGridViewImageColumn dataGridViewImageColumn1;
    private  ToolStripMenuItem viewToolStripMenuItem;
    private  ToolStripSeparator toolStripSeparator12;
    private  ToolStripSeparator toolStripSeparator13;
    private  ToolStripSeparator toolStripSeparator4;
    private  DataGridViewImageColumn dataGridViewImageColumn2;
    private  ToolStrip toolStripPastNavigator;
    private  ToolStripSeparator toolStripSeparator18;
    private  ToolStripSeparator toolStripSeparator19;
    private  ContextMenuStrip contextMenuStrip3;
    private  ToolStripSeparator toolStripSeparator16;
    private  ColumnHeader columnHeader2;
    private  ColumnHeader columnHeader1;
    private  ContextMenuStrip contextMenuStrip4;
    private  ToolStripSeparator toolStripSeparator15;
    private  ToolStripSeparator toolStripSeparator21;
    private  ToolStripSeparator toolStripSeparator1;
    private  ToolStripSeparator toolStripSeparator2;
    private  ToolStrip toolStripFlying;
    private  ToolStripButton toolStripButtonStartFlyingMenu;
    private  ImageList imageListQuarantine;
    private  ToolStripSeparator toolStripSeparator22;
    private  ColumnHeader columnHeader3;
    private  ContextMenuStrip contextMenuStrip5;
    public  System.Windows.Forms.ListView listViewFiles;
    public  System.Windows.Forms.DataGridView ObjectdataGridView;
    public  System.Windows.Forms.DataGridView OperationdataGridView;
    public  System.Windows.Forms.ProgressBar progressBar1;
    private  System.Windows.Forms.StatusStrip statusStripDown;
    public  System.Windows.Forms.DataGridView dataGridViewTree;
    public  System.Windows.Forms.DateTimePicker dateTimePicker;
    public  System.Windows.Forms.DataGridView dataGridViewTree2;
    public  System.Windows.Forms.TabControl MainFormtabControl;
    public  System.Windows.Forms.TabPage tabOperation;
    public  System.Windows.Forms.TabPage tabObject;
    public  System.Windows.Forms.ToolStripMenuItem changeIconToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem changeIcon2ToolStripMenuItem;
    public  System.Windows.Forms.SplitContainer splitContainer2;
    public  System.Windows.Forms.ListView listViewIcons2;
    public  System.Windows.Forms.SplitContainer splitContainer1;
    public  System.Windows.Forms.ListView listViewIcons;
    public  System.Windows.Forms.ToolStripButton navigatorToolStripButtonToBegin;
    public  System.Windows.Forms.ToolStripButton navigatorToolStripButtonBack;
    public  System.Windows.Forms.ToolStripButton navigatorToolStripButtonForward;
    public  System.Windows.Forms.ToolStripButton navigatorToolStripButtonToEnd;
    public  System.Windows.Forms.ToolStripLabel navigatorToolStripLabel;
    public  System.Windows.Forms.ToolStripLabel navigatorToolStripTextBox;
    public  System.Windows.Forms.ToolStripMenuItem rememberToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem forgetToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem upToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem levelUpToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem downToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem levelDownToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem compositionToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem QuarantineToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem filterToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem cancelFilterToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem AddToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem JointToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem ChangeToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem DeliverToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem DeleteToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem jointMouseToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem deliveryMouseToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem deleteMouseToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCreate2;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemJoint2;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChange2;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeliver2;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCut2;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete2;
    public  System.Windows.Forms.ToolStripMenuItem addFileToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem deleteFileToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem CutToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem createMouseToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem EditMouseToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem cutMouseToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem openFileToolStripMenuItem;
    public  System.Windows.Forms.ToolStripLabel toolStripLabelSelRows;
    public  System.Windows.Forms.PictureBox pictureBoxTimePickerNull;
    public  System.Windows.Forms.ToolStripMenuItem visualLinkToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem pathFileToolStripMenuItem;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddFile2;
    public  System.Windows.Forms.ToolStripMenuItem multiEditToolStripMenuItem;
    public  System.Windows.Forms.ToolStripSeparator toolStripSeparatorMouse;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMultiEdit;
    public  System.Windows.Forms.ToolStripSeparator toolStripSeparatorMenu;
    private  System.Windows.Forms.ToolStripButton toolStripButtonRefreshTimer;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMultiEdit2;
    public  System.Windows.Forms.ToolStripSeparator toolStripSeparatorMouse2;
    public  System.Windows.Forms.ToolStripSeparator toolStripSeparatorMenu2;
    private  System.Windows.Forms.ToolStripMenuItem crossToToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem pastToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem futureToolStripMenuItem;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
    public  System.Windows.Forms.ToolStripMenuItem toOperationToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem toOperation2ToolStripMenuItem;
    public  System.Windows.Forms.ToolStripLabel toolStripLabelSelect;
    public  System.Windows.Forms.ToolStripButton toolStripButtonRemember;
    public  System.Windows.Forms.ToolStripButton toolStripButtonClear;
    public  System.Windows.Forms.ToolStripButton toolStripButtonNewFilter;
    public  System.Windows.Forms.ToolStripButton toolStripButtonCancelFilter;
    public  System.Windows.Forms.ToolStripMenuItem openFile2ToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem addFile2ToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem deleteFile2ToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPathFile;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
    private  System.Windows.Forms.ToolStripMenuItem lookToolStripMenuItem;
    public  System.Windows.Forms.ToolStripButton toolStripButtonExcel;
    public  System.Windows.Forms.ToolStripMenuItem totalViewToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem tableViewToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem replaceToolStripMenuItem;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
    private  System.Windows.Forms.ToolStripMenuItem foldersToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem upLevelToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem downLevelToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem folderToolStripMenuItem;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private  System.Windows.Forms.ToolStripButton toolStripButtonFile;
    private  System.Windows.Forms.ToolStripComboBox toolStripComboBoxLook;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
    private  System.Windows.Forms.ToolStripButton toolStripButtonParameters;
    private  System.Windows.Forms.ToolStripButton toolStripButtonFields;
    private  System.Windows.Forms.ToolStripButton toolStripButtonLinkBase;
    private  System.Windows.Forms.ToolStripButton toolStripButtonUser;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator33;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator34;
    private  System.Windows.Forms.ToolStripMenuItem statusToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem factToolStripMenuItem;
    private  System.Windows.Forms.ToolStripMenuItem planToolStripMenuItem;
    private  System.Windows.Forms.ToolStripMenuItem autoactionToolStripMenuItem;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
    public  System.Windows.Forms.ToolStripButton toolStripButtonUpLevel;
    public  System.Windows.Forms.ToolStripButton toolStripButtonDownLevel;
    public  System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelHeSays;
    private  System.Windows.Forms.ToolStripButton toolStripButtonWorkMenu;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
    private  System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
    private  System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddFile3;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator37;
    public  System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    private  System.Windows.Forms.DataGridViewTextBoxColumn ColumnTree2;
    private  System.Windows.Forms.DataGridViewTextBoxColumn Fail2;
    private  System.Windows.Forms.DataGridViewTextBoxColumn ColumnTree;
    private  System.Windows.Forms.DataGridViewTextBoxColumn Fail;
    private  System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelTotal;
    private  System.Windows.Forms.DataGridViewTextBoxColumn ColumnName2;
    private  System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue2;
    private  System.Windows.Forms.DataGridViewTextBoxColumn IndexDisplay2;
    private  System.Windows.Forms.DataGridViewTextBoxColumn TrueName2;
    private  System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
    private  System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;
    private  System.Windows.Forms.DataGridViewTextBoxColumn IndexDisplay;
    private  System.Windows.Forms.DataGridViewTextBoxColumn Format;
    private  System.Windows.Forms.DataGridViewTextBoxColumn TrueName;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
    public  System.Windows.Forms.ToolStripMenuItem filesToolStripMenuItem;
    private  System.Windows.Forms.SplitContainer splitContainerDialog;
    private  System.Windows.Forms.Label labelMe;
    private  System.Windows.Forms.Button buttonOk;
    public  System.Windows.Forms.TextBox textBoxMe;
    public  System.Windows.Forms.TextBox textBoxAl;
    public  System.Windows.Forms.Label labelAl;
    public  System.Windows.Forms.ToolStripMenuItem userToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem ParametresObjectsAndOperationsToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem linkBaseToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem clearPlanToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem clearBaseToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem CloseProgramme;
    public  System.Windows.Forms.ToolStripMenuItem autoOperationToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem goAutoActionToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem pickerToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem ParametresSystemToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem workMenuToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem1;
    public  System.Windows.Forms.ToolStripMenuItem forumToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem AboutProgrammeToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem iconsViewToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem baseToolStripMenuItem;
    public  System.Windows.Forms.MenuStrip menuStrip1;
    public  System.Windows.Forms.ComboBox comboBoxUsers;
    public  System.Windows.Forms.DataGridView dataGridViewIcons2;
    public  System.Windows.Forms.DataGridView dataGridViewIcons;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private  System.Windows.Forms.Timer timerWWW;
    private  System.Windows.Forms.NotifyIcon notifyIcon1;
    public  System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
    private  System.Windows.Forms.ToolStripLabel toolStripLabelLogin;
    private  System.Windows.Forms.ToolStripLabel toolStripLabelLogin0;
    public  System.Windows.Forms.ToolStripMenuItem autoreplaceToolStripMenuItem;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
    private  System.Windows.Forms.Timer timerWWW2;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator38;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator39;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator40;
    public  System.Windows.Forms.ToolStripMenuItem receiveToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem refuse2ToolStripMenuItem;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReceiver;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRefuse2;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReceiver2;
    public  System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRefuse3;
    private  System.Windows.Forms.ToolStripButton toolStripButtonNewCarantin;
    private  System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

    /// <summary>
    /// Connection of the current login; it stays null until the first successful login.
    /// OpenLoginForm treats a non-null value as "already logged in" and switches users instead of
    /// rebuilding the window.
    /// </summary>
    public 	OleDbConnection connection = null;
    private OleDbConnection connectionTempTable = null;

    /// <summary>
    /// Null before the first login; OpenLoginForm passes it to the login dialog and then takes the
    /// chosen name from it.
    /// </summary>
    public string userName = null; 

    private  int typeCall;
    public int typeTab;
    public OleDbDataAdapter adapter;
    public OleDbDataAdapter adapter2;
    public DataTable tb1;
    public DataTable tb2;
    public int level;
    public int level2;
    private OleDbCommand cmd = null;
    private OleDbCommand cmd2 = null;

    // ---------------------------------------------------- Единый контейнер -------------------	

    public Culture getCulture = new Culture();
    /// <summary>
    /// Helpers created once with the form. Those called in this part (getCulture for message
    /// captions, joinElements, switchButtons) receive this form itself along with the connection.
    /// </summary>
    public Reports getReport = new Reports();
    public Buttons switchButtons = new Buttons();
    public SelectFromBase getFromBase = new SelectFromBase();
    public FilesWin getFiles = new FilesWin();
    public InverseRows writeIntoTemp = new InverseRows();
    public Composition getComposition = new Composition();
    public AutoJoin joinElements = new AutoJoin();
    public AutoAction makeAuto = new AutoAction();
    public PhraseClass startCommand = new PhraseClass();
    public ConvertDateToString convertDate = new ConvertDateToString();

    /// <summary>
    /// Created empty with the form; its connection string is not set anywhere in this part.
    /// </summary>
    private OleDbConnection connectionParole = new OleDbConnection();

    public string accurate = "0";
    public string userMeasuring = "";
    public int FileIconWin;
    private string BaseString;
    private string TableBase;
    private string DateBase;
    private string RateBase;
    private DateTime TimeExecutionCause;
    private DateTime TimeExecutionEffect;

    public List<string> usersWWW = new List<string>();
    public List<string> currentRowList = new List<string>();
    public List<string> currentRowList2 = new List<string>();
    public List<string> headerTotalList = new List<string>();
    public List<string> headerTotalList2 = new List<string>();
    /// <summary>
    /// Both name lists are emptied by nullLoginForm when a login is left.
    /// </summary>
    public List<string> nameFile = new List<string>();
    public List<string> nameFile2 = new List<string>();
    /// <summary>
    /// The three name lists are cleared in EmptyMainFormAfter together with the image lists below,
    /// so names and pictures of one login are dropped at the same time.
    /// </summary>
    public List<string> nameItems = new List<string>();
    public List<string> nameItems2 = new List<string>();
    public List<string> nameItems3 = new List<string>();
    /// <summary>
    /// All four image lists are emptied by EmptyMainFormAfter; the lists themselves are kept and
    /// reused for the next login.
    /// </summary>
    public ImageList imageListUser = new ImageList();
    public ImageList imageListUser2 = new ImageList();
    public ImageList imageListUser3 = new ImageList();
    public ImageList imageListUserFiles = new ImageList();
    /// <summary>
    /// Filter column names and values are cleared together in nullLoginForm, so the two lists stay
    /// the same length there.
    /// </summary>
    public List<string> nameColumnFilter = new List<string>();
    public List<string> valueColumnFilter = new List<string>();
    public List<string> nameLinkFields = new List<string>();
    public List<string> identicRootList = new List<string>();
    /// <summary>
    /// Accumulated row positions and ids are both cleared in nullLoginForm when a login is left.
    /// </summary>
    public List<int> selectedRowsAccumulate = new List<int>();
    public List<int> selectedIdsAccumulate = new List<int>();

    public string nameObjectFilter;
    public string nameObjectFilter2;
    public string newCurrentRow;
    public string newCurrentRow2;
    public string stringFilterPlus;
    public string stringFilterPlus2;
    public string newFile;
    public string newFileObject;
    private string oldUserName;
    public int outNumberEmptyRow = 1;

    public bool crossTab2;
    public bool crossTab3;
    public bool dataTreeChanged;
    public bool dataTree2Changed;
    public bool dataObjectChanged;
    /// <summary>
    /// Set to true by OpenLoginForm just before the first build of the window.
    /// </summary>
    public bool firstStart;
    public bool writeWidthColumns;
    /// <summary>
    /// Starts true; OpenLoginForm sets it to false only for the duration of startData and then back
    /// to true. If startData throws, the catch does not restore it, so it stays false.
    /// </summary>
    public bool readFilesBool = true;
    public bool reWriteRows = true;
    public bool reWriteIcons3;
    public bool newStartForIcons;
    /// <summary>
    /// Set to true near the end of the first build in OpenLoginForm.
    /// </summary>
    public bool startPlanFact;
    /// <summary>
    /// Set to true as the last step of the constructor.
    /// </summary>
    public bool startWidht;
    public bool stopSort;
    public bool focusNone;

    public int levelTree;     
    public int levelTree2;

    public string nameLevel;      
    public string nameLevel2;

    public string currentRowFilter;
    public string currentRowFilter2;

    private  string headerTemp;
    private  string headerTemp2;
    private  string headerTotal;
    private  string headerTotal2;
    public string headerObject;
    public string headerOperation;
    public string criteriumMain;
    public string criteriumMain2;
    private string criteriumMain3;
    private string headerFilterMain;
    private string headerFilterMain2;
    private int checkTimeMain;

    public string nameLevelForFilter;
    public string nameLevelForFilter2;

    private int tempView;
    private int tempView2;

    public bool filterOn;
    public bool filterOn2;

    // ----------------------------------------------------------- общая информация -----------------

    public int      accumulator;
    private string  fromAccumulator;
    public bool     folderOn1;
    public bool     folderOn2;
    public bool     autoJoint1;
    public bool     autoJoint2;

    public bool reportYes;
    public bool reportYesPlan;
    public bool reportYes2;
    public bool reportYes2Plan;

    public DateTime futureDayTrue;
    public DateTime pastDayTrue;
    private int fileCheckedOn;
    private int fileCheckedOn2;

    public int pastPlusTurnover;
    public int pastMinusTurnover;
    public int futurePlusTurnover;
    public int futureMinusTurnover;

    public int probabilityParameter;
    public int pastTimeParameter;
    public int pastTotalTurnoverParameter;
    public int pastPlusTurnoverParameter;
    public int pastMinusTurnoverParameter;
    public int nowTimeParameter;
    public int futureTotalTurnoverParameter;
    public int futurePlusTurnoverParameter;
    public int futureMinusTurnoverParameter;
    public int futureTimeParameter;
    public int pastTimeParameterPlan;
    public int pastTotalTurnoverParameterPlan;
    public int pastPlusTurnoverParameterPlan;
    public int pastMinusTurnoverParameterPlan;
    public int nowTimeParameterPlan;
    public int futureTotalTurnoverParameterPlan;
    public int futurePlusTurnoverParameterPlan;
    public int futureMinusTurnoverParameterPlan;
    public int futureTimeParameterPlan;
    public int jointPlanFactParameter;

    private int emptyRowsReport;

    private int numberColumnTree1;
    public string nameColumnBase1;
    private string formatColumn1;
    public string measuringParameter;

    public string nameColumnBase2;

    /// <summary>
    /// On first login this gets the very same connection object as connection, not a copy, so
    /// opening or closing either one affects both.
    /// </summary>
    private OleDbConnection connectionPreviousOrNextObject;

    /// <summary>
    /// Copied from userName on first login, alongside connectionPreviousOrNextObject.
    /// </summary>
    public string userNameForPreviousOrNextObject;
    private int indexRow;

    public bool crossingObject;
    public bool crossingOperation;

    public bool quarantineYes;

    private int comboIcons;
    private int comboIcons2;

    public bool eventStartProgramm;
    public bool eventTabChange;
    public bool eventUpLevel;
    public bool eventOperation;
    public bool eventOnFile;
    public  bool            eventChangeColumns;
    public bool eventChangeDate;
    public bool eventCancelFilter;
 
    private bool shiftEndButton;
    private bool shiftEndButton2;
    /// <summary>
    /// Set to true by OpenLoginForm right before startData during the first build.
    /// </summary>
    private bool filterReadData;

    private flyingMenuForm flyingMenu;
    private bool flyingPanel;

    private int indexCur;
    private int indexCur2;

    private bool toDayYes;

    public bool forOperation;

    public bool crossTab;
    private bool goTabOperation;

    public int outCountRows;

    private bool multiSelectIcons;

    public int StatusPlanOrFact;
    public int ActionPlanOrFact;
    public int ClickStyle;

    private int FilterOrLastOperation;
    private int numberLastOperation;
    public int YesNoCoefficient;
    public double Coefficient;
    public int rateFromBase;
    private int  InverseRate;

    public int TurnoverFullOrShort;

    /// <summary>
    /// Set by readUserParole; if it is still false afterwards, the constructor ends the process.
    /// </summary>
    private bool entrance;
    private Mutex myMutex;

    public bool visualLinkOpen;

    private int rowsCountObject;
    private int autoAction;
    private int workMenu;
    public int courseAction;

    private int reWriteIcons;
    private int reWriteIcons2;

    public bool fillReportGo;
    public bool fillReport2Go;
    private bool startAfterOperation;
    public bool setFilesWin;
    public bool startSwitchFolder;
    private bool switchPlanFact;

    public int filesCount;
    private int winVisible;
    public bool stopCancelFilterButton;

    private bool runningWin;
    private bool runningWin2;
    private bool runningWin3;
    public bool openWWWLabel;
    private FormMessageWWW formDublicat;

    public bool listViewSelectionOperationFunction;
    public bool listViewSelectionObjectFunction;
    public bool ObjectdataGridView_VisibleChangedFunction;
    public bool OperationdataGridView_VisibleChangedFunction;
    public bool dataGridViewTree2_VisibleChangedFunction;
    public bool causalToActionFunction;
    public bool multiEditObjectFunction;
    public bool sendLinkFunction;
    public bool afterPropertyFunction;
    public bool CreateObjectsFunction;
    public bool JoinObjectsFunction;
    public bool ChangeObjectsFunction;
    public bool DeliveryObjectsFunction;
    public bool CutObjectsFunction;
    public bool DeleteObjectsFunction;
    public bool ChangeOperationsFunction;
    public bool DeleteOperationsFunction;
    public bool SelectTabControlFunction;
    public bool reWriteSelectedRowsObjectFunction;
    public bool reWriteSelectedRowsOperationFunction;
    public bool dateTimePicker_ValueChangedFunction;
    public bool cancelFilterFunction;
    public bool afterNewFilterFunction;
    public bool upToLevelFunction;
    public bool downToLevelFunction;
    public bool filterWinFunction;
    public bool dataGridViewTree_VisibleChanged_1Function;
    public bool switchFolderFunction;
    public bool dataGridViewTree_SelectionChangedFunction;
    public bool dataGridViewTree2_SelectionChangedFunction;
    public bool comboBoxUsers_SelectionChangeCommittedFunction;
    public bool MainFormtabControl_SelectedIndexChangedFunction;

    public bool goToAlienBaseFunction;
    public bool goToNextObjectFunction;
    public bool goToOperationObjectFunction;
    private bool anotherThread;

    public bool fireQuarantine;
    public bool regimViewFile;
    public bool regimViewFile2;

    private bool viewValue;
    public bool fileOn;
    public bool iconsEnOn;
    public bool iconsCheckOn;
    public bool fileEnOn;
    public bool excelOn;

    /// <summary>
    /// typeCall codes with which OperationForm is opened for these commands.
    /// </summary>
    public enum EnumRegimTable
    {
      /// <summary>
      /// Explicit values tie each member to a fixed number, so adding or reordering members does
      /// not shift the codes passed on. A code not listed here can still be cast to this type but
      /// has no name.
      /// </summary>
      Cut = 4,
      Delete = 5,
      ChangeOperation = 6,
      DeleteOperation = 7
    }

    /// <summary>
    /// The steps run in a fixed order: controls first, then the password check, then login, then
    /// the dialog base, then the timer. Each later step relies on what the earlier ones set up.
    /// </summary>
    public MainForm()
    {
      // Must come first, because keepColumnSettings reads the two grids that only exist after this
      // call.
      InitializeComponent();
      // Done for both the object grid and the operation grid before any data is bound to them.
      keepColumnSettings(ObjectdataGridView);
      keepColumnSettings(OperationdataGridView);

      // без верного пароля программа не запускается
      readUserParole();
      // Environment.Exit ends the whole process at once with code zero. The rest of the
      // constructor never runs, and no form closing events are raised.
      if (!entrance)
      {
        Environment.Exit(0);
      }

      copyPicture();
      // On this call connection is still null, so OpenLoginForm takes the build branch if the
      // dialog returns a connection. The argument is passed on to the login dialog as outArchive.
      OpenLoginForm(true);

      // A short-lived connection used only to load the dialog words into the combo box and closed
      // right after. There is no try here, so a failure to open makes the constructor throw.
      OleDbConnection connectionDialog = new OleDbConnection();
      // |DataDirectory| is expanded by ADO.NET to the application's data directory, so the base is
      // looked up in a DataBase folder under it.
      connectionDialog.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\DialogBase.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD");
      connectionDialog.Open();
      addWordsInComboMe(connectionDialog);
      connectionDialog.Close();

      // Panel width and timer setup run after the dialog words are loaded. The width flag is
      // raised only once everything above has succeeded.
      setPanelDialogWidth();
      timerCommandWWW();
      startWidht = true;
    }

    /// <summary>
    /// Opens the login form. At the start the chosen base is built into the main window; later the
    /// window switches to the chosen login as the users box does.
    /// </summary>
    public void OpenLoginForm(bool outArchive)
    {
      // Every step is inside this try. On any exception the cursor is reset and the message is
      // shown with the caption from getCulture.getMessage(1). The steps after the failing one are
      // skipped and the window keeps whatever state it had reached.
      try
      {
        // The dialog receives the current user name (null on the first call), this form and
        // outArchive. ShowDialog blocks until the dialog is closed.
        UserGo userGo = new UserGo(userName, this, outArchive);
        userGo.ShowDialog();
        // The user list and the login label are refreshed even when the dialog returns no
        // connection.
        getUsersList();
        toolStripLabelLogin.Text = userGo.labelLogin2.Text;
        // A null connection means no base was chosen. The window is left as it is; on the first
        // call that means empty.
        if (userGo.connection == null) return;

        // A connection already exists, so the new one from the dialog is closed and not kept. The
        // switch is then done the same way as choosing a user in the combo box.
        if (connection != null)
        {
          userGo.connection.Close();
          usersInCombobox();
          // Setting SelectedItem from code does not raise SelectionChangeCommitted, which fires
          // only on a user's choice, so transitToUser has to be called explicitly next.
          comboBoxUsers.SelectedItem = userGo.userName;
          transitToUser();
          return;
        }

        // First login: the dialog's connection and user name become the form's, and the same
        // connection object is also stored for previous or next object navigation.
        connection = userGo.connection;
        userName = userGo.userName;
        connectionPreviousOrNextObject = connection;
        userNameForPreviousOrNextObject = userName;

        firstStart = true;
        // The auto-join check and the automatic rows (once with 0 and once with 1) run against the
        // new connection before anything is shown.
        joinElements.testingAutoJoint(connection, this);
        joinElements.autoAddRow(connection, this, 0);
        joinElements.autoAddRow(connection, this, 1);
        // Culture is applied before FilledMainForm, so the texts are set before the window is
        // filled.
        setCultureInMainForm();
        FilledMainForm();
        readFileAndReport();
        // startData runs with filterReadData set and readFilesBool off; readFilesBool is restored
        // only if startData returns normally.
        filterReadData = true;
        readFilesBool = false;
        startData();
        readFilesBool = true;
        // Setting Value raises the picker's ValueChanged event when the new value differs from the
        // current one, so date-dependent handlers may run here.
        dateTimePicker.Value = DateTime.Now;
        testQuarantine();
        usersInCombobox();
        clearSelection();
        remadeTableIcons();
        // The remaining steps enable plan/fact and column width saving, and the button panel is
        // set up last, once the data is in place.
        getClickStyle();
        startPlanFact = true;
        writeWidthColumns = true;
        switchButtons.panelButtons(connection, this);
      }
      catch (Exception ex)
      {
        this.Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// The menu entry just forwards to the toolbar button handler, so both go through one code
    /// path.
    /// </summary>
    private void MenuUser(object sender, EventArgs e)
    {
      toolStripButtonUser_Click(sender, e);
    }

    private void CloseProgramme_Click(object sender, EventArgs e)
    {
      // Unlike Environment.Exit in the constructor, Close raises the form's closing events and
      // lets them run.
      Close();
    }

    /// <summary>
    /// Clears what the main window shows of the login that is left.
    /// </summary>
    void EmptyMainForm()
    {
      // Only clears what is displayed; connection, lists and cached pictures are left for
      // EmptyMainFormAfter and nullLoginForm. Any exception is reported with the same caption as
      // in OpenLoginForm.
      try
      {
        // Setting DataSource to null unbinds both grids from the previous login's tables.
        ObjectdataGridView.DataSource = null;
        OperationdataGridView.DataSource = null;
        listViewIcons.Items.Clear();
        listViewIcons2.Items.Clear();
        listViewFiles.Items.Clear();
        toolStripStatusLabelTotal.Text = "";
      }
      catch (Exception ex)
      {
        this.Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Drops the pictures of the login that is left, so that the next login's are read anew.
    /// </summary>
    void EmptyMainFormAfter()
    {
      try
      {
        // Names and pictures are cleared in the same call, so that none of the previous login's
        // entries survive into the next one.
        nameItems.Clear();
        nameItems2.Clear();
        nameItems3.Clear();
        imageListUser.Images.Clear();
        imageListUser2.Images.Clear();
        imageListUser3.Images.Clear();
        imageListUserFiles.Images.Clear();
      }
      catch (Exception ex)
      {
        this.Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Resets the navigation stacks and selections that belong to one login.
    /// </summary>
    void nullLoginForm()
    {
      // Touches no controls, only per-login lists and strings. The four current-row and filter
      // names are set to null, not to empty strings.
      selectedRowsAccumulate.Clear();
      selectedIdsAccumulate.Clear();
      nameFile.Clear();
      nameFile2.Clear();
      nameColumnFilter.Clear();
      valueColumnFilter.Clear();
      nameObjectFilter = null;
      nameObjectFilter2 = null;
      newCurrentRow = null;
      newCurrentRow2 = null;
    }

    protected override void Dispose(bool disposing)
    {
      // components is disposed only on an explicit Dispose call, where disposing is true, and only
      // if it was created. base.Dispose runs in every case.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

}
}
