using System;

namespace RegularLanguages
{
    /// <summary>
    /// Defines a delegate used to throw an event when negative sample was added.
    /// </summary>
    public delegate void NegativeSampleAddedEventHandler<T>(GenericString<T> negativeSample) where T : struct, IComparable<T>, IEquatable<T>;
}
