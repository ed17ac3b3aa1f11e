namespace RestartingAutomaton
{
    partial class WordToWordForm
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
            this.wordsGroupBox = new System.Windows.Forms.GroupBox();
            this.toWordTextBox = new System.Windows.Forms.TextBox();
            this.toWordLabel = new System.Windows.Forms.Label();
            this.fromWordTextBox = new System.Windows.Forms.TextBox();
            this.fromWordLabel = new System.Windows.Forms.Label();
            this.pathsRichTextBox = new System.Windows.Forms.RichTextBox();
            this.runButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.wordToWordBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.wordsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // wordsGroupBox
            // 
            this.wordsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wordsGroupBox.Controls.Add(this.toWordTextBox);
            this.wordsGroupBox.Controls.Add(this.toWordLabel);
            this.wordsGroupBox.Controls.Add(this.fromWordTextBox);
            this.wordsGroupBox.Controls.Add(this.fromWordLabel);
            this.wordsGroupBox.Location = new System.Drawing.Point(12, 12);
            this.wordsGroupBox.Name = "wordsGroupBox";
            this.wordsGroupBox.Size = new System.Drawing.Size(470, 75);
            this.wordsGroupBox.TabIndex = 0;
            this.wordsGroupBox.TabStop = false;
            this.wordsGroupBox.Text = "Words";
            // 
            // toWordTextBox
            // 
            this.toWordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toWordTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toWordTextBox.Location = new System.Drawing.Point(150, 47);
            this.toWordTextBox.Name = "toWordTextBox";
            this.toWordTextBox.Size = new System.Drawing.Size(314, 22);
            this.toWordTextBox.TabIndex = 3;
            // 
            // toWordLabel
            // 
            this.toWordLabel.AutoSize = true;
            this.toWordLabel.Location = new System.Drawing.Point(6, 51);
            this.toWordLabel.Name = "toWordLabel";
            this.toWordLabel.Size = new System.Drawing.Size(50, 13);
            this.toWordLabel.TabIndex = 2;
            this.toWordLabel.Text = "To Word:";
            // 
            // fromWordTextBox
            // 
            this.fromWordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fromWordTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fromWordTextBox.Location = new System.Drawing.Point(150, 19);
            this.fromWordTextBox.Name = "fromWordTextBox";
            this.fromWordTextBox.Size = new System.Drawing.Size(314, 22);
            this.fromWordTextBox.TabIndex = 1;
            // 
            // fromWordLabel
            // 
            this.fromWordLabel.AutoSize = true;
            this.fromWordLabel.Location = new System.Drawing.Point(6, 23);
            this.fromWordLabel.Name = "fromWordLabel";
            this.fromWordLabel.Size = new System.Drawing.Size(60, 13);
            this.fromWordLabel.TabIndex = 0;
            this.fromWordLabel.Text = "From Word:";
            // 
            // pathsRichTextBox
            // 
            this.pathsRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pathsRichTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pathsRichTextBox.Location = new System.Drawing.Point(12, 93);
            this.pathsRichTextBox.Name = "pathsRichTextBox";
            this.pathsRichTextBox.ReadOnly = true;
            this.pathsRichTextBox.Size = new System.Drawing.Size(470, 200);
            this.pathsRichTextBox.TabIndex = 1;
            this.pathsRichTextBox.Text = "";
            // 
            // runButton
            // 
            this.runButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.runButton.Location = new System.Drawing.Point(407, 299);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(75, 23);
            this.runButton.TabIndex = 2;
            this.runButton.Text = "Run";
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.stopButton.Location = new System.Drawing.Point(326, 299);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 3;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // wordToWordBackgroundWorker
            // 
            this.wordToWordBackgroundWorker.WorkerSupportsCancellation = true;
            this.wordToWordBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.wordToWordBackgroundWorker_DoWork);
            this.wordToWordBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.wordToWordBackgroundWorker_RunWorkerCompleted);
            // 
            // WordToWordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 334);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.runButton);
            this.Controls.Add(this.pathsRichTextBox);
            this.Controls.Add(this.wordsGroupBox);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 250);
            this.Name = "WordToWordForm";
            this.Text = "Word to Word";
            this.wordsGroupBox.ResumeLayout(false);
            this.wordsGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox wordsGroupBox;
        private System.Windows.Forms.TextBox fromWordTextBox;
        private System.Windows.Forms.Label fromWordLabel;
        private System.Windows.Forms.TextBox toWordTextBox;
        private System.Windows.Forms.Label toWordLabel;
        private System.Windows.Forms.RichTextBox pathsRichTextBox;
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.Button stopButton;
        private System.ComponentModel.BackgroundWorker wordToWordBackgroundWorker;
    }
}
