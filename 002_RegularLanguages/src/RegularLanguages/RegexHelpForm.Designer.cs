namespace RegularLanguages
{
    partial class RegexHelpForm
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
            this.regexListView = new System.Windows.Forms.ListView();
            this.patternColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.descriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // regexListView
            // 
            this.regexListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.regexListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.patternColumnHeader,
            this.descriptionColumnHeader});
            this.regexListView.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.regexListView.FullRowSelect = true;
            this.regexListView.GridLines = true;
            this.regexListView.Location = new System.Drawing.Point(12, 12);
            this.regexListView.MultiSelect = false;
            this.regexListView.Name = "regexListView";
            this.regexListView.Size = new System.Drawing.Size(768, 313);
            this.regexListView.TabIndex = 0;
            this.regexListView.UseCompatibleStateImageBehavior = false;
            this.regexListView.View = System.Windows.Forms.View.Details;
            // 
            // patternColumnHeader
            // 
            this.patternColumnHeader.Text = "Pattern";
            this.patternColumnHeader.Width = 200;
            // 
            // descriptionColumnHeader
            // 
            this.descriptionColumnHeader.Text = "Description";
            this.descriptionColumnHeader.Width = 600;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(705, 331);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // RegexHelpForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 366);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.regexListView);
            this.Name = "RegexHelpForm";
            this.Text = "Regex Samples";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView regexListView;
        private System.Windows.Forms.ColumnHeader patternColumnHeader;
        private System.Windows.Forms.ColumnHeader descriptionColumnHeader;
        private System.Windows.Forms.Button okButton;
    }
}
