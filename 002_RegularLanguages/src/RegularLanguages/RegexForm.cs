using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace RegularLanguages
{
	/// <summary>
	/// Edits the pattern of a regular-expression language and decides words with it. The
	/// language shows its pattern as its name, so there is no comment box.
	/// </summary>
	public class RegexForm : Form, LanguageForm<char>
	{
		private IContainer components = null;

		private Label patternLabel;
		private TextBox patternTextBox;
		private TextBox decideTextBox;
		private Button decideButton;
		private Button helpButton;
		private Button okButton;
		private Button cancelButton;

		private Alphabet<char> alphabet;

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
			this.patternLabel = new Label();
			this.patternTextBox = new TextBox();
			this.decideTextBox = new TextBox();
			this.decideButton = new Button();
			this.helpButton = new Button();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			// 
			// patternLabel
			// 
			this.patternLabel.AutoSize = true;
			this.patternLabel.Location = new Point(12, 9);
			this.patternLabel.Name = "patternLabel";
			this.patternLabel.Size = new Size(100, 13);
			this.patternLabel.TabIndex = 0;
			this.patternLabel.Text = "Regular expression:";
			// 
			// patternTextBox
			// 
			this.patternTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.patternTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.patternTextBox.Location = new Point(12, 28);
			this.patternTextBox.Name = "patternTextBox";
			this.patternTextBox.Size = new Size(468, 22);
			this.patternTextBox.TabIndex = 1;
			// 
			// decideTextBox
			// 
			this.decideTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.decideTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.decideTextBox.Location = new Point(12, 56);
			this.decideTextBox.Name = "decideTextBox";
			this.decideTextBox.Size = new Size(387, 22);
			this.decideTextBox.TabIndex = 2;
			this.decideTextBox.KeyDown += new KeyEventHandler(this.decideTextBox_KeyDown);
			// 
			// decideButton
			// 
			this.decideButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.decideButton.Location = new Point(405, 56);
			this.decideButton.Name = "decideButton";
			this.decideButton.Size = new Size(75, 23);
			this.decideButton.TabIndex = 3;
			this.decideButton.Text = "Decide";
			this.decideButton.UseVisualStyleBackColor = true;
			this.decideButton.Click += new EventHandler(this.decideButton_Click);
			// 
			// helpButton
			// 
			this.helpButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.helpButton.Location = new Point(12, 92);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new Size(75, 23);
			this.helpButton.TabIndex = 6;
			this.helpButton.Text = "Help";
			this.helpButton.UseVisualStyleBackColor = true;
			this.helpButton.Click += new EventHandler(this.helpButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.okButton.Location = new Point(405, 92);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "Ok";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(324, 92);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// RegexForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(492, 127);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.decideButton);
			this.Controls.Add(this.decideTextBox);
			this.Controls.Add(this.patternTextBox);
			this.Controls.Add(this.patternLabel);
			this.Name = "RegexForm";
			this.Text = "Regular Expression";
			this.FormClosing += new FormClosingEventHandler(this.RegexForm_FormClosing);
			this.Load += new EventHandler(this.RegexForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private bool canClose = false;

		public RegexForm()
		{
			InitializeComponent();
			alphabet = AlphabetForm.AskAlphabet();
			// Opened modeless from the Tools menu, nobody reads the result. OK and Cancel stay
			// disabled, so only non-button closes end the dialog.
			okButton.Enabled = false;
			cancelButton.Enabled = false;
		}

		public RegexForm(Alphabet<char> alphabet)
		{
			InitializeComponent();
			this.alphabet = alphabet;
		}

		public RegexForm(LanguageRegex<char> languageRegex)
		{
			InitializeComponent();
			alphabet = languageRegex.Alphabet;
			patternTextBox.Text = languageRegex.RegexPattern;
		}

		public ILanguage<char> Language
		{
			get
			{
				try
				{
					return new LanguageRegex<char>(alphabet, patternTextBox.Text);
				}
				catch
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Builds the language from the pattern. Returns null after a warning when the pattern
		/// is not a valid regular expression.
		/// </summary>
		private LanguageRegex<char> BuildLanguage()
		{
			try
			{
				return new LanguageRegex<char>(alphabet, patternTextBox.Text);
			}
			catch (ArgumentException exception)
			{
				// The message names the problem, e.g. parsing "(" - Not enough )'s.
				MessageBox.Show("Invalid regular expression: " + exception.Message, "Warning");
				return null;
			}
		}

		private void Decide()
		{
			LanguageRegex<char> language = BuildLanguage();
			if (language == null) return;
			// The raw text is the word, so an empty box decides the empty word.
			string wordToDecide = decideTextBox.Text;
			if (!alphabet.Contains(wordToDecide))
			{
				MessageBox.Show("All the letters of the word must be from the alphabet.", "Warning");
				return;
			}
			if (language.Decide(wordToDecide)) MessageBox.Show("Accept", "Information");
			else MessageBox.Show("Reject", "Information");
		}

		private void decideButton_Click(object sender, EventArgs e)
		{
			Decide();
			decideTextBox.Clear();
		}

		/// <summary>
		/// Decides and clears on key-down. The key-up of Enter goes to the message box, so it
		/// cannot clear the box, and the suppressed key press keeps a line break out of the word.
		/// </summary>
		private void decideTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.SuppressKeyPress = true;
				Decide();
				decideTextBox.Clear();
			}
		}

		private void helpButton_Click(object sender, EventArgs e)
		{
			RegexHelpForm regexHelpForm = new RegexHelpForm();
			regexHelpForm.ShowDialog();
			regexHelpForm.Dispose();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// The dialog stays open when the pattern is invalid, and the warning has already
			// been shown.
			canClose = BuildLanguage() != null;
			if (canClose)
				DialogResult = DialogResult.OK;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			canClose = true;
		}

		/// <summary>
		/// Without an alphabet (the Tools menu's alphabet dialog was cancelled) there is nothing
		/// to work over, so the dialog closes as soon as it is shown.
		/// </summary>
		private void RegexForm_Load(object sender, EventArgs e)
		{
			if (alphabet == null)
				Close();
		}

		/// <summary>
		/// Only the button closes (CloseReason.None) are vetoed by canClose; the close box and
		/// other reasons always go through.
		/// </summary>
		private void RegexForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.None)
				e.Cancel = !canClose;
			else
				e.Cancel = false;
		}
	}
}
