/*
 * Provides a modal dialog for editing a DFA over characters as a plain-text transition table, with
 * a free comment alongside it. The table can be typed, seeded from a given alphabet or DFA, loaded
 * from an XML file, or pasted as XML from the clipboard. BuildDFA parses and validates the text
 * into a DFA that Test previews and OK commits, and Language wraps it. The canClose flag, set by
 * the OK and Cancel handlers and read in FormClosing, keeps the dialog open while the table does
 * not parse.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace RegularLanguages
{
	public class DFAModelerForm : Form, LanguageForm<char>
	{
		private IContainer components = null;

		private TextBox dfaTextBox;
		private Button okButton;
		private Button cancelButton;
		private Button testButton;
		private Button loadButton;
		private Button pasteButton;
		private GroupBox commentGroupBox;
		private TextBox commentTextBox;

		/// <summary>
		/// When not null, this alphabet is fixed: loaded or typed DFAs whose alphabet differs are
		/// rejected.
		/// </summary>
		private Alphabet<char> alphabet;
		/// <summary>
		/// Holds the last successfully built or loaded DFA, and is null after a failed parse.
		/// </summary>
		private DFA<char> dfa;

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
			this.dfaTextBox = new TextBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.testButton = new Button();
			this.loadButton = new Button();
			this.pasteButton = new Button();
			this.commentGroupBox = new GroupBox();
			this.commentTextBox = new TextBox();
			this.commentGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// dfaTextBox
			// 
			this.dfaTextBox.AcceptsReturn = true;
			this.dfaTextBox.AcceptsTab = true;
			this.dfaTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.dfaTextBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.dfaTextBox.Location = new Point(12, 12);
			this.dfaTextBox.Multiline = true;
			this.dfaTextBox.Name = "dfaTextBox";
			this.dfaTextBox.Size = new Size(468, 407);
			this.dfaTextBox.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.okButton.Location = new Point(405, 531);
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
			this.cancelButton.Location = new Point(324, 531);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 3;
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
			this.testButton.TabIndex = 4;
			this.testButton.Text = "Test";
			this.testButton.UseVisualStyleBackColor = true;
			this.testButton.Click += new EventHandler(this.testButton_Click);
			// 
			// loadButton
			// 
			this.loadButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.loadButton.Location = new Point(12, 531);
			this.loadButton.Name = "loadButton";
			this.loadButton.Size = new Size(75, 23);
			this.loadButton.TabIndex = 5;
			this.loadButton.Text = "Load";
			this.loadButton.UseVisualStyleBackColor = true;
			this.loadButton.Click += new EventHandler(this.loadButton_Click);
			// 
			// pasteButton
			// 
			this.pasteButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.pasteButton.Location = new Point(93, 531);
			this.pasteButton.Name = "pasteButton";
			this.pasteButton.Size = new Size(75, 23);
			this.pasteButton.TabIndex = 6;
			this.pasteButton.Text = "Paste XML";
			this.pasteButton.UseVisualStyleBackColor = true;
			this.pasteButton.Click += new EventHandler(this.pasteButton_Click);
			// 
			// commentGroupBox
			// 
			this.commentGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right))));
			this.commentGroupBox.Controls.Add(this.commentTextBox);
			this.commentGroupBox.Location = new Point(12, 425);
			this.commentGroupBox.Name = "commentGroupBox";
			this.commentGroupBox.Size = new Size(468, 100);
			this.commentGroupBox.TabIndex = 1;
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
			// DFAModelerForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(492, 566);
			this.Controls.Add(this.commentGroupBox);
			this.Controls.Add(this.pasteButton);
			this.Controls.Add(this.loadButton);
			this.Controls.Add(this.testButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.dfaTextBox);
			this.Name = "DFAModelerForm";
			this.Text = "DFA Modeler";
			this.FormClosing += new FormClosingEventHandler(this.DFAModelerForm_FormClosing);
			this.commentGroupBox.ResumeLayout(false);
			this.commentGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Set only by the OK and Cancel handlers, and read by FormClosing to decide whether a
		/// close without a reason may proceed.
		/// </summary>
		private bool canClose = false;

		public DFAModelerForm()
		{
			InitializeComponent();
			alphabet = null;
			dfa = null;
			okButton.Enabled = false;
			cancelButton.Enabled = false;
		}

		public DFAModelerForm(Alphabet<char> alphabet)
		{
			InitializeComponent();
			this.alphabet = alphabet;
			dfa = null;
			// Seeds the table template: a header row with each letter right-aligned in five
			// columns, then a start row for state 0 with no targets filled in yet.
			String text="   \t     ";
			foreach (char c in this.alphabet)
				text+=String.Format("{0,5}",c.ToString());
			text+="\r\n ->\t    0";
			dfaTextBox.Text=text;
		}

		public DFAModelerForm(DFA<char> dfa)
		{
			InitializeComponent();
			alphabet = dfa.Alphabet;
			this.dfa = dfa;
			DataTOUI();
		}

		/// <summary>
		/// Returns null instead of throwing when the LanguageDFA constructor fails.
		/// </summary>
		public ILanguage<char> Language
		{
			get
			{
				try
				{
					return new LanguageDFA<char>(dfa);
				}
				catch
				{
					return null;
				}
			}
		}

		private void LoadDFAData(IDFAData<char> dfaData)
		{
		    // With a fixed alphabet, data that disagrees is reported and ignored, leaving the
		    // current DFA and text unchanged; otherwise the loaded alphabet is adopted.
		    if (alphabet!=null)
			{
				Alphabet<char> alphabet=new Alphabet<char>((IAlphabetData<char>)dfaData);
				if (!this.alphabet.Equals(alphabet))
				{
					MessageBox.Show("The DFA has an inconsistent alphabet.","Error");
					return;
				}
			}
			else
				alphabet=new Alphabet<char>((IAlphabetData<char>)dfaData);
			dfa=new DFA<char>(dfaData);
			DataTOUI();
		}

		private void DataTOUI()
		{
			dfaTextBox.Text=dfa.ToString();
			commentTextBox.Text=dfa.Comment;
		}

		private bool BuildDFA()
		{
			// Cleared first so that any early return leaves no stale DFA behind for Test, OK or
			// Language.
			this.dfa=null;
			if (dfaTextBox.Lines.Length<2)
			{
				MessageBox.Show("Each DFA representation should have at least two lines of text.", "Warning");
				return false;
			}
			char[] delimiters={' ','\t'};
			String alphabetLine=dfaTextBox.Lines[0];
			String[] alphabetWords=alphabetLine.Split(delimiters,StringSplitOptions.RemoveEmptyEntries);
			if (alphabetWords.Length==0)
			{
				MessageBox.Show("Alphabet must contain at least one letter.", "Warning");
				return false;
			}
			// Every line after the header counts as a state, so a trailing blank line becomes a
			// state row with no words and fails the word-count check.
			int nbStates=dfaTextBox.Lines.Length-1;
			int alphabetLength=alphabetWords.Length;
			List<char> alphabetList=new List<char>(alphabetLength);
			foreach(String word in alphabetWords)
			{
				if ((word.Length!=1)||(!Char.IsLetterOrDigit(word[0])))
				{
					MessageBox.Show("Invalid alphabet letter "+word+".","Warning");
					return false;
				}
				alphabetList.Add(word[0]);
			}
			// Letters must be strictly ascending, so duplicates are rejected too; for example "a
			// b" passes, while "b a" and "a a" fail.
			for (int i=0;i<alphabetLength-1;i++)
				if (alphabetList[i]>=alphabetList[i+1])
				{
					MessageBox.Show("Alphabet letters should be ordered upwardly.","Warning");
					return false;
				}
			Alphabet<char> alphabet=new Alphabet<char>(alphabetList);
			DFA<char> dfa=new DFA<char>(alphabet,nbStates);
			if (this.alphabet!=null)
			{
				if (!alphabet.Equals(this.alphabet))
				{
					MessageBox.Show("Inconsistent alphabet.","Warning");
					return false;
				}
			}
			String stateLine=dfaTextBox.Lines[1];
			String[] stateWords=stateLine.Split(delimiters,StringSplitOptions.RemoveEmptyEntries);
			// The start row alone must carry a marker, so it needs the from-state, one target per
			// letter, and the marker: with two letters that is four words.
			if (stateWords.Length!=alphabetLength+2)
			{
				MessageBox.Show("Invalid number of words in the first line of the DFA transition table.", "Warning");
				return false;
			}
			if ((stateWords[0]!="->")&&(stateWords[0]!="<->"))
			{
				MessageBox.Show("The first word in the first line of the DFA transition table should be -> or <->", "Warning");
				return false;
			}
			if (stateWords[0]=="<->")
				dfa.SetAcceptState(0);
			for (int i=0;i<nbStates;i++)
			{
				stateLine=dfaTextBox.Lines[i+1];
				stateWords=stateLine.Split(delimiters,StringSplitOptions.RemoveEmptyEntries);
				int offset=0;
				// Other rows may omit the marker. With two letters, "1 0 2" has three words
				// (offset 0), while "<- 1 0 2" has four words (offset 1) and makes state 1
				// accepting.
				if ((stateWords.Length!=alphabetLength+1)
					&&(stateWords.Length!=alphabetLength+2))
				{
					MessageBox.Show("Invalid number of words in the line "+(i+1)+" of the DFA transition table.", "Warning");
					return false;
				}
				if (stateWords.Length==alphabetLength+2)
				{
					// On row 0 the marker was already checked to be -> or <->, so the i>0 test
					// only rejects unknown markers on later rows.
					if (stateWords[0]=="<-")
						dfa.SetAcceptState(i);
					else
						if (i>0)
						{
							MessageBox.Show("Invalid first word in the line "+(i+1)+
								" of the DFA transition table. Did you mean '<-' for output state?", "Warning");
							return false;
						}
					offset=1;
				}
				int fromState=0;
				if (!Int32.TryParse(stateWords[offset],out fromState))
				{
					MessageBox.Show("Unable to parse from-state "+stateWords[offset]+" in the line "+
						(i+1)+" of the DFA transition table.", "Warning");
					return false;
				}
				// Rows must list states in order 0, 1, 2, … because the row position defines the
				// state number.
				if (fromState!=i)
				{
					MessageBox.Show("The from-state in the line "+(i+1)+" of the DFA transition table should be "+
						i+".", "Warning");
					return false;
				}
				for (int j=0;j<alphabetLength;j++)
				{
					int toState=0;
					if (!Int32.TryParse(stateWords[offset+j+1],out toState))
					{
						MessageBox.Show("Unable to parse state "+stateWords[offset+j+1]+" in the line "+
							(i+1)+" of the DFA transition table.", "Warning");
						return false;
					}
					if ((toState<0)||(toState>=nbStates))
					{
						MessageBox.Show("State "+toState+" is out of range.", "Warning");
						return false;
					}
					// Column j maps to the j-th alphabet letter. For "<- 1 0 2", the loop sets 1
					// to 0 on the first letter and 1 to 2 on the second.
					dfa.SetArcIndex(fromState,toState,j);
				}
			}
			// The comment and the field are assigned only after every row has validated, so a
			// failed parse never commits a partial DFA.
			dfa.Comment=commentTextBox.Text;
			this.dfa=dfa;
			return true;
		}

		private void testButton_Click(object sender, EventArgs e)
		{
			if (BuildDFA())
			{
				// The preview gets the DFA just built, and is disposed after the modal preview
				// closes.
				DFAPreviewForm dfaPreviewForm=new DFAPreviewForm(dfa);
				dfaPreviewForm.ShowDialog();
				dfaPreviewForm.Dispose();
			}
		}

		private void loadButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog=new OpenFileDialog();
			openFileDialog.Filter="XML files (*.xml)|*.xml|All files (*.*)|*.*";
			DialogResult result=openFileDialog.ShowDialog();
			if (result==DialogResult.OK)
			{
				XmlSerializer xmlSerializer=new XmlSerializer(typeof(DFAXML<char>));
				FileStream fileStream=null;
				try
				{
					fileStream=new FileStream(openFileDialog.FileName,FileMode.Open,FileAccess.Read);
					XmlReaderSettings readerSettings=new XmlReaderSettings();
					// DTD processing is prohibited and no resolver is set, so the XML cannot pull
					// in external entities; any exception while reading is reported as a generic
					// failure.
					readerSettings.DtdProcessing=DtdProcessing.Prohibit;
					readerSettings.XmlResolver=null;
					DFAXML<char> dfaXML=xmlSerializer.Deserialize(XmlReader.Create(fileStream,readerSettings)) as DFAXML<char>;
					LoadDFAData(dfaXML);
				}
				catch
				{
					MessageBox.Show("Unable to deserialize the DFA.", "Error");
					return;
				}
				finally
				{
					// Runs on every path, including a failed parse, so the file handle is always
					// released.
					if (fileStream!=null)
						fileStream.Close();
				}
			}
		}

		private void pasteButton_Click(object sender, EventArgs e)
		{
			if (Clipboard.ContainsText())
			{
				XmlSerializer xmlSerializer=new XmlSerializer(typeof(DFAXML<char>));
				StringReader stringReader=new StringReader(Clipboard.GetText());
				try
				{
					XmlReaderSettings readerSettings=new XmlReaderSettings();
					readerSettings.DtdProcessing=DtdProcessing.Prohibit;
					readerSettings.XmlResolver=null;
					DFAXML<char> dfaXML=xmlSerializer.Deserialize(XmlReader.Create(stringReader,readerSettings)) as DFAXML<char>;
					// The confirmation comes after a successful deserialize, so invalid clipboard
					// text never prompts and answering No changes nothing.
					if (MessageBox.Show("Do you really want to replace the current DFA?","Confirmation",MessageBoxButtons.YesNo) == DialogResult.No) return;
					LoadDFAData(dfaXML);
				}
				catch
				{
					MessageBox.Show("Unable to deserialize the DFA.", "Error");
					return;
				}
				finally
				{
					stringReader.Close();
				}
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// The dialog stays open when the table fails to parse, and the warning has already
			// been shown. OK sets the result itself: Mono closes a dialog as soon as a button
			// sets it, before this handler runs.
			canClose=BuildDFA();
			if (canClose)
				DialogResult=DialogResult.OK;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// The button's DialogResult property closes the dialog; this flag lets FormClosing
			// allow that close.
			canClose=true;
		}

		private void DFAModelerForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closes reported with reason None, as when a button's dialog result closes the
			// dialog, are allowed only after a successful OK or a Cancel; user or system closes
			// always proceed.
			if (e.CloseReason==CloseReason.None)
				e.Cancel = !canClose;	// We do not want to close a modeler that maybe left in an inconsistent state.
			else
				e.Cancel = false;
		}
	}
}
