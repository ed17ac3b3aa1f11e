/*
 * Edits a restarting automaton over a character alphabet as two checkable, reorderable lists, one
 * row per accepting or reducing metainstruction, and runs actions on it. Each row keeps its
 * language objects in the Tag of a sub-item and shows their text beside it, so the list views are
 * the working state and the automaton field is rebuilt from them by UIToData before saving or
 * running the word actions and the server. Opening a file goes the other way: the automaton is
 * deserialized and poured into the rows by DataToUI. UpdateUI must follow any change of alphabet
 * or selection, because the enabled state of almost every control is derived from whether an
 * alphabet exists and whether exactly one row is selected.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using RegularLanguages;

namespace RestartingAutomaton {
    public partial class RestartingAutomatonForm : System.Windows.Forms.Form {
        /// <summary>
        /// Null means no automaton is being edited; UpdateUI keys the whole enabled state of the
        /// form off this field, and UIToData refuses to build anything without it.
        /// </summary>
        private Alphabet<char> alphabet;
        /// <summary>
        /// Rebuilt from scratch on every UIToData call and replaced on Open, so between those calls
        /// it may not match what the list views show.
        /// </summary>
        private RestartingAutomaton<char> restartingAutomaton;

        /// <summary>
        /// The form starts with no alphabet, so the UpdateUI call leaves only New and Open usable
        /// until one of them supplies an alphabet.
        /// </summary>
        public RestartingAutomatonForm() {
            InitializeComponent();

            this.alphabet = null;
            UpdateUI();
        }

        /// <summary>
        /// Removes every row from both lists but leaves the alphabet untouched, so editing can
        /// continue over the same letters.
        /// </summary>
        private void ClearUI() {
            this.acceptingMetainstructionListView.Items.Clear();
            this.reducingMetainstructionListView.Items.Clear();
        }

        /// <summary>
        /// Switches the menu and editing controls between the no-alphabet state and the editing
        /// state, then hands the selection-dependent buttons to the two per-list updates so they
        /// are right for both states.
        /// </summary>
        private void UpdateUI() {

            // Update Menu
            if (this.alphabet == null) {
                this.newToolStripMenuItem.Enabled = true;
                this.openToolStripMenuItem.Enabled = true;
                this.saveToolStripMenuItem.Enabled = false;
                this.clearToolStripMenuItem.Enabled = false;
                this.wordToWordToolStripMenuItem.Enabled = false;
                this.wordToAllToolStripMenuItem.Enabled = false;
                this.startServerToolStripMenuItem.Enabled = false;

                // With no alphabet the rows cannot be valid, so they are discarded here as well as
                // disabled.
                this.acceptingMetainstructionListView.Items.Clear();
                this.reducingMetainstructionListView.Items.Clear();                
                this.acceptingMetainstructionListView.Enabled = false;
                this.reducingMetainstructionListView.Enabled = false;
                this.addAcceptingMeatinstructionButton.Enabled = false;
                this.addReducingMetainstructionButton.Enabled = false;
                this.acceptingNameTextBox.Enabled = false;
                this.reducingNameTextBox.Enabled = false;
                this.acceptAllCheckButton.Enabled = false;
                this.acceptNullCheckButton.Enabled = false;
                this.acceptInvCheckButton.Enabled = false;
                this.reduceAllCheckButton.Enabled = false;
                this.reduceNullCheckButton.Enabled = false;
                this.reduceInvCheckButton.Enabled = false;
            } else {
                this.newToolStripMenuItem.Enabled = true;
                this.openToolStripMenuItem.Enabled = true;
                this.saveToolStripMenuItem.Enabled = true;
                this.clearToolStripMenuItem.Enabled = true;
                this.wordToWordToolStripMenuItem.Enabled = true;
                this.wordToAllToolStripMenuItem.Enabled = true;
                this.startServerToolStripMenuItem.Enabled = true;

                this.acceptingMetainstructionListView.Enabled = true;
                this.reducingMetainstructionListView.Enabled = true;
                this.addAcceptingMeatinstructionButton.Enabled = true;
                this.addReducingMetainstructionButton.Enabled = true;
                this.acceptingNameTextBox.Enabled = true;
                this.reducingNameTextBox.Enabled = true;
                this.acceptAllCheckButton.Enabled = true;
                this.acceptNullCheckButton.Enabled = true;
                this.acceptInvCheckButton.Enabled = true;
                this.reduceAllCheckButton.Enabled = true;
                this.reduceNullCheckButton.Enabled = true;
                this.reduceInvCheckButton.Enabled = true;
            }

            // These run in both branches because Delete, Wizard, Edit and the word boxes depend on
            // the current selection rather than on the alphabet.
            UpdateAcceptingMetainstructionUI();
            UpdateReducingMetainstructionUI();
        }

        /// <summary>
        /// Delete and Wizard need exactly one selected row, since their handlers read
        /// SelectedItems[0]; Edit also needs a language object in the Tag of column 1, because
        /// LanguageEdit does nothing without one.
        /// </summary>
        private void UpdateAcceptingMetainstructionUI() {
            if (this.acceptingMetainstructionListView.SelectedItems.Count == 1) {

                this.deleteAcceptingMetainstructionButton.Enabled = true;

                this.wizardAcceptingLanguageButton.Enabled = true;
                this.editAcceptingLanguageButton.Enabled = this.acceptingMetainstructionListView.SelectedItems[0].SubItems[1].Tag != null;

                // The name box is filled with the selected row's name so it can be changed and
                // confirmed with Enter.
                this.acceptingNameTextBox.Text = this.acceptingMetainstructionListView.SelectedItems[0].SubItems[0].Text;
            } else {

                this.deleteAcceptingMetainstructionButton.Enabled = false;

                this.wizardAcceptingLanguageButton.Enabled = false;
                this.editAcceptingLanguageButton.Enabled = false;

                this.acceptingNameTextBox.Text = "";
            }
        }

        /// <summary>
        /// Same rule as the accepting list, but for the left language in column 1 and the right
        /// language in column 4; the from-word and to-word boxes are enabled only here, because
        /// their Enter handlers write into SelectedItems[0].
        /// </summary>
        private void UpdateReducingMetainstructionUI() {
            if (this.reducingMetainstructionListView.SelectedItems.Count == 1) {

                this.deleteReducingMetainstructionButton.Enabled = true;

                this.wizardLeftLanguageButton.Enabled = true;
                this.editLeftLanguageButton.Enabled = this.reducingMetainstructionListView.SelectedItems[0].SubItems[1].Tag != null;
                this.wizardRightLanguageButton.Enabled = true;
                this.editRightLanguageButton.Enabled = this.reducingMetainstructionListView.SelectedItems[0].SubItems[4].Tag != null;

                this.fromWordTextBox.Enabled = true;
                this.toWordTextBox.Enabled = true;

                this.reducingNameTextBox.Text = this.reducingMetainstructionListView.SelectedItems[0].SubItems[0].Text;
                this.fromWordTextBox.Text = this.reducingMetainstructionListView.SelectedItems[0].SubItems[2].Text;
                this.toWordTextBox.Text = this.reducingMetainstructionListView.SelectedItems[0].SubItems[3].Text;
            } else {

                this.deleteReducingMetainstructionButton.Enabled = false;

                this.wizardLeftLanguageButton.Enabled = false;
                this.editLeftLanguageButton.Enabled = false;
                this.wizardRightLanguageButton.Enabled = false;
                this.editRightLanguageButton.Enabled = false;

                this.fromWordTextBox.Enabled = false;
                this.toWordTextBox.Enabled = false;

                this.reducingNameTextBox.Text = "";
                this.fromWordTextBox.Text = "";
                this.toWordTextBox.Text = "";
            }
        }

        /// <summary>
        /// The three check helpers set, clear or flip the check mark of every row; UIToData later
        /// uses the marks to choose which rows go into a run.
        /// </summary>
        private void ListViewCheckAll(ListView listView) {
            foreach (ListViewItem listViewItem in listView.Items)
                listViewItem.Checked = true;
        }

        private void ListViewCheckNull(ListView listView) {
            foreach (ListViewItem listViewItem in listView.Items)
                listViewItem.Checked = false;
        }
        
        private void ListViewCheckInv(ListView listView) {
            foreach (ListViewItem listViewItem in listView.Items)
                listViewItem.Checked = !listViewItem.Checked;
        }

        /// <summary>
        /// Compares the text of one column exactly, case and spaces included, and returns at the
        /// first match.
        /// </summary>
        private bool ListViewContainsName(ListView listView, string name, int columnIndex) {
            foreach (ListViewItem listViewItem in listView.Items)
                if (listViewItem.SubItems[columnIndex].Text == name)
                    return true;
            return false;
        }

        /// <summary>
        /// Counts up from zero with at least two digits until the name is free; with A00 and A01
        /// already present and prefix A it returns A02, and past 99 the format simply grows to
        /// A100.
        /// </summary>
        private string ListViewNewName(ListView listView, string prefix, int columnIndex) {
            int i = 0;
            while (ListViewContainsName(listView, prefix + i.ToString("D2"), columnIndex))
                i++;
            return prefix + i.ToString("D2");
        }

        /// <summary>
        /// The trimmed name is kept only when it is non-empty and not already in the column;
        /// otherwise a generated name is returned, so " R01 " becomes R01, or R00 if R01 exists and
        /// R00 is free.
        /// </summary>
        private string ListViewAddName(ListView listView, string prefix, string name, int columnIndex) {
            String finalName = name.Trim();
            if (finalName == "" || ListViewContainsName(listView, finalName, columnIndex))
                return ListViewNewName(listView, prefix, columnIndex);
            else
                return finalName;
        }

        /// <summary>
        /// Rebuilds both lists from the automaton field with every row checked, in the column
        /// layout used throughout the form: 0 name, 1 left or accepting language, 2 from-word, 3
        /// to-word, 4 right language.
        /// </summary>
        private void DataToUI() {
            this.acceptingMetainstructionListView.Items.Clear();
            this.reducingMetainstructionListView.Items.Clear();

            if (this.restartingAutomaton != null) {

                // Accepting Metainstructions
                foreach (AcceptingMetainstruction<char> acceptingMetainstruction in this.restartingAutomaton.AcceptingMetainstructions) {
                    ListViewItem listViewItem = this.acceptingMetainstructionListView.Items.Add("Accepting Metainstruction");
                    listViewItem.Checked = true;
                    // Column 1 has to exist before it can be indexed; the first sub-item is
                    // created by Items.Add.
                    listViewItem.SubItems.Add("");
                    listViewItem.SubItems[0].Text = acceptingMetainstruction.Name;
                    if (acceptingMetainstruction.AcceptingLanguage == null)
                        listViewItem.SubItems[1].Text = "null";
                    else
                        listViewItem.SubItems[1].Text = acceptingMetainstruction.AcceptingLanguage.ToString();
                    // The Tag holds the language object itself and is what UIToData reads back;
                    // the text is only its display, with "null" shown for a missing language.
                    listViewItem.SubItems[1].Tag = acceptingMetainstruction.AcceptingLanguage;
                }

                // Reducing Metainstructions
                foreach (ReducingMetainstruction<char> reducindMetainstruction in this.restartingAutomaton.ReducingMetainstructions) {
                    ListViewItem listViewItem = this.reducingMetainstructionListView.Items.Add("Reducing Metainstruction");
                    listViewItem.Checked = true;
                    listViewItem.SubItems.Add("");
                    listViewItem.SubItems.Add("");
                    listViewItem.SubItems.Add("");
                    listViewItem.SubItems.Add("");
                    listViewItem.SubItems[0].Text = reducindMetainstruction.Name;
                    if (reducindMetainstruction.LeftLanguage == null)
                        listViewItem.SubItems[1].Text = "null";
                    else
                        listViewItem.SubItems[1].Text = reducindMetainstruction.LeftLanguage.ToString();
                    listViewItem.SubItems[1].Tag = reducindMetainstruction.LeftLanguage;
                    listViewItem.SubItems[2].Text = reducindMetainstruction.FromWord.ToString();
                    listViewItem.SubItems[3].Text = reducindMetainstruction.ToWord.ToString();
                    if (reducindMetainstruction.RightLanguage == null)
                        listViewItem.SubItems[4].Text = "null";
                    else
                        listViewItem.SubItems[4].Text = reducindMetainstruction.RightLanguage.ToString();
                    listViewItem.SubItems[4].Tag = reducindMetainstruction.RightLanguage;                   
                }
            }
        }

        /// <summary>
        /// onlyChecked skips unchecked rows, onlyConsistent rejects rows with a missing language or
        /// a from-word not longer than its to-word, and showMessages reports the first rejected
        /// row. A false result means nothing should be run or saved; the field then holds the
        /// automaton built up to the rejected row.
        /// </summary>
        private bool UIToData(bool onlyChecked, bool onlyConsistent, bool showMessages) {
            if (this.alphabet != null) {
                // A fresh automaton is built on each call, so rows deleted from a list never
                // survive in it.
                this.restartingAutomaton = new RestartingAutomaton<char>(this.alphabet);

                // Accepting Metainstructions
                foreach (ListViewItem listViewItem in this.acceptingMetainstructionListView.Items)
                    if (!onlyChecked || listViewItem.Checked) {
                        // Without onlyConsistent a row with no language is still added, carrying
                        // only its name, which lets Save store unfinished rows.
                        if (!onlyConsistent || listViewItem.SubItems[1].Tag != null) {
                            AcceptingMetainstruction<char> acceptingMetainstruction = new AcceptingMetainstruction<char>(alphabet);
                            acceptingMetainstruction.Name = listViewItem.SubItems[0].Text;
                            if (listViewItem.SubItems[1].Tag != null)
                                acceptingMetainstruction.AcceptingLanguage = listViewItem.SubItems[1].Tag as ILanguage<char>;
                            this.restartingAutomaton.AddAcceptingMetainstruction(acceptingMetainstruction);
                        } else {
                            if (showMessages)
                                System.Windows.Forms.MessageBox.Show("Accepting metainstruction " + listViewItem.SubItems[0].Text + " is not defined.", "Information");
                            return false;
                        }
                    }

                // Reducing Metainstructions
                foreach (ListViewItem listViewItem in this.reducingMetainstructionListView.Items)
                    if (!onlyChecked || listViewItem.Checked) {
                        // A reducing row needs both its left and its right language before it can
                        // be used in a run.
                        if (!onlyConsistent || (listViewItem.SubItems[1].Tag != null && listViewItem.SubItems[4].Tag != null)) {
                            ReducingMetainstruction<char> reducingMetainstruction = new ReducingMetainstruction<char>(alphabet);
                            reducingMetainstruction.Name = listViewItem.SubItems[0].Text;
                            if (listViewItem.SubItems[1].Tag != null)
                                reducingMetainstruction.LeftLanguage = listViewItem.SubItems[1].Tag as ILanguage<char>;
                            if (listViewItem.SubItems[4].Tag != null)
                                reducingMetainstruction.RightLanguage = listViewItem.SubItems[4].Tag as ILanguage<char>;
                            // The from-word and to-word are taken from the displayed text, since
                            // those columns carry no Tag.
                            reducingMetainstruction.FromWord = new GenericString<char>(listViewItem.SubItems[2].Text);
                            reducingMetainstruction.ToWord = new GenericString<char>(listViewItem.SubItems[3].Text);
                            // A reduction must make the word strictly shorter: from ab to a
                            // passes, from ab to cd or from a to ab is rejected.
                            if (onlyConsistent && (reducingMetainstruction.FromWord.Length <= reducingMetainstruction.ToWord.Length)) {
                                if (showMessages)
                                    System.Windows.Forms.MessageBox.Show("In reducing metainstruction " + listViewItem.SubItems[0].Text + " you cannot reduce " + listViewItem.SubItems[2].Text + " to " + listViewItem.SubItems[3].Text + ".", "Information");
                                return false;
                            }
                            this.restartingAutomaton.AddReducingMetainstruction(reducingMetainstruction);
                        } else {
                            if (showMessages)
                                System.Windows.Forms.MessageBox.Show("Reducing metainstruction " + listViewItem.SubItems[0].Text + " is not defined.", "Information");
                            return false;
                        }
                    }

                // Reached only when every considered row of both lists was accepted.
                return true;
            } else
                return false;
        }

        /// <summary>
        /// The chosen language is copied out even when the dialog is cancelled, so callers must
        /// look at the returned flag before using it.
        /// </summary>
        private bool LanguageWizard(ref ILanguage<char> language) {
            LanguageWizardForm languageForm = new LanguageWizardForm(alphabet);
            System.Windows.Forms.DialogResult dialogResult = languageForm.ShowDialog();
            language = languageForm.Language;
            languageForm.Dispose();
            return dialogResult == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Only an OK result changes the cell; the new Tag is what decides whether the Edit button
        /// is enabled, hence the UpdateUI call.
        /// </summary>
        private void LanguageWizard(ListViewItem.ListViewSubItem languageListViewSubItem) {
            ILanguage<char> language = null;
            if (LanguageWizard(ref language)) {
                languageListViewSubItem.Tag = language;
                if (language != null)
                    languageListViewSubItem.Text = language.ToString();
                else
                    languageListViewSubItem.Text = "null";
                UpdateUI();
            }
        }

        /// <summary>
        /// Rows without a language have nothing to edit, so the wizard is their only path. The
        /// factory picks a form that matches the stored language data, and only an OK result
        /// replaces the Tag and the text.
        /// </summary>
        private void LanguageEdit(ListViewItem.ListViewSubItem languageListViewSubItem) {
            if (languageListViewSubItem.Tag != null) {
                Form languageForm = LanguageFormFactory.GetLanguageFormInstance(languageListViewSubItem.Tag as ILanguageData<char>);
                System.Windows.Forms.DialogResult dialogResult = languageForm.ShowDialog();
                if (dialogResult == System.Windows.Forms.DialogResult.OK) {
                    // The factory returns a plain Form; the edited language is read through the
                    // LanguageForm<char> view of it.
                    ILanguage<char> language = ((object)languageForm as LanguageForm<char>).Language;
                    languageListViewSubItem.Tag = language;
                    if (language != null)
                        languageListViewSubItem.Text = language.ToString();
                    else
                        languageListViewSubItem.Text = "null";
                }
                // The dialog is disposed whatever the result, after its language has been read.
                languageForm.Dispose();
            }
        }

#region "Event Handlers"

        // GUI
        private void addAcceptingMetainstructionButton_Click(object sender, EventArgs e) {
            // A new row starts checked, named from the name box or with the next free A name, and
            // with no language, so a consistent run rejects it until a language is given.
            ListViewItem listViewItem = this.acceptingMetainstructionListView.Items.Add("Accepting Metainstruction");
            listViewItem.Checked = true;
            listViewItem.SubItems.Add("");
            listViewItem.SubItems[0].Text = ListViewAddName(this.acceptingMetainstructionListView, "A", acceptingNameTextBox.Text, 0);
            listViewItem.SubItems[1].Text = "null";
            listViewItem.SubItems[1].Tag = null;
        }

        private void deleteAcceptingMetainstructionButton_Click(object sender, EventArgs e) {
            // Enabled only with exactly one selected row, so SelectedItems[0] always exists here.
            this.acceptingMetainstructionListView.Items.Remove(acceptingMetainstructionListView.SelectedItems[0]);
        }

        private void wizardAcceptingLanguageButton_Click(object sender, EventArgs e) {
            // Column 1 of the selected row holds its accepting language.
            LanguageWizard(this.acceptingMetainstructionListView.SelectedItems[0].SubItems[1]);
        }

        private void editAcceptingLanguageButton_Click(object sender, EventArgs e) {
            LanguageEdit(acceptingMetainstructionListView.SelectedItems[0].SubItems[1]);
        }

        private void addReducingMetainstructionButton_Click(object sender, EventArgs e) {
            // Four extra sub-items are added so that columns 1 to 4 exist; the from-word and
            // to-word start empty, and both languages start as "null".
            ListViewItem listViewItem = this.reducingMetainstructionListView.Items.Add("Reducing Metainstruction");
            listViewItem.Checked = true;
            listViewItem.SubItems.Add("");
            listViewItem.SubItems.Add("");
            listViewItem.SubItems.Add("");
            listViewItem.SubItems.Add("");
            listViewItem.SubItems[0].Text = ListViewAddName(this.reducingMetainstructionListView, "R", reducingNameTextBox.Text, 0);
            listViewItem.SubItems[1].Text = "null";
            listViewItem.SubItems[1].Tag = null;
            listViewItem.SubItems[4].Text = "null";
            listViewItem.SubItems[4].Tag = null;
        }

        private void deleteReducingMetainstructionButton_Click(object sender, EventArgs e) {
            this.reducingMetainstructionListView.Items.Remove(this.reducingMetainstructionListView.SelectedItems[0]);
        }

        /// <summary>
        /// The left language lives in column 1 and the right language in column 4 of the selected
        /// reducing row.
        /// </summary>
        private void wizardLeftLanguageButton_Click(object sender, EventArgs e) {
            LanguageWizard(this.reducingMetainstructionListView.SelectedItems[0].SubItems[1]);
        }

        private void editLeftLanguageButton_Click(object sender, EventArgs e) {
            LanguageEdit(this.reducingMetainstructionListView.SelectedItems[0].SubItems[1]);
        }

        private void wizardRightLanguageButton_Click(object sender, EventArgs e) {
            LanguageWizard(this.reducingMetainstructionListView.SelectedItems[0].SubItems[4]);
        }

        private void editRightLanguageButton_Click(object sender, EventArgs e) {
            LanguageEdit(this.reducingMetainstructionListView.SelectedItems[0].SubItems[4]);
        }

        /// <summary>
        /// Selection changes refill the name and word boxes and re-derive which buttons apply.
        /// </summary>
        private void acceptingMetainstructionListView_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateAcceptingMetainstructionUI();
        }

        private void reducingMetainstructionListView_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateReducingMetainstructionUI();
        }

        private void fromWordTextBox_KeyDown(object sender, KeyEventArgs e) {
            // The text is written to the selected row only when every letter is in the alphabet.
            // The box is then cleared here, whether or not it was accepted: the key-up of Enter
            // goes to the message box, and the suppressed key press keeps a line break out of it.
            if (e.KeyCode == Keys.Return) {
                e.SuppressKeyPress = true;
                if (!alphabet.Contains(fromWordTextBox.Text))
                    System.Windows.Forms.MessageBox.Show("All the letters of the from-word must be from the alphabet.", "Warning");
                else
                    this.reducingMetainstructionListView.SelectedItems[0].SubItems[2].Text = this.fromWordTextBox.Text;
                this.fromWordTextBox.Clear();
            }
        }

        /// <summary>
        /// Same behaviour as the from-word box, writing accepted text into column 3 of the selected
        /// row.
        /// </summary>
        private void toWordTextBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                e.SuppressKeyPress = true;
                if (!alphabet.Contains(toWordTextBox.Text))
                    System.Windows.Forms.MessageBox.Show("All the letters of the to-word must be from the alphabet.", "Warning");
                else
                    this.reducingMetainstructionListView.SelectedItems[0].SubItems[3].Text = this.toWordTextBox.Text;
                this.toWordTextBox.Clear();
            }
        }

        private void acceptingNameTextBox_KeyDown(object sender, KeyEventArgs e) {
            // A blank or duplicate name becomes the next free "A" name instead. The text box is
            // enabled with any alphabet, so without a selected row there is nothing to rename.
            if (e.KeyCode == System.Windows.Forms.Keys.Return && this.acceptingMetainstructionListView.SelectedItems.Count == 1)
                this.acceptingMetainstructionListView.SelectedItems[0].SubItems[0].Text = ListViewAddName(this.acceptingMetainstructionListView, "A", acceptingNameTextBox.Text, 0);
        }

        /// <summary>
        /// Clearing on key-up, after the key press has been handled, also takes away the line break
        /// that Enter types into this multiline box.
        /// </summary>
        private void acceptingNameTextBox_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return)
                acceptingNameTextBox.Clear();                    
        }

        /// <summary>
        /// Same rule as the accepting name box, with R as the prefix for generated names.
        /// </summary>
        private void reducingNameTextBox_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Return && reducingMetainstructionListView.SelectedItems.Count == 1)
                reducingMetainstructionListView.SelectedItems[0].SubItems[0].Text = ListViewAddName(reducingMetainstructionListView, "R", reducingNameTextBox.Text, 0);
        }

        private void reducingNameTextBox_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return)
                reducingNameTextBox.Clear();                    
        }

        private void acceptAllCheckButton_Click(object sender, EventArgs e) {
            ListViewCheckAll(this.acceptingMetainstructionListView);
        }

        private void acceptNullCheckButton_Click(object sender, EventArgs e) {
            ListViewCheckNull(this.acceptingMetainstructionListView);
        }

        private void acceptInvCheckButton_Click(object sender, EventArgs e) {
            ListViewCheckInv(this.acceptingMetainstructionListView);
        }

        private void reduceAllCheckButton_Click(object sender, EventArgs e) {
            ListViewCheckAll(this.reducingMetainstructionListView);
        }

        private void reduceNullCheckButton_Click(object sender, EventArgs e) {
            ListViewCheckNull(this.reducingMetainstructionListView);
        }

        private void reduceInvCheckButton_Click(object sender, EventArgs e) {
            ListViewCheckInv(this.reducingMetainstructionListView);
        }

        /// <summary>
        /// SelectedRow and SelectedCol name the cell under the double-click, and the code treats -1
        /// as no cell. The click also flips the row's check mark, because the checkbox toggles on a
        /// double-click.
        /// </summary>
        private void acceptingMetainstructionListView_DoubleClick(object sender, EventArgs e) {
            int row = this.acceptingMetainstructionListView.SelectedRow;
            int col = this.acceptingMetainstructionListView.SelectedCol;
            if (row != -1 && col != -1) {
                this.acceptingMetainstructionListView.Items[row].Checked = !this.acceptingMetainstructionListView.Items[row].Checked;
                // The name column sends focus to the name box; the language column opens the
                // editor when a language exists and the wizard otherwise.
                if (col == 0)
                    this.acceptingNameTextBox.Focus();
                else if (col == 1)
                    if (this.acceptingMetainstructionListView.Items[row].SubItems[col].Tag != null)
                        LanguageEdit(this.acceptingMetainstructionListView.Items[row].SubItems[col]);
                    else
                        LanguageWizard(this.acceptingMetainstructionListView.Items[row].SubItems[col]);
            }
        }

        private void reducingMetainstructionListView_DoubleClick(object sender, EventArgs e) {
            int row = this.reducingMetainstructionListView.SelectedRow;
            int col = this.reducingMetainstructionListView.SelectedCol;
            if (row != -1 && col != -1) {
                this.reducingMetainstructionListView.Items[row].Checked = !this.reducingMetainstructionListView.Items[row].Checked;
                // Columns 1 and 4 hold languages and are handled like the accepting language;
                // columns 2 and 3 send focus to the matching word box, whose Enter handler writes
                // the word.
                if (col == 0)
                    this.reducingNameTextBox.Focus();
                else if (col == 1 || col == 4)
                    if (this.reducingMetainstructionListView.Items[row].SubItems[col].Tag != null)
                        LanguageEdit(this.reducingMetainstructionListView.Items[row].SubItems[col]);
                    else
                        LanguageWizard(this.reducingMetainstructionListView.Items[row].SubItems[col]);
                else if (col == 2)
                    this.fromWordTextBox.Focus();
                else if (col == 3)
                    this.toWordTextBox.Focus();
            }
        }
        
        // Menu
        private void newToolStripMenuItem_Click(object sender, EventArgs e) {
            // The rows are built over the current alphabet, so replacing it discards them; the
            // question is asked only when there is something to lose.
            if (this.alphabet != null)
                if (System.Windows.Forms.MessageBox.Show("If you change the alphabet all data will be lost.\r\nDo you really want to proceed?", "Confirmation",
                     MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

            AlphabetForm alphabetForm = new AlphabetForm();
            System.Windows.Forms.DialogResult dialogResult = alphabetForm.ShowDialog();
            if (dialogResult == DialogResult.OK) {
                // An empty alphabet from the dialog returns the form to the no-alphabet state, in
                // which only New and Open are usable.
                if (alphabetForm.Alphabet == "") {
                    this.alphabet = null;
                    this.restartingAutomaton = null;
                } else {
                    // The automaton field keeps its old value here, but UIToData rebuilds it over
                    // the new alphabet before any use.
                    this.alphabet = new Alphabet<char>(alphabetForm.Alphabet);
                }
                ClearUI();
                UpdateUI();
            }
            alphabetForm.Dispose();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e) {
            RegularLanguages.RestartingAutomatonXML<char> restartingAutomatonData = null;
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            System.Windows.Forms.DialogResult dialogResult = openFileDialog.ShowDialog();
            if (dialogResult == System.Windows.Forms.DialogResult.OK) {
                XmlSerializer Serializer = new XmlSerializer(typeof(RegularLanguages.RestartingAutomatonXML<char>));
                // Opens an existing file. A file that cannot be opened or read as an automaton is
                // reported, and the stream is closed either way.
                System.IO.FileStream File = null;
                try {
                    File = new System.IO.FileStream(openFileDialog.FileName, System.IO.FileMode.Open);
                    // The reader refuses DTDs and resolves no external resources, so only the
                    // document content is turned into the automaton.
                    System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
                    readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    System.Xml.XmlReader reader = System.Xml.XmlReader.Create(File, readerSettings);
                    restartingAutomatonData = Serializer.Deserialize(reader) as RegularLanguages.RestartingAutomatonXML<char>;
                    reader.Close();
                } catch {
                    System.Windows.Forms.MessageBox.Show("Unable to deserialize the restarting automaton.", "Error");
                    return;
                } finally {
                    if (File != null)
                        File.Close();
                }

                // The deserialized object is used both as alphabet data and as automaton data. A
                // file with the wrong root type was reported above.
                alphabet = new Alphabet<char>((IAlphabetData<char>)restartingAutomatonData);
                restartingAutomaton = new RestartingAutomaton<char>((IRestartingAutomatonData<char>)restartingAutomatonData);

                // The rows are filled before UpdateUI so that the per-list updates see the new
                // lists.
                DataToUI();
                UpdateUI();
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e) {
            // Every row is saved, checked or not and with or without languages, so an unfinished
            // automaton can be stored and reopened; only a missing alphabet stops the save.
            if (UIToData(false, false, true)) {
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";                
                System.Windows.Forms.DialogResult dialogResult = saveFileDialog.ShowDialog();
                if (dialogResult == System.Windows.Forms.DialogResult.OK) {
                    XmlSerializer Serializer = new XmlSerializer(typeof(RegularLanguages.RestartingAutomatonXML<char>));
                    // FileMode.Create replaces an existing file of that name.
                    System.IO.FileStream File = new System.IO.FileStream(saveFileDialog.FileName, System.IO.FileMode.Create);
                    // The file is written from the automaton field that UIToData has just rebuilt
                    // from the lists.
                    RestartingAutomatonXML<char> restartingAutomatonData = new RestartingAutomatonXML<char>(restartingAutomaton);
                    Serializer.Serialize(File, restartingAutomatonData);
                    File.Close();
                }
            }
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e) {
            if (System.Windows.Forms.MessageBox.Show("Do you really want to clear the restarting automaton?", "Confirmation",
                 MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            // The alphabet is kept, so the form stays in the editing state with both lists empty.
            ClearUI();
            UpdateUI();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        private void wordToWordToolStripMenuItem_Click(object sender, EventArgs e) {
            // Only checked rows that are fully defined take part, and the dialog receives the
            // automaton field rebuilt from them.
            if (UIToData(true, true, true)) {
                WordToWordForm wordToWordForm = new WordToWordForm(restartingAutomaton);
                wordToWordForm.ShowDialog();
                wordToWordForm.Dispose();
            }
        }

        private void wordToAllToolStripMenuItem_Click(object sender, EventArgs e) {
            if (UIToData(true, true, true)) {
                WordToAllForm wordToAllForm = new WordToAllForm(restartingAutomaton);
                wordToAllForm.ShowDialog();
                wordToAllForm.Dispose();
            }
        }

        /// <summary>
        /// Runs against the same checked, consistent automaton as the word actions; the dialog
        /// holds the form until it is closed.
        /// </summary>
        private void startServerToolStripMenuItem_Click(object sender, EventArgs e) {
            if (UIToData(true, true, true)) {
                ServerForm serverForm = new ServerForm(restartingAutomaton);
                serverForm.ShowDialog();
                serverForm.Dispose();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
            aboutForm.Dispose();
        }

        /// <summary>
        /// The tool windows are modeless and independent of the alphabet; UpdateUI never touches
        /// these menu items, so they stay available in every state.
        /// </summary>
        private void dFAModelerToolStripMenuItem_Click(object sender, EventArgs e) {
            Form dfaModelerForm = new DFAModelerForm();
            dfaModelerForm.Show();
        }

        private void lstarAlgorithmToolStripMenuItem_Click(object sender, EventArgs e) {
            Form lstarForm = new LStarForm();
            lstarForm.Show();
        }

        private void rpniAlgorithmToolStripMenuItem_Click(object sender, EventArgs e) {
            Form rpniForm = new RPNIForm();
            rpniForm.Show();
        }

        private void regularExpressionToolStripMenuItem_Click(object sender, EventArgs e) {
            Form regexForm = new RegexForm();
            regexForm.Show();
        }

        private void sltLanguageToolStripMenuItem_Click(object sender, EventArgs e) {
            Form sltForm = new SLTForm();
            sltForm.Show();
        }
        #endregion

        /// <summary>
        /// Only closes started by the user ask for confirmation; other close reasons, such as
        /// system shutdown, go ahead without a question.
        /// </summary>
        private void RestartingAutomatonForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
                e.Cancel = System.Windows.Forms.MessageBox.Show("Do you really want to close the RestartingAutomaton application?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.No;
        }
    }
}
