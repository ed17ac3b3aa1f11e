using System;

namespace RegularLanguages
{
    /// <summary>
    /// Marks an object whose data can be saved and read back.
    /// </summary>
    public interface IObjectData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
    }
}
