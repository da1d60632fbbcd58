namespace PrivoRio
{
    partial class CompositionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompositionForm));
            this.tabControlTotal = new System.Windows.Forms.TabControl();
            this.tabPagePast = new System.Windows.Forms.TabPage();
            this.tabControlPast = new System.Windows.Forms.TabControl();
            this.tabPageRawMaterial = new System.Windows.Forms.TabPage();
            this.textBoxPast1 = new System.Windows.Forms.TextBox();
            this.toolStripPast1 = new System.Windows.Forms.ToolStrip();
            this.past1ToolStripButtonToBegin = new System.Windows.Forms.ToolStripButton();
            this.past1ToolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.past1ToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.past1ToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.past1ToolStripButtonForward = new System.Windows.Forms.ToolStripButton();
            this.past1ToolStripButtonToEnd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.inputMyPlusToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.inputMyMinusToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewPast1 = new System.Windows.Forms.DataGridView();
            this.tabPageComponent = new System.Windows.Forms.TabPage();
            this.textBoxPast2 = new System.Windows.Forms.TextBox();
            this.toolStripPast2 = new System.Windows.Forms.ToolStrip();
            this.past2ToolStripButtonToBegin = new System.Windows.Forms.ToolStripButton();
            this.past2ToolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.past2ToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.past2ToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.past2ToolStripButtonForward = new System.Windows.Forms.ToolStripButton();
            this.past2ToolStripButtonToEnd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewPast2 = new System.Windows.Forms.DataGridView();
            this.tabPageSubstances = new System.Windows.Forms.TabPage();
            this.textBoxPast3 = new System.Windows.Forms.TextBox();
            this.toolStripPast3 = new System.Windows.Forms.ToolStrip();
            this.past3ToolStripButtonToBegin = new System.Windows.Forms.ToolStripButton();
            this.past3ToolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.past3ToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.past3ToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.past3ToolStripButtonForward = new System.Windows.Forms.ToolStripButton();
            this.past3ToolStripButtonToEnd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewPast3 = new System.Windows.Forms.DataGridView();
            this.tabPagePresent = new System.Windows.Forms.TabPage();
            this.dataGridViewPresent = new System.Windows.Forms.DataGridView();
            this.tabPageFuture = new System.Windows.Forms.TabPage();
            this.tabControlFuture = new System.Windows.Forms.TabControl();
            this.tabPageGoods = new System.Windows.Forms.TabPage();
            this.textBoxFuture1 = new System.Windows.Forms.TextBox();
            this.toolStripFuture1 = new System.Windows.Forms.ToolStrip();
            this.future1ToolStripButtonToBegin = new System.Windows.Forms.ToolStripButton();
            this.future1ToolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.future1ToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.future1ToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.future1ToolStripButtonForward = new System.Windows.Forms.ToolStripButton();
            this.future1ToolStripButtonToEnd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton23 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton24 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewFuture1 = new System.Windows.Forms.DataGridView();
            this.tabPageProduction = new System.Windows.Forms.TabPage();
            this.textBoxFuture2 = new System.Windows.Forms.TextBox();
            this.toolStripFuture2 = new System.Windows.Forms.ToolStrip();
            this.future2ToolStripButtonToBegin = new System.Windows.Forms.ToolStripButton();
            this.future2ToolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.future2ToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.future2ToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.future2ToolStripButtonForward = new System.Windows.Forms.ToolStripButton();
            this.future2ToolStripButtonToEnd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewFuture2 = new System.Windows.Forms.DataGridView();
            this.Ok = new System.Windows.Forms.Button();
            this.tabControlTotal.SuspendLayout();
            this.tabPagePast.SuspendLayout();
            this.tabControlPast.SuspendLayout();
            this.tabPageRawMaterial.SuspendLayout();
            this.toolStripPast1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPast1)).BeginInit();
            this.tabPageComponent.SuspendLayout();
            this.toolStripPast2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPast2)).BeginInit();
            this.tabPageSubstances.SuspendLayout();
            this.toolStripPast3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPast3)).BeginInit();
            this.tabPagePresent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPresent)).BeginInit();
            this.tabPageFuture.SuspendLayout();
            this.tabControlFuture.SuspendLayout();
            this.tabPageGoods.SuspendLayout();
            this.toolStripFuture1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFuture1)).BeginInit();
            this.tabPageProduction.SuspendLayout();
            this.toolStripFuture2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFuture2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlTotal
            // 
            resources.ApplyResources(this.tabControlTotal, "tabControlTotal");
            this.tabControlTotal.Controls.Add(this.tabPagePast);
            this.tabControlTotal.Controls.Add(this.tabPagePresent);
            this.tabControlTotal.Controls.Add(this.tabPageFuture);
            this.tabControlTotal.Name = "tabControlTotal";
            this.tabControlTotal.SelectedIndex = 0;
            // 
            // tabPagePast
            // 
            this.tabPagePast.Controls.Add(this.tabControlPast);
            resources.ApplyResources(this.tabPagePast, "tabPagePast");
            this.tabPagePast.Name = "tabPagePast";
            this.tabPagePast.UseVisualStyleBackColor = true;
            // 
            // tabControlPast
            // 
            resources.ApplyResources(this.tabControlPast, "tabControlPast");
            this.tabControlPast.Controls.Add(this.tabPageRawMaterial);
            this.tabControlPast.Controls.Add(this.tabPageComponent);
            this.tabControlPast.Controls.Add(this.tabPageSubstances);
            this.tabControlPast.Multiline = true;
            this.tabControlPast.Name = "tabControlPast";
            this.tabControlPast.SelectedIndex = 0;
            // 
            // tabPageRawMaterial
            // 
            this.tabPageRawMaterial.Controls.Add(this.textBoxPast1);
            this.tabPageRawMaterial.Controls.Add(this.toolStripPast1);
            this.tabPageRawMaterial.Controls.Add(this.dataGridViewPast1);
            resources.ApplyResources(this.tabPageRawMaterial, "tabPageRawMaterial");
            this.tabPageRawMaterial.Name = "tabPageRawMaterial";
            this.tabPageRawMaterial.UseVisualStyleBackColor = true;
            // 
            // textBoxPast1
            // 
            resources.ApplyResources(this.textBoxPast1, "textBoxPast1");
            this.textBoxPast1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxPast1.Name = "textBoxPast1";
            this.textBoxPast1.ReadOnly = true;
            // 
            // toolStripPast1
            // 
            resources.ApplyResources(this.toolStripPast1, "toolStripPast1");
            this.toolStripPast1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripPast1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.past1ToolStripButtonToBegin,
            this.past1ToolStripButtonBack,
            this.toolStripSeparator6,
            this.past1ToolStripTextBox,
            this.past1ToolStripLabel,
            this.toolStripSeparator7,
            this.past1ToolStripButtonForward,
            this.past1ToolStripButtonToEnd,
            this.toolStripSeparator8,
            this.inputMyPlusToolStripButton,
            this.inputMyMinusToolStripButton});
            this.toolStripPast1.Name = "toolStripPast1";
            this.toolStripPast1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripPast1_ItemClicked);
            // 
            // past1ToolStripButtonToBegin
            // 
            this.past1ToolStripButtonToBegin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.past1ToolStripButtonToBegin, "past1ToolStripButtonToBegin");
            this.past1ToolStripButtonToBegin.Name = "past1ToolStripButtonToBegin";
            this.past1ToolStripButtonToBegin.Click += new System.EventHandler(this.past1ToolStripButtonToBegin_Click);
            // 
            // past1ToolStripButtonBack
            // 
            this.past1ToolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.past1ToolStripButtonBack, "past1ToolStripButtonBack");
            this.past1ToolStripButtonBack.Name = "past1ToolStripButtonBack";
            this.past1ToolStripButtonBack.Click += new System.EventHandler(this.past1ToolStripButtonBack_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // past1ToolStripTextBox
            // 
            this.past1ToolStripTextBox.Name = "past1ToolStripTextBox";
            resources.ApplyResources(this.past1ToolStripTextBox, "past1ToolStripTextBox");
            this.past1ToolStripTextBox.TextChanged += new System.EventHandler(this.past1ToolStripTextBox_TextChanged);
            // 
            // past1ToolStripLabel
            // 
            this.past1ToolStripLabel.Name = "past1ToolStripLabel";
            resources.ApplyResources(this.past1ToolStripLabel, "past1ToolStripLabel");
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // past1ToolStripButtonForward
            // 
            this.past1ToolStripButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.past1ToolStripButtonForward, "past1ToolStripButtonForward");
            this.past1ToolStripButtonForward.Name = "past1ToolStripButtonForward";
            this.past1ToolStripButtonForward.Click += new System.EventHandler(this.past1ToolStripButtonForward_Click);
            // 
            // past1ToolStripButtonToEnd
            // 
            this.past1ToolStripButtonToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.past1ToolStripButtonToEnd, "past1ToolStripButtonToEnd");
            this.past1ToolStripButtonToEnd.Name = "past1ToolStripButtonToEnd";
            this.past1ToolStripButtonToEnd.Click += new System.EventHandler(this.past1ToolStripButtonToEnd_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // inputMyPlusToolStripButton
            // 
            this.inputMyPlusToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.inputMyPlusToolStripButton, "inputMyPlusToolStripButton");
            this.inputMyPlusToolStripButton.Name = "inputMyPlusToolStripButton";
            // 
            // inputMyMinusToolStripButton
            // 
            this.inputMyMinusToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.inputMyMinusToolStripButton, "inputMyMinusToolStripButton");
            this.inputMyMinusToolStripButton.Name = "inputMyMinusToolStripButton";
            // 
            // dataGridViewPast1
            // 
            this.dataGridViewPast1.AllowUserToAddRows = false;
            this.dataGridViewPast1.AllowUserToDeleteRows = false;
            this.dataGridViewPast1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewPast1, "dataGridViewPast1");
            this.dataGridViewPast1.Name = "dataGridViewPast1";
            this.dataGridViewPast1.ReadOnly = true;
            this.dataGridViewPast1.RowHeadersVisible = false;
            this.dataGridViewPast1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPast1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewPast1_DataBindingComplete);
            this.dataGridViewPast1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridViewPast1_PreviewKeyDown);
            // 
            // tabPageComponent
            // 
            this.tabPageComponent.Controls.Add(this.textBoxPast2);
            this.tabPageComponent.Controls.Add(this.toolStripPast2);
            this.tabPageComponent.Controls.Add(this.dataGridViewPast2);
            resources.ApplyResources(this.tabPageComponent, "tabPageComponent");
            this.tabPageComponent.Name = "tabPageComponent";
            this.tabPageComponent.UseVisualStyleBackColor = true;
            // 
            // textBoxPast2
            // 
            resources.ApplyResources(this.textBoxPast2, "textBoxPast2");
            this.textBoxPast2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxPast2.Name = "textBoxPast2";
            this.textBoxPast2.ReadOnly = true;
            // 
            // toolStripPast2
            // 
            resources.ApplyResources(this.toolStripPast2, "toolStripPast2");
            this.toolStripPast2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripPast2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.past2ToolStripButtonToBegin,
            this.past2ToolStripButtonBack,
            this.toolStripSeparator1,
            this.past2ToolStripTextBox,
            this.past2ToolStripLabel,
            this.toolStripSeparator2,
            this.past2ToolStripButtonForward,
            this.past2ToolStripButtonToEnd,
            this.toolStripSeparator3,
            this.toolStripButton5,
            this.toolStripButton6});
            this.toolStripPast2.Name = "toolStripPast2";
            this.toolStripPast2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripPast2_ItemClicked);
            // 
            // past2ToolStripButtonToBegin
            // 
            this.past2ToolStripButtonToBegin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.past2ToolStripButtonToBegin, "past2ToolStripButtonToBegin");
            this.past2ToolStripButtonToBegin.Name = "past2ToolStripButtonToBegin";
            this.past2ToolStripButtonToBegin.Click += new System.EventHandler(this.past2ToolStripButtonToBegin_Click);
            // 
            // past2ToolStripButtonBack
            // 
            this.past2ToolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.past2ToolStripButtonBack, "past2ToolStripButtonBack");
            this.past2ToolStripButtonBack.Name = "past2ToolStripButtonBack";
            this.past2ToolStripButtonBack.Click += new System.EventHandler(this.past2ToolStripButtonBack_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // past2ToolStripTextBox
            // 
            this.past2ToolStripTextBox.Name = "past2ToolStripTextBox";
            resources.ApplyResources(this.past2ToolStripTextBox, "past2ToolStripTextBox");
            this.past2ToolStripTextBox.TextChanged += new System.EventHandler(this.past2ToolStripTextBox_TextChanged);
            // 
            // past2ToolStripLabel
            // 
            this.past2ToolStripLabel.Name = "past2ToolStripLabel";
            resources.ApplyResources(this.past2ToolStripLabel, "past2ToolStripLabel");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // past2ToolStripButtonForward
            // 
            this.past2ToolStripButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.past2ToolStripButtonForward, "past2ToolStripButtonForward");
            this.past2ToolStripButtonForward.Name = "past2ToolStripButtonForward";
            this.past2ToolStripButtonForward.Click += new System.EventHandler(this.past2ToolStripButtonForward_Click);
            // 
            // past2ToolStripButtonToEnd
            // 
            this.past2ToolStripButtonToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.past2ToolStripButtonToEnd, "past2ToolStripButtonToEnd");
            this.past2ToolStripButtonToEnd.Name = "past2ToolStripButtonToEnd";
            this.past2ToolStripButtonToEnd.Click += new System.EventHandler(this.past2ToolStripButtonToEnd_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.Name = "toolStripButton5";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            this.toolStripButton6.Name = "toolStripButton6";
            // 
            // dataGridViewPast2
            // 
            this.dataGridViewPast2.AllowUserToAddRows = false;
            this.dataGridViewPast2.AllowUserToDeleteRows = false;
            this.dataGridViewPast2.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewPast2, "dataGridViewPast2");
            this.dataGridViewPast2.Name = "dataGridViewPast2";
            this.dataGridViewPast2.ReadOnly = true;
            this.dataGridViewPast2.RowHeadersVisible = false;
            this.dataGridViewPast2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPast2.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewPast2_DataBindingComplete);
            this.dataGridViewPast2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridViewPast2_PreviewKeyDown);
            // 
            // tabPageSubstances
            // 
            this.tabPageSubstances.Controls.Add(this.textBoxPast3);
            this.tabPageSubstances.Controls.Add(this.toolStripPast3);
            this.tabPageSubstances.Controls.Add(this.dataGridViewPast3);
            resources.ApplyResources(this.tabPageSubstances, "tabPageSubstances");
            this.tabPageSubstances.Name = "tabPageSubstances";
            this.tabPageSubstances.UseVisualStyleBackColor = true;
            // 
            // textBoxPast3
            // 
            resources.ApplyResources(this.textBoxPast3, "textBoxPast3");
            this.textBoxPast3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxPast3.Name = "textBoxPast3";
            this.textBoxPast3.ReadOnly = true;
            // 
            // toolStripPast3
            // 
            resources.ApplyResources(this.toolStripPast3, "toolStripPast3");
            this.toolStripPast3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripPast3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.past3ToolStripButtonToBegin,
            this.past3ToolStripButtonBack,
            this.toolStripSeparator4,
            this.past3ToolStripTextBox,
            this.past3ToolStripLabel,
            this.toolStripSeparator5,
            this.past3ToolStripButtonForward,
            this.past3ToolStripButtonToEnd,
            this.toolStripSeparator9,
            this.toolStripButton11,
            this.toolStripButton12});
            this.toolStripPast3.Name = "toolStripPast3";
            this.toolStripPast3.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripPast3_ItemClicked);
            // 
            // past3ToolStripButtonToBegin
            // 
            this.past3ToolStripButtonToBegin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.past3ToolStripButtonToBegin, "past3ToolStripButtonToBegin");
            this.past3ToolStripButtonToBegin.Name = "past3ToolStripButtonToBegin";
            this.past3ToolStripButtonToBegin.Click += new System.EventHandler(this.past3ToolStripButtonToBegin_Click);
            // 
            // past3ToolStripButtonBack
            // 
            this.past3ToolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.past3ToolStripButtonBack, "past3ToolStripButtonBack");
            this.past3ToolStripButtonBack.Name = "past3ToolStripButtonBack";
            this.past3ToolStripButtonBack.Click += new System.EventHandler(this.past3ToolStripButtonBack_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // past3ToolStripTextBox
            // 
            this.past3ToolStripTextBox.Name = "past3ToolStripTextBox";
            resources.ApplyResources(this.past3ToolStripTextBox, "past3ToolStripTextBox");
            this.past3ToolStripTextBox.TextChanged += new System.EventHandler(this.past3ToolStripTextBox_TextChanged);
            // 
            // past3ToolStripLabel
            // 
            this.past3ToolStripLabel.Name = "past3ToolStripLabel";
            resources.ApplyResources(this.past3ToolStripLabel, "past3ToolStripLabel");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // past3ToolStripButtonForward
            // 
            this.past3ToolStripButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.past3ToolStripButtonForward, "past3ToolStripButtonForward");
            this.past3ToolStripButtonForward.Name = "past3ToolStripButtonForward";
            this.past3ToolStripButtonForward.Click += new System.EventHandler(this.past3ToolStripButtonForward_Click);
            // 
            // past3ToolStripButtonToEnd
            // 
            this.past3ToolStripButtonToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.past3ToolStripButtonToEnd, "past3ToolStripButtonToEnd");
            this.past3ToolStripButtonToEnd.Name = "past3ToolStripButtonToEnd";
            this.past3ToolStripButtonToEnd.Click += new System.EventHandler(this.past3ToolStripButtonToEnd_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton11, "toolStripButton11");
            this.toolStripButton11.Name = "toolStripButton11";
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton12, "toolStripButton12");
            this.toolStripButton12.Name = "toolStripButton12";
            // 
            // dataGridViewPast3
            // 
            this.dataGridViewPast3.AllowUserToAddRows = false;
            this.dataGridViewPast3.AllowUserToDeleteRows = false;
            this.dataGridViewPast3.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewPast3, "dataGridViewPast3");
            this.dataGridViewPast3.Name = "dataGridViewPast3";
            this.dataGridViewPast3.ReadOnly = true;
            this.dataGridViewPast3.RowHeadersVisible = false;
            this.dataGridViewPast3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPast3.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewPast3_DataBindingComplete);
            this.dataGridViewPast3.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridViewPast3_PreviewKeyDown);
            // 
            // tabPagePresent
            // 
            this.tabPagePresent.Controls.Add(this.dataGridViewPresent);
            resources.ApplyResources(this.tabPagePresent, "tabPagePresent");
            this.tabPagePresent.Name = "tabPagePresent";
            this.tabPagePresent.UseVisualStyleBackColor = true;
            // 
            // dataGridViewPresent
            // 
            this.dataGridViewPresent.AllowUserToAddRows = false;
            this.dataGridViewPresent.AllowUserToDeleteRows = false;
            this.dataGridViewPresent.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewPresent, "dataGridViewPresent");
            this.dataGridViewPresent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPresent.Name = "dataGridViewPresent";
            this.dataGridViewPresent.ReadOnly = true;
            this.dataGridViewPresent.RowHeadersVisible = false;
            this.dataGridViewPresent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPresent.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewPresent_DataBindingComplete);
            this.dataGridViewPresent.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridViewPresent_PreviewKeyDown);
            // 
            // tabPageFuture
            // 
            this.tabPageFuture.Controls.Add(this.tabControlFuture);
            resources.ApplyResources(this.tabPageFuture, "tabPageFuture");
            this.tabPageFuture.Name = "tabPageFuture";
            this.tabPageFuture.UseVisualStyleBackColor = true;
            // 
            // tabControlFuture
            // 
            resources.ApplyResources(this.tabControlFuture, "tabControlFuture");
            this.tabControlFuture.Controls.Add(this.tabPageGoods);
            this.tabControlFuture.Controls.Add(this.tabPageProduction);
            this.tabControlFuture.Multiline = true;
            this.tabControlFuture.Name = "tabControlFuture";
            this.tabControlFuture.SelectedIndex = 0;
            // 
            // tabPageGoods
            // 
            this.tabPageGoods.Controls.Add(this.textBoxFuture1);
            this.tabPageGoods.Controls.Add(this.toolStripFuture1);
            this.tabPageGoods.Controls.Add(this.dataGridViewFuture1);
            resources.ApplyResources(this.tabPageGoods, "tabPageGoods");
            this.tabPageGoods.Name = "tabPageGoods";
            this.tabPageGoods.UseVisualStyleBackColor = true;
            // 
            // textBoxFuture1
            // 
            resources.ApplyResources(this.textBoxFuture1, "textBoxFuture1");
            this.textBoxFuture1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxFuture1.Name = "textBoxFuture1";
            this.textBoxFuture1.ReadOnly = true;
            // 
            // toolStripFuture1
            // 
            resources.ApplyResources(this.toolStripFuture1, "toolStripFuture1");
            this.toolStripFuture1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFuture1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.future1ToolStripButtonToBegin,
            this.future1ToolStripButtonBack,
            this.toolStripSeparator13,
            this.future1ToolStripTextBox,
            this.future1ToolStripLabel,
            this.toolStripSeparator14,
            this.future1ToolStripButtonForward,
            this.future1ToolStripButtonToEnd,
            this.toolStripSeparator15,
            this.toolStripButton23,
            this.toolStripButton24});
            this.toolStripFuture1.Name = "toolStripFuture1";
            this.toolStripFuture1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripFuture1_ItemClicked);
            // 
            // future1ToolStripButtonToBegin
            // 
            this.future1ToolStripButtonToBegin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.future1ToolStripButtonToBegin, "future1ToolStripButtonToBegin");
            this.future1ToolStripButtonToBegin.Name = "future1ToolStripButtonToBegin";
            this.future1ToolStripButtonToBegin.Click += new System.EventHandler(this.future1ToolStripButtonToBegin_Click);
            // 
            // future1ToolStripButtonBack
            // 
            this.future1ToolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.future1ToolStripButtonBack, "future1ToolStripButtonBack");
            this.future1ToolStripButtonBack.Name = "future1ToolStripButtonBack";
            this.future1ToolStripButtonBack.Click += new System.EventHandler(this.future1ToolStripButtonBack_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // future1ToolStripTextBox
            // 
            this.future1ToolStripTextBox.Name = "future1ToolStripTextBox";
            resources.ApplyResources(this.future1ToolStripTextBox, "future1ToolStripTextBox");
            this.future1ToolStripTextBox.TextChanged += new System.EventHandler(this.future1ToolStripTextBox_TextChanged);
            // 
            // future1ToolStripLabel
            // 
            this.future1ToolStripLabel.Name = "future1ToolStripLabel";
            resources.ApplyResources(this.future1ToolStripLabel, "future1ToolStripLabel");
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // future1ToolStripButtonForward
            // 
            this.future1ToolStripButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.future1ToolStripButtonForward, "future1ToolStripButtonForward");
            this.future1ToolStripButtonForward.Name = "future1ToolStripButtonForward";
            this.future1ToolStripButtonForward.Click += new System.EventHandler(this.future1ToolStripButtonForward_Click);
            // 
            // future1ToolStripButtonToEnd
            // 
            this.future1ToolStripButtonToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.future1ToolStripButtonToEnd, "future1ToolStripButtonToEnd");
            this.future1ToolStripButtonToEnd.Name = "future1ToolStripButtonToEnd";
            this.future1ToolStripButtonToEnd.Click += new System.EventHandler(this.future1ToolStripButtonToEnd_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // toolStripButton23
            // 
            this.toolStripButton23.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton23, "toolStripButton23");
            this.toolStripButton23.Name = "toolStripButton23";
            // 
            // toolStripButton24
            // 
            this.toolStripButton24.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton24, "toolStripButton24");
            this.toolStripButton24.Name = "toolStripButton24";
            // 
            // dataGridViewFuture1
            // 
            this.dataGridViewFuture1.AllowUserToAddRows = false;
            this.dataGridViewFuture1.AllowUserToDeleteRows = false;
            this.dataGridViewFuture1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewFuture1, "dataGridViewFuture1");
            this.dataGridViewFuture1.Name = "dataGridViewFuture1";
            this.dataGridViewFuture1.ReadOnly = true;
            this.dataGridViewFuture1.RowHeadersVisible = false;
            this.dataGridViewFuture1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFuture1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewFuture1_DataBindingComplete);
            this.dataGridViewFuture1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridViewFuture1_PreviewKeyDown);
            // 
            // tabPageProduction
            // 
            this.tabPageProduction.Controls.Add(this.textBoxFuture2);
            this.tabPageProduction.Controls.Add(this.toolStripFuture2);
            this.tabPageProduction.Controls.Add(this.dataGridViewFuture2);
            resources.ApplyResources(this.tabPageProduction, "tabPageProduction");
            this.tabPageProduction.Name = "tabPageProduction";
            this.tabPageProduction.UseVisualStyleBackColor = true;
            // 
            // textBoxFuture2
            // 
            resources.ApplyResources(this.textBoxFuture2, "textBoxFuture2");
            this.textBoxFuture2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxFuture2.Name = "textBoxFuture2";
            this.textBoxFuture2.ReadOnly = true;
            // 
            // toolStripFuture2
            // 
            resources.ApplyResources(this.toolStripFuture2, "toolStripFuture2");
            this.toolStripFuture2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFuture2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.future2ToolStripButtonToBegin,
            this.future2ToolStripButtonBack,
            this.toolStripSeparator10,
            this.future2ToolStripTextBox,
            this.future2ToolStripLabel,
            this.toolStripSeparator11,
            this.future2ToolStripButtonForward,
            this.future2ToolStripButtonToEnd,
            this.toolStripSeparator12,
            this.toolStripButton17,
            this.toolStripButton18});
            this.toolStripFuture2.Name = "toolStripFuture2";
            this.toolStripFuture2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripFuture2_ItemClicked);
            // 
            // future2ToolStripButtonToBegin
            // 
            this.future2ToolStripButtonToBegin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.future2ToolStripButtonToBegin, "future2ToolStripButtonToBegin");
            this.future2ToolStripButtonToBegin.Name = "future2ToolStripButtonToBegin";
            this.future2ToolStripButtonToBegin.Click += new System.EventHandler(this.future2ToolStripButtonToBegin_Click);
            // 
            // future2ToolStripButtonBack
            // 
            this.future2ToolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.future2ToolStripButtonBack, "future2ToolStripButtonBack");
            this.future2ToolStripButtonBack.Name = "future2ToolStripButtonBack";
            this.future2ToolStripButtonBack.Click += new System.EventHandler(this.future2ToolStripButtonBack_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // future2ToolStripTextBox
            // 
            this.future2ToolStripTextBox.Name = "future2ToolStripTextBox";
            resources.ApplyResources(this.future2ToolStripTextBox, "future2ToolStripTextBox");
            this.future2ToolStripTextBox.TextChanged += new System.EventHandler(this.future2ToolStripTextBox_TextChanged);
            // 
            // future2ToolStripLabel
            // 
            this.future2ToolStripLabel.Name = "future2ToolStripLabel";
            resources.ApplyResources(this.future2ToolStripLabel, "future2ToolStripLabel");
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // future2ToolStripButtonForward
            // 
            this.future2ToolStripButtonForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.future2ToolStripButtonForward, "future2ToolStripButtonForward");
            this.future2ToolStripButtonForward.Name = "future2ToolStripButtonForward";
            this.future2ToolStripButtonForward.Click += new System.EventHandler(this.future2ToolStripButtonForward_Click);
            // 
            // future2ToolStripButtonToEnd
            // 
            this.future2ToolStripButtonToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.future2ToolStripButtonToEnd, "future2ToolStripButtonToEnd");
            this.future2ToolStripButtonToEnd.Name = "future2ToolStripButtonToEnd";
            this.future2ToolStripButtonToEnd.Click += new System.EventHandler(this.future2ToolStripButtonToEnd_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // toolStripButton17
            // 
            this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton17, "toolStripButton17");
            this.toolStripButton17.Name = "toolStripButton17";
            // 
            // toolStripButton18
            // 
            this.toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton18, "toolStripButton18");
            this.toolStripButton18.Name = "toolStripButton18";
            // 
            // dataGridViewFuture2
            // 
            this.dataGridViewFuture2.AllowUserToAddRows = false;
            this.dataGridViewFuture2.AllowUserToDeleteRows = false;
            this.dataGridViewFuture2.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewFuture2, "dataGridViewFuture2");
            this.dataGridViewFuture2.Name = "dataGridViewFuture2";
            this.dataGridViewFuture2.ReadOnly = true;
            this.dataGridViewFuture2.RowHeadersVisible = false;
            this.dataGridViewFuture2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFuture2.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewFuture2_DataBindingComplete);
            this.dataGridViewFuture2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dataGridViewFuture2_PreviewKeyDown);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Ok.Name = "Ok";
            this.Ok.UseVisualStyleBackColor = true;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // CompositionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Ok;
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.tabControlTotal);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompositionForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CompositionForm_FormClosing);
            this.tabControlTotal.ResumeLayout(false);
            this.tabPagePast.ResumeLayout(false);
            this.tabControlPast.ResumeLayout(false);
            this.tabPageRawMaterial.ResumeLayout(false);
            this.tabPageRawMaterial.PerformLayout();
            this.toolStripPast1.ResumeLayout(false);
            this.toolStripPast1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPast1)).EndInit();
            this.tabPageComponent.ResumeLayout(false);
            this.tabPageComponent.PerformLayout();
            this.toolStripPast2.ResumeLayout(false);
            this.toolStripPast2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPast2)).EndInit();
            this.tabPageSubstances.ResumeLayout(false);
            this.tabPageSubstances.PerformLayout();
            this.toolStripPast3.ResumeLayout(false);
            this.toolStripPast3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPast3)).EndInit();
            this.tabPagePresent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPresent)).EndInit();
            this.tabPageFuture.ResumeLayout(false);
            this.tabControlFuture.ResumeLayout(false);
            this.tabPageGoods.ResumeLayout(false);
            this.tabPageGoods.PerformLayout();
            this.toolStripFuture1.ResumeLayout(false);
            this.toolStripFuture1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFuture1)).EndInit();
            this.tabPageProduction.ResumeLayout(false);
            this.tabPageProduction.PerformLayout();
            this.toolStripFuture2.ResumeLayout(false);
            this.toolStripFuture2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFuture2)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControlTotal;
        private System.Windows.Forms.TabPage tabPagePast;
        private System.Windows.Forms.TabPage tabPageFuture;
        private System.Windows.Forms.Button Ok;
        private System.Windows.Forms.TabControl tabControlPast;
        private System.Windows.Forms.TabPage tabPageRawMaterial;
        private System.Windows.Forms.TabPage tabPageComponent;
        private System.Windows.Forms.TabPage tabPageSubstances;
        private System.Windows.Forms.TabControl tabControlFuture;
        private System.Windows.Forms.TabPage tabPageGoods;
        private System.Windows.Forms.TabPage tabPageProduction;
        private System.Windows.Forms.DataGridView dataGridViewPast1;
        private System.Windows.Forms.DataGridView dataGridViewPast2;
        private System.Windows.Forms.DataGridView dataGridViewPast3;
        private System.Windows.Forms.DataGridView dataGridViewFuture1;
        private System.Windows.Forms.DataGridView dataGridViewFuture2;
        private System.Windows.Forms.TabPage tabPagePresent;
        private System.Windows.Forms.DataGridView dataGridViewPresent;
        private System.Windows.Forms.ToolStrip toolStripPast1;
        private System.Windows.Forms.ToolStripButton past1ToolStripButtonToBegin;
        private System.Windows.Forms.ToolStripButton past1ToolStripButtonBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripTextBox past1ToolStripTextBox;
        private System.Windows.Forms.ToolStripLabel past1ToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton past1ToolStripButtonForward;
        private System.Windows.Forms.ToolStripButton past1ToolStripButtonToEnd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton inputMyPlusToolStripButton;
        private System.Windows.Forms.ToolStripButton inputMyMinusToolStripButton;
        private System.Windows.Forms.ToolStrip toolStripPast2;
        private System.Windows.Forms.ToolStripButton past2ToolStripButtonToBegin;
        private System.Windows.Forms.ToolStripButton past2ToolStripButtonBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox past2ToolStripTextBox;
        private System.Windows.Forms.ToolStripLabel past2ToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton past2ToolStripButtonForward;
        private System.Windows.Forms.ToolStripButton past2ToolStripButtonToEnd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStrip toolStripPast3;
        private System.Windows.Forms.ToolStripButton past3ToolStripButtonToBegin;
        private System.Windows.Forms.ToolStripButton past3ToolStripButtonBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripTextBox past3ToolStripTextBox;
        private System.Windows.Forms.ToolStripLabel past3ToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton past3ToolStripButtonForward;
        private System.Windows.Forms.ToolStripButton past3ToolStripButtonToEnd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStrip toolStripFuture1;
        private System.Windows.Forms.ToolStripButton future1ToolStripButtonToBegin;
        private System.Windows.Forms.ToolStripButton future1ToolStripButtonBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripTextBox future1ToolStripTextBox;
        private System.Windows.Forms.ToolStripLabel future1ToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton future1ToolStripButtonForward;
        private System.Windows.Forms.ToolStripButton future1ToolStripButtonToEnd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripButton toolStripButton23;
        private System.Windows.Forms.ToolStripButton toolStripButton24;
        private System.Windows.Forms.ToolStrip toolStripFuture2;
        private System.Windows.Forms.ToolStripButton future2ToolStripButtonToBegin;
        private System.Windows.Forms.ToolStripButton future2ToolStripButtonBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripTextBox future2ToolStripTextBox;
        private System.Windows.Forms.ToolStripLabel future2ToolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton future2ToolStripButtonForward;
        private System.Windows.Forms.ToolStripButton future2ToolStripButtonToEnd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton toolStripButton17;
        private System.Windows.Forms.ToolStripButton toolStripButton18;
        private System.Windows.Forms.TextBox textBoxPast1;
        private System.Windows.Forms.TextBox textBoxPast2;
        private System.Windows.Forms.TextBox textBoxPast3;
        private System.Windows.Forms.TextBox textBoxFuture1;
        private System.Windows.Forms.TextBox textBoxFuture2;
    }
}
