using System.Drawing;

namespace PrivoRio
{
    //основная форма
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewIcons2 = new System.Windows.Forms.DataGridView();
            this.ColumnName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndexDisplay2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrueName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listViewIcons2 = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.levelUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.levelDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.changeIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewIcons = new System.Windows.Forms.DataGridView();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndexDisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Format = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrueName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listViewIcons = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.splitContainerDialog = new System.Windows.Forms.SplitContainer();
            this.buttonOk = new System.Windows.Forms.Button();
            this.textBoxMe = new System.Windows.Forms.TextBox();
            this.labelMe = new System.Windows.Forms.Label();
            this.textBoxAl = new System.Windows.Forms.TextBox();
            this.labelAl = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.baseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ParametresObjectsAndOperationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.autoreplaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearPlanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.clearBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.CloseProgramme = new System.Windows.Forms.ToolStripMenuItem();
            this.ObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeliverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorMenu = new System.Windows.Forms.ToolStripSeparator();
            this.multiEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorMenu2 = new System.Windows.Forms.ToolStripSeparator();
            this.refuse2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this.rememberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forgetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.autoactionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoOperationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goAutoActionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.filesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFile2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFile2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFile2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPathFile = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pickerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.QuarantineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.foldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.upLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.planToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.compositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visualLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.crossToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.futureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toOperationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toOperation2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParametresSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.totalViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconsViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.workMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.forumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.AboutProgrammeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabOperation = new System.Windows.Forms.TabPage();
            this.dataGridViewTree2 = new System.Windows.Forms.DataGridView();
            this.ColumnTree2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fail2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.upToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OperationdataGridView = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createMouseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jointMouseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMouseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deliveryMouseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReceiver = new System.Windows.Forms.ToolStripMenuItem();
            this.cutMouseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMouseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorMouse = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemMultiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRefuse2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAddFile2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabObject = new System.Windows.Forms.TabPage();
            this.dataGridViewTree = new System.Windows.Forms.DataGridView();
            this.ColumnTree = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectdataGridView = new System.Windows.Forms.DataGridView();
            this.listViewFiles = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.addFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.pathFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainFormtabControl = new System.Windows.Forms.TabControl();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefreshTimer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelSelect = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonRemember = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNewFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCancelFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNewCarantin = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelLogin0 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelLogin = new System.Windows.Forms.ToolStripLabel();
            this.statusStripDown = new System.Windows.Forms.StatusStrip();
            this.toolStripButtonWorkMenu = new System.Windows.Forms.ToolStripButton();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.pictureBoxTimePickerNull = new System.Windows.Forms.PictureBox();
            this.toolStripPastNavigator = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFields = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLinkBase = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxLook = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonParameters = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelSelRows = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.navigatorToolStripButtonToBegin = new System.Windows.Forms.ToolStripButton();
            this.navigatorToolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.navigatorToolStripTextBox = new System.Windows.Forms.ToolStripLabel();
            this.navigatorToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.navigatorToolStripButtonForward = new System.Windows.Forms.ToolStripButton();
            this.navigatorToolStripButtonToEnd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDownLevel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpLevel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStatusLabelTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelHeSays = new System.Windows.Forms.ToolStripStatusLabel();
            this.comboBoxUsers = new System.Windows.Forms.ComboBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCreate2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemJoint2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChange2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeliver2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReceiver2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCut2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorMouse2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemMultiEdit2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRefuse3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAddFile3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.changeIcon2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripFlying = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonStartFlyingMenu = new System.Windows.Forms.ToolStripButton();
            this.imageListQuarantine = new System.Windows.Forms.ImageList(this.components);
            this.timerWWW = new System.Windows.Forms.Timer(this.components);
            this.tableAdapterManager = new PrivoRio.EmptyBaseDataSetTableAdapters.TableAdapterManager();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timerWWW2 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIcons2)).BeginInit();
            this.contextMenuStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIcons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDialog)).BeginInit();
            this.splitContainerDialog.Panel1.SuspendLayout();
            this.splitContainerDialog.Panel2.SuspendLayout();
            this.splitContainerDialog.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tabOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTree2)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OperationdataGridView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObjectdataGridView)).BeginInit();
            this.contextMenuStrip5.SuspendLayout();
            this.MainFormtabControl.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.statusStripDown.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTimePickerNull)).BeginInit();
            this.toolStripPastNavigator.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.toolStripFlying.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.dataGridViewIcons2);
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.listViewIcons2);
            // 
            // dataGridViewIcons2
            // 
            resources.ApplyResources(this.dataGridViewIcons2, "dataGridViewIcons2");
            this.dataGridViewIcons2.AllowUserToAddRows = false;
            this.dataGridViewIcons2.AllowUserToDeleteRows = false;
            this.dataGridViewIcons2.AllowUserToResizeRows = false;
            this.dataGridViewIcons2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewIcons2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName2,
            this.ColumnValue2,
            this.IndexDisplay2,
            this.TrueName2});
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle33.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle33.Format = "N2";
            dataGridViewCellStyle33.NullValue = null;
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIcons2.DefaultCellStyle = dataGridViewCellStyle33;
            this.dataGridViewIcons2.Name = "dataGridViewIcons2";
            this.dataGridViewIcons2.ReadOnly = true;
            this.dataGridViewIcons2.RowHeadersVisible = false;
            this.dataGridViewIcons2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIcons2.SelectionChanged += new System.EventHandler(this.dataGridViewIcons2_SelectionChanged);
            this.dataGridViewIcons2.Click += new System.EventHandler(this.dataGridViewIcons2_Click);
            this.dataGridViewIcons2.Enter += new System.EventHandler(this.dataGridViewIcons2_Enter);
            this.dataGridViewIcons2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.dataGridViewIcons2.Leave += new System.EventHandler(this.dataGridViewIcons2_Leave);
            this.dataGridViewIcons2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewIcons2_MouseClick);
            this.dataGridViewIcons2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            // 
            // ColumnName2
            // 
            resources.ApplyResources(this.ColumnName2, "ColumnName2");
            this.ColumnName2.Name = "ColumnName2";
            this.ColumnName2.ReadOnly = true;
            this.ColumnName2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnValue2
            // 
            this.ColumnValue2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColumnValue2.DefaultCellStyle = dataGridViewCellStyle34;
            resources.ApplyResources(this.ColumnValue2, "ColumnValue2");
            this.ColumnValue2.Name = "ColumnValue2";
            this.ColumnValue2.ReadOnly = true;
            this.ColumnValue2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IndexDisplay2
            // 
            resources.ApplyResources(this.IndexDisplay2, "IndexDisplay2");
            this.IndexDisplay2.Name = "IndexDisplay2";
            this.IndexDisplay2.ReadOnly = true;
            // 
            // TrueName2
            // 
            resources.ApplyResources(this.TrueName2, "TrueName2");
            this.TrueName2.Name = "TrueName2";
            this.TrueName2.ReadOnly = true;
            // 
            // listViewIcons2
            // 
            resources.ApplyResources(this.listViewIcons2, "listViewIcons2");
            this.listViewIcons2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listViewIcons2.ContextMenuStrip = this.contextMenuStrip3;
            this.listViewIcons2.HideSelection = false;
            this.listViewIcons2.HoverSelection = true;
            this.listViewIcons2.Name = "listViewIcons2";
            this.listViewIcons2.ShowGroups = false;
            this.listViewIcons2.TileSize = new System.Drawing.Size(70, 96);
            this.listViewIcons2.UseCompatibleStateImageBehavior = false;
            this.listViewIcons2.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listViewIcons2_ItemMouseHover);
            this.listViewIcons2.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewIcons2_ItemSelectionChanged_1);
            this.listViewIcons2.Click += new System.EventHandler(this.listViewIcons2_Click);
            this.listViewIcons2.DoubleClick += new System.EventHandler(this.listViewIcons2_DoubleClick_1);
            this.listViewIcons2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewIcons2_KeyDown);
            this.listViewIcons2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.listViewIcons2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewIcons2_KeyUp);
            this.listViewIcons2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewIcons2_MouseClick);
            this.listViewIcons2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewIcons2_MouseDown);
            this.listViewIcons2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewIcons2_MouseUp);
            this.listViewIcons2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.listViewIcons2_PreviewKeyDown);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // contextMenuStrip3
            // 
            resources.ApplyResources(this.contextMenuStrip3, "contextMenuStrip3");
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.levelUpToolStripMenuItem,
            this.levelDownToolStripMenuItem,
            this.toolStripSeparator16,
            this.changeIconToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            // 
            // levelUpToolStripMenuItem
            // 
            resources.ApplyResources(this.levelUpToolStripMenuItem, "levelUpToolStripMenuItem");
            this.levelUpToolStripMenuItem.Name = "levelUpToolStripMenuItem";
            this.levelUpToolStripMenuItem.Click += new System.EventHandler(this.levelUpToolStripMenuItem_Click);
            // 
            // levelDownToolStripMenuItem
            // 
            resources.ApplyResources(this.levelDownToolStripMenuItem, "levelDownToolStripMenuItem");
            this.levelDownToolStripMenuItem.Name = "levelDownToolStripMenuItem";
            this.levelDownToolStripMenuItem.Click += new System.EventHandler(this.наУровеньВнизToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            // 
            // changeIconToolStripMenuItem
            // 
            resources.ApplyResources(this.changeIconToolStripMenuItem, "changeIconToolStripMenuItem");
            this.changeIconToolStripMenuItem.Name = "changeIconToolStripMenuItem";
            this.changeIconToolStripMenuItem.Click += new System.EventHandler(this.заменитьКартинкуToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewIcons);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.listViewIcons);
            // 
            // dataGridViewIcons
            // 
            resources.ApplyResources(this.dataGridViewIcons, "dataGridViewIcons");
            this.dataGridViewIcons.AllowDrop = true;
            this.dataGridViewIcons.AllowUserToAddRows = false;
            this.dataGridViewIcons.AllowUserToDeleteRows = false;
            this.dataGridViewIcons.AllowUserToResizeRows = false;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle35.ForeColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewIcons.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle35;
            this.dataGridViewIcons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewIcons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnValue,
            this.IndexDisplay,
            this.Format,
            this.TrueName});
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle36.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle36.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle36.Format = "N2";
            dataGridViewCellStyle36.NullValue = null;
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIcons.DefaultCellStyle = dataGridViewCellStyle36;
            this.dataGridViewIcons.MultiSelect = false;
            this.dataGridViewIcons.Name = "dataGridViewIcons";
            this.dataGridViewIcons.ReadOnly = true;
            this.dataGridViewIcons.RowHeadersVisible = false;
            this.dataGridViewIcons.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIcons.SelectionChanged += new System.EventHandler(this.dataGridViewIcons_SelectionChanged);
            this.dataGridViewIcons.Click += new System.EventHandler(this.dataGridViewIcons_Click);
            this.dataGridViewIcons.Enter += new System.EventHandler(this.dataGridViewIcons_Enter);
            this.dataGridViewIcons.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.dataGridViewIcons.Leave += new System.EventHandler(this.dataGridViewIcons_Leave);
            this.dataGridViewIcons.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewIcons_MouseClick);
            this.dataGridViewIcons.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            // 
            // ColumnName
            // 
            dataGridViewCellStyle37.BackColor = System.Drawing.Color.White;
            this.ColumnName.DefaultCellStyle = dataGridViewCellStyle37;
            resources.ApplyResources(this.ColumnName, "ColumnName");
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnValue
            // 
            this.ColumnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColumnValue.DefaultCellStyle = dataGridViewCellStyle38;
            resources.ApplyResources(this.ColumnValue, "ColumnValue");
            this.ColumnValue.Name = "ColumnValue";
            this.ColumnValue.ReadOnly = true;
            this.ColumnValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IndexDisplay
            // 
            resources.ApplyResources(this.IndexDisplay, "IndexDisplay");
            this.IndexDisplay.Name = "IndexDisplay";
            this.IndexDisplay.ReadOnly = true;
            // 
            // Format
            // 
            resources.ApplyResources(this.Format, "Format");
            this.Format.Name = "Format";
            this.Format.ReadOnly = true;
            this.Format.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TrueName
            // 
            resources.ApplyResources(this.TrueName, "TrueName");
            this.TrueName.Name = "TrueName";
            this.TrueName.ReadOnly = true;
            // 
            // listViewIcons
            // 
            resources.ApplyResources(this.listViewIcons, "listViewIcons");
            this.listViewIcons.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewIcons.AllowDrop = true;
            this.listViewIcons.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewIcons.ContextMenuStrip = this.contextMenuStrip3;
            this.listViewIcons.HideSelection = false;
            this.listViewIcons.HoverSelection = true;
            this.listViewIcons.Name = "listViewIcons";
            this.listViewIcons.ShowGroups = false;
            this.listViewIcons.TileSize = new System.Drawing.Size(70, 96);
            this.listViewIcons.UseCompatibleStateImageBehavior = false;
            this.listViewIcons.ItemActivate += new System.EventHandler(this.listViewIcons_ItemActivate);
            this.listViewIcons.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listViewIcons_ItemMouseHover);
            this.listViewIcons.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewIcons_ItemSelectionChanged_1);
            this.listViewIcons.Click += new System.EventHandler(this.listViewIcons_Click);
            this.listViewIcons.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainFormtabControl_DragDrop);
            this.listViewIcons.DoubleClick += new System.EventHandler(this.listViewIcons_DoubleClick_1);
            this.listViewIcons.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewIcons_KeyDown);
            this.listViewIcons.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.listViewIcons.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewIcons_KeyUp);
            this.listViewIcons.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewIcons_MouseClick);
            this.listViewIcons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewIcons_MouseDown);
            this.listViewIcons.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewIcons_MouseUp);
            this.listViewIcons.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.listViewIcons_PreviewKeyDown);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // splitContainerDialog
            // 
            resources.ApplyResources(this.splitContainerDialog, "splitContainerDialog");
            this.splitContainerDialog.Name = "splitContainerDialog";
            // 
            // splitContainerDialog.Panel1
            // 
            resources.ApplyResources(this.splitContainerDialog.Panel1, "splitContainerDialog.Panel1");
            this.splitContainerDialog.Panel1.Controls.Add(this.buttonOk);
            this.splitContainerDialog.Panel1.Controls.Add(this.textBoxMe);
            this.splitContainerDialog.Panel1.Controls.Add(this.labelMe);
            // 
            // splitContainerDialog.Panel2
            // 
            resources.ApplyResources(this.splitContainerDialog.Panel2, "splitContainerDialog.Panel2");
            this.splitContainerDialog.Panel2.Controls.Add(this.textBoxAl);
            this.splitContainerDialog.Panel2.Controls.Add(this.labelAl);
            this.splitContainerDialog.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerDialog_SplitterMoved);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // textBoxMe
            // 
            resources.ApplyResources(this.textBoxMe, "textBoxMe");
            this.textBoxMe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.textBoxMe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxMe.Name = "textBoxMe";
            this.textBoxMe.TextChanged += new System.EventHandler(this.textBoxMe_TextChanged);
            this.textBoxMe.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxMe_PreviewKeyDown);
            // 
            // labelMe
            // 
            resources.ApplyResources(this.labelMe, "labelMe");
            this.labelMe.Name = "labelMe";
            // 
            // textBoxAl
            // 
            resources.ApplyResources(this.textBoxAl, "textBoxAl");
            this.textBoxAl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAl.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxAl.Name = "textBoxAl";
            this.textBoxAl.ReadOnly = true;
            this.textBoxAl.TabStop = false;
            this.textBoxAl.EnabledChanged += new System.EventHandler(this.textBoxAl_EnabledChanged);
            this.textBoxAl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            // 
            // labelAl
            // 
            resources.ApplyResources(this.labelAl, "labelAl");
            this.labelAl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAl.Name = "labelAl";
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.baseToolStripMenuItem,
            this.ObjectsToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.lookToolStripMenuItem,
            this.InformationToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Click += new System.EventHandler(this.menuStrip1_Click);
            this.menuStrip1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.menuStrip1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            // 
            // baseToolStripMenuItem
            // 
            resources.ApplyResources(this.baseToolStripMenuItem, "baseToolStripMenuItem");
            this.baseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userToolStripMenuItem,
            this.toolStripSeparator6,
            this.ParametresObjectsAndOperationsToolStripMenuItem,
            this.linkBaseToolStripMenuItem,
            this.toolStripSeparator7,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator5,
            this.autoreplaceToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.toolStripSeparator30,
            this.CloseProgramme});
            this.baseToolStripMenuItem.Name = "baseToolStripMenuItem";
            // 
            // userToolStripMenuItem
            // 
            resources.ApplyResources(this.userToolStripMenuItem, "userToolStripMenuItem");
            this.userToolStripMenuItem.Name = "userToolStripMenuItem";
            this.userToolStripMenuItem.Click += new System.EventHandler(this.MenuUser);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // ParametresObjectsAndOperationsToolStripMenuItem
            // 
            resources.ApplyResources(this.ParametresObjectsAndOperationsToolStripMenuItem, "ParametresObjectsAndOperationsToolStripMenuItem");
            this.ParametresObjectsAndOperationsToolStripMenuItem.Name = "ParametresObjectsAndOperationsToolStripMenuItem";
            this.ParametresObjectsAndOperationsToolStripMenuItem.Click += new System.EventHandler(this.ParametresObjectsAndOperationsToolStripMenuItem_Click);
            // 
            // linkBaseToolStripMenuItem
            // 
            resources.ApplyResources(this.linkBaseToolStripMenuItem, "linkBaseToolStripMenuItem");
            this.linkBaseToolStripMenuItem.Name = "linkBaseToolStripMenuItem";
            this.linkBaseToolStripMenuItem.Click += new System.EventHandler(this.linkBaseToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // importToolStripMenuItem
            // 
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // autoreplaceToolStripMenuItem
            // 
            resources.ApplyResources(this.autoreplaceToolStripMenuItem, "autoreplaceToolStripMenuItem");
            this.autoreplaceToolStripMenuItem.Name = "autoreplaceToolStripMenuItem";
            this.autoreplaceToolStripMenuItem.Click += new System.EventHandler(this.autoreplaceToolStripMenuItem_Click_1);
            // 
            // clearToolStripMenuItem
            // 
            resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
            this.clearToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.clearToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearPlanToolStripMenuItem,
            this.toolStripSeparator3,
            this.clearBaseToolStripMenuItem});
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            // 
            // clearPlanToolStripMenuItem
            // 
            resources.ApplyResources(this.clearPlanToolStripMenuItem, "clearPlanToolStripMenuItem");
            this.clearPlanToolStripMenuItem.BackColor = System.Drawing.Color.Tomato;
            this.clearPlanToolStripMenuItem.Name = "clearPlanToolStripMenuItem";
            this.clearPlanToolStripMenuItem.Click += new System.EventHandler(this.clearPlanToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // clearBaseToolStripMenuItem
            // 
            resources.ApplyResources(this.clearBaseToolStripMenuItem, "clearBaseToolStripMenuItem");
            this.clearBaseToolStripMenuItem.BackColor = System.Drawing.Color.Tomato;
            this.clearBaseToolStripMenuItem.Name = "clearBaseToolStripMenuItem";
            this.clearBaseToolStripMenuItem.Click += new System.EventHandler(this.clearBaseToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator30
            // 
            resources.ApplyResources(this.toolStripSeparator30, "toolStripSeparator30");
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            // 
            // CloseProgramme
            // 
            resources.ApplyResources(this.CloseProgramme, "CloseProgramme");
            this.CloseProgramme.Name = "CloseProgramme";
            this.CloseProgramme.Click += new System.EventHandler(this.CloseProgramme_Click);
            // 
            // ObjectsToolStripMenuItem
            // 
            resources.ApplyResources(this.ObjectsToolStripMenuItem, "ObjectsToolStripMenuItem");
            this.ObjectsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddToolStripMenuItem,
            this.JointToolStripMenuItem,
            this.ChangeToolStripMenuItem,
            this.DeliverToolStripMenuItem,
            this.receiveToolStripMenuItem,
            this.CutToolStripMenuItem,
            this.DeleteToolStripMenuItem,
            this.toolStripSeparatorMenu,
            this.multiEditToolStripMenuItem,
            this.toolStripSeparatorMenu2,
            this.refuse2ToolStripMenuItem,
            this.toolStripSeparator38,
            this.rememberToolStripMenuItem,
            this.forgetToolStripMenuItem,
            this.toolStripSeparator9,
            this.autoactionToolStripMenuItem,
            this.toolStripSeparator36,
            this.filesToolStripMenuItem});
            this.ObjectsToolStripMenuItem.Name = "ObjectsToolStripMenuItem";
            // 
            // AddToolStripMenuItem
            // 
            resources.ApplyResources(this.AddToolStripMenuItem, "AddToolStripMenuItem");
            this.AddToolStripMenuItem.Name = "AddToolStripMenuItem";
            this.AddToolStripMenuItem.Click += new System.EventHandler(this.AddToolStripMenuItem_Click);
            // 
            // JointToolStripMenuItem
            // 
            resources.ApplyResources(this.JointToolStripMenuItem, "JointToolStripMenuItem");
            this.JointToolStripMenuItem.Name = "JointToolStripMenuItem";
            this.JointToolStripMenuItem.Click += new System.EventHandler(this.JointToolStripMenuItem_Click);
            // 
            // ChangeToolStripMenuItem
            // 
            resources.ApplyResources(this.ChangeToolStripMenuItem, "ChangeToolStripMenuItem");
            this.ChangeToolStripMenuItem.Name = "ChangeToolStripMenuItem";
            this.ChangeToolStripMenuItem.Click += new System.EventHandler(this.ChangeToolStripMenuItem_Click);
            // 
            // DeliverToolStripMenuItem
            // 
            resources.ApplyResources(this.DeliverToolStripMenuItem, "DeliverToolStripMenuItem");
            this.DeliverToolStripMenuItem.Name = "DeliverToolStripMenuItem";
            this.DeliverToolStripMenuItem.Click += new System.EventHandler(this.DeliverToolStripMenuItem_Click);
            // 
            // receiveToolStripMenuItem
            // 
            resources.ApplyResources(this.receiveToolStripMenuItem, "receiveToolStripMenuItem");
            this.receiveToolStripMenuItem.Name = "receiveToolStripMenuItem";
            this.receiveToolStripMenuItem.Click += new System.EventHandler(this.receiveToolStripMenuItem_Click);
            // 
            // CutToolStripMenuItem
            // 
            resources.ApplyResources(this.CutToolStripMenuItem, "CutToolStripMenuItem");
            this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
            this.CutToolStripMenuItem.Click += new System.EventHandler(this.CutToolStripMenuItem_Click);
            // 
            // DeleteToolStripMenuItem
            // 
            resources.ApplyResources(this.DeleteToolStripMenuItem, "DeleteToolStripMenuItem");
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItem_Click);
            // 
            // toolStripSeparatorMenu
            // 
            resources.ApplyResources(this.toolStripSeparatorMenu, "toolStripSeparatorMenu");
            this.toolStripSeparatorMenu.Name = "toolStripSeparatorMenu";
            // 
            // multiEditToolStripMenuItem
            // 
            resources.ApplyResources(this.multiEditToolStripMenuItem, "multiEditToolStripMenuItem");
            this.multiEditToolStripMenuItem.Name = "multiEditToolStripMenuItem";
            this.multiEditToolStripMenuItem.Click += new System.EventHandler(this.изменитьМультиToolStripMenuItem_Click);
            // 
            // toolStripSeparatorMenu2
            // 
            resources.ApplyResources(this.toolStripSeparatorMenu2, "toolStripSeparatorMenu2");
            this.toolStripSeparatorMenu2.Name = "toolStripSeparatorMenu2";
            // 
            // refuse2ToolStripMenuItem
            // 
            resources.ApplyResources(this.refuse2ToolStripMenuItem, "refuse2ToolStripMenuItem");
            this.refuse2ToolStripMenuItem.Name = "refuse2ToolStripMenuItem";
            this.refuse2ToolStripMenuItem.Click += new System.EventHandler(this.refuse2ToolStripMenuItem_Click);
            // 
            // toolStripSeparator38
            // 
            resources.ApplyResources(this.toolStripSeparator38, "toolStripSeparator38");
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            // 
            // rememberToolStripMenuItem
            // 
            resources.ApplyResources(this.rememberToolStripMenuItem, "rememberToolStripMenuItem");
            this.rememberToolStripMenuItem.Name = "rememberToolStripMenuItem";
            this.rememberToolStripMenuItem.Click += new System.EventHandler(this.rememberToolStripMenuItem_Click);
            // 
            // forgetToolStripMenuItem
            // 
            resources.ApplyResources(this.forgetToolStripMenuItem, "forgetToolStripMenuItem");
            this.forgetToolStripMenuItem.Name = "forgetToolStripMenuItem";
            this.forgetToolStripMenuItem.Click += new System.EventHandler(this.forgetToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // autoactionToolStripMenuItem
            // 
            resources.ApplyResources(this.autoactionToolStripMenuItem, "autoactionToolStripMenuItem");
            this.autoactionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoOperationToolStripMenuItem,
            this.goAutoActionToolStripMenuItem});
            this.autoactionToolStripMenuItem.Name = "autoactionToolStripMenuItem";
            // 
            // autoOperationToolStripMenuItem
            // 
            resources.ApplyResources(this.autoOperationToolStripMenuItem, "autoOperationToolStripMenuItem");
            this.autoOperationToolStripMenuItem.Name = "autoOperationToolStripMenuItem";
            this.autoOperationToolStripMenuItem.Click += new System.EventHandler(this.autoOperationToolStripMenuItem_Click);
            // 
            // goAutoActionToolStripMenuItem
            // 
            resources.ApplyResources(this.goAutoActionToolStripMenuItem, "goAutoActionToolStripMenuItem");
            this.goAutoActionToolStripMenuItem.Name = "goAutoActionToolStripMenuItem";
            this.goAutoActionToolStripMenuItem.Click += new System.EventHandler(this.goAutoActionToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator36
            // 
            resources.ApplyResources(this.toolStripSeparator36, "toolStripSeparator36");
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            // 
            // filesToolStripMenuItem
            // 
            resources.ApplyResources(this.filesToolStripMenuItem, "filesToolStripMenuItem");
            this.filesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFile2ToolStripMenuItem,
            this.addFile2ToolStripMenuItem,
            this.deleteFile2ToolStripMenuItem,
            this.toolStripMenuItemPathFile});
            this.filesToolStripMenuItem.Name = "filesToolStripMenuItem";
            // 
            // openFile2ToolStripMenuItem
            // 
            resources.ApplyResources(this.openFile2ToolStripMenuItem, "openFile2ToolStripMenuItem");
            this.openFile2ToolStripMenuItem.Name = "openFile2ToolStripMenuItem";
            this.openFile2ToolStripMenuItem.Click += new System.EventHandler(this.openFile2ToolStripMenuItem_Click_1);
            // 
            // addFile2ToolStripMenuItem
            // 
            resources.ApplyResources(this.addFile2ToolStripMenuItem, "addFile2ToolStripMenuItem");
            this.addFile2ToolStripMenuItem.Name = "addFile2ToolStripMenuItem";
            this.addFile2ToolStripMenuItem.Click += new System.EventHandler(this.addFile2ToolStripMenuItem_Click_1);
            // 
            // deleteFile2ToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteFile2ToolStripMenuItem, "deleteFile2ToolStripMenuItem");
            this.deleteFile2ToolStripMenuItem.Name = "deleteFile2ToolStripMenuItem";
            this.deleteFile2ToolStripMenuItem.Click += new System.EventHandler(this.deleteFile2ToolStripMenuItem_Click_1);
            // 
            // toolStripMenuItemPathFile
            // 
            resources.ApplyResources(this.toolStripMenuItemPathFile, "toolStripMenuItemPathFile");
            this.toolStripMenuItemPathFile.Name = "toolStripMenuItemPathFile";
            this.toolStripMenuItemPathFile.Click += new System.EventHandler(this.toolStripMenuItemPathFile_Click);
            // 
            // viewToolStripMenuItem
            // 
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pickerToolStripMenuItem,
            this.toolStripSeparator12,
            this.filterToolStripMenuItem,
            this.cancelFilterToolStripMenuItem,
            this.QuarantineToolStripMenuItem,
            this.toolStripSeparator13,
            this.foldersToolStripMenuItem,
            this.statusToolStripMenuItem,
            this.toolStripSeparator4,
            this.compositionToolStripMenuItem,
            this.visualLinkToolStripMenuItem,
            this.toolStripSeparator10,
            this.crossToToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            // 
            // pickerToolStripMenuItem
            // 
            resources.ApplyResources(this.pickerToolStripMenuItem, "pickerToolStripMenuItem");
            this.pickerToolStripMenuItem.Name = "pickerToolStripMenuItem";
            this.pickerToolStripMenuItem.Click += new System.EventHandler(this.pickerToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator12
            // 
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // filterToolStripMenuItem
            // 
            resources.ApplyResources(this.filterToolStripMenuItem, "filterToolStripMenuItem");
            this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
            this.filterToolStripMenuItem.Click += new System.EventHandler(this.filterToolStripMenuItem_Click);
            // 
            // cancelFilterToolStripMenuItem
            // 
            resources.ApplyResources(this.cancelFilterToolStripMenuItem, "cancelFilterToolStripMenuItem");
            this.cancelFilterToolStripMenuItem.Name = "cancelFilterToolStripMenuItem";
            this.cancelFilterToolStripMenuItem.Click += new System.EventHandler(this.cancelFilterToolStripMenuItem_Click);
            // 
            // QuarantineToolStripMenuItem
            // 
            resources.ApplyResources(this.QuarantineToolStripMenuItem, "QuarantineToolStripMenuItem");
            this.QuarantineToolStripMenuItem.Name = "QuarantineToolStripMenuItem";
            this.QuarantineToolStripMenuItem.Click += new System.EventHandler(this.QuarantineToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator13
            // 
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // foldersToolStripMenuItem
            // 
            resources.ApplyResources(this.foldersToolStripMenuItem, "foldersToolStripMenuItem");
            this.foldersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.folderToolStripMenuItem,
            this.toolStripSeparator29,
            this.upLevelToolStripMenuItem,
            this.downLevelToolStripMenuItem});
            this.foldersToolStripMenuItem.Name = "foldersToolStripMenuItem";
            // 
            // folderToolStripMenuItem
            // 
            resources.ApplyResources(this.folderToolStripMenuItem, "folderToolStripMenuItem");
            this.folderToolStripMenuItem.CheckOnClick = true;
            this.folderToolStripMenuItem.Name = "folderToolStripMenuItem";
            this.folderToolStripMenuItem.CheckedChanged += new System.EventHandler(this.folderToolStripMenuItem_CheckedChanged_1);
            this.folderToolStripMenuItem.Click += new System.EventHandler(this.folderToolStripMenuItem_Click);
            this.folderToolStripMenuItem.EnabledChanged += new System.EventHandler(this.folderToolStripMenuItem_EnabledChanged_1);
            // 
            // toolStripSeparator29
            // 
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            // 
            // upLevelToolStripMenuItem
            // 
            resources.ApplyResources(this.upLevelToolStripMenuItem, "upLevelToolStripMenuItem");
            this.upLevelToolStripMenuItem.Name = "upLevelToolStripMenuItem";
            this.upLevelToolStripMenuItem.Click += new System.EventHandler(this.upLevelToolStripMenuItem_Click);
            // 
            // downLevelToolStripMenuItem
            // 
            resources.ApplyResources(this.downLevelToolStripMenuItem, "downLevelToolStripMenuItem");
            this.downLevelToolStripMenuItem.Name = "downLevelToolStripMenuItem";
            this.downLevelToolStripMenuItem.Click += new System.EventHandler(this.downLevelToolStripMenuItem_Click);
            // 
            // statusToolStripMenuItem
            // 
            resources.ApplyResources(this.statusToolStripMenuItem, "statusToolStripMenuItem");
            this.statusToolStripMenuItem.CheckOnClick = true;
            this.statusToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.factToolStripMenuItem,
            this.planToolStripMenuItem});
            this.statusToolStripMenuItem.Name = "statusToolStripMenuItem";
            // 
            // factToolStripMenuItem
            // 
            resources.ApplyResources(this.factToolStripMenuItem, "factToolStripMenuItem");
            this.factToolStripMenuItem.Checked = true;
            this.factToolStripMenuItem.CheckOnClick = true;
            this.factToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.factToolStripMenuItem.Name = "factToolStripMenuItem";
            this.factToolStripMenuItem.Click += new System.EventHandler(this.factToolStripMenuItem_Click);
            // 
            // planToolStripMenuItem
            // 
            resources.ApplyResources(this.planToolStripMenuItem, "planToolStripMenuItem");
            this.planToolStripMenuItem.BackColor = System.Drawing.Color.Khaki;
            this.planToolStripMenuItem.CheckOnClick = true;
            this.planToolStripMenuItem.Name = "planToolStripMenuItem";
            this.planToolStripMenuItem.Click += new System.EventHandler(this.planToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // compositionToolStripMenuItem
            // 
            resources.ApplyResources(this.compositionToolStripMenuItem, "compositionToolStripMenuItem");
            this.compositionToolStripMenuItem.Name = "compositionToolStripMenuItem";
            this.compositionToolStripMenuItem.Click += new System.EventHandler(this.compositionToolStripMenuItem_Click);
            // 
            // visualLinkToolStripMenuItem
            // 
            resources.ApplyResources(this.visualLinkToolStripMenuItem, "visualLinkToolStripMenuItem");
            this.visualLinkToolStripMenuItem.Name = "visualLinkToolStripMenuItem";
            this.visualLinkToolStripMenuItem.Click += new System.EventHandler(this.visualLinkToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // crossToToolStripMenuItem
            // 
            resources.ApplyResources(this.crossToToolStripMenuItem, "crossToToolStripMenuItem");
            this.crossToToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pastToolStripMenuItem,
            this.futureToolStripMenuItem,
            this.toolStripSeparator14,
            this.toOperationToolStripMenuItem,
            this.toOperation2ToolStripMenuItem});
            this.crossToToolStripMenuItem.Name = "crossToToolStripMenuItem";
            // 
            // pastToolStripMenuItem
            // 
            resources.ApplyResources(this.pastToolStripMenuItem, "pastToolStripMenuItem");
            this.pastToolStripMenuItem.Name = "pastToolStripMenuItem";
            this.pastToolStripMenuItem.Click += new System.EventHandler(this.pastToolStripMenuItem_Click_1);
            // 
            // futureToolStripMenuItem
            // 
            resources.ApplyResources(this.futureToolStripMenuItem, "futureToolStripMenuItem");
            this.futureToolStripMenuItem.Name = "futureToolStripMenuItem";
            this.futureToolStripMenuItem.Click += new System.EventHandler(this.futureToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator14
            // 
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            // 
            // toOperationToolStripMenuItem
            // 
            resources.ApplyResources(this.toOperationToolStripMenuItem, "toOperationToolStripMenuItem");
            this.toOperationToolStripMenuItem.Name = "toOperationToolStripMenuItem";
            this.toOperationToolStripMenuItem.Click += new System.EventHandler(this.toOperationToolStripMenuItem_Click_1);
            // 
            // toOperation2ToolStripMenuItem
            // 
            resources.ApplyResources(this.toOperation2ToolStripMenuItem, "toOperation2ToolStripMenuItem");
            this.toOperation2ToolStripMenuItem.Name = "toOperation2ToolStripMenuItem";
            this.toOperation2ToolStripMenuItem.Click += new System.EventHandler(this.toOperation2ToolStripMenuItem_Click_1);
            // 
            // lookToolStripMenuItem
            // 
            resources.ApplyResources(this.lookToolStripMenuItem, "lookToolStripMenuItem");
            this.lookToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ParametresSystemToolStripMenuItem,
            this.toolStripSeparator28,
            this.totalViewToolStripMenuItem,
            this.replaceToolStripMenuItem,
            this.toolStripSeparator25,
            this.workMenuToolStripMenuItem});
            this.lookToolStripMenuItem.Name = "lookToolStripMenuItem";
            // 
            // ParametresSystemToolStripMenuItem
            // 
            resources.ApplyResources(this.ParametresSystemToolStripMenuItem, "ParametresSystemToolStripMenuItem");
            this.ParametresSystemToolStripMenuItem.Name = "ParametresSystemToolStripMenuItem";
            this.ParametresSystemToolStripMenuItem.Click += new System.EventHandler(this.ParametresSystemToolStripMenuItem_Click);
            // 
            // toolStripSeparator28
            // 
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            // 
            // totalViewToolStripMenuItem
            // 
            resources.ApplyResources(this.totalViewToolStripMenuItem, "totalViewToolStripMenuItem");
            this.totalViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tableViewToolStripMenuItem,
            this.iconsViewToolStripMenuItem});
            this.totalViewToolStripMenuItem.Name = "totalViewToolStripMenuItem";
            this.totalViewToolStripMenuItem.EnabledChanged += new System.EventHandler(this.totalViewToolStripMenuItem_EnabledChanged);
            // 
            // tableViewToolStripMenuItem
            // 
            resources.ApplyResources(this.tableViewToolStripMenuItem, "tableViewToolStripMenuItem");
            this.tableViewToolStripMenuItem.Checked = true;
            this.tableViewToolStripMenuItem.CheckOnClick = true;
            this.tableViewToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableViewToolStripMenuItem.Name = "tableViewToolStripMenuItem";
            this.tableViewToolStripMenuItem.CheckedChanged += new System.EventHandler(this.tableViewToolStripMenuItem_CheckedChanged);
            // 
            // iconsViewToolStripMenuItem
            // 
            resources.ApplyResources(this.iconsViewToolStripMenuItem, "iconsViewToolStripMenuItem");
            this.iconsViewToolStripMenuItem.CheckOnClick = true;
            this.iconsViewToolStripMenuItem.Name = "iconsViewToolStripMenuItem";
            this.iconsViewToolStripMenuItem.CheckedChanged += new System.EventHandler(this.iconsViewToolStripMenuItem_CheckedChanged);
            // 
            // replaceToolStripMenuItem
            // 
            resources.ApplyResources(this.replaceToolStripMenuItem, "replaceToolStripMenuItem");
            this.replaceToolStripMenuItem.Name = "replaceToolStripMenuItem";
            this.replaceToolStripMenuItem.Click += new System.EventHandler(this.replaceToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator25
            // 
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            // 
            // workMenuToolStripMenuItem
            // 
            resources.ApplyResources(this.workMenuToolStripMenuItem, "workMenuToolStripMenuItem");
            this.workMenuToolStripMenuItem.CheckOnClick = true;
            this.workMenuToolStripMenuItem.Name = "workMenuToolStripMenuItem";
            this.workMenuToolStripMenuItem.Click += new System.EventHandler(this.workMenuToolStripMenuItem_Click);
            // 
            // InformationToolStripMenuItem
            // 
            resources.ApplyResources(this.InformationToolStripMenuItem, "InformationToolStripMenuItem");
            this.InformationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpToolStripMenuItem1,
            this.forumToolStripMenuItem,
            this.toolStripSeparator20,
            this.AboutProgrammeToolStripMenuItem});
            this.InformationToolStripMenuItem.Name = "InformationToolStripMenuItem";
            // 
            // HelpToolStripMenuItem1
            // 
            resources.ApplyResources(this.HelpToolStripMenuItem1, "HelpToolStripMenuItem1");
            this.HelpToolStripMenuItem1.Name = "HelpToolStripMenuItem1";
            this.HelpToolStripMenuItem1.Click += new System.EventHandler(this.HelpToolStripMenuItem1_Click);
            // 
            // forumToolStripMenuItem
            // 
            resources.ApplyResources(this.forumToolStripMenuItem, "forumToolStripMenuItem");
            this.forumToolStripMenuItem.Name = "forumToolStripMenuItem";
            this.forumToolStripMenuItem.Click += new System.EventHandler(this.forumToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            // 
            // AboutProgrammeToolStripMenuItem
            // 
            resources.ApplyResources(this.AboutProgrammeToolStripMenuItem, "AboutProgrammeToolStripMenuItem");
            this.AboutProgrammeToolStripMenuItem.Name = "AboutProgrammeToolStripMenuItem";
            this.AboutProgrammeToolStripMenuItem.Click += new System.EventHandler(this.AboutProgrammeToolStripMenuItem_Click);
            // 
            // tabOperation
            // 
            resources.ApplyResources(this.tabOperation, "tabOperation");
            this.tabOperation.Controls.Add(this.splitContainer2);
            this.tabOperation.Controls.Add(this.dataGridViewTree2);
            this.tabOperation.Controls.Add(this.OperationdataGridView);
            this.tabOperation.Name = "tabOperation";
            this.tabOperation.UseVisualStyleBackColor = true;
            this.tabOperation.Click += new System.EventHandler(this.tabOperation_Click);
            // 
            // dataGridViewTree2
            // 
            resources.ApplyResources(this.dataGridViewTree2, "dataGridViewTree2");
            this.dataGridViewTree2.AllowUserToAddRows = false;
            this.dataGridViewTree2.AllowUserToDeleteRows = false;
            this.dataGridViewTree2.AllowUserToResizeRows = false;
            this.dataGridViewTree2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewTree2.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridViewTree2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTree2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle39;
            this.dataGridViewTree2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTree2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnTree2,
            this.Fail2});
            this.dataGridViewTree2.ContextMenuStrip = this.contextMenuStrip2;
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle40.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle40.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle40.Format = "N2";
            dataGridViewCellStyle40.NullValue = null;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle40.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTree2.DefaultCellStyle = dataGridViewCellStyle40;
            this.dataGridViewTree2.MultiSelect = false;
            this.dataGridViewTree2.Name = "dataGridViewTree2";
            this.dataGridViewTree2.RowHeadersVisible = false;
            this.dataGridViewTree2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTree2.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewTree2_ColumnWidthChanged);
            this.dataGridViewTree2.SelectionChanged += new System.EventHandler(this.dataGridViewTree2_SelectionChanged);
            this.dataGridViewTree2.Sorted += new System.EventHandler(this.dataGridViewTree2_Sorted);
            this.dataGridViewTree2.VisibleChanged += new System.EventHandler(this.dataGridViewTree2_VisibleChanged);
            this.dataGridViewTree2.Click += new System.EventHandler(this.dataGridViewTree2_Click);
            this.dataGridViewTree2.DoubleClick += new System.EventHandler(this.dataGridViewTree2_DoubleClick);
            this.dataGridViewTree2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewTree2_KeyDown);
            this.dataGridViewTree2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.dataGridViewTree2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridViewTree2_KeyUp);
            this.dataGridViewTree2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewTree2_MouseClick);
            this.dataGridViewTree2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewTree2_MouseDown);
            this.dataGridViewTree2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridViewTree2_MouseUp);
            this.dataGridViewTree2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridViewTree2_PreviewKeyDown);
            // 
            // ColumnTree2
            // 
            resources.ApplyResources(this.ColumnTree2, "ColumnTree2");
            this.ColumnTree2.Name = "ColumnTree2";
            this.ColumnTree2.ReadOnly = true;
            // 
            // Fail2
            // 
            this.Fail2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Fail2.DefaultCellStyle = dataGridViewCellStyle41;
            resources.ApplyResources(this.Fail2, "Fail2");
            this.Fail2.Name = "Fail2";
            this.Fail2.ReadOnly = true;
            this.Fail2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Fail2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip2
            // 
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upToolStripMenuItem,
            this.downToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // upToolStripMenuItem
            // 
            resources.ApplyResources(this.upToolStripMenuItem, "upToolStripMenuItem");
            this.upToolStripMenuItem.Name = "upToolStripMenuItem";
            this.upToolStripMenuItem.Click += new System.EventHandler(this.upToolStripMenuItem_Click);
            // 
            // downToolStripMenuItem
            // 
            resources.ApplyResources(this.downToolStripMenuItem, "downToolStripMenuItem");
            this.downToolStripMenuItem.Name = "downToolStripMenuItem";
            this.downToolStripMenuItem.Click += new System.EventHandler(this.downToolStripMenuItem_Click);
            // 
            // OperationdataGridView
            // 
            resources.ApplyResources(this.OperationdataGridView, "OperationdataGridView");
            this.OperationdataGridView.AllowDrop = true;
            this.OperationdataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.OperationdataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.OperationdataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OperationdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.OperationdataGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.OperationdataGridView.Name = "OperationdataGridView";
            dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.OperationdataGridView.RowsDefaultCellStyle = dataGridViewCellStyle42;
            this.OperationdataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OperationdataGridView_ColumnWidthChanged);
            this.OperationdataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.OperationdataGridView_DataBindingComplete);
            this.OperationdataGridView.SelectionChanged += new System.EventHandler(this.OperationdataGridView_SelectionChanged);
            this.OperationdataGridView.Sorted += new System.EventHandler(this.OperationdataGridView_Sorted);
            this.OperationdataGridView.VisibleChanged += new System.EventHandler(this.OperationdataGridView_VisibleChanged);
            this.OperationdataGridView.Click += new System.EventHandler(this.OperationdataGridView_Click);
            this.OperationdataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OperationdataGridView_KeyDown);
            this.OperationdataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.OperationdataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OperationdataGridView_KeyUp);
            this.OperationdataGridView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OperationdataGridView_MouseClick);
            this.OperationdataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OperationdataGridView_MouseDown);
            this.OperationdataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OperationdataGridView_MouseUp);
            this.OperationdataGridView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OperationdataGridView_PreviewKeyDown);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createMouseToolStripMenuItem,
            this.jointMouseToolStripMenuItem,
            this.EditMouseToolStripMenuItem,
            this.deliveryMouseToolStripMenuItem,
            this.toolStripMenuItemReceiver,
            this.cutMouseToolStripMenuItem,
            this.deleteMouseToolStripMenuItem,
            this.toolStripSeparatorMouse,
            this.toolStripMenuItemMultiEdit,
            this.toolStripSeparator27,
            this.toolStripMenuItemRefuse2,
            this.toolStripSeparator39,
            this.toolStripMenuItemAddFile2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // createMouseToolStripMenuItem
            // 
            resources.ApplyResources(this.createMouseToolStripMenuItem, "createMouseToolStripMenuItem");
            this.createMouseToolStripMenuItem.Name = "createMouseToolStripMenuItem";
            this.createMouseToolStripMenuItem.Click += new System.EventHandler(this.createMouseToolStripMenuItem_Click);
            // 
            // jointMouseToolStripMenuItem
            // 
            resources.ApplyResources(this.jointMouseToolStripMenuItem, "jointMouseToolStripMenuItem");
            this.jointMouseToolStripMenuItem.Name = "jointMouseToolStripMenuItem";
            this.jointMouseToolStripMenuItem.Click += new System.EventHandler(this.jointMouseToolStripMenuItem_Click);
            // 
            // EditMouseToolStripMenuItem
            // 
            resources.ApplyResources(this.EditMouseToolStripMenuItem, "EditMouseToolStripMenuItem");
            this.EditMouseToolStripMenuItem.Name = "EditMouseToolStripMenuItem";
            this.EditMouseToolStripMenuItem.Click += new System.EventHandler(this.EditMouseToolStripMenuItem_Click);
            // 
            // deliveryMouseToolStripMenuItem
            // 
            resources.ApplyResources(this.deliveryMouseToolStripMenuItem, "deliveryMouseToolStripMenuItem");
            this.deliveryMouseToolStripMenuItem.Name = "deliveryMouseToolStripMenuItem";
            this.deliveryMouseToolStripMenuItem.Click += new System.EventHandler(this.deliveryMouseToolStripMenuItem_Click);
            // 
            // toolStripMenuItemReceiver
            // 
            resources.ApplyResources(this.toolStripMenuItemReceiver, "toolStripMenuItemReceiver");
            this.toolStripMenuItemReceiver.Name = "toolStripMenuItemReceiver";
            this.toolStripMenuItemReceiver.Click += new System.EventHandler(this.toolStripMenuItemReceiver_Click);
            // 
            // cutMouseToolStripMenuItem
            // 
            resources.ApplyResources(this.cutMouseToolStripMenuItem, "cutMouseToolStripMenuItem");
            this.cutMouseToolStripMenuItem.Name = "cutMouseToolStripMenuItem";
            this.cutMouseToolStripMenuItem.Click += new System.EventHandler(this.cutMouseToolStripMenuItem_Click);
            // 
            // deleteMouseToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteMouseToolStripMenuItem, "deleteMouseToolStripMenuItem");
            this.deleteMouseToolStripMenuItem.Name = "deleteMouseToolStripMenuItem";
            this.deleteMouseToolStripMenuItem.Click += new System.EventHandler(this.deleteMouseToolStripMenuItem_Click);
            // 
            // toolStripSeparatorMouse
            // 
            resources.ApplyResources(this.toolStripSeparatorMouse, "toolStripSeparatorMouse");
            this.toolStripSeparatorMouse.Name = "toolStripSeparatorMouse";
            // 
            // toolStripMenuItemMultiEdit
            // 
            resources.ApplyResources(this.toolStripMenuItemMultiEdit, "toolStripMenuItemMultiEdit");
            this.toolStripMenuItemMultiEdit.Name = "toolStripMenuItemMultiEdit";
            this.toolStripMenuItemMultiEdit.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator27
            // 
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            // 
            // toolStripMenuItemRefuse2
            // 
            resources.ApplyResources(this.toolStripMenuItemRefuse2, "toolStripMenuItemRefuse2");
            this.toolStripMenuItemRefuse2.Name = "toolStripMenuItemRefuse2";
            this.toolStripMenuItemRefuse2.Click += new System.EventHandler(this.toolStripMenuItem1_Click_2);
            // 
            // toolStripSeparator39
            // 
            resources.ApplyResources(this.toolStripSeparator39, "toolStripSeparator39");
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            // 
            // toolStripMenuItemAddFile2
            // 
            resources.ApplyResources(this.toolStripMenuItemAddFile2, "toolStripMenuItemAddFile2");
            this.toolStripMenuItemAddFile2.Name = "toolStripMenuItemAddFile2";
            this.toolStripMenuItemAddFile2.Click += new System.EventHandler(this.toolStripMenuItemAddFile2_Click);
            // 
            // tabObject
            // 
            resources.ApplyResources(this.tabObject, "tabObject");
            this.tabObject.Controls.Add(this.splitContainer1);
            this.tabObject.Controls.Add(this.dataGridViewTree);
            this.tabObject.Controls.Add(this.ObjectdataGridView);
            this.tabObject.Name = "tabObject";
            this.tabObject.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTree
            // 
            resources.ApplyResources(this.dataGridViewTree, "dataGridViewTree");
            this.dataGridViewTree.AllowDrop = true;
            this.dataGridViewTree.AllowUserToAddRows = false;
            this.dataGridViewTree.AllowUserToDeleteRows = false;
            this.dataGridViewTree.AllowUserToResizeRows = false;
            this.dataGridViewTree.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewTree.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridViewTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTree.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle43;
            this.dataGridViewTree.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTree.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnTree,
            this.Fail});
            this.dataGridViewTree.ContextMenuStrip = this.contextMenuStrip2;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle44.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle44.Format = "N2";
            dataGridViewCellStyle44.NullValue = null;
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTree.DefaultCellStyle = dataGridViewCellStyle44;
            this.dataGridViewTree.MultiSelect = false;
            this.dataGridViewTree.Name = "dataGridViewTree";
            this.dataGridViewTree.RowHeadersVisible = false;
            this.dataGridViewTree.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTree.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewTree_ColumnWidthChanged);
            this.dataGridViewTree.SelectionChanged += new System.EventHandler(this.dataGridViewTree_SelectionChanged);
            this.dataGridViewTree.Sorted += new System.EventHandler(this.dataGridViewTree_Sorted);
            this.dataGridViewTree.VisibleChanged += new System.EventHandler(this.dataGridViewTree_VisibleChanged_1);
            this.dataGridViewTree.Click += new System.EventHandler(this.dataGridViewTree_Click);
            this.dataGridViewTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainFormtabControl_DragDrop);
            this.dataGridViewTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainFormtabControl_DragEnter);
            this.dataGridViewTree.DoubleClick += new System.EventHandler(this.dataGridViewTree_DoubleClick);
            this.dataGridViewTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewTree_KeyDown);
            this.dataGridViewTree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.dataGridViewTree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridViewTree_KeyUp);
            this.dataGridViewTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewTree_MouseClick);
            this.dataGridViewTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewTree_MouseDown);
            this.dataGridViewTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridViewTree_MouseUp);
            this.dataGridViewTree.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridViewTree_PreviewKeyDown_1);
            // 
            // ColumnTree
            // 
            resources.ApplyResources(this.ColumnTree, "ColumnTree");
            this.ColumnTree.Name = "ColumnTree";
            this.ColumnTree.ReadOnly = true;
            // 
            // Fail
            // 
            this.Fail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Fail.DefaultCellStyle = dataGridViewCellStyle45;
            resources.ApplyResources(this.Fail, "Fail");
            this.Fail.Name = "Fail";
            this.Fail.ReadOnly = true;
            this.Fail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Fail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ObjectdataGridView
            // 
            resources.ApplyResources(this.ObjectdataGridView, "ObjectdataGridView");
            this.ObjectdataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.ObjectdataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.ObjectdataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ObjectdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ObjectdataGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.ObjectdataGridView.Name = "ObjectdataGridView";
            this.ObjectdataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.ObjectdataGridView_ColumnWidthChanged);
            this.ObjectdataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.ObjectdataGridView_DataBindingComplete);
            this.ObjectdataGridView.SelectionChanged += new System.EventHandler(this.ObjectdataGridView_SelectionChanged);
            this.ObjectdataGridView.Sorted += new System.EventHandler(this.ObjectdataGridView_Sorted);
            this.ObjectdataGridView.VisibleChanged += new System.EventHandler(this.ObjectdataGridView_VisibleChanged);
            this.ObjectdataGridView.Click += new System.EventHandler(this.ObjectdataGridView_Click);
            this.ObjectdataGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainFormtabControl_DragDrop);
            this.ObjectdataGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainFormtabControl_DragEnter);
            this.ObjectdataGridView.DoubleClick += new System.EventHandler(this.ObjectdataGridView_DoubleClick);
            this.ObjectdataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ObjectdataGridView_KeyDown);
            this.ObjectdataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.ObjectdataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ObjectdataGridView_KeyUp);
            this.ObjectdataGridView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ObjectdataGridView_MouseClick);
            this.ObjectdataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ObjectdataGridView_MouseDown);
            this.ObjectdataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ObjectdataGridView_MouseUp);
            this.ObjectdataGridView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ObjectdataGridView_PreviewKeyDown_1);
            // 
            // listViewFiles
            // 
            resources.ApplyResources(this.listViewFiles, "listViewFiles");
            this.listViewFiles.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewFiles.AllowDrop = true;
            this.listViewFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.listViewFiles.ContextMenuStrip = this.contextMenuStrip5;
            this.listViewFiles.HideSelection = false;
            this.listViewFiles.HoverSelection = true;
            this.listViewFiles.MultiSelect = false;
            this.listViewFiles.Name = "listViewFiles";
            this.listViewFiles.ShowGroups = false;
            this.listViewFiles.TileSize = new System.Drawing.Size(70, 96);
            this.listViewFiles.UseCompatibleStateImageBehavior = false;
            this.listViewFiles.SelectedIndexChanged += new System.EventHandler(this.listViewFiles_SelectedIndexChanged);
            this.listViewFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragDrop_1);
            this.listViewFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragEnter_1);
            this.listViewFiles.DoubleClick += new System.EventHandler(this.listViewFiles_DoubleClick);
            this.listViewFiles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.listViewFiles.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.listViewFiles_PreviewKeyDown);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // contextMenuStrip5
            // 
            resources.ApplyResources(this.contextMenuStrip5, "contextMenuStrip5");
            this.contextMenuStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileToolStripMenuItem,
            this.toolStripSeparator23,
            this.addFileToolStripMenuItem,
            this.deleteFileToolStripMenuItem,
            this.toolStripSeparator24,
            this.pathFileToolStripMenuItem});
            this.contextMenuStrip5.Name = "contextMenuStrip5";
            this.contextMenuStrip5.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip5_Opening);
            // 
            // openFileToolStripMenuItem
            // 
            resources.ApplyResources(this.openFileToolStripMenuItem, "openFileToolStripMenuItem");
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            resources.ApplyResources(this.toolStripSeparator23, "toolStripSeparator23");
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            // 
            // addFileToolStripMenuItem
            // 
            resources.ApplyResources(this.addFileToolStripMenuItem, "addFileToolStripMenuItem");
            this.addFileToolStripMenuItem.Name = "addFileToolStripMenuItem";
            this.addFileToolStripMenuItem.Click += new System.EventHandler(this.addFileToolStripMenuItem_Click);
            // 
            // deleteFileToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteFileToolStripMenuItem, "deleteFileToolStripMenuItem");
            this.deleteFileToolStripMenuItem.Name = "deleteFileToolStripMenuItem";
            this.deleteFileToolStripMenuItem.Click += new System.EventHandler(this.deleteFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            // 
            // pathFileToolStripMenuItem
            // 
            resources.ApplyResources(this.pathFileToolStripMenuItem, "pathFileToolStripMenuItem");
            this.pathFileToolStripMenuItem.Name = "pathFileToolStripMenuItem";
            this.pathFileToolStripMenuItem.Click += new System.EventHandler(this.pathFileToolStripMenuItem_Click);
            // 
            // MainFormtabControl
            // 
            resources.ApplyResources(this.MainFormtabControl, "MainFormtabControl");
            this.MainFormtabControl.Controls.Add(this.tabObject);
            this.MainFormtabControl.Controls.Add(this.tabOperation);
            this.MainFormtabControl.Name = "MainFormtabControl";
            this.MainFormtabControl.SelectedIndex = 0;
            this.MainFormtabControl.SelectedIndexChanged += new System.EventHandler(this.MainFormtabControl_SelectedIndexChanged);
            this.MainFormtabControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainFormtabControl_DragDrop);
            this.MainFormtabControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainFormtabControl_DragEnter);
            this.MainFormtabControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.MainFormtabControl.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            // 
            // dateTimePicker
            // 
            resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            this.dateTimePicker.MouseEnter += new System.EventHandler(this.dateTimePicker_MouseEnter);
            this.dateTimePicker.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefreshTimer,
            this.toolStripSeparator1,
            this.toolStripLabelSelect,
            this.toolStripButtonRemember,
            this.toolStripButtonClear,
            this.toolStripSeparator22,
            this.toolStripButtonNewFilter,
            this.toolStripButtonCancelFilter,
            this.toolStripButtonNewCarantin,
            this.toolStripSeparator17,
            this.toolStripButtonExcel,
            this.toolStripSeparator31,
            this.toolStripLabelLogin0,
            this.toolStripLabelLogin});
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Stretch = true;
            this.toolStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip2_ItemClicked);
            this.toolStrip2.Click += new System.EventHandler(this.toolStrip2_Click);
            this.toolStrip2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.toolStrip2.MouseEnter += new System.EventHandler(this.toolStrip2_MouseEnter);
            this.toolStrip2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            // 
            // toolStripButtonRefreshTimer
            // 
            resources.ApplyResources(this.toolStripButtonRefreshTimer, "toolStripButtonRefreshTimer");
            this.toolStripButtonRefreshTimer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefreshTimer.Name = "toolStripButtonRefreshTimer";
            this.toolStripButtonRefreshTimer.Click += new System.EventHandler(this.toolStripButtonRefreshTimer_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripLabelSelect
            // 
            resources.ApplyResources(this.toolStripLabelSelect, "toolStripLabelSelect");
            this.toolStripLabelSelect.Name = "toolStripLabelSelect";
            // 
            // toolStripButtonRemember
            // 
            resources.ApplyResources(this.toolStripButtonRemember, "toolStripButtonRemember");
            this.toolStripButtonRemember.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRemember.Name = "toolStripButtonRemember";
            this.toolStripButtonRemember.Click += new System.EventHandler(this.toolStripButtonRemember_Click);
            // 
            // toolStripButtonClear
            // 
            resources.ApplyResources(this.toolStripButtonClear, "toolStripButtonClear");
            this.toolStripButtonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClear.Name = "toolStripButtonClear";
            this.toolStripButtonClear.Click += new System.EventHandler(this.toolStripButtonClear_Click);
            // 
            // toolStripSeparator22
            // 
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            // 
            // toolStripButtonNewFilter
            // 
            resources.ApplyResources(this.toolStripButtonNewFilter, "toolStripButtonNewFilter");
            this.toolStripButtonNewFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNewFilter.Name = "toolStripButtonNewFilter";
            this.toolStripButtonNewFilter.Click += new System.EventHandler(this.toolStripButtonNewFilter_Click);
            // 
            // toolStripButtonCancelFilter
            // 
            resources.ApplyResources(this.toolStripButtonCancelFilter, "toolStripButtonCancelFilter");
            this.toolStripButtonCancelFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCancelFilter.Name = "toolStripButtonCancelFilter";
            this.toolStripButtonCancelFilter.Click += new System.EventHandler(this.toolStripButtonCancelFilter_Click);
            // 
            // toolStripButtonNewCarantin
            // 
            resources.ApplyResources(this.toolStripButtonNewCarantin, "toolStripButtonNewCarantin");
            this.toolStripButtonNewCarantin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNewCarantin.Name = "toolStripButtonNewCarantin";
            this.toolStripButtonNewCarantin.Click += new System.EventHandler(this.toolStripButtonNewCarantin_Click);
            // 
            // toolStripSeparator17
            // 
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            // 
            // toolStripButtonExcel
            // 
            resources.ApplyResources(this.toolStripButtonExcel, "toolStripButtonExcel");
            this.toolStripButtonExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExcel.Name = "toolStripButtonExcel";
            this.toolStripButtonExcel.Click += new System.EventHandler(this.toolStripButtonExcel_Click);
            // 
            // toolStripSeparator31
            // 
            resources.ApplyResources(this.toolStripSeparator31, "toolStripSeparator31");
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            // 
            // toolStripLabelLogin0
            // 
            resources.ApplyResources(this.toolStripLabelLogin0, "toolStripLabelLogin0");
            this.toolStripLabelLogin0.ForeColor = System.Drawing.Color.Gray;
            this.toolStripLabelLogin0.Name = "toolStripLabelLogin0";
            // 
            // toolStripLabelLogin
            // 
            resources.ApplyResources(this.toolStripLabelLogin, "toolStripLabelLogin");
            this.toolStripLabelLogin.ForeColor = System.Drawing.Color.Gray;
            this.toolStripLabelLogin.Name = "toolStripLabelLogin";
            // 
            // statusStripDown
            // 
            resources.ApplyResources(this.statusStripDown, "statusStripDown");
            this.statusStripDown.BackColor = System.Drawing.SystemColors.Control;
            this.statusStripDown.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonWorkMenu});
            this.statusStripDown.Name = "statusStripDown";
            this.statusStripDown.ShowItemToolTips = true;
            this.statusStripDown.Click += new System.EventHandler(this.statusStripDown_Click);
            this.statusStripDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.statusStripDown.MouseEnter += new System.EventHandler(this.statusStripDown_MouseEnter);
            // 
            // toolStripButtonWorkMenu
            // 
            resources.ApplyResources(this.toolStripButtonWorkMenu, "toolStripButtonWorkMenu");
            this.toolStripButtonWorkMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonWorkMenu.Name = "toolStripButtonWorkMenu";
            this.toolStripButtonWorkMenu.Click += new System.EventHandler(this.toolStripButtonWorkMenu_Click);
            // 
            // toolStrip3
            // 
            resources.ApplyResources(this.toolStrip3, "toolStrip3");
            this.toolStrip3.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2});
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.MouseEnter += new System.EventHandler(this.toolStrip3_MouseEnter);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewImageColumn2, "dataGridViewImageColumn2");
            this.dataGridViewImageColumn2.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn2.Image")));
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            // 
            // pictureBoxTimePickerNull
            // 
            resources.ApplyResources(this.pictureBoxTimePickerNull, "pictureBoxTimePickerNull");
            this.pictureBoxTimePickerNull.Name = "pictureBoxTimePickerNull";
            this.pictureBoxTimePickerNull.TabStop = false;
            // 
            // toolStripPastNavigator
            // 
            resources.ApplyResources(this.toolStripPastNavigator, "toolStripPastNavigator");
            this.toolStripPastNavigator.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripPastNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripPastNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonUser,
            this.toolStripSeparator32,
            this.toolStripButtonFields,
            this.toolStripButtonLinkBase,
            this.toolStripSeparator35,
            this.toolStripComboBoxLook,
            this.toolStripSeparator33,
            this.toolStripButtonParameters,
            this.toolStripButtonFile,
            this.toolStripSeparator34,
            this.toolStripLabelSelRows,
            this.toolStripSeparator8,
            this.navigatorToolStripButtonToBegin,
            this.navigatorToolStripButtonBack,
            this.toolStripSeparator18,
            this.navigatorToolStripTextBox,
            this.navigatorToolStripLabel,
            this.toolStripSeparator19,
            this.navigatorToolStripButtonForward,
            this.navigatorToolStripButtonToEnd,
            this.toolStripSeparator21,
            this.toolStripButtonDownLevel,
            this.toolStripButtonUpLevel,
            this.toolStripSeparator11,
            this.toolStripStatusLabelTotal,
            this.toolStripStatusLabelHeSays});
            this.toolStripPastNavigator.Name = "toolStripPastNavigator";
            this.toolStripPastNavigator.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripPastNavigator_ItemClicked);
            this.toolStripPastNavigator.SizeChanged += new System.EventHandler(this.toolStripPastNavigator_SizeChanged);
            this.toolStripPastNavigator.Click += new System.EventHandler(this.toolStripPastNavigator_Click);
            this.toolStripPastNavigator.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.toolStripPastNavigator.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            // 
            // toolStripButtonUser
            // 
            resources.ApplyResources(this.toolStripButtonUser, "toolStripButtonUser");
            this.toolStripButtonUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUser.Name = "toolStripButtonUser";
            this.toolStripButtonUser.Click += new System.EventHandler(this.toolStripButtonUser_Click);
            // 
            // toolStripSeparator32
            // 
            resources.ApplyResources(this.toolStripSeparator32, "toolStripSeparator32");
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            // 
            // toolStripButtonFields
            // 
            resources.ApplyResources(this.toolStripButtonFields, "toolStripButtonFields");
            this.toolStripButtonFields.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFields.Name = "toolStripButtonFields";
            this.toolStripButtonFields.Click += new System.EventHandler(this.toolStripButtonFields_Click);
            // 
            // toolStripButtonLinkBase
            // 
            resources.ApplyResources(this.toolStripButtonLinkBase, "toolStripButtonLinkBase");
            this.toolStripButtonLinkBase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLinkBase.Name = "toolStripButtonLinkBase";
            this.toolStripButtonLinkBase.Click += new System.EventHandler(this.toolStripButtonLinkBase_Click);
            // 
            // toolStripSeparator35
            // 
            resources.ApplyResources(this.toolStripSeparator35, "toolStripSeparator35");
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            // 
            // toolStripComboBoxLook
            // 
            resources.ApplyResources(this.toolStripComboBoxLook, "toolStripComboBoxLook");
            this.toolStripComboBoxLook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxLook.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBoxLook.Items"),
            resources.GetString("toolStripComboBoxLook.Items1")});
            this.toolStripComboBoxLook.Name = "toolStripComboBoxLook";
            this.toolStripComboBoxLook.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxLook_SelectedIndexChanged);
            this.toolStripComboBoxLook.Enter += new System.EventHandler(this.toolStripComboBoxLook_Enter);
            // 
            // toolStripSeparator33
            // 
            resources.ApplyResources(this.toolStripSeparator33, "toolStripSeparator33");
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            // 
            // toolStripButtonParameters
            // 
            resources.ApplyResources(this.toolStripButtonParameters, "toolStripButtonParameters");
            this.toolStripButtonParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonParameters.Name = "toolStripButtonParameters";
            this.toolStripButtonParameters.Click += new System.EventHandler(this.toolStripButtonParameters_Click);
            // 
            // toolStripButtonFile
            // 
            resources.ApplyResources(this.toolStripButtonFile, "toolStripButtonFile");
            this.toolStripButtonFile.CheckOnClick = true;
            this.toolStripButtonFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFile.Name = "toolStripButtonFile";
            this.toolStripButtonFile.Click += new System.EventHandler(this.toolStripButtonFile_Click);
            // 
            // toolStripSeparator34
            // 
            resources.ApplyResources(this.toolStripSeparator34, "toolStripSeparator34");
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            // 
            // toolStripLabelSelRows
            // 
            resources.ApplyResources(this.toolStripLabelSelRows, "toolStripLabelSelRows");
            this.toolStripLabelSelRows.Name = "toolStripLabelSelRows";
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // navigatorToolStripButtonToBegin
            // 
            resources.ApplyResources(this.navigatorToolStripButtonToBegin, "navigatorToolStripButtonToBegin");
            this.navigatorToolStripButtonToBegin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.navigatorToolStripButtonToBegin.Name = "navigatorToolStripButtonToBegin";
            this.navigatorToolStripButtonToBegin.Click += new System.EventHandler(this.navigatorToolStripButtonToBegin_Click);
            // 
            // navigatorToolStripButtonBack
            // 
            resources.ApplyResources(this.navigatorToolStripButtonBack, "navigatorToolStripButtonBack");
            this.navigatorToolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.navigatorToolStripButtonBack.Name = "navigatorToolStripButtonBack";
            this.navigatorToolStripButtonBack.Click += new System.EventHandler(this.navigatorToolStripButtonBack_Click);
            // 
            // toolStripSeparator18
            // 
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            // 
            // navigatorToolStripTextBox
            // 
            resources.ApplyResources(this.navigatorToolStripTextBox, "navigatorToolStripTextBox");
            this.navigatorToolStripTextBox.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.navigatorToolStripTextBox.Name = "navigatorToolStripTextBox";
            this.navigatorToolStripTextBox.Click += new System.EventHandler(this.navigatorToolStripTextBox_Click);
            // 
            // navigatorToolStripLabel
            // 
            resources.ApplyResources(this.navigatorToolStripLabel, "navigatorToolStripLabel");
            this.navigatorToolStripLabel.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.navigatorToolStripLabel.Name = "navigatorToolStripLabel";
            // 
            // toolStripSeparator19
            // 
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            // 
            // navigatorToolStripButtonForward
            // 
            resources.ApplyResources(this.navigatorToolStripButtonForward, "navigatorToolStripButtonForward");
            this.navigatorToolStripButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.navigatorToolStripButtonForward.Name = "navigatorToolStripButtonForward";
            this.navigatorToolStripButtonForward.Click += new System.EventHandler(this.navigatorToolStripButtonForward_Click);
            // 
            // navigatorToolStripButtonToEnd
            // 
            resources.ApplyResources(this.navigatorToolStripButtonToEnd, "navigatorToolStripButtonToEnd");
            this.navigatorToolStripButtonToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.navigatorToolStripButtonToEnd.Name = "navigatorToolStripButtonToEnd";
            this.navigatorToolStripButtonToEnd.Click += new System.EventHandler(this.navigatorToolStripButtonToEnd_Click);
            // 
            // toolStripSeparator21
            // 
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            // 
            // toolStripButtonDownLevel
            // 
            resources.ApplyResources(this.toolStripButtonDownLevel, "toolStripButtonDownLevel");
            this.toolStripButtonDownLevel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDownLevel.Name = "toolStripButtonDownLevel";
            this.toolStripButtonDownLevel.Click += new System.EventHandler(this.toolStripButtonDownLevel_Click);
            // 
            // toolStripButtonUpLevel
            // 
            resources.ApplyResources(this.toolStripButtonUpLevel, "toolStripButtonUpLevel");
            this.toolStripButtonUpLevel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUpLevel.Name = "toolStripButtonUpLevel";
            this.toolStripButtonUpLevel.Click += new System.EventHandler(this.toolStripButtonUpLevel_Click);
            // 
            // toolStripSeparator11
            // 
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // toolStripStatusLabelTotal
            // 
            resources.ApplyResources(this.toolStripStatusLabelTotal, "toolStripStatusLabelTotal");
            this.toolStripStatusLabelTotal.Name = "toolStripStatusLabelTotal";
            // 
            // toolStripStatusLabelHeSays
            // 
            resources.ApplyResources(this.toolStripStatusLabelHeSays, "toolStripStatusLabelHeSays");
            this.toolStripStatusLabelHeSays.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelHeSays.ForeColor = System.Drawing.Color.Gray;
            this.toolStripStatusLabelHeSays.Name = "toolStripStatusLabelHeSays";
            // 
            // comboBoxUsers
            // 
            resources.ApplyResources(this.comboBoxUsers, "comboBoxUsers");
            this.comboBoxUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUsers.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxUsers.FormattingEnabled = true;
            this.comboBoxUsers.Name = "comboBoxUsers";
            this.comboBoxUsers.SelectionChangeCommitted += new System.EventHandler(this.comboBoxUsers_SelectionChangeCommitted);
            this.comboBoxUsers.Click += new System.EventHandler(this.comboBoxUsers_Click);
            this.comboBoxUsers.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.comboBoxUsers.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // contextMenuStrip4
            // 
            resources.ApplyResources(this.contextMenuStrip4, "contextMenuStrip4");
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCreate2,
            this.toolStripMenuItemJoint2,
            this.toolStripMenuItemChange2,
            this.toolStripMenuItemDeliver2,
            this.toolStripMenuItemReceiver2,
            this.toolStripMenuItemCut2,
            this.toolStripMenuItemDelete2,
            this.toolStripSeparatorMouse2,
            this.toolStripMenuItemMultiEdit2,
            this.toolStripSeparator40,
            this.toolStripMenuItemRefuse3,
            this.toolStripSeparator15,
            this.toolStripMenuItemAddFile3,
            this.toolStripSeparator37,
            this.changeIcon2ToolStripMenuItem});
            this.contextMenuStrip4.Name = "contextMenuStrip1";
            // 
            // toolStripMenuItemCreate2
            // 
            resources.ApplyResources(this.toolStripMenuItemCreate2, "toolStripMenuItemCreate2");
            this.toolStripMenuItemCreate2.Name = "toolStripMenuItemCreate2";
            this.toolStripMenuItemCreate2.Click += new System.EventHandler(this.toolStripMenuItemCreate2_Click);
            // 
            // toolStripMenuItemJoint2
            // 
            resources.ApplyResources(this.toolStripMenuItemJoint2, "toolStripMenuItemJoint2");
            this.toolStripMenuItemJoint2.Name = "toolStripMenuItemJoint2";
            this.toolStripMenuItemJoint2.Click += new System.EventHandler(this.toolStripMenuItemJoint2_Click);
            // 
            // toolStripMenuItemChange2
            // 
            resources.ApplyResources(this.toolStripMenuItemChange2, "toolStripMenuItemChange2");
            this.toolStripMenuItemChange2.Name = "toolStripMenuItemChange2";
            this.toolStripMenuItemChange2.Click += new System.EventHandler(this.toolStripMenuItemChange2_Click);
            // 
            // toolStripMenuItemDeliver2
            // 
            resources.ApplyResources(this.toolStripMenuItemDeliver2, "toolStripMenuItemDeliver2");
            this.toolStripMenuItemDeliver2.Name = "toolStripMenuItemDeliver2";
            this.toolStripMenuItemDeliver2.Click += new System.EventHandler(this.toolStripMenuItemDeliver2_Click);
            // 
            // toolStripMenuItemReceiver2
            // 
            resources.ApplyResources(this.toolStripMenuItemReceiver2, "toolStripMenuItemReceiver2");
            this.toolStripMenuItemReceiver2.Name = "toolStripMenuItemReceiver2";
            this.toolStripMenuItemReceiver2.Click += new System.EventHandler(this.toolStripMenuItemReceiver2_Click);
            // 
            // toolStripMenuItemCut2
            // 
            resources.ApplyResources(this.toolStripMenuItemCut2, "toolStripMenuItemCut2");
            this.toolStripMenuItemCut2.Name = "toolStripMenuItemCut2";
            this.toolStripMenuItemCut2.Click += new System.EventHandler(this.toolStripMenuItemCut2_Click);
            // 
            // toolStripMenuItemDelete2
            // 
            resources.ApplyResources(this.toolStripMenuItemDelete2, "toolStripMenuItemDelete2");
            this.toolStripMenuItemDelete2.Name = "toolStripMenuItemDelete2";
            this.toolStripMenuItemDelete2.Click += new System.EventHandler(this.toolStripMenuItemDelete2_Click);
            // 
            // toolStripSeparatorMouse2
            // 
            resources.ApplyResources(this.toolStripSeparatorMouse2, "toolStripSeparatorMouse2");
            this.toolStripSeparatorMouse2.Name = "toolStripSeparatorMouse2";
            // 
            // toolStripMenuItemMultiEdit2
            // 
            resources.ApplyResources(this.toolStripMenuItemMultiEdit2, "toolStripMenuItemMultiEdit2");
            this.toolStripMenuItemMultiEdit2.Name = "toolStripMenuItemMultiEdit2";
            this.toolStripMenuItemMultiEdit2.Click += new System.EventHandler(this.toolStripMenuItem1_Click_1);
            // 
            // toolStripSeparator40
            // 
            resources.ApplyResources(this.toolStripSeparator40, "toolStripSeparator40");
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            // 
            // toolStripMenuItemRefuse3
            // 
            resources.ApplyResources(this.toolStripMenuItemRefuse3, "toolStripMenuItemRefuse3");
            this.toolStripMenuItemRefuse3.Name = "toolStripMenuItemRefuse3";
            this.toolStripMenuItemRefuse3.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator15
            // 
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // toolStripMenuItemAddFile3
            // 
            resources.ApplyResources(this.toolStripMenuItemAddFile3, "toolStripMenuItemAddFile3");
            this.toolStripMenuItemAddFile3.Name = "toolStripMenuItemAddFile3";
            this.toolStripMenuItemAddFile3.Click += new System.EventHandler(this.toolStripMenuItemAddFile3_Click);
            // 
            // toolStripSeparator37
            // 
            resources.ApplyResources(this.toolStripSeparator37, "toolStripSeparator37");
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            // 
            // changeIcon2ToolStripMenuItem
            // 
            resources.ApplyResources(this.changeIcon2ToolStripMenuItem, "changeIcon2ToolStripMenuItem");
            this.changeIcon2ToolStripMenuItem.Name = "changeIcon2ToolStripMenuItem";
            this.changeIcon2ToolStripMenuItem.Click += new System.EventHandler(this.changeIcon2ToolStripMenuItem_Click);
            // 
            // toolStripFlying
            // 
            resources.ApplyResources(this.toolStripFlying, "toolStripFlying");
            this.toolStripFlying.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripFlying.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFlying.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonStartFlyingMenu});
            this.toolStripFlying.Name = "toolStripFlying";
            // 
            // toolStripButtonStartFlyingMenu
            // 
            resources.ApplyResources(this.toolStripButtonStartFlyingMenu, "toolStripButtonStartFlyingMenu");
            this.toolStripButtonStartFlyingMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStartFlyingMenu.Name = "toolStripButtonStartFlyingMenu";
            this.toolStripButtonStartFlyingMenu.Click += new System.EventHandler(this.toolStripButtonStartFlyingMenu_Click);
            // 
            // imageListQuarantine
            // 
            this.imageListQuarantine.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageListQuarantine, "imageListQuarantine");
            this.imageListQuarantine.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timerWWW
            // 
            this.timerWWW.Tick += new System.EventHandler(this.timerWWW_Tick);
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.CalculationTableAdapter = null;
            this.tableAdapterManager.ColumnsTableAdapter = null;
            this.tableAdapterManager.Connection = null;
            this.tableAdapterManager.DeliveryTableAdapter = null;
            this.tableAdapterManager.DictionaryTableAdapter = null;
            this.tableAdapterManager.ObjectsTableAdapter = null;
            this.tableAdapterManager.OperationsTableAdapter = null;
            this.tableAdapterManager.ParametersTableAdapter = null;
            this.tableAdapterManager.UpdateOrder = PrivoRio.EmptyBaseDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // notifyIcon1
            // 
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // timerWWW2
            // 
            this.timerWWW2.Interval = 20000;
            this.timerWWW2.Tick += new System.EventHandler(this.timerWWW2_Tick);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.splitContainerDialog);
            this.Controls.Add(this.listViewFiles);
            this.Controls.Add(this.pictureBoxTimePickerNull);
            this.Controls.Add(this.statusStripDown);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.comboBoxUsers);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.toolStrip3);
            this.Controls.Add(this.MainFormtabControl);
            this.Controls.Add(this.toolStripFlying);
            this.Controls.Add(this.toolStripPastNavigator);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
            this.Enter += new System.EventHandler(this.MainForm_Enter);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ObjectdataGridView_KeyPress);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIcons2)).EndInit();
            this.contextMenuStrip3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIcons)).EndInit();
            this.splitContainerDialog.Panel1.ResumeLayout(false);
            this.splitContainerDialog.Panel1.PerformLayout();
            this.splitContainerDialog.Panel2.ResumeLayout(false);
            this.splitContainerDialog.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDialog)).EndInit();
            this.splitContainerDialog.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabOperation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTree2)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OperationdataGridView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabObject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObjectdataGridView)).EndInit();
            this.contextMenuStrip5.ResumeLayout(false);
            this.MainFormtabControl.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.statusStripDown.ResumeLayout(false);
            this.statusStripDown.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTimePickerNull)).EndInit();
            this.toolStripPastNavigator.ResumeLayout(false);
            this.toolStripPastNavigator.PerformLayout();
            this.contextMenuStrip4.ResumeLayout(false);
            this.toolStripFlying.ResumeLayout(false);
            this.toolStripFlying.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
