namespace PrivoRio
{
    partial class UserGo
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null; 

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGo));
            this.GoInBase = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.loginDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.create3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.change3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delete3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loginBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.loginBaseDataSet = new PrivoRio.DataBase.LoginBaseDataSet();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.buttonPicture = new System.Windows.Forms.Button();
            this.buttonInArchive = new System.Windows.Forms.Button();
            this.buttonOutArchive = new System.Windows.Forms.Button();
            this.buttonParole = new System.Windows.Forms.Button();
            this.loginTableAdapter = new PrivoRio.DataBase.LoginBaseDataSetTableAdapters.LoginTableAdapter();
            this.buttonWWW = new System.Windows.Forms.Button();
            this.labelSublogin = new System.Windows.Forms.Label();
            this.labelLogin = new System.Windows.Forms.Label();
            this.labelLogin2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loginBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginBaseDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // GoInBase
            // 
            resources.ApplyResources(this.GoInBase, "GoInBase");
            this.GoInBase.Name = "GoInBase";
            this.GoInBase.UseVisualStyleBackColor = true;
            this.GoInBase.Click += new System.EventHandler(this.GoInBase_Click);
            this.GoInBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GoInBase_KeyDown);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // dataGridView
            // 
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.ColumnHeadersVisible = false;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.loginDataGridViewTextBoxColumn});
            this.dataGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView.DataSource = this.loginBindingSource;
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_CellBeginEdit);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            this.dataGridView.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView_UserAddedRow);
            this.dataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView_UserDeletedRow);
            this.dataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.dataGridView.DoubleClick += new System.EventHandler(this.dataGridView_DoubleClick);
            this.dataGridView.Enter += new System.EventHandler(this.dataGridView_Enter);
            this.dataGridView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridView_PreviewKeyDown);
            // 
            // loginDataGridViewTextBoxColumn
            // 
            this.loginDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.loginDataGridViewTextBoxColumn.DataPropertyName = "Login";
            resources.ApplyResources(this.loginDataGridViewTextBoxColumn, "loginDataGridViewTextBoxColumn");
            this.loginDataGridViewTextBoxColumn.Name = "loginDataGridViewTextBoxColumn";
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.create3ToolStripMenuItem,
            this.change3ToolStripMenuItem,
            this.delete3ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // create3ToolStripMenuItem
            // 
            resources.ApplyResources(this.create3ToolStripMenuItem, "create3ToolStripMenuItem");
            this.create3ToolStripMenuItem.Name = "create3ToolStripMenuItem";
            this.create3ToolStripMenuItem.Click += new System.EventHandler(this.create3ToolStripMenuItem_Click);
            // 
            // change3ToolStripMenuItem
            // 
            resources.ApplyResources(this.change3ToolStripMenuItem, "change3ToolStripMenuItem");
            this.change3ToolStripMenuItem.Name = "change3ToolStripMenuItem";
            this.change3ToolStripMenuItem.Click += new System.EventHandler(this.change3ToolStripMenuItem_Click);
            // 
            // delete3ToolStripMenuItem
            // 
            resources.ApplyResources(this.delete3ToolStripMenuItem, "delete3ToolStripMenuItem");
            this.delete3ToolStripMenuItem.Name = "delete3ToolStripMenuItem";
            this.delete3ToolStripMenuItem.Click += new System.EventHandler(this.delete3ToolStripMenuItem_Click);
            // 
            // loginBindingSource
            // 
            this.loginBindingSource.DataMember = "Login";
            this.loginBindingSource.DataSource = this.loginBaseDataSet;
            // 
            // loginBaseDataSet
            // 
            this.loginBaseDataSet.DataSetName = "LoginBaseDataSet";
            this.loginBaseDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxLanguage
            // 
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            resources.GetString("comboBoxLanguage.Items"),
            resources.GetString("comboBoxLanguage.Items1")});
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.SelectionChangeCommitted += new System.EventHandler(this.comboBoxLanguage_SelectionChangeCommitted);
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // buttonPicture
            // 
            resources.ApplyResources(this.buttonPicture, "buttonPicture");
            this.buttonPicture.Name = "buttonPicture";
            this.buttonPicture.UseVisualStyleBackColor = true;
            this.buttonPicture.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonInArchive
            // 
            resources.ApplyResources(this.buttonInArchive, "buttonInArchive");
            this.buttonInArchive.Name = "buttonInArchive";
            this.buttonInArchive.UseVisualStyleBackColor = true;
            this.buttonInArchive.Click += new System.EventHandler(this.buttonInArchive_Click);
            // 
            // buttonOutArchive
            // 
            resources.ApplyResources(this.buttonOutArchive, "buttonOutArchive");
            this.buttonOutArchive.Name = "buttonOutArchive";
            this.buttonOutArchive.UseVisualStyleBackColor = true;
            this.buttonOutArchive.Click += new System.EventHandler(this.buttonOutArchive_Click);
            // 
            // buttonParole
            // 
            resources.ApplyResources(this.buttonParole, "buttonParole");
            this.buttonParole.Name = "buttonParole";
            this.buttonParole.UseVisualStyleBackColor = true;
            this.buttonParole.Click += new System.EventHandler(this.buttonParole_Click);
            // 
            // loginTableAdapter
            // 
            this.loginTableAdapter.ClearBeforeFill = true;
            // 
            // buttonWWW
            // 
            resources.ApplyResources(this.buttonWWW, "buttonWWW");
            this.buttonWWW.Name = "buttonWWW";
            this.buttonWWW.UseVisualStyleBackColor = true;
            this.buttonWWW.Click += new System.EventHandler(this.buttonWWW_Click);
            // 
            // labelSublogin
            // 
            resources.ApplyResources(this.labelSublogin, "labelSublogin");
            this.labelSublogin.Name = "labelSublogin";
            // 
            // labelLogin
            // 
            resources.ApplyResources(this.labelLogin, "labelLogin");
            this.labelLogin.Name = "labelLogin";
            // 
            // labelLogin2
            // 
            resources.ApplyResources(this.labelLogin2, "labelLogin2");
            this.labelLogin2.Name = "labelLogin2";
            // 
            // UserGo
            // 
            this.AcceptButton = this.GoInBase;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelLogin2);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.labelLogin);
            this.Controls.Add(this.labelSublogin);
            this.Controls.Add(this.buttonWWW);
            this.Controls.Add(this.buttonParole);
            this.Controls.Add(this.buttonOutArchive);
            this.Controls.Add(this.buttonInArchive);
            this.Controls.Add(this.buttonPicture);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.GoInBase);
            this.MaximizeBox = false;
            this.Name = "UserGo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserGo_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserGo_FormClosed);
            this.Load += new System.EventHandler(this.UserGo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loginBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginBaseDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button GoInBase;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.BindingSource loginBindingSource;
        private DataBase.LoginBaseDataSet loginBaseDataSet;
        private DataBase.LoginBaseDataSetTableAdapters.LoginTableAdapter loginTableAdapter;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem create3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem change3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delete3ToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button buttonPicture;
        private System.Windows.Forms.DataGridViewTextBoxColumn loginDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button buttonInArchive;
        private System.Windows.Forms.Button buttonOutArchive;
        private System.Windows.Forms.Button buttonParole;
        private System.Windows.Forms.Button buttonWWW;
        private System.Windows.Forms.Label labelSublogin;
        private System.Windows.Forms.Label labelLogin;
        public System.Windows.Forms.Label labelLogin2;
    }
}
