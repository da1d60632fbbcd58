namespace PrivoRio
{
    partial class VisualLinkForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisualLinkForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBoxFill = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelHelp = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonToCurrent = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonGoToObject = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonToOperPlus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonToOperMinus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonStatusQuo = new System.Windows.Forms.ToolStripButton();
            this.labelOwner = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemToCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemToObject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemToPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemToMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.sizeableGridView1 = new SizeableGridView();
            this.Type1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.User1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeableGridViewCurrent = new SizeableGridView();
            this.TypeCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameObjectCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlusCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinusCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OldIDCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeableGridView3 = new SizeableGridView();
            this.Type3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.User3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFill)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizeableGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeableGridViewCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeableGridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxFill
            // 
            this.pictureBoxFill.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxFill, "pictureBoxFill");
            this.pictureBoxFill.Name = "pictureBoxFill";
            this.pictureBoxFill.TabStop = false;
            this.pictureBoxFill.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxFill_Paint_1);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.labelHelp);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.labelOwner);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.toolStrip3);
            this.panel1.Controls.Add(this.sizeableGridView1);
            this.panel1.Controls.Add(this.sizeableGridViewCurrent);
            this.panel1.Controls.Add(this.sizeableGridView3);
            this.panel1.Controls.Add(this.pictureBoxFill);
            this.panel1.Name = "panel1";
            // 
            // labelHelp
            // 
            resources.ApplyResources(this.labelHelp, "labelHelp");
            this.labelHelp.BackColor = System.Drawing.SystemColors.Control;
            this.labelHelp.Name = "labelHelp";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonToCurrent,
            this.toolStripSeparator1,
            this.toolStripButtonGoToObject,
            this.toolStripButtonToOperPlus,
            this.toolStripButtonToOperMinus,
            this.toolStripSeparator2,
            this.toolStripButtonStatusQuo});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonToCurrent
            // 
            this.toolStripButtonToCurrent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonToCurrent, "toolStripButtonToCurrent");
            this.toolStripButtonToCurrent.Name = "toolStripButtonToCurrent";
            this.toolStripButtonToCurrent.Click += new System.EventHandler(this.toolStripButtonToCurrent_Click);
            this.toolStripButtonToCurrent.MouseEnter += new System.EventHandler(this.toolStripButtonToCause_MouseEnter);
            this.toolStripButtonToCurrent.MouseLeave += new System.EventHandler(this.toolStripButtonToCause_MouseLeave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonGoToObject
            // 
            this.toolStripButtonGoToObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonGoToObject, "toolStripButtonGoToObject");
            this.toolStripButtonGoToObject.Name = "toolStripButtonGoToObject";
            this.toolStripButtonGoToObject.Click += new System.EventHandler(this.toolStripButtonGoToObject_Click);
            this.toolStripButtonGoToObject.MouseEnter += new System.EventHandler(this.toolStripButtonGoToObject_MouseEnter);
            this.toolStripButtonGoToObject.MouseLeave += new System.EventHandler(this.toolStripButtonGoToObject_MouseLeave);
            // 
            // toolStripButtonToOperPlus
            // 
            this.toolStripButtonToOperPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonToOperPlus, "toolStripButtonToOperPlus");
            this.toolStripButtonToOperPlus.Name = "toolStripButtonToOperPlus";
            this.toolStripButtonToOperPlus.Click += new System.EventHandler(this.toolStripButtonToOperPlus_Click);
            this.toolStripButtonToOperPlus.MouseEnter += new System.EventHandler(this.toolStripButtonToOperPlus_MouseEnter);
            this.toolStripButtonToOperPlus.MouseLeave += new System.EventHandler(this.toolStripButtonToOperPlus_MouseLeave);
            // 
            // toolStripButtonToOperMinus
            // 
            this.toolStripButtonToOperMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonToOperMinus, "toolStripButtonToOperMinus");
            this.toolStripButtonToOperMinus.Name = "toolStripButtonToOperMinus";
            this.toolStripButtonToOperMinus.Click += new System.EventHandler(this.toolStripButtonToOperMinus_Click);
            this.toolStripButtonToOperMinus.MouseEnter += new System.EventHandler(this.toolStripButtonToOperMinus_MouseEnter);
            this.toolStripButtonToOperMinus.MouseLeave += new System.EventHandler(this.toolStripButtonToOperMinus_MouseLeave);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonStatusQuo
            // 
            this.toolStripButtonStatusQuo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonStatusQuo, "toolStripButtonStatusQuo");
            this.toolStripButtonStatusQuo.Name = "toolStripButtonStatusQuo";
            this.toolStripButtonStatusQuo.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.toolStripButtonStatusQuo.MouseEnter += new System.EventHandler(this.toolStripButtonStatusQuo_MouseEnter);
            this.toolStripButtonStatusQuo.MouseLeave += new System.EventHandler(this.toolStripButtonStatusQuo_MouseLeave);
            // 
            // labelOwner
            // 
            resources.ApplyResources(this.labelOwner, "labelOwner");
            this.labelOwner.Name = "labelOwner";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // toolStrip3
            // 
            resources.ApplyResources(this.toolStrip3, "toolStrip3");
            this.toolStrip3.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Name = "toolStrip3";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemToCurrent,
            this.toolStripMenuItemToObject,
            this.toolStripMenuItemToPlus,
            this.toolStripMenuItemToMinus});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // toolStripMenuItemToCurrent
            // 
            resources.ApplyResources(this.toolStripMenuItemToCurrent, "toolStripMenuItemToCurrent");
            this.toolStripMenuItemToCurrent.Name = "toolStripMenuItemToCurrent";
            this.toolStripMenuItemToCurrent.Click += new System.EventHandler(this.toolStripMenuItemToCurrent_Click);
            // 
            // toolStripMenuItemToObject
            // 
            resources.ApplyResources(this.toolStripMenuItemToObject, "toolStripMenuItemToObject");
            this.toolStripMenuItemToObject.Name = "toolStripMenuItemToObject";
            this.toolStripMenuItemToObject.Click += new System.EventHandler(this.toolStripMenuItemToObject_Click);
            // 
            // toolStripMenuItemToPlus
            // 
            resources.ApplyResources(this.toolStripMenuItemToPlus, "toolStripMenuItemToPlus");
            this.toolStripMenuItemToPlus.Name = "toolStripMenuItemToPlus";
            this.toolStripMenuItemToPlus.Click += new System.EventHandler(this.toolStripMenuItemToPlus_Click);
            // 
            // toolStripMenuItemToMinus
            // 
            resources.ApplyResources(this.toolStripMenuItemToMinus, "toolStripMenuItemToMinus");
            this.toolStripMenuItemToMinus.Name = "toolStripMenuItemToMinus";
            this.toolStripMenuItemToMinus.Click += new System.EventHandler(this.toolStripMenuItemToMinus_Click);
            // 
            // sizeableGridView1
            // 
            this.sizeableGridView1.AllowUserToAddRows = false;
            this.sizeableGridView1.AllowUserToDeleteRows = false;
            this.sizeableGridView1.AllowUserToResizeColumns = false;
            this.sizeableGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sizeableGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sizeableGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sizeableGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type1,
            this.User1});
            this.sizeableGridView1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.sizeableGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.sizeableGridView1, "sizeableGridView1");
            this.sizeableGridView1.MultiSelect = false;
            this.sizeableGridView1.Name = "sizeableGridView1";
            this.sizeableGridView1.ReadOnly = true;
            this.sizeableGridView1.RowHeadersVisible = false;
            this.sizeableGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sizeableGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.sizeableGridView1_DataBindingComplete);
            this.sizeableGridView1.SelectionChanged += new System.EventHandler(this.sizeableGridView1_SelectionChanged);
            this.sizeableGridView1.Click += new System.EventHandler(this.sizeableGridView1_Click);
            this.sizeableGridView1.DoubleClick += new System.EventHandler(this.sizeableGridView1_DoubleClick);
            this.sizeableGridView1.Enter += new System.EventHandler(this.sizeableGridView1_Enter);
            this.sizeableGridView1.Leave += new System.EventHandler(this.sizeableGridView1_Leave);
            this.sizeableGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.sizeableGridView1.MouseLeave += new System.EventHandler(this.VisualLinkForm_MouseLeave);
            this.sizeableGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sizeableGridViewCurrent_MouseMove);
            this.sizeableGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            this.sizeableGridView1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.VisualLinkForm_PreviewKeyDown);
            // 
            // Type1
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Type1.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Type1, "Type1");
            this.Type1.Name = "Type1";
            this.Type1.ReadOnly = true;
            this.Type1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // User1
            // 
            resources.ApplyResources(this.User1, "User1");
            this.User1.Name = "User1";
            this.User1.ReadOnly = true;
            // 
            // sizeableGridViewCurrent
            // 
            this.sizeableGridViewCurrent.AllowUserToAddRows = false;
            this.sizeableGridViewCurrent.AllowUserToDeleteRows = false;
            this.sizeableGridViewCurrent.AllowUserToResizeColumns = false;
            this.sizeableGridViewCurrent.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sizeableGridViewCurrent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.sizeableGridViewCurrent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sizeableGridViewCurrent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TypeCurrent,
            this.NameObjectCurrent,
            this.IDCurrent,
            this.TypeObject,
            this.PlusCurrent,
            this.MinusCurrent,
            this.UserCurrent,
            this.OldIDCurrent});
            this.sizeableGridViewCurrent.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.sizeableGridViewCurrent.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.sizeableGridViewCurrent, "sizeableGridViewCurrent");
            this.sizeableGridViewCurrent.Name = "sizeableGridViewCurrent";
            this.sizeableGridViewCurrent.ReadOnly = true;
            this.sizeableGridViewCurrent.RowHeadersVisible = false;
            this.sizeableGridViewCurrent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sizeableGridViewCurrent.SelectionChanged += new System.EventHandler(this.sizeableGridViewCurrent_SelectionChanged);
            this.sizeableGridViewCurrent.LocationChanged += new System.EventHandler(this.sizeableGridViewCurrent_LocationChanged);
            this.sizeableGridViewCurrent.Click += new System.EventHandler(this.sizeableGridViewCurrent_Click);
            this.sizeableGridViewCurrent.DoubleClick += new System.EventHandler(this.sizeableGridViewCurrent_DoubleClick);
            this.sizeableGridViewCurrent.Enter += new System.EventHandler(this.sizeableGridViewCurrent_Enter);
            this.sizeableGridViewCurrent.Leave += new System.EventHandler(this.sizeableGridViewCurrent_Leave);
            this.sizeableGridViewCurrent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.sizeableGridViewCurrent.MouseLeave += new System.EventHandler(this.VisualLinkForm_MouseLeave);
            this.sizeableGridViewCurrent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sizeableGridViewCurrent_MouseMove);
            this.sizeableGridViewCurrent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            this.sizeableGridViewCurrent.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.VisualLinkForm_PreviewKeyDown);
            // 
            // TypeCurrent
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TypeCurrent.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.TypeCurrent, "TypeCurrent");
            this.TypeCurrent.Name = "TypeCurrent";
            this.TypeCurrent.ReadOnly = true;
            this.TypeCurrent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NameObjectCurrent
            // 
            this.NameObjectCurrent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.NameObjectCurrent, "NameObjectCurrent");
            this.NameObjectCurrent.Name = "NameObjectCurrent";
            this.NameObjectCurrent.ReadOnly = true;
            this.NameObjectCurrent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // IDCurrent
            // 
            resources.ApplyResources(this.IDCurrent, "IDCurrent");
            this.IDCurrent.Name = "IDCurrent";
            this.IDCurrent.ReadOnly = true;
            // 
            // TypeObject
            // 
            resources.ApplyResources(this.TypeObject, "TypeObject");
            this.TypeObject.Name = "TypeObject";
            this.TypeObject.ReadOnly = true;
            // 
            // PlusCurrent
            // 
            resources.ApplyResources(this.PlusCurrent, "PlusCurrent");
            this.PlusCurrent.Name = "PlusCurrent";
            this.PlusCurrent.ReadOnly = true;
            // 
            // MinusCurrent
            // 
            resources.ApplyResources(this.MinusCurrent, "MinusCurrent");
            this.MinusCurrent.Name = "MinusCurrent";
            this.MinusCurrent.ReadOnly = true;
            // 
            // UserCurrent
            // 
            resources.ApplyResources(this.UserCurrent, "UserCurrent");
            this.UserCurrent.Name = "UserCurrent";
            this.UserCurrent.ReadOnly = true;
            // 
            // OldIDCurrent
            // 
            resources.ApplyResources(this.OldIDCurrent, "OldIDCurrent");
            this.OldIDCurrent.Name = "OldIDCurrent";
            this.OldIDCurrent.ReadOnly = true;
            // 
            // sizeableGridView3
            // 
            this.sizeableGridView3.AllowUserToAddRows = false;
            this.sizeableGridView3.AllowUserToDeleteRows = false;
            this.sizeableGridView3.AllowUserToResizeColumns = false;
            this.sizeableGridView3.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sizeableGridView3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.sizeableGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sizeableGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type3,
            this.User3});
            this.sizeableGridView3.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.sizeableGridView3.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.sizeableGridView3, "sizeableGridView3");
            this.sizeableGridView3.MultiSelect = false;
            this.sizeableGridView3.Name = "sizeableGridView3";
            this.sizeableGridView3.ReadOnly = true;
            this.sizeableGridView3.RowHeadersVisible = false;
            this.sizeableGridView3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sizeableGridView3.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.sizeableGridView3_DataBindingComplete);
            this.sizeableGridView3.SelectionChanged += new System.EventHandler(this.sizeableGridView3_SelectionChanged);
            this.sizeableGridView3.Click += new System.EventHandler(this.sizeableGridView3_Click);
            this.sizeableGridView3.DoubleClick += new System.EventHandler(this.sizeableGridView3_DoubleClick);
            this.sizeableGridView3.Enter += new System.EventHandler(this.sizeableGridView3_Enter);
            this.sizeableGridView3.Leave += new System.EventHandler(this.sizeableGridView3_Leave);
            this.sizeableGridView3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.sizeableGridView3.MouseLeave += new System.EventHandler(this.VisualLinkForm_MouseLeave);
            this.sizeableGridView3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sizeableGridViewCurrent_MouseMove);
            this.sizeableGridView3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            this.sizeableGridView3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.VisualLinkForm_PreviewKeyDown);
            // 
            // Type3
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Type3.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.Type3, "Type3");
            this.Type3.Name = "Type3";
            this.Type3.ReadOnly = true;
            this.Type3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // User3
            // 
            resources.ApplyResources(this.User3, "User3");
            this.User3.Name = "User3";
            this.User3.ReadOnly = true;
            // 
            // VisualLinkForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VisualLinkForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VisualLinkForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VisualLinkForm_FormClosed);
            this.Shown += new System.EventHandler(this.VisualLinkForm_Shown);
            this.SizeChanged += new System.EventHandler(this.VisualLinkForm_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VisualLinkForm_Paint);
            this.MouseLeave += new System.EventHandler(this.VisualLinkForm_MouseLeave);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.VisualLinkForm_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFill)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sizeableGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeableGridViewCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizeableGridView3)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBoxFill;
        private SizeableGridView sizeableGridView3;
        private SizeableGridView sizeableGridViewCurrent;
        private System.Windows.Forms.Panel panel1;
        private SizeableGridView sizeableGridView1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ToolStripButton toolStripButtonGoToObject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonToOperPlus;
        private System.Windows.Forms.ToolStripButton toolStripButtonToOperMinus;
        private System.Windows.Forms.ToolStripButton toolStripButtonToCurrent;
        private System.Windows.Forms.Label labelOwner;
        private System.Windows.Forms.Label labelHelp;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToCurrent;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToObject;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToPlus;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToMinus;
        private System.Windows.Forms.ToolStripButton toolStripButtonStatusQuo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type1;
        private System.Windows.Forms.DataGridViewTextBoxColumn User1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameObjectCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeObject;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlusCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinusCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn OldIDCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type3;
        private System.Windows.Forms.DataGridViewTextBoxColumn User3;
    }
}
