using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the data that defines an L* learner.
    /// </summary>
    public interface ILStarData<T> : IKnowledgeBaseData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
    }
}
