namespace RegularLanguages
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Linq;

    /// <summary>
    /// Active learner that uses queries to learn a deterministic finite-state automaton.
    /// </summary>
    /// <typeparam name="T">The type of the symbols of the alphabet.</typeparam>
    public sealed class LStar<T> : ILStarData<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// The observation table: prefixes are its rows, postfixes its columns, and each cell is
        /// the knowledge base's answer for prefix + postfix.
        /// </summary>
        private Alphabet<T> alphabet;
        private List<GenericString<T>> prefixes;
        private List<GenericString<T>> postfixes;
        private KnowledgeBase<T> knowledgeBase;
        /// <summary>
        /// Words the table needs but the knowledge base does not yet hold; while this list is
        /// non-empty no step of the learner runs.
        /// </summary>
        private List<GenericString<T>> unknownWords;
        /// <summary>
        /// Row vectors keyed by prefix; they are valid only for the current postfix list, so adding
        /// a postfix must clear this cache.
        /// </summary>
        private SortedDictionary<GenericString<T>, GenericString<bool>> rowCache;
        private DFA<T> dfaCache;
        private bool canConjecture;


        /// <summary>
        /// Initializes a new instance of the LStar class.
        /// </summary>
        /// <param name="alphabet">The Alphabet.</param>
        public LStar(Alphabet<T> alphabet)
        {
            this.alphabet = alphabet;
            this.prefixes = new List<GenericString<T>>(this.alphabet.Count + 1);
            this.postfixes = new List<GenericString<T>>();
            this.knowledgeBase = new KnowledgeBase<T>(this.alphabet);
            // Additions trigger an incremental Update, while every other change rebuilds the table
            // from scratch.
            this.knowledgeBase.KnowledgeBaseChanged += new KnowledgeBaseChangedEventHandler(this.LStar_OnKnowledgeBaseChanged);
            this.unknownWords = new List<GenericString<T>>(this.alphabet.Count + 1);
            this.rowCache = new SortedDictionary<GenericString<T>, GenericString<bool>>();
            // Initialize seeds the empty prefix and empty postfix and asks for the empty word and
            // every one-letter word, which are the cells of the starting table.
            this.Initialize();
            this.CheckConsistency();
        }


        /// <summary>
        /// Initializes a new instance of the LStar class.
        /// </summary>
        /// <param name="lstarData">LStar interface to get serialization data from.</param>
        public LStar(ILStarData<T> lstarData)
        {
            this.alphabet = new Alphabet<T>(lstarData);
            this.prefixes = new List<GenericString<T>>(this.alphabet.Count + 1);
            this.postfixes = new List<GenericString<T>>();
            this.unknownWords = new List<GenericString<T>>(this.alphabet.Count + 1);
            this.rowCache = new SortedDictionary<GenericString<T>, GenericString<bool>>();
            this.Initialize();
            // The setter subscribes to the new knowledge base and rebuilds, so it must run after
            // Initialize has created the lists it fills.
            this.KnowledgeBase = new KnowledgeBase<T>(lstarData);
            // Loaded data must be complete enough to close the table; otherwise the object is
            // rejected rather than left without a conjecture.
            if (!this.CanConjecture)
            {
                throw new InvalidProgramException("Invalid LStar data provider: Conjecture cannot be constructed.");
            }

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
        /// Returns KnowledgeBase data.
        /// </summary>
        /// <returns>KnowledgeBase data.</returns>
        public WordAcceptData<T>[] GetKnowledgeBaseData()
        {
            return this.knowledgeBase.GetKnowledgeBaseData();
        }


        /// <summary>
        /// Returns KnowledgeBase comment data.
        /// </summary>
        /// <returns>KnowledgeBase comment data.</returns>
        public string GetKnowledgeBaseCommentData()
        {
            return this.knowledgeBase.GetKnowledgeBaseCommentData();
        }


        /// <summary>
        /// Gets the alphabet for this LStar.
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
        /// Gets the sorted prefixes list.
        /// </summary>
        public ReadOnlyCollection<GenericString<T>> Prefixes
        {
            get
            {
                return new ReadOnlyCollection<GenericString<T>>(this.prefixes);
            }
        }


        /// <summary>
        /// Gets the sorted postfixes list.
        /// </summary>
        public ReadOnlyCollection<GenericString<T>> Postfixes
        {
            get
            {
                return new ReadOnlyCollection<GenericString<T>>(this.postfixes);
            }
        }


        /// <summary>
        /// Gets or sets KnowledgeBase for this LStar.
        /// </summary>
        public KnowledgeBase<T> KnowledgeBase
        {
            [DebuggerHidden]
            get
            {
                return this.knowledgeBase;
            }

            set
            {
                // The replacement must use the same alphabet; this check runs before any field
                // changes, so a mismatch leaves the old knowledge base in place.
                this.alphabet.CheckAlphabet(value.Alphabet);
                // The handler is removed from a previous knowledge base, so that one can no longer
                // trigger rebuilds of this learner.
                if (this.knowledgeBase != null)
                {
                    this.knowledgeBase.KnowledgeBaseChanged -= new KnowledgeBaseChangedEventHandler(this.LStar_OnKnowledgeBaseChanged);
                }

                this.knowledgeBase = value;
                this.knowledgeBase.KnowledgeBaseChanged += new KnowledgeBaseChangedEventHandler(this.LStar_OnKnowledgeBaseChanged);
                this.Rebuild();
            }
        }


        /// <summary>
        /// Gets the sorted unknown words list.
        /// </summary>
        public ReadOnlyCollection<GenericString<T>> UnknownWords
        {
            [DebuggerHidden]
            get
            {
                return new ReadOnlyCollection<GenericString<T>>(this.unknownWords);
            }
        }


        /// <summary>
        /// Gets a value indicating whether Conjecture can be made.
        /// <para>Returns true, if the Conjecture (deterministic finite-state automaton)
        /// can be constructed from the current data.</para>
        /// </summary>
        public bool CanConjecture
        {
            [DebuggerHidden]
            get
            {
                return this.canConjecture;
            }
        }


        /// <summary>
        /// Gets the Conjecture (deterministic finite-state automaton) for current data, if it can be constructed.
        /// </summary>
        public DFA<T> Conjecture
        {
            get
            {
                // Conjecture is null until CanConjecture is true.
                if (!this.canConjecture)
                {
                    return null;
                }

                this.dfaCache.Comment = this.knowledgeBase.Comment;
                return this.dfaCache;
            }
        }


        /// <summary>
        /// This method executes everytime the KnowledgeBase change to stay consistency.
        /// </summary>
        /// <param name="knowledgeBaseChangeType">The occurred KnowledgeBase change.</param>
        private void LStar_OnKnowledgeBaseChanged(KnowledgeBaseChangeType knowledgeBaseChangeType)
        {
            switch (knowledgeBaseChangeType)
            {
                case KnowledgeBaseChangeType.KnowledgeAdded:
                    this.Update();
                    break;

                case KnowledgeBaseChangeType.KnowledgeModified:
                case KnowledgeBaseChangeType.KnowledgeBaseSorted:
                default:
                    this.Rebuild();
                    break;
            }
        }


        /// <summary>
        /// Removes current knowledge, and tries to rebuild conjecture from zero.
        /// <para>Returns true, if the conjecture can be constructed from the new KnowledgeBase.</para>
        /// </summary>
        /// <returns>If the conjecture can be constructed from the new KnowledgeBase.</returns>
        public bool Rebuild()
        {
            // Initialize clears the cached DFA, so Conjecture stays unusable until Update succeeds
            // again.
            this.Initialize();
            return this.Update();
        }


        /// <summary>
        /// Empties internal fields.
        /// </summary>
        private void Initialize()
        {
            this.prefixes.Clear();
            this.postfixes.Clear();
            // The empty word is always the first prefix and the first postfix, so element 0 of
            // every row is the answer for the prefix itself; UpdateConjecture relies on this to
            // mark accept states.
            this.prefixes.Add(GenericString<T>.EmptyWord);
            this.postfixes.Add(GenericString<T>.EmptyWord);
            this.rowCache.Clear();
            this.unknownWords.Clear();
            this.unknownWords.Add(GenericString<T>.EmptyWord);
            foreach (T c in this.alphabet)
            {
                this.unknownWords.Add(GenericString<T>.Wrap(c));
            }

            this.dfaCache = null;
            this.canConjecture = false;
        }


        /// <summary>
        /// Gets row vector.
        /// </summary>
        /// <param name="prefix">The prefix.</param>
        /// <returns>Row vector of boolean values.</returns>
        private GenericString<bool> GetRowVector(GenericString<T> prefix)
        {
            if (this.rowCache.ContainsKey(prefix))
            {
                return this.rowCache[prefix];
            }
            else
            {
                int index = 0;
                bool[] join = new bool[this.postfixes.Count];
                foreach (GenericString<T> post in this.postfixes)
                {
                    // The indexer is used here because NewPrefix and NewPostfix have already
                    // queued every prefix + postfix the knowledge base did not hold, and Update
                    // runs steps only once that queue is empty.
                    join[index++] = this.knowledgeBase[prefix + post];
                }

                GenericString<bool> result = GenericString<bool>.Wrap(join);
                this.rowCache.Add(prefix, result);
                return result;
            }
        }


        /// <summary>
        /// Adds new prefix.
        /// <para>New entry in unknownWords is added.</para>
        /// </summary>
        /// <param name="prefix">The new prefix.</param>
        private void NewPrefix(GenericString<T> prefix)
        {
            this.prefixes.Add(prefix);
            GenericString<T> check;
            // For each postfix, both the cell prefix + post and the cells of every one-letter
            // extension of the prefix are required, because closedness compares the rows of prefix
            // + letter.
            foreach (GenericString<T> post in this.postfixes)
            {
                check = prefix + post;
                if (!this.knowledgeBase.Contains(check))
                {
                    this.unknownWords.Add(check);
                }

                foreach (T letter in this.alphabet)
                {
                    check = prefix + GenericString<T>.Wrap(letter) + post;
                    if (!this.knowledgeBase.Contains(check))
                    {
                        this.unknownWords.Add(check);
                    }
                }
            }

            // Sorting and then removing duplicates keeps the list sorted and free of repeats; the
            // same word can be queued by several prefixes.
            this.unknownWords.Sort();
            this.unknownWords = Unique<GenericString<T>>.UniqueList(this.unknownWords);
        }


        /// <summary>
        /// Adds a new postfix.
        /// <para>New entry in unknownWords is added.</para>
        /// </summary>
        /// <param name="postfix">The postfix.</param>
        private void NewPostfix(GenericString<T> postfix)
        {
            // Every cached row is now one column short, so the whole cache is dropped before the
            // postfix is added.
            this.rowCache.Clear();
            this.postfixes.Add(postfix);
            GenericString<T> check;
            foreach (GenericString<T> pre in this.prefixes)
            {
                check = pre + postfix;
                if (!this.knowledgeBase.Contains(check))
                {
                    this.unknownWords.Add(check);
                }

                foreach (T letter in this.alphabet)
                {
                    check = pre + GenericString<T>.Wrap(letter) + postfix;
                    if (!this.knowledgeBase.Contains(check))
                    {
                        this.unknownWords.Add(check);
                    }
                }
            }

            this.unknownWords.Sort();
            this.unknownWords = Unique<GenericString<T>>.UniqueList(this.unknownWords);
        }


        /// <summary>
        /// Processes counterexample.
        /// </summary>
        /// <param name="counterExample">The counterexample to process.</param>
        private void CounterExample(GenericString<T> counterExample)
        {
            List<GenericString<T>> localPrefixes = new List<GenericString<T>>(this.prefixes.Count);
            localPrefixes.AddRange(this.prefixes);
            localPrefixes.Sort();
            // Every non-empty prefix of the counterexample becomes a row unless it already is one;
            // with "abc" these are "a", "ab" and "abc". The empty prefix always exists, which is
            // why the loop starts at 1.
            for (int index = 1; index <= counterExample.Length; index++)
            {
                GenericString<T> counterExp = counterExample.SubString(index);
                // The search uses the snapshot taken before this call, so duplicate prefixes
                // inside one counterexample cannot occur, because each length yields a different
                // word.
                if (localPrefixes.BinarySearch(counterExp) < 0)
                {
                    this.NewPrefix(counterExp);
                }
            }
        }


        /// <summary>
        /// Updates unknownWords.
        /// <para>Returns true, if all words are known.</para>
        /// </summary>
        /// <returns>If all words are known.</returns>
        private bool RefreshUnknownWords()
        {
            unchecked
            {
                if (this.unknownWords.Count == 0)
                {
                    return true;
                }
                else
                {
                    List<GenericString<T>> newUnknownWords = new List<GenericString<T>>(this.unknownWords.Count);
                    foreach (GenericString<T> unknown in this.unknownWords)
                    {
                        // Words answered since the last call drop out; the method reports true
                        // only when no word is still missing.
                        if (!this.knowledgeBase.Contains(unknown))
                        {
                            newUnknownWords.Add(unknown);
                        }
                    }

                    this.unknownWords = newUnknownWords;
                    return this.unknownWords.Count == 0;
                }
            }
        }


        /// <summary>
        /// Updates conjecture.
        /// </summary>
        private void UpdateConjecture()
        {
            // Each distinct row vector becomes one state; -1 marks a row that has no state number
            // yet.
            SortedDictionary<GenericString<bool>, int> dic = new SortedDictionary<GenericString<bool>, int>();
            GenericString<T> prefix;
            foreach (GenericString<T> pref in this.prefixes)
            {
                prefix = pref;
                dic[this.GetRowVector(prefix)] = -1;
            }

            int stateNumber = 0;
            DFA<T> conjecture = new DFA<T>(this.alphabet, dic.Count);
            List<int> acceptStates = new List<int>(dic.Count);

            // Numbers are given in the order of the prefixes, so the empty prefix always gets
            // state 0, the start state.
            foreach (GenericString<T> pre in this.prefixes)
            {
                prefix = pre;
                int sourceState = 0;
                int targetState = 0;
                GenericString<bool> sourceRow = this.GetRowVector(prefix);
                sourceState = dic[sourceRow];
                if (sourceState == -1)
                {
                    dic[sourceRow] = sourceState = stateNumber++;
                }

                if (sourceRow[0])
                {
                    acceptStates.Add(sourceState);
                }

                foreach (T letter in this.alphabet)
                {
                    GenericString<bool> targetRow = this.GetRowVector(prefix + GenericString<T>.Wrap(letter));
                    // This lookup only succeeds when the table is closed, because every row of
                    // prefix + letter must equal some prefix row; UpdateStep checks this before
                    // calling.
                    targetState = dic[targetRow];
                    if (targetState == -1)
                    {
                        dic[targetRow] = targetState = stateNumber++;
                    }

                    conjecture.SetArc(sourceState, targetState, letter);
                }
            }

            conjecture.SetAcceptStates(acceptStates);
            this.dfaCache = conjecture.Normalize();
        }


        /// <summary>
        /// Updates conjecture, or search if more information needed.
        /// <para>Returns true, if the current conjecture is correct.</para>
        /// </summary>
        /// <returns>If the current conjecture is correct.</returns>
        private bool UpdateStep()
        {
            this.dfaCache = null;
            this.canConjecture = false;
            int c = this.prefixes.Count;
            int e = this.postfixes.Count;
            int i = 0;
            int j = 0;
            int sj = 0;
            List<GenericString<bool>> conjecture = new List<GenericString<bool>>(c);
            GenericString<T> preI;
            GenericString<T> preJ;
            GenericString<T> sa;
            T alpha;
            GenericString<T> preA;
            foreach (GenericString<T> pre in this.prefixes)
            {
                preI = pre;
                conjecture.Add(this.GetRowVector(preI));
            }

            // Consistency check: two prefixes with equal rows must stay equal after any letter.
            // When they differ on letter + postfix, that string becomes a new column, which
            // separates the two rows.
            for (j = 0; j < c; j++)
            {
                for (i = j + 1; i < c; i++)
                {
                    if (conjecture[j].Equals(conjecture[i]))
                    {
                        preI = this.prefixes[j];
                        preJ = this.prefixes[i];
                        foreach (T lt in this.alphabet)
                        {
                            alpha = lt;
                            for (sj = 0; sj < e; sj++)
                            {
                                preA = GenericString<T>.Wrap(alpha);
                                sa = preA + this.postfixes[sj];
                                bool doesNotMatch = this.knowledgeBase[preI + sa] != this.knowledgeBase[preJ + sa];
                                if (doesNotMatch)
                                {
                                    this.NewPostfix(sa);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // The list is sorted only after the consistency pass, which uses positions in the
            // unsorted list to find the matching prefixes.
            conjecture.Sort();
            // Closedness check: each one-letter extension of a prefix must have the row of some
            // prefix, otherwise the extension becomes a new prefix.
            for (i = 0; i < c; i++)
            {
                foreach (T lt in this.alphabet)
                {
                    alpha = lt;
                    preI = this.prefixes[i] + GenericString<T>.Wrap(alpha);
                    if (conjecture.BinarySearch(this.GetRowVector(preI)) < 0)
                    {
                        this.NewPrefix(preI);
                        return false;
                    }
                }
            }

            this.UpdateConjecture();
            // Each stored word that the conjecture decides wrongly serves as a counterexample; its
            // prefixes are added and the table is extended again.
            foreach (WordAccept<T> w in this.knowledgeBase.Knowledge)
            {
                bool alleged = this.dfaCache.Decide(w.word);
                if (alleged != w.accept)
                {
                    this.CounterExample(w.word);
                    return false;
                }
            }

            this.dfaCache.Comment = this.knowledgeBase.Comment;
            this.canConjecture = true;
            return true;
        }


        /// <summary>
        /// Updates this LStar.
        /// <para>Returns true, if the current conjecture is final or incorrect samples found.</para>
        /// </summary>
        /// <returns>true, if the current conjecture is final or incorrect samples found.</returns>
        private bool Update()
        {
            // When answers are still missing this returns false and leaves canConjecture false;
            // the caller has to add knowledge first.
            if (!this.RefreshUnknownWords())
            {
                return false;
            }
            else
            {
                // Each failed step either adds a row or column, which queues new unknown words and
                // ends the loop, or adds no words and lets the next step run right away.
                while (this.unknownWords.Count == 0)
                {
                    if (this.UpdateStep())
                    {
                        return true;
                    }
                }

                return false;
            }
        }


        /// <summary>
        /// Checks consistency. Throws an exception if the class is constructed wrong.
        /// </summary>
        [DebuggerHidden]
        private void CheckConsistency()
        {
            this.alphabet.CheckAlphabet(this.knowledgeBase.Alphabet);
        }
    }
}
