namespace PrivoRio
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormDictionary
    {
        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxFind;
        private System.Windows.Forms.Label labelFind;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DataGridView dataGridViewDic;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDictionary2;
        private System.Windows.Forms.Button Cancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDictionary));
            this.textBoxFind = new System.Windows.Forms.TextBox();
            this.labelFind = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dataGridViewDic = new System.Windows.Forms.DataGridView();
            this.ColumnDictionary2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDic)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxFind
            // 
            resources.ApplyResources(this.textBoxFind, "textBoxFind");
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.TextChanged += new System.EventHandler(this.textBoxFind_TextChanged);
            // 
            // labelFind
            // 
            resources.ApplyResources(this.labelFind, "labelFind");
            this.labelFind.Name = "labelFind";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // dataGridViewDic
            // 
            this.dataGridViewDic.AllowUserToAddRows = false;
            this.dataGridViewDic.AllowUserToDeleteRows = false;
            this.dataGridViewDic.AllowUserToResizeColumns = false;
            this.dataGridViewDic.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewDic, "dataGridViewDic");
            this.dataGridViewDic.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewDic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDic.ColumnHeadersVisible = false;
            this.dataGridViewDic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDictionary2});
            this.dataGridViewDic.MultiSelect = false;
            this.dataGridViewDic.Name = "dataGridViewDic";
            this.dataGridViewDic.ReadOnly = true;
            this.dataGridViewDic.RowHeadersVisible = false;
            this.dataGridViewDic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDic.DoubleClick += new System.EventHandler(this.dataGridViewDic_DoubleClick);
            this.dataGridViewDic.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridViewDic_PreviewKeyDown);
            // 
            // ColumnDictionary2
            // 
            this.ColumnDictionary2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColumnDictionary2, "ColumnDictionary2");
            this.ColumnDictionary2.Name = "ColumnDictionary2";
            this.ColumnDictionary2.ReadOnly = true;
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // FormDictionary
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.dataGridViewDic);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textBoxFind);
            this.Controls.Add(this.labelFind);
            this.Controls.Add(this.Cancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDictionary";
            this.SizeChanged += new System.EventHandler(this.FormDictionary_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
