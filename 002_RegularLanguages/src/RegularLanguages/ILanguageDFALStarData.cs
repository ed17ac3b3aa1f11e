using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the data that defines a DFA language learned by L*.
    /// </summary>
    public interface ILanguageDFALStarData<T> : ILanguageDFAData<T>, ILStarData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
    }
}
