/*
 * Runs an L* learning session on the learner held in lstar, which is made new from an alphabet or
 * taken from a saved one. Each answer or counterexample goes into lstar.KnowledgeBase, and
 * DataToUI then redraws the question list, the knowledge base text and the Test button. OK, Cancel
 * and the FormClosing handler share canClose, so a button close ends the dialog only when its
 * Click handler allowed it. Language turns the learner into a DFA language for the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace RegularLanguages
{
	/// <summary>
	/// Drives the L* learner: the user answers the words it asks about and gives counterexamples
	/// until the conjecture is the wanted language.
	/// </summary>
	public class LStarForm : Form, LanguageForm<char>
	{
		private IContainer components = null;

		private GroupBox unknownWordsGroupBox;
		private ListBox unknownWordsListBox;
		private Button acceptButton;
		private Button rejectButton;
		private GroupBox knowledgeBaseGroupBox;
		private TextBox knowledgeBaseTextBox;
		private GroupBox counterExampleGroupBox;
		private TextBox counterExampleTextBox;
		private Button counterExampleAcceptButton;
		private Button counterExampleRejectButton;
		private Button okButton;
		private Button cancelButton;
		private Button testButton;
		private GroupBox commentGroupBox;
		private TextBox commentTextBox;

		private Alphabet<char> alphabet;
		private LStar<char> lstar;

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
			this.unknownWordsGroupBox = new GroupBox();
			this.unknownWordsListBox = new ListBox();
			this.acceptButton = new Button();
			this.rejectButton = new Button();
			this.knowledgeBaseGroupBox = new GroupBox();
			this.knowledgeBaseTextBox = new TextBox();
			this.counterExampleGroupBox = new GroupBox();
			this.counterExampleTextBox = new TextBox();
			this.counterExampleAcceptButton = new Button();
			this.counterExampleRejectButton = new Button();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.testButton = new Button();
			this.commentGroupBox = new GroupBox();
			this.commentTextBox = new TextBox();
			this.unknownWordsGroupBox.SuspendLayout();
			this.knowledgeBaseGroupBox.SuspendLayout();
			this.counterExampleGroupBox.SuspendLayout();
			this.commentGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// unknownWordsGroupBox
			// 
			this.unknownWordsGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
			this.unknownWordsGroupBox.Controls.Add(this.unknownWordsListBox);
			this.unknownWordsGroupBox.Controls.Add(this.acceptButton);
			this.unknownWordsGroupBox.Controls.Add(this.rejectButton);
			this.unknownWordsGroupBox.Location = new Point(12, 12);
			this.unknownWordsGroupBox.Name = "unknownWordsGroupBox";
			this.unknownWordsGroupBox.Size = new Size(180, 407);
			this.unknownWordsGroupBox.TabIndex = 0;
			this.unknownWordsGroupBox.TabStop = false;
			this.unknownWordsGroupBox.Text = "Questions";
			// 
			// unknownWordsListBox
			// 
			this.unknownWordsListBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.unknownWordsListBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.unknownWordsListBox.FormattingEnabled = true;
			this.unknownWordsListBox.IntegralHeight = false;
			this.unknownWordsListBox.ItemHeight = 16;
			this.unknownWordsListBox.Location = new Point(6, 19);
			this.unknownWordsListBox.Name = "unknownWordsListBox";
			this.unknownWordsListBox.Size = new Size(168, 353);
			this.unknownWordsListBox.TabIndex = 0;
			this.unknownWordsListBox.SelectedIndexChanged += new EventHandler(this.unknownWordsListBox_SelectedIndexChanged);
			// 
			// acceptButton
			// 
			this.acceptButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.acceptButton.Location = new Point(6, 378);
			this.acceptButton.Name = "acceptButton";
			this.acceptButton.Size = new Size(81, 23);
			this.acceptButton.TabIndex = 1;
			this.acceptButton.Text = "Accept";
			this.acceptButton.UseVisualStyleBackColor = true;
			this.acceptButton.Click += new EventHandler(this.acceptButton_Click);
			// 
			// rejectButton
			// 
			this.rejectButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.rejectButton.Location = new Point(93, 378);
			this.rejectButton.Name = "rejectButton";
			this.rejectButton.Size = new Size(81, 23);
			this.rejectButton.TabIndex = 2;
			this.rejectButton.Text = "Reject";
			this.rejectButton.UseVisualStyleBackColor = true;
			this.rejectButton.Click += new EventHandler(this.rejectButton_Click);
			// 
			// knowledgeBaseGroupBox
			// 
			this.knowledgeBaseGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.knowledgeBaseGroupBox.Controls.Add(this.knowledgeBaseTextBox);
			this.knowledgeBaseGroupBox.Location = new Point(198, 12);
			this.knowledgeBaseGroupBox.Name = "knowledgeBaseGroupBox";
			this.knowledgeBaseGroupBox.Size = new Size(282, 327);
			this.knowledgeBaseGroupBox.TabIndex = 1;
			this.knowledgeBaseGroupBox.TabStop = false;
			this.knowledgeBaseGroupBox.Text = "Knowledge base";
			// 
			// knowledgeBaseTextBox
			// 
			this.knowledgeBaseTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.knowledgeBaseTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.knowledgeBaseTextBox.Location = new Point(6, 19);
			this.knowledgeBaseTextBox.Multiline = true;
			this.knowledgeBaseTextBox.Name = "knowledgeBaseTextBox";
			this.knowledgeBaseTextBox.ReadOnly = true;
			this.knowledgeBaseTextBox.ScrollBars = ScrollBars.Vertical;
			this.knowledgeBaseTextBox.Size = new Size(270, 302);
			this.knowledgeBaseTextBox.TabIndex = 0;
			// 
			// counterExampleGroupBox
			// 
			this.counterExampleGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.counterExampleGroupBox.Controls.Add(this.counterExampleTextBox);
			this.counterExampleGroupBox.Controls.Add(this.counterExampleAcceptButton);
			this.counterExampleGroupBox.Controls.Add(this.counterExampleRejectButton);
			this.counterExampleGroupBox.Location = new Point(198, 345);
			this.counterExampleGroupBox.Name = "counterExampleGroupBox";
			this.counterExampleGroupBox.Size = new Size(282, 74);
			this.counterExampleGroupBox.TabIndex = 2;
			this.counterExampleGroupBox.TabStop = false;
			this.counterExampleGroupBox.Text = "Counterexample";
			// 
			// counterExampleTextBox
			// 
			this.counterExampleTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.counterExampleTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.counterExampleTextBox.Location = new Point(6, 19);
			this.counterExampleTextBox.Name = "counterExampleTextBox";
			this.counterExampleTextBox.Size = new Size(270, 22);
			this.counterExampleTextBox.TabIndex = 0;
			// 
			// counterExampleAcceptButton
			// 
			this.counterExampleAcceptButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.counterExampleAcceptButton.Location = new Point(120, 45);
			this.counterExampleAcceptButton.Name = "counterExampleAcceptButton";
			this.counterExampleAcceptButton.Size = new Size(75, 23);
			this.counterExampleAcceptButton.TabIndex = 1;
			this.counterExampleAcceptButton.Text = "Accept";
			this.counterExampleAcceptButton.UseVisualStyleBackColor = true;
			this.counterExampleAcceptButton.Click += new EventHandler(this.counterExampleAcceptButton_Click);
			// 
			// counterExampleRejectButton
			// 
			this.counterExampleRejectButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.counterExampleRejectButton.Location = new Point(201, 45);
			this.counterExampleRejectButton.Name = "counterExampleRejectButton";
			this.counterExampleRejectButton.Size = new Size(75, 23);
			this.counterExampleRejectButton.TabIndex = 2;
			this.counterExampleRejectButton.Text = "Reject";
			this.counterExampleRejectButton.UseVisualStyleBackColor = true;
			this.counterExampleRejectButton.Click += new EventHandler(this.counterExampleRejectButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.okButton.Location = new Point(405, 531);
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
			this.cancelButton.Location = new Point(324, 531);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 5;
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
			this.testButton.TabIndex = 6;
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
			this.commentGroupBox.TabIndex = 3;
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
			// LStarForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(492, 566);
			this.Controls.Add(this.commentGroupBox);
			this.Controls.Add(this.testButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.counterExampleGroupBox);
			this.Controls.Add(this.knowledgeBaseGroupBox);
			this.Controls.Add(this.unknownWordsGroupBox);
			this.Name = "LStarForm";
			this.Text = "LStar Algorithm";
			this.FormClosing += new FormClosingEventHandler(this.LStarForm_FormClosing);
			this.Load += new EventHandler(this.LStarForm_Load);
			this.unknownWordsGroupBox.ResumeLayout(false);
			this.knowledgeBaseGroupBox.ResumeLayout(false);
			this.knowledgeBaseGroupBox.PerformLayout();
			this.counterExampleGroupBox.ResumeLayout(false);
			this.counterExampleGroupBox.PerformLayout();
			this.commentGroupBox.ResumeLayout(false);
			this.commentGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Starts false, so a button close stays vetoed until a Click handler sets this flag.
		/// </summary>
		private bool canClose = false;

		public LStarForm()
		{
			InitializeComponent();
			// The Tools menu has no alphabet, so it is asked for here. Without one the dialog
			// closes itself in Load.
			alphabet = AlphabetForm.AskAlphabet();
			if (alphabet != null)
			{
				lstar = new LStar<char>(alphabet);
				// DataToUI reads lstar, so it runs only inside this guard. With no alphabet, lstar
				// stays null until Load closes the dialog.
				DataToUI();
			}
			// Opened modeless from the Tools menu, nobody reads the language. OK and Cancel stay
			// disabled, so only non-button closes end the dialog.
			okButton.Enabled = false;
			cancelButton.Enabled = false;
		}

		public LStarForm(Alphabet<char> alphabet)
		{
			InitializeComponent();
			this.alphabet = alphabet;
			lstar = new LStar<char>(alphabet);
			DataToUI();
		}

		public LStarForm(LStar<char> lstar)
		{
			InitializeComponent();
			alphabet = lstar.Alphabet;
			this.lstar = lstar;
			// The saved comment goes back into the text box. Language and Test copy the text back
			// into the knowledge base.
			commentTextBox.Text = lstar.KnowledgeBase.Comment;
			DataToUI();
		}

		/// <summary>
		/// Null while the learner cannot make a conjecture yet.
		/// </summary>
		public ILanguage<char> Language
		{
			get
			{
				// The text box's comment is stored first, so the returned language carries it even
				// if the user never pressed Test.
				lstar.KnowledgeBase.Comment = commentTextBox.Text;
				try
				{
					return new LanguageDFALStar<char>(lstar);
				}
				catch
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Shows the learner anew. The list box holds lstar.UnknownWords in the same order, so a
		/// selected index is an index into that list until the next answer.
		/// </summary>
		private void DataToUI()
		{
			unknownWordsListBox.BeginUpdate();
			unknownWordsListBox.Items.Clear();
			foreach (GenericString<char> word in lstar.UnknownWords)
				unknownWordsListBox.Items.Add(word.Length == 0 ? "''" : word.ToString());
			unknownWordsListBox.EndUpdate();
			knowledgeBaseTextBox.Text = lstar.KnowledgeBase.ToString();
			testButton.Enabled = lstar.CanConjecture;
			// Items.Clear drops the selection, so after each refresh Accept and Reject are
			// disabled until a word is picked again.
			UpdateAnswerButtons();
		}

		private void UpdateAnswerButtons()
		{
			bool selected = unknownWordsListBox.SelectedIndex >= 0;
			acceptButton.Enabled = selected;
			rejectButton.Enabled = selected;
		}

		private void AnswerUnknownWord(bool accept)
		{
			int index = unknownWordsListBox.SelectedIndex;
			if (index < 0)
				return;
			// The learner is subscribed to the knowledge base and updates itself on the Add.
			lstar.KnowledgeBase.Add(lstar.UnknownWords[index], accept);
			DataToUI();
		}

		private void AddCounterExample(bool accept)
		{
			List<GenericString<char>> words = WordListParser.Parse(counterExampleTextBox.Text, alphabet);
			// A null result from the parser adds nothing and leaves the text box unchanged.
			// Otherwise every parsed word gets the same verdict; for example, two words both
			// become accepted.
			if (words == null)
				return;
			foreach (GenericString<char> word in words)
				lstar.KnowledgeBase.Add(word, accept);
			DataToUI();
		}

		private void unknownWordsListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateAnswerButtons();
		}

		private void acceptButton_Click(object sender, EventArgs e)
		{
			AnswerUnknownWord(true);
		}

		private void rejectButton_Click(object sender, EventArgs e)
		{
			AnswerUnknownWord(false);
		}

		private void counterExampleAcceptButton_Click(object sender, EventArgs e)
		{
			AddCounterExample(true);
		}

		private void counterExampleRejectButton_Click(object sender, EventArgs e)
		{
			AddCounterExample(false);
		}

		private void testButton_Click(object sender, EventArgs e)
		{
			// This repeats the check behind testButton.Enabled before Conjecture is used.
			if (!lstar.CanConjecture)
				return;
			lstar.KnowledgeBase.Comment = commentTextBox.Text;
			DFAPreviewForm dfaPreviewForm = new DFAPreviewForm(lstar.Conjecture);
			dfaPreviewForm.ShowDialog();
			dfaPreviewForm.Dispose();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// With questions still open, CanConjecture is false, so canClose stays false and no
			// DialogResult is set. The warning shows and the dialog stays open.
			canClose = lstar.CanConjecture;
			if (canClose)
				DialogResult = DialogResult.OK;
			else
				MessageBox.Show("Answer all the questions first, the conjecture cannot be made yet.", "Warning");
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// cancelButton.DialogResult is Cancel, so the close request comes after this click and
			// finds canClose already true.
			canClose = true;
		}

		/// <summary>
		/// The Tools menu constructor found no alphabet; the dialog closes as soon as it is shown.
		/// </summary>
		private void LStarForm_Load(object sender, EventArgs e)
		{
			if (lstar == null)
				Close();
		}

		/// <summary>
		/// Only closes by the OK and Cancel buttons (CloseReason.None) are vetoed, after their Click
		/// handlers have set canClose.
		/// </summary>
		private void LStarForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.None)
				e.Cancel = !canClose;
			else
				e.Cancel = false;
		}
	}
}
