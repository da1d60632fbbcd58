namespace PrivoRio
{
    partial class ParoleForm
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
            bool ru = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU";
            this.labelParole = new System.Windows.Forms.Label();
            this.textBoxParole = new System.Windows.Forms.TextBox();
            this.Ok = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelParole
            // 
            this.labelParole.AutoSize = true;
            this.labelParole.Location = new System.Drawing.Point(12, 15);
            this.labelParole.Name = "labelParole";
            this.labelParole.Text = ru ? "Пароль:" : "Password:";
            // 
            // textBoxParole
            // 
            this.textBoxParole.Location = new System.Drawing.Point(90, 12);
            this.textBoxParole.Name = "textBoxParole";
            this.textBoxParole.Size = new System.Drawing.Size(180, 20);
            this.textBoxParole.UseSystemPasswordChar = true;
            // 
            // Ok
            // 
            this.Ok.Location = new System.Drawing.Point(114, 45);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(75, 25);
            this.Ok.Text = "OK";
            this.Ok.UseVisualStyleBackColor = true;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(195, 45);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 25);
            this.Cancel.Text = ru ? "Отмена" : "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // ParoleForm
            // 
            this.AcceptButton = this.Ok;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(284, 82);
            this.Controls.Add(this.labelParole);
            this.Controls.Add(this.textBoxParole);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParoleForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ru ? "Пароль" : "Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelParole;
        private System.Windows.Forms.TextBox textBoxParole;
        private System.Windows.Forms.Button Ok;
        private System.Windows.Forms.Button Cancel;
    }
}
