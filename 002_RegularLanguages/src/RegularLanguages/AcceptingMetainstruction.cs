/*
 * Holds one accepting rule of a restarting automaton: an alphabet, an optional language that a
 * word must belong to, and a display name. It is either built empty from an alphabet and filled in
 * through the properties, or rebuilt from any IAcceptingMetainstructionData, where LanguageFactory
 * turns the stored language data into a live language. The object then serves as its own data
 * source through the Get methods, so it can be saved and restored in the same shape.
 */
using System;

namespace RegularLanguages
{
    public sealed class AcceptingMetainstruction<T> : IAcceptingMetainstructionData<T>
        where T : struct, IComparable<T>, IEquatable<T>
    {

        #region class fields

        private Alphabet<T> alphabet;
        private ILanguage<T> acceptingLanguage;
        private string name;

        #endregion

        #region constructors

        public AcceptingMetainstruction(Alphabet<T> alphabet)
        {
            this.alphabet = alphabet;
            this.acceptingLanguage = null;
            this.name = "";
        }

        public AcceptingMetainstruction(IAcceptingMetainstructionData<T> acceptingMetainstructionData)
        {
            this.alphabet = new Alphabet<T>(acceptingMetainstructionData);
            // Null language data gives a null language, so an instruction saved without a language
            // is restored without one, and the alphabet check below is skipped.
            this.acceptingLanguage = LanguageFactory<T>.GetLanguageInstance(acceptingMetainstructionData.GetAcceptingLanguageData());
            // The stored name is taken as given here; only the Name setter trims.
            this.name = acceptingMetainstructionData.GetAcceptingName();
            if (acceptingLanguage != null)
                alphabet.CheckAlphabet(acceptingLanguage.Alphabet);            
        }

        #endregion

        #region IAcceptingMetainstructionData

        public T[] GetAlphabetData()
        {
            return alphabet.GetAlphabetData();
        }

        public ILanguageData<T> GetAcceptingLanguageData()
        {
            return acceptingLanguage;
        }

        public string GetAcceptingName()
        {
            return name;
        }

        #endregion

        #region properties

        public Alphabet<T> Alphabet { get { return alphabet; } }

        public ILanguage<T> AcceptingLanguage
        {
            get
            {
                return acceptingLanguage;
            }
            set
            {
                // The alphabet check runs before the assignment, so if CheckAlphabet throws, the
                // previous language stays in place.
                alphabet.CheckAlphabet(value.Alphabet);
                acceptingLanguage = value;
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
                // Names are stored trimmed, so "  acc1 " is kept as "acc1"; a null value throws
                // here.
                name = value.Trim();
            }
        }

        #endregion

    }

}
