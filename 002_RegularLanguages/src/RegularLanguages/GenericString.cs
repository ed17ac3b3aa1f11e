using System;
using System.Collections.Generic;
using System.Linq;

namespace RegularLanguages
{
    /// <summary>
    /// A generic string.
    /// </summary>
    /// <typeparam name="T">The alphabet class.</typeparam>
    public sealed class GenericString<T> : ICloneable, IComparable<GenericString<T>>, IEnumerable<T>, IEquatable<GenericString<T>> where T : struct, IComparable<T>, IEquatable<T>
    {
        #region Fields
        /// <summary>
        /// The empty word.
        /// </summary>
        public static readonly GenericString<T> EmptyWord = Wrap( new T[ 0 ] );

        /// <summary>
        /// The array list of the generic string.
        /// </summary>
        private T[] data;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        private GenericString()
        {
            // Used by Wrap().
            data = null;
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="tokens">List of tokens.</param>
        public GenericString( IEnumerable<T> tokens )
        {
            // The tokens are copied, so later changes to the source do not reach this word. null
            // gives the empty word.
            if ( tokens == null )
            {
                data = new T[ 0 ];                
            }
            else
            {
                List<T> dataList = new List<T>(32);
                dataList.AddRange( tokens );
                data = dataList.ToArray();
            }
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Wrap the single token in a generic string.
        /// </summary>
        /// <param name="token">The single token.</param>
        /// <returns>A single genric string.</returns>
        public static GenericString<T> Wrap( T token )
        {
            // A fresh array is made on each call, so nothing else holds it.
            return Wrap(new T[] { token } );
        } 

        /// <summary>
        /// Wrap the source data into a generic string.
        /// </summary>
        /// <param name="source">The source data to wrap (no cloning).</param>
        /// <returns>A generic string.</returns>
        public static GenericString<T> Wrap( T[] source )
        {
            // The array is stored without copying. The caller must not change it afterwards, or
            // the word would change inside any sorted or hashed collection holding it. null gives
            // the empty word.
            GenericString<T> genericString = new GenericString<T>();
            if ( source != null )
                genericString.data = source;
            else
                genericString.data = new T[ 0 ];
            return genericString;
        }        

        /// <summary>
        /// Clone the GenericString.
        /// </summary>
        /// <returns>The cloned GenericString.</returns>
        public object Clone()
        {
            // A GenericString is immutable, the data cannot change.
            return this;
        }

        /// <summary>
        /// Compare with another GenericString.
        /// </summary>
        /// <param name="genericString">The GenericString to compare with.</param>
        /// <returns>The result of the comparison:
        /// -1 if this is less than the genericString.
        /// 0 if if they are equal.
        /// 1 if this is grester than the genericString.
        /// </returns>
        public int CompareTo( GenericString<T> genericString )
        {
            // Short GenericStrings are lesser than long GenericStrings.
            if ( this.data.Length < genericString.data.Length )
                return -1;
            else if ( this.data.Length > genericString.data.Length )
                return 1;
            else
            {
                // GenericStrings with the same length are compared token by token.
                for ( int i = 0; i < this.data.Length; i++ )
                {
                    // Shortlex order: the length decides first, then the first differing token, so
                    // "b" < "aa" and "ab" < "ba". The argument must not be null. This order is
                    // total and agrees with Equals, which SortedDictionary keys rely on.
                    int result = this.data[ i ].CompareTo( genericString.data[ i ] );
                    if ( result < 0 )
                        return -1;
                    else if ( result > 0 )
                        return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Get the Enumerator.
        /// </summary>
        /// <returns>The enumerator.</returns>
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            // Iterates the stored array. Nothing mutates it, so the enumeration cannot be
            // invalidated.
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
        /// Equals to another GenericString.
        /// </summary>
        /// <param name="obj">The other GenericString to compare to.</param>
        /// <returns>true if they are equal.</returns>
        public override bool Equals( object obj )
        {
            // Other types and null give false.
            if ( obj is GenericString<T> )
                return this.Equals( obj as GenericString<T> );
            else
                return false;
        }

        /// <summary>
        /// Equals to another GenericString.
        /// </summary>
        /// <param name="genericString">The other GenericString to compare to.</param>
        /// <returns>true if they are equal.</returns>
        public bool Equals( GenericString<T> genericString )
        {
            // Token-wise equality with no reference shortcut. The argument must not be null.
            // Equals gives true exactly when CompareTo gives 0.
            if ( this.data.Length != genericString.data.Length )
                return false;
            else
            {
                for ( int i = 0; i < this.data.Length; i++ )
                    if ( !this.data[ i ].Equals( genericString.data[ i ] ) )
                        return false;
                return true;
            }
        }

        /// <summary>
        /// Checks if the current generic string equals the genericString
        /// parameter starting at a given position index.
        /// Partial matching does the job.
		/// <para>
		/// genericString 'a' will be part in "aaa" starting at position 0,
		/// but this GenericString.EqualsFrom( GenericString.Wrap( 'b' ), 1 )
		/// will be false.
		/// </para>
        /// </summary>
        /// <param name="genericString">The genericString to compare to the part of the current generic string.</param>
        /// <param name="start">The start position of the current generic string.</param>
        /// <returns>true if equals partially.</returns>
        public bool EqualsFrom( GenericString<T> genericString, int start )
        {
            // This also rejects a pattern longer than this word, because the right side goes
            // negative. start must not be negative. Example: for "aaa" and "a", starts 0 to 2 can
            // match and start 3 gives false. An empty pattern matches at any start up to Length.
            if ( start > this.data.Length - genericString.data.Length )
            {
                return false;
            }
            else
            {
                for ( int i = 0; i < genericString.data.Length; i++ )
                    if ( !this.data[ start + i ].Equals( genericString.data[ i ] ) )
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
            // Each token is weighted by position, so "ab" and "ba" usually differ. For ints 1, 2:
            // 16*0+1+0 = 1, then 16*1+2+1 = 19. Overflow wraps in the default unchecked context.
            // The empty word hashes to 0. The hash depends only on the data, so equal words hash
            // equal.
            int hc = 0;
            for ( int i = 0; i < this.data.Length; i++ )
                hc = 16 * hc + this.data[ i ].GetHashCode() + i;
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
        /// The length of the generic string.
        /// </summary>
        public int Length
        {
            get { return this.data.Length; }
        }

        /// <summary>
        /// Concatenate two GenericStrings.
        /// </summary>
        /// <param name="lhs">The left-hand side GenericString.</param>
        /// <param name="rhs">The right-hand side GenericString.</param>
        /// <returns>The concatenated GenericString.</returns>
        public static GenericString<T> operator +( GenericString<T> lhs, GenericString<T> rhs )
        {
            // Both operands must be non-null. Adding the empty word yields an equal but new word.
            return lhs.Concat( rhs );
        }

        /// <summary>
        /// Concatenate with the genericString parameter.
        /// </summary>
        /// <param name="genericString">The genericString to concatenate.</param>
        /// <returns>The concatenated GenericString.</returns>
        public GenericString<T> Concat( GenericString<T> genericString )
        {
            // Always builds a new array, so neither operand is shared with the result. Example:
            // "ab" + "c" gives "abc".
            T[] concatData = new T[ this.data.Length + genericString.data.Length ];

            int i = 0;
            for ( ; i < this.data.Length; i++ )
                concatData[ i ] = this.data[ i ];
            for ( i = 0; i < genericString.data.Length; i++ )
                concatData[ this.data.Length + i ] = genericString.data[ i ];

            return GenericString<T>.Wrap( concatData );
        }

        /// <summary>
        /// Get a length long substring of the current generic string.
        /// </summary>
        /// <param name="length">The length of the substring.</param>
        /// <returns>The substring.</returns>
        public GenericString<T> SubString( int length )
        {
            return SubString( 0, length );
        }

        /// <summary>
        /// Get a length long substring of the current generic string starting at startIndex.
        /// </summary>
        /// <param name="startIndex">The starting index.</param>
        /// <param name="length">The length of the substring.</param>
        /// <returns>The substring.</returns>
        public GenericString<T> SubString( int startIndex, int length )
        {
            // Requires 0 <= startIndex and startIndex + length <= Length, or the copy throws.
            // Example: "abcde" with (1, 3) gives "bcd". A length of 0 gives the empty word.
            T[] subData = new T[ length ];
            for ( int i = 0; i < length; i++ )
                subData[ i ] = this.data[ startIndex + i ];
            return GenericString<T>.Wrap( subData );
        }

        /// <summary>
        /// Get a length long prefix of the current generic string.
        /// </summary>
        /// <param name="length">The length of the substring.</param>
        /// <returns>The substring.</returns>
        public GenericString<T> Prefix( int length )
        {
            return SubString( 0, length );
        }

        /// <summary>
        /// Get a length long postfix of the current generic string.
        /// </summary>
        /// <param name="length">The length of the substring.</param>
        /// <returns>The substring.</returns>
        public GenericString<T> Postfix( int length )
        {
            // Takes the last length tokens. For "abcde" with 2, it starts at 5 - 2 = 3 and gives
            // "de".
            return SubString( this.data.Length - length, length );
        }

        /// <summary>
        /// Get a copy of the generic string data.
        /// </summary>
        /// <returns>The cloned generic string data.</returns>
        public T[] ToArray()
        {
            // Returns a copy, so callers cannot change the stored data.
            return this.data.Clone() as T[];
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
            // The null default keeps char words readable, as "abc" rather than "a b c". Int words
            // print as "1 2 3". The empty word gives "".
            if ( separator == null )
            {
                if ( typeof( T ) == typeof( char ) )
                    separator = "";
                else
                    separator = " ";
            }
            List<string> tokenList = new List<string>( data.Length );
            foreach ( T token in data )
                tokenList.Add( token.ToString() );
            return string.Join( separator, tokenList.ToArray() );
        }
        #endregion Methods

    }
}
