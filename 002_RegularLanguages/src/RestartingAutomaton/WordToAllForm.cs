/*
 * Runs the restarting automaton's WordToAll search from a typed word on a BackgroundWorker and
 * lists each word it returns with its accepting metainstruction names. Run checks the word against
 * the alphabet, stores it in fromWord, clears old results and locks the input before starting the
 * worker. Stop only requests cancellation; WordToAll is passed the worker. DoWork stores the
 * result and the stopped flag, and RunWorkerCompleted unlocks the input, fills the list and writes
 * the verdict.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RegularLanguages;

namespace RestartingAutomaton
{
    public partial class WordToAllForm : Form
    {
        /// <summary>
        /// Set before RunWorkerAsync and read by DoWork on the worker thread; the text box is
        /// disabled meanwhile, so it stays fixed during a search.
        /// </summary>
        private GenericString<char> fromWord;
        /// <summary>
        /// Written by DoWork and read by RunWorkerCompleted.
        /// </summary>
        private bool stopped;

        private RestartingAutomaton<char> restartingAutomaton;

        public WordToAllForm(RestartingAutomaton<char> restartingAutomaton)
        {
            InitializeComponent();

            this.restartingAutomaton = restartingAutomaton;

            // The form opens idle, with Run enabled and Stop disabled.
            StopWorkerUI();
        }

        /// <summary>
        /// Locking Run while busy matters, since RunWorkerAsync on a busy worker throws.
        /// </summary>
        private void StartWorkerUI()
        {
            fromWordTextBox.Enabled = false;
            runButton.Enabled = false;
            stopButton.Enabled = true;
        }

        private void StopWorkerUI()
        {
            fromWordTextBox.Enabled = true;
            runButton.Enabled = true;
            stopButton.Enabled = false;
        }

        private void runButton_Click(object sender, EventArgs e)
        {
            // The raw text is the word, so an empty box is the empty word.
            if (!restartingAutomaton.Alphabet.Contains(fromWordTextBox.Text))
                MessageBox.Show("All the letters of the from-word must be from the alphabet.", "Warning");
            else
            { //  start search
                fromWord = new GenericString<char>(fromWordTextBox.Text);
                wordsListView.Items.Clear();
                resultLabel.Text = "";
                StartWorkerUI();
                wordToAllBackgroundWorker.RunWorkerAsync();
            }
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // This only sets CancellationPending; the UI is reset later in RunWorkerCompleted.
            wordToAllBackgroundWorker.CancelAsync();
        }

        private void wordToAllBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = restartingAutomaton.WordToAll(fromWord, wordToAllBackgroundWorker);
            // Read here, as Mono clears CancellationPending before RunWorkerCompleted runs.
            stopped = wordToAllBackgroundWorker.CancellationPending;
        }

        /// <summary>
        /// A stopped search returns the words found so far without setting Cancelled, so stopped
        /// tells that the list is not complete.
        /// </summary>
        private void wordToAllBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The UI is reset before the error check, so it unlocks even after a failure.
            StopWorkerUI();

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error");
                return;
            }

            List<WordAcceptNames<char>> wordAcceptNamesList = (List<WordAcceptNames<char>>)e.Result;
            // Set to true if any returned word is marked accepting.
            bool accept = false;
            wordsListView.BeginUpdate();
            foreach (WordAcceptNames<char> wordAcceptNames in wordAcceptNamesList)
            {
                ListViewItem listViewItem = wordsListView.Items.Add(wordAcceptNames.word.ToString());
                // Names m1 and m2 show as "m1, m2".
                listViewItem.SubItems.Add(string.Join(", ", wordAcceptNames.acceptingNames));
                if (wordAcceptNames.accept)
                    accept = true;
            }
            wordsListView.EndUpdate();

            // An accepted word found before the stop still proves acceptance; without one, a
            // stopped search decides nothing.
            if (stopped)
                resultLabel.Text = (accept ? "The from-word is accepted." : "No listed word is accepted.")
                    + " Stopped: the list is not complete.";
            else
                resultLabel.Text = accept ? "The from-word is accepted." : "The from-word is not accepted.";
        }
    }
}
