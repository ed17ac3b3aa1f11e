using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to alphabet data.
    /// </summary>
    public interface IAlphabetData<T> : IObjectData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// Symbols of the alphabet as an array of the element type.
        /// </summary>
        T[] GetAlphabetData();
    }
}
