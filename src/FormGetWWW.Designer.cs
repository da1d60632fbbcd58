using System.Windows.Forms;

namespace PrivoRio
{
    partial class FormGetWWW
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DataGridView dataGridViewWWW;

        private Button buttonAcсept;

        private Button buttonStop;

        private Button Ok;

        private Button Cancel;

        private ContextMenuStrip contextMenuStrip;

        private ToolStripMenuItem agreeToolStripMenuItem;

        private ToolStripMenuItem refuseToolStripMenuItem;

        public DataGridView operationMyDataGridView;

        private SplitContainer splitContainer1;

        private TextBox textBoxEmpty;

        private Label labelFact;

        private Label labelTypeOperation;

        private Label label3;

        public DateTimePicker dateTimePickerExecution;

        public DateTimePicker dateTimePickerRegistration;

        private Label labelDateExecution;

        private Label labelDateRegistration;

        private GroupBox groupBox1;

        private PictureBox pictureBoxTypeOperation;

        public TabControl editTabControl;

        public TabPage tabPageObjectOutput;

        public ComboBox comboBoxContragent;

        private Label labelContragent;

        public DataGridView outputMyDataGridView;

        private ToolStrip myToolStripAfter;

        private ToolStripButton outputMyToolStripButtonToBegin;

        private ToolStripButton outputMyToolStripButtonBack;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripTextBox outputMyToolStripTextBox;

        private ToolStripLabel outputMyToolStripLabel;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripButton outputMyToolStripButtonForward;

        private ToolStripButton outputMyToolStripButtonToEnd;

        private ToolStripSeparator toolStripSeparator2;

        public TabPage tabPageOperation;

        public NumericUpDown numericOperation;

        private GroupBox ChemistryGroupBox;

        private Label probabilityLabel;

        private DataGridViewTextBoxColumn NameColumn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGetWWW));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.textBoxEmpty = new System.Windows.Forms.TextBox();
            this.dataGridViewWWW = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.agreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refuseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonAcсept = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.labelFact = new System.Windows.Forms.Label();
            this.labelTypeOperation = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePickerExecution = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerRegistration = new System.Windows.Forms.DateTimePicker();
            this.labelDateExecution = new System.Windows.Forms.Label();
            this.labelDateRegistration = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxTypeOperation = new System.Windows.Forms.PictureBox();
            this.editTabControl = new System.Windows.Forms.TabControl();
            this.tabPageObjectOutput = new System.Windows.Forms.TabPage();
            this.comboBoxContragent = new System.Windows.Forms.ComboBox();
            this.labelContragent = new System.Windows.Forms.Label();
            this.outputMyDataGridView = new System.Windows.Forms.DataGridView();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.tabPageOperation = new System.Windows.Forms.TabPage();
            this.operationMyDataGridView = new System.Windows.Forms.DataGridView();
            this.numericOperation = new System.Windows.Forms.NumericUpDown();
            this.ChemistryGroupBox = new System.Windows.Forms.GroupBox();
            this.probabilityLabel = new System.Windows.Forms.Label();
            this.Ok = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWWW)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTypeOperation)).BeginInit();
            this.editTabControl.SuspendLayout();
            this.tabPageObjectOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputMyDataGridView)).BeginInit();
            this.myToolStripAfter.SuspendLayout();
            this.tabPageOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operationMyDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOperation)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.textBoxEmpty);
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewWWW);
            this.splitContainer1.Panel1.Controls.Add(this.buttonAcсept);
            this.splitContainer1.Panel1.Controls.Add(this.buttonStop);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.labelFact);
            this.splitContainer1.Panel2.Controls.Add(this.labelTypeOperation);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.dateTimePickerExecution);
            this.splitContainer1.Panel2.Controls.Add(this.dateTimePickerRegistration);
            this.splitContainer1.Panel2.Controls.Add(this.labelDateExecution);
            this.splitContainer1.Panel2.Controls.Add(this.labelDateRegistration);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.editTabControl);
            // 
            // textBoxEmpty
            // 
            resources.ApplyResources(this.textBoxEmpty, "textBoxEmpty");
            this.textBoxEmpty.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxEmpty.Name = "textBoxEmpty";
            this.textBoxEmpty.ReadOnly = true;
            // 
            // dataGridViewWWW
            // 
            this.dataGridViewWWW.AllowUserToAddRows = false;
            this.dataGridViewWWW.AllowUserToDeleteRows = false;
            this.dataGridViewWWW.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewWWW, "dataGridViewWWW");
            this.dataGridViewWWW.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewWWW.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWWW.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridViewWWW.MultiSelect = false;
            this.dataGridViewWWW.Name = "dataGridViewWWW";
            this.dataGridViewWWW.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewWWW.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewWWW.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewWWW.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewWWW.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewWWW_ColumnWidthChanged);
            this.dataGridViewWWW.SelectionChanged += new System.EventHandler(this.dataGridViewWWW_SelectionChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.agreeToolStripMenuItem,
            this.refuseToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // agreeToolStripMenuItem
            // 
            resources.ApplyResources(this.agreeToolStripMenuItem, "agreeToolStripMenuItem");
            this.agreeToolStripMenuItem.Name = "agreeToolStripMenuItem";
            this.agreeToolStripMenuItem.Click += new System.EventHandler(this.agreeToolStripMenuItem_Click);
            // 
            // refuseToolStripMenuItem
            // 
            resources.ApplyResources(this.refuseToolStripMenuItem, "refuseToolStripMenuItem");
            this.refuseToolStripMenuItem.Name = "refuseToolStripMenuItem";
            this.refuseToolStripMenuItem.Click += new System.EventHandler(this.refuseToolStripMenuItem_Click);
            // 
            // buttonAcсept
            // 
            resources.ApplyResources(this.buttonAcсept, "buttonAcсept");
            this.buttonAcсept.Name = "buttonAcсept";
            this.buttonAcсept.UseVisualStyleBackColor = true;
            this.buttonAcсept.Click += new System.EventHandler(this.buttonAcept_Click);
            // 
            // buttonStop
            // 
            resources.ApplyResources(this.buttonStop, "buttonStop");
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // labelFact
            // 
            resources.ApplyResources(this.labelFact, "labelFact");
            this.labelFact.Name = "labelFact";
            // 
            // labelTypeOperation
            // 
            resources.ApplyResources(this.labelTypeOperation, "labelTypeOperation");
            this.labelTypeOperation.Name = "labelTypeOperation";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // dateTimePickerExecution
            // 
            resources.ApplyResources(this.dateTimePickerExecution, "dateTimePickerExecution");
            this.dateTimePickerExecution.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerExecution.Name = "dateTimePickerExecution";
            // 
            // dateTimePickerRegistration
            // 
            resources.ApplyResources(this.dateTimePickerRegistration, "dateTimePickerRegistration");
            this.dateTimePickerRegistration.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerRegistration.Name = "dateTimePickerRegistration";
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
            // editTabControl
            // 
            resources.ApplyResources(this.editTabControl, "editTabControl");
            this.editTabControl.Controls.Add(this.tabPageObjectOutput);
            this.editTabControl.Controls.Add(this.tabPageOperation);
            this.editTabControl.Name = "editTabControl";
            this.editTabControl.SelectedIndex = 0;
            this.editTabControl.SelectedIndexChanged += new System.EventHandler(this.editTabControl_SelectedIndexChanged);
            // 
            // tabPageObjectOutput
            // 
            this.tabPageObjectOutput.Controls.Add(this.comboBoxContragent);
            this.tabPageObjectOutput.Controls.Add(this.labelContragent);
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
            // 
            // labelContragent
            // 
            resources.ApplyResources(this.labelContragent, "labelContragent");
            this.labelContragent.Name = "labelContragent";
            // 
            // outputMyDataGridView
            // 
            this.outputMyDataGridView.AllowUserToAddRows = false;
            this.outputMyDataGridView.AllowUserToDeleteRows = false;
            this.outputMyDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.outputMyDataGridView, "outputMyDataGridView");
            this.outputMyDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.outputMyDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.outputMyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.outputMyDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameColumn});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.outputMyDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.outputMyDataGridView.MultiSelect = false;
            this.outputMyDataGridView.Name = "outputMyDataGridView";
            this.outputMyDataGridView.ReadOnly = true;
            this.outputMyDataGridView.RowHeadersVisible = false;
            this.outputMyDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // NameColumn
            // 
            this.NameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.NameColumn, "NameColumn");
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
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
            this.toolStripSeparator2});
            this.myToolStripAfter.Name = "myToolStripAfter";
            // 
            // outputMyToolStripButtonToBegin
            // 
            this.outputMyToolStripButtonToBegin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.outputMyToolStripButtonToBegin, "outputMyToolStripButtonToBegin");
            this.outputMyToolStripButtonToBegin.Name = "outputMyToolStripButtonToBegin";
            this.outputMyToolStripButtonToBegin.Click += new System.EventHandler(this.outputMyToolStripButtonToBegin_Click);
            // 
            // outputMyToolStripButtonBack
            // 
            this.outputMyToolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.outputMyToolStripButtonBack, "outputMyToolStripButtonBack");
            this.outputMyToolStripButtonBack.Name = "outputMyToolStripButtonBack";
            this.outputMyToolStripButtonBack.Click += new System.EventHandler(this.outputMyToolStripButtonBack_Click);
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
            // 
            // outputMyToolStripLabel
            // 
            this.outputMyToolStripLabel.Name = "outputMyToolStripLabel";
            resources.ApplyResources(this.outputMyToolStripLabel, "outputMyToolStripLabel");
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
            this.outputMyToolStripButtonForward.Click += new System.EventHandler(this.outputMyToolStripButtonForward_Click);
            // 
            // outputMyToolStripButtonToEnd
            // 
            this.outputMyToolStripButtonToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.outputMyToolStripButtonToEnd, "outputMyToolStripButtonToEnd");
            this.outputMyToolStripButtonToEnd.Name = "outputMyToolStripButtonToEnd";
            this.outputMyToolStripButtonToEnd.Click += new System.EventHandler(this.outputMyToolStripButtonToEnd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tabPageOperation
            // 
            this.tabPageOperation.Controls.Add(this.operationMyDataGridView);
            this.tabPageOperation.Controls.Add(this.numericOperation);
            this.tabPageOperation.Controls.Add(this.ChemistryGroupBox);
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
            this.operationMyDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.operationMyDataGridView_CellEndEdit);
            // 
            // numericOperation
            // 
            resources.ApplyResources(this.numericOperation, "numericOperation");
            this.numericOperation.Name = "numericOperation";
            // 
            // ChemistryGroupBox
            // 
            resources.ApplyResources(this.ChemistryGroupBox, "ChemistryGroupBox");
            this.ChemistryGroupBox.Name = "ChemistryGroupBox";
            this.ChemistryGroupBox.TabStop = false;
            // 
            // probabilityLabel
            // 
            resources.ApplyResources(this.probabilityLabel, "probabilityLabel");
            this.probabilityLabel.Name = "probabilityLabel";
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Name = "Ok";
            this.Ok.UseVisualStyleBackColor = true;
            this.Ok.Click += new System.EventHandler(this.Ок_Click);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // FormGetWWW
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Ok);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGetWWW";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormGetWWW_Load);
            this.SizeChanged += new System.EventHandler(this.FormGetWWW_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWWW)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTypeOperation)).EndInit();
            this.editTabControl.ResumeLayout(false);
            this.tabPageObjectOutput.ResumeLayout(false);
            this.tabPageObjectOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputMyDataGridView)).EndInit();
            this.myToolStripAfter.ResumeLayout(false);
            this.myToolStripAfter.PerformLayout();
            this.tabPageOperation.ResumeLayout(false);
            this.tabPageOperation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operationMyDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOperation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
