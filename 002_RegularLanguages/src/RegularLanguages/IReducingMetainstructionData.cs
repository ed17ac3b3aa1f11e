using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the data that defines a reducing metainstruction.
    /// </summary>
    public interface IReducingMetainstructionData<T> : IAlphabetData<T>, IObjectData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        ILanguageData<T> GetLeftLanguageData();
        ILanguageData<T> GetRightLanguageData();
        /// <summary>
        /// Words are plain symbol arrays, while left and right sides are language data.
        /// </summary>
        T[] GetFromWordData();
        T[] GetToWordData();
        string GetReducingName();
    }
}
