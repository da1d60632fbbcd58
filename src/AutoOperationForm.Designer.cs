namespace PrivoRio
{
    partial class AutoOperationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoOperationForm));
            this.dataGridViewNumber = new System.Windows.Forms.DataGridView();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cancel = new System.Windows.Forms.Button();
            this.Ok = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxPeriod = new System.Windows.Forms.ComboBox();
            this.comboBoxAction = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.myToolStrip = new System.Windows.Forms.ToolStrip();
            this.plusToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.minusToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewOut = new System.Windows.Forms.DataGridView();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameColumnTrue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Format = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControlLink = new System.Windows.Forms.TabControl();
            this.tabPageIn = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxEmptyIn = new System.Windows.Forms.TextBox();
            this.dataGridViewIn = new System.Windows.Forms.DataGridView();
            this.NameColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameColumnTrue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumberColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Format1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageOut = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxEmptyOut = new System.Windows.Forms.TextBox();
            this.tabPageOperation = new System.Windows.Forms.TabPage();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.dataGridViewOperation = new System.Windows.Forms.DataGridView();
            this.labelTypeOperation = new System.Windows.Forms.Label();
            this.pictureBoxTypeOperation = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.labelDateExecution = new System.Windows.Forms.Label();
            this.labelDateRegistration = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelHelp = new System.Windows.Forms.Label();
            this.checkBoxActive = new System.Windows.Forms.CheckBox();
            this.buttonDictionary = new System.Windows.Forms.Button();
            this.NameColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameColumnTrue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumberColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNumber)).BeginInit();
            this.myToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOut)).BeginInit();
            this.tabControlLink.SuspendLayout();
            this.tabPageIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIn)).BeginInit();
            this.tabPageOut.SuspendLayout();
            this.tabPageOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTypeOperation)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewNumber
            // 
            this.dataGridViewNumber.AllowUserToAddRows = false;
            this.dataGridViewNumber.AllowUserToDeleteRows = false;
            this.dataGridViewNumber.AllowUserToResizeColumns = false;
            this.dataGridViewNumber.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewNumber, "dataGridViewNumber");
            this.dataGridViewNumber.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNumber.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number});
            this.dataGridViewNumber.Name = "dataGridViewNumber";
            this.dataGridViewNumber.RowHeadersVisible = false;
            this.dataGridViewNumber.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewNumber_CellLeave);
            this.dataGridViewNumber.SelectionChanged += new System.EventHandler(this.dataGridViewNumber_SelectionChanged);
            this.dataGridViewNumber.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AutoOperationForm_PreviewKeyDown);
            // 
            // Number
            // 
            resources.ApplyResources(this.Number, "Number");
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            this.Number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Name = "Ok";
            this.Ok.UseVisualStyleBackColor = true;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxPeriod
            // 
            resources.ApplyResources(this.comboBoxPeriod, "comboBoxPeriod");
            this.comboBoxPeriod.DisplayMember = "месяцев";
            this.comboBoxPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPeriod.FormattingEnabled = true;
            this.comboBoxPeriod.Items.AddRange(new object[] {
            resources.GetString("comboBoxPeriod.Items"),
            resources.GetString("comboBoxPeriod.Items1"),
            resources.GetString("comboBoxPeriod.Items2"),
            resources.GetString("comboBoxPeriod.Items3")});
            this.comboBoxPeriod.Name = "comboBoxPeriod";
            this.comboBoxPeriod.SelectedIndexChanged += new System.EventHandler(this.comboBoxPeriod_SelectedIndexChanged);
            this.comboBoxPeriod.SelectionChangeCommitted += new System.EventHandler(this.comboBoxPeriod_SelectionChangeCommitted);
            // 
            // comboBoxAction
            // 
            resources.ApplyResources(this.comboBoxAction, "comboBoxAction");
            this.comboBoxAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAction.FormattingEnabled = true;
            this.comboBoxAction.Items.AddRange(new object[] {
            resources.GetString("comboBoxAction.Items"),
            resources.GetString("comboBoxAction.Items1"),
            resources.GetString("comboBoxAction.Items2")});
            this.comboBoxAction.Name = "comboBoxAction";
            this.comboBoxAction.SelectedIndexChanged += new System.EventHandler(this.comboBoxAction_SelectedIndexChanged);
            this.comboBoxAction.SelectionChangeCommitted += new System.EventHandler(this.comboBoxAction_SelectionChangeCommitted);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // myToolStrip
            // 
            resources.ApplyResources(this.myToolStrip, "myToolStrip");
            this.myToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plusToolStripButton,
            this.minusToolStripButton});
            this.myToolStrip.Name = "myToolStrip";
            // 
            // plusToolStripButton
            // 
            this.plusToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.plusToolStripButton, "plusToolStripButton");
            this.plusToolStripButton.Name = "plusToolStripButton";
            this.plusToolStripButton.Click += new System.EventHandler(this.plusToolStripButton_Click);
            // 
            // minusToolStripButton
            // 
            this.minusToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.minusToolStripButton, "minusToolStripButton");
            this.minusToolStripButton.Name = "minusToolStripButton";
            this.minusToolStripButton.Click += new System.EventHandler(this.minusToolStripButton_Click);
            // 
            // dataGridViewOut
            // 
            this.dataGridViewOut.AllowUserToAddRows = false;
            this.dataGridViewOut.AllowUserToDeleteRows = false;
            this.dataGridViewOut.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewOut, "dataGridViewOut");
            this.dataGridViewOut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOut.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameColumn,
            this.NameColumnTrue,
            this.ValueColumn,
            this.NumberColumn,
            this.Format});
            this.dataGridViewOut.Name = "dataGridViewOut";
            this.dataGridViewOut.RowHeadersVisible = false;
            this.dataGridViewOut.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOut.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewOut_CellBeginEdit);
            this.dataGridViewOut.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            this.dataGridViewOut.SelectionChanged += new System.EventHandler(this.dataGridViewOut_SelectionChanged);
            this.dataGridViewOut.DoubleClick += new System.EventHandler(this.dataGridViewOut_DoubleClick);
            this.dataGridViewOut.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AutoOperationForm_PreviewKeyDown);
            // 
            // NameColumn
            // 
            resources.ApplyResources(this.NameColumn, "NameColumn");
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            this.NameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NameColumnTrue
            // 
            resources.ApplyResources(this.NameColumnTrue, "NameColumnTrue");
            this.NameColumnTrue.Name = "NameColumnTrue";
            this.NameColumnTrue.ReadOnly = true;
            // 
            // ValueColumn
            // 
            this.ValueColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ValueColumn, "ValueColumn");
            this.ValueColumn.Name = "ValueColumn";
            this.ValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NumberColumn
            // 
            resources.ApplyResources(this.NumberColumn, "NumberColumn");
            this.NumberColumn.Name = "NumberColumn";
            this.NumberColumn.ReadOnly = true;
            // 
            // Format
            // 
            resources.ApplyResources(this.Format, "Format");
            this.Format.Name = "Format";
            this.Format.ReadOnly = true;
            // 
            // tabControlLink
            // 
            resources.ApplyResources(this.tabControlLink, "tabControlLink");
            this.tabControlLink.Controls.Add(this.tabPageIn);
            this.tabControlLink.Controls.Add(this.tabPageOut);
            this.tabControlLink.Controls.Add(this.tabPageOperation);
            this.tabControlLink.Name = "tabControlLink";
            this.tabControlLink.SelectedIndex = 0;
            this.tabControlLink.SelectedIndexChanged += new System.EventHandler(this.tabControlLink_SelectedIndexChanged);
            this.tabControlLink.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AutoOperationForm_PreviewKeyDown);
            // 
            // tabPageIn
            // 
            this.tabPageIn.Controls.Add(this.label4);
            this.tabPageIn.Controls.Add(this.textBoxEmptyIn);
            this.tabPageIn.Controls.Add(this.dataGridViewIn);
            resources.ApplyResources(this.tabPageIn, "tabPageIn");
            this.tabPageIn.Name = "tabPageIn";
            this.tabPageIn.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxEmptyIn
            // 
            resources.ApplyResources(this.textBoxEmptyIn, "textBoxEmptyIn");
            this.textBoxEmptyIn.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxEmptyIn.Name = "textBoxEmptyIn";
            this.textBoxEmptyIn.ReadOnly = true;
            // 
            // dataGridViewIn
            // 
            this.dataGridViewIn.AllowUserToAddRows = false;
            this.dataGridViewIn.AllowUserToDeleteRows = false;
            this.dataGridViewIn.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewIn, "dataGridViewIn");
            this.dataGridViewIn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewIn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameColumn1,
            this.NameColumnTrue1,
            this.ValueColumn1,
            this.NumberColumn1,
            this.Format1});
            this.dataGridViewIn.Name = "dataGridViewIn";
            this.dataGridViewIn.RowHeadersVisible = false;
            this.dataGridViewIn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIn.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewIn_CellBeginEdit);
            this.dataGridViewIn.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIn_CellEndEdit);
            this.dataGridViewIn.SelectionChanged += new System.EventHandler(this.dataGridViewIn_SelectionChanged);
            this.dataGridViewIn.DoubleClick += new System.EventHandler(this.dataGridViewIn_DoubleClick);
            this.dataGridViewIn.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AutoOperationForm_PreviewKeyDown);
            // 
            // NameColumn1
            // 
            resources.ApplyResources(this.NameColumn1, "NameColumn1");
            this.NameColumn1.Name = "NameColumn1";
            this.NameColumn1.ReadOnly = true;
            this.NameColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NameColumnTrue1
            // 
            resources.ApplyResources(this.NameColumnTrue1, "NameColumnTrue1");
            this.NameColumnTrue1.Name = "NameColumnTrue1";
            this.NameColumnTrue1.ReadOnly = true;
            // 
            // ValueColumn1
            // 
            this.ValueColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ValueColumn1, "ValueColumn1");
            this.ValueColumn1.Name = "ValueColumn1";
            this.ValueColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NumberColumn1
            // 
            resources.ApplyResources(this.NumberColumn1, "NumberColumn1");
            this.NumberColumn1.Name = "NumberColumn1";
            this.NumberColumn1.ReadOnly = true;
            // 
            // Format1
            // 
            resources.ApplyResources(this.Format1, "Format1");
            this.Format1.Name = "Format1";
            this.Format1.ReadOnly = true;
            // 
            // tabPageOut
            // 
            this.tabPageOut.Controls.Add(this.label5);
            this.tabPageOut.Controls.Add(this.textBoxEmptyOut);
            this.tabPageOut.Controls.Add(this.dataGridViewOut);
            resources.ApplyResources(this.tabPageOut, "tabPageOut");
            this.tabPageOut.Name = "tabPageOut";
            this.tabPageOut.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBoxEmptyOut
            // 
            resources.ApplyResources(this.textBoxEmptyOut, "textBoxEmptyOut");
            this.textBoxEmptyOut.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxEmptyOut.Name = "textBoxEmptyOut";
            this.textBoxEmptyOut.ReadOnly = true;
            // 
            // tabPageOperation
            // 
            this.tabPageOperation.Controls.Add(this.comboBoxStatus);
            this.tabPageOperation.Controls.Add(this.labelStatus);
            this.tabPageOperation.Controls.Add(this.dataGridViewOperation);
            resources.ApplyResources(this.tabPageOperation, "tabPageOperation");
            this.tabPageOperation.Name = "tabPageOperation";
            this.tabPageOperation.UseVisualStyleBackColor = true;
            // 
            // comboBoxStatus
            // 
            resources.ApplyResources(this.comboBoxStatus, "comboBoxStatus");
            this.comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.SelectedIndexChanged += new System.EventHandler(this.comboBoxStatus_SelectedIndexChanged);
            this.comboBoxStatus.SelectionChangeCommitted += new System.EventHandler(this.comboBoxStatus_SelectionChangeCommitted);
            // 
            // labelStatus
            // 
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            // 
            // dataGridViewOperation
            // 
            this.dataGridViewOperation.AllowUserToAddRows = false;
            this.dataGridViewOperation.AllowUserToDeleteRows = false;
            this.dataGridViewOperation.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewOperation, "dataGridViewOperation");
            this.dataGridViewOperation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOperation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameColumn2,
            this.NameColumnTrue2,
            this.ValueColumn2,
            this.NumberColumn2,
            this.dataGridViewTextBoxColumn10,
            this.Status});
            this.dataGridViewOperation.Name = "dataGridViewOperation";
            this.dataGridViewOperation.RowHeadersVisible = false;
            this.dataGridViewOperation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOperation.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewOperation_CellBeginEdit);
            this.dataGridViewOperation.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewOperation_CellEndEdit);
            this.dataGridViewOperation.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewOperation_DataBindingComplete);
            this.dataGridViewOperation.SelectionChanged += new System.EventHandler(this.dataGridViewOperation_SelectionChanged);
            this.dataGridViewOperation.DoubleClick += new System.EventHandler(this.dataGridViewOperation_DoubleClick);
            this.dataGridViewOperation.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AutoOperationForm_PreviewKeyDown);
            // 
            // labelTypeOperation
            // 
            resources.ApplyResources(this.labelTypeOperation, "labelTypeOperation");
            this.labelTypeOperation.Name = "labelTypeOperation";
            // 
            // pictureBoxTypeOperation
            // 
            resources.ApplyResources(this.pictureBoxTypeOperation, "pictureBoxTypeOperation");
            this.pictureBoxTypeOperation.Name = "pictureBoxTypeOperation";
            this.pictureBoxTypeOperation.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dateTimePicker2
            // 
            resources.ApplyResources(this.dateTimePicker2, "dateTimePicker2");
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            this.dateTimePicker2.Enter += new System.EventHandler(this.dateTimePicker2_Enter);
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            this.dateTimePicker1.Enter += new System.EventHandler(this.dateTimePicker1_Enter);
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
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelHelp
            // 
            resources.ApplyResources(this.labelHelp, "labelHelp");
            this.labelHelp.Name = "labelHelp";
            // 
            // checkBoxActive
            // 
            resources.ApplyResources(this.checkBoxActive, "checkBoxActive");
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.UseVisualStyleBackColor = true;
            this.checkBoxActive.CheckedChanged += new System.EventHandler(this.checkBoxActive_CheckedChanged);
            // 
            // buttonDictionary
            // 
            resources.ApplyResources(this.buttonDictionary, "buttonDictionary");
            this.buttonDictionary.Name = "buttonDictionary";
            this.buttonDictionary.UseVisualStyleBackColor = true;
            this.buttonDictionary.Click += new System.EventHandler(this.buttonDictionary_Click);
            // 
            // NameColumn2
            // 
            resources.ApplyResources(this.NameColumn2, "NameColumn2");
            this.NameColumn2.Name = "NameColumn2";
            this.NameColumn2.ReadOnly = true;
            // 
            // NameColumnTrue2
            // 
            resources.ApplyResources(this.NameColumnTrue2, "NameColumnTrue2");
            this.NameColumnTrue2.Name = "NameColumnTrue2";
            this.NameColumnTrue2.ReadOnly = true;
            // 
            // ValueColumn2
            // 
            this.ValueColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ValueColumn2, "ValueColumn2");
            this.ValueColumn2.Name = "ValueColumn2";
            // 
            // NumberColumn2
            // 
            resources.ApplyResources(this.NumberColumn2, "NumberColumn2");
            this.NumberColumn2.Name = "NumberColumn2";
            this.NumberColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // Status
            // 
            resources.ApplyResources(this.Status, "Status");
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // AutoOperationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.buttonDictionary);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.checkBoxActive);
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.comboBoxAction);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.labelDateExecution);
            this.Controls.Add(this.labelDateRegistration);
            this.Controls.Add(this.labelTypeOperation);
            this.Controls.Add(this.pictureBoxTypeOperation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControlLink);
            this.Controls.Add(this.myToolStrip);
            this.Controls.Add(this.comboBoxPeriod);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.dataGridViewNumber);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoOperationForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoOperationForm_FormClosing);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AutoOperationForm_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNumber)).EndInit();
            this.myToolStrip.ResumeLayout(false);
            this.myToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOut)).EndInit();
            this.tabControlLink.ResumeLayout(false);
            this.tabPageIn.ResumeLayout(false);
            this.tabPageIn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIn)).EndInit();
            this.tabPageOut.ResumeLayout(false);
            this.tabPageOut.PerformLayout();
            this.tabPageOperation.ResumeLayout(false);
            this.tabPageOperation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTypeOperation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridViewNumber;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button Ok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxPeriod;
        private System.Windows.Forms.ComboBox comboBoxAction;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStrip myToolStrip;
        private System.Windows.Forms.ToolStripButton plusToolStripButton;
        private System.Windows.Forms.ToolStripButton minusToolStripButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridView dataGridViewOut;
        private System.Windows.Forms.TabControl tabControlLink;
        private System.Windows.Forms.TabPage tabPageIn;
        private System.Windows.Forms.TabPage tabPageOut;
        private System.Windows.Forms.TabPage tabPageOperation;
        private System.Windows.Forms.DataGridView dataGridViewIn;
        private System.Windows.Forms.DataGridView dataGridViewOperation;
        private System.Windows.Forms.TextBox textBoxEmptyIn;
        private System.Windows.Forms.TextBox textBoxEmptyOut;
        private System.Windows.Forms.Label labelTypeOperation;
        private System.Windows.Forms.PictureBox pictureBoxTypeOperation;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dateTimePicker2;
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label labelDateExecution;
        private System.Windows.Forms.Label labelDateRegistration;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelHelp;
        private System.Windows.Forms.CheckBox checkBoxActive;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonDictionary;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumnTrue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Format;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumnTrue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumberColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Format1;
        private System.Windows.Forms.ComboBox comboBoxStatus;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumnTrue2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumberColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
    }
}
