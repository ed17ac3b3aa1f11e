using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RegularLanguages
{
	/// <summary>
	/// Asks for the letters of an alphabet.
	/// </summary>
	public class AlphabetForm : Form
	{
		private IContainer components = null;

		private Label alphabetLabel;
		private TextBox alphabetTextBox;
		private Button okButton;
		private Button cancelButton;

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
			this.alphabetLabel = new Label();
			this.alphabetTextBox = new TextBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			// 
			// alphabetLabel
			// 
			this.alphabetLabel.AutoSize = true;
			this.alphabetLabel.Location = new Point(12, 9);
			this.alphabetLabel.Name = "alphabetLabel";
			this.alphabetLabel.Size = new Size(160, 13);
			this.alphabetLabel.TabIndex = 0;
			this.alphabetLabel.Text = "Letters of the alphabet (letters or digits):";
			// 
			// alphabetTextBox
			// 
			this.alphabetTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.alphabetTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.alphabetTextBox.Location = new Point(12, 28);
			this.alphabetTextBox.Name = "alphabetTextBox";
			this.alphabetTextBox.Size = new Size(306, 22);
			this.alphabetTextBox.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.okButton.Location = new Point(243, 61);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "Ok";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(162, 61);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// AlphabetForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(330, 96);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.alphabetTextBox);
			this.Controls.Add(this.alphabetLabel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AlphabetForm";
			this.Text = "Alphabet";
			this.FormClosing += new FormClosingEventHandler(this.AlphabetForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private bool canClose = false;

		public AlphabetForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The letters typed, with whitespace left out. "" means no alphabet.
		/// </summary>
		public string Alphabet
		{
			get
			{
				string alphabet = "";
				foreach (char c in alphabetTextBox.Text)
					if (!Char.IsWhiteSpace(c))
						alphabet += c;
				return alphabet;
			}
		}

		/// <summary>
		/// Shows the dialog and returns the alphabet typed, or null when it was cancelled or left
		/// empty. The language dialogs opened without an alphabet ask with it.
		/// </summary>
		public static Alphabet<char> AskAlphabet()
		{
			using (AlphabetForm alphabetForm = new AlphabetForm())
			{
				if (alphabetForm.ShowDialog() != DialogResult.OK || alphabetForm.Alphabet == "")
					return null;
				return new Alphabet<char>(alphabetForm.Alphabet);
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// The same rule as the alphabet line of DFAModelerForm: letters and digits only.
			foreach (char c in Alphabet)
				if (!Char.IsLetterOrDigit(c))
				{
					MessageBox.Show("Invalid alphabet letter " + c + ".", "Warning");
					canClose = false;
					return;
				}
			canClose = true;
			DialogResult = DialogResult.OK;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			canClose = true;
		}

		private void AlphabetForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.None)
				e.Cancel = !canClose;
			else
				e.Cancel = false;
		}
	}
}
