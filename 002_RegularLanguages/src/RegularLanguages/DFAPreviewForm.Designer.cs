namespace RegularLanguages
{
	partial class DFAPreviewForm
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
            this.decideTextBox = new System.Windows.Forms.TextBox();
            this.decideButton = new System.Windows.Forms.Button();
            this.dfaTextBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.copyButton = new System.Windows.Forms.Button();
            this.viewButton = new System.Windows.Forms.Button();
            this.commentGroupBox = new System.Windows.Forms.GroupBox();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.commentGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // decideTextBox
            // 
            this.decideTextBox.AcceptsTab = true;
            this.decideTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decideTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.decideTextBox.Location = new System.Drawing.Point(12, 502);
            this.decideTextBox.Multiline = true;
            this.decideTextBox.Name = "decideTextBox";
            this.decideTextBox.Size = new System.Drawing.Size(387, 23);
            this.decideTextBox.TabIndex = 2;
            this.decideTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.decideTextBox_KeyDown);
            // 
            // decideButton
            // 
            this.decideButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.decideButton.Location = new System.Drawing.Point(405, 502);
            this.decideButton.Name = "decideButton";
            this.decideButton.Size = new System.Drawing.Size(75, 23);
            this.decideButton.TabIndex = 3;
            this.decideButton.Text = "Decide";
            this.decideButton.UseVisualStyleBackColor = true;
            this.decideButton.Click += new System.EventHandler(this.decideButton_Click);
            // 
            // dfaTextBox
            // 
            this.dfaTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dfaTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dfaTextBox.Location = new System.Drawing.Point(12, 12);
            this.dfaTextBox.Multiline = true;
            this.dfaTextBox.Name = "dfaTextBox";
            this.dfaTextBox.ReadOnly = true;
            this.dfaTextBox.Size = new System.Drawing.Size(468, 378);
            this.dfaTextBox.TabIndex = 0;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.saveButton.Location = new System.Drawing.Point(12, 531);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // copyButton
            // 
            this.copyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.copyButton.Location = new System.Drawing.Point(93, 531);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(75, 23);
            this.copyButton.TabIndex = 5;
            this.copyButton.Text = "Copy XML";
            this.copyButton.UseVisualStyleBackColor = true;
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // viewButton
            // 
            this.viewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.viewButton.Location = new System.Drawing.Point(174, 531);
            this.viewButton.Name = "viewButton";
            this.viewButton.Size = new System.Drawing.Size(75, 23);
            this.viewButton.TabIndex = 6;
            this.viewButton.Text = "View XML";
            this.viewButton.UseVisualStyleBackColor = true;
            this.viewButton.Click += new System.EventHandler(this.viewButton_Click);
            // 
            // commentGroupBox
            // 
            this.commentGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commentGroupBox.Controls.Add(this.commentTextBox);
            this.commentGroupBox.Location = new System.Drawing.Point(12, 396);
            this.commentGroupBox.Name = "commentGroupBox";
            this.commentGroupBox.Size = new System.Drawing.Size(468, 100);
            this.commentGroupBox.TabIndex = 1;
            this.commentGroupBox.TabStop = false;
            this.commentGroupBox.Text = "Comment";
            // 
            // commentTextBox
            // 
            this.commentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commentTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.commentTextBox.Location = new System.Drawing.Point(6, 19);
            this.commentTextBox.Multiline = true;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.ReadOnly = true;
            this.commentTextBox.Size = new System.Drawing.Size(456, 75);
            this.commentTextBox.TabIndex = 0;
            // 
            // DFAPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 566);
            this.Controls.Add(this.commentGroupBox);
            this.Controls.Add(this.viewButton);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.dfaTextBox);
            this.Controls.Add(this.decideButton);
            this.Controls.Add(this.decideTextBox);
            this.Name = "DFAPreviewForm";
            this.Text = "DFA Preview";
            this.commentGroupBox.ResumeLayout(false);
            this.commentGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox decideTextBox;
		private System.Windows.Forms.Button decideButton;
		private System.Windows.Forms.TextBox dfaTextBox;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.Button copyButton;
		private System.Windows.Forms.Button viewButton;
		private System.Windows.Forms.GroupBox commentGroupBox;
		private System.Windows.Forms.TextBox commentTextBox;

	}
}
