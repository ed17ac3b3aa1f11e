/*
 * A DFA language paired with the positive and negative samples it was built from by an RPNI run.
 * It is built either from a finished RPNI object, taking its conjecture and a clone of its
 * samples, or from stored ILanguageDFARPNIData. The sample Get methods delegate to the held
 * PositiveNegativeSamples, so the automaton and its samples are saved and restored as one unit.
 */
using System;

namespace RegularLanguages
{
    public sealed class LanguageDFARPNI<T> : LanguageDFA<T>, ILanguageDFARPNIData<T>
        where T : struct, IComparable<T>, IEquatable<T>
    {

        #region class fields

        private PositiveNegativeSamples<T> positiveNegativeSamples;

        #endregion

        #region constructors

        public LanguageDFARPNI(RPNI<T> rpni)
            : base(rpni.Conjecture)
        {
            // Cloned so this language holds its own samples instance rather than the one the RPNI
            // object keeps.
            this.positiveNegativeSamples = rpni.Samples.Clone() as PositiveNegativeSamples<T>;
        }

        public LanguageDFARPNI(ILanguageDFARPNIData<T> languageDFARPNIData)
            : base(languageDFARPNIData)
        {
            // The same data object is read twice: by the LanguageDFA base constructor and here by
            // the samples constructor.
            this.positiveNegativeSamples = new PositiveNegativeSamples<T>(languageDFARPNIData);
        }

        #endregion

        #region IRPNIData

        public PositiveNegativeSamplesOptions GetPNSamplesOptions()
        {
            return positiveNegativeSamples.GetPNSamplesOptions();
        }

        public SampleData<T>[] GetPositiveSamplesData()
        {
            return positiveNegativeSamples.GetPositiveSamplesData();
        }

        public SampleData<T>[] GetNegativeSamplesData()
        {
            return positiveNegativeSamples.GetNegativeSamplesData();
        }

        public string GetPNSamplesCommentData()
        {
            return positiveNegativeSamples.GetPNSamplesCommentData();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            // The samples comment doubles as the display label, with fixed text when it is null or
            // empty.
            if (string.IsNullOrEmpty(positiveNegativeSamples.Comment))
                return "RPNI Language";
            else
                return positiveNegativeSamples.Comment;
        }

        #endregion

    }

}
