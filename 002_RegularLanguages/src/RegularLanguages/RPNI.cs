namespace RegularLanguages
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows.Forms;

    /// <summary>
    /// Passive learner that uses positive and negative data samples to learn a deterministic finite-state automaton.
    /// </summary>
    /// <typeparam name="T">The type of the symbols of the alphabet.</typeparam>
    public sealed class RPNI<T> : IRPNIData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        private Alphabet<T> alphabet;
        private PositiveNegativeSamples<T> positiveNegativeSamples;
        /// <summary>
        /// Every prefix of a positive sample, mapped to true exactly when that prefix is itself a
        /// positive sample.
        /// </summary>
        private SortedDictionary<GenericString<T>, bool> positivePrefixes;
        private int alphabetCount;


        /// <summary>
        /// Number of states to construct the DFA.
        /// </summary>
        private int stateCount;


        /// <summary>
        /// Represents prefix tree.
        /// </summary>
        private int[,] prefixTree;


        /// <summary>
        /// Accept states for the prefix tree.
        /// </summary>
        private bool[] acceptState;


        /// <summary>
        /// Initializes a new instance of the RPNI class.
        /// </summary>
        /// <param name="alphabet">The Alphabet.</param>
        public RPNI(Alphabet<T> alphabet)
        {
            this.alphabet = alphabet;
            this.positiveNegativeSamples = new PositiveNegativeSamples<T>(this.alphabet, PositiveNegativeSamplesOptions.AllSamplesEnabled);
            this.positivePrefixes = null;
            this.alphabetCount = alphabet.Count;
            this.stateCount = 0;
            this.prefixTree = null;
            this.CheckConsistency();
        }


        /// <summary>
        /// Initializes a new instance of the RPNI class.
        /// </summary>
        /// <param name="rpniData">RPNI interface to get serialization data from.</param>
        public RPNI(IRPNIData<T> rpniData)
        {
            this.alphabet = new Alphabet<T>(rpniData);
            this.positiveNegativeSamples = new PositiveNegativeSamples<T>(rpniData);
            this.positivePrefixes = null;
            this.alphabetCount = alphabet.Count;
            this.stateCount = 0;
            this.prefixTree = null;
            this.CheckConsistency();
        }


        /// <summary>
        /// Returns Alphabet data.
        /// </summary>
        /// <returns>Alphabet data.</returns>
        public T[] GetAlphabetData()
        {
            return this.alphabet.GetAlphabetData();
        }


        /// <summary>
        /// Returns PositiveNegativeSamples options.
        /// </summary>
        /// <returns>PositiveNegativeSamples options.</returns>
        public PositiveNegativeSamplesOptions GetPNSamplesOptions()
        {
            return this.positiveNegativeSamples.GetPNSamplesOptions();
        }


        /// <summary>
        /// Returns positive samples data.
        /// </summary>
        /// <returns>Positive samples data.</returns>
        public SampleData<T>[] GetPositiveSamplesData()
        {
            return this.positiveNegativeSamples.GetPositiveSamplesData();
        }


        /// <summary>
        /// Returns negative samples data.
        /// </summary>
        /// <returns>Negative samples data.</returns>
        public SampleData<T>[] GetNegativeSamplesData()
        {
            return this.positiveNegativeSamples.GetNegativeSamplesData();
        }


        /// <summary>
        /// Returns comment data.
        /// </summary>
        /// <returns>Comment data.</returns>
        public string GetPNSamplesCommentData()
        {
            return this.positiveNegativeSamples.GetPNSamplesCommentData();
        }


        /// <summary>
        /// Gets the alphabet for this RPNI.
        /// </summary>
        public Alphabet<T> Alphabet
        {
            [DebuggerHidden]
            get
            {
                return this.alphabet;
            }
        }


        /// <summary>
        /// Gets the positive and negative samples for this RPNI.
        /// </summary>
        public PositiveNegativeSamples<T> Samples
        {
            [DebuggerHidden]
            get
            {
                return this.positiveNegativeSamples;
            }

            set
            {
                this.alphabet.CheckAlphabet(value.Alphabet);
                this.positiveNegativeSamples = value;
            }
        }


        /// <summary>
        /// Gets Conjecture (deterministic finite-state automaton) for current data.
        /// </summary>
        public DFA<T> Conjecture
        {
            get
            {
                List<GenericString<T>> positiveList = new List<GenericString<T>>(32);
                List<GenericString<T>> negativeList = new List<GenericString<T>>(32);
                positiveList.AddRange(this.positiveNegativeSamples.PositiveSamples);
                negativeList.AddRange(this.positiveNegativeSamples.NegativeSamples);
                // With no negatives, accepting everything matches the data; with negatives but no
                // positives, rejecting everything does. The checks must stay in this order because
                // both lists can be empty, and then the result is the accepting DFA.
                if (negativeList.Count == 0)
                {
                    return DFA<T>.CreateAcceptingDFA(this.alphabet);
                }
                else if (positiveList.Count == 0)
                {
                    return DFA<T>.CreateRejectingDFA(this.alphabet);
                }

                this.SetPositivePrefixes(positiveList);
                this.SetPrefixTree();
                DisjointSet ds = new DisjointSet(this.stateCount);
                DFA<T> result = this.GetDFA(ds);

                // States are tried in pair order (1,0), (2,0), (2,1), and so on. Each merge is
                // made on a copy, closed under determinism, and kept only if no negative sample
                // becomes accepted.
                for (int state1 = 1; state1 < this.stateCount; state1++)
                {
                    for (int state2 = 0; state2 < state1; state2++)
                    {
                        DisjointSet dsLocal = ds.Clone() as DisjointSet;
                        dsLocal.Union(state1, state2);
                        this.DeterministicMerge(dsLocal);
                        DFA<T> dfa = this.GetDFA(dsLocal);
                        bool valid = true;
                        foreach (GenericString<T> negative in negativeList)
                        {
                            if (dfa.Decide(negative))
                            {
                                valid = false;
                                break;
                            }
                        }

                        if (valid)
                        {
                            ds = dsLocal;
                            result = dfa;
                        }
                    }
                }

                result.Comment = this.positiveNegativeSamples.Comment;
                return result;
            }
        }


        /// <summary>
        /// Gets Conjecture (deterministic finite-state automaton) for current data.
        /// <para>This is a prefix tree, will be a deterministic finite-state automata, that accept positive samples.</para>
        /// </summary>
        public DFA<T> PrefixTree
        {
            get
            {
                List<GenericString<T>> positiveList = new List<GenericString<T>>(32);
                List<GenericString<T>> negativeList = new List<GenericString<T>>(32);
                positiveList.AddRange(this.positiveNegativeSamples.PositiveSamples);
                negativeList.AddRange(this.positiveNegativeSamples.NegativeSamples);
                if (negativeList.Count == 0)
                {
                    return DFA<T>.CreateAcceptingDFA(this.alphabet);
                }
                else if (positiveList.Count == 0)
                {
                    return DFA<T>.CreateRejectingDFA(this.alphabet);
                }

                this.SetPositivePrefixes(positiveList);
                this.SetPrefixTree();
                DisjointSet ds = new DisjointSet(this.stateCount);

                return this.GetDFA(ds);
            }
        }


        /// <summary>
        /// Sets prefixes for positive samples in positivePrefixes.
        /// </summary>
        /// <param name="positiveSamples">Positive samples.</param>
        private void SetPositivePrefixes(IEnumerable<GenericString<T>> positiveSamples)
        {
            this.positivePrefixes = new SortedDictionary<GenericString<T>, bool>();
            int index;
            GenericString<T> substr;
            foreach (GenericString<T> positive in positiveSamples)
            {
                // Adds the strict prefixes, from the empty word up to length-1; a prefix is stored
                // as false only if it is not yet a key, so an earlier true is never overwritten.
                for (index = 0; index < positive.Length; index++)
                {
                    substr = positive.SubString(index);
                    if (!this.positivePrefixes.ContainsKey(substr))
                    {
                        this.positivePrefixes[substr] = false;
                    }
                }

                // The full sample is marked as accepted, which also changes a false left by a
                // longer sample into true.
                this.positivePrefixes[positive] = true;
            }
        }


        /// <summary>
        /// Creates the prefix tree from positivePrefixes.
        /// <para>The result is the prefixTree array.</para>
        /// </summary>
        private void SetPrefixTree()
        {
            // One state per distinct prefix. The dictionary is sorted, so each prefix is visited
            // after its own prefixes, and the empty word, which comes first, gets state 0.
            this.stateCount = this.positivePrefixes.Count;
            this.prefixTree = new int[this.stateCount, this.alphabetCount];
            this.acceptState = new bool[this.stateCount];

            #region (Initializing)
            for (int i = 0; i < this.stateCount; i++)
            {
                for (int j = 0; j < this.alphabetCount; j++)
                {
                    this.prefixTree[i, j] = this.stateCount;
                }
            }

            for (int i = 0; i < this.stateCount; i++)
            {
                this.acceptState[i] = false;
            }
            #endregion

            int count = 0;
            int index;
            foreach (KeyValuePair<GenericString<T>, bool> pair in this.positivePrefixes)
            {
                index = 0;
                foreach (T letter in pair.Key)
                {
                    if (this.prefixTree[index, this.alphabet.IndexOf(letter)] == this.stateCount)
                    {
                        // States are numbered in order of first visit; count ends at stateCount -
                        // 1 because every prefix brings exactly one new node.
                        this.prefixTree[index, this.alphabet.IndexOf(letter)] = ++count;
                    }

                    index = this.prefixTree[index, this.alphabet.IndexOf(letter)];
                }

                this.acceptState[index] = pair.Value;
            }
        }


        /// <summary>
        /// Returns conflict pair for DisjointSet which contains indices of vertices that cause nondeterminism, or null if no such exists.
        /// </summary>
        /// <param name="disjointSet">DisjointSet for representing state classes.</param>
        /// <returns>Conflict pair for DisjointSet which contains indices of vertices that cause nondeterminism, or null if no such exists.</returns>
        private ConflictPair GetConflictPair(DisjointSet disjointSet)
        {
            int[,] conflict = new int[this.stateCount, this.alphabetCount];

            #region (Initializing)
            int index = 0;
            while (index < this.stateCount)
            {
                for (int k = 0; k < this.alphabetCount; k++)
                {
                    conflict[index, k] = this.stateCount;
                }

                index++;
            }
            #endregion

            // For each class and letter, this records the first target class met. A second,
            // different target means two states in one class disagree, and the two target classes
            // must be merged.
            for (int i = 0; i < this.stateCount; i++)
            {
                int si = disjointSet.Find(i);
                for (int k = 0; k < this.alphabetCount; k++)
                {
                    int j = this.prefixTree[i, k];
                    if (j != this.stateCount)
                    {
                        int sj = disjointSet.Find(j);
                        int conk = conflict[si, k];
                        if (conk == this.stateCount)
                        {
                            conflict[si, k] = sj;
                        }
                        else if (sj != conk)
                        {
                            return new ConflictPair(conk, sj);
                        }
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Merges vertices together to achieve determinism.
        /// </summary>
        /// <param name="disjointSet">DisjointSet to merge together.</param>
        private void DeterministicMerge(DisjointSet disjointSet)
        {
            bool found = false;
            // Each union lowers the number of classes by at least one, so the loop ends after at
            // most stateCount - 1 merges.
            while (!found)
            {
                ConflictPair cPair = this.GetConflictPair(disjointSet);
                if (cPair == null)
                {
                    found = true;
                }
                else
                {
                    disjointSet.Union(cPair.x, cPair.y);
                }
            }
        }


        /// <summary>
        /// Constructs the DFA from the DisjointSet.
        /// </summary>
        /// <param name="disjointSet">The DisjointSet.</param>
        /// <returns>The constructed DFA.</returns>
        private DFA<T> GetDFA(DisjointSet disjointSet)
        {
            // The extra state at index stateCount is a sink; every arc points there first, and a
            // real arc replaces it.
            DFA<T> result = new DFA<T>(this.alphabet, this.stateCount + 1);
            int[] rep = new int[this.stateCount + 1];

            #region (Initializing)
            for (int i = 0; i <= this.stateCount; i++)
            {
                rep[i] = i;
            }

            // this.stateCount is a phony state so no need to make it 0.
            int indexZero = disjointSet.Find(0);
            rep[indexZero] = 0;
            rep[0] = indexZero;
            int index = 0;
            while (index <= this.stateCount)
            {
                for (int j = 0; j < this.alphabetCount; j++)
                {
                    result.SetArc(index, this.stateCount, this.alphabet[j]);
                }

                index++;
            }
            #endregion

            index = 0;
            while (index < this.stateCount)
            {
                int source = rep[disjointSet.Find(index)];
                if (this.acceptState[index])
                {
                    result.SetAcceptState(source);
                }

                for (int j = 0; j < this.alphabetCount; j++)
                {
                    int target = this.prefixTree[index, j];
                    if (target != this.stateCount)
                    {
                        int targetRepresentative = rep[disjointSet.Find(target)];
                        int arcTo = result.GetArc(source, this.alphabet[j]);
                        if (arcTo == this.stateCount)
                        {
                            result.SetArc(source, targetRepresentative, this.alphabet[j]);
                        }
                        else if (targetRepresentative != arcTo)
                        {
                            // Only reachable if conflicts remain, that is, when this is called
                            // without DeterministicMerge on a set with merges.
                            throw new Exception("Cannot return nondeterministic finite-state automaton.");
                        }
                    }
                }

                index++;
            }

            return result.Normalize();
        }


        /// <summary>
        /// Checks consistency. Throws an exception if the class is constructed wrong.
        /// </summary>
        [DebuggerHidden]
        private void CheckConsistency()
        {
            this.alphabet.CheckAlphabet(this.positiveNegativeSamples.Alphabet);
        }


        /// <summary>
        /// Holds two nondeterministic same labeled edges in prefix tree;
        /// x, and y.
        /// </summary>
        private class ConflictPair
        {
            /// <summary>
            /// The x element.
            /// </summary>
            public int x;


            /// <summary>
            /// The y element.
            /// </summary>
            public int y;


            /// <summary>
            /// Initializes a new instance of the ConflictPair class.
            /// </summary>
            /// <param name="x">The x element.</param>
            /// <param name="y">The y element.</param>
            public ConflictPair(int x, int y)
            {
                this.x = x;
                this.y = y;
            }
        }
    }
}
