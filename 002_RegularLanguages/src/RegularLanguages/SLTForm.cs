/*
 * Builds a k-SLT from positive sample words, lets the user test words against it, and returns it
 * as a language. The form owns one SLT whose K and Samples are changed by the buttons. After each
 * change, RefreshViews redraws the samples box and the patterns box from the object's ToString
 * output. k is typed in a digits-only box: Set applies it at once, while OK and Language apply the
 * typed value themselves, so a k that was typed but not set still reaches the returned language.
 * As in RPNIForm, closing through OK or Cancel is gated by canClose in FormClosing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace RegularLanguages
{
	/// <summary>
	/// Builds a k-SLT from positive samples typed by the user.
	/// </summary>
	public class SLTForm : Form, LanguageForm<char>
	{
		private IContainer components = null;

		private Label kLabel;
		private NumericTextBox kTextBox;
		private Button setButton;
		private GroupBox positiveSamplesGroupBox;
		private TextBox positiveSamplesTextBox;
		private Button addButton;
		private Button clearButton;
		private GroupBox samplesGroupBox;
		private TextBox samplesTextBox;
		private GroupBox patternsGroupBox;
		private TextBox patternsTextBox;
		private TextBox decideTextBox;
		private Button decideButton;
		private GroupBox commentGroupBox;
		private TextBox commentTextBox;
		private Button okButton;
		private Button cancelButton;

		private Alphabet<char> alphabet;
		/// <summary>
		/// Null only when the parameterless constructor got no alphabet; SLTForm_Load then closes
		/// the form.
		/// </summary>
		private SLT<char> slt;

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
			this.kLabel = new Label();
			this.kTextBox = new NumericTextBox();
			this.setButton = new Button();
			this.positiveSamplesGroupBox = new GroupBox();
			this.positiveSamplesTextBox = new TextBox();
			this.addButton = new Button();
			this.clearButton = new Button();
			this.samplesGroupBox = new GroupBox();
			this.samplesTextBox = new TextBox();
			this.patternsGroupBox = new GroupBox();
			this.patternsTextBox = new TextBox();
			this.decideTextBox = new TextBox();
			this.decideButton = new Button();
			this.commentGroupBox = new GroupBox();
			this.commentTextBox = new TextBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.positiveSamplesGroupBox.SuspendLayout();
			this.samplesGroupBox.SuspendLayout();
			this.patternsGroupBox.SuspendLayout();
			this.commentGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// kLabel
			// 
			this.kLabel.AutoSize = true;
			this.kLabel.Location = new Point(12, 16);
			this.kLabel.Name = "kLabel";
			this.kLabel.Size = new Size(16, 13);
			this.kLabel.TabIndex = 0;
			this.kLabel.Text = "k:";
			// 
			// kTextBox
			// 
			this.kTextBox.AllowSpace = false;
			this.kTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
			this.kTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.kTextBox.Location = new Point(34, 12);
			this.kTextBox.Name = "kTextBox";
			this.kTextBox.Size = new Size(60, 22);
			this.kTextBox.TabIndex = 1;
			// 
			// setButton
			// 
			this.setButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
			this.setButton.Location = new Point(100, 11);
			this.setButton.Name = "setButton";
			this.setButton.Size = new Size(75, 23);
			this.setButton.TabIndex = 2;
			this.setButton.Text = "Set";
			this.setButton.UseVisualStyleBackColor = true;
			this.setButton.Click += new EventHandler(this.setButton_Click);
			// 
			// positiveSamplesGroupBox
			// 
			this.positiveSamplesGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.positiveSamplesGroupBox.Controls.Add(this.positiveSamplesTextBox);
			this.positiveSamplesGroupBox.Controls.Add(this.addButton);
			this.positiveSamplesGroupBox.Controls.Add(this.clearButton);
			this.positiveSamplesGroupBox.Location = new Point(12, 41);
			this.positiveSamplesGroupBox.Name = "positiveSamplesGroupBox";
			this.positiveSamplesGroupBox.Size = new Size(468, 120);
			this.positiveSamplesGroupBox.TabIndex = 3;
			this.positiveSamplesGroupBox.TabStop = false;
			this.positiveSamplesGroupBox.Text = "Positive samples";
			// 
			// positiveSamplesTextBox
			// 
			this.positiveSamplesTextBox.AcceptsReturn = true;
			this.positiveSamplesTextBox.AcceptsTab = true;
			this.positiveSamplesTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.positiveSamplesTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.positiveSamplesTextBox.Location = new Point(6, 19);
			this.positiveSamplesTextBox.Multiline = true;
			this.positiveSamplesTextBox.Name = "positiveSamplesTextBox";
			this.positiveSamplesTextBox.ScrollBars = ScrollBars.Vertical;
			this.positiveSamplesTextBox.Size = new Size(375, 95);
			this.positiveSamplesTextBox.TabIndex = 0;
			// 
			// addButton
			// 
			this.addButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.addButton.Location = new Point(387, 19);
			this.addButton.Name = "addButton";
			this.addButton.Size = new Size(75, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Add";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new EventHandler(this.addButton_Click);
			// 
			// clearButton
			// 
			this.clearButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.clearButton.Location = new Point(387, 48);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new Size(75, 23);
			this.clearButton.TabIndex = 2;
			this.clearButton.Text = "Clear";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new EventHandler(this.clearButton_Click);
			// 
			// samplesGroupBox
			// 
			this.samplesGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
			this.samplesGroupBox.Controls.Add(this.samplesTextBox);
			this.samplesGroupBox.Location = new Point(12, 167);
			this.samplesGroupBox.Name = "samplesGroupBox";
			this.samplesGroupBox.Size = new Size(231, 297);
			this.samplesGroupBox.TabIndex = 4;
			this.samplesGroupBox.TabStop = false;
			this.samplesGroupBox.Text = "Samples";
			// 
			// samplesTextBox
			// 
			this.samplesTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.samplesTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.samplesTextBox.Location = new Point(6, 19);
			this.samplesTextBox.Multiline = true;
			this.samplesTextBox.Name = "samplesTextBox";
			this.samplesTextBox.ReadOnly = true;
			this.samplesTextBox.ScrollBars = ScrollBars.Vertical;
			this.samplesTextBox.Size = new Size(219, 272);
			this.samplesTextBox.TabIndex = 0;
			// 
			// patternsGroupBox
			// 
			this.patternsGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.patternsGroupBox.Controls.Add(this.patternsTextBox);
			this.patternsGroupBox.Location = new Point(249, 167);
			this.patternsGroupBox.Name = "patternsGroupBox";
			this.patternsGroupBox.Size = new Size(231, 297);
			this.patternsGroupBox.TabIndex = 5;
			this.patternsGroupBox.TabStop = false;
			this.patternsGroupBox.Text = "SLT";
			// 
			// patternsTextBox
			// 
			this.patternsTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.patternsTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.patternsTextBox.Location = new Point(6, 19);
			this.patternsTextBox.Multiline = true;
			this.patternsTextBox.Name = "patternsTextBox";
			this.patternsTextBox.ReadOnly = true;
			this.patternsTextBox.ScrollBars = ScrollBars.Vertical;
			this.patternsTextBox.Size = new Size(219, 272);
			this.patternsTextBox.TabIndex = 0;
			// 
			// decideTextBox
			// 
			this.decideTextBox.AcceptsTab = true;
			this.decideTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.decideTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.decideTextBox.Location = new Point(12, 470);
			this.decideTextBox.Multiline = true;
			this.decideTextBox.Name = "decideTextBox";
			this.decideTextBox.Size = new Size(387, 23);
			this.decideTextBox.TabIndex = 6;
			this.decideTextBox.KeyDown += new KeyEventHandler(this.decideTextBox_KeyDown);
			// 
			// decideButton
			// 
			this.decideButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.decideButton.Location = new Point(405, 470);
			this.decideButton.Name = "decideButton";
			this.decideButton.Size = new Size(75, 23);
			this.decideButton.TabIndex = 7;
			this.decideButton.Text = "Decide";
			this.decideButton.UseVisualStyleBackColor = true;
			this.decideButton.Click += new EventHandler(this.decideButton_Click);
			// 
			// commentGroupBox
			// 
			this.commentGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right))));
			this.commentGroupBox.Controls.Add(this.commentTextBox);
			this.commentGroupBox.Location = new Point(12, 499);
			this.commentGroupBox.Name = "commentGroupBox";
			this.commentGroupBox.Size = new Size(468, 100);
			this.commentGroupBox.TabIndex = 8;
			this.commentGroupBox.TabStop = false;
			this.commentGroupBox.Text = "Comment";
			// 
			// commentTextBox
			// 
			this.commentTextBox.AcceptsReturn = true;
			this.commentTextBox.AcceptsTab = true;
			this.commentTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.commentTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.commentTextBox.Location = new Point(6, 19);
			this.commentTextBox.Multiline = true;
			this.commentTextBox.Name = "commentTextBox";
			this.commentTextBox.Size = new Size(456, 75);
			this.commentTextBox.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.okButton.Location = new Point(405, 605);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 9;
			this.okButton.Text = "Ok";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(324, 605);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 10;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// SLTForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(492, 640);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.commentGroupBox);
			this.Controls.Add(this.decideButton);
			this.Controls.Add(this.decideTextBox);
			this.Controls.Add(this.patternsGroupBox);
			this.Controls.Add(this.samplesGroupBox);
			this.Controls.Add(this.positiveSamplesGroupBox);
			this.Controls.Add(this.setButton);
			this.Controls.Add(this.kTextBox);
			this.Controls.Add(this.kLabel);
			this.Name = "SLTForm";
			this.Text = "SLT";
			this.Load += new EventHandler(this.SLTForm_Load);
			this.FormClosing += new FormClosingEventHandler(this.SLTForm_FormClosing);
			this.positiveSamplesGroupBox.ResumeLayout(false);
			this.positiveSamplesGroupBox.PerformLayout();
			this.samplesGroupBox.ResumeLayout(false);
			this.samplesGroupBox.PerformLayout();
			this.patternsGroupBox.ResumeLayout(false);
			this.patternsGroupBox.PerformLayout();
			this.commentGroupBox.ResumeLayout(false);
			this.commentGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private bool canClose = false;

		public SLTForm()
		{
			InitializeComponent();
			alphabet = AlphabetForm.AskAlphabet();
			// Without an alphabet slt stays null and the Load handler closes the dialog.
			if (alphabet != null)
			{
				// New learners start at k = 2, which DataToUI then writes into the k box.
				slt = new SLT<char>(alphabet, 2);
				DataToUI();
			}
			// Opened from the Tools menu without a caller to take the language, so OK and Cancel
			// stay disabled, as in DFAModelerForm().
			okButton.Enabled = false;
			cancelButton.Enabled = false;
		}

		public SLTForm(Alphabet<char> alphabet)
		{
			InitializeComponent();
			this.alphabet = alphabet;
			slt = new SLT<char>(alphabet, 2);
			DataToUI();
		}

		/// <summary>
		/// The given SLT is edited in place, so a k applied by Set and any added or cleared samples
		/// change the caller's object even if the dialog is cancelled.
		/// </summary>
		public SLTForm(SLT<char> slt)
		{
			InitializeComponent();
			alphabet = slt.Alphabet;
			this.slt = slt;
			DataToUI();
		}

		public ILanguage<char> Language
		{
			get
			{
				// Reads the box without ReadK's warning, so an empty box, 0, or text too large for
				// an int (IntValue gives 0) returns null silently.
				int k = kTextBox.IntValue;
				if (k <= 0)
					return null;
				// Example: with "3" in the box and slt.K at 2, K becomes 3 before the copy is
				// made; when the two are already equal, the setter is skipped.
				if (k != slt.K)
					slt.K = k;
				slt.Samples.Comment = commentTextBox.Text;
				try
				{
					// LanguageSLT keeps a copy, so later edits of slt do not reach the language.
					return new LanguageSLT<char>(slt);
				}
				catch
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Used by the constructors to fill every control. Edits call only RefreshViews, which
		/// leaves the k and comment boxes as the user typed them.
		/// </summary>
		private void DataToUI()
		{
			kTextBox.Text = slt.K.ToString();
			commentTextBox.Text = slt.Samples.Comment;
			RefreshViews();
		}

		private void RefreshViews()
		{
			samplesTextBox.Text = slt.Samples.ToString();
			patternsTextBox.Text = slt.ToString();
		}

		/// <summary>
		/// Returns the k typed, or 0 after a warning when it is not positive. IntValue is 0 for an
		/// empty or unreadable box.
		/// </summary>
		private int ReadK()
		{
			int k = kTextBox.IntValue;
			if (k <= 0)
			{
				MessageBox.Show("k must be a positive number.", "Warning");
				return 0;
			}
			return k;
		}

		private void Decide()
		{
			// An empty box is tested as the empty word; the check below refuses text that has a
			// letter outside the alphabet.
			string wordToDecide = decideTextBox.Text;
			if (!alphabet.Contains(wordToDecide))
			{
				MessageBox.Show("All the letters of the word must be from the alphabet.", "Warning");
				return;
			}
			if (slt.Decide(new GenericString<char>(wordToDecide))) MessageBox.Show("Accept", "Information");
			else MessageBox.Show("Reject", "Information");
		}

		private void SLTForm_Load(object sender, EventArgs e)
		{
			if (slt == null)
				Close();
		}

		private void setButton_Click(object sender, EventArgs e)
		{
			int k = ReadK();
			if (k == 0)
				return;
			slt.K = k;
			RefreshViews();
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			List<GenericString<char>> words = WordListParser.Parse(positiveSamplesTextBox.Text, alphabet);
			if (words == null)
				return;
			// The SLT adds the patterns of each word itself, through the events of its samples.
			foreach (GenericString<char> word in words)
				slt.Samples.AddPositiveSample(word);
			// Reached only after every word was added; a rejected parse returns earlier and keeps
			// the text for correction.
			positiveSamplesTextBox.Clear();
			RefreshViews();
		}

		private void clearButton_Click(object sender, EventArgs e)
		{
			slt.Samples.Clear();
			RefreshViews();
		}

		private void decideButton_Click(object sender, EventArgs e)
		{
			Decide();
			decideTextBox.Clear();
		}

		/// <summary>
		/// Decides and clears on key-down, as RegexForm does: the key-up of Enter goes to the
		/// message box, and the suppressed key press keeps a line break out of the word.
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

		private void okButton_Click(object sender, EventArgs e)
		{
			// ReadK warns about a k that is not positive; Language applies the k typed.
			canClose = ReadK() != 0 && Language != null;
			if (canClose)
				DialogResult = DialogResult.OK;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			canClose = true;
		}

		private void SLTForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.None)
				e.Cancel = !canClose;
			else
				e.Cancel = false;
		}
	}
}
