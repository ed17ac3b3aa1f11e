using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the data that defines an SLT language.
    /// </summary>
    public interface ISLTData<T> : IPositiveNegativeSamplesData<T>, IAlphabetData<T>, IObjectData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// The k parameter of the SLT language, alongside its samples.
        /// </summary>
        int GetSLTK();
    }
}
