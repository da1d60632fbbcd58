namespace PrivoRio
{
    partial class FormMessageWWW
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
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonReceive = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(260, 36);
            this.labelMessage.Text = ru ? "Пришли новые вещи от других логинов." : "New things have arrived from other logins.";
            // 
            // buttonReceive
            // 
            this.buttonReceive.Location = new System.Drawing.Point(66, 55);
            this.buttonReceive.Name = "buttonReceive";
            this.buttonReceive.Size = new System.Drawing.Size(125, 25);
            this.buttonReceive.Text = ru ? "Получить вещи..." : "Receive things...";
            this.buttonReceive.UseVisualStyleBackColor = true;
            this.buttonReceive.Click += new System.EventHandler(this.buttonReceive_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(197, 55);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.Text = ru ? "Закрыть" : "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormMessageWWW
            // 
            this.AcceptButton = this.buttonReceive;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(284, 92);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonReceive);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessageWWW";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = ru ? "Обмен" : "Exchange";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button buttonReceive;
        private System.Windows.Forms.Button buttonClose;
    }
}
