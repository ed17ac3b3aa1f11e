/*
 * Lets the user search for paths from a from-word to a to-word and prints the paths the automaton
 * finds. Both boxes are checked against the automaton's alphabet, and only then are the words
 * copied into fields. The search runs on a background worker, which reads those fields, and its
 * result comes back to the completed handler on the UI thread. StartWorkerUI and StopWorkerUI
 * switch the form between a running state and an idle state, and the Stop button asks the worker
 * to cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RegularLanguages;

namespace RestartingAutomaton
{
    public partial class WordToWordForm : Form
    {
        /// <summary>
        /// Set on the UI thread just before the worker starts and read by DoWork. The completed
        /// handler also reads it for the no-path message, so it must not change while a search
        /// runs.
        /// </summary>
        private GenericString<char> fromWord;
        private GenericString<char> toWord;

        private RestartingAutomaton<char> restartingAutomaton;

        public WordToWordForm(RestartingAutomaton<char> restartingAutomaton)
        {
            InitializeComponent();

            this.restartingAutomaton = restartingAutomaton;

            // The constructor ends in the idle state: the inputs and Run are enabled and Stop is
            // disabled.
            StopWorkerUI();
        }

        /// <summary>
        /// Locking the boxes and Run keeps fromWord and toWord unchanged during a search. It also
        /// keeps RunWorkerAsync from being called again while the worker is busy, which
        /// BackgroundWorker would refuse.
        /// </summary>
        private void StartWorkerUI()
        {
            fromWordTextBox.Enabled = false;
            toWordTextBox.Enabled = false;
            runButton.Enabled = false;
            stopButton.Enabled = true;
        }

        private void StopWorkerUI()
        {
            fromWordTextBox.Enabled = true;
            toWordTextBox.Enabled = true;
            runButton.Enabled = true;
            stopButton.Enabled = false;
        }

        /// <summary>
        /// The empty word is written as '', as in word lists.
        /// </summary>
        private static string WordText(GenericString<char> word)
        {
            // For example, an empty to-word gives the message "There is no path from aab to ''."
            // rather than ending on nothing.
            return word.Length == 0 ? "''" : word.ToString();
        }

        private void runButton_Click(object sender, EventArgs e)
        {
            // The raw text is the word; an empty box is the empty word.
            if (!restartingAutomaton.Alphabet.Contains(fromWordTextBox.Text))
                MessageBox.Show("All the letters of the from-word must be from the alphabet.", "Warning");
            else if (!restartingAutomaton.Alphabet.Contains(toWordTextBox.Text))
                MessageBox.Show("All the letters of the to-word must be from the alphabet.", "Warning");
            else
            { //  start search
                // The words are built only after both alphabet checks pass.
                fromWord = new GenericString<char>(fromWordTextBox.Text);
                toWord = new GenericString<char>(toWordTextBox.Text);
                // The box is cleared before the run, so it shows the output of this search only.
                pathsRichTextBox.Clear();
                StartWorkerUI();
                wordToWordBackgroundWorker.RunWorkerAsync();
            }
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            // The search stops and returns the paths found so far.
            wordToWordBackgroundWorker.CancelAsync();
        }

        private void wordToWordBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker itself is passed in, so the search can see CancelAsync through
            // CancellationPending. The returned list becomes e.Result for RunWorkerCompleted.
            e.Result = restartingAutomaton.WordToWordPaths(fromWord, toWord, wordToWordBackgroundWorker);
        }

        private void wordToWordBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The form goes back to idle first, so an error or an empty result still leaves it
            // usable.
            StopWorkerUI();

            // When DoWork threw, reading e.Result would throw again, so the handler returns before
            // the cast.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error");
                return;
            }

            List<WordToWordPath<char>> paths = (List<WordToWordPath<char>>)e.Result;
            // An empty list means no path was found, or none was found before the search was
            // stopped.
            if (paths.Count == 0)
                pathsRichTextBox.AppendText("There is no path from " + WordText(fromWord) + " to " + WordText(toWord) + ".\r\n");
            else
                foreach (WordToWordPath<char> path in paths)
                    path.AppendToRichTextBox(pathsRichTextBox);
        }
    }
}
