/*
 * Tests for the restarting automaton editor's Windows Forms parts, which drive real controls
 * without a user. A `DragAndDropListView` subclass is fed mouse and drag events directly. The main
 * window's private handlers and fields are reached through reflection, and the dialogs it opens
 * are answered with the `Example` helpers. The DFA modeler, DFA XML round trip, server port box
 * and about box are checked as well. Each test builds and disposes its own form, and any temp file
 * is deleted only after the form that used it is gone.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DragAndDrop;
using RegularLanguages;
using Xunit;

namespace RestartingAutomaton.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Hands the list the mouse and drag events that the user's hand would.
        /// </summary>
        private class UserListView : DragAndDropListView
        {
            /// <summary>
            /// Calls the protected `OnMouseDown` directly, so the list's own override runs as it
            /// would for a single left click at this client point.
            /// </summary>
            public void ClickAt(Point point)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
            }

            /// <summary>
            /// `DragEventArgs` carries screen coordinates, so the client point is converted first.
            /// The same args object then passes through `OnDragOver` and `OnDragDrop` in the order
            /// a real drag delivers them, with `Move` both allowed and chosen.
            /// </summary>
            public void Drop(ListViewItem item, Point point)
            {
                Point screen = PointToScreen(point);
                DragEventArgs e = new DragEventArgs(new DataObject(item), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
                OnDragOver(e);
                OnDragDrop(e);
            }
        }

        /// <summary>
        /// Showing the form creates the window handle, so item and cell `Bounds` give real pixel
        /// rectangles that the tests aim their clicks and drops at.
        /// </summary>
        private static UserListView RuleList(Form form)
        {
            UserListView list = new UserListView();
            list.View = View.Details;
            list.AllowReorder = true;
            list.Columns.Add("Name", 100);
            list.Columns.Add("Language", 200);
            foreach (string name in new[] { "A00", "A01", "A02", "A03" })
                list.Items.Add(name).SubItems.Add("null");
            list.Dock = DockStyle.Fill;
            form.Controls.Add(list);
            form.Show();
            return list;
        }

        [Fact]
        public void ARuleDraggedBelowAnotherMovesThere()
        {
            using (Form form = new Form())
            {
                UserListView list = RuleList(form);
                // Dropping `A00` two pixels above the bottom edge of row 2 (`A02`) puts it after
                // that row, giving `A01 A02 A00 A03`.
                Rectangle target = list.Items[2].Bounds;

                list.Drop(list.Items[0], new Point(10, target.Bottom - 2));

                Assert.Equal(new[] { "A01", "A02", "A00", "A03" }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
                // After the first move `A03` is still at index 3, and dropping it one pixel below
                // the top of row 0 puts it in front of every other row.
                list.Drop(list.Items[3], new Point(10, list.Items[0].Bounds.Top + 1));
                Assert.Equal(new[] { "A03", "A01", "A02", "A00" }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
            }
        }

        [Fact]
        public void TheCellLastClickedIsKnownByRowAndColumn()
        {
            using (Form form = new Form())
            {
                UserListView list = RuleList(form);
                Rectangle cell = list.Items[1].SubItems[1].Bounds;

                // Five pixels into the second column of row 1 gives row 1 and column 1. A click 20
                // pixels below the last row hits no item, and both values fall back to -1.
                list.ClickAt(new Point(cell.Left + 5, cell.Top + 2));
                Assert.Equal(1, list.SelectedRow);
                Assert.Equal(1, list.SelectedCol);

                list.ClickAt(new Point(5, list.Items[3].Bounds.Bottom + 20));
                Assert.Equal(-1, list.SelectedRow);
                Assert.Equal(-1, list.SelectedCol);
            }
        }

        /// <summary>
        /// Reaches a private instance method by name. The result comes back boxed, hence the casts
        /// to bool, and any exception thrown inside arrives wrapped in a
        /// `TargetInvocationException`.
        /// </summary>
        private static object Call(RestartingAutomatonForm form, string method, params object[] arguments)
        {
            return typeof(RestartingAutomatonForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, arguments);
        }

        /// <summary>
        /// The main window shown, with the example alphabet as File > New gives it.
        /// </summary>
        private static RestartingAutomatonForm MainWindowWithAlphabet()
        {
            RestartingAutomatonForm form = new RestartingAutomatonForm();
            form.Show();
            // Writing the private field after `Show` leaves the window using the example alphabet
            // without going through the menu.
            typeof(RestartingAutomatonForm).GetField("alphabet", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Example.Alphabet);
            return form;
        }

        [Fact]
        public void TheMainWindowRunsOnlyItsCheckedCompleteAndShorteningRules()
        {
            using (RestartingAutomatonForm form = MainWindowWithAlphabet())
            {
                ListView accepting = Example.Find<ListView>(form, "acceptingMetainstructionListView");
                ListView reducing = Example.Find<ListView>(form, "reducingMetainstructionListView");
                // The two accepting rows become `A00` and `A01`. In the reducing row, columns 1
                // and 4 hold the left and right languages, and columns 2 and 3 hold the from and
                // to words.
                Call(form, "addAcceptingMetainstructionButton_Click", null, EventArgs.Empty);
                Call(form, "addAcceptingMetainstructionButton_Click", null, EventArgs.Empty);
                Call(form, "addReducingMetainstructionButton_Click", null, EventArgs.Empty);
                accepting.Items[0].SubItems[1].Tag = new LanguageRegex<char>(Example.Alphabet, "^$");
                reducing.Items[0].SubItems[1].Tag = new LanguageRegex<char>(Example.Alphabet, "^a*$");
                reducing.Items[0].SubItems[2].Text = "ab";
                reducing.Items[0].SubItems[4].Tag = new LanguageRegex<char>(Example.Alphabet, "^b*$");
                // Reads the private field anew each time, so every assertion sees what the field
                // holds after the latest `UIToData` call.
                Func<RestartingAutomaton<char>> automaton = () => (RestartingAutomaton<char>)typeof(RestartingAutomatonForm)
                    .GetField("restartingAutomaton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

                // A01 has no language yet: the run is refused until it is unchecked.
                Assert.False((bool)Call(form, "UIToData", true, true, false));
                accepting.Items[1].Checked = false;
                Assert.True((bool)Call(form, "UIToData", true, true, false));
                // `aabb` matches `a*`, then `ab`, then `b*`, so it is rewritten to the empty word.
                // `ab` shortens to empty too, and that is accepted by `^$`.
                Assert.True(automaton().Decide(new GenericString<char>("aabb")));

                reducing.Items[0].Checked = false;
                Assert.True((bool)Call(form, "UIToData", true, true, false));
                // With the only reducing rule unchecked, `aabb` can never shrink, and `^$` rejects
                // it.
                Assert.False(automaton().Decide(new GenericString<char>("aabb")));

                reducing.Items[0].Checked = true;
                // `ab` to `ba` keeps the length, so the rule no longer shortens. With the first
                // two arguments false the same rules are taken, and the automaton holds two
                // accepting metainstructions even though only `A00` is checked.
                reducing.Items[0].SubItems[3].Text = "ba";
                Assert.False((bool)Call(form, "UIToData", true, true, false));
                Assert.True((bool)Call(form, "UIToData", false, false, false));
                Assert.Equal(2, automaton().AcceptingMetainstructions.Count);
            }
        }

        [Fact]
        public void EnterInTheFromAndToBoxesTakesOnlyAWordOfTheAlphabetAndEmptiesTheBoxEitherWay()
        {
            using (RestartingAutomatonForm form = MainWindowWithAlphabet())
            {
                Call(form, "addReducingMetainstructionButton_Click", null, EventArgs.Empty);
                ListViewItem row = Example.Find<ListView>(form, "reducingMetainstructionListView").Items[0];
                // Enter edits the selected row, so the row must be selected before a word can
                // reach it.
                row.Selected = true;
                TextBox from = Example.Find<TextBox>(form, "fromWordTextBox");
                TextBox to = Example.Find<TextBox>(form, "toWordTextBox");
                KeyEventArgs enter = new KeyEventArgs(Keys.Return);

                from.Text = "ab";
                Call(form, "fromWordTextBox_KeyDown", from, enter);
                Assert.Equal("ab", row.SubItems[2].Text);
                Assert.Equal("", from.Text);
                // `SuppressKeyPress` set to true means the Enter key press is not passed on to the
                // text box.
                Assert.True(enter.SuppressKeyPress);

                to.Text = "abc";
                // The second lambda picks the dialog captioned Warning, and the third closes it.
                // `abc` is refused: column 3 stays empty, yet the box is cleared all the same.
                Form warning = Example.Answer<Form>(() => Call(form, "toWordTextBox_KeyDown", to, new KeyEventArgs(Keys.Return)),
                    box => box.Text == "Warning", box => box.Close());
                Assert.NotNull(warning);
                Assert.Equal("", row.SubItems[3].Text);
                Assert.Equal("", to.Text);
            }
        }

        [Fact]
        public void EnterInANameBoxWithNoRuleSelectedRenamesNothing()
        {
            using (RestartingAutomatonForm form = MainWindowWithAlphabet())
            {
                Call(form, "addAcceptingMetainstructionButton_Click", null, EventArgs.Empty);
                Call(form, "addReducingMetainstructionButton_Click", null, EventArgs.Empty);
                TextBox acceptingName = Example.Find<TextBox>(form, "acceptingNameTextBox");
                TextBox reducingName = Example.Find<TextBox>(form, "reducingNameTextBox");

                acceptingName.Text = "first";
                Call(form, "acceptingNameTextBox_KeyDown", acceptingName, new KeyEventArgs(Keys.Return));
                reducingName.Text = "second";
                Call(form, "reducingNameTextBox_KeyDown", reducingName, new KeyEventArgs(Keys.Return));

                // Adding rows selects none of them, so both Enter presses leave the generated
                // names `A00` and `R00` in place.
                Assert.Equal("A00", Example.Find<ListView>(form, "acceptingMetainstructionListView").Items[0].Text);
                Assert.Equal("R00", Example.Find<ListView>(form, "reducingMetainstructionListView").Items[0].Text);
            }
        }

        [Fact]
        public void AFileThatIsNoAutomatonIsReportedAndOpensNothing()
        {
            string path = Path.GetTempFileName();
            // A file holding only a `<DFA/>` element is well-formed XML, but it is not a saved
            // automaton.
            File.WriteAllText(path, "<DFA/>");
            using (RestartingAutomatonForm form = new RestartingAutomatonForm())
            {
                form.Show();
                Form error = Example.Answer<Form>(() => Example.ChooseFile(() => Call(form, "openToolStripMenuItem_Click", null, EventArgs.Empty), path),
                    box => box.Text == "Error", box => box.Close());

                Assert.NotNull(error);
                // The accepting list staying disabled shows that no automaton was loaded after the
                // error.
                Assert.False(Example.Find<ListView>(form, "acceptingMetainstructionListView").Enabled);
            }
            File.Delete(path);
        }

        [Fact]
        public void AnEditedLanguageIsTakenFromItsDialogWhichIsThenDisposed()
        {
            using (RestartingAutomatonForm form = MainWindowWithAlphabet())
            {
                Call(form, "addAcceptingMetainstructionButton_Click", null, EventArgs.Empty);
                ListViewItem.ListViewSubItem cell = Example.Find<ListView>(form, "acceptingMetainstructionListView").Items[0].SubItems[1];
                cell.Tag = new LanguageRegex<char>(Example.Alphabet, "^a*$");

                // The predicate takes the first `RegexForm` that opens. The handler types a new
                // pattern and presses OK as a user would.
                RegexForm dialog = Example.Answer<RegexForm>(() => Call(form, "LanguageEdit", cell), box => true, box =>
                {
                    Example.Find<TextBox>(box, "patternTextBox").Text = "^b*$";
                    Example.Find<Button>(box, "okButton").PerformClick();
                });

                // The cell text shows the new pattern, and its `Tag` holds a language that decides
                // by that pattern.
                Assert.Equal("^b*$", cell.Text);
                Assert.True(((ILanguage<char>)cell.Tag).Decide(new GenericString<char>("bb")));
                Assert.True(dialog.IsDisposed);
            }
        }

        [Fact]
        public void TheModelerParsesATableTypedByHandIntoADFA()
        {
            using (DFAModelerForm form = new DFAModelerForm(Example.Alphabet))
            {
                form.Show();
                // In this table the header row lists the symbols, `->` marks the start state and
                // `<-` marks the accepting state. State 0 goes to 0 on `a` and to 1 on `b`, and
                // state 1 does the same.
                Example.Find<TextBox>(form, "dfaTextBox").Text = "        a    b\r\n ->  0    0    1\r\n <-  1    0    1";
                Example.Find<TextBox>(form, "commentTextBox").Text = "ends in b";
                Example.Find<Button>(form, "okButton").PerformClick();

                ILanguage<char> language = form.Language;

                Assert.Equal("ends in b", language.ToString());
                // `aab` runs 0 to 0 to 0 to 1 and is accepted. `ba` runs 0 to 1 to 0 and is
                // rejected. The empty word stays in the non-accepting start state 0.
                Assert.True(language.Decide(new GenericString<char>("aab")));
                Assert.False(language.Decide(new GenericString<char>("ba")));
                Assert.False(language.Decide(GenericString<char>.EmptyWord));
            }
        }

        [Fact]
        public void TheModelerReportsAFileThatCannotBeOpened()
        {
            string path = Path.GetTempFileName();
            // `FileShare.None` locks the file, so the modeler's open fails. The lock is declared
            // first, so it is released after the form, and only then can the file be deleted.
            using (FileStream locked = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            using (DFAModelerForm form = new DFAModelerForm(Example.Alphabet))
            {
                form.Show();
                Form error = Example.Answer<Form>(() => Example.ChooseFile(Example.Find<Button>(form, "loadButton").PerformClick, path),
                    box => box.Text == "Error", box => box.Close());

                Assert.NotNull(error);
            }
            File.Delete(path);
        }

        [Fact]
        public void ADFAGivenAsXMLReadsBackTheSame()
        {
            // The `a` arcs swap states 0 and 1 while the `b` arcs loop, so with state 1 accepting
            // the DFA accepts words with an odd number of `a`.
            DFA<char> dfa = new DFA<char>(Example.Alphabet, 2);
            dfa.SetArc(0, 1, 'a');
            dfa.SetArc(1, 0, 'a');
            dfa.SetArc(0, 0, 'b');
            dfa.SetArc(1, 1, 'b');
            dfa.SetAcceptState(1);
            dfa.Comment = "odd number of a";
            XmlSerializer serializer = new XmlSerializer(typeof(DFAXML<char>));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, new DFAXML<char>(dfa));

            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // Prohibiting DTDs and clearing the resolver keeps the reader from fetching external
            // entities while reading the XML back.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            DFAXML<char> dfaXML = serializer.Deserialize(XmlReader.Create(new StringReader(writer.ToString()), readerSettings)) as DFAXML<char>;
            DFA<char> read = new DFA<char>(dfaXML);

            // Equality here is the DFA's own `Equals`, and the comment is checked separately
            // because it also has to survive the round trip.
            Assert.Equal(dfa, read);
            Assert.Equal("odd number of a", read.Comment);
        }

        [Fact]
        public void ThePortBoxTakesDigitsOnlyAndReadsZeroWithoutANumber()
        {
            using (ServerForm form = new ServerForm(Example.Automaton()))
            {
                NumericTextBox port = Example.Find<NumericTextBox>(form, "channelPortTextBox");
                Assert.Equal(8001, port.IntValue);
                port.Text = "";
                Assert.Equal(0, port.IntValue);
                // `99999999999` is beyond the range of `int`, so `IntValue` reads 0, as it does
                // for an empty box.
                port.Text = "99999999999";
                Assert.Equal(0, port.IntValue);

                KeyPressEventArgs letter = new KeyPressEventArgs('x');
                // `OnKeyPress` is protected, hence reflection. `Handled` set to true means the
                // letter is swallowed and never reaches the text.
                typeof(NumericTextBox).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(port, new object[] { letter });
                Assert.True(letter.Handled);
            }
        }

        [Fact]
        public void TheAboutBoxReadsItsDescription()
        {
            // The description label is filled in when the form is constructed, so the form is
            // never shown.
            using (AboutForm form = new AboutForm())
                Assert.Contains("restarting automata", Example.Find<Label>(form, "labelDescription").Text);
        }
    }
}
