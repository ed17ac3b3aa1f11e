namespace RegularLanguages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents a language which is defined by deterministic finite-state automaton.
    /// </summary>
    /// <typeparam name="T">The type of the symbols of the alphabet.</typeparam>
    public class LanguageDFA<T> : ILanguage<T>, ILanguageDFAData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// DFA that defines the acceptable language.
        /// </summary>
        private DFA<T> dfa;


        /// <summary>
        /// Initializes a new instance of the LanguageDFA class.
        /// </summary>
        /// <param name="dfa">DFA that defines the acceptable language.</param>
        public LanguageDFA(DFA<T> dfa)
        {
            // Stores a copy so later changes to the caller's DFA do not change this language.
            this.dfa = dfa.Clone() as DFA<T>;
        }


        /// <summary>
        /// Initializes a new instance of the LanguageDFA class.
        /// </summary>
        /// <param name="languageDFAData">LanguageDFA interface to get serialization data from.</param>
        public LanguageDFA(ILanguageDFAData<T> languageDFAData)
        {
            this.dfa = new DFA<T>(languageDFAData);
        }


        /// <summary>
        /// Gets the alphabet of this LanguageDFA.
        /// </summary>
        public Alphabet<T> Alphabet
        {
            get
            {
                return this.dfa.Alphabet;
            }
        }


        /// <summary>
        /// Determines if the word is acceptable by DFA.
        /// </summary>
        /// <param name="word">The word.</param>
        /// <returns>true, if the word is acceptable by DFA; else false.</returns>
        public bool Decide(IEnumerable<T> word)
        {
            // The word is checked against the alphabet before being run through the DFA.
            this.dfa.Alphabet.CheckWord(word);
            return this.dfa.Decide(word);
        }


        /// <summary>
        /// Returns Alphabet data.
        /// </summary>
        /// <returns>Alphabet data.</returns>
        public T[] GetAlphabetData()
        {
            return this.dfa.GetAlphabetData();
        }


        /// <summary>
        /// Gets the DFA state count from DFA.
        /// </summary>
        /// <returns>DFA state count from DFA.</returns>
        public int GetDFAStateCountData()
        {
            return this.dfa.GetDFAStateCountData();
        }


        /// <summary>
        /// Gets the accept states from DFA.
        /// </summary>
        /// <returns>The accept states from DFA.</returns>
        public string GetDFAAcceptStatesData()
        {
            return this.dfa.GetDFAAcceptStatesData();
        }


        /// <summary>
        /// Get the transition table from DFA.
        /// </summary>
        /// <returns>The transition table from DFA.</returns>
        public string GetDFATransitionTableData()
        {
            return this.dfa.GetDFATransitionTableData();
        }


        /// <summary>
        /// Gets the Comment from DFA.
        /// </summary>
        /// <returns>The Comment from DFA.</returns>
        public string GetDFACommentData()
        {
            return this.dfa.GetDFACommentData();
        }


        /// <summary>
        /// Returns string representation of the language.
        /// </summary>
        /// <returns>String representation of he language.</returns>
        public override string ToString()
        {
            // A null or empty comment falls back to a fixed label.
            if (string.IsNullOrEmpty(this.dfa.Comment))
            {
                return "DFA Language";
            }

            return this.dfa.Comment;
        }
    }
}
