using System;

namespace RegularLanguages
{
    /// <summary>
    /// Provides basic access to the metainstructions of the restarting automaton.
    /// </summary>
    public interface IRestartingAutomatonData<T> : IAlphabetData<T>, IObjectData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// The automaton is described by its accepting and reducing metainstructions over the
        /// alphabet.
        /// </summary>
        IAcceptingMetainstructionData<T>[] GetAcceptingMetainstructionsData();

        IReducingMetainstructionData<T>[] GetReducingMetainstructionsData();
    }
}
