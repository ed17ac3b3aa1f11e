using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the data that defines a regex language.
    /// </summary>
    public interface ILanguageRegexData<T> : IAlphabetData<T>, ILanguageData<T>, IObjectData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// Regular expression text that defines the language, kept as a string.
        /// </summary>
        string GetRegexData();
    }
}
