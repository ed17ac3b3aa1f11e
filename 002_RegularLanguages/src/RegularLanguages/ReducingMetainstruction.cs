/*
 * One reducing rule of a restarting automaton. As RestartingAutomaton.ReduceWordStep applies it,
 * an occurrence of FromWord is replaced by ToWord only when the text to its left is in
 * LeftLanguage and the text to its right is in RightLanguage. The parts are either set one by one
 * after the alphabet-only constructor, with each setter checking against the alphabet, or restored
 * together from IReducingMetainstructionData with the same checks. The Get methods expose the
 * parts for saving.
 */
using System;

namespace RegularLanguages
{
    public sealed class ReducingMetainstruction<T> : IReducingMetainstructionData<T>
        where T : struct, IComparable<T>, IEquatable<T>
    {

        #region class fields

        private Alphabet<T> alphabet;
        private ILanguage<T> leftLanguage;
        private ILanguage<T> rightLanguage;
        private GenericString<T> fromWord;
        private GenericString<T> toWord;
        private string name;

        #endregion

        #region constructors

        /// <summary>
        /// After this constructor the languages and words are null. GetFromWordData and
        /// GetToWordData call ToArray on the words, and ReduceWordStep reads all four parts, so set
        /// them before either is used.
        /// </summary>
        public ReducingMetainstruction(Alphabet<T> alphabet)
        {
            this.alphabet = alphabet;
            this.leftLanguage = null;
            this.rightLanguage = null;
            this.fromWord = null;
            this.toWord = null;
            this.name = "";
        }

        public ReducingMetainstruction(IReducingMetainstructionData<T> reducingMetainstructionData)
        {
            this.alphabet = new Alphabet<T>(reducingMetainstructionData);
            // Either side may come back null when its data is null; only non-null languages get
            // the alphabet check below.
            this.leftLanguage = LanguageFactory<T>.GetLanguageInstance(reducingMetainstructionData.GetLeftLanguageData());
            this.rightLanguage = LanguageFactory<T>.GetLanguageInstance(reducingMetainstructionData.GetRightLanguageData());
            this.fromWord = GenericString<T>.Wrap(reducingMetainstructionData.GetFromWordData());
            this.toWord = GenericString<T>.Wrap(reducingMetainstructionData.GetToWordData());
            this.name = reducingMetainstructionData.GetReducingName();
            if (leftLanguage != null)
                alphabet.CheckAlphabet(leftLanguage.Alphabet);
            if (rightLanguage != null)
                alphabet.CheckAlphabet(rightLanguage.Alphabet);
            // Unlike the languages, both words are checked unconditionally.
            alphabet.CheckWord(fromWord);
            alphabet.CheckWord(toWord);
        }

        #endregion

        #region IReducingMetainstructionData

        public T[] GetAlphabetData()
        {
            return alphabet.GetAlphabetData();
        }

        public ILanguageData<T> GetLeftLanguageData()
        {
            return leftLanguage;
        }

        public ILanguageData<T> GetRightLanguageData()
        {
            return rightLanguage;
        }

        public T[] GetFromWordData()
        {
            return fromWord.ToArray();
        }

        public T[] GetToWordData()
        {
            return toWord.ToArray();
        }

        public string GetReducingName()
        {
            return name;
        }
        #endregion

        #region properties

        public Alphabet<T> Alphabet { get { return alphabet; } }

        public ILanguage<T> LeftLanguage
        {
            get
            {
                return leftLanguage;
            }
            set
            {
                // The alphabet check runs before the assignment; a null value throws on
                // value.Alphabet.
                alphabet.CheckAlphabet(value.Alphabet);
                leftLanguage = value;
            }
        }

        public ILanguage<T> RightLanguage
        {
            get
            {
                return rightLanguage;
            }
            set
            {
                // The same rule as for the left language: the check comes first, and null throws.
                alphabet.CheckAlphabet(value.Alphabet);
                rightLanguage = value;
            }
        }

        public GenericString<T> FromWord
        {
            get
            {
                return fromWord;
            }
            set
            {
                // Only words over the instruction's alphabet are stored.
                alphabet.CheckWord(value);
                fromWord = value;
            }
        }

        public GenericString<T> ToWord
        {
            get
            {
                return toWord;
            }
            set
            {
                alphabet.CheckWord(value);
                toWord = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                // Names are stored trimmed; names restored by the data constructor are kept as
                // given.
                name = value.Trim();
            }
        }

        #endregion

    }

}
