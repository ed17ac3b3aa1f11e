/*
 * Asks which kind of language to make, then opens that kind's dialog modally with the wizard's
 * alphabet. The wizard closes with the chosen dialog's result and keeps its language only on OK.
 * Language stays null after any other result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RegularLanguages
{
	/// <summary>
	/// Lets the user pick the kind of a new language, then opens that kind's dialog.
	/// </summary>
	public class LanguageWizardForm : Form, LanguageForm<char>
	{
		private IContainer components = null;

		private GroupBox kindGroupBox;
		private RadioButton dfaRadioButton;
		private RadioButton lstarRadioButton;
		private RadioButton rpniRadioButton;
		private RadioButton regexRadioButton;
		private RadioButton sltRadioButton;
		private Button okButton;
		private Button cancelButton;

		private Alphabet<char> alphabet;
		private ILanguage<char> language;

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
			this.kindGroupBox = new GroupBox();
			this.dfaRadioButton = new RadioButton();
			this.lstarRadioButton = new RadioButton();
			this.rpniRadioButton = new RadioButton();
			this.regexRadioButton = new RadioButton();
			this.sltRadioButton = new RadioButton();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.kindGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// kindGroupBox
			// 
			this.kindGroupBox.Controls.Add(this.dfaRadioButton);
			this.kindGroupBox.Controls.Add(this.lstarRadioButton);
			this.kindGroupBox.Controls.Add(this.rpniRadioButton);
			this.kindGroupBox.Controls.Add(this.regexRadioButton);
			this.kindGroupBox.Controls.Add(this.sltRadioButton);
			this.kindGroupBox.Location = new Point(12, 12);
			this.kindGroupBox.Name = "kindGroupBox";
			this.kindGroupBox.Size = new Size(226, 140);
			this.kindGroupBox.TabIndex = 0;
			this.kindGroupBox.TabStop = false;
			this.kindGroupBox.Text = "Language";
			// 
			// dfaRadioButton
			// 
			this.dfaRadioButton.AutoSize = true;
			this.dfaRadioButton.Checked = true;
			this.dfaRadioButton.Location = new Point(6, 19);
			this.dfaRadioButton.Name = "dfaRadioButton";
			this.dfaRadioButton.Size = new Size(200, 17);
			this.dfaRadioButton.TabIndex = 0;
			this.dfaRadioButton.TabStop = true;
			this.dfaRadioButton.Text = "DFA";
			this.dfaRadioButton.UseVisualStyleBackColor = true;
			// 
			// lstarRadioButton
			// 
			this.lstarRadioButton.AutoSize = true;
			this.lstarRadioButton.Location = new Point(6, 42);
			this.lstarRadioButton.Name = "lstarRadioButton";
			this.lstarRadioButton.Size = new Size(200, 17);
			this.lstarRadioButton.TabIndex = 1;
			this.lstarRadioButton.Text = "LStar Algorithm";
			this.lstarRadioButton.UseVisualStyleBackColor = true;
			// 
			// rpniRadioButton
			// 
			this.rpniRadioButton.AutoSize = true;
			this.rpniRadioButton.Location = new Point(6, 65);
			this.rpniRadioButton.Name = "rpniRadioButton";
			this.rpniRadioButton.Size = new Size(200, 17);
			this.rpniRadioButton.TabIndex = 2;
			this.rpniRadioButton.Text = "RPNI Algorithm";
			this.rpniRadioButton.UseVisualStyleBackColor = true;
			// 
			// regexRadioButton
			// 
			this.regexRadioButton.AutoSize = true;
			this.regexRadioButton.Location = new Point(6, 88);
			this.regexRadioButton.Name = "regexRadioButton";
			this.regexRadioButton.Size = new Size(200, 17);
			this.regexRadioButton.TabIndex = 3;
			this.regexRadioButton.Text = "Regular Expression";
			this.regexRadioButton.UseVisualStyleBackColor = true;
			// 
			// sltRadioButton
			// 
			this.sltRadioButton.AutoSize = true;
			this.sltRadioButton.Location = new Point(6, 111);
			this.sltRadioButton.Name = "sltRadioButton";
			this.sltRadioButton.Size = new Size(200, 17);
			this.sltRadioButton.TabIndex = 4;
			this.sltRadioButton.Text = "SLT Language";
			this.sltRadioButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.okButton.Location = new Point(163, 158);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "Ok";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(82, 158);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// LanguageWizardForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(250, 193);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.kindGroupBox);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LanguageWizardForm";
			this.Text = "Language Wizard";
			this.kindGroupBox.ResumeLayout(false);
			this.kindGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		public LanguageWizardForm(Alphabet<char> alphabet)
		{
			InitializeComponent();
			this.alphabet = alphabet;
			// Null is what Language reports when the wizard ends without an OK from the chosen
			// dialog.
			language = null;
		}

		public ILanguage<char> Language
		{
			get
			{
				return language;
			}
		}

		/// <summary>
		/// The dialog of the kind chosen, opened with the wizard's alphabet.
		/// </summary>
		private Form CreateLanguageForm()
		{
			// DFA is the fallback branch and also the radio button checked at start.
			if (lstarRadioButton.Checked)
				return new LStarForm(alphabet);
			else if (rpniRadioButton.Checked)
				return new RPNIForm(alphabet);
			else if (regexRadioButton.Checked)
				return new RegexForm(alphabet);
			else if (sltRadioButton.Checked)
				return new SLTForm(alphabet);
			else
				return new DFAModelerForm(alphabet);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// The wizard ends with the result of the chosen dialog, and takes its language only
			// when that was OK.
			Form languageForm = CreateLanguageForm();
			DialogResult dialogResult = languageForm.ShowDialog();
			if (dialogResult == DialogResult.OK)
				language = (languageForm as LanguageForm<char>).Language;
			languageForm.Dispose();
			// Setting DialogResult closes the wizard. A Cancel in the chosen dialog therefore
			// cancels the wizard too.
			DialogResult = dialogResult;
		}
	}
}
