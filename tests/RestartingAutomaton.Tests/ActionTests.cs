/*
 * Drives the Action forms through their own controls and checks the text they show. It also checks
 * the HTTP server's answers over two start-and-stop rounds. Run clicks a form's Run button and
 * pumps the message loop until the button is enabled again. The completed handler re-enables it,
 * so at that point the result has been written. All cases use the example automaton, where A00
 * accepts the empty word and R00 removes "ab" between a's and b's.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RegularLanguages;
using Xunit;

namespace RestartingAutomaton.Tests
{
    public class ActionTests
    {
        /// <summary>
        /// Reads the result only after the completion event has been handled. PumpUntil gives up
        /// after 20 seconds, in which case the assertion sees whatever text is there.
        /// </summary>
        private static string Run(Form form, Func<string> result)
        {
            // The worker reports back through the context of the thread that started it, as in
            // the program's own message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Button runButton = Example.Find<Button>(form, "runButton");
            runButton.PerformClick();
            // The re-enabled Run button is the sign that RunWorkerCompleted has run.
            Example.PumpUntil(() => runButton.Enabled);
            return result();
        }

        [Fact]
        public void WordToWordListsThePathsFromOneWordToAnother()
        {
            using (WordToWordForm form = new WordToWordForm(Example.Automaton()))
            {
                form.Show();
                RichTextBox paths = Example.Find<RichTextBox>(form, "pathsRichTextBox");
                Example.Find<TextBox>(form, "fromWordTextBox").Text = "aaabbb";

                // The to-word box is left empty, so the target is the empty word. R00 applies
                // three times: aaabbb to aabb, then ab, then the empty word, which prints as
                // nothing after the last arrow.
                Assert.Equal("aaabbb -R00-> aabb -R00-> ab -R00-> ", Run(form, () => paths.Text.Trim('\r', '\n')));

                Example.Find<TextBox>(form, "fromWordTextBox").Text = "aab";
                // "aab" splits into "a", "ab" and "", so R00 gives "a". That word contains no
                // "ab", so the empty word cannot be reached.
                Assert.Equal("There is no path from aab to ''.", Run(form, () => paths.Text.Trim('\r', '\n')));
            }
        }

        [Fact]
        public void WordToAllListsTheWordsReachedWithTheRulesThatAcceptThem()
        {
            using (WordToAllForm form = new WordToAllForm(Example.Automaton()))
            {
                form.Show();
                ListView words = Example.Find<ListView>(form, "wordsListView");
                Example.Find<TextBox>(form, "fromWordTextBox").Text = "aabb";

                // The result label is read only after the worker has finished, so it holds the
                // final verdict.
                string result = Run(form, () => Example.Find<Label>(form, "resultLabel").Text);

                // Each entry joins a word with its accepting rules. Only the empty word is
                // accepted, by A00, while "ab" and "aabb" are reached but not accepted.
                Assert.Equal(new[] { "|A00", "ab|", "aabb|" },
                    words.Items.Cast<ListViewItem>().Select(item => item.SubItems[0].Text + "|" + item.SubItems[1].Text));
                Assert.Equal("The from-word is accepted.", result);
                Example.Find<TextBox>(form, "fromWordTextBox").Text = "aab";
                // "aab" reaches only "a" and itself, and neither is accepted by A00.
                Assert.Equal("The from-word is not accepted.", Run(form, () => Example.Find<Label>(form, "resultLabel").Text));
            }
        }

        [Fact]
        public void TheServerAnswersOverHttpUntilStoppedAndRunsAgain()
        {
            // Two rounds on the same port check that Stop releases the port, so a second server
            // can start.
            for (int run = 0; run < 2; run++)
            {
                Example.Server server = new Example.Server(8123);

                // Activator.GetObject returns a remoting proxy for the URL, and every call below
                // goes over HTTP to the running server.
                RestartingAutomatonService service = (RestartingAutomatonService)Activator.GetObject(
                    typeof(RestartingAutomatonService), "http://localhost:8123/service");
                Assert.True(service.Decide("aabb"));
                Assert.False(service.Decide("aab"));
                Assert.Equal("aaabbb -R00-> aabb -R00-> ab -R00-> ", service.WordToWord("aaabbb", "").TrimEnd('\r', '\n'));
                // The carriage returns are removed so the comparison does not depend on the line
                // endings the service writes.
                Assert.Equal(" [A00]\nab\naabb", service.WordToAll("aabb").Replace("\r", "").Trim('\n'));

                server.Stop();
                // Failure stays null unless RestartingAutomatonServer.Run threw inside the worker.
                Assert.Null(server.Failure);
            }
        }
    }
}
