using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the value that defines a knowledge base.
    /// </summary>
    public interface IKnowledgeBaseData<T> : IAlphabetData<T>, IObjectData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// Entries of the knowledge base; its comment is returned separately as text.
        /// </summary>
        WordAcceptData<T>[] GetKnowledgeBaseData();
        string GetKnowledgeBaseCommentData();
    }
}
