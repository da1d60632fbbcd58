namespace PrivoRio
{
    partial class PropertyForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyForm));
            this.tabControlProperty = new System.Windows.Forms.TabControl();
            this.tabPageObjects = new System.Windows.Forms.TabPage();
            this.textBoxID = new System.Windows.Forms.TextBox();
            this.buttonEditID = new System.Windows.Forms.Button();
            this.labelID = new System.Windows.Forms.Label();
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridViewObject = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageOperations = new System.Windows.Forms.TabPage();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.buttonDown2 = new System.Windows.Forms.Button();
            this.buttonUp2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridViewOperation = new System.Windows.Forms.DataGridView();
            this.Ok = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxID2 = new System.Windows.Forms.TextBox();
            this.buttonEditID2 = new System.Windows.Forms.Button();
            this.labelID2 = new System.Windows.Forms.Label();
            this.tabControlProperty.SuspendLayout();
            this.tabPageObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewObject)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPageOperations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperation)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlProperty
            // 
            resources.ApplyResources(this.tabControlProperty, "tabControlProperty");
            this.tabControlProperty.Controls.Add(this.tabPageObjects);
            this.tabControlProperty.Controls.Add(this.tabPageOperations);
            this.tabControlProperty.Name = "tabControlProperty";
            this.tabControlProperty.SelectedIndex = 0;
            this.tabControlProperty.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageObjects
            // 
            this.tabPageObjects.Controls.Add(this.textBoxID);
            this.tabPageObjects.Controls.Add(this.buttonEditID);
            this.tabPageObjects.Controls.Add(this.labelID);
            this.tabPageObjects.Controls.Add(this.numericUpDown);
            this.tabPageObjects.Controls.Add(this.buttonDown);
            this.tabPageObjects.Controls.Add(this.buttonUp);
            this.tabPageObjects.Controls.Add(this.label2);
            this.tabPageObjects.Controls.Add(this.dataGridViewObject);
            this.tabPageObjects.Controls.Add(this.label1);
            resources.ApplyResources(this.tabPageObjects, "tabPageObjects");
            this.tabPageObjects.Name = "tabPageObjects";
            this.tabPageObjects.UseVisualStyleBackColor = true;
            // 
            // textBoxID
            // 
            resources.ApplyResources(this.textBoxID, "textBoxID");
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.Enter += new System.EventHandler(this.textBoxID_Enter);
            this.textBoxID.Leave += new System.EventHandler(this.textBoxID_Leave);
            // 
            // buttonEditID
            // 
            resources.ApplyResources(this.buttonEditID, "buttonEditID");
            this.buttonEditID.Name = "buttonEditID";
            this.buttonEditID.UseVisualStyleBackColor = true;
            this.buttonEditID.Click += new System.EventHandler(this.buttonEditID_Click);
            // 
            // labelID
            // 
            resources.ApplyResources(this.labelID, "labelID");
            this.labelID.Name = "labelID";
            // 
            // numericUpDown
            // 
            resources.ApplyResources(this.numericUpDown, "numericUpDown");
            this.numericUpDown.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            this.numericUpDown.Click += new System.EventHandler(this.numericUpDown_Click);
            this.numericUpDown.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.numericUpDown_PreviewKeyDown);
            // 
            // buttonDown
            // 
            resources.ApplyResources(this.buttonDown, "buttonDown");
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUp
            // 
            resources.ApplyResources(this.buttonUp, "buttonUp");
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dataGridViewObject
            // 
            this.dataGridViewObject.AllowUserToResizeColumns = false;
            this.dataGridViewObject.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewObject, "dataGridViewObject");
            this.dataGridViewObject.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewObject.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewObject.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewObject.MultiSelect = false;
            this.dataGridViewObject.Name = "dataGridViewObject";
            this.dataGridViewObject.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewObject.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewObject.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.objectDataGridView_CellBeginEdit);
            this.dataGridViewObject.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.objectDataGridView_CellEndEdit);
            this.dataGridViewObject.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.objectDataGridView_CellLeave);
            this.dataGridViewObject.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.objectDataGridView_DataBindingComplete);
            this.dataGridViewObject.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewObject_DataError);
            this.dataGridViewObject.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.objectDataGridView_DefaultValuesNeeded);
            this.dataGridViewObject.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.objectDataGridView_RowsRemoved);
            this.dataGridViewObject.SelectionChanged += new System.EventHandler(this.objectDataGridView_SelectionChanged);
            this.dataGridViewObject.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.objectDataGridView_UserDeletingRow);
            this.dataGridViewObject.BindingContextChanged += new System.EventHandler(this.objectDataGridView_BindingContextChanged);
            this.dataGridViewObject.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridViewObject_PreviewKeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // addToolStripMenuItem
            // 
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabPageOperations
            // 
            this.tabPageOperations.Controls.Add(this.textBoxID2);
            this.tabPageOperations.Controls.Add(this.buttonEditID2);
            this.tabPageOperations.Controls.Add(this.labelID2);
            this.tabPageOperations.Controls.Add(this.numericUpDown2);
            this.tabPageOperations.Controls.Add(this.buttonDown2);
            this.tabPageOperations.Controls.Add(this.buttonUp2);
            this.tabPageOperations.Controls.Add(this.label3);
            this.tabPageOperations.Controls.Add(this.label4);
            this.tabPageOperations.Controls.Add(this.dataGridViewOperation);
            resources.ApplyResources(this.tabPageOperations, "tabPageOperations");
            this.tabPageOperations.Name = "tabPageOperations";
            this.tabPageOperations.UseVisualStyleBackColor = true;
            // 
            // numericUpDown2
            // 
            resources.ApplyResources(this.numericUpDown2, "numericUpDown2");
            this.numericUpDown2.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            this.numericUpDown2.BindingContextChanged += new System.EventHandler(this.numericUpDown2_BindingContextChanged);
            this.numericUpDown2.Click += new System.EventHandler(this.numericUpDown2_Click);
            this.numericUpDown2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.numericUpDown2_PreviewKeyDown);
            // 
            // buttonDown2
            // 
            resources.ApplyResources(this.buttonDown2, "buttonDown2");
            this.buttonDown2.Name = "buttonDown2";
            this.buttonDown2.UseVisualStyleBackColor = true;
            this.buttonDown2.Click += new System.EventHandler(this.buttonDown2_Click);
            // 
            // buttonUp2
            // 
            resources.ApplyResources(this.buttonUp2, "buttonUp2");
            this.buttonUp2.Name = "buttonUp2";
            this.buttonUp2.UseVisualStyleBackColor = true;
            this.buttonUp2.Click += new System.EventHandler(this.buttonUp2_Click);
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
            // dataGridViewOperation
            // 
            this.dataGridViewOperation.AllowUserToResizeColumns = false;
            this.dataGridViewOperation.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewOperation, "dataGridViewOperation");
            this.dataGridViewOperation.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewOperation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOperation.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewOperation.MultiSelect = false;
            this.dataGridViewOperation.Name = "dataGridViewOperation";
            this.dataGridViewOperation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewOperation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOperation.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.operationDataGridView_CellBeginEdit);
            this.dataGridViewOperation.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewOperation_CellEndEdit);
            this.dataGridViewOperation.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.operationDataGridView_CellLeave);
            this.dataGridViewOperation.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.operationDataGridView_DataBindingComplete);
            this.dataGridViewOperation.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.operationDataGridView_DefaultValuesNeeded);
            this.dataGridViewOperation.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.operationDataGridView_RowsRemoved);
            this.dataGridViewOperation.SelectionChanged += new System.EventHandler(this.operationDataGridView_SelectionChanged);
            this.dataGridViewOperation.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.operationDataGridView_UserDeletingRow);
            this.dataGridViewOperation.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridViewOperation_PreviewKeyDown);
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
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click_1);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBoxID2
            // 
            resources.ApplyResources(this.textBoxID2, "textBoxID2");
            this.textBoxID2.Name = "textBoxID2";
            this.textBoxID2.Enter += new System.EventHandler(this.textBoxID2_Enter);
            this.textBoxID2.Leave += new System.EventHandler(this.textBoxID2_Leave);
            // 
            // buttonEditID2
            // 
            resources.ApplyResources(this.buttonEditID2, "buttonEditID2");
            this.buttonEditID2.Name = "buttonEditID2";
            this.buttonEditID2.UseVisualStyleBackColor = true;
            this.buttonEditID2.Click += new System.EventHandler(this.buttonEditID2_Click);
            // 
            // labelID2
            // 
            resources.ApplyResources(this.labelID2, "labelID2");
            this.labelID2.Name = "labelID2";
            // 
            // PropertyForm
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.tabControlProperty);
            this.Controls.Add(this.label6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PropertyForm_FormClosing);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PropertyForm_PreviewKeyDown);
            this.tabControlProperty.ResumeLayout(false);
            this.tabPageObjects.ResumeLayout(false);
            this.tabPageObjects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewObject)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPageOperations.ResumeLayout(false);
            this.tabPageOperations.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperation)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControlProperty;
        private System.Windows.Forms.TabPage tabPageObjects;
        private System.Windows.Forms.TabPage tabPageOperations;
        private System.Windows.Forms.Button Ok;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.DataGridView dataGridViewObject;
        private System.Windows.Forms.DataGridView dataGridViewOperation;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Button buttonDown2;
        private System.Windows.Forms.Button buttonUp2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxID;
        private System.Windows.Forms.Label labelID;
        private System.Windows.Forms.Button buttonEditID;
        private System.Windows.Forms.TextBox textBoxID2;
        private System.Windows.Forms.Button buttonEditID2;
        private System.Windows.Forms.Label labelID2;
    }
}
