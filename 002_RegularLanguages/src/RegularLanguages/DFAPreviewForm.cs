/*
 * Shows a DFA over characters as read-only text with its comment, lets the user test words against
 * it, and exports it as XML. Every action returns early when the form was built with a null
 * automaton. Save, copy and view each wrap the automaton in a DFAXML<char> and serialize it with
 * XmlSerializer, sending the result to a file, the clipboard or an XMLPreviewForm.
 */
using System;
using System.Windows.Forms;

namespace RegularLanguages
{
	public partial class DFAPreviewForm : Form
	{
		/// <summary>
		/// Stays null if the constructor got null, and every handler checks it before use.
		/// </summary>
		private DFA<char> dfa = null;

		public DFAPreviewForm(DFA<char> dfa)
		{
			InitializeComponent();
			if (dfa == null)
			{
				decideButton.Enabled = false;
			}
			else
			{
				this.dfa = dfa;
				dfaTextBox.Text = dfa.ToString();
				commentTextBox.Text = dfa.Comment;
				decideButton.Enabled = true;
			}
		}

		public void Decide()
		{
			if (dfa == null) return;
			string wordToDecide = decideTextBox.Text;
			// The word is checked against the alphabet before Decide, so a word with a foreign
			// letter gets a warning instead of a verdict.
			if (!dfa.Alphabet.Contains(wordToDecide))
			{
				MessageBox.Show("All the letters of the word must be from the alphabet.", "Warning");
				return;
			}
			if (dfa.Decide(wordToDecide)) MessageBox.Show("Accept", "Information");
			else MessageBox.Show("Reject", "Information");
		}

		private void decideButton_Click(object sender, EventArgs e)
		{
			Decide();
			// The input is cleared after every attempt, including the one that ended in the
			// alphabet warning.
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

		private void saveButton_Click(object sender, EventArgs e)
		{
			if (dfa == null) return;
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
			DialogResult dr = sfd.ShowDialog();

			if (dr == DialogResult.OK)
			{
				// Serializace do souboru
				System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(DFAXML<char>));
				// FileMode.Create overwrites an existing file of the chosen name.
				System.IO.FileStream fs = new System.IO.FileStream(sfd.FileName, System.IO.FileMode.Create);
				DFAXML<char> dfax = new DFAXML<char>(dfa);
				ser.Serialize(fs, dfax);
				fs.Close();
			}
		}

		private void copyButton_Click(object sender, EventArgs e)
		{
			if (dfa == null) return;
			// Serializace do schránky
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(DFAXML<char>));
			System.IO.StringWriter sw = new System.IO.StringWriter();
			DFAXML<char> dfax = new DFAXML<char>(dfa);
			ser.Serialize(sw, dfax);
			// The whole XML document goes to the clipboard as text.
			Clipboard.SetText(sw.ToString());
			sw.Close();
		}

		private void viewButton_Click(object sender, EventArgs e)
		{
			if (dfa == null) return;
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(DFAXML<char>));
			System.IO.StringWriter sw = new System.IO.StringWriter();
			DFAXML<char> dfax = new DFAXML<char>(dfa);
			ser.Serialize(sw, dfax);
			XMLPreviewForm f = new XMLPreviewForm(sw.ToString());
			sw.Close();
			// The preview is modal, so Dispose runs only after it closes.
			f.ShowDialog();
			f.Dispose();
		}
	}
}
