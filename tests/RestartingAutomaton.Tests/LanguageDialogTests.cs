/*
 * Tests the learners behind the language dialogs and the dialogs themselves. Each dialog builds an
 * ILanguage from what is typed or answered, and gives null while its input is incomplete or
 * invalid. The language's ToString returns the comment typed in the dialog. Private handlers such
 * as the DFA preview's key handler and the wizard's form builder are reached through reflection.
 * The factory and wizard tests pair each language kind or radio button with the dialog type
 * expected, by index.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RegularLanguages;
using Xunit;

namespace RestartingAutomaton.Tests
{
    public class LanguageDialogTests
    {
        /// <summary>
        /// The alphabet {a, b} of the example automaton.
        /// </summary>
        private static readonly Alphabet<char> ab = Example.Alphabet;

        private static bool EndsInAb(GenericString<char> word)
        {
            return word.ToString().EndsWith("ab");
        }

        [Fact]
        public void LStarLearnsTheWordsThatEndInAbFromAnswersAndOneCounterexample()
        {
            LStar<char> lstar = new LStar<char>(ab);
            // Before any answer, L* asks about the empty word, "a" and "b".
            Assert.Equal(new[] { "", "a", "b" }, lstar.UnknownWords.Select(word => word.ToString()));
            // None of "", "a" and "b" ends in "ab", so every answer here is no.
            while (lstar.UnknownWords.Count > 0)
                lstar.KnowledgeBase.Add(lstar.UnknownWords[0], EndsInAb(lstar.UnknownWords[0]));
            // With only negative answers, the conjecture is a single rejecting state.
            Assert.Equal(1, lstar.Conjecture.StateCount);

            // "ab" is the counterexample: it ends in "ab", but the one-state conjecture rejects
            // it. Adding it leaves L* unable to conjecture until it has asked more questions.
            lstar.KnowledgeBase.Add(new GenericString<char>("ab"), true);
            Assert.False(lstar.CanConjecture);
            Assert.NotEmpty(lstar.UnknownWords);
            while (lstar.UnknownWords.Count > 0)
                lstar.KnowledgeBase.Add(lstar.UnknownWords[0], EndsInAb(lstar.UnknownWords[0]));

            // Three states is the smallest DFA for words ending in "ab". The loop below checks the
            // conjecture against all 31 short words.
            Assert.Equal(3, lstar.Conjecture.StateCount);
            foreach (GenericString<char> word in Example.Words())
                Assert.Equal(EndsInAb(word), lstar.Conjecture.Decide(word));
        }

        [Fact]
        public void LStarFormAnswersItsQuestionsAndGivesTheLanguageUnderItsComment()
        {
            using (LStarForm form = new LStarForm(ab))
            {
                form.Show();
                ListBox questions = Example.Find<ListBox>(form, "unknownWordsListBox");
                // Language stays null while questions are still unanswered.
                Assert.Null(form.Language);
                while (questions.Items.Count > 0)
                {
                    // Each question is answered no by selecting the first entry and clicking
                    // Reject, until the list is empty.
                    questions.SelectedIndex = 0;
                    Example.Find<Button>(form, "rejectButton").PerformClick();
                }
                Example.Find<TextBox>(form, "commentTextBox").Text = "nothing";

                ILanguage<char> language = form.Language;

                Assert.IsType<LanguageDFALStar<char>>(language);
                Assert.Equal("nothing", language.ToString());
                Assert.False(language.Decide(new GenericString<char>("ab")));
            }
        }

        [Fact]
        public void RPNIFormInfersTheLanguageFromTheTypedSamples()
        {
            using (RPNIForm form = new RPNIForm(ab))
            {
                form.Show();
                // Words are separated by spaces. In the negative line, '' stands for the empty
                // word, which is why the learned language rejects it below.
                Example.Find<TextBox>(form, "wordsTextBox").Text = "ab aabb";
                Example.Find<Button>(form, "addPositiveButton").PerformClick();
                Example.Find<TextBox>(form, "wordsTextBox").Text = "'' a b ba";
                Example.Find<Button>(form, "addNegativeButton").PerformClick();
                Example.Find<TextBox>(form, "commentTextBox").Text = "samples";

                ILanguage<char> language = form.Language;

                Assert.IsType<LanguageDFARPNI<char>>(language);
                Assert.Equal("samples", language.ToString());
                Assert.True(language.Decide(new GenericString<char>("aabb")));
                Assert.False(language.Decide(GenericString<char>.EmptyWord));
                Assert.False(language.Decide(new GenericString<char>("ba")));
            }
        }

        [Fact]
        public void SLTFormLearnsFromTheTypedSamplesWithTheKTyped()
        {
            using (SLTForm form = new SLTForm(ab))
            {
                form.Show();
                // The positive samples include '' (the empty word), so the learned language
                // accepts it.
                Example.Find<TextBox>(form, "positiveSamplesTextBox").Text = "'' ab aabb";
                Example.Find<Button>(form, "addButton").PerformClick();
                Example.Find<TextBox>(form, "kTextBox").Text = "2";
                Example.Find<TextBox>(form, "commentTextBox").Text = "a^n b^n";

                ILanguage<char> language = form.Language;

                Assert.IsType<LanguageSLT<char>>(language);
                Assert.Equal("a^n b^n", language.ToString());
                Assert.True(language.Decide(GenericString<char>.EmptyWord));
                Assert.True(language.Decide(new GenericString<char>("aabb")));
                Assert.False(language.Decide(new GenericString<char>("ba")));
                // With the k box empty, the form cannot build a language and gives null.
                Example.Find<TextBox>(form, "kTextBox").Text = "";
                Assert.Null(form.Language);
            }
        }

        [Fact]
        public void EnterInTheDFAPreviewDecidesAndEmptiesTheBox()
        {
            using (DFAPreviewForm form = new DFAPreviewForm(DFA<char>.CreateAcceptingDFA(ab)))
            {
                form.Show();
                TextBox decide = Example.Find<TextBox>(form, "decideTextBox");
                // The Enter handler is private, so it is invoked by reflection with a Return key
                // event.
                MethodInfo keyDown = typeof(DFAPreviewForm).GetMethod("decideTextBox_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                KeyEventArgs enter = new KeyEventArgs(Keys.Return);
                decide.Text = "ab";

                // Answer closes the "Information" box that comes up and returns it. A null here
                // would mean no such box appeared.
                Form answer = Example.Answer<Form>(() => keyDown.Invoke(form, new object[] { decide, enter }),
                    box => box.Text == "Information", box => box.Close());

                Assert.NotNull(answer);
                Assert.Equal("", decide.Text);
                // SuppressKeyPress set to true keeps the Enter key from also reaching the text
                // box.
                Assert.True(enter.SuppressKeyPress);
            }
        }

        [Fact]
        public void RegexFormGivesTheLanguageOfAValidPatternOnly()
        {
            using (RegexForm form = new RegexForm(ab))
            {
                // The form is never shown; Language is read straight from the pattern text.
                TextBox pattern = Example.Find<TextBox>(form, "patternTextBox");
                pattern.Text = "^a*b$";
                ILanguage<char> language = form.Language;
                Assert.Equal("^a*b$", language.ToString());
                Assert.True(language.Decide(new GenericString<char>("aab")));
                Assert.False(language.Decide(new GenericString<char>("ba")));

                // "a(" has an unclosed parenthesis, so no language is given.
                pattern.Text = "a(";
                Assert.Null(form.Language);
            }
        }

        [Fact]
        public void TheEditorOfASavedLanguageIsTheDialogOfItsKindFilledWithIt()
        {
            LStar<char> lstar = new LStar<char>(ab);
            while (lstar.UnknownWords.Count > 0)
                lstar.KnowledgeBase.Add(lstar.UnknownWords[0], EndsInAb(lstar.UnknownWords[0]));
            lstar.KnowledgeBase.Comment = "learned";
            RPNI<char> rpni = new RPNI<char>(ab);
            rpni.Samples.AddPositiveSample(new GenericString<char>("ab"));
            rpni.Samples.AddNegativeSample(new GenericString<char>("ba"));
            SLT<char> slt = new SLT<char>(ab, 2);
            slt.Samples.AddPositiveSample(new GenericString<char>("aabb"));
            DFA<char> dfa = DFA<char>.CreateAcceptingDFA(ab);
            dfa.Comment = "all";
            // Paired by index with the editors array below, so both arrays must keep the same
            // order.
            ILanguage<char>[] languages = {
                new LanguageDFALStar<char>(lstar), new LanguageDFARPNI<char>(rpni), new LanguageDFA<char>(dfa),
                new LanguageRegex<char>(ab, "^a*$"), new LanguageSLT<char>(slt) };
            Type[] editors = { typeof(LStarForm), typeof(RPNIForm), typeof(DFAModelerForm), typeof(RegexForm), typeof(SLTForm) };

            for (int i = 0; i < languages.Length; i++)
                using (Form form = LanguageFormFactory.GetLanguageFormInstance(languages[i]))
                {
                    Assert.IsType(editors[i], form);
                    // The dialog filled with a saved language must give back one with the same
                    // text and the same decision on each of the 31 words.
                    ILanguage<char> edited = ((LanguageForm<char>)form).Language;
                    Assert.Equal(languages[i].ToString(), edited.ToString());
                    foreach (GenericString<char> word in Example.Words())
                        Assert.Equal(languages[i].Decide(word), edited.Decide(word));
                }
        }

        [Fact]
        public void TheWizardOpensTheDialogOfTheKindChosen()
        {
            string[] choices = { "dfaRadioButton", "lstarRadioButton", "rpniRadioButton", "regexRadioButton", "sltRadioButton" };
            Type[] dialogs = { typeof(DFAModelerForm), typeof(LStarForm), typeof(RPNIForm), typeof(RegexForm), typeof(SLTForm) };
            // CreateLanguageForm is private, so it is called through reflection after a radio
            // button is checked.
            MethodInfo createLanguageForm = typeof(LanguageWizardForm).GetMethod("CreateLanguageForm", BindingFlags.NonPublic | BindingFlags.Instance);

            for (int i = 0; i < choices.Length; i++)
                using (LanguageWizardForm wizard = new LanguageWizardForm(ab))
                {
                    // Each new wizard has exactly one choice checked, the one set here, before the
                    // dialog is built.
                    Example.Find<RadioButton>(wizard, choices[i]).Checked = true;
                    using (Form dialog = (Form)createLanguageForm.Invoke(wizard, null))
                        Assert.IsType(dialogs[i], dialog);
                }
        }
    }
}
