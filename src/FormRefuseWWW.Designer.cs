namespace PrivoRio {
    partial class FormRefuseWWW {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRefuseWWW));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelFactPlan = new System.Windows.Forms.Label();
            this.Cancel = new System.Windows.Forms.Button();
            this.dataGridViewWWW = new System.Windows.Forms.DataGridView();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.textBoxEmpty = new System.Windows.Forms.TextBox();
            this.labelCod = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWWW)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFactPlan
            // 
            resources.ApplyResources(this.labelFactPlan, "labelFactPlan");
            this.labelFactPlan.Name = "labelFactPlan";
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // dataGridViewWWW
            // 
            resources.ApplyResources(this.dataGridViewWWW, "dataGridViewWWW");
            this.dataGridViewWWW.AllowUserToAddRows = false;
            this.dataGridViewWWW.AllowUserToDeleteRows = false;
            this.dataGridViewWWW.AllowUserToResizeRows = false;
            this.dataGridViewWWW.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewWWW.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Tomato;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewWWW.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewWWW.MultiSelect = false;
            this.dataGridViewWWW.Name = "dataGridViewWWW";
            this.dataGridViewWWW.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Tomato;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Tomato;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewWWW.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewWWW.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewWWW.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewWWW_ColumnWidthChanged);
            this.dataGridViewWWW.SelectionChanged += new System.EventHandler(this.dataGridViewWWW_SelectionChanged);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // textBoxEmpty
            // 
            resources.ApplyResources(this.textBoxEmpty, "textBoxEmpty");
            this.textBoxEmpty.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxEmpty.Name = "textBoxEmpty";
            this.textBoxEmpty.ReadOnly = true;
            // 
            // labelCod
            // 
            resources.ApplyResources(this.labelCod, "labelCod");
            this.labelCod.Name = "labelCod";
            // 
            // FormRefuseWWW
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.labelCod);
            this.Controls.Add(this.textBoxEmpty);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.dataGridViewWWW);
            this.Controls.Add(this.labelFactPlan);
            this.Controls.Add(this.Cancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRefuseWWW";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormRefuseWWW_Load);
            this.SizeChanged += new System.EventHandler(this.FormRefuseWWW_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWWW)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFactPlan;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.DataGridView dataGridViewWWW;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.TextBox textBoxEmpty;
        private System.Windows.Forms.Label labelCod;







    }
}
