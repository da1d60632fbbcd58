namespace PrivoRio {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    public partial class AutoReplaceForm {
        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button Ok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxProperty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxOldValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxNewValue;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonDictionary;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates and configures the form controls and layout.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoReplaceForm));
            this.label1 = new System.Windows.Forms.Label();
            this.Cancel = new System.Windows.Forms.Button();
            this.Ok = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxProperty = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxOldValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxNewValue = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonDictionary = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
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
            // comboBoxProperty
            // 
            resources.ApplyResources(this.comboBoxProperty, "comboBoxProperty");
            this.comboBoxProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProperty.FormattingEnabled = true;
            this.comboBoxProperty.Name = "comboBoxProperty";
            this.comboBoxProperty.SelectedValueChanged += new System.EventHandler(this.comboBoxProperty_SelectedValueChanged);
            this.comboBoxProperty.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AutoReplaceForm_PreviewKeyDown);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxOldValue
            // 
            resources.ApplyResources(this.textBoxOldValue, "textBoxOldValue");
            this.textBoxOldValue.Name = "textBoxOldValue";
            this.textBoxOldValue.TextChanged += new System.EventHandler(this.textBoxOldValue_TextChanged);
            this.textBoxOldValue.DoubleClick += new System.EventHandler(this.textBoxOldValue_DoubleClick);
            this.textBoxOldValue.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AutoReplaceForm_PreviewKeyDown);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxNewValue
            // 
            resources.ApplyResources(this.textBoxNewValue, "textBoxNewValue");
            this.textBoxNewValue.Name = "textBoxNewValue";
            this.textBoxNewValue.TextChanged += new System.EventHandler(this.textBoxNewValue_TextChanged);
            this.textBoxNewValue.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AutoReplaceForm_PreviewKeyDown);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.buttonDictionary);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonDictionary
            // 
            resources.ApplyResources(this.buttonDictionary, "buttonDictionary");
            this.buttonDictionary.Name = "buttonDictionary";
            this.buttonDictionary.UseVisualStyleBackColor = true;
            this.buttonDictionary.Click += new System.EventHandler(this.buttonDictionary_Click);
            // 
            // AutoReplaceForm
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.textBoxNewValue);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxOldValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxProperty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoReplaceForm";
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AutoReplaceForm_PreviewKeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
