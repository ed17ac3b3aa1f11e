using System;

namespace RegularLanguages
{
    /// <summary>
    /// Marks the data that defines a language.
    /// </summary>
    public interface ILanguageData<T> : IObjectData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
    }
}
