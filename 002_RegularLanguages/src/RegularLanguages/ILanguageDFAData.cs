using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the data that defines a DFA language.
    /// </summary>
    public interface ILanguageDFAData<T> : IDFAData<T>, ILanguageData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
    }
}
