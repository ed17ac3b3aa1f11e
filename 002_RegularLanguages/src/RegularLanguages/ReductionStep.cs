using System;

namespace RegularLanguages
{
    /// <summary>
    /// Structure used to contain a given reduction step. 
    /// </summary>
    public struct ReductionStep<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// Word in which we make the reduction.
        /// </summary>
        public GenericString<T> word;

        /// <summary>
        /// Word as the result of the reduction.
        /// </summary>
        public GenericString<T> reducedWord;

        /// <summary>
        /// Sub-word start in which we make the reduction.
        /// </summary>
        public int subWordStart;

        /// <summary>
        /// Sub-word length in which we make the reduction.
        /// </summary>
        public int subWordLength;

        /// <summary>
        /// Sub-word start result of the reduction.
        /// </summary>
        public int reducedSubWordStart;

        /// <summary>
        /// Sub-word length result of the reduction.
        /// </summary>
        public int reducedSubWordLength;

        /// <summary>
        /// The reducing metainstruction index used for the reduction.
        /// </summary>
        public int reducingMetainstructionIndex;

        /// <summary>
        /// The reducing metainstruction name used for the reduction.
        /// </summary>
        public string reducingMetainstructionName;
    }
}
