namespace RestartingAutomaton
{
    partial class ServerForm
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
            this.configurationGroupBox = new System.Windows.Forms.GroupBox();
            this.serviceNameTextBox = new System.Windows.Forms.TextBox();
            this.serviceNameLabel = new System.Windows.Forms.Label();
            this.channelPortTextBox = new RegularLanguages.NumericTextBox();
            this.channelPortLabel = new System.Windows.Forms.Label();
            this.runButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.serverBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.configurationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // configurationGroupBox
            // 
            this.configurationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.configurationGroupBox.Controls.Add(this.serviceNameTextBox);
            this.configurationGroupBox.Controls.Add(this.serviceNameLabel);
            this.configurationGroupBox.Controls.Add(this.channelPortTextBox);
            this.configurationGroupBox.Controls.Add(this.channelPortLabel);
            this.configurationGroupBox.Location = new System.Drawing.Point(12, 12);
            this.configurationGroupBox.Name = "configurationGroupBox";
            this.configurationGroupBox.Size = new System.Drawing.Size(470, 75);
            this.configurationGroupBox.TabIndex = 0;
            this.configurationGroupBox.TabStop = false;
            this.configurationGroupBox.Text = "Configuration";
            // 
            // serviceNameTextBox
            // 
            this.serviceNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serviceNameTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.serviceNameTextBox.Location = new System.Drawing.Point(150, 47);
            this.serviceNameTextBox.Name = "serviceNameTextBox";
            this.serviceNameTextBox.Size = new System.Drawing.Size(314, 22);
            this.serviceNameTextBox.TabIndex = 3;
            this.serviceNameTextBox.Text = "restarting_automaton_service";
            // 
            // serviceNameLabel
            // 
            this.serviceNameLabel.AutoSize = true;
            this.serviceNameLabel.Location = new System.Drawing.Point(6, 51);
            this.serviceNameLabel.Name = "serviceNameLabel";
            this.serviceNameLabel.Size = new System.Drawing.Size(77, 13);
            this.serviceNameLabel.TabIndex = 2;
            this.serviceNameLabel.Text = "Service Name:";
            // 
            // channelPortTextBox
            // 
            this.channelPortTextBox.AllowSpace = false;
            this.channelPortTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.channelPortTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.channelPortTextBox.Location = new System.Drawing.Point(150, 19);
            this.channelPortTextBox.Name = "channelPortTextBox";
            this.channelPortTextBox.Size = new System.Drawing.Size(314, 22);
            this.channelPortTextBox.TabIndex = 1;
            this.channelPortTextBox.Text = "8001";
            // 
            // channelPortLabel
            // 
            this.channelPortLabel.AutoSize = true;
            this.channelPortLabel.Location = new System.Drawing.Point(6, 23);
            this.channelPortLabel.Name = "channelPortLabel";
            this.channelPortLabel.Size = new System.Drawing.Size(71, 13);
            this.channelPortLabel.TabIndex = 0;
            this.channelPortLabel.Text = "Channel Port:";
            // 
            // runButton
            // 
            this.runButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.runButton.Location = new System.Drawing.Point(407, 93);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(75, 23);
            this.runButton.TabIndex = 1;
            this.runButton.Text = "Run";
            this.runButton.UseVisualStyleBackColor = true;
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.stopButton.Location = new System.Drawing.Point(326, 93);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 2;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // serverBackgroundWorker
            // 
            this.serverBackgroundWorker.WorkerSupportsCancellation = true;
            this.serverBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.serverBackgroundWorker_DoWork);
            this.serverBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.serverBackgroundWorker_RunWorkerCompleted);
            // 
            // ServerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 128);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.runButton);
            this.Controls.Add(this.configurationGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerForm";
            this.Text = "Server";
            this.configurationGroupBox.ResumeLayout(false);
            this.configurationGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox configurationGroupBox;
        private RegularLanguages.NumericTextBox channelPortTextBox;
        private System.Windows.Forms.Label channelPortLabel;
        private System.Windows.Forms.TextBox serviceNameTextBox;
        private System.Windows.Forms.Label serviceNameLabel;
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.Button stopButton;
        private System.ComponentModel.BackgroundWorker serverBackgroundWorker;
    }
}
