using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the data that defines an RPNI learner.
    /// </summary>
    public interface IRPNIData<T> : IPositiveNegativeSamplesData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
    }
}
