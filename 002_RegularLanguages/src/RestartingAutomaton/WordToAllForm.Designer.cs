namespace RestartingAutomaton
{
    partial class WordToAllForm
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

        private void InitializeComponent()
        {
            this.fromWordLabel = new System.Windows.Forms.Label();
            this.fromWordTextBox = new System.Windows.Forms.TextBox();
            this.wordsListView = new System.Windows.Forms.ListView();
            this.wordColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.acceptingMetainstructionsColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.resultLabel = new System.Windows.Forms.Label();
            this.runButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.wordToAllBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // fromWordLabel
            // 
            this.fromWordLabel.AutoSize = true;
            this.fromWordLabel.Location = new System.Drawing.Point(12, 16);
            this.fromWordLabel.Name = "fromWordLabel";
            this.fromWordLabel.Size = new System.Drawing.Size(59, 13);
            this.fromWordLabel.TabIndex = 0;
            this.fromWordLabel.Text = "From Word:";
            // 
            // fromWordTextBox
            // 
            this.fromWordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fromWordTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fromWordTextBox.Location = new System.Drawing.Point(80, 12);
            this.fromWordTextBox.Name = "fromWordTextBox";
            this.fromWordTextBox.Size = new System.Drawing.Size(502, 22);
            this.fromWordTextBox.TabIndex = 1;
            // 
            // wordsListView
            // 
            this.wordsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wordsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.wordColumnHeader,
            this.acceptingMetainstructionsColumnHeader});
            this.wordsListView.FullRowSelect = true;
            this.wordsListView.HideSelection = false;
            this.wordsListView.Location = new System.Drawing.Point(12, 40);
            this.wordsListView.Name = "wordsListView";
            this.wordsListView.Size = new System.Drawing.Size(570, 280);
            this.wordsListView.TabIndex = 2;
            this.wordsListView.UseCompatibleStateImageBehavior = false;
            this.wordsListView.View = System.Windows.Forms.View.Details;
            // 
            // wordColumnHeader
            // 
            this.wordColumnHeader.Text = "Word";
            this.wordColumnHeader.Width = 250;
            // 
            // acceptingMetainstructionsColumnHeader
            // 
            this.acceptingMetainstructionsColumnHeader.Text = "Accepting Metainstructions";
            this.acceptingMetainstructionsColumnHeader.Width = 300;
            // 
            // resultLabel
            // 
            this.resultLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultLabel.Location = new System.Drawing.Point(12, 331);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new System.Drawing.Size(408, 13);
            this.resultLabel.TabIndex = 3;
            // 
            // runButton
            // 
            this.runButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.runButton.Location = new System.Drawing.Point(507, 326);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(75, 23);
            this.runButton.TabIndex = 4;
            this.runButton.Text = "Run";
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.stopButton.Location = new System.Drawing.Point(426, 326);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 5;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // wordToAllBackgroundWorker
            // 
            this.wordToAllBackgroundWorker.WorkerSupportsCancellation = true;
            this.wordToAllBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.wordToAllBackgroundWorker_DoWork);
            this.wordToAllBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.wordToAllBackgroundWorker_RunWorkerCompleted);
            // 
            // WordToAllForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 361);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.runButton);
            this.Controls.Add(this.resultLabel);
            this.Controls.Add(this.wordsListView);
            this.Controls.Add(this.fromWordTextBox);
            this.Controls.Add(this.fromWordLabel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "WordToAllForm";
            this.Text = "Word to All";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label fromWordLabel;
        private System.Windows.Forms.TextBox fromWordTextBox;
        private System.Windows.Forms.ListView wordsListView;
        private System.Windows.Forms.ColumnHeader wordColumnHeader;
        private System.Windows.Forms.ColumnHeader acceptingMetainstructionsColumnHeader;
        private System.Windows.Forms.Label resultLabel;
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.Button stopButton;
        private System.ComponentModel.BackgroundWorker wordToAllBackgroundWorker;
    }
}
