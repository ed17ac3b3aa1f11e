/*
 * A DFA language that also keeps the knowledge base gathered by an LStar learner, so the learned
 * automaton and its evidence are stored together. One constructor takes the learner's conjecture
 * and a clone of its knowledge base; the other rebuilds both from stored data. The Get methods
 * hand the knowledge base data back out for saving.
 */
using System;

namespace RegularLanguages
{
    public sealed class LanguageDFALStar<T> : LanguageDFA<T>, ILanguageDFALStarData<T>
        where T : struct, IComparable<T>, IEquatable<T>
    {

        #region class fields

        private KnowledgeBase<T> knowledgeBase;

        #endregion

        #region constructors

        public LanguageDFALStar(LStar<T> lstar)
            : base(lstar.Conjecture)
        {
            // Cloned so this language holds its own KnowledgeBase instance rather than the
            // learner's.
            this.knowledgeBase = lstar.KnowledgeBase.Clone() as KnowledgeBase<T>;
        }

        public LanguageDFALStar(ILanguageDFALStarData<T> languageDFALStarData)
            : base(languageDFALStarData)
        {
            // The same data object feeds both the LanguageDFA base constructor and the knowledge
            // base.
            this.knowledgeBase = new KnowledgeBase<T>(languageDFALStarData);
        }

        #endregion

        #region ILStarData

        public WordAcceptData<T>[] GetKnowledgeBaseData()
        {
            return knowledgeBase.GetKnowledgeBaseData();
        }

        public string GetKnowledgeBaseCommentData()
        {
            return knowledgeBase.GetKnowledgeBaseCommentData();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            // The knowledge base comment doubles as the display label, with fixed text when it is
            // null or empty.
            if (string.IsNullOrEmpty(knowledgeBase.Comment))
                return "LStar Language";
            else
                return knowledgeBase.Comment;
        }

        #endregion

    }

}
