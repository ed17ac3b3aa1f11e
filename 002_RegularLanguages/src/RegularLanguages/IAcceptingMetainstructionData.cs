using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the data that defines an accepting metainstruction.
    /// </summary>
    public interface IAcceptingMetainstructionData<T> : IAlphabetData<T>, IObjectData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// Data of the language this metainstruction accepts; its name follows.
        /// </summary>
        ILanguageData<T> GetAcceptingLanguageData();
        string GetAcceptingName();
    }
}
