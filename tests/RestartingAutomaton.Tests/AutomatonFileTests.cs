/*
 * Checks that an automaton survives File > Save and File > Open with the same names, language
 * texts and decisions. SaveAndOpen serializes through RestartingAutomatonXML into memory and reads
 * it back. Both the alphabet and the automaton are then rebuilt from that one data object. The
 * main test adds one accepting metainstruction for each kind of language and compares the two
 * automata on every word over a and b of up to four letters. A second test does the same for an
 * SLT rebuilt from its SLTXML data.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using RegularLanguages;
using Xunit;

namespace RestartingAutomaton.Tests
{
    public class AutomatonFileTests
    {
        /// <summary>
        /// File > Save and File > Open as their menu handlers do them.
        /// </summary>
        private static RestartingAutomaton<char> SaveAndOpen(RestartingAutomaton<char> automaton, out Alphabet<char> alphabet)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(RestartingAutomatonXML<char>));
            MemoryStream stream = new MemoryStream();
            serializer.Serialize(stream, new RestartingAutomatonXML<char>(automaton));
            // The stream is rewound, because the deserializer reads from the current position,
            // which is at the end after writing.
            stream.Position = 0;
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // With DTDs prohibited and no resolver, reading never expands a DTD and never fetches
            // an outside resource.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            RestartingAutomatonXML<char> data = serializer.Deserialize(XmlReader.Create(stream, readerSettings)) as RestartingAutomatonXML<char>;
            // The one deserialized object is cast to both data interfaces: it carries the alphabet
            // as well as the automaton.
            alphabet = new Alphabet<char>((IAlphabetData<char>)data);
            return new RestartingAutomaton<char>((IRestartingAutomatonData<char>)data);
        }

        private static void AddAccepting(RestartingAutomaton<char> automaton, string name, ILanguage<char> language)
        {
            AcceptingMetainstruction<char> accepting = new AcceptingMetainstruction<char>(Example.Alphabet);
            accepting.Name = name;
            accepting.AcceptingLanguage = language;
            automaton.AddAcceptingMetainstruction(accepting);
        }

        [Fact]
        public void AnAutomatonWithEveryKindOfLanguageDecidesAlikeAfterSaveAndOpen()
        {
            Alphabet<char> ab = Example.Alphabet;
            RestartingAutomaton<char> automaton = Example.Automaton();

            // State 0 loops on a and moves to state 1 on b, and state 1 loops on both letters.
            // Since only state 0 accepts, the DFA accepts exactly the words made of a's only,
            // including the empty word.
            DFA<char> dfa = new DFA<char>(ab, 2);
            dfa.SetArc(0, 0, 'a');
            dfa.SetArc(0, 1, 'b');
            dfa.SetArc(1, 1, 'a');
            dfa.SetArc(1, 1, 'b');
            dfa.SetAcceptState(0);
            dfa.Comment = "only a";
            AddAccepting(automaton, "A01", new LanguageDFA<char>(dfa));

            LStar<char> lstar = new LStar<char>(ab);
            // Every question L* asks is answered by whether the word ends in "ab", until no
            // questions remain.
            while (lstar.UnknownWords.Count > 0)
                lstar.KnowledgeBase.Add(lstar.UnknownWords[0], lstar.UnknownWords[0].ToString().EndsWith("ab"));
            lstar.KnowledgeBase.Comment = "ends in ab";
            AddAccepting(automaton, "A02", new LanguageDFALStar<char>(lstar));

            RPNI<char> rpni = new RPNI<char>(ab);
            rpni.Samples.AddPositiveSample(new GenericString<char>("ab"));
            rpni.Samples.AddPositiveSample(new GenericString<char>("aabb"));
            rpni.Samples.AddNegativeSample(new GenericString<char>("ba"));
            rpni.Samples.AddNegativeSample(new GenericString<char>("a"));
            AddAccepting(automaton, "A03", new LanguageDFARPNI<char>(rpni));

            // SLT with k = 2, learned from the positive samples alone.
            SLT<char> slt = new SLT<char>(ab, 2);
            slt.Samples.AddPositiveSample(new GenericString<char>("ab"));
            slt.Samples.AddPositiveSample(new GenericString<char>("aabb"));
            AddAccepting(automaton, "A04", new LanguageSLT<char>(slt));

            Alphabet<char> alphabet;
            RestartingAutomaton<char> opened = SaveAndOpen(automaton, out alphabet);

            Assert.Equal(ab, alphabet);
            // The names come back in the order they were added, with A00 from the example
            // automaton first.
            Assert.Equal(new[] { "A00", "A01", "A02", "A03", "A04" },
                opened.AcceptingMetainstructions.Select(a => a.Name));
            // The DFA and L* languages print their comments, and the regex prints its pattern.
            // RPNI and SLT, which were given no comment here, print fixed texts.
            Assert.Equal(new[] { "^$", "only a", "ends in ab", "RPNI Language", "SLT Language" },
                opened.AcceptingMetainstructions.Select(a => a.AcceptingLanguage.ToString()));
            Assert.Equal("ab", opened.ReducingMetainstructions[0].FromWord.ToString());
            // Words gives 31 words: 1 + 2 + 4 + 8 + 16 over lengths zero to four.
            foreach (GenericString<char> word in Example.Words())
            {
                // Comparing the step names as well as the verdicts shows that both automata take
                // the same reductions and accept by the same rule.
                Assert.Equal(automaton.DecideStepNames(word), opened.DecideStepNames(word));
                Assert.Equal(automaton.Decide(word), opened.Decide(word));
            }
        }

        [Fact]
        public void AnSLTReadBackFromItsDataDecidesAsBefore()
        {
            SLT<char> slt = new SLT<char>(Example.Alphabet, 2);
            foreach (string sample in new[] { "", "ab", "aabb" })
                slt.Samples.AddPositiveSample(new GenericString<char>(sample));

            // The SLT passes through its XML data object and is rebuilt from that alone.
            SLT<char> saved = new SLT<char>(new SLTXML<char>(slt));

            // "aabb" was one of the positive samples, so the rebuilt SLT must accept it.
            Assert.True(saved.Decide(new GenericString<char>("aabb")));
            foreach (GenericString<char> word in Example.Words())
                Assert.Equal(slt.Decide(word), saved.Decide(word));
        }
    }
}
