using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RegularLanguages;

// The forms of one program share one display connection: the tests that make them run one at a
// time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RestartingAutomaton.Tests
{
    /// <summary>
    /// The example automaton of the Action menu and the helpers the tests share.
    /// </summary>
    internal static class Example
    {
        public static readonly Alphabet<char> Alphabet = new Alphabet<char>("ab");

        /// <summary>
        /// A00 accepts the empty word; R00 rewrites ab to the empty word between a* and b*.
        /// </summary>
        public static RestartingAutomaton<char> Automaton()
        {
            RestartingAutomaton<char> automaton = new RestartingAutomaton<char>(Alphabet);
            AcceptingMetainstruction<char> accepting = new AcceptingMetainstruction<char>(Alphabet);
            accepting.Name = "A00";
            accepting.AcceptingLanguage = new LanguageRegex<char>(Alphabet, "^$");
            automaton.AddAcceptingMetainstruction(accepting);
            ReducingMetainstruction<char> reducing = new ReducingMetainstruction<char>(Alphabet);
            reducing.Name = "R00";
            reducing.LeftLanguage = new LanguageRegex<char>(Alphabet, "^a*$");
            reducing.RightLanguage = new LanguageRegex<char>(Alphabet, "^b*$");
            reducing.FromWord = new GenericString<char>("ab");
            reducing.ToWord = GenericString<char>.EmptyWord;
            automaton.AddReducingMetainstruction(reducing);
            return automaton;
        }

        /// <summary>
        /// Every word over a and b of up to four letters.
        /// </summary>
        public static List<GenericString<char>> Words()
        {
            List<string> words = new List<string> { "" };
            for (int i = 0; i < words.Count; i++)
                if (words[i].Length < 4)
                {
                    words.Add(words[i] + "a");
                    words.Add(words[i] + "b");
                }
            return words.ConvertAll(word => new GenericString<char>(word));
        }

        /// <summary>
        /// Runs the program's server for the example automaton on a background worker, as the
        /// Server dialog does, until Stop; a failure of the run is kept in Failure.
        /// </summary>
        public sealed class Server
        {
            private BackgroundWorker worker = new BackgroundWorker();

            public Exception Failure;

            public Server(int port)
            {
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += (sender, e) =>
                {
                    try
                    {
                        RestartingAutomatonServer.Run(port, "service", Automaton(), worker);
                    }
                    catch (Exception exception)
                    {
                        Failure = exception;
                    }
                };
                worker.RunWorkerAsync();
                System.Threading.Thread.Sleep(500);
            }

            public void Stop()
            {
                worker.CancelAsync();
                PumpUntil(() => !worker.IsBusy);
            }
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs open, which shows a dialog modally, and once the first visible form of type T that
        /// fits is up hands it to answer, as the user's hand would; returns that form.
        /// </summary>
        public static T Answer<T>(Action open, Func<T, bool> fits, Action<T> answer) where T : Form
        {
            T dialog = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                dialog = Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Visible && fits(form));
                if (dialog != null)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            return dialog;
        }

        /// <summary>
        /// Runs open, which shows a file dialog, and chooses path in it as the user's hand would.
        /// </summary>
        public static void ChooseFile(Action open, string path)
        {
            Answer<Form>(open, box => box.Text == "Open", box =>
            {
                box.Controls.OfType<ComboBox>().First(name => name.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                box.Controls.OfType<Button>().First(button => button.Text == "Open").PerformClick();
            });
        }

        /// <summary>
        /// Lets the form's queued events, such as a finished background worker, run until done.
        /// </summary>
        public static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
