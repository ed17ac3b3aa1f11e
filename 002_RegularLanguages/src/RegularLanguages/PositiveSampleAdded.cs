using System;

namespace RegularLanguages
{
    /// <summary>
    /// Defines a delegate used to throw an event when positive sample was added.
    /// </summary>
    public delegate void PositiveSampleAddedEventHandler<T>(GenericString<T> positiveSample) where T : struct, IComparable<T>, IEquatable<T>;
}
