using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the data that defines a DFA language learned by RPNI.
    /// </summary>
    public interface ILanguageDFARPNIData<T> : ILanguageDFAData<T>, IRPNIData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
    }
}
