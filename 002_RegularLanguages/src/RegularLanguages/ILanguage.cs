using System;
using System.Collections.Generic;

namespace RegularLanguages
{
    /// <summary>
    /// ILanguage interface defines a language.
    /// </summary>
    public interface ILanguage<T> : ILanguageData<T>, IObjectData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        Alphabet<T> Alphabet { get; }

        /// <summary>
        /// Decides membership of a word given as any sequence of symbols.
        /// </summary>
        bool Decide(IEnumerable<T> word);
    }
}
