using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the data that defines a positive and negative samples.
    /// </summary>
    public interface IPositiveNegativeSamplesData<T> : IAlphabetData<T>, IObjectData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// Tells which of the two sample sets below are enabled.
        /// </summary>
        PositiveNegativeSamplesOptions GetPNSamplesOptions();
        SampleData<T>[] GetPositiveSamplesData();
        SampleData<T>[] GetNegativeSamplesData();
        string GetPNSamplesCommentData();
    }
}
