using System;
using System.Collections.Generic;
using System.Linq;

namespace RegularLanguages
{
    /// <summary>
    /// An alphabet.
    /// </summary>
    /// <typeparam name="T">The alphabet class.</typeparam>
    public sealed class Alphabet<T> : IAlphabetData<T>, IObjectData<T>, ICloneable, IEnumerable<T>, IEquatable<Alphabet<T>> where T : struct, IComparable<T>, IEquatable<T>
    {
        #region Fields
        /// <summary>
        /// The array list of the alphabet.
        /// </summary>
        private T[] data;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="tokens">List of tokens.</param>
        public Alphabet( IEnumerable<T> tokens )
        {
            // Sorting and then removing adjacent repeats gives the strictly increasing order that
            // IndexOf's binary search and CheckConsistency need. Input order and repeats do not
            // matter: b, a, b gives a, b. null tokens make AddRange throw.
            List<T> dataList = new List<T>(32);
            dataList.AddRange( tokens );
            dataList.Sort();
            dataList = Unique<T>.UniqueList( dataList );
            this.data = dataList.ToArray();
            
            CheckConsistency();
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="alphabetData">The alphabet data container.</param>
        public Alphabet( IAlphabetData<T> alphabetData )
        {
            // This data is taken as is, not sorted or deduplicated, so unordered or repeated input
            // is rejected by CheckConsistency rather than fixed. The array is kept without
            // copying. Alphabet and DFA sources hand out a copy.
            this.data = alphabetData.GetAlphabetData();

            CheckConsistency();
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Get the alphabet data for IAlphabetData interface.
        /// </summary>
        /// <returns>The cloned alphabet data.</returns>
        public T[] GetAlphabetData()
        {
            // A copy, so an Alphabet built from it does not share this array.
            return this.ToArray();
        }

        /// <summary>
        /// Clone the Alphabet.
        /// </summary>
        /// <returns>The cloned Alphabet.</returns>
        public object Clone()
        {
            // An Alphabet is immutable, the data cannot change.
            return this;
        }

        /// <summary>
        /// Get the Enumerator.
        /// </summary>
        /// <returns>The enumerator.</returns>
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            foreach ( T token in this.data )
                yield return token;
        }

        /// <summary>
        /// Get the Enumerator.
        /// </summary>
        /// <returns>The enumerator.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ( (IEnumerable<T>)this ).GetEnumerator();
        }
        
        /// <summary>
        /// Equals to another Alphabet.
        /// </summary>
        /// <param name="obj">The other Alphabet to compare to.</param>
        /// <returns>true if they are equal.</returns>
        public override bool Equals( object obj )
        {
            if ( obj is Alphabet<T> )
                return this.Equals( obj as Alphabet<T> );
            else
                return false;
        }

        /// <summary>
        /// Equals to another Alphabet.
        /// </summary>
        /// <param name="alphabet">The other Alphabet to compare to.</param>
        /// <returns>true if they are equal.</returns>
        public bool Equals( Alphabet<T> alphabet )
        {
            // Both arrays are sorted and unique, so a position-by-position check compares the
            // token sets regardless of construction order. The argument must not be null.
            if ( this.data.Length != alphabet.data.Length )
                return false;
            else
            {
                for ( int i = 0; i < this.data.Length; i++ )
                    if ( !this.data[ i ].Equals( alphabet.data[ i ] ) )
                        return false;
                return true;
            }
        }

        /// <summary>
        /// Calculate a hash code from the alphabet data.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // For ints 1, 2: 15*0+1+0 = 1, then 15*1+2+1 = 18. Overflow wraps in the default
            // unchecked context.
            int hc = 0;
            for ( int i = 0; i < this.data.Length; i++ )
                hc = 15 * hc + this.data[ i ].GetHashCode() + i;
            return hc;
        }

        /// <summary>
        /// The token at the given index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The token.</returns>
        public T this[ int index ]
        {
            get { return this.data[ index ]; }
        }

        /// <summary>
        /// The number of the tokens in the alphabet.
        /// </summary>
        public int Count
        {
            get { return this.data.Length; }
        }

        /// <summary>
        /// Determine if a token is in the alphabet.
        /// </summary>
        /// <param name="token">The token to check.</param>
        /// <returns>true if the token is in the alphabet.</returns>
        public bool Contains( T token )
        {
            return IndexOf( token ) >= 0;
        }

        /// <summary>
        /// Determine if the tokens are in the alphabet.
        /// </summary>
        /// <param name="tokens">The tokens to check.</param>
        /// <returns>true if all of the tokens are in the alphabet.</returns>
        public bool Contains( IEnumerable<T> tokens )
        {
            // An empty sequence counts as contained, so the empty word passes CheckWord.
            foreach ( T token in tokens )
                if ( !Contains( token ) )
                    return false;
            return true;
        }

        /// <summary>
        /// Check if a token is in the alphabet.
        /// </summary>
        /// <param name="token">The token to check.</param>
        /// <exception cref="ArgumentException">Thrown if the token is not in the alphabet.</exception>
        public void CheckWord( T token )
        {
            if ( !Contains( token ) )
                throw new ArgumentException( "The letter must be from the alphabet." );
        }

        /// <summary>
        /// Check if a word is over the alphabet.
        /// </summary>
        /// <param name="tokens">The tokens to check.</param>
        /// <exception cref="ArgumentException">Thrown if the word contains a letter which is not in the alphabet.</exception>
        public void CheckWord( IEnumerable<T> tokens )
        {
            if ( !Contains( tokens ) )
                throw new ArgumentException( "The letters of the word must be all from the alphabet." );
        }

        /// <summary>
        /// Check if it has the same alphabet.
        /// </summary>
        /// <param name="alphabet">The alphabet to check with.</param>
        /// <exception cref="ArgumentException">Thrown if the alphabets are not the same.</exception>
        public void CheckAlphabet( Alphabet<T> alphabet )
        {
            // Alphabets built from a, b and from b, a are equal here.
            if ( !Equals( alphabet ) )
                throw new ArgumentException( "The alphabets are different." );
        }

        /// <summary>
        /// Get the index of the token.
        /// </summary>
        /// <param name="token">The token to get the index for.</param>
        /// <returns>The index of the token.</returns>
        public int IndexOf( T token )
        {
            // Binary search needs the sorted order kept by the constructors. A missing token gives
            // a negative number (the complement of its insertion point), which Contains tests for.
            // Callers that use the result as an index must check it first.
            return Array.BinarySearch<T>( this.data, token );
        }

        /// <summary>
        /// Get a copy of the alphabet data.
        /// </summary>
        /// <returns>The cloned alphabet.</returns>
        public T[] ToArray()
        {
            return this.data.Clone() as T[];
        }

        /// <summary>
        /// Get a readable string (like the alphabet arrays in the file like: a, b, k, t).
        /// </summary>
        /// <returns>A printable string.</returns>
        public override string ToString()
        {
            List<string> tokenList = new List<string>( data.Length );
            foreach ( T token in data )
                tokenList.Add( token.ToString() );
            return string.Join( ", ", tokenList.ToArray() );
        }

        /// <summary>
        /// Check the consistency of the object.
        /// Throw exceptions if the consistency will be violated.
        /// </summary>
        private void CheckConsistency()
        {
            // This rejects an empty alphabet, so every Alphabet has Count >= 1.
            if ( this.data.Length == 0 )
            {
                throw new InvalidProgramException( "The alphabet must contain at least one token." );
            }
            for ( int i = 0; i < this.data.Length - 1; i++ )
            {
                // Using >= 0 also rejects equal neighbours, so repeated tokens fail.
                if ( this.data[ i ].CompareTo( this.data[ i + 1 ] ) >= 0 )
                {
                    throw new InvalidProgramException( "The tokens of the alphabet must be ordered upwardly." );
                }
            }
        }
        #endregion Methods
    }
}
