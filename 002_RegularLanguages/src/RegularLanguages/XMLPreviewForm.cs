using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RegularLanguages
{
	/// <summary>
	/// Shows a piece of XML read-only.
	/// </summary>
	public class XMLPreviewForm : Form
	{
		private IContainer components = null;

		private TextBox xmlTextBox;
		private Button closeButton;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.xmlTextBox = new TextBox();
			this.closeButton = new Button();
			this.SuspendLayout();
			// 
			// xmlTextBox
			// 
			this.xmlTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.xmlTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.xmlTextBox.Location = new Point(12, 12);
			this.xmlTextBox.Multiline = true;
			this.xmlTextBox.Name = "xmlTextBox";
			this.xmlTextBox.ReadOnly = true;
			this.xmlTextBox.ScrollBars = ScrollBars.Both;
			this.xmlTextBox.Size = new Size(568, 513);
			this.xmlTextBox.TabIndex = 0;
			this.xmlTextBox.WordWrap = false;
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.closeButton.DialogResult = DialogResult.OK;
			this.closeButton.Location = new Point(505, 531);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(75, 23);
			this.closeButton.TabIndex = 1;
			this.closeButton.Text = "Close";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// XMLPreviewForm
			// 
			this.AcceptButton = this.closeButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(592, 566);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.xmlTextBox);
			this.Name = "XMLPreviewForm";
			this.Text = "XML Preview";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public XMLPreviewForm(string xml)
		{
			InitializeComponent();
			xmlTextBox.Text = xml;
		}
	}
}
