using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the data that defines a DFA.
    /// </summary>
    public interface IDFAData<T> : IAlphabetData<T>, IObjectData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// Number of states; accept states and transition table come back as text.
        /// </summary>
        int GetDFAStateCountData();

        string GetDFAAcceptStatesData();

        string GetDFATransitionTableData();

        string GetDFACommentData();
    }
}
