/*
 * Collects positive and negative sample words into an RPNI learner over an alphabet, lets the user
 * preview the learner's prefix tree or conjecture, and returns the result as a language. Words
 * typed in the words box go through WordListParser into rpni.Samples. The read-only samples box is
 * redrawn from rpni.Samples after each change. The comment box is copied into rpni.Samples.Comment
 * before each preview and each read of Language, so whatever is shown or returned carries the
 * current comment. OK and Cancel set canClose, which the FormClosing handler checks for closes
 * with CloseReason.None.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace RegularLanguages
{
	/// <summary>
	/// Collects positive and negative samples and shows the DFA that RPNI infers from them.
	/// </summary>
	public class RPNIForm : Form, LanguageForm<char>
	{
		private IContainer components = null;

		private Label wordsLabel;
		private TextBox wordsTextBox;
		private Button addPositiveButton;
		private Button addNegativeButton;
		private Label samplesLabel;
		private TextBox samplesTextBox;
		private Button clearButton;
		private Button prefixTreeButton;
		private Button okButton;
		private Button cancelButton;
		private Button testButton;
		private GroupBox commentGroupBox;
		private TextBox commentTextBox;

		private Alphabet<char> alphabet;
		/// <summary>
		/// Null only when the parameterless constructor got no alphabet; Load then closes the form
		/// before any button can be used.
		/// </summary>
		private RPNI<char> rpni;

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
			this.wordsLabel = new Label();
			this.wordsTextBox = new TextBox();
			this.addPositiveButton = new Button();
			this.addNegativeButton = new Button();
			this.samplesLabel = new Label();
			this.samplesTextBox = new TextBox();
			this.clearButton = new Button();
			this.prefixTreeButton = new Button();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.testButton = new Button();
			this.commentGroupBox = new GroupBox();
			this.commentTextBox = new TextBox();
			this.commentGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// wordsLabel
			// 
			this.wordsLabel.AutoSize = true;
			this.wordsLabel.Location = new Point(12, 9);
			this.wordsLabel.Name = "wordsLabel";
			this.wordsLabel.Size = new Size(262, 13);
			this.wordsLabel.TabIndex = 0;
			this.wordsLabel.Text = "Words (separated by spaces, '' for the empty word):";
			// 
			// wordsTextBox
			// 
			this.wordsTextBox.AcceptsReturn = true;
			this.wordsTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.wordsTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.wordsTextBox.Location = new Point(12, 25);
			this.wordsTextBox.Multiline = true;
			this.wordsTextBox.Name = "wordsTextBox";
			this.wordsTextBox.ScrollBars = ScrollBars.Vertical;
			this.wordsTextBox.Size = new Size(468, 60);
			this.wordsTextBox.TabIndex = 1;
			// 
			// addPositiveButton
			// 
			this.addPositiveButton.Location = new Point(12, 91);
			this.addPositiveButton.Name = "addPositiveButton";
			this.addPositiveButton.Size = new Size(90, 23);
			this.addPositiveButton.TabIndex = 2;
			this.addPositiveButton.Text = "Add Positive";
			this.addPositiveButton.UseVisualStyleBackColor = true;
			this.addPositiveButton.Click += new EventHandler(this.addPositiveButton_Click);
			// 
			// addNegativeButton
			// 
			this.addNegativeButton.Location = new Point(108, 91);
			this.addNegativeButton.Name = "addNegativeButton";
			this.addNegativeButton.Size = new Size(90, 23);
			this.addNegativeButton.TabIndex = 3;
			this.addNegativeButton.Text = "Add Negative";
			this.addNegativeButton.UseVisualStyleBackColor = true;
			this.addNegativeButton.Click += new EventHandler(this.addNegativeButton_Click);
			// 
			// samplesLabel
			// 
			this.samplesLabel.AutoSize = true;
			this.samplesLabel.Location = new Point(12, 123);
			this.samplesLabel.Name = "samplesLabel";
			this.samplesLabel.Size = new Size(50, 13);
			this.samplesLabel.TabIndex = 4;
			this.samplesLabel.Text = "Samples:";
			// 
			// samplesTextBox
			// 
			this.samplesTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.samplesTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.samplesTextBox.Location = new Point(12, 139);
			this.samplesTextBox.Multiline = true;
			this.samplesTextBox.Name = "samplesTextBox";
			this.samplesTextBox.ReadOnly = true;
			this.samplesTextBox.ScrollBars = ScrollBars.Vertical;
			this.samplesTextBox.Size = new Size(468, 280);
			this.samplesTextBox.TabIndex = 5;
			// 
			// clearButton
			// 
			this.clearButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.clearButton.Location = new Point(12, 531);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new Size(75, 23);
			this.clearButton.TabIndex = 11;
			this.clearButton.Text = "Clear";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new EventHandler(this.clearButton_Click);
			// 
			// prefixTreeButton
			// 
			this.prefixTreeButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.prefixTreeButton.Location = new Point(162, 531);
			this.prefixTreeButton.Name = "prefixTreeButton";
			this.prefixTreeButton.Size = new Size(75, 23);
			this.prefixTreeButton.TabIndex = 10;
			this.prefixTreeButton.Text = "Prefix Tree";
			this.prefixTreeButton.UseVisualStyleBackColor = true;
			this.prefixTreeButton.Click += new EventHandler(this.prefixTreeButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.okButton.Location = new Point(405, 531);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 7;
			this.okButton.Text = "Ok";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(324, 531);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 8;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// testButton
			// 
			this.testButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.testButton.Location = new Point(243, 531);
			this.testButton.Name = "testButton";
			this.testButton.Size = new Size(75, 23);
			this.testButton.TabIndex = 9;
			this.testButton.Text = "Test";
			this.testButton.UseVisualStyleBackColor = true;
			this.testButton.Click += new EventHandler(this.testButton_Click);
			// 
			// commentGroupBox
			// 
			this.commentGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right))));
			this.commentGroupBox.Controls.Add(this.commentTextBox);
			this.commentGroupBox.Location = new Point(12, 425);
			this.commentGroupBox.Name = "commentGroupBox";
			this.commentGroupBox.Size = new Size(468, 100);
			this.commentGroupBox.TabIndex = 6;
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
			// RPNIForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(492, 566);
			this.Controls.Add(this.commentGroupBox);
			this.Controls.Add(this.clearButton);
			this.Controls.Add(this.prefixTreeButton);
			this.Controls.Add(this.testButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.samplesTextBox);
			this.Controls.Add(this.samplesLabel);
			this.Controls.Add(this.addNegativeButton);
			this.Controls.Add(this.addPositiveButton);
			this.Controls.Add(this.wordsTextBox);
			this.Controls.Add(this.wordsLabel);
			this.Name = "RPNIForm";
			this.Text = "RPNI Algorithm";
			this.FormClosing += new FormClosingEventHandler(this.RPNIForm_FormClosing);
			this.Load += new EventHandler(this.RPNIForm_Load);
			this.commentGroupBox.ResumeLayout(false);
			this.commentGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Checked by FormClosing for closes with CloseReason.None. OK sets it only when a language
		/// could be built; Cancel and Load set it unconditionally.
		/// </summary>
		private bool canClose = false;

		public RPNIForm()
		{
			InitializeComponent();
			alphabet = AlphabetForm.AskAlphabet();
			// Without an alphabet rpni stays null and the Load handler closes the dialog.
			if (alphabet != null)
			{
				rpni = new RPNI<char>(alphabet);
				RefreshSamples();
			}
			// Opened modeless from the Tools menu, nobody takes the language, so OK and Cancel
			// stay disabled as in DFAModelerForm.
			okButton.Enabled = false;
			cancelButton.Enabled = false;
		}

		public RPNIForm(Alphabet<char> alphabet)
		{
			InitializeComponent();
			this.alphabet = alphabet;
			rpni = new RPNI<char>(alphabet);
			RefreshSamples();
		}

		/// <summary>
		/// The given learner is kept by reference, so added or cleared samples change the caller's
		/// object even if the dialog is cancelled.
		/// </summary>
		public RPNIForm(RPNI<char> rpni)
		{
			InitializeComponent();
			alphabet = rpni.Alphabet;
			this.rpni = rpni;
			commentTextBox.Text = rpni.Samples.Comment;
			RefreshSamples();
		}

		/// <summary>
		/// Each read stores the comment and then builds a new LanguageDFARPNI. Any exception from
		/// that build becomes null, which okButton_Click reports as a warning.
		/// </summary>
		public ILanguage<char> Language
		{
			get
			{
				rpni.Samples.Comment = commentTextBox.Text;
				try
				{
					return new LanguageDFARPNI<char>(rpni);
				}
				catch
				{
					return null;
				}
			}
		}

		private void RefreshSamples()
		{
			samplesTextBox.Text = rpni.Samples.ToString();
		}

		/// <summary>
		/// Adds every word of the words box as a positive or a negative sample. A word that already
		/// has the other answer is refused with a warning and the rest are still added.
		/// </summary>
		private void AddSamples(bool positive)
		{
			// A null result means the text was rejected; nothing is added and the words box keeps
			// its text.
			List<GenericString<char>> words = WordListParser.Parse(wordsTextBox.Text, alphabet);
			if (words == null)
				return;
			foreach (GenericString<char> word in words)
			{
				try
				{
					if (positive)
						rpni.Samples.AddPositiveSample(word);
					else
						rpni.Samples.AddNegativeSample(word);
				}
				catch (InvalidProgramException exception)
				{
					// Only InvalidProgramException is caught here, so one conflicting word does
					// not stop the remaining words of the list.
					MessageBox.Show(exception.Message, "Warning");
				}
			}
			// The box is cleared even when some words were refused, so refused words have to be
			// typed again.
			wordsTextBox.Clear();
			RefreshSamples();
		}

		/// <summary>
		/// Shows the automaton in a preview. RPNI leaves the comment off the prefix tree and the
		/// one-state automata, so it is set here for the preview to show.
		/// </summary>
		private void ShowPreview(DFA<char> dfa)
		{
			dfa.Comment = rpni.Samples.Comment;
			DFAPreviewForm dfaPreviewForm = new DFAPreviewForm(dfa);
			dfaPreviewForm.ShowDialog();
			dfaPreviewForm.Dispose();
		}

		private void addPositiveButton_Click(object sender, EventArgs e)
		{
			AddSamples(true);
		}

		private void addNegativeButton_Click(object sender, EventArgs e)
		{
			AddSamples(false);
		}

		private void clearButton_Click(object sender, EventArgs e)
		{
			rpni.Samples.Clear();
			RefreshSamples();
		}

		private void testButton_Click(object sender, EventArgs e)
		{
			rpni.Samples.Comment = commentTextBox.Text;
			ShowPreview(rpni.Conjecture);
		}

		private void prefixTreeButton_Click(object sender, EventArgs e)
		{
			rpni.Samples.Comment = commentTextBox.Text;
			ShowPreview(rpni.PrefixTree);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Reading Language here builds the automaton once just to check that it can be built;
			// the dialog stays open when it cannot.
			canClose = Language != null;
			if (canClose)
				DialogResult = DialogResult.OK;
			else
				MessageBox.Show("Unable to build the language from the samples.", "Warning");
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			canClose = true;
		}

		private void RPNIForm_Load(object sender, EventArgs e)
		{
			// The Tools menu constructor got no alphabet, so there is nothing to learn over.
			if (rpni == null)
			{
				// Set before Close so that the FormClosing check does not cancel this close.
				canClose = true;
				Close();
			}
		}

		private void RPNIForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.None)
				e.Cancel = !canClose;
			else
				e.Cancel = false;
		}
	}
}
