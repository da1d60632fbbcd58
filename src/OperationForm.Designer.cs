namespace PrivoRio
{
    public partial class OperationForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationForm));
            this.editTabControl = new System.Windows.Forms.TabControl();
            this.tabPageObjectInput = new System.Windows.Forms.TabPage();
            this.textBoxEmptyIn = new System.Windows.Forms.TextBox();
            this.myToolStripBefore = new System.Windows.Forms.ToolStrip();
            this.inputMyToolStripButtonToBegin = new System.Windows.Forms.ToolStripButton();
            this.inputMyToolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.inputMyToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.inputMyToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.inputMyToolStripButtonForward = new System.Windows.Forms.ToolStripButton();
            this.inputMyToolStripButtonToEnd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.inputMyPlusToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.inputMyMinusToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.inputMyDataGridView = new System.Windows.Forms.DataGridView();
            this.tabPageObjectOutput = new System.Windows.Forms.TabPage();
            this.comboBoxContragent = new System.Windows.Forms.ComboBox();
            this.labelContragent = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxEmptyOut = new System.Windows.Forms.TextBox();
            this.outputMyDataGridView = new System.Windows.Forms.DataGridView();
            this.myToolStripAfter = new System.Windows.Forms.ToolStrip();
            this.outputMyToolStripButtonToBegin = new System.Windows.Forms.ToolStripButton();
            this.outputMyToolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.outputMyToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.outputMyToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.outputMyToolStripButtonForward = new System.Windows.Forms.ToolStripButton();
            this.outputMyToolStripButtonToEnd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.outputPlusToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.outputMinusToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tabPageOperation = new System.Windows.Forms.TabPage();
            this.operationMyDataGridView = new System.Windows.Forms.DataGridView();
            this.numericOperation = new System.Windows.Forms.NumericUpDown();
            this.ChemistryGroupBox = new System.Windows.Forms.GroupBox();
            this.radioButtonCh = new System.Windows.Forms.RadioButton();
            this.radioButtonM = new System.Windows.Forms.RadioButton();
            this.maxCheckBox = new System.Windows.Forms.CheckBox();
            this.probabilityLabel = new System.Windows.Forms.Label();
            this.senderLabel = new System.Windows.Forms.Label();
            this.dateTimePickerExecution = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerRegistration = new System.Windows.Forms.DateTimePicker();
            this.labelDateExecution = new System.Windows.Forms.Label();
            this.labelDateRegistration = new System.Windows.Forms.Label();
            this.Ok = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.labelTypeOperation = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxTypeOperation = new System.Windows.Forms.PictureBox();
            this.contextMenuStripOperations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelAvowDelete = new System.Windows.Forms.Label();
            this.buttonDictionary = new System.Windows.Forms.Button();
            this.labelFactPlan = new System.Windows.Forms.Label();
            this.editTabControl.SuspendLayout();
            this.tabPageObjectInput.SuspendLayout();
            this.myToolStripBefore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputMyDataGridView)).BeginInit();
            this.tabPageObjectOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputMyDataGridView)).BeginInit();
            this.myToolStripAfter.SuspendLayout();
            this.tabPageOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operationMyDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOperation)).BeginInit();
            this.ChemistryGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTypeOperation)).BeginInit();
            this.contextMenuStripOperations.SuspendLayout();
            this.SuspendLayout();
            // 
            // editTabControl
            // 
            resources.ApplyResources(this.editTabControl, "editTabControl");
            this.editTabControl.Controls.Add(this.tabPageObjectInput);
            this.editTabControl.Controls.Add(this.tabPageObjectOutput);
            this.editTabControl.Controls.Add(this.tabPageOperation);
            this.editTabControl.Name = "editTabControl";
            this.editTabControl.SelectedIndex = 0;
            this.editTabControl.SelectedIndexChanged += new System.EventHandler(this.editTabControl_SelectedIndexChanged);
            this.editTabControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editTabControl_KeyPress);
            // 
            // tabPageObjectInput
            // 
            this.tabPageObjectInput.Controls.Add(this.textBoxEmptyIn);
            this.tabPageObjectInput.Controls.Add(this.myToolStripBefore);
            this.tabPageObjectInput.Controls.Add(this.inputMyDataGridView);
            resources.ApplyResources(this.tabPageObjectInput, "tabPageObjectInput");
            this.tabPageObjectInput.Name = "tabPageObjectInput";
            this.tabPageObjectInput.UseVisualStyleBackColor = true;
            // 
            // textBoxEmptyIn
            // 
            resources.ApplyResources(this.textBoxEmptyIn, "textBoxEmptyIn");
            this.textBoxEmptyIn.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxEmptyIn.Name = "textBoxEmptyIn";
            this.textBoxEmptyIn.ReadOnly = true;
            // 
            // myToolStripBefore
            // 
            resources.ApplyResources(this.myToolStripBefore, "myToolStripBefore");
            this.myToolStripBefore.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStripBefore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inputMyToolStripButtonToBegin,
            this.inputMyToolStripButtonBack,
            this.toolStripSeparator6,
            this.inputMyToolStripTextBox,
            this.inputMyToolStripLabel,
            this.toolStripSeparator7,
            this.inputMyToolStripButtonForward,
            this.inputMyToolStripButtonToEnd,
            this.toolStripSeparator8,
            this.inputMyPlusToolStripButton,
            this.inputMyMinusToolStripButton});
            this.myToolStripBefore.Name = "myToolStripBefore";
            this.myToolStripBefore.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.myToolStripBefore_ItemClicked);
            // 
            // inputMyToolStripButtonToBegin
            // 
            this.inputMyToolStripButtonToBegin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.inputMyToolStripButtonToBegin, "inputMyToolStripButtonToBegin");
            this.inputMyToolStripButtonToBegin.Name = "inputMyToolStripButtonToBegin";
            this.inputMyToolStripButtonToBegin.Click += new System.EventHandler(this.inputMyToolStripButtonToBegin_Click);
            // 
            // inputMyToolStripButtonBack
            // 
            this.inputMyToolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.inputMyToolStripButtonBack, "inputMyToolStripButtonBack");
            this.inputMyToolStripButtonBack.Name = "inputMyToolStripButtonBack";
            this.inputMyToolStripButtonBack.Click += new System.EventHandler(this.inputMyToolStripButtonBack_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // inputMyToolStripTextBox
            // 
            this.inputMyToolStripTextBox.Name = "inputMyToolStripTextBox";
            resources.ApplyResources(this.inputMyToolStripTextBox, "inputMyToolStripTextBox");
            this.inputMyToolStripTextBox.Leave += new System.EventHandler(this.inputMyToolStripTextBox_Leave);
            this.inputMyToolStripTextBox.TextChanged += new System.EventHandler(this.inputMyToolStripTextBox_TextChanged);
            // 
            // inputMyToolStripLabel
            // 
            this.inputMyToolStripLabel.Name = "inputMyToolStripLabel";
            resources.ApplyResources(this.inputMyToolStripLabel, "inputMyToolStripLabel");
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // inputMyToolStripButtonForward
            // 
            this.inputMyToolStripButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.inputMyToolStripButtonForward, "inputMyToolStripButtonForward");
            this.inputMyToolStripButtonForward.Name = "inputMyToolStripButtonForward";
            this.inputMyToolStripButtonForward.Click += new System.EventHandler(this.inputMyToolStripButtonForward_Click);
            // 
            // inputMyToolStripButtonToEnd
            // 
            this.inputMyToolStripButtonToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.inputMyToolStripButtonToEnd, "inputMyToolStripButtonToEnd");
            this.inputMyToolStripButtonToEnd.Name = "inputMyToolStripButtonToEnd";
            this.inputMyToolStripButtonToEnd.Click += new System.EventHandler(this.inputMyToolStripButtonToEnd_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // inputMyPlusToolStripButton
            // 
            this.inputMyPlusToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.inputMyPlusToolStripButton, "inputMyPlusToolStripButton");
            this.inputMyPlusToolStripButton.Name = "inputMyPlusToolStripButton";
            this.inputMyPlusToolStripButton.Click += new System.EventHandler(this.inputMyPlusToolStripButton_Click);
            // 
            // inputMyMinusToolStripButton
            // 
            this.inputMyMinusToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.inputMyMinusToolStripButton, "inputMyMinusToolStripButton");
            this.inputMyMinusToolStripButton.Name = "inputMyMinusToolStripButton";
            this.inputMyMinusToolStripButton.Click += new System.EventHandler(this.inputMyMinusToolStripButton_Click);
            // 
            // inputMyDataGridView
            // 
            this.inputMyDataGridView.AllowUserToAddRows = false;
            this.inputMyDataGridView.AllowUserToDeleteRows = false;
            this.inputMyDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.inputMyDataGridView, "inputMyDataGridView");
            this.inputMyDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.inputMyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.inputMyDataGridView.MultiSelect = false;
            this.inputMyDataGridView.Name = "inputMyDataGridView";
            this.inputMyDataGridView.ReadOnly = true;
            this.inputMyDataGridView.RowHeadersVisible = false;
            this.inputMyDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.inputMyDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.inputMyDataGridView_CellBeginEdit);
            this.inputMyDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.inputMyDataGridView_CellEndEdit);
            this.inputMyDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.inputMyDataGridView_CellValueChanged);
            this.inputMyDataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.inputMyDataGridView_DataBindingComplete);
            this.inputMyDataGridView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.inputMyDataGridView_PreviewKeyDown);
            // 
            // tabPageObjectOutput
            // 
            this.tabPageObjectOutput.Controls.Add(this.comboBoxContragent);
            this.tabPageObjectOutput.Controls.Add(this.labelContragent);
            this.tabPageObjectOutput.Controls.Add(this.panel1);
            this.tabPageObjectOutput.Controls.Add(this.textBoxEmptyOut);
            this.tabPageObjectOutput.Controls.Add(this.outputMyDataGridView);
            this.tabPageObjectOutput.Controls.Add(this.myToolStripAfter);
            resources.ApplyResources(this.tabPageObjectOutput, "tabPageObjectOutput");
            this.tabPageObjectOutput.Name = "tabPageObjectOutput";
            this.tabPageObjectOutput.UseVisualStyleBackColor = true;
            // 
            // comboBoxContragent
            // 
            resources.ApplyResources(this.comboBoxContragent, "comboBoxContragent");
            this.comboBoxContragent.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxContragent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxContragent.FormattingEnabled = true;
            this.comboBoxContragent.Name = "comboBoxContragent";
            this.comboBoxContragent.SelectedIndexChanged += new System.EventHandler(this.comboBoxContragent_SelectedIndexChanged);
            this.comboBoxContragent.TextChanged += new System.EventHandler(this.comboBoxContragent_TextChanged);
            this.comboBoxContragent.Leave += new System.EventHandler(this.comboBoxContragent_Leave);
            // 
            // labelContragent
            // 
            resources.ApplyResources(this.labelContragent, "labelContragent");
            this.labelContragent.Name = "labelContragent";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Red;
            this.panel1.Name = "panel1";
            // 
            // textBoxEmptyOut
            // 
            resources.ApplyResources(this.textBoxEmptyOut, "textBoxEmptyOut");
            this.textBoxEmptyOut.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxEmptyOut.Name = "textBoxEmptyOut";
            this.textBoxEmptyOut.ReadOnly = true;
            // 
            // outputMyDataGridView
            // 
            this.outputMyDataGridView.AllowUserToAddRows = false;
            this.outputMyDataGridView.AllowUserToDeleteRows = false;
            this.outputMyDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.outputMyDataGridView, "outputMyDataGridView");
            this.outputMyDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.outputMyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.outputMyDataGridView.MultiSelect = false;
            this.outputMyDataGridView.Name = "outputMyDataGridView";
            this.outputMyDataGridView.RowHeadersVisible = false;
            this.outputMyDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.outputMyDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.outputMyDataGridView_CellBeginEdit);
            this.outputMyDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.outputMyDataGridView_CellEndEdit);
            this.outputMyDataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.outputMyDataGridView_DataBindingComplete);
            this.outputMyDataGridView.SelectionChanged += new System.EventHandler(this.outputMyDataGridView_SelectionChanged);
            this.outputMyDataGridView.DoubleClick += new System.EventHandler(this.outputMyDataGridView_DoubleClick);
            this.outputMyDataGridView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.outputMyDataGridView_PreviewKeyDown);
            // 
            // myToolStripAfter
            // 
            resources.ApplyResources(this.myToolStripAfter, "myToolStripAfter");
            this.myToolStripAfter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStripAfter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.outputMyToolStripButtonToBegin,
            this.outputMyToolStripButtonBack,
            this.toolStripSeparator1,
            this.outputMyToolStripTextBox,
            this.outputMyToolStripLabel,
            this.toolStripSeparator3,
            this.outputMyToolStripButtonForward,
            this.outputMyToolStripButtonToEnd,
            this.toolStripSeparator2,
            this.outputPlusToolStripButton,
            this.outputMinusToolStripButton});
            this.myToolStripAfter.Name = "myToolStripAfter";
            this.myToolStripAfter.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripAfter_ItemClicked);
            // 
            // outputMyToolStripButtonToBegin
            // 
            this.outputMyToolStripButtonToBegin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.outputMyToolStripButtonToBegin, "outputMyToolStripButtonToBegin");
            this.outputMyToolStripButtonToBegin.Name = "outputMyToolStripButtonToBegin";
            this.outputMyToolStripButtonToBegin.Click += new System.EventHandler(this.outputToolStripButtonToBegin_Click);
            // 
            // outputMyToolStripButtonBack
            // 
            this.outputMyToolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.outputMyToolStripButtonBack, "outputMyToolStripButtonBack");
            this.outputMyToolStripButtonBack.Name = "outputMyToolStripButtonBack";
            this.outputMyToolStripButtonBack.Click += new System.EventHandler(this.outputToolStripButtonBack_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // outputMyToolStripTextBox
            // 
            this.outputMyToolStripTextBox.Name = "outputMyToolStripTextBox";
            resources.ApplyResources(this.outputMyToolStripTextBox, "outputMyToolStripTextBox");
            this.outputMyToolStripTextBox.Leave += new System.EventHandler(this.outputMyToolStripTextBox_Leave);
            this.outputMyToolStripTextBox.Click += new System.EventHandler(this.outputToolStripTextBox_Click_1);
            this.outputMyToolStripTextBox.TextChanged += new System.EventHandler(this.outputToolStripTextBox_TextChanged);
            // 
            // outputMyToolStripLabel
            // 
            this.outputMyToolStripLabel.Name = "outputMyToolStripLabel";
            resources.ApplyResources(this.outputMyToolStripLabel, "outputMyToolStripLabel");
            this.outputMyToolStripLabel.Click += new System.EventHandler(this.outputMyToolStripLabel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // outputMyToolStripButtonForward
            // 
            this.outputMyToolStripButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.outputMyToolStripButtonForward, "outputMyToolStripButtonForward");
            this.outputMyToolStripButtonForward.Name = "outputMyToolStripButtonForward";
            this.outputMyToolStripButtonForward.Click += new System.EventHandler(this.outputToolStripButtonForward_Click);
            // 
            // outputMyToolStripButtonToEnd
            // 
            this.outputMyToolStripButtonToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.outputMyToolStripButtonToEnd, "outputMyToolStripButtonToEnd");
            this.outputMyToolStripButtonToEnd.Name = "outputMyToolStripButtonToEnd";
            this.outputMyToolStripButtonToEnd.Click += new System.EventHandler(this.outputToolStripButtonToEnd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // outputPlusToolStripButton
            // 
            this.outputPlusToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.outputPlusToolStripButton, "outputPlusToolStripButton");
            this.outputPlusToolStripButton.Name = "outputPlusToolStripButton";
            this.outputPlusToolStripButton.Click += new System.EventHandler(this.outputPlusToolStripButton_Click);
            // 
            // outputMinusToolStripButton
            // 
            this.outputMinusToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.outputMinusToolStripButton, "outputMinusToolStripButton");
            this.outputMinusToolStripButton.Name = "outputMinusToolStripButton";
            this.outputMinusToolStripButton.Click += new System.EventHandler(this.outputMinusToolStripButton_Click);
            // 
            // tabPageOperation
            // 
            this.tabPageOperation.Controls.Add(this.operationMyDataGridView);
            this.tabPageOperation.Controls.Add(this.numericOperation);
            this.tabPageOperation.Controls.Add(this.ChemistryGroupBox);
            this.tabPageOperation.Controls.Add(this.maxCheckBox);
            this.tabPageOperation.Controls.Add(this.probabilityLabel);
            resources.ApplyResources(this.tabPageOperation, "tabPageOperation");
            this.tabPageOperation.Name = "tabPageOperation";
            this.tabPageOperation.UseVisualStyleBackColor = true;
            // 
            // operationMyDataGridView
            // 
            this.operationMyDataGridView.AllowUserToAddRows = false;
            this.operationMyDataGridView.AllowUserToDeleteRows = false;
            this.operationMyDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.operationMyDataGridView, "operationMyDataGridView");
            this.operationMyDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.operationMyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.operationMyDataGridView.MultiSelect = false;
            this.operationMyDataGridView.Name = "operationMyDataGridView";
            this.operationMyDataGridView.RowHeadersVisible = false;
            this.operationMyDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.operationMyDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.operationMyDataGridView_CellBeginEdit);
            this.operationMyDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.operationMyDataGridView_CellEndEdit);
            this.operationMyDataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.operationMyDataGridView_DataBindingComplete);
            this.operationMyDataGridView.SelectionChanged += new System.EventHandler(this.operationMyDataGridView_SelectionChanged);
            this.operationMyDataGridView.DoubleClick += new System.EventHandler(this.operationMyDataGridView_DoubleClick);
            this.operationMyDataGridView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.operationMyDataGridView_PreviewKeyDown);
            // 
            // numericOperation
            // 
            resources.ApplyResources(this.numericOperation, "numericOperation");
            this.numericOperation.Name = "numericOperation";
            this.numericOperation.ValueChanged += new System.EventHandler(this.numericOperation_ValueChanged);
            this.numericOperation.Click += new System.EventHandler(this.numericOperation_Click);
            // 
            // ChemistryGroupBox
            // 
            resources.ApplyResources(this.ChemistryGroupBox, "ChemistryGroupBox");
            this.ChemistryGroupBox.Controls.Add(this.radioButtonCh);
            this.ChemistryGroupBox.Controls.Add(this.radioButtonM);
            this.ChemistryGroupBox.Name = "ChemistryGroupBox";
            this.ChemistryGroupBox.TabStop = false;
            // 
            // radioButtonCh
            // 
            resources.ApplyResources(this.radioButtonCh, "radioButtonCh");
            this.radioButtonCh.Name = "radioButtonCh";
            this.radioButtonCh.UseVisualStyleBackColor = true;
            // 
            // radioButtonM
            // 
            resources.ApplyResources(this.radioButtonM, "radioButtonM");
            this.radioButtonM.Checked = true;
            this.radioButtonM.Name = "radioButtonM";
            this.radioButtonM.TabStop = true;
            this.radioButtonM.UseVisualStyleBackColor = true;
            this.radioButtonM.CheckedChanged += new System.EventHandler(this.radioButtonM_CheckedChanged);
            // 
            // maxCheckBox
            // 
            resources.ApplyResources(this.maxCheckBox, "maxCheckBox");
            this.maxCheckBox.Name = "maxCheckBox";
            this.maxCheckBox.UseVisualStyleBackColor = true;
            this.maxCheckBox.CheckedChanged += new System.EventHandler(this.maxCheckBox_CheckedChanged);
            // 
            // probabilityLabel
            // 
            resources.ApplyResources(this.probabilityLabel, "probabilityLabel");
            this.probabilityLabel.Name = "probabilityLabel";
            // 
            // senderLabel
            // 
            resources.ApplyResources(this.senderLabel, "senderLabel");
            this.senderLabel.Name = "senderLabel";
            // 
            // dateTimePickerExecution
            // 
            resources.ApplyResources(this.dateTimePickerExecution, "dateTimePickerExecution");
            this.dateTimePickerExecution.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerExecution.Name = "dateTimePickerExecution";
            this.dateTimePickerExecution.ValueChanged += new System.EventHandler(this.dateTimePickerExecution_ValueChanged);
            this.dateTimePickerExecution.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerExecution_KeyDown);
            this.dateTimePickerExecution.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dateTimePickerExecution_MouseDown);
            // 
            // dateTimePickerRegistration
            // 
            resources.ApplyResources(this.dateTimePickerRegistration, "dateTimePickerRegistration");
            this.dateTimePickerRegistration.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerRegistration.Name = "dateTimePickerRegistration";
            this.dateTimePickerRegistration.ValueChanged += new System.EventHandler(this.dateTimePickerRegistration_ValueChanged);
            this.dateTimePickerRegistration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerRegistration_KeyDown);
            this.dateTimePickerRegistration.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dateTimePickerRegistration_MouseDown);
            // 
            // labelDateExecution
            // 
            resources.ApplyResources(this.labelDateExecution, "labelDateExecution");
            this.labelDateExecution.Name = "labelDateExecution";
            // 
            // labelDateRegistration
            // 
            resources.ApplyResources(this.labelDateRegistration, "labelDateRegistration");
            this.labelDateRegistration.Name = "labelDateRegistration";
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Name = "Ok";
            this.Ok.UseVisualStyleBackColor = true;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labelTypeOperation
            // 
            resources.ApplyResources(this.labelTypeOperation, "labelTypeOperation");
            this.labelTypeOperation.Name = "labelTypeOperation";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.pictureBoxTypeOperation);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pictureBoxTypeOperation
            // 
            resources.ApplyResources(this.pictureBoxTypeOperation, "pictureBoxTypeOperation");
            this.pictureBoxTypeOperation.Name = "pictureBoxTypeOperation";
            this.pictureBoxTypeOperation.TabStop = false;
            // 
            // contextMenuStripOperations
            // 
            this.contextMenuStripOperations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeToolStripMenuItem});
            this.contextMenuStripOperations.Name = "contextMenuStripOperations";
            resources.ApplyResources(this.contextMenuStripOperations, "contextMenuStripOperations");
            // 
            // changeToolStripMenuItem
            // 
            resources.ApplyResources(this.changeToolStripMenuItem, "changeToolStripMenuItem");
            this.changeToolStripMenuItem.Name = "changeToolStripMenuItem";
            this.changeToolStripMenuItem.Click += new System.EventHandler(this.operationsToolStripMenuItem_Click);
            // 
            // labelAvowDelete
            // 
            resources.ApplyResources(this.labelAvowDelete, "labelAvowDelete");
            this.labelAvowDelete.ForeColor = System.Drawing.Color.Red;
            this.labelAvowDelete.Name = "labelAvowDelete";
            // 
            // buttonDictionary
            // 
            resources.ApplyResources(this.buttonDictionary, "buttonDictionary");
            this.buttonDictionary.Name = "buttonDictionary";
            this.buttonDictionary.UseVisualStyleBackColor = true;
            this.buttonDictionary.Click += new System.EventHandler(this.buttonDictionary_Click);
            // 
            // labelFactPlan
            // 
            resources.ApplyResources(this.labelFactPlan, "labelFactPlan");
            this.labelFactPlan.Name = "labelFactPlan";
            // 
            // OperationForm
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.labelFactPlan);
            this.Controls.Add(this.buttonDictionary);
            this.Controls.Add(this.labelAvowDelete);
            this.Controls.Add(this.labelTypeOperation);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimePickerExecution);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.dateTimePickerRegistration);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.labelDateExecution);
            this.Controls.Add(this.labelDateRegistration);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.editTabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OperationForm";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OperationForm_FormClosing);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OperationForm_PreviewKeyDown);
            this.editTabControl.ResumeLayout(false);
            this.tabPageObjectInput.ResumeLayout(false);
            this.tabPageObjectInput.PerformLayout();
            this.myToolStripBefore.ResumeLayout(false);
            this.myToolStripBefore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputMyDataGridView)).EndInit();
            this.tabPageObjectOutput.ResumeLayout(false);
            this.tabPageObjectOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputMyDataGridView)).EndInit();
            this.myToolStripAfter.ResumeLayout(false);
            this.myToolStripAfter.PerformLayout();
            this.tabPageOperation.ResumeLayout(false);
            this.tabPageOperation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operationMyDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOperation)).EndInit();
            this.ChemistryGroupBox.ResumeLayout(false);
            this.ChemistryGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTypeOperation)).EndInit();
            this.contextMenuStripOperations.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
