/*
 * Wraps an SLT object as an ILanguage so it can be used anywhere a language is expected, for
 * example inside metainstructions. Decide checks the word against the SLT's alphabet and then
 * leaves the decision to the SLT itself. The data methods expose the alphabet, the held samples
 * with their options and comment, and the GetSLTK value, so the second constructor can rebuild the
 * same language from stored data.
 */
using System;
using System.Collections.Generic;

namespace RegularLanguages
{

    public sealed class LanguageSLT<T> : ILanguage<T>, ILanguageSLTData<T>
        where T : struct, IComparable<T>, IEquatable<T>
    {

        #region class fields

        private SLT<T> slt;

        #endregion

        #region constructors

        public LanguageSLT(SLT<T> slt)
        {
            // Cloned so this language holds its own SLT instance rather than the caller's.
            this.slt = slt.Clone() as SLT<T>;
        }

        public LanguageSLT(ILanguageSLTData<T> languageSLTData)
        {
            this.slt = new SLT<T>(languageSLTData);
        }

        #endregion

        #region ILanguage<T> Members

        public Alphabet<T> Alphabet { get { return slt.Alphabet; } }

        public bool Decide(IEnumerable<T> word)
        {
            slt.Alphabet.CheckWord(word);
            // The word is checked against the alphabet before it is wrapped in GenericString for
            // the SLT.
            return slt.Decide(new GenericString<T>(word));
        }

        #endregion

        #region ISLTData Members

        public T[] GetAlphabetData()
        {
            return slt.Alphabet.GetAlphabetData();
        }

        public PositiveNegativeSamplesOptions GetPNSamplesOptions()
        {
            return slt.Samples.GetPNSamplesOptions();
        }

        public SampleData<T>[] GetPositiveSamplesData()
        {
            return slt.Samples.GetPositiveSamplesData();
        }

        public SampleData<T>[] GetNegativeSamplesData()
        {
            return slt.Samples.GetNegativeSamplesData();
        }

        public string GetPNSamplesCommentData()
        {
            return slt.Samples.GetPNSamplesCommentData();
        }

        public int GetSLTK()
        {
            return slt.GetSLTK();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            // The samples comment doubles as the display label, with fixed text when it is null or
            // empty.
            if (string.IsNullOrEmpty(slt.Samples.Comment))
                return "SLT Language";
            else
                return slt.Samples.Comment;
        }

        #endregion

    }

}
