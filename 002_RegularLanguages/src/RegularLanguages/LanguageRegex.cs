/*
 * A language defined by a .NET regular expression. Decide checks a word against the alphabet,
 * turns it into a string through GenericString, and accepts it when the Regex matches. Both
 * constructors compile the pattern and then reject any T other than char. The pattern text is kept
 * for saving and display.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RegularLanguages
{
    public sealed class LanguageRegex<T> : ILanguage<T>, ILanguageRegexData<T>
        where T : struct, IComparable<T>, IEquatable<T>
    {

        #region class fields

        private Alphabet<T> alphabet;
        private string regexPattern;
        private Regex regex;

        #endregion

        #region constructors

        public LanguageRegex(Alphabet<T> alphabet, string regexPattern)
        {
            this.alphabet = alphabet;
            this.regexPattern = regexPattern;
            // The Regex constructor throws for a null or malformed pattern before the type check
            // runs.
            this.regex = new Regex(regexPattern);
            CheckConsistency();
        }

        public LanguageRegex(ILanguageRegexData<T> languageRegexData)
        {
            this.alphabet = new Alphabet<T>(languageRegexData);
            this.regexPattern = languageRegexData.GetRegexData();
            this.regex = new Regex(regexPattern);
            CheckConsistency();
        }

        #endregion

        #region ILanguage<T> Members

        public Alphabet<T> Alphabet { get { return alphabet; } }

        public bool Decide(IEnumerable<T> word)
        {
            alphabet.CheckWord(word);
            GenericString<T> w = new GenericString<T>(word);
            // IsMatch looks for a match anywhere in the string unless the pattern is anchored. For
            // example, the pattern ab accepts the word cabc; ^ab$ accepts only ab.
            return regex.IsMatch(w.ToString());
        }

        #endregion

        #region ILanguageRegexData

        public T[] GetAlphabetData()
        {
            return alphabet.GetAlphabetData();
        }

        public string GetRegexData()
        {
            return regexPattern;
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            // An empty pattern is shown as fixed text; otherwise the pattern itself is the label.
            if (string.IsNullOrEmpty(regexPattern))
                return "Regex Language";
            else
                return regexPattern;
        }

        public string RegexPattern { get { return regexPattern; } }

        #endregion

        #region private methods

        private void CheckConsistency()
        {
            // Generic constraints cannot limit T to char, so the check happens at run time after
            // the Regex is built.
            if (typeof(T) != typeof(char))
                throw new InvalidProgramException("Only type char is supported.");
        }

        #endregion

    }

}
