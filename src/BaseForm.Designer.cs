namespace PrivoRio
{
    partial class BaseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewLink = new System.Windows.Forms.DataGridView();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxPathCurrentBase = new System.Windows.Forms.TextBox();
            this.buttonSelectBase = new System.Windows.Forms.Button();
            this.listBoxAllFields = new System.Windows.Forms.ListBox();
            this.listBoxSelectedFields = new System.Windows.Forms.ListBox();
            this.Cancel = new System.Windows.Forms.Button();
            this.Ok = new System.Windows.Forms.Button();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonRight = new System.Windows.Forms.Button();
            this.comboBoxFieldCurrentBase = new System.Windows.Forms.ComboBox();
            this.comboBoxTable = new System.Windows.Forms.ComboBox();
            this.comboBoxStartField = new System.Windows.Forms.ComboBox();
            this.myToolStripAfter = new System.Windows.Forms.ToolStrip();
            this.outputPlusToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.outputMinusToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.label7 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageObject = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPageOperation = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxStartField2 = new System.Windows.Forms.ComboBox();
            this.comboBoxFieldCurrentBase2 = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.outputPlusToolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.outputMinusToolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.listBoxSelectedFields2 = new System.Windows.Forms.ListBox();
            this.buttonRight2 = new System.Windows.Forms.Button();
            this.textBoxPathCurrentBase2 = new System.Windows.Forms.TextBox();
            this.listBoxAllFields2 = new System.Windows.Forms.ListBox();
            this.buttonSelectBase2 = new System.Windows.Forms.Button();
            this.buttonLeft2 = new System.Windows.Forms.Button();
            this.dataGridViewLink2 = new System.Windows.Forms.DataGridView();
            this.Number2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBoxTable2 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLink)).BeginInit();
            this.myToolStripAfter.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageObject.SuspendLayout();
            this.tabPageOperation.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLink2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewLink
            // 
            resources.ApplyResources(this.dataGridViewLink, "dataGridViewLink");
            this.dataGridViewLink.AllowUserToAddRows = false;
            this.dataGridViewLink.AllowUserToDeleteRows = false;
            this.dataGridViewLink.AllowUserToResizeColumns = false;
            this.dataGridViewLink.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLink.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLink.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLink.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number});
            this.dataGridViewLink.MultiSelect = false;
            this.dataGridViewLink.Name = "dataGridViewLink";
            this.dataGridViewLink.ReadOnly = true;
            this.dataGridViewLink.RowHeadersVisible = false;
            this.dataGridViewLink.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLink.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLink_CellValueChanged);
            this.dataGridViewLink.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewLink_DataBindingComplete);
            this.dataGridViewLink.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLink_RowLeave);
            this.dataGridViewLink.SelectionChanged += new System.EventHandler(this.dataGridViewLink_SelectionChanged);
            // 
            // Number
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Number.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Number, "Number");
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            this.Number.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // textBoxPathCurrentBase
            // 
            resources.ApplyResources(this.textBoxPathCurrentBase, "textBoxPathCurrentBase");
            this.textBoxPathCurrentBase.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxPathCurrentBase.Name = "textBoxPathCurrentBase";
            this.textBoxPathCurrentBase.ReadOnly = true;
            this.textBoxPathCurrentBase.TextChanged += new System.EventHandler(this.textBoxPathCurrentBase_TextChanged);
            // 
            // buttonSelectBase
            // 
            resources.ApplyResources(this.buttonSelectBase, "buttonSelectBase");
            this.buttonSelectBase.Name = "buttonSelectBase";
            this.buttonSelectBase.UseVisualStyleBackColor = true;
            this.buttonSelectBase.Click += new System.EventHandler(this.button1_Click);
            // 
            // listBoxAllFields
            // 
            resources.ApplyResources(this.listBoxAllFields, "listBoxAllFields");
            this.listBoxAllFields.BackColor = System.Drawing.SystemColors.Control;
            this.listBoxAllFields.FormattingEnabled = true;
            this.listBoxAllFields.Name = "listBoxAllFields";
            this.listBoxAllFields.Click += new System.EventHandler(this.listBoxAllFields_Click);
            this.listBoxAllFields.SelectedIndexChanged += new System.EventHandler(this.listBoxAllFields_SelectedIndexChanged);
            // 
            // listBoxSelectedFields
            // 
            resources.ApplyResources(this.listBoxSelectedFields, "listBoxSelectedFields");
            this.listBoxSelectedFields.BackColor = System.Drawing.SystemColors.Control;
            this.listBoxSelectedFields.FormattingEnabled = true;
            this.listBoxSelectedFields.Name = "listBoxSelectedFields";
            this.listBoxSelectedFields.Click += new System.EventHandler(this.listBoxSelectedFields_Click);
            this.listBoxSelectedFields.SelectedIndexChanged += new System.EventHandler(this.listBoxSelectedFields_SelectedIndexChanged);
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
            // buttonLeft
            // 
            resources.ApplyResources(this.buttonLeft, "buttonLeft");
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.UseVisualStyleBackColor = true;
            this.buttonLeft.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonRight
            // 
            resources.ApplyResources(this.buttonRight, "buttonRight");
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.UseVisualStyleBackColor = true;
            this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
            // 
            // comboBoxFieldCurrentBase
            // 
            resources.ApplyResources(this.comboBoxFieldCurrentBase, "comboBoxFieldCurrentBase");
            this.comboBoxFieldCurrentBase.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxFieldCurrentBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFieldCurrentBase.FormattingEnabled = true;
            this.comboBoxFieldCurrentBase.Name = "comboBoxFieldCurrentBase";
            this.comboBoxFieldCurrentBase.SelectedIndexChanged += new System.EventHandler(this.comboBoxFieldCurrentBase_SelectedIndexChanged_1);
            this.comboBoxFieldCurrentBase.SelectionChangeCommitted += new System.EventHandler(this.comboBoxFieldCurrentBase_SelectionChangeCommitted);
            // 
            // comboBoxTable
            // 
            resources.ApplyResources(this.comboBoxTable, "comboBoxTable");
            this.comboBoxTable.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTable.FormattingEnabled = true;
            this.comboBoxTable.Name = "comboBoxTable";
            this.comboBoxTable.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTable_SelectionChangeCommitted_1);
            // 
            // comboBoxStartField
            // 
            resources.ApplyResources(this.comboBoxStartField, "comboBoxStartField");
            this.comboBoxStartField.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxStartField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartField.FormattingEnabled = true;
            this.comboBoxStartField.Name = "comboBoxStartField";
            this.comboBoxStartField.SelectedIndexChanged += new System.EventHandler(this.comboBoxStartField_SelectedIndexChanged);
            // 
            // myToolStripAfter
            // 
            resources.ApplyResources(this.myToolStripAfter, "myToolStripAfter");
            this.myToolStripAfter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStripAfter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.outputPlusToolStripButton,
            this.outputMinusToolStripButton});
            this.myToolStripAfter.Name = "myToolStripAfter";
            // 
            // outputPlusToolStripButton
            // 
            resources.ApplyResources(this.outputPlusToolStripButton, "outputPlusToolStripButton");
            this.outputPlusToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.outputPlusToolStripButton.Name = "outputPlusToolStripButton";
            this.outputPlusToolStripButton.Click += new System.EventHandler(this.outputPlusToolStripButton_Click);
            // 
            // outputMinusToolStripButton
            // 
            resources.ApplyResources(this.outputMinusToolStripButton, "outputMinusToolStripButton");
            this.outputMinusToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.outputMinusToolStripButton.Name = "outputMinusToolStripButton";
            this.outputMinusToolStripButton.Click += new System.EventHandler(this.outputMinusToolStripButton_Click_1);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageObject);
            this.tabControl1.Controls.Add(this.tabPageOperation);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageObject
            // 
            resources.ApplyResources(this.tabPageObject, "tabPageObject");
            this.tabPageObject.BackColor = System.Drawing.SystemColors.Window;
            this.tabPageObject.Controls.Add(this.label8);
            this.tabPageObject.Controls.Add(this.label5);
            this.tabPageObject.Controls.Add(this.comboBoxStartField);
            this.tabPageObject.Controls.Add(this.label1);
            this.tabPageObject.Controls.Add(this.comboBoxTable);
            this.tabPageObject.Controls.Add(this.label3);
            this.tabPageObject.Controls.Add(this.comboBoxFieldCurrentBase);
            this.tabPageObject.Controls.Add(this.label6);
            this.tabPageObject.Controls.Add(this.dataGridViewLink);
            this.tabPageObject.Controls.Add(this.label2);
            this.tabPageObject.Controls.Add(this.myToolStripAfter);
            this.tabPageObject.Controls.Add(this.buttonLeft);
            this.tabPageObject.Controls.Add(this.buttonSelectBase);
            this.tabPageObject.Controls.Add(this.listBoxSelectedFields);
            this.tabPageObject.Controls.Add(this.listBoxAllFields);
            this.tabPageObject.Controls.Add(this.textBoxPathCurrentBase);
            this.tabPageObject.Controls.Add(this.buttonRight);
            this.tabPageObject.Name = "tabPageObject";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.SystemColors.Window;
            this.label8.Name = "label8";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.SystemColors.Window;
            this.label5.Name = "label5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.Window;
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.SystemColors.Window;
            this.label3.Name = "label3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.SystemColors.Window;
            this.label6.Name = "label6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.SystemColors.Window;
            this.label2.Name = "label2";
            // 
            // tabPageOperation
            // 
            resources.ApplyResources(this.tabPageOperation, "tabPageOperation");
            this.tabPageOperation.BackColor = System.Drawing.SystemColors.Window;
            this.tabPageOperation.Controls.Add(this.label4);
            this.tabPageOperation.Controls.Add(this.label9);
            this.tabPageOperation.Controls.Add(this.label10);
            this.tabPageOperation.Controls.Add(this.label11);
            this.tabPageOperation.Controls.Add(this.label12);
            this.tabPageOperation.Controls.Add(this.label13);
            this.tabPageOperation.Controls.Add(this.comboBoxStartField2);
            this.tabPageOperation.Controls.Add(this.comboBoxFieldCurrentBase2);
            this.tabPageOperation.Controls.Add(this.toolStrip1);
            this.tabPageOperation.Controls.Add(this.listBoxSelectedFields2);
            this.tabPageOperation.Controls.Add(this.buttonRight2);
            this.tabPageOperation.Controls.Add(this.textBoxPathCurrentBase2);
            this.tabPageOperation.Controls.Add(this.listBoxAllFields2);
            this.tabPageOperation.Controls.Add(this.buttonSelectBase2);
            this.tabPageOperation.Controls.Add(this.buttonLeft2);
            this.tabPageOperation.Controls.Add(this.dataGridViewLink2);
            this.tabPageOperation.Controls.Add(this.comboBoxTable2);
            this.tabPageOperation.Name = "tabPageOperation";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.SystemColors.Window;
            this.label4.Name = "label4";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.SystemColors.Window;
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.SystemColors.Window;
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.SystemColors.Window;
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.SystemColors.Window;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.SystemColors.Window;
            this.label13.Name = "label13";
            // 
            // comboBoxStartField2
            // 
            resources.ApplyResources(this.comboBoxStartField2, "comboBoxStartField2");
            this.comboBoxStartField2.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxStartField2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartField2.FormattingEnabled = true;
            this.comboBoxStartField2.Name = "comboBoxStartField2";
            this.comboBoxStartField2.SelectedIndexChanged += new System.EventHandler(this.comboBoxStartField2_SelectedIndexChanged);
            // 
            // comboBoxFieldCurrentBase2
            // 
            resources.ApplyResources(this.comboBoxFieldCurrentBase2, "comboBoxFieldCurrentBase2");
            this.comboBoxFieldCurrentBase2.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxFieldCurrentBase2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFieldCurrentBase2.FormattingEnabled = true;
            this.comboBoxFieldCurrentBase2.Name = "comboBoxFieldCurrentBase2";
            this.comboBoxFieldCurrentBase2.SelectedIndexChanged += new System.EventHandler(this.comboBoxFieldCurrentBase2_SelectedIndexChanged_2);
            this.comboBoxFieldCurrentBase2.SelectionChangeCommitted += new System.EventHandler(this.comboBoxFieldCurrentBase2_SelectionChangeCommitted);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.outputPlusToolStripButton2,
            this.outputMinusToolStripButton2});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // outputPlusToolStripButton2
            // 
            resources.ApplyResources(this.outputPlusToolStripButton2, "outputPlusToolStripButton2");
            this.outputPlusToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.outputPlusToolStripButton2.Name = "outputPlusToolStripButton2";
            this.outputPlusToolStripButton2.Click += new System.EventHandler(this.outputPlusToolStripButton2_Click);
            // 
            // outputMinusToolStripButton2
            // 
            resources.ApplyResources(this.outputMinusToolStripButton2, "outputMinusToolStripButton2");
            this.outputMinusToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.outputMinusToolStripButton2.Name = "outputMinusToolStripButton2";
            this.outputMinusToolStripButton2.Click += new System.EventHandler(this.outputMinusToolStripButton2_Click);
            // 
            // listBoxSelectedFields2
            // 
            resources.ApplyResources(this.listBoxSelectedFields2, "listBoxSelectedFields2");
            this.listBoxSelectedFields2.BackColor = System.Drawing.SystemColors.Control;
            this.listBoxSelectedFields2.FormattingEnabled = true;
            this.listBoxSelectedFields2.Name = "listBoxSelectedFields2";
            this.listBoxSelectedFields2.Click += new System.EventHandler(this.listBoxSelectedFields2_Click);
            this.listBoxSelectedFields2.SelectedIndexChanged += new System.EventHandler(this.listBoxSelectedFields2_SelectedIndexChanged);
            // 
            // buttonRight2
            // 
            resources.ApplyResources(this.buttonRight2, "buttonRight2");
            this.buttonRight2.Name = "buttonRight2";
            this.buttonRight2.UseVisualStyleBackColor = true;
            this.buttonRight2.Click += new System.EventHandler(this.buttonRight2_Click);
            // 
            // textBoxPathCurrentBase2
            // 
            resources.ApplyResources(this.textBoxPathCurrentBase2, "textBoxPathCurrentBase2");
            this.textBoxPathCurrentBase2.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxPathCurrentBase2.Name = "textBoxPathCurrentBase2";
            this.textBoxPathCurrentBase2.ReadOnly = true;
            this.textBoxPathCurrentBase2.TextChanged += new System.EventHandler(this.textBoxPathCurrentBase2_TextChanged);
            // 
            // listBoxAllFields2
            // 
            resources.ApplyResources(this.listBoxAllFields2, "listBoxAllFields2");
            this.listBoxAllFields2.BackColor = System.Drawing.SystemColors.Control;
            this.listBoxAllFields2.FormattingEnabled = true;
            this.listBoxAllFields2.Name = "listBoxAllFields2";
            this.listBoxAllFields2.Click += new System.EventHandler(this.listBoxAllFields2_Click);
            this.listBoxAllFields2.SelectedIndexChanged += new System.EventHandler(this.listBoxAllFields2_SelectedIndexChanged);
            // 
            // buttonSelectBase2
            // 
            resources.ApplyResources(this.buttonSelectBase2, "buttonSelectBase2");
            this.buttonSelectBase2.Name = "buttonSelectBase2";
            this.buttonSelectBase2.UseVisualStyleBackColor = true;
            this.buttonSelectBase2.Click += new System.EventHandler(this.buttonSelectBase2_Click);
            // 
            // buttonLeft2
            // 
            resources.ApplyResources(this.buttonLeft2, "buttonLeft2");
            this.buttonLeft2.Name = "buttonLeft2";
            this.buttonLeft2.UseVisualStyleBackColor = true;
            this.buttonLeft2.Click += new System.EventHandler(this.buttonLeft2_Click);
            // 
            // dataGridViewLink2
            // 
            resources.ApplyResources(this.dataGridViewLink2, "dataGridViewLink2");
            this.dataGridViewLink2.AllowUserToAddRows = false;
            this.dataGridViewLink2.AllowUserToDeleteRows = false;
            this.dataGridViewLink2.AllowUserToResizeColumns = false;
            this.dataGridViewLink2.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLink2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLink2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLink2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number2});
            this.dataGridViewLink2.MultiSelect = false;
            this.dataGridViewLink2.Name = "dataGridViewLink2";
            this.dataGridViewLink2.ReadOnly = true;
            this.dataGridViewLink2.RowHeadersVisible = false;
            this.dataGridViewLink2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLink2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLink2_CellValueChanged);
            this.dataGridViewLink2.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewLink2_DataBindingComplete);
            this.dataGridViewLink2.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLink2_RowLeave);
            this.dataGridViewLink2.SelectionChanged += new System.EventHandler(this.dataGridViewLink2_SelectionChanged);
            // 
            // Number2
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Number2.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Number2, "Number2");
            this.Number2.Name = "Number2";
            this.Number2.ReadOnly = true;
            this.Number2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // comboBoxTable2
            // 
            resources.ApplyResources(this.comboBoxTable2, "comboBoxTable2");
            this.comboBoxTable2.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxTable2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTable2.FormattingEnabled = true;
            this.comboBoxTable2.Name = "comboBoxTable2";
            this.comboBoxTable2.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTable2_SelectionChangeCommitted_1);
            // 
            // BaseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BaseForm_FormClosed);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.BaseForm_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLink)).EndInit();
            this.myToolStripAfter.ResumeLayout(false);
            this.myToolStripAfter.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageObject.ResumeLayout(false);
            this.tabPageObject.PerformLayout();
            this.tabPageOperation.ResumeLayout(false);
            this.tabPageOperation.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLink2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridViewLink;
        private System.Windows.Forms.TextBox textBoxPathCurrentBase;
        private System.Windows.Forms.Button buttonSelectBase;
        private System.Windows.Forms.ListBox listBoxAllFields;
        private System.Windows.Forms.ListBox listBoxSelectedFields;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button Ok;
        private System.Windows.Forms.Button buttonLeft;
        private System.Windows.Forms.Button buttonRight;
        private System.Windows.Forms.ComboBox comboBoxFieldCurrentBase;
        private System.Windows.Forms.ComboBox comboBoxTable;
        private System.Windows.Forms.ToolStrip myToolStripAfter;
        private System.Windows.Forms.ToolStripButton outputPlusToolStripButton;
        private System.Windows.Forms.ToolStripButton outputMinusToolStripButton;
        private System.Windows.Forms.ComboBox comboBoxStartField;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageOperation;
        private System.Windows.Forms.TabPage tabPageObject;
        private System.Windows.Forms.ComboBox comboBoxStartField2;
        private System.Windows.Forms.ComboBox comboBoxFieldCurrentBase2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton outputPlusToolStripButton2;
        private System.Windows.Forms.ToolStripButton outputMinusToolStripButton2;
        private System.Windows.Forms.ListBox listBoxSelectedFields2;
        private System.Windows.Forms.Button buttonRight2;
        private System.Windows.Forms.TextBox textBoxPathCurrentBase2;
        private System.Windows.Forms.ListBox listBoxAllFields2;
        private System.Windows.Forms.Button buttonSelectBase2;
        private System.Windows.Forms.Button buttonLeft2;
        private System.Windows.Forms.DataGridView dataGridViewLink2;
        private System.Windows.Forms.ComboBox comboBoxTable2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
    }
}
