namespace PrivoRio
{
    partial class ParametersForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametersForm));
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxCarantine = new System.Windows.Forms.TextBox();
            this.checkBoxOnlyObjects = new System.Windows.Forms.CheckBox();
            this.Ok = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.tabControlParameter = new System.Windows.Forms.TabControl();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.checkBoxAutomaticJoint = new System.Windows.Forms.CheckBox();
            this.groupBoxAutoOperation = new System.Windows.Forms.GroupBox();
            this.checkBoxJoinAfterOk = new System.Windows.Forms.CheckBox();
            this.dataGridViewOnlyObjects = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.добавитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.изменитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageReport = new System.Windows.Forms.TabPage();
            this.comboBoxTurnover = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxEmptyRows = new System.Windows.Forms.CheckBox();
            this.comboBoxDefaultFuture = new System.Windows.Forms.ComboBox();
            this.numericUpDownDefaultFuture = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dateTimePickerNow = new System.Windows.Forms.DateTimePicker();
            this.checkBoxPlanFutureMinus = new System.Windows.Forms.CheckBox();
            this.checkBoxPlanFuturePlus = new System.Windows.Forms.CheckBox();
            this.checkBoxPlanPastMinus = new System.Windows.Forms.CheckBox();
            this.checkBoxPlanPastPlus = new System.Windows.Forms.CheckBox();
            this.checkBoxPlanNow = new System.Windows.Forms.CheckBox();
            this.checkBoxPlanFuture = new System.Windows.Forms.CheckBox();
            this.checkBoxPlanFutureTotal = new System.Windows.Forms.CheckBox();
            this.checkBoxPlanPastTotal = new System.Windows.Forms.CheckBox();
            this.checkBoxPlanPast = new System.Windows.Forms.CheckBox();
            this.labelPlan = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBoxFutureTotal = new System.Windows.Forms.CheckBox();
            this.checkBoxPastTotal = new System.Windows.Forms.CheckBox();
            this.checkBoxFuture = new System.Windows.Forms.CheckBox();
            this.checkBoxFutureMinus = new System.Windows.Forms.CheckBox();
            this.checkBoxFuturePlus = new System.Windows.Forms.CheckBox();
            this.checkBoxNow = new System.Windows.Forms.CheckBox();
            this.checkBoxPastMinus = new System.Windows.Forms.CheckBox();
            this.checkBoxPastPlus = new System.Windows.Forms.CheckBox();
            this.checkBoxPast = new System.Windows.Forms.CheckBox();
            this.dateTimePickerPast = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFuture = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxDefaultPast = new System.Windows.Forms.ComboBox();
            this.labelDayFuture = new System.Windows.Forms.Label();
            this.labelDayPast = new System.Windows.Forms.Label();
            this.numericUpDownDefaultPast = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxProbability = new System.Windows.Forms.CheckBox();
            this.tabPageNumber = new System.Windows.Forms.TabPage();
            this.labelHours = new System.Windows.Forms.Label();
            this.comboBoxMeasureNew = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxCourse = new System.Windows.Forms.CheckBox();
            this.numericUpDownCoefficient = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxTableBase = new System.Windows.Forms.ComboBox();
            this.checkBoxBase = new System.Windows.Forms.CheckBox();
            this.checkBoxCoefficient = new System.Windows.Forms.CheckBox();
            this.checkBoxInverse = new System.Windows.Forms.CheckBox();
            this.textBoxBaseSelect = new System.Windows.Forms.TextBox();
            this.buttonBase = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxBaseRate = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxBaseDate = new System.Windows.Forms.ComboBox();
            this.tabPageWWW = new System.Windows.Forms.TabPage();
            this.labelServer = new System.Windows.Forms.Label();
            this.comboBoxServer = new System.Windows.Forms.ComboBox();
            this.checkBoxRefuse = new System.Windows.Forms.CheckBox();
            this.checkBoxNoneImage = new System.Windows.Forms.CheckBox();
            this.labelMinutes = new System.Windows.Forms.Label();
            this.numericUpDownMinutes = new System.Windows.Forms.NumericUpDown();
            this.labelCheckMail = new System.Windows.Forms.Label();
            this.checkBoxOnlyFriend = new System.Windows.Forms.CheckBox();
            this.checkBoxAlienImage = new System.Windows.Forms.CheckBox();
            this.labelFriend = new System.Windows.Forms.Label();
            this.labelBan = new System.Windows.Forms.Label();
            this.dataGridViewFriend = new System.Windows.Forms.DataGridView();
            this.dataGridViewBan = new System.Windows.Forms.DataGridView();
            this.tabPageOperation = new System.Windows.Forms.TabPage();
            this.checkBoxFactPlan = new System.Windows.Forms.CheckBox();
            this.checkBoxFileIcon = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoAction = new System.Windows.Forms.CheckBox();
            this.comboBoxDateTime = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButtonTwoClick = new System.Windows.Forms.RadioButton();
            this.radioButtonOneClick = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButtonReport = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.radioButtonLastEntries = new System.Windows.Forms.RadioButton();
            this.numericUpDownLastEntries = new System.Windows.Forms.NumericUpDown();
            this.checkBoxPlanFactAction = new System.Windows.Forms.CheckBox();
            this.buttonDictionary = new System.Windows.Forms.Button();
            this.tabControlParameter.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.groupBoxAutoOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOnlyObjects)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPageReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultFuture)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultPast)).BeginInit();
            this.tabPageNumber.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCoefficient)).BeginInit();
            this.tabPageWWW.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFriend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBan)).BeginInit();
            this.tabPageOperation.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLastEntries)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxCarantine
            // 
            resources.ApplyResources(this.textBoxCarantine, "textBoxCarantine");
            this.textBoxCarantine.Name = "textBoxCarantine";
            this.textBoxCarantine.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // checkBoxOnlyObjects
            // 
            resources.ApplyResources(this.checkBoxOnlyObjects, "checkBoxOnlyObjects");
            this.checkBoxOnlyObjects.Name = "checkBoxOnlyObjects";
            this.checkBoxOnlyObjects.UseVisualStyleBackColor = true;
            this.checkBoxOnlyObjects.CheckedChanged += new System.EventHandler(this.checkBoxOnlyObjects_CheckedChanged);
            this.checkBoxOnlyObjects.Click += new System.EventHandler(this.checkBoxOnlyObjects_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Name = "Ok";
            this.Ok.UseVisualStyleBackColor = true;
            this.Ok.Click += new System.EventHandler(this.button1_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.button2_Click);
            // 
            // tabControlParameter
            // 
            this.tabControlParameter.Controls.Add(this.tabPageSystem);
            this.tabControlParameter.Controls.Add(this.tabPageReport);
            this.tabControlParameter.Controls.Add(this.tabPageNumber);
            this.tabControlParameter.Controls.Add(this.tabPageWWW);
            this.tabControlParameter.Controls.Add(this.tabPageOperation);
            resources.ApplyResources(this.tabControlParameter, "tabControlParameter");
            this.tabControlParameter.Name = "tabControlParameter";
            this.tabControlParameter.SelectedIndex = 0;
            this.tabControlParameter.SelectedIndexChanged += new System.EventHandler(this.tabControlParameter_SelectedIndexChanged);
            this.tabControlParameter.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlParameter_Selecting);
            this.tabControlParameter.BindingContextChanged += new System.EventHandler(this.tabControlParameter_BindingContextChanged);
            this.tabControlParameter.Click += new System.EventHandler(this.tabControlParameter_Click);
            this.tabControlParameter.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tabControlParameter_PreviewKeyDown);
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Controls.Add(this.textBoxCarantine);
            this.tabPageSystem.Controls.Add(this.checkBoxAutomaticJoint);
            this.tabPageSystem.Controls.Add(this.checkBoxOnlyObjects);
            this.tabPageSystem.Controls.Add(this.groupBoxAutoOperation);
            this.tabPageSystem.Controls.Add(this.label3);
            this.tabPageSystem.Controls.Add(this.label4);
            resources.ApplyResources(this.tabPageSystem, "tabPageSystem");
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutomaticJoint
            // 
            resources.ApplyResources(this.checkBoxAutomaticJoint, "checkBoxAutomaticJoint");
            this.checkBoxAutomaticJoint.Name = "checkBoxAutomaticJoint";
            this.checkBoxAutomaticJoint.UseVisualStyleBackColor = true;
            this.checkBoxAutomaticJoint.CheckedChanged += new System.EventHandler(this.checkBoxAutomaticJoint_CheckedChanged);
            this.checkBoxAutomaticJoint.Click += new System.EventHandler(this.checkBoxAutomaticJoint_Click);
            // 
            // groupBoxAutoOperation
            // 
            this.groupBoxAutoOperation.Controls.Add(this.checkBoxJoinAfterOk);
            this.groupBoxAutoOperation.Controls.Add(this.dataGridViewOnlyObjects);
            resources.ApplyResources(this.groupBoxAutoOperation, "groupBoxAutoOperation");
            this.groupBoxAutoOperation.Name = "groupBoxAutoOperation";
            this.groupBoxAutoOperation.TabStop = false;
            // 
            // checkBoxJoinAfterOk
            // 
            resources.ApplyResources(this.checkBoxJoinAfterOk, "checkBoxJoinAfterOk");
            this.checkBoxJoinAfterOk.Name = "checkBoxJoinAfterOk";
            this.checkBoxJoinAfterOk.UseVisualStyleBackColor = true;
            this.checkBoxJoinAfterOk.CheckedChanged += new System.EventHandler(this.checkBoxJoinAfterOk_CheckedChanged);
            // 
            // dataGridViewOnlyObjects
            // 
            this.dataGridViewOnlyObjects.AllowUserToResizeColumns = false;
            this.dataGridViewOnlyObjects.AllowUserToResizeRows = false;
            this.dataGridViewOnlyObjects.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewOnlyObjects.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewOnlyObjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOnlyObjects.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.dataGridViewOnlyObjects, "dataGridViewOnlyObjects");
            this.dataGridViewOnlyObjects.Name = "dataGridViewOnlyObjects";
            this.dataGridViewOnlyObjects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOnlyObjects.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewOnlyObjects_CellBeginEdit);
            this.dataGridViewOnlyObjects.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewOnlyObjects_CellContentClick);
            this.dataGridViewOnlyObjects.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewOnlyObjects_CellEndEdit);
            this.dataGridViewOnlyObjects.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewOnlyObjects_CellValueChanged);
            this.dataGridViewOnlyObjects.Enter += new System.EventHandler(this.dataGridViewOnlyObjects_Enter);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.добавитьToolStripMenuItem,
            this.изменитьToolStripMenuItem,
            this.удалитьToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // добавитьToolStripMenuItem
            // 
            resources.ApplyResources(this.добавитьToolStripMenuItem, "добавитьToolStripMenuItem");
            this.добавитьToolStripMenuItem.Name = "добавитьToolStripMenuItem";
            this.добавитьToolStripMenuItem.Click += new System.EventHandler(this.добавитьToolStripMenuItem_Click);
            // 
            // изменитьToolStripMenuItem
            // 
            resources.ApplyResources(this.изменитьToolStripMenuItem, "изменитьToolStripMenuItem");
            this.изменитьToolStripMenuItem.Name = "изменитьToolStripMenuItem";
            this.изменитьToolStripMenuItem.Click += new System.EventHandler(this.изменитьToolStripMenuItem_Click);
            // 
            // удалитьToolStripMenuItem
            // 
            resources.ApplyResources(this.удалитьToolStripMenuItem, "удалитьToolStripMenuItem");
            this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            this.удалитьToolStripMenuItem.Click += new System.EventHandler(this.удалитьToolStripMenuItem_Click);
            // 
            // tabPageReport
            // 
            this.tabPageReport.Controls.Add(this.comboBoxTurnover);
            this.tabPageReport.Controls.Add(this.label9);
            this.tabPageReport.Controls.Add(this.checkBoxEmptyRows);
            this.tabPageReport.Controls.Add(this.comboBoxDefaultFuture);
            this.tabPageReport.Controls.Add(this.numericUpDownDefaultFuture);
            this.tabPageReport.Controls.Add(this.label7);
            this.tabPageReport.Controls.Add(this.groupBox3);
            this.tabPageReport.Controls.Add(this.groupBox1);
            this.tabPageReport.Controls.Add(this.checkBoxProbability);
            resources.ApplyResources(this.tabPageReport, "tabPageReport");
            this.tabPageReport.Name = "tabPageReport";
            this.tabPageReport.UseVisualStyleBackColor = true;
            // 
            // comboBoxTurnover
            // 
            this.comboBoxTurnover.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxTurnover.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxTurnover, "comboBoxTurnover");
            this.comboBoxTurnover.FormattingEnabled = true;
            this.comboBoxTurnover.Name = "comboBoxTurnover";
            this.comboBoxTurnover.SelectedIndexChanged += new System.EventHandler(this.comboBoxTurnover_SelectedIndexChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // checkBoxEmptyRows
            // 
            resources.ApplyResources(this.checkBoxEmptyRows, "checkBoxEmptyRows");
            this.checkBoxEmptyRows.Name = "checkBoxEmptyRows";
            this.checkBoxEmptyRows.UseVisualStyleBackColor = true;
            this.checkBoxEmptyRows.CheckedChanged += new System.EventHandler(this.checkBoxEmptyRows_CheckedChanged);
            // 
            // comboBoxDefaultFuture
            // 
            this.comboBoxDefaultFuture.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxDefaultFuture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxDefaultFuture, "comboBoxDefaultFuture");
            this.comboBoxDefaultFuture.FormattingEnabled = true;
            this.comboBoxDefaultFuture.Items.AddRange(new object[] {
            resources.GetString("comboBoxDefaultFuture.Items"),
            resources.GetString("comboBoxDefaultFuture.Items1"),
            resources.GetString("comboBoxDefaultFuture.Items2"),
            resources.GetString("comboBoxDefaultFuture.Items3"),
            resources.GetString("comboBoxDefaultFuture.Items4")});
            this.comboBoxDefaultFuture.Name = "comboBoxDefaultFuture";
            this.comboBoxDefaultFuture.TextChanged += new System.EventHandler(this.comboBoxDefaultFuture_TextChanged);
            // 
            // numericUpDownDefaultFuture
            // 
            resources.ApplyResources(this.numericUpDownDefaultFuture, "numericUpDownDefaultFuture");
            this.numericUpDownDefaultFuture.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownDefaultFuture.Name = "numericUpDownDefaultFuture";
            this.numericUpDownDefaultFuture.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dateTimePickerNow);
            this.groupBox3.Controls.Add(this.checkBoxPlanFutureMinus);
            this.groupBox3.Controls.Add(this.checkBoxPlanFuturePlus);
            this.groupBox3.Controls.Add(this.checkBoxPlanPastMinus);
            this.groupBox3.Controls.Add(this.checkBoxPlanPastPlus);
            this.groupBox3.Controls.Add(this.checkBoxPlanNow);
            this.groupBox3.Controls.Add(this.checkBoxPlanFuture);
            this.groupBox3.Controls.Add(this.checkBoxPlanFutureTotal);
            this.groupBox3.Controls.Add(this.checkBoxPlanPastTotal);
            this.groupBox3.Controls.Add(this.checkBoxPlanPast);
            this.groupBox3.Controls.Add(this.labelPlan);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.pictureBox2);
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.Controls.Add(this.checkBoxFutureTotal);
            this.groupBox3.Controls.Add(this.checkBoxPastTotal);
            this.groupBox3.Controls.Add(this.checkBoxFuture);
            this.groupBox3.Controls.Add(this.checkBoxFutureMinus);
            this.groupBox3.Controls.Add(this.checkBoxFuturePlus);
            this.groupBox3.Controls.Add(this.checkBoxNow);
            this.groupBox3.Controls.Add(this.checkBoxPastMinus);
            this.groupBox3.Controls.Add(this.checkBoxPastPlus);
            this.groupBox3.Controls.Add(this.checkBoxPast);
            this.groupBox3.Controls.Add(this.dateTimePickerPast);
            this.groupBox3.Controls.Add(this.dateTimePickerFuture);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // dateTimePickerNow
            // 
            resources.ApplyResources(this.dateTimePickerNow, "dateTimePickerNow");
            this.dateTimePickerNow.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerNow.Name = "dateTimePickerNow";
            this.dateTimePickerNow.ValueChanged += new System.EventHandler(this.dateTimePickerNow_ValueChanged);
            // 
            // checkBoxPlanFutureMinus
            // 
            resources.ApplyResources(this.checkBoxPlanFutureMinus, "checkBoxPlanFutureMinus");
            this.checkBoxPlanFutureMinus.Name = "checkBoxPlanFutureMinus";
            this.checkBoxPlanFutureMinus.UseVisualStyleBackColor = true;
            this.checkBoxPlanFutureMinus.CheckedChanged += new System.EventHandler(this.checkBoxPlanFutureMinus_CheckedChanged);
            // 
            // checkBoxPlanFuturePlus
            // 
            resources.ApplyResources(this.checkBoxPlanFuturePlus, "checkBoxPlanFuturePlus");
            this.checkBoxPlanFuturePlus.Name = "checkBoxPlanFuturePlus";
            this.checkBoxPlanFuturePlus.UseVisualStyleBackColor = true;
            this.checkBoxPlanFuturePlus.CheckedChanged += new System.EventHandler(this.checkBoxPlanFuturePlus_CheckedChanged);
            // 
            // checkBoxPlanPastMinus
            // 
            resources.ApplyResources(this.checkBoxPlanPastMinus, "checkBoxPlanPastMinus");
            this.checkBoxPlanPastMinus.Name = "checkBoxPlanPastMinus";
            this.checkBoxPlanPastMinus.UseVisualStyleBackColor = true;
            this.checkBoxPlanPastMinus.CheckedChanged += new System.EventHandler(this.checkBoxPlanPastMinus_CheckedChanged);
            // 
            // checkBoxPlanPastPlus
            // 
            resources.ApplyResources(this.checkBoxPlanPastPlus, "checkBoxPlanPastPlus");
            this.checkBoxPlanPastPlus.Name = "checkBoxPlanPastPlus";
            this.checkBoxPlanPastPlus.UseVisualStyleBackColor = true;
            this.checkBoxPlanPastPlus.CheckedChanged += new System.EventHandler(this.checkBoxPlanPastPlus_CheckedChanged);
            // 
            // checkBoxPlanNow
            // 
            resources.ApplyResources(this.checkBoxPlanNow, "checkBoxPlanNow");
            this.checkBoxPlanNow.Name = "checkBoxPlanNow";
            this.checkBoxPlanNow.UseVisualStyleBackColor = true;
            this.checkBoxPlanNow.CheckedChanged += new System.EventHandler(this.checkBoxPlanNow_CheckedChanged);
            // 
            // checkBoxPlanFuture
            // 
            resources.ApplyResources(this.checkBoxPlanFuture, "checkBoxPlanFuture");
            this.checkBoxPlanFuture.Name = "checkBoxPlanFuture";
            this.checkBoxPlanFuture.UseVisualStyleBackColor = true;
            this.checkBoxPlanFuture.CheckedChanged += new System.EventHandler(this.checkBoxPlanFuture_CheckedChanged);
            // 
            // checkBoxPlanFutureTotal
            // 
            resources.ApplyResources(this.checkBoxPlanFutureTotal, "checkBoxPlanFutureTotal");
            this.checkBoxPlanFutureTotal.Name = "checkBoxPlanFutureTotal";
            this.checkBoxPlanFutureTotal.UseVisualStyleBackColor = true;
            this.checkBoxPlanFutureTotal.CheckedChanged += new System.EventHandler(this.checkBoxPlanFutureTotal_CheckedChanged);
            // 
            // checkBoxPlanPastTotal
            // 
            resources.ApplyResources(this.checkBoxPlanPastTotal, "checkBoxPlanPastTotal");
            this.checkBoxPlanPastTotal.Name = "checkBoxPlanPastTotal";
            this.checkBoxPlanPastTotal.UseVisualStyleBackColor = true;
            this.checkBoxPlanPastTotal.CheckedChanged += new System.EventHandler(this.checkBoxPlanPastTotal_CheckedChanged);
            // 
            // checkBoxPlanPast
            // 
            resources.ApplyResources(this.checkBoxPlanPast, "checkBoxPlanPast");
            this.checkBoxPlanPast.Name = "checkBoxPlanPast";
            this.checkBoxPlanPast.UseVisualStyleBackColor = true;
            this.checkBoxPlanPast.CheckedChanged += new System.EventHandler(this.checkBoxPlanPast_CheckedChanged);
            // 
            // labelPlan
            // 
            resources.ApplyResources(this.labelPlan, "labelPlan");
            this.labelPlan.Name = "labelPlan";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // checkBoxFutureTotal
            // 
            resources.ApplyResources(this.checkBoxFutureTotal, "checkBoxFutureTotal");
            this.checkBoxFutureTotal.Name = "checkBoxFutureTotal";
            this.checkBoxFutureTotal.UseVisualStyleBackColor = true;
            this.checkBoxFutureTotal.CheckedChanged += new System.EventHandler(this.checkBoxFutureTotal_CheckedChanged);
            // 
            // checkBoxPastTotal
            // 
            resources.ApplyResources(this.checkBoxPastTotal, "checkBoxPastTotal");
            this.checkBoxPastTotal.Name = "checkBoxPastTotal";
            this.checkBoxPastTotal.UseVisualStyleBackColor = true;
            this.checkBoxPastTotal.CheckedChanged += new System.EventHandler(this.checkBoxPastTotal_CheckedChanged);
            // 
            // checkBoxFuture
            // 
            resources.ApplyResources(this.checkBoxFuture, "checkBoxFuture");
            this.checkBoxFuture.Name = "checkBoxFuture";
            this.checkBoxFuture.UseVisualStyleBackColor = true;
            this.checkBoxFuture.CheckedChanged += new System.EventHandler(this.checkBoxFuture_CheckedChanged);
            // 
            // checkBoxFutureMinus
            // 
            resources.ApplyResources(this.checkBoxFutureMinus, "checkBoxFutureMinus");
            this.checkBoxFutureMinus.Name = "checkBoxFutureMinus";
            this.checkBoxFutureMinus.UseVisualStyleBackColor = true;
            this.checkBoxFutureMinus.CheckedChanged += new System.EventHandler(this.checkBoxFutureMinus_CheckedChanged);
            // 
            // checkBoxFuturePlus
            // 
            resources.ApplyResources(this.checkBoxFuturePlus, "checkBoxFuturePlus");
            this.checkBoxFuturePlus.Name = "checkBoxFuturePlus";
            this.checkBoxFuturePlus.UseVisualStyleBackColor = true;
            this.checkBoxFuturePlus.CheckedChanged += new System.EventHandler(this.checkBoxFuturePlus_CheckedChanged);
            // 
            // checkBoxNow
            // 
            resources.ApplyResources(this.checkBoxNow, "checkBoxNow");
            this.checkBoxNow.Name = "checkBoxNow";
            this.checkBoxNow.UseVisualStyleBackColor = true;
            this.checkBoxNow.CheckedChanged += new System.EventHandler(this.checkBoxNow_CheckedChanged);
            // 
            // checkBoxPastMinus
            // 
            resources.ApplyResources(this.checkBoxPastMinus, "checkBoxPastMinus");
            this.checkBoxPastMinus.Name = "checkBoxPastMinus";
            this.checkBoxPastMinus.UseVisualStyleBackColor = true;
            this.checkBoxPastMinus.CheckedChanged += new System.EventHandler(this.checkBoxPastMinus_CheckedChanged);
            // 
            // checkBoxPastPlus
            // 
            resources.ApplyResources(this.checkBoxPastPlus, "checkBoxPastPlus");
            this.checkBoxPastPlus.Name = "checkBoxPastPlus";
            this.checkBoxPastPlus.UseVisualStyleBackColor = true;
            this.checkBoxPastPlus.CheckedChanged += new System.EventHandler(this.checkBoxPastPlus_CheckedChanged);
            // 
            // checkBoxPast
            // 
            resources.ApplyResources(this.checkBoxPast, "checkBoxPast");
            this.checkBoxPast.Name = "checkBoxPast";
            this.checkBoxPast.UseVisualStyleBackColor = true;
            this.checkBoxPast.CheckedChanged += new System.EventHandler(this.checkBoxPast_CheckedChanged);
            // 
            // dateTimePickerPast
            // 
            this.dateTimePickerPast.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dateTimePickerPast, "dateTimePickerPast");
            this.dateTimePickerPast.Name = "dateTimePickerPast";
            this.dateTimePickerPast.ValueChanged += new System.EventHandler(this.dateTimePickerPast_ValueChanged);
            // 
            // dateTimePickerFuture
            // 
            this.dateTimePickerFuture.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dateTimePickerFuture, "dateTimePickerFuture");
            this.dateTimePickerFuture.Name = "dateTimePickerFuture";
            this.dateTimePickerFuture.ValueChanged += new System.EventHandler(this.dateTimePickerFuture_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxDefaultPast);
            this.groupBox1.Controls.Add(this.labelDayFuture);
            this.groupBox1.Controls.Add(this.labelDayPast);
            this.groupBox1.Controls.Add(this.numericUpDownDefaultPast);
            this.groupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // comboBoxDefaultPast
            // 
            this.comboBoxDefaultPast.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxDefaultPast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxDefaultPast, "comboBoxDefaultPast");
            this.comboBoxDefaultPast.FormattingEnabled = true;
            this.comboBoxDefaultPast.Items.AddRange(new object[] {
            resources.GetString("comboBoxDefaultPast.Items"),
            resources.GetString("comboBoxDefaultPast.Items1"),
            resources.GetString("comboBoxDefaultPast.Items2"),
            resources.GetString("comboBoxDefaultPast.Items3"),
            resources.GetString("comboBoxDefaultPast.Items4")});
            this.comboBoxDefaultPast.Name = "comboBoxDefaultPast";
            this.comboBoxDefaultPast.TextChanged += new System.EventHandler(this.comboBoxDefaultPast_TextChanged);
            // 
            // labelDayFuture
            // 
            resources.ApplyResources(this.labelDayFuture, "labelDayFuture");
            this.labelDayFuture.Name = "labelDayFuture";
            // 
            // labelDayPast
            // 
            resources.ApplyResources(this.labelDayPast, "labelDayPast");
            this.labelDayPast.Name = "labelDayPast";
            // 
            // numericUpDownDefaultPast
            // 
            resources.ApplyResources(this.numericUpDownDefaultPast, "numericUpDownDefaultPast");
            this.numericUpDownDefaultPast.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownDefaultPast.Name = "numericUpDownDefaultPast";
            this.numericUpDownDefaultPast.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // checkBoxProbability
            // 
            resources.ApplyResources(this.checkBoxProbability, "checkBoxProbability");
            this.checkBoxProbability.Name = "checkBoxProbability";
            this.checkBoxProbability.UseVisualStyleBackColor = true;
            this.checkBoxProbability.CheckedChanged += new System.EventHandler(this.checkBoxProbability_CheckedChanged);
            // 
            // tabPageNumber
            // 
            this.tabPageNumber.Controls.Add(this.labelHours);
            this.tabPageNumber.Controls.Add(this.comboBoxMeasureNew);
            this.tabPageNumber.Controls.Add(this.label1);
            this.tabPageNumber.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPageNumber, "tabPageNumber");
            this.tabPageNumber.Name = "tabPageNumber";
            this.tabPageNumber.UseVisualStyleBackColor = true;
            // 
            // labelHours
            // 
            resources.ApplyResources(this.labelHours, "labelHours");
            this.labelHours.Name = "labelHours";
            // 
            // comboBoxMeasureNew
            // 
            this.comboBoxMeasureNew.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxMeasureNew.DisplayMember = "(none)";
            this.comboBoxMeasureNew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxMeasureNew, "comboBoxMeasureNew");
            this.comboBoxMeasureNew.FormattingEnabled = true;
            this.comboBoxMeasureNew.Name = "comboBoxMeasureNew";
            this.comboBoxMeasureNew.SelectedIndexChanged += new System.EventHandler(this.comboBoxMeasureNew_SelectedIndexChanged);
            this.comboBoxMeasureNew.SelectionChangeCommitted += new System.EventHandler(this.comboBoxMeasureNew_SelectionChangeCommitted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxCourse);
            this.groupBox2.Controls.Add(this.numericUpDownCoefficient);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.comboBoxTableBase);
            this.groupBox2.Controls.Add(this.checkBoxBase);
            this.groupBox2.Controls.Add(this.checkBoxCoefficient);
            this.groupBox2.Controls.Add(this.checkBoxInverse);
            this.groupBox2.Controls.Add(this.textBoxBaseSelect);
            this.groupBox2.Controls.Add(this.buttonBase);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.comboBoxBaseRate);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.comboBoxBaseDate);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBoxCourse
            // 
            resources.ApplyResources(this.checkBoxCourse, "checkBoxCourse");
            this.checkBoxCourse.Name = "checkBoxCourse";
            this.checkBoxCourse.UseVisualStyleBackColor = true;
            this.checkBoxCourse.CheckedChanged += new System.EventHandler(this.checkBoxCourse_CheckedChanged);
            // 
            // numericUpDownCoefficient
            // 
            this.numericUpDownCoefficient.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDownCoefficient, "numericUpDownCoefficient");
            this.numericUpDownCoefficient.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownCoefficient.Name = "numericUpDownCoefficient";
            this.numericUpDownCoefficient.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCoefficient.ValueChanged += new System.EventHandler(this.textBoxBase_TextChanged);
            this.numericUpDownCoefficient.Click += new System.EventHandler(this.numericUpDownCoefficient_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBoxTableBase
            // 
            this.comboBoxTableBase.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxTableBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxTableBase, "comboBoxTableBase");
            this.comboBoxTableBase.FormattingEnabled = true;
            this.comboBoxTableBase.Name = "comboBoxTableBase";
            this.comboBoxTableBase.SelectedIndexChanged += new System.EventHandler(this.comboBoxTableBase_SelectedIndexChanged);
            // 
            // checkBoxBase
            // 
            resources.ApplyResources(this.checkBoxBase, "checkBoxBase");
            this.checkBoxBase.Name = "checkBoxBase";
            this.checkBoxBase.UseVisualStyleBackColor = true;
            this.checkBoxBase.CheckedChanged += new System.EventHandler(this.checkBoxBase_CheckedChanged);
            // 
            // checkBoxCoefficient
            // 
            resources.ApplyResources(this.checkBoxCoefficient, "checkBoxCoefficient");
            this.checkBoxCoefficient.Name = "checkBoxCoefficient";
            this.checkBoxCoefficient.UseVisualStyleBackColor = true;
            this.checkBoxCoefficient.CheckedChanged += new System.EventHandler(this.textBoxBase_TextChanged);
            // 
            // checkBoxInverse
            // 
            resources.ApplyResources(this.checkBoxInverse, "checkBoxInverse");
            this.checkBoxInverse.Name = "checkBoxInverse";
            this.checkBoxInverse.UseVisualStyleBackColor = true;
            this.checkBoxInverse.CheckedChanged += new System.EventHandler(this.checkBoxInverse_CheckedChanged);
            this.checkBoxInverse.Click += new System.EventHandler(this.textBoxBase_TextChanged);
            // 
            // textBoxBaseSelect
            // 
            this.textBoxBaseSelect.BackColor = System.Drawing.SystemColors.Menu;
            resources.ApplyResources(this.textBoxBaseSelect, "textBoxBaseSelect");
            this.textBoxBaseSelect.Name = "textBoxBaseSelect";
            this.textBoxBaseSelect.ReadOnly = true;
            this.textBoxBaseSelect.TextChanged += new System.EventHandler(this.textBoxBaseSelect_TextChanged);
            // 
            // buttonBase
            // 
            resources.ApplyResources(this.buttonBase, "buttonBase");
            this.buttonBase.Name = "buttonBase";
            this.buttonBase.UseVisualStyleBackColor = true;
            this.buttonBase.Click += new System.EventHandler(this.buttonBase_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // comboBoxBaseRate
            // 
            this.comboBoxBaseRate.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxBaseRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxBaseRate, "comboBoxBaseRate");
            this.comboBoxBaseRate.FormattingEnabled = true;
            this.comboBoxBaseRate.Name = "comboBoxBaseRate";
            this.comboBoxBaseRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxBaseRate_SelectedIndexChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // comboBoxBaseDate
            // 
            this.comboBoxBaseDate.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxBaseDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxBaseDate, "comboBoxBaseDate");
            this.comboBoxBaseDate.FormattingEnabled = true;
            this.comboBoxBaseDate.Name = "comboBoxBaseDate";
            this.comboBoxBaseDate.SelectedIndexChanged += new System.EventHandler(this.comboBoxBaseDate_SelectedIndexChanged);
            // 
            // tabPageWWW
            // 
            this.tabPageWWW.Controls.Add(this.labelServer);
            this.tabPageWWW.Controls.Add(this.comboBoxServer);
            this.tabPageWWW.Controls.Add(this.checkBoxRefuse);
            this.tabPageWWW.Controls.Add(this.checkBoxNoneImage);
            this.tabPageWWW.Controls.Add(this.labelMinutes);
            this.tabPageWWW.Controls.Add(this.numericUpDownMinutes);
            this.tabPageWWW.Controls.Add(this.labelCheckMail);
            this.tabPageWWW.Controls.Add(this.checkBoxOnlyFriend);
            this.tabPageWWW.Controls.Add(this.checkBoxAlienImage);
            this.tabPageWWW.Controls.Add(this.labelFriend);
            this.tabPageWWW.Controls.Add(this.labelBan);
            this.tabPageWWW.Controls.Add(this.dataGridViewFriend);
            this.tabPageWWW.Controls.Add(this.dataGridViewBan);
            resources.ApplyResources(this.tabPageWWW, "tabPageWWW");
            this.tabPageWWW.Name = "tabPageWWW";
            this.tabPageWWW.UseVisualStyleBackColor = true;
            // 
            // labelServer
            // 
            resources.ApplyResources(this.labelServer, "labelServer");
            this.labelServer.Name = "labelServer";
            // 
            // comboBoxServer
            // 
            this.comboBoxServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxServer, "comboBoxServer");
            this.comboBoxServer.FormattingEnabled = true;
            this.comboBoxServer.Name = "comboBoxServer";
            this.comboBoxServer.SelectedIndexChanged += new System.EventHandler(this.comboBoxServer_SelectedIndexChanged);
            // 
            // checkBoxRefuse
            // 
            resources.ApplyResources(this.checkBoxRefuse, "checkBoxRefuse");
            this.checkBoxRefuse.Name = "checkBoxRefuse";
            this.checkBoxRefuse.UseVisualStyleBackColor = true;
            this.checkBoxRefuse.CheckedChanged += new System.EventHandler(this.checkBoxRefuse_CheckedChanged);
            // 
            // checkBoxNoneImage
            // 
            resources.ApplyResources(this.checkBoxNoneImage, "checkBoxNoneImage");
            this.checkBoxNoneImage.Name = "checkBoxNoneImage";
            this.checkBoxNoneImage.UseVisualStyleBackColor = true;
            this.checkBoxNoneImage.CheckedChanged += new System.EventHandler(this.checkBoxNoneImage_CheckedChanged);
            // 
            // labelMinutes
            // 
            resources.ApplyResources(this.labelMinutes, "labelMinutes");
            this.labelMinutes.Name = "labelMinutes";
            // 
            // numericUpDownMinutes
            // 
            resources.ApplyResources(this.numericUpDownMinutes, "numericUpDownMinutes");
            this.numericUpDownMinutes.Maximum = new decimal(new int[] {
            720,
            0,
            0,
            0});
            this.numericUpDownMinutes.Name = "numericUpDownMinutes";
            this.numericUpDownMinutes.Tag = "0";
            this.numericUpDownMinutes.ValueChanged += new System.EventHandler(this.numericUpDownMinutes_ValueChanged);
            // 
            // labelCheckMail
            // 
            resources.ApplyResources(this.labelCheckMail, "labelCheckMail");
            this.labelCheckMail.Name = "labelCheckMail";
            // 
            // checkBoxOnlyFriend
            // 
            resources.ApplyResources(this.checkBoxOnlyFriend, "checkBoxOnlyFriend");
            this.checkBoxOnlyFriend.Name = "checkBoxOnlyFriend";
            this.checkBoxOnlyFriend.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlienImage
            // 
            resources.ApplyResources(this.checkBoxAlienImage, "checkBoxAlienImage");
            this.checkBoxAlienImage.Name = "checkBoxAlienImage";
            this.checkBoxAlienImage.UseVisualStyleBackColor = true;
            this.checkBoxAlienImage.CheckedChanged += new System.EventHandler(this.checkBoxAlienImage_CheckedChanged);
            // 
            // labelFriend
            // 
            resources.ApplyResources(this.labelFriend, "labelFriend");
            this.labelFriend.Name = "labelFriend";
            // 
            // labelBan
            // 
            resources.ApplyResources(this.labelBan, "labelBan");
            this.labelBan.Name = "labelBan";
            // 
            // dataGridViewFriend
            // 
            this.dataGridViewFriend.AllowUserToResizeColumns = false;
            this.dataGridViewFriend.AllowUserToResizeRows = false;
            this.dataGridViewFriend.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewFriend.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewFriend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFriend.ColumnHeadersVisible = false;
            this.dataGridViewFriend.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.dataGridViewFriend, "dataGridViewFriend");
            this.dataGridViewFriend.Name = "dataGridViewFriend";
            this.dataGridViewFriend.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewFriend.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFriend.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewFriend_CellBeginEdit);
            this.dataGridViewFriend.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewFriend_UserAddedRow);
            this.dataGridViewFriend.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridViewFriend_UserDeletingRow);
            // 
            // dataGridViewBan
            // 
            this.dataGridViewBan.AllowUserToResizeColumns = false;
            this.dataGridViewBan.AllowUserToResizeRows = false;
            this.dataGridViewBan.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewBan.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewBan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBan.ColumnHeadersVisible = false;
            this.dataGridViewBan.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.dataGridViewBan, "dataGridViewBan");
            this.dataGridViewBan.Name = "dataGridViewBan";
            this.dataGridViewBan.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewBan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBan.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewBan_CellBeginEdit);
            this.dataGridViewBan.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBan_CellValueChanged);
            this.dataGridViewBan.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewBan_UserAddedRow);
            this.dataGridViewBan.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewBan_UserDeletedRow);
            // 
            // tabPageOperation
            // 
            this.tabPageOperation.Controls.Add(this.checkBoxFactPlan);
            this.tabPageOperation.Controls.Add(this.checkBoxFileIcon);
            this.tabPageOperation.Controls.Add(this.checkBoxAutoAction);
            this.tabPageOperation.Controls.Add(this.comboBoxDateTime);
            this.tabPageOperation.Controls.Add(this.label11);
            this.tabPageOperation.Controls.Add(this.groupBox5);
            this.tabPageOperation.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPageOperation, "tabPageOperation");
            this.tabPageOperation.Name = "tabPageOperation";
            this.tabPageOperation.UseVisualStyleBackColor = true;
            // 
            // checkBoxFactPlan
            // 
            resources.ApplyResources(this.checkBoxFactPlan, "checkBoxFactPlan");
            this.checkBoxFactPlan.Name = "checkBoxFactPlan";
            this.checkBoxFactPlan.UseVisualStyleBackColor = true;
            this.checkBoxFactPlan.CheckedChanged += new System.EventHandler(this.checkBoxFactPlan_CheckedChanged);
            // 
            // checkBoxFileIcon
            // 
            resources.ApplyResources(this.checkBoxFileIcon, "checkBoxFileIcon");
            this.checkBoxFileIcon.Name = "checkBoxFileIcon";
            this.checkBoxFileIcon.UseVisualStyleBackColor = true;
            this.checkBoxFileIcon.CheckedChanged += new System.EventHandler(this.checkBoxFileIcon_CheckedChanged);
            // 
            // checkBoxAutoAction
            // 
            resources.ApplyResources(this.checkBoxAutoAction, "checkBoxAutoAction");
            this.checkBoxAutoAction.Name = "checkBoxAutoAction";
            this.checkBoxAutoAction.UseVisualStyleBackColor = true;
            this.checkBoxAutoAction.CheckedChanged += new System.EventHandler(this.checkBoxAutoAction_CheckedChanged);
            // 
            // comboBoxDateTime
            // 
            this.comboBoxDateTime.BackColor = System.Drawing.SystemColors.Menu;
            this.comboBoxDateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxDateTime, "comboBoxDateTime");
            this.comboBoxDateTime.FormattingEnabled = true;
            this.comboBoxDateTime.Items.AddRange(new object[] {
            resources.GetString("comboBoxDateTime.Items"),
            resources.GetString("comboBoxDateTime.Items1"),
            resources.GetString("comboBoxDateTime.Items2"),
            resources.GetString("comboBoxDateTime.Items3"),
            resources.GetString("comboBoxDateTime.Items4"),
            resources.GetString("comboBoxDateTime.Items5")});
            this.comboBoxDateTime.Name = "comboBoxDateTime";
            this.comboBoxDateTime.SelectedIndexChanged += new System.EventHandler(this.comboBoxDateTime_SelectedIndexChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButtonTwoClick);
            this.groupBox5.Controls.Add(this.radioButtonOneClick);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // radioButtonTwoClick
            // 
            resources.ApplyResources(this.radioButtonTwoClick, "radioButtonTwoClick");
            this.radioButtonTwoClick.Name = "radioButtonTwoClick";
            this.radioButtonTwoClick.TabStop = true;
            this.radioButtonTwoClick.UseVisualStyleBackColor = true;
            this.radioButtonTwoClick.CheckedChanged += new System.EventHandler(this.radioButtonTwoClick_CheckedChanged);
            // 
            // radioButtonOneClick
            // 
            resources.ApplyResources(this.radioButtonOneClick, "radioButtonOneClick");
            this.radioButtonOneClick.Checked = true;
            this.radioButtonOneClick.Name = "radioButtonOneClick";
            this.radioButtonOneClick.TabStop = true;
            this.radioButtonOneClick.UseVisualStyleBackColor = true;
            this.radioButtonOneClick.CheckedChanged += new System.EventHandler(this.radioButtonOneClick_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioButtonReport);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.radioButtonLastEntries);
            this.groupBox6.Controls.Add(this.numericUpDownLastEntries);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // radioButtonReport
            // 
            this.radioButtonReport.Checked = true;
            resources.ApplyResources(this.radioButtonReport, "radioButtonReport");
            this.radioButtonReport.Name = "radioButtonReport";
            this.radioButtonReport.TabStop = true;
            this.radioButtonReport.UseVisualStyleBackColor = true;
            this.radioButtonReport.CheckedChanged += new System.EventHandler(this.radioButtonReport_CheckedChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // radioButtonLastEntries
            // 
            resources.ApplyResources(this.radioButtonLastEntries, "radioButtonLastEntries");
            this.radioButtonLastEntries.Name = "radioButtonLastEntries";
            this.radioButtonLastEntries.TabStop = true;
            this.radioButtonLastEntries.UseVisualStyleBackColor = true;
            this.radioButtonLastEntries.CheckedChanged += new System.EventHandler(this.radioButtonLastEntries_CheckedChanged);
            // 
            // numericUpDownLastEntries
            // 
            this.numericUpDownLastEntries.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDownLastEntries, "numericUpDownLastEntries");
            this.numericUpDownLastEntries.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownLastEntries.Name = "numericUpDownLastEntries";
            this.numericUpDownLastEntries.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownLastEntries.ValueChanged += new System.EventHandler(this.numericUpDownLastEntries_ValueChanged);
            this.numericUpDownLastEntries.Click += new System.EventHandler(this.numericUpDownLastEntries_Click);
            this.numericUpDownLastEntries.Enter += new System.EventHandler(this.numericUpDownLastEntries_Enter);
            // 
            // checkBoxPlanFactAction
            // 
            resources.ApplyResources(this.checkBoxPlanFactAction, "checkBoxPlanFactAction");
            this.checkBoxPlanFactAction.Name = "checkBoxPlanFactAction";
            this.checkBoxPlanFactAction.UseVisualStyleBackColor = true;
            this.checkBoxPlanFactAction.CheckedChanged += new System.EventHandler(this.checkBoxPlanFactAction_CheckedChanged);
            // 
            // buttonDictionary
            // 
            resources.ApplyResources(this.buttonDictionary, "buttonDictionary");
            this.buttonDictionary.Name = "buttonDictionary";
            this.buttonDictionary.UseVisualStyleBackColor = true;
            this.buttonDictionary.Click += new System.EventHandler(this.buttonDictionary_Click_1);
            // 
            // ParametersForm
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.checkBoxPlanFactAction);
            this.Controls.Add(this.buttonDictionary);
            this.Controls.Add(this.tabControlParameter);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParametersForm";
            this.Load += new System.EventHandler(this.ParametersForm_Load);
            this.Click += new System.EventHandler(this.ParametersForm_Click);
            this.tabControlParameter.ResumeLayout(false);
            this.tabPageSystem.ResumeLayout(false);
            this.tabPageSystem.PerformLayout();
            this.groupBoxAutoOperation.ResumeLayout(false);
            this.groupBoxAutoOperation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOnlyObjects)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPageReport.ResumeLayout(false);
            this.tabPageReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultFuture)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultPast)).EndInit();
            this.tabPageNumber.ResumeLayout(false);
            this.tabPageNumber.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCoefficient)).EndInit();
            this.tabPageWWW.ResumeLayout(false);
            this.tabPageWWW.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFriend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBan)).EndInit();
            this.tabPageOperation.ResumeLayout(false);
            this.tabPageOperation.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLastEntries)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxCarantine;
        private System.Windows.Forms.CheckBox checkBoxOnlyObjects;
        private System.Windows.Forms.Button Ok;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.TabControl tabControlParameter;
        private System.Windows.Forms.TabPage tabPageSystem;
        private System.Windows.Forms.TabPage tabPageReport;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox checkBoxFutureTotal;
        private System.Windows.Forms.CheckBox checkBoxPastTotal;
        private System.Windows.Forms.CheckBox checkBoxFuture;
        private System.Windows.Forms.CheckBox checkBoxFutureMinus;
        private System.Windows.Forms.CheckBox checkBoxFuturePlus;
        private System.Windows.Forms.CheckBox checkBoxNow;
        private System.Windows.Forms.CheckBox checkBoxPastMinus;
        private System.Windows.Forms.CheckBox checkBoxPastPlus;
        private System.Windows.Forms.CheckBox checkBoxPast;
        private System.Windows.Forms.DateTimePicker dateTimePickerNow;
        private System.Windows.Forms.CheckBox checkBoxProbability;
        private System.Windows.Forms.DataGridView dataGridViewOnlyObjects;
        private System.Windows.Forms.CheckBox checkBoxAutomaticJoint;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem добавитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem изменитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem удалитьToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDownDefaultPast;
        private System.Windows.Forms.ComboBox comboBoxDefaultPast;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownDefaultFuture;
        private System.Windows.Forms.ComboBox comboBoxDefaultFuture;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelDayPast;
        private System.Windows.Forms.Label labelDayFuture;
        private System.Windows.Forms.CheckBox checkBoxEmptyRows;
        private System.Windows.Forms.GroupBox groupBoxAutoOperation;
        private System.Windows.Forms.Button buttonDictionary;
        private System.Windows.Forms.TabPage tabPageOperation;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numericUpDownLastEntries;
        private System.Windows.Forms.RadioButton radioButtonLastEntries;
        private System.Windows.Forms.RadioButton radioButtonReport;
        private System.Windows.Forms.ComboBox comboBoxTurnover;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxPlanFuture;
        private System.Windows.Forms.CheckBox checkBoxPlanFutureTotal;
        private System.Windows.Forms.CheckBox checkBoxPlanPastTotal;
        private System.Windows.Forms.CheckBox checkBoxPlanPast;
        private System.Windows.Forms.Label labelPlan;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPageNumber;
        private System.Windows.Forms.NumericUpDown numericUpDownCoefficient;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button buttonBase;
        private System.Windows.Forms.TextBox textBoxBaseSelect;
        private System.Windows.Forms.ComboBox comboBoxBaseRate;
        private System.Windows.Forms.ComboBox comboBoxBaseDate;
        private System.Windows.Forms.CheckBox checkBoxPlanNow;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButtonTwoClick;
        private System.Windows.Forms.RadioButton radioButtonOneClick;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox checkBoxPlanFutureMinus;
        private System.Windows.Forms.CheckBox checkBoxPlanFuturePlus;
        private System.Windows.Forms.CheckBox checkBoxPlanPastMinus;
        private System.Windows.Forms.CheckBox checkBoxPlanPastPlus;
        private System.Windows.Forms.CheckBox checkBoxFactPlan;
        private System.Windows.Forms.CheckBox checkBoxPlanFactAction;
        private System.Windows.Forms.ComboBox comboBoxMeasureNew;
        private System.Windows.Forms.CheckBox checkBoxFileIcon;
        private System.Windows.Forms.CheckBox checkBoxInverse;
        private System.Windows.Forms.CheckBox checkBoxBase;
        private System.Windows.Forms.CheckBox checkBoxCoefficient;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxTableBase;
        private System.Windows.Forms.ComboBox comboBoxDateTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox checkBoxJoinAfterOk;
        private System.Windows.Forms.CheckBox checkBoxAutoAction;
        private System.Windows.Forms.CheckBox checkBoxCourse;
        private System.Windows.Forms.DateTimePicker dateTimePickerPast;
        private System.Windows.Forms.DateTimePicker dateTimePickerFuture;
        private System.Windows.Forms.Label labelHours;
        private System.Windows.Forms.TabPage tabPageWWW;
        private System.Windows.Forms.Label labelFriend;
        private System.Windows.Forms.Label labelBan;
        private System.Windows.Forms.DataGridView dataGridViewFriend;
        private System.Windows.Forms.DataGridView dataGridViewBan;
        private System.Windows.Forms.CheckBox checkBoxAlienImage;
        private System.Windows.Forms.Label labelMinutes;
        private System.Windows.Forms.NumericUpDown numericUpDownMinutes;
        private System.Windows.Forms.Label labelCheckMail;
        private System.Windows.Forms.CheckBox checkBoxOnlyFriend;
        private System.Windows.Forms.CheckBox checkBoxNoneImage;
        private System.Windows.Forms.Label labelServer;
        private System.Windows.Forms.ComboBox comboBoxServer;
        private System.Windows.Forms.CheckBox checkBoxRefuse;
    }
}
