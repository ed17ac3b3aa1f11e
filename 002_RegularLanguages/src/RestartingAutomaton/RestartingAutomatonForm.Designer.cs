namespace RestartingAutomaton
{
    partial class RestartingAutomatonForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.acceptingCheckBoxGroupBox = new System.Windows.Forms.GroupBox();
            this.acceptInvCheckButton = new System.Windows.Forms.Button();
            this.acceptNullCheckButton = new System.Windows.Forms.Button();
            this.acceptAllCheckButton = new System.Windows.Forms.Button();
            this.acceptingLanguageGroupBox = new System.Windows.Forms.GroupBox();
            this.editAcceptingLanguageButton = new System.Windows.Forms.Button();
            this.wizardAcceptingLanguageButton = new System.Windows.Forms.Button();
            this.acceptingMetainstructionGroupBox = new System.Windows.Forms.GroupBox();
            this.acceptingNameTextBox = new System.Windows.Forms.TextBox();
            this.addAcceptingMeatinstructionButton = new System.Windows.Forms.Button();
            this.deleteAcceptingMetainstructionButton = new System.Windows.Forms.Button();
            this.acceptingMetainstructionListView = new DragAndDrop.DragAndDropListView();
            this.acceptingNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.acceptingLanguageColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.reducingCheckBoxGroupBox = new System.Windows.Forms.GroupBox();
            this.reduceInvCheckButton = new System.Windows.Forms.Button();
            this.reduceNullCheckButton = new System.Windows.Forms.Button();
            this.reduceAllCheckButton = new System.Windows.Forms.Button();
            this.fromtoGroupBox = new System.Windows.Forms.GroupBox();
            this.toWordTextBox = new System.Windows.Forms.TextBox();
            this.fromWordTextBox = new System.Windows.Forms.TextBox();
            this.rightLanguageGroupBox = new System.Windows.Forms.GroupBox();
            this.editRightLanguageButton = new System.Windows.Forms.Button();
            this.wizardRightLanguageButton = new System.Windows.Forms.Button();
            this.leftLanguageGroupBox = new System.Windows.Forms.GroupBox();
            this.editLeftLanguageButton = new System.Windows.Forms.Button();
            this.wizardLeftLanguageButton = new System.Windows.Forms.Button();
            this.reducingMetainstructionGroupBox = new System.Windows.Forms.GroupBox();
            this.reducingNameTextBox = new System.Windows.Forms.TextBox();
            this.deleteReducingMetainstructionButton = new System.Windows.Forms.Button();
            this.addReducingMetainstructionButton = new System.Windows.Forms.Button();
            this.reducingMetainstructionListView = new DragAndDrop.DragAndDropListView();
            this.reducingNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.leftLanguageColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.fromWordColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.toWordColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.rightLanguageColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wordToWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wordToAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.startServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dFAModelerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lstarAlgorithmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rpniAlgorithmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regularExpressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sltLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.acceptingCheckBoxGroupBox.SuspendLayout();
            this.acceptingLanguageGroupBox.SuspendLayout();
            this.acceptingMetainstructionGroupBox.SuspendLayout();
            this.reducingCheckBoxGroupBox.SuspendLayout();
            this.fromtoGroupBox.SuspendLayout();
            this.rightLanguageGroupBox.SuspendLayout();
            this.leftLanguageGroupBox.SuspendLayout();
            this.reducingMetainstructionGroupBox.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.Location = new System.Drawing.Point(12, 27);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.acceptingCheckBoxGroupBox);
            this.splitContainer.Panel1.Controls.Add(this.acceptingLanguageGroupBox);
            this.splitContainer.Panel1.Controls.Add(this.acceptingMetainstructionGroupBox);
            this.splitContainer.Panel1.Controls.Add(this.acceptingMetainstructionListView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.reducingCheckBoxGroupBox);
            this.splitContainer.Panel2.Controls.Add(this.fromtoGroupBox);
            this.splitContainer.Panel2.Controls.Add(this.rightLanguageGroupBox);
            this.splitContainer.Panel2.Controls.Add(this.leftLanguageGroupBox);
            this.splitContainer.Panel2.Controls.Add(this.reducingMetainstructionGroupBox);
            this.splitContainer.Panel2.Controls.Add(this.reducingMetainstructionListView);
            this.splitContainer.Size = new System.Drawing.Size(868, 627);
            this.splitContainer.SplitterDistance = 250;
            this.splitContainer.TabIndex = 1;
            // 
            // acceptingCheckBoxGroupBox
            // 
            this.acceptingCheckBoxGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.acceptingCheckBoxGroupBox.Controls.Add(this.acceptInvCheckButton);
            this.acceptingCheckBoxGroupBox.Controls.Add(this.acceptNullCheckButton);
            this.acceptingCheckBoxGroupBox.Controls.Add(this.acceptAllCheckButton);
            this.acceptingCheckBoxGroupBox.Location = new System.Drawing.Point(697, 137);
            this.acceptingCheckBoxGroupBox.Name = "acceptingCheckBoxGroupBox";
            this.acceptingCheckBoxGroupBox.Size = new System.Drawing.Size(168, 48);
            this.acceptingCheckBoxGroupBox.TabIndex = 3;
            this.acceptingCheckBoxGroupBox.TabStop = false;
            this.acceptingCheckBoxGroupBox.Text = "CheckBoxes";
            // 
            // acceptInvCheckButton
            // 
            this.acceptInvCheckButton.Location = new System.Drawing.Point(114, 19);
            this.acceptInvCheckButton.Name = "acceptInvCheckButton";
            this.acceptInvCheckButton.Size = new System.Drawing.Size(48, 23);
            this.acceptInvCheckButton.TabIndex = 2;
            this.acceptInvCheckButton.Text = "Inv";
            this.acceptInvCheckButton.UseVisualStyleBackColor = true;
            this.acceptInvCheckButton.Click += new System.EventHandler(this.acceptInvCheckButton_Click);
            // 
            // acceptNullCheckButton
            // 
            this.acceptNullCheckButton.Location = new System.Drawing.Point(60, 19);
            this.acceptNullCheckButton.Name = "acceptNullCheckButton";
            this.acceptNullCheckButton.Size = new System.Drawing.Size(48, 23);
            this.acceptNullCheckButton.TabIndex = 1;
            this.acceptNullCheckButton.Text = "Null";
            this.acceptNullCheckButton.UseVisualStyleBackColor = true;
            this.acceptNullCheckButton.Click += new System.EventHandler(this.acceptNullCheckButton_Click);
            // 
            // acceptAllCheckButton
            // 
            this.acceptAllCheckButton.Location = new System.Drawing.Point(6, 19);
            this.acceptAllCheckButton.Name = "acceptAllCheckButton";
            this.acceptAllCheckButton.Size = new System.Drawing.Size(48, 23);
            this.acceptAllCheckButton.TabIndex = 0;
            this.acceptAllCheckButton.Text = "All";
            this.acceptAllCheckButton.UseVisualStyleBackColor = true;
            this.acceptAllCheckButton.Click += new System.EventHandler(this.acceptAllCheckButton_Click);
            // 
            // acceptingLanguageGroupBox
            // 
            this.acceptingLanguageGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.acceptingLanguageGroupBox.Controls.Add(this.editAcceptingLanguageButton);
            this.acceptingLanguageGroupBox.Controls.Add(this.wizardAcceptingLanguageButton);
            this.acceptingLanguageGroupBox.Location = new System.Drawing.Point(697, 83);
            this.acceptingLanguageGroupBox.Name = "acceptingLanguageGroupBox";
            this.acceptingLanguageGroupBox.Size = new System.Drawing.Size(168, 48);
            this.acceptingLanguageGroupBox.TabIndex = 2;
            this.acceptingLanguageGroupBox.TabStop = false;
            this.acceptingLanguageGroupBox.Text = "Accepting Language";
            // 
            // editAcceptingLanguageButton
            // 
            this.editAcceptingLanguageButton.Location = new System.Drawing.Point(87, 19);
            this.editAcceptingLanguageButton.Name = "editAcceptingLanguageButton";
            this.editAcceptingLanguageButton.Size = new System.Drawing.Size(75, 23);
            this.editAcceptingLanguageButton.TabIndex = 1;
            this.editAcceptingLanguageButton.Text = "Edit";
            this.editAcceptingLanguageButton.UseVisualStyleBackColor = true;
            this.editAcceptingLanguageButton.Click += new System.EventHandler(this.editAcceptingLanguageButton_Click);
            // 
            // wizardAcceptingLanguageButton
            // 
            this.wizardAcceptingLanguageButton.Location = new System.Drawing.Point(6, 19);
            this.wizardAcceptingLanguageButton.Name = "wizardAcceptingLanguageButton";
            this.wizardAcceptingLanguageButton.Size = new System.Drawing.Size(75, 23);
            this.wizardAcceptingLanguageButton.TabIndex = 0;
            this.wizardAcceptingLanguageButton.Text = "Wizard";
            this.wizardAcceptingLanguageButton.UseVisualStyleBackColor = true;
            this.wizardAcceptingLanguageButton.Click += new System.EventHandler(this.wizardAcceptingLanguageButton_Click);
            // 
            // acceptingMetainstructionGroupBox
            // 
            this.acceptingMetainstructionGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.acceptingMetainstructionGroupBox.Controls.Add(this.acceptingNameTextBox);
            this.acceptingMetainstructionGroupBox.Controls.Add(this.addAcceptingMeatinstructionButton);
            this.acceptingMetainstructionGroupBox.Controls.Add(this.deleteAcceptingMetainstructionButton);
            this.acceptingMetainstructionGroupBox.Location = new System.Drawing.Point(697, 3);
            this.acceptingMetainstructionGroupBox.Name = "acceptingMetainstructionGroupBox";
            this.acceptingMetainstructionGroupBox.Size = new System.Drawing.Size(168, 74);
            this.acceptingMetainstructionGroupBox.TabIndex = 1;
            this.acceptingMetainstructionGroupBox.TabStop = false;
            this.acceptingMetainstructionGroupBox.Text = "Accepting Metainstruction";
            // 
            // acceptingNameTextBox
            // 
            this.acceptingNameTextBox.AcceptsReturn = true;
            this.acceptingNameTextBox.AcceptsTab = true;
            this.acceptingNameTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.acceptingNameTextBox.Location = new System.Drawing.Point(6, 48);
            this.acceptingNameTextBox.Multiline = true;
            this.acceptingNameTextBox.Name = "acceptingNameTextBox";
            this.acceptingNameTextBox.Size = new System.Drawing.Size(156, 20);
            this.acceptingNameTextBox.TabIndex = 2;
            this.acceptingNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.acceptingNameTextBox_KeyDown);
            this.acceptingNameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.acceptingNameTextBox_KeyUp);
            // 
            // addAcceptingMeatinstructionButton
            // 
            this.addAcceptingMeatinstructionButton.Location = new System.Drawing.Point(6, 19);
            this.addAcceptingMeatinstructionButton.Name = "addAcceptingMeatinstructionButton";
            this.addAcceptingMeatinstructionButton.Size = new System.Drawing.Size(75, 23);
            this.addAcceptingMeatinstructionButton.TabIndex = 0;
            this.addAcceptingMeatinstructionButton.Text = "Add";
            this.addAcceptingMeatinstructionButton.UseVisualStyleBackColor = true;
            this.addAcceptingMeatinstructionButton.Click += new System.EventHandler(this.addAcceptingMetainstructionButton_Click);
            // 
            // deleteAcceptingMetainstructionButton
            // 
            this.deleteAcceptingMetainstructionButton.Location = new System.Drawing.Point(87, 19);
            this.deleteAcceptingMetainstructionButton.Name = "deleteAcceptingMetainstructionButton";
            this.deleteAcceptingMetainstructionButton.Size = new System.Drawing.Size(75, 23);
            this.deleteAcceptingMetainstructionButton.TabIndex = 1;
            this.deleteAcceptingMetainstructionButton.Text = "Delete";
            this.deleteAcceptingMetainstructionButton.UseVisualStyleBackColor = true;
            this.deleteAcceptingMetainstructionButton.Click += new System.EventHandler(this.deleteAcceptingMetainstructionButton_Click);
            // 
            // acceptingMetainstructionListView
            // 
            this.acceptingMetainstructionListView.AllowDrop = true;
            this.acceptingMetainstructionListView.AllowReorder = true;
            this.acceptingMetainstructionListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.acceptingMetainstructionListView.CheckBoxes = true;
            this.acceptingMetainstructionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.acceptingNameColumnHeader,
            this.acceptingLanguageColumnHeader});
            this.acceptingMetainstructionListView.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.acceptingMetainstructionListView.FullRowSelect = true;
            this.acceptingMetainstructionListView.GridLines = true;
            this.acceptingMetainstructionListView.HideSelection = false;
            this.acceptingMetainstructionListView.LineColor = System.Drawing.Color.Gray;
            this.acceptingMetainstructionListView.Location = new System.Drawing.Point(3, 3);
            this.acceptingMetainstructionListView.MultiSelect = false;
            this.acceptingMetainstructionListView.Name = "acceptingMetainstructionListView";
            this.acceptingMetainstructionListView.Size = new System.Drawing.Size(688, 242);
            this.acceptingMetainstructionListView.TabIndex = 0;
            this.acceptingMetainstructionListView.UseCompatibleStateImageBehavior = false;
            this.acceptingMetainstructionListView.View = System.Windows.Forms.View.Details;
            this.acceptingMetainstructionListView.SelectedIndexChanged += new System.EventHandler(this.acceptingMetainstructionListView_SelectedIndexChanged);
            this.acceptingMetainstructionListView.DoubleClick += new System.EventHandler(this.acceptingMetainstructionListView_DoubleClick);
            // 
            // acceptingNameColumnHeader
            // 
            this.acceptingNameColumnHeader.Text = "Name";
            this.acceptingNameColumnHeader.Width = 100;
            // 
            // acceptingLanguageColumnHeader
            // 
            this.acceptingLanguageColumnHeader.Text = "Accepting Language";
            this.acceptingLanguageColumnHeader.Width = 500;
            // 
            // reducingCheckBoxGroupBox
            // 
            this.reducingCheckBoxGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reducingCheckBoxGroupBox.Controls.Add(this.reduceInvCheckButton);
            this.reducingCheckBoxGroupBox.Controls.Add(this.reduceNullCheckButton);
            this.reducingCheckBoxGroupBox.Controls.Add(this.reduceAllCheckButton);
            this.reducingCheckBoxGroupBox.Location = new System.Drawing.Point(697, 272);
            this.reducingCheckBoxGroupBox.Name = "reducingCheckBoxGroupBox";
            this.reducingCheckBoxGroupBox.Size = new System.Drawing.Size(168, 48);
            this.reducingCheckBoxGroupBox.TabIndex = 5;
            this.reducingCheckBoxGroupBox.TabStop = false;
            this.reducingCheckBoxGroupBox.Text = "CheckBoxes";
            // 
            // reduceInvCheckButton
            // 
            this.reduceInvCheckButton.Location = new System.Drawing.Point(114, 19);
            this.reduceInvCheckButton.Name = "reduceInvCheckButton";
            this.reduceInvCheckButton.Size = new System.Drawing.Size(48, 23);
            this.reduceInvCheckButton.TabIndex = 2;
            this.reduceInvCheckButton.Text = "Inv";
            this.reduceInvCheckButton.UseVisualStyleBackColor = true;
            this.reduceInvCheckButton.Click += new System.EventHandler(this.reduceInvCheckButton_Click);
            // 
            // reduceNullCheckButton
            // 
            this.reduceNullCheckButton.Location = new System.Drawing.Point(60, 19);
            this.reduceNullCheckButton.Name = "reduceNullCheckButton";
            this.reduceNullCheckButton.Size = new System.Drawing.Size(48, 23);
            this.reduceNullCheckButton.TabIndex = 1;
            this.reduceNullCheckButton.Text = "Null";
            this.reduceNullCheckButton.UseVisualStyleBackColor = true;
            this.reduceNullCheckButton.Click += new System.EventHandler(this.reduceNullCheckButton_Click);
            // 
            // reduceAllCheckButton
            // 
            this.reduceAllCheckButton.Location = new System.Drawing.Point(6, 19);
            this.reduceAllCheckButton.Name = "reduceAllCheckButton";
            this.reduceAllCheckButton.Size = new System.Drawing.Size(48, 23);
            this.reduceAllCheckButton.TabIndex = 0;
            this.reduceAllCheckButton.Text = "All";
            this.reduceAllCheckButton.UseVisualStyleBackColor = true;
            this.reduceAllCheckButton.Click += new System.EventHandler(this.reduceAllCheckButton_Click);
            // 
            // fromtoGroupBox
            // 
            this.fromtoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fromtoGroupBox.Controls.Add(this.toWordTextBox);
            this.fromtoGroupBox.Controls.Add(this.fromWordTextBox);
            this.fromtoGroupBox.Location = new System.Drawing.Point(697, 191);
            this.fromtoGroupBox.Name = "fromtoGroupBox";
            this.fromtoGroupBox.Size = new System.Drawing.Size(168, 75);
            this.fromtoGroupBox.TabIndex = 4;
            this.fromtoGroupBox.TabStop = false;
            this.fromtoGroupBox.Text = "From and To Word";
            // 
            // toWordTextBox
            // 
            this.toWordTextBox.AcceptsReturn = true;
            this.toWordTextBox.AcceptsTab = true;
            this.toWordTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toWordTextBox.Location = new System.Drawing.Point(6, 47);
            this.toWordTextBox.Multiline = true;
            this.toWordTextBox.Name = "toWordTextBox";
            this.toWordTextBox.Size = new System.Drawing.Size(156, 20);
            this.toWordTextBox.TabIndex = 1;
            this.toWordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toWordTextBox_KeyDown);
            // 
            // fromWordTextBox
            // 
            this.fromWordTextBox.AcceptsReturn = true;
            this.fromWordTextBox.AcceptsTab = true;
            this.fromWordTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fromWordTextBox.Location = new System.Drawing.Point(6, 19);
            this.fromWordTextBox.Multiline = true;
            this.fromWordTextBox.Name = "fromWordTextBox";
            this.fromWordTextBox.Size = new System.Drawing.Size(156, 20);
            this.fromWordTextBox.TabIndex = 0;
            this.fromWordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fromWordTextBox_KeyDown);
            // 
            // rightLanguageGroupBox
            // 
            this.rightLanguageGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rightLanguageGroupBox.Controls.Add(this.editRightLanguageButton);
            this.rightLanguageGroupBox.Controls.Add(this.wizardRightLanguageButton);
            this.rightLanguageGroupBox.Location = new System.Drawing.Point(697, 137);
            this.rightLanguageGroupBox.Name = "rightLanguageGroupBox";
            this.rightLanguageGroupBox.Size = new System.Drawing.Size(168, 48);
            this.rightLanguageGroupBox.TabIndex = 3;
            this.rightLanguageGroupBox.TabStop = false;
            this.rightLanguageGroupBox.Text = "Right Language";
            // 
            // editRightLanguageButton
            // 
            this.editRightLanguageButton.Location = new System.Drawing.Point(87, 19);
            this.editRightLanguageButton.Name = "editRightLanguageButton";
            this.editRightLanguageButton.Size = new System.Drawing.Size(75, 23);
            this.editRightLanguageButton.TabIndex = 1;
            this.editRightLanguageButton.Text = "Edit";
            this.editRightLanguageButton.UseVisualStyleBackColor = true;
            this.editRightLanguageButton.Click += new System.EventHandler(this.editRightLanguageButton_Click);
            // 
            // wizardRightLanguageButton
            // 
            this.wizardRightLanguageButton.Location = new System.Drawing.Point(6, 19);
            this.wizardRightLanguageButton.Name = "wizardRightLanguageButton";
            this.wizardRightLanguageButton.Size = new System.Drawing.Size(75, 23);
            this.wizardRightLanguageButton.TabIndex = 0;
            this.wizardRightLanguageButton.Text = "Wizard";
            this.wizardRightLanguageButton.UseVisualStyleBackColor = true;
            this.wizardRightLanguageButton.Click += new System.EventHandler(this.wizardRightLanguageButton_Click);
            // 
            // leftLanguageGroupBox
            // 
            this.leftLanguageGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.leftLanguageGroupBox.Controls.Add(this.editLeftLanguageButton);
            this.leftLanguageGroupBox.Controls.Add(this.wizardLeftLanguageButton);
            this.leftLanguageGroupBox.Location = new System.Drawing.Point(697, 83);
            this.leftLanguageGroupBox.Name = "leftLanguageGroupBox";
            this.leftLanguageGroupBox.Size = new System.Drawing.Size(168, 48);
            this.leftLanguageGroupBox.TabIndex = 2;
            this.leftLanguageGroupBox.TabStop = false;
            this.leftLanguageGroupBox.Text = "Left Language";
            // 
            // editLeftLanguageButton
            // 
            this.editLeftLanguageButton.Location = new System.Drawing.Point(87, 19);
            this.editLeftLanguageButton.Name = "editLeftLanguageButton";
            this.editLeftLanguageButton.Size = new System.Drawing.Size(75, 23);
            this.editLeftLanguageButton.TabIndex = 1;
            this.editLeftLanguageButton.Text = "Edit";
            this.editLeftLanguageButton.UseVisualStyleBackColor = true;
            this.editLeftLanguageButton.Click += new System.EventHandler(this.editLeftLanguageButton_Click);
            // 
            // wizardLeftLanguageButton
            // 
            this.wizardLeftLanguageButton.Location = new System.Drawing.Point(6, 19);
            this.wizardLeftLanguageButton.Name = "wizardLeftLanguageButton";
            this.wizardLeftLanguageButton.Size = new System.Drawing.Size(75, 23);
            this.wizardLeftLanguageButton.TabIndex = 0;
            this.wizardLeftLanguageButton.Text = "Wizard";
            this.wizardLeftLanguageButton.UseVisualStyleBackColor = true;
            this.wizardLeftLanguageButton.Click += new System.EventHandler(this.wizardLeftLanguageButton_Click);
            // 
            // reducingMetainstructionGroupBox
            // 
            this.reducingMetainstructionGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reducingMetainstructionGroupBox.Controls.Add(this.reducingNameTextBox);
            this.reducingMetainstructionGroupBox.Controls.Add(this.deleteReducingMetainstructionButton);
            this.reducingMetainstructionGroupBox.Controls.Add(this.addReducingMetainstructionButton);
            this.reducingMetainstructionGroupBox.Location = new System.Drawing.Point(697, 3);
            this.reducingMetainstructionGroupBox.Name = "reducingMetainstructionGroupBox";
            this.reducingMetainstructionGroupBox.Size = new System.Drawing.Size(168, 74);
            this.reducingMetainstructionGroupBox.TabIndex = 1;
            this.reducingMetainstructionGroupBox.TabStop = false;
            this.reducingMetainstructionGroupBox.Text = "Reducing Metainstruction";
            // 
            // reducingNameTextBox
            // 
            this.reducingNameTextBox.AcceptsReturn = true;
            this.reducingNameTextBox.AcceptsTab = true;
            this.reducingNameTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.reducingNameTextBox.Location = new System.Drawing.Point(6, 48);
            this.reducingNameTextBox.Multiline = true;
            this.reducingNameTextBox.Name = "reducingNameTextBox";
            this.reducingNameTextBox.Size = new System.Drawing.Size(156, 20);
            this.reducingNameTextBox.TabIndex = 2;
            this.reducingNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.reducingNameTextBox_KeyDown);
            this.reducingNameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.reducingNameTextBox_KeyUp);
            // 
            // deleteReducingMetainstructionButton
            // 
            this.deleteReducingMetainstructionButton.Location = new System.Drawing.Point(87, 19);
            this.deleteReducingMetainstructionButton.Name = "deleteReducingMetainstructionButton";
            this.deleteReducingMetainstructionButton.Size = new System.Drawing.Size(75, 23);
            this.deleteReducingMetainstructionButton.TabIndex = 1;
            this.deleteReducingMetainstructionButton.Text = "Delete";
            this.deleteReducingMetainstructionButton.UseVisualStyleBackColor = true;
            this.deleteReducingMetainstructionButton.Click += new System.EventHandler(this.deleteReducingMetainstructionButton_Click);
            // 
            // addReducingMetainstructionButton
            // 
            this.addReducingMetainstructionButton.Location = new System.Drawing.Point(6, 19);
            this.addReducingMetainstructionButton.Name = "addReducingMetainstructionButton";
            this.addReducingMetainstructionButton.Size = new System.Drawing.Size(75, 23);
            this.addReducingMetainstructionButton.TabIndex = 0;
            this.addReducingMetainstructionButton.Text = "Add";
            this.addReducingMetainstructionButton.UseVisualStyleBackColor = true;
            this.addReducingMetainstructionButton.Click += new System.EventHandler(this.addReducingMetainstructionButton_Click);
            // 
            // reducingMetainstructionListView
            // 
            this.reducingMetainstructionListView.AllowDrop = true;
            this.reducingMetainstructionListView.AllowReorder = true;
            this.reducingMetainstructionListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reducingMetainstructionListView.CheckBoxes = true;
            this.reducingMetainstructionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.reducingNameColumnHeader,
            this.leftLanguageColumnHeader,
            this.fromWordColumnHeader,
            this.toWordColumnHeader,
            this.rightLanguageColumnHeader});
            this.reducingMetainstructionListView.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.reducingMetainstructionListView.FullRowSelect = true;
            this.reducingMetainstructionListView.GridLines = true;
            this.reducingMetainstructionListView.HideSelection = false;
            this.reducingMetainstructionListView.LineColor = System.Drawing.Color.Gray;
            this.reducingMetainstructionListView.Location = new System.Drawing.Point(3, 3);
            this.reducingMetainstructionListView.MultiSelect = false;
            this.reducingMetainstructionListView.Name = "reducingMetainstructionListView";
            this.reducingMetainstructionListView.Size = new System.Drawing.Size(688, 363);
            this.reducingMetainstructionListView.TabIndex = 0;
            this.reducingMetainstructionListView.UseCompatibleStateImageBehavior = false;
            this.reducingMetainstructionListView.View = System.Windows.Forms.View.Details;
            this.reducingMetainstructionListView.SelectedIndexChanged += new System.EventHandler(this.reducingMetainstructionListView_SelectedIndexChanged);
            this.reducingMetainstructionListView.DoubleClick += new System.EventHandler(this.reducingMetainstructionListView_DoubleClick);
            // 
            // reducingNameColumnHeader
            // 
            this.reducingNameColumnHeader.Text = "Name";
            this.reducingNameColumnHeader.Width = 100;
            // 
            // leftLanguageColumnHeader
            // 
            this.leftLanguageColumnHeader.Text = "Left Language";
            this.leftLanguageColumnHeader.Width = 150;
            // 
            // fromWordColumnHeader
            // 
            this.fromWordColumnHeader.Text = "From Word";
            this.fromWordColumnHeader.Width = 100;
            // 
            // toWordColumnHeader
            // 
            this.toWordColumnHeader.Text = "To Word";
            this.toWordColumnHeader.Width = 100;
            // 
            // rightLanguageColumnHeader
            // 
            this.rightLanguageColumnHeader.Text = "Right Language";
            this.rightLanguageColumnHeader.Width = 150;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.actionToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(892, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.newToolStripMenuItem.Text = "&New...";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.saveToolStripMenuItem.Text = "&Save...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.clearToolStripMenuItem.Text = "&Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // actionToolStripMenuItem
            // 
            this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wordToWordToolStripMenuItem,
            this.wordToAllToolStripMenuItem,
            this.toolStripSeparator1,
            this.startServerToolStripMenuItem});
            this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
            this.actionToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.actionToolStripMenuItem.Text = "&Action";
            // 
            // wordToWordToolStripMenuItem
            // 
            this.wordToWordToolStripMenuItem.Name = "wordToWordToolStripMenuItem";
            this.wordToWordToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.wordToWordToolStripMenuItem.Text = "Word To &Word...";
            this.wordToWordToolStripMenuItem.Click += new System.EventHandler(this.wordToWordToolStripMenuItem_Click);
            // 
            // wordToAllToolStripMenuItem
            // 
            this.wordToAllToolStripMenuItem.Name = "wordToAllToolStripMenuItem";
            this.wordToAllToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.wordToAllToolStripMenuItem.Text = "Word To &All...";
            this.wordToAllToolStripMenuItem.Click += new System.EventHandler(this.wordToAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(153, 6);
            // 
            // startServerToolStripMenuItem
            // 
            this.startServerToolStripMenuItem.Name = "startServerToolStripMenuItem";
            this.startServerToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.startServerToolStripMenuItem.Text = "&Start Server...";
            this.startServerToolStripMenuItem.Click += new System.EventHandler(this.startServerToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dFAModelerToolStripMenuItem,
            this.lstarAlgorithmToolStripMenuItem,
            this.rpniAlgorithmToolStripMenuItem,
            this.regularExpressionToolStripMenuItem,
            this.sltLanguageToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // dFAModelerToolStripMenuItem
            // 
            this.dFAModelerToolStripMenuItem.Name = "dFAModelerToolStripMenuItem";
            this.dFAModelerToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.dFAModelerToolStripMenuItem.Text = "&DFA Modeler...";
            this.dFAModelerToolStripMenuItem.Click += new System.EventHandler(this.dFAModelerToolStripMenuItem_Click);
            // 
            // lstarAlgorithmToolStripMenuItem
            // 
            this.lstarAlgorithmToolStripMenuItem.Name = "lstarAlgorithmToolStripMenuItem";
            this.lstarAlgorithmToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.lstarAlgorithmToolStripMenuItem.Text = "&LStar Algorithm...";
            this.lstarAlgorithmToolStripMenuItem.Click += new System.EventHandler(this.lstarAlgorithmToolStripMenuItem_Click);
            // 
            // rpniAlgorithmToolStripMenuItem
            // 
            this.rpniAlgorithmToolStripMenuItem.Name = "rpniAlgorithmToolStripMenuItem";
            this.rpniAlgorithmToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.rpniAlgorithmToolStripMenuItem.Text = "&RPNI Algorithm...";
            this.rpniAlgorithmToolStripMenuItem.Click += new System.EventHandler(this.rpniAlgorithmToolStripMenuItem_Click);
            // 
            // regularExpressionToolStripMenuItem
            // 
            this.regularExpressionToolStripMenuItem.Name = "regularExpressionToolStripMenuItem";
            this.regularExpressionToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.regularExpressionToolStripMenuItem.Text = "R&egular Expression...";
            this.regularExpressionToolStripMenuItem.Click += new System.EventHandler(this.regularExpressionToolStripMenuItem_Click);
            // 
            // sltLanguageToolStripMenuItem
            // 
            this.sltLanguageToolStripMenuItem.Name = "sltLanguageToolStripMenuItem";
            this.sltLanguageToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.sltLanguageToolStripMenuItem.Text = "&SLT Language...";
            this.sltLanguageToolStripMenuItem.Click += new System.EventHandler(this.sltLanguageToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // RestartingAutomatonForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 666);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "RestartingAutomatonForm";
            this.Text = "Restarting Automaton";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RestartingAutomatonForm_FormClosing);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.acceptingCheckBoxGroupBox.ResumeLayout(false);
            this.acceptingLanguageGroupBox.ResumeLayout(false);
            this.acceptingMetainstructionGroupBox.ResumeLayout(false);
            this.acceptingMetainstructionGroupBox.PerformLayout();
            this.reducingCheckBoxGroupBox.ResumeLayout(false);
            this.fromtoGroupBox.ResumeLayout(false);
            this.fromtoGroupBox.PerformLayout();
            this.rightLanguageGroupBox.ResumeLayout(false);
            this.leftLanguageGroupBox.ResumeLayout(false);
            this.reducingMetainstructionGroupBox.ResumeLayout(false);
            this.reducingMetainstructionGroupBox.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private DragAndDrop.DragAndDropListView acceptingMetainstructionListView;
        private System.Windows.Forms.ColumnHeader acceptingLanguageColumnHeader;
        private DragAndDrop.DragAndDropListView reducingMetainstructionListView;
        private System.Windows.Forms.ColumnHeader leftLanguageColumnHeader;
        private System.Windows.Forms.ColumnHeader fromWordColumnHeader;
        private System.Windows.Forms.ColumnHeader toWordColumnHeader;
        private System.Windows.Forms.ColumnHeader rightLanguageColumnHeader;
        private System.Windows.Forms.GroupBox acceptingMetainstructionGroupBox;
        private System.Windows.Forms.Button deleteAcceptingMetainstructionButton;
        private System.Windows.Forms.Button addAcceptingMeatinstructionButton;
        private System.Windows.Forms.GroupBox acceptingLanguageGroupBox;
        private System.Windows.Forms.Button editAcceptingLanguageButton;
        private System.Windows.Forms.Button wizardAcceptingLanguageButton;
        private System.Windows.Forms.GroupBox reducingMetainstructionGroupBox;
        private System.Windows.Forms.Button addReducingMetainstructionButton;
        private System.Windows.Forms.Button deleteReducingMetainstructionButton;
        private System.Windows.Forms.GroupBox rightLanguageGroupBox;
        private System.Windows.Forms.Button editRightLanguageButton;
        private System.Windows.Forms.Button wizardRightLanguageButton;
        private System.Windows.Forms.GroupBox leftLanguageGroupBox;
        private System.Windows.Forms.Button editLeftLanguageButton;
        private System.Windows.Forms.Button wizardLeftLanguageButton;
        private System.Windows.Forms.GroupBox fromtoGroupBox;
        private System.Windows.Forms.TextBox toWordTextBox;
        private System.Windows.Forms.TextBox fromWordTextBox;
        private System.Windows.Forms.ColumnHeader acceptingNameColumnHeader;
        private System.Windows.Forms.ColumnHeader reducingNameColumnHeader;
        private System.Windows.Forms.TextBox acceptingNameTextBox;
        private System.Windows.Forms.TextBox reducingNameTextBox;
        private System.Windows.Forms.GroupBox acceptingCheckBoxGroupBox;
        private System.Windows.Forms.Button acceptInvCheckButton;
        private System.Windows.Forms.Button acceptNullCheckButton;
        private System.Windows.Forms.Button acceptAllCheckButton;
        private System.Windows.Forms.GroupBox reducingCheckBoxGroupBox;
        private System.Windows.Forms.Button reduceInvCheckButton;
        private System.Windows.Forms.Button reduceNullCheckButton;
        private System.Windows.Forms.Button reduceAllCheckButton;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wordToWordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wordToAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dFAModelerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lstarAlgorithmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rpniAlgorithmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem regularExpressionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sltLanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem startServerToolStripMenuItem;
    }
}
