using System;
using System.Linq;

namespace RegularLanguages
{
    /// <summary>
    /// A generic string with an accept or reject decision.
    /// </summary>
    /// <typeparam name="T">The alphabet class.</typeparam>
    public struct WordAccept<T> : IComparable<WordAccept<T>>, IEquatable<WordAccept<T>> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// The word.
        /// </summary>
        public GenericString<T> word;
        /// <summary>
        /// The accept flag (true is accept, false is reject).
        /// </summary>
        public bool accept;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="word">A generic string.</param>
        /// <param name="accept">true or false whether the word is accepted or rejected.</param>
        public WordAccept( GenericString<T> word, bool accept )
        {
            this.word = word;
            this.accept = accept;
        }

        /// <summary>
        /// Compare with another WordAccept.
        /// </summary>
        /// <param name="wordAccept">The WordAccept to compare with.</param>
        /// <returns>The result of the comparison: -1 or 0 or 1.</returns>
        public int CompareTo( WordAccept<T> wordAccept )
        {
            // Orders by word only, in GenericString's shortlex order. The accept flag is ignored,
            // so two entries for one word with different decisions compare equal. A default
            // WordAccept has a null word and throws here.
            return this.word.CompareTo( wordAccept.word );
        }

        /// <summary>
        /// Equals to another WordAccept.
        /// </summary>
        /// <param name="obj">The other WordAccept to compare to.</param>
        /// <returns>true if they are equal.</returns>
        public override bool Equals( object obj )
        {
            if ( obj is WordAccept<T> )
                return this.Equals( (WordAccept<T>)obj );
            else
                return false;
        }

        /// <summary>
        /// Equals to another WordAccept.
        /// </summary>
        /// <param name="wordAccept">The other WordAccept to compare to.</param>
        /// <returns>true if they are equal.</returns>
        public bool Equals( WordAccept<T> wordAccept )
        {
            // The accept flag is not compared, consistent with CompareTo and GetHashCode, so a set
            // or dictionary keeps one entry per word.
            return this.word.Equals( wordAccept.word );
        }

        /// <summary>
        /// Calculate a hash code from the alphabet data.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // Uses the word only, matching Equals.
            return this.word.GetHashCode();
        }

        /// <summary>
        /// Get a readable string.
        /// Tokens are separated by space (chars are not separated).
        /// </summary>
        /// <returns>A printable string.</returns>
        public override string ToString()
        {
            return ToString( null );
        }

        /// <summary>
        /// Get a readable string.
        /// Tokens are separated by the separator or, if it is null, by space (chars are not separated).
        /// </summary>
        /// <param name="separator">The separator of the words.</param>
        /// <returns>A printable string.</returns>
        public string ToString( string separator )
        {
            // Example: "accept abc" for a char word or "reject 1 2" for ints. A null separator
            // keeps GenericString's defaults.
            if ( accept )
                return "accept " + this.word.ToString( separator );
            else
                return "reject " + this.word.ToString( separator );
        }
    }
}
