using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the data that defines an SLT language.
    /// </summary>
    public interface ILanguageSLTData<T> : ISLTData<T>, ILanguageData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
    }
}
