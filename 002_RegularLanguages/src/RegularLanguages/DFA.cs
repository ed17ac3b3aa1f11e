using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RegularLanguages
{
    /// <summary>
    /// A deterministic finite automaton.
    /// </summary>
    /// <typeparam name="T">The alphabet class.</typeparam>
    public sealed class DFA<T> : IDFAData<T>, IAlphabetData<T>, IObjectData<T>, ICloneable, IEquatable<DFA<T>>
        where T : struct, IComparable<T>, IEquatable<T>
    {
        #region Fields
        /// <summary>
        /// The alphabet.
        /// </summary>
        private Alphabet<T> alphabet;
        /// <summary>
        /// The alphabet count for the speedup.
        /// </summary>
        private int alphabetCount;
        /// <summary>
        /// Number of states.
        /// </summary>
        private int stateCount;
        /// <summary>
        /// True if the state is an accept state.
        /// </summary>
        private bool[] acceptStates;
        /// <summary>
        /// The transition table: state index, alphabet index - target state index.
        /// </summary>
        private int[,] transitionTable;
        /// <summary>
        /// Stores only comment, no further information
        /// (this comment is used only for passing comment data).
        /// </summary>
        private string comment;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="alphabet">The alphabet.</param>
        /// <param name="stateCount">Number of states.</param>
        public DFA( Alphabet<T> alphabet, int stateCount )
        {
            // State 0 is always the start state. Every arc leads to state 0 and no state accepts,
            // so the new DFA rejects every word until arcs and accept states are set. A stateCount
            // of 0 fails CheckConsistency; a negative one throws at allocation.
            this.alphabet = alphabet;
            this.alphabetCount = alphabet.Count;
            this.stateCount = stateCount;
            this.acceptStates = new bool[ this.stateCount ];
            this.transitionTable = new int[ this.stateCount, this.alphabetCount ];
            for ( int state = 0; state < this.stateCount; state++ )
            {
                this.acceptStates[ state ] = false;
                for ( int tokenIndex = 0; tokenIndex < this.alphabetCount; tokenIndex++ )
                    this.transitionTable[ state, tokenIndex ] = 0;
            }
            this.comment = "";

            CheckConsistency();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dfaData">The DFA container.</param>
        public DFA( IDFAData<T> dfaData )
        {
            // The alphabet data goes through the IAlphabetData constructor, so it must already be
            // sorted and free of repeats.
            this.alphabet = new Alphabet<T>( dfaData );
            this.alphabetCount = this.alphabet.Count;
            this.stateCount = dfaData.GetDFAStateCountData();
            this.acceptStates = new bool[ this.stateCount ];
            this.transitionTable = new int[ this.stateCount, this.alphabetCount ];

            // Both strings are whitespace-separated integers. Runs of blanks and line breaks are
            // skipped.
            char[] separator = new char[] { ' ', '\t', '\r', '\n' };
            string[] acceptStatesString = dfaData.GetDFAAcceptStatesData()
                .Split( separator, StringSplitOptions.RemoveEmptyEntries );
            string[] transitionTableString = dfaData.GetDFATransitionTableData()
                .Split( separator, StringSplitOptions.RemoveEmptyEntries );

            // The table lists each state's row in turn, with one target per token in alphabet
            // order. Example: alphabet a, b with 2 states needs 4 numbers, and "1 0 1 1" means
            // 0-a->1, 0-b->0, 1-a->1, 1-b->1. Target ranges are checked later by CheckConsistency.
            // Non-numbers make int.Parse throw a FormatException.
            if ( transitionTableString.Length != this.alphabetCount * this.stateCount )
                throw new InvalidProgramException( "Invalid transition table." );
            for ( int state = 0; state < this.stateCount; state++ )
            {
                this.acceptStates[ state ] = false;
                for ( int tokenIndex = 0; tokenIndex < this.alphabetCount; tokenIndex++ )
                    this.transitionTable[ state, tokenIndex ] = int.Parse( transitionTableString[ this.alphabetCount * state + tokenIndex ] );
            }
            // This must run after the loop above, which clears every flag. Repeated indices are
            // harmless. An index outside 0..stateCount-1 throws an IndexOutOfRangeException.
            foreach ( string acceptStateString in acceptStatesString )
                this.acceptStates[ int.Parse( acceptStateString ) ] = true;

            this.comment = dfaData.GetDFACommentData();

            CheckConsistency();
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Create an accepting DFA.
        /// </summary>
        /// <param name="alphabet">The alphabet of the DFA.</param>
        /// <returns>The Accepting DFA.</returns>
        public static DFA<T> CreateAcceptingDFA( Alphabet<T> alphabet )
        {
            // A single state that loops to itself on every token, so every word is accepted,
            // including the empty word.
            DFA<T> dfa = new DFA<T>( alphabet, 1 );
            dfa.acceptStates[ 0 ] = true;
            return dfa;
        }

        /// <summary>
        /// Create an rejecting DFA.
        /// </summary>
        /// <param name="alphabet">The alphabet of the DFA.</param>
        /// <returns>The Rejecting DFA.</returns>
        public static DFA<T> CreateRejectingDFA( Alphabet<T> alphabet )
        {
            // The same single looping state, never accepting, so every word is rejected.
            DFA<T> dfa = new DFA<T>( alphabet, 1 );
            dfa.acceptStates[ 0 ] = false;
            return dfa;
        }

        /// <summary>
        /// Get the alphabet for IAlphabetData interface.
        /// </summary>
        /// <returns>The cloned alphabet data.</returns>
        public T[] GetAlphabetData()
        {
            return this.alphabet.GetAlphabetData();
        }

        /// <summary>
        /// Get the state count for IDFAData interface.
        /// </summary>
        public int GetDFAStateCountData()
        {
            return this.stateCount;
        }

        /// <summary>
        /// Get the accept states data for IDFAData interface.
        /// </summary>
        /// <returns>The accept states data (indices separated by space).</returns>
        public string GetDFAAcceptStatesData()
        {
            // This is the format the IDFAData constructor parses, for example "0 2", so new
            // DFA<T>(dfa) rebuilds an equal DFA.
            List<string> acceptDataList = new List<string>( this.stateCount );
            for ( int i = 0; i < this.stateCount; i++ )
                if ( this.acceptStates[ i ] )
                    acceptDataList.Add( i.ToString() );
            return string.Join( " ", acceptDataList.ToArray() );
        }

        /// <summary>
        /// Get the transition table for IDFAData interface.
        /// </summary>
        /// <returns>The transition table.</returns>
        public string GetDFATransitionTableData()
        {
            // Written row by row, one target per token in alphabet order, matching what the
            // IDFAData constructor reads.
            List<string> transitionDataList = new List<string>( this.stateCount * this.alphabetCount );
            for ( int i = 0; i < this.stateCount; i++ )
                for ( int j = 0; j < this.alphabetCount; j++ )
                    transitionDataList.Add( this.transitionTable[ i, j ].ToString() );
            return string.Join( " ", transitionDataList.ToArray() );
        }

        /// <summary>
        /// Get the comment for IDFAData interface.
        /// </summary>
        /// <returns>The DFA comment if there is one, "" if no comment.</returns>
        public string GetDFACommentData()
        {
            return this.comment;
        }

        /// <summary>
        /// Clone the DFA.
        /// </summary>
        /// <returns>The cloned DFA.</returns>
        public object Clone()
        {
            // The tables are copied, so the clone can be changed on its own. The alphabet is
            // shared because it is immutable.
            DFA<T> dfa = new DFA<T>( this.alphabet, this.stateCount );
            for ( int i = 0; i < dfa.stateCount; i++ )
            {
                dfa.acceptStates[ i ] = this.acceptStates[ i ];
                for ( int j = 0; j < dfa.alphabetCount; j++ )
                    dfa.transitionTable[ i, j ] = this.transitionTable[ i, j ];
            }
            dfa.comment = this.comment;

            return dfa;
        }

        /// <summary>
        /// Equals to another DFA.
        /// </summary>
        /// <param name="obj">The other DFA to compare to.</param>
        /// <returns>true if they are equal.</returns>
        public override bool Equals( object obj )
        {
            if ( obj is DFA<T> )
                return this.Equals( obj as DFA<T> );
            else
                return false;
        }

        /// <summary>
        /// Equals to another DFA.
        /// </summary>
        /// <param name="dfa">The other DFA to compare to.</param>
        /// <returns>true if they are equal.</returns>
        public bool Equals( DFA<T> dfa )
        {
            // Structural equality: the states must be numbered the same way, so two DFAs for one
            // language may differ here. FindConflictingWord tests language equivalence. The
            // comment is ignored.
            if ( !this.alphabet.Equals( dfa.alphabet ) )
                return false;
            if ( this.stateCount != dfa.stateCount )
                return false;

            for ( int s = 0; s < this.stateCount; s++ )
                if ( this.acceptStates[ s ] != dfa.acceptStates[ s ] )
                    return false;

            for ( int s = 0; s < this.stateCount; s++ )
                for ( int t = 0; t < this.alphabetCount; t++ )
                    if ( this.transitionTable[ s, t ] != dfa.transitionTable[ s, t ] )
                        return false;

            return true;
        }

        /// <summary>
        /// Calculate a hash code from the DFA data.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // Uses only fields that Equals compares, so equal DFAs hash equal.
            int hc = alphabet.GetHashCode();
            hc += alphabetCount * stateCount;
            for ( int s = 0; s < this.stateCount; s++ )
                if ( this.acceptStates[ s ] )
                    hc = 3 * hc + s;
            for ( int s = 0; s < this.stateCount; s++ )
                for ( int t = 0; t < this.alphabetCount; t++ )
                    hc = s * hc + t * this.transitionTable[ s, t ];
            return hc;
        }

        /// <summary>
        /// The alphabet.
        /// </summary>
        public Alphabet<T> Alphabet
        {
            get { return this.alphabet; }
        }

        /// <summary>
        /// The alphabet count.
        /// </summary>
        public int AlphabetCount
        {
            get { return this.alphabetCount; }
        }

        /// <summary>
        /// The state count.
        /// </summary>
        public int StateCount
        {
            get { return this.stateCount; }
        }

        /// <summary>
        /// The comment.
        /// </summary>
        public string Comment
        {
            get { return this.comment; }
            set { this.comment = value; }
        }

        /// <summary>
        /// Set accept state.
        /// </summary>
        /// <param name="stateIndex">The index of the accept state.</param>
        public void SetAcceptState( int stateIndex )
        {
            this.acceptStates[ stateIndex ] = true;
        }

        /// <summary>
        /// Set accept state value.
        /// </summary>
        /// <param name="stateIndex">The index of the accept state.</param>
        /// <param name="stateAccept">true or false if the state is accepting state. </param>
        public void SetAcceptState( int stateIndex, bool stateAccept )
        {
            this.acceptStates[ stateIndex ] = stateAccept;
        }

        /// <summary>
        /// Set the accept states.
        /// </summary>
        /// <param name="acceptStateList">An enumeration of the accept state indicies.</param>
        public void SetAcceptStates( IEnumerable<int> acceptStateList )
        {
            // Clearing first means the list replaces the accept states rather than adding to them.
            // Duplicates are harmless.
            for ( int i = 0; i < this.stateCount; i++ )
                this.acceptStates[ i ] = false;
            foreach ( int acceptState in acceptStateList )
                this.acceptStates[ acceptState ] = true;
        }

        /// <summary>
        /// Get an array with the indicies of the accepting states.
        /// </summary>
        /// <returns>The indicies of the accepting states.</returns>
        public int[] GetAcceptStates()
        {
            List<int> acceptStateList = new List<int>( this.stateCount );
            for ( int i = 0; i < this.stateCount; i++ )
                if ( this.acceptStates[ i ] )
                    acceptStateList.Add( i );
            return acceptStateList.ToArray();
        }

        /// <summary>
        /// Determine if a state is an accepting state.
        /// </summary>
        /// <param name="stateIndex">The index of the state.</param>
        /// <returns>true if it is an accepting state.</returns>
        public bool IsAcceptState( int stateIndex )
        {
            bool result = this.acceptStates[ stateIndex ];
            return result;
        }

        /// <summary>
        /// Set an arc of the transition function.
        /// </summary>
        /// <param name="fromState">The state index of the from state.</param>
        /// <param name="toState">The state index of the to state.</param>
        /// <param name="token">The token of the transition.</param>
        public void SetArc( int fromState, int toState, T token )
        {
            // A token outside the alphabet gives a negative index, and the table access throws.
            // toState is not range-checked here, since CheckConsistency runs only in the
            // constructors. The caller must keep it in 0..StateCount-1.
            int tokenIndex = alphabet.IndexOf( token );
            this.transitionTable[ fromState, tokenIndex ] = toState;
        }

        /// <summary>
        /// Set an arc of the transition function.
        /// </summary>
        /// <param name="fromState">The state index of the from state.</param>
        /// <param name="toState">The state index of the to state.</param>
        /// <param name="tokenIndex">The index of the token of the transition.</param>
        public void SetArcIndex( int fromState, int toState, int tokenIndex )
        {
            // The same rule applies: toState and tokenIndex must be in range.
            this.transitionTable[ fromState, tokenIndex ] = toState;
        }

        /// <summary>
        /// Get the to state of the from state with the token of the transition.
        /// </summary>
        /// <param name="fromState">The state index of the from state.</param>
        /// <param name="token">The token of the transition.</param>
        /// <returns>The index of the to state.</returns>
        public int GetArc( int fromState, T token )
        {
            int tokenIndex = alphabet.IndexOf( token );
            int toState = this.transitionTable[ fromState, tokenIndex ];
            return toState;
        }

        /// <summary>
        /// Get the to state of the from state with the token of the transition.
        /// </summary>
        /// <param name="fromState">The state index of the from state.</param>
        /// <param name="tokenIndex">The index of the token of the transition.</param>
        /// <returns>The index of the to state.</returns>
        public int GetArcIndex( int fromState, int tokenIndex )
        {
            int toState = this.transitionTable[ fromState, tokenIndex ];
            return toState;
        }

        /// <summary>
        /// Get the final state after reading the word (the string of tokens) from state 0.
        /// The empty word transits to state 0.
        /// </summary>
        /// <param name="tokens">A string of tokens.</param>
        /// <returns>The final state index.</returns>
        public int Transition( IEnumerable<T> tokens )
        {
            // State 0 is the start state, so the empty word ends there. A token outside the
            // alphabet throws.
            int fromState = 0;
            foreach ( T token in tokens )
                fromState = GetArc( fromState, token );
            return fromState;
        }

        /// <summary>
        /// Decide whether the word (tokens) is accepted or rejected.
        /// </summary>
        /// <param name="tokens">A string of tokens.</param>
        /// <returns>true if the word is accepted.</returns>
        public bool Decide( IEnumerable<T> tokens )
        {
            // The empty word is accepted exactly when state 0 accepts.
            bool toState = this.acceptStates[ this.Transition( tokens ) ];
            return toState;
        }

        /// <summary>
        /// Normalize the DFA.
        /// Erase unreachable state.
        /// </summary>
        /// <returns>The normalized DFA.</returns>
        public DFA<T> Normalize()
        {
            // Breadth-first search from state 0, renumbering reachable states in order of
            // discovery. State 0 stays 0 and unreachable states drop out. Example: with 0-a->2,
            // 2-a->0 and state 1 unreachable, old 2 becomes 1 and the result has 2 states.
            int index;
            int pos = 0;
            int k = 0;
            // Arr maps an old state to its new index, where 0 means not yet numbered. This works
            // because only old state 0 has new index 0.
            List<int> Arr = new List<int>( this.stateCount );
            List<int> state = new List<int>( this.stateCount );
            List<int> NewAcceptState = new List<int>( this.stateCount );
            // At most stateCount states are reachable, so the full size always fits.
            int[ , ] Tab = new int[ this.stateCount, this.alphabetCount ];

            for ( int i = 0; i < this.stateCount; i++ )
                Arr.Add( 0 );
            state.Add( 0 );

            // pos is the next discovered state to process and k is the highest index handed out.
            // The loop ends when every discovered state is processed, leaving pos as the number of
            // reachable states.
            while ( pos <= k )
            {
                index = state[ pos ];
                // The flag is stored under the new index.
                if ( this.acceptStates[ index ] )
                    NewAcceptState.Add( pos );
                for ( int i = 0; i < this.alphabetCount; i++ )
                {
                    // Arcs into old state 0 map straight to new 0. Without this, Arr[0] == 0 would
                    // look unnumbered and state 0 would be queued again under a new index.
                    if ( this.transitionTable[ index, i ] == 0 )
                        Tab[ pos, i ] = 0;
                    else
                    {
                        if ( Arr[ this.transitionTable[ index, i ] ] == 0 )
                        {
                            Arr[ this.transitionTable[ index, i ] ] = ++k;
                            state.Add( this.transitionTable[ index, i ] );
                        }
                        Tab[ pos, i ] = Arr[ this.transitionTable[ index, i ] ];
                    }
                }
                pos++;
            }

            // pos >= 1 because state 0 is always reached, so this construction passes
            // CheckConsistency.
            DFA<T> dfa = new DFA<T>( this.alphabet, pos );

            foreach ( int i in NewAcceptState )
                dfa.acceptStates[ i ] = true;

            for ( int i = 0; i < pos; i++ )
                for ( int j = 0; j < this.alphabetCount; j++ )
                    dfa.transitionTable[ i, j ] = Tab[ i, j ];

            return dfa;
        }

        /// <summary>
        /// Erase the states which are equivalent with other states. 
        /// </summary>
        public DFA<T> EraseEquivalentStates()
        {
            // Partition refinement: states start split by acceptance, and classes are split by the
            // classes of their successors until the number of classes stops growing. Unreachable
            // states are not removed; Normalize does that.
            int[] state1 = new int[ this.stateCount ];
            int[] state2 = new int[ this.stateCount ];
            SortedDictionary<GenericString<int>, int> dic = new SortedDictionary<GenericString<int>, int>();


            int acState;
            int nonAcState;
            // The class of state 0 gets the number 0, matching the first-occurrence numbering used
            // below.
            if ( this.acceptStates[ 0 ] )
            {
                acState = 0;
                nonAcState = 1;
            }
            else
            {
                acState = 1;
                nonAcState = 0;
            }
            for ( int i = 0; i < this.stateCount; i++ )
            {
                if ( this.acceptStates[ i ] )
                    state1[ i ] = acState;
                else
                    state1[ i ] = nonAcState;
                state2[ i ] = 0;
            }
            // Starting at 2 lets one round run even when every state has the same acceptance. That
            // round then finds 1 class and stops.
            int partitionCount = 2;
            int previousPartitionCount = 0;
            while ( partitionCount > previousPartitionCount )
            {
                previousPartitionCount = partitionCount;
                partitionCount = 0;
                dic.Clear();
                // Numbers are handed out in order of first occurrence by state index, so state 0
                // always gets class 0 and stays the start state. The signature includes the
                // state's own class, so classes only split and the count never drops.
                for ( int i = 0; i < this.stateCount; i++ )
                {
                    // The signature is the state's own class, then the class reached on each
                    // token. Example with 2 tokens: a state in class 1 going to classes 0 and 1
                    // gets 1, 0, 1.
                    int[] signature = new int[ this.alphabetCount + 1 ];
                    signature[ 0 ] = state1[ i ];
                    for ( int j = 0; j < this.alphabetCount; j++ )
                        signature[ j + 1 ] = state1[ this.transitionTable[ i, j ] ];
                    GenericString<int> sig = GenericString<int>.Wrap( signature );
                    if ( !dic.ContainsKey( sig ) )
                        dic.Add( sig, partitionCount++ );
                    state2[ i ] = dic[ sig ];
                }
                // After the swap, state1 holds the latest classes.
                int[] tmp = state1;
                state1 = state2;
                state2 = tmp;
            }

            // Once the count stops growing the partition is unchanged, so the first-occurrence
            // numbering repeats. The classes inside the last round's keys therefore match state1.
            DFA<T> dfa = new DFA<T>( this.alphabet, partitionCount );
            // States in one class share acceptance, because the first split was by acceptance.
            for ( int i = 0; i < this.stateCount; i++ )
                if ( this.acceptStates[ i ] )
                    dfa.acceptStates[ state1[ i ] ] = true;
            // sig[0] is a class and sig[i + 1] is its target on token i.
            foreach ( GenericString<int> sig in dic.Keys )
            {
                for ( int i = 0; i < this.alphabetCount; i++ )
                    dfa.transitionTable[ sig[ 0 ], i ] = sig[ i + 1 ];
            }

            return dfa;
        }

        /// <summary>
        /// Checks if the two DFAs are equivalent and if not,
        /// returns a word, which is accepted by exactly one automaton.
        /// </summary>
        /// <param name="dfa">The DFA to compare to.</param>
        /// <returns>The conflicting word if exists. null if the dfas are equivalent</returns>
        public GenericString<T> FindConflictingWord( DFA<T> dfa )
        {
            return FindConflictingWord( this, dfa );
        }
        /// <summary>
        /// Get a readable string (table of the DFA).
        /// </summary>
        /// <returns>A readable string (table of the DFA).</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder( 512 );

            // Header row: blank space for the marker and state columns, then each token
            // right-aligned in width 5.
            sb.Append( "   \t     " );
            foreach ( T c in this.alphabet )
                sb.Append( String.Format( "{0,5}", c.ToString() ) );

            for ( int i = 0; i < this.stateCount; i++ )
            {
                string s = null;
                // Row marker: "->" for start state 0, "<-" for an accepting state, "<->" for both.
                if ( this.acceptStates[ i ] )
                {
                    if ( i == 0 )
                        s = "\r\n<->\t";
                    else
                        s = "\r\n<- \t";
                }
                else
                {
                    if ( i == 0 )
                        s = "\r\n ->\t";
                    else
                        s = "\r\n   \t";
                }
                sb.Append( s );
                sb.Append( String.Format( "{0,5}", i.ToString() ) );
                for ( int j = 0; j < this.alphabetCount; j++ )
                    sb.Append( String.Format( "{0,5}", this.transitionTable[ i, j ] ) );
            }

            return sb.ToString();
        }

        /// <summary>
        /// Check the consistency of the object.
        /// Throw exceptions if the consistency will be violated.
        /// </summary>
        private void CheckConsistency()
        {
            // State 0 must exist as the start state.
            if ( !( this.stateCount > 0 ) )
            {
                throw new InvalidProgramException( "The DFA must contain at least one state." );
            }
            for ( int state = 0; state < this.stateCount; state++ )
            {
                for ( int tokenIndex = 0; tokenIndex < this.alphabetCount; tokenIndex++ )
                {
                    // Every target must name an existing state, so Transition never leaves the
                    // table.
                    if ( this.transitionTable[ state, tokenIndex ] < 0 || this.transitionTable[ state, tokenIndex ] >= this.stateCount )
                    {
                        throw new InvalidProgramException( "Invalid transition table." );
                    }
                }
            }
        }

        /// <summary>
        /// Checks if the two DFAs are equivalent and if not,
        /// returns a word, which is accepted by exactly one automaton.
        /// </summary>
        /// <param name="dfa1">The first DFA.</param>
        /// <param name="dfa2">The second DFA.</param>
        /// <returns>The conflicting word if exists. null if the dfas are equivalent</returns>
        public static GenericString<T> FindConflictingWord( DFA<T> dfa1, DFA<T> dfa2 )
        {
            // Different alphabets also give null, the same result as equivalent DFAs.
            if ( !dfa1.alphabet.Equals( dfa2.alphabet ) )
                return null;

            Alphabet<T> alphabet = dfa1.alphabet;
            int alphabetCount = dfa1.alphabetCount;
            // Breadth-first search over pairs of states reached by the same word, starting from
            // both start states. Each pair keeps the first word that reached it, so the returned
            // word is a shortest one. At most stateCount1 * stateCount2 pairs are visited.
            SortedDictionary<StatePair, T[]> alreadyVisited = new SortedDictionary<StatePair, T[]>();
            Queue<StatePair> waiting = new Queue<StatePair>( dfa1.stateCount * dfa2.stateCount );
            StatePair start = new StatePair( 0, 0 );
            alreadyVisited.Add( start, new T[ 0 ] );
            waiting.Enqueue( start );
            while ( waiting.Count > 0 )
            {
                StatePair pair = waiting.Dequeue();
                T[] word = alreadyVisited[ pair ];
                bool accept1 = dfa1.acceptStates[ pair.state1 ];
                bool accept2 = dfa2.acceptStates[ pair.state2 ];
                // Exactly one DFA accepts the word that led here. For the start pair, this is the
                // empty word.
                if ( accept1 != accept2 )
                    return GenericString<T>.Wrap( word );
                for ( int t = 0; t < alphabetCount; t++ )
                {
                    StatePair newPair = new StatePair( dfa1.transitionTable[ pair.state1, t ], dfa2.transitionTable[ pair.state2, t ] );
                    // A visited pair is skipped; a word no longer than this one already reached
                    // it.
                    if ( !alreadyVisited.ContainsKey( newPair ) )
                    {
                        T[] newWord = new T[ word.Length + 1 ];
                        word.CopyTo( newWord, 0 );
                        newWord[ word.Length ] = alphabet[ t ];
                        alreadyVisited.Add( newPair, newWord );
                        waiting.Enqueue( newPair );
                    }
                }
            }
            // Every reachable pair agrees on acceptance, so the two languages are equal.
            return null;
        }

        /// <summary>
        /// Holds a pair of two states from two dfas like in the find conflicting word algorithm.
        /// </summary>
        private struct StatePair : IComparable<StatePair>
        {
            /// <summary>
            /// A state of the first DFA.
            /// </summary>
            public int state1;
            /// <summary>
            /// A state of the second DFA.
            /// </summary>
            public int state2;

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="state1">A state of the first DFA.</param>
            /// <param name="state2">A state of the second DFA.</param>
            public StatePair( int state1, int state2 )
            {
                this.state1 = state1;
                this.state2 = state2;
            }

            /// <summary>
            /// Compares to StatePair-s.
            /// </summary>
            /// <param name="other">Other StatePair.</param>
            /// <returns>-1 if less, 1 if greater, 0 if the same.</returns>
            public int CompareTo( StatePair other )
            {
                // Orders by state1, then by state2, as SortedDictionary needs. The subtraction
                // cannot overflow, because both values are non-negative state indices.
                if ( this.state1 == other.state1 )
                    return this.state2 - other.state2;
                else
                    return this.state1 - other.state1;
            }
        }
        #endregion Methods
    }
}
