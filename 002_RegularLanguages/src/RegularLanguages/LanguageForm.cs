/*
 * Generic contract for objects that expose an ILanguage through a read-only Language property.
 */
using System;

namespace RegularLanguages
{
    public interface LanguageForm<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        ILanguage<T> Language { get; }
    }
}
