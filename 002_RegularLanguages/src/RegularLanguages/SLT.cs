namespace RegularLanguages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Passive learner that uses positive data samples to learn a k-SLT.
    /// <para>A k-SLT is a language L having the property that, for any u, v, x, y e sigma* (sigma being the alphabet), and for any k-1 symbols w e March( sigma ), ux wv e L and ux wy e L implies uxwy e L.</para>
    /// <para>This means that for any four strings u, x, v, and y, where u, and v are k-1 character suffixes, rest is as normal, if uxwv, and uxwy both are in the language, then uxwy should also be in the language.</para>
    /// </summary>
    /// <typeparam name="T">The type of the symbols of the alphabet.</typeparam>
    public sealed class SLT<T> : ISLTData<T>, ICloneable where T : struct, IComparable<T>, IEquatable<T>
    {
        private Alphabet<T> alphabet;
        private PositiveNegativeSamples<T> positiveNegativeSamples;
        /// <summary>
        /// Window length. Words shorter than k are stored whole; longer words are checked by their
        /// first k letters, their last k letters and every k-letter window in between.
        /// </summary>
        private int k;
        private SortedDictionary<GenericString<T>, bool> smallWords;
        private SortedDictionary<GenericString<T>, bool> prefixes;
        private SortedDictionary<GenericString<T>, bool> postfixes;
        private SortedDictionary<GenericString<T>, bool> infixes;


        /// <summary>
        /// Initializes a new instance of the SLT class.
        /// </summary>
        /// <param name="alphabet">The Alphabet.</param>
        /// <param name="k">The k in k-SLT.</param>
        public SLT(Alphabet<T> alphabet, int k)
        {
            this.alphabet = alphabet;
            this.positiveNegativeSamples = new PositiveNegativeSamples<T>(alphabet, PositiveNegativeSamplesOptions.PositiveSamplesEnabled);
            this.k = k;
            this.InitializeEventHandlers();
            this.CreateInternalRepresentation();
            this.CheckConsistency();
        }


        /// <summary>
        /// Initializes a new instance of the SLT class.
        /// </summary>
        /// <param name="sltData">SLT interface to get serialization data from.</param>
        public SLT(ISLTData<T> sltData)
        {
            this.alphabet = new Alphabet<T>(sltData);
            this.positiveNegativeSamples = new PositiveNegativeSamples<T>(sltData);
            this.k = sltData.GetSLTK();
            this.InitializeEventHandlers();
            this.CreateInternalRepresentation();
            this.Rebuild();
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
        /// Returns the k of k-SLT.
        /// </summary>
        /// <returns>The k of k-SLT.</returns>
        public int GetSLTK()
        {
            return this.k;
        }


        /// <summary>
        /// Creates a new SLT that is a copy of the current instance.
        /// </summary>
        /// <returns>A new SLT that is a copy of the current instance.</returns>
        public object Clone()
        {
            SLT<T> result = new SLT<T>(this.alphabet, this.k);
            result.Samples = this.positiveNegativeSamples.Clone() as PositiveNegativeSamples<T>;

            return result;
        }


        /// <summary>
        /// Gets the alphabet for this SLT.
        /// </summary>
        public Alphabet<T> Alphabet
        {
            get
            {
                return this.alphabet;
            }
        }


        /// <summary>
        /// Gets the positive and negative samples for this SLT.
        /// </summary>
        public PositiveNegativeSamples<T> Samples
        {
            get
            {
                return this.positiveNegativeSamples;
            }

            set
            {
                this.alphabet.CheckAlphabet(value.Alphabet);
                if (value.Options != PositiveNegativeSamplesOptions.PositiveSamplesEnabled)
                {
                    throw new InvalidProgramException("Only positive samples should be allowed.");
                }

                // The previous samples object is unsubscribed, so its later changes no longer
                // reach this SLT; the handlers are then attached to the new one.
                this.positiveNegativeSamples.PositiveNegativeSamplesChanged -= new PositiveNegativeSamplesChangedEventHandler(this.SLT_OnPositiveNegativeSamplesChanged);
                this.positiveNegativeSamples.PositiveSampleAdded -= new PositiveSampleAddedEventHandler<T>(this.SLT_OnPositiveSampleAdded);
                this.positiveNegativeSamples.NegativeSampleAdded -= new NegativeSampleAddedEventHandler<T>(this.SLT_OnNegativeSampleAdded);
                this.positiveNegativeSamples = value;
                this.InitializeEventHandlers();
                // The pattern sets are filled again from the new samples, because the sets built
                // from the old samples no longer apply.
                this.Rebuild();
            }
        }


        /// <summary>
        /// Gets and sets the k of k-SLT.
        /// </summary>
        public int K
        {
            get
            {
                return this.k;
            }

            set
            {
                // The value is checked before it is stored, so a rejected value leaves k and the
                // pattern sets as they were.
                if (value <= 0)
                {
                    throw new InvalidProgramException("k shold be positive.");
                }

                this.k = value;
                this.Rebuild();
            }
        }


        /// <summary>
        /// This method executes everytime the PositiveNegativeSamples change to stay consistency.
        /// </summary>
        /// <param name="positiveNegativeSamplesChangeType">The occurred PositiveNegativeSamples change.</param>
        private void SLT_OnPositiveNegativeSamplesChanged(PositiveNegativeSamplesChangeType positiveNegativeSamplesChangeType)
        {
            switch (positiveNegativeSamplesChangeType)
            {
                case PositiveNegativeSamplesChangeType.PositiveSampleAdded:
                    break;
                case PositiveNegativeSamplesChangeType.NegativeSampleAdded:
                    break;

                // Additions are handled through the dedicated events, so only clearing needs
                // action here.
                case PositiveNegativeSamplesChangeType.PositiveNegativeSamplesCleared:
                    this.Clear();
                    break;
            }
        }


        /// <summary>
        /// This method executes everytime the PositiveNegativeSamples change to stay consistency.
        /// </summary>
        /// <param name="positiveSample">Added positive sample.</param>
        private void SLT_OnPositiveSampleAdded(GenericString<T> positiveSample)
        {
            this.AddPositiveSample(positiveSample);
        }


        /// <summary>
        /// This method executes everytime the PositiveNegativeSamples change to stay consistency.
        /// </summary>
        /// <param name="negativeSample">Added negative sample.</param>
        private void SLT_OnNegativeSampleAdded(GenericString<T> negativeSample)
        {
            // Negative samples have no meaning for this learner, so adding one is treated as an
            // invalid use.
            throw new InvalidProgramException("Only positive samples are allowed.");
        }


        /// <summary>
        /// Determines if the word is acceptable according to positive samples;
        /// if the SLT is chosen correctly, false means negative.
        /// </summary>
        /// <param name="word">The word.</param>
        /// <returns>false, if <paramref name="word"/> is negative; else true, if according to SLT, the word is positive.</returns>
        public bool Decide(GenericString<T> word)
        {
            int length = word.Length;

            if (length < this.k)
            {
                return this.smallWords.ContainsKey(word);
            }
            else if (length == this.k)
            {
                // A word of exactly length k is its own prefix and postfix, and AddPositiveSample
                // stores such words in both sets.
                return this.prefixes.ContainsKey(word) && this.postfixes.ContainsKey(word);
            }
            else
            {
                GenericString<T> prefix = word.Prefix(this.k);
                GenericString<T> postfix = word.Postfix(this.k);
                if (!this.prefixes.ContainsKey(prefix))
                {
                    return false;
                }
                else if (!this.postfixes.ContainsKey(postfix))
                {
                    return false;
                }
                else
                {
                    if (length > this.k + 1)
                    {
                        // Windows start at positions 1 to length-k-1, so windows touching either
                        // end are not included; with k=2 and "abcde" the infixes are "bc" and
                        // "cd".
                        for (int i = 0; i < length - this.k - 1; i++)
                        {
                            GenericString<T> infix = word.SubString(i + 1, this.k);
                            if (!this.infixes.ContainsKey(infix))
                            {
                                return false;
                            }
                        }
                    }

                    return true;
                }
            }
        }


        /// <summary>
        /// Returns a string representation of this SLT.
        /// </summary>
        /// <returns>A string representation of this SLT.</returns>
        public override string ToString()
        {
            return this.ToString(null);
        }


        /// <summary>
        /// Returns a string representation of this SLT.
        /// </summary>
        /// <param name="separator">Separator of letters in the word.</param>
        /// <returns>A string representation of this SLT.</returns>
        public string ToString(string separator)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.k.ToString() + "-SLT\r\n");
            sb.Append("Small words:\r\n");
            foreach (GenericString<T> word in this.smallWords.Keys)
            {
                sb.Append("  ");
                sb.Append(word.ToString(separator));
                sb.Append("\r\n");
            }

            sb.Append("Prefixes:\r\n");
            foreach (GenericString<T> prefix in this.prefixes.Keys)
            {
                sb.Append("  ");
                sb.Append(prefix.ToString(separator));
                sb.Append("\r\n");
            }

            sb.Append("Postfixes:\r\n");
            foreach (GenericString<T> postfix in this.postfixes.Keys)
            {
                sb.Append("  ");
                sb.Append(postfix.ToString(separator));
                sb.Append("\r\n");
            }

            sb.Append("Infixes:\r\n");
            foreach (GenericString<T> infix in this.infixes.Keys)
            {
                sb.Append("  ");
                sb.Append(infix.ToString(separator));
                sb.Append("\r\n");
            }

            // An empty trim set means white-space, so the final line break is removed.
            return sb.ToString().TrimEnd(new char[] { });
        }


        /// <summary>
        /// Creates internal data representation.
        /// </summary>
        private void CreateInternalRepresentation()
        {
            this.smallWords = new SortedDictionary<GenericString<T>, bool>();
            this.prefixes = new SortedDictionary<GenericString<T>, bool>();
            this.postfixes = new SortedDictionary<GenericString<T>, bool>();
            this.infixes = new SortedDictionary<GenericString<T>, bool>();
        }


        /// <summary>
        /// Initializes event handlers.
        /// </summary>
        private void InitializeEventHandlers()
        {
            // Subscribes all three events; Samples calls this again on each replacement.
            this.positiveNegativeSamples.PositiveNegativeSamplesChanged += new PositiveNegativeSamplesChangedEventHandler(this.SLT_OnPositiveNegativeSamplesChanged);
            this.positiveNegativeSamples.PositiveSampleAdded += new PositiveSampleAddedEventHandler<T>(this.SLT_OnPositiveSampleAdded);
            this.positiveNegativeSamples.NegativeSampleAdded += new NegativeSampleAddedEventHandler<T>(this.SLT_OnNegativeSampleAdded);
        }


        /// <summary>
        /// Clears all the acceptable subwords.
        /// </summary>
        private void Clear()
        {
            this.smallWords.Clear();
            this.prefixes.Clear();
            this.postfixes.Clear();
            this.infixes.Clear();
        }


        /// <summary>
        /// Positive samples have changed so we need to rebuild all the acceptable subwords from samples.
        /// </summary>
        private void Rebuild()
        {
            this.Clear();
            foreach (GenericString<T> word in this.positiveNegativeSamples.PositiveSamples)
            {
                this.AddPositiveSample(word);
            }
        }


        /// <summary>
        /// Adds positive sample as word to the internal representation.
        /// </summary>
        /// <param name="positiveSample">The positive sample.</param>
        private void AddPositiveSample(GenericString<T> positiveSample)
        {
            int length = positiveSample.Length;

            if (length < this.k)
            {
                this.smallWords[positiveSample] = true;
            }
            else if (length == this.k)
            {
                // Words of length k go into both sets so that Decide's equal-length test accepts
                // them.
                this.prefixes[positiveSample] = true;
                this.postfixes[positiveSample] = true;
            }
            else
            {
                GenericString<T> prefix = positiveSample.Prefix(this.k);
                GenericString<T> postfix = positiveSample.Postfix(this.k);
                this.prefixes[prefix] = true;
                this.postfixes[postfix] = true;
                // Same window range as in Decide: length - k - 1 windows from position 1, none
                // when length is k + 1.
                if (length > this.k + 1)
                {
                    for (int i = 0; i < length - this.k - 1; i++)
                    {
                        GenericString<T> infix = positiveSample.SubString(i + 1, this.k);
                        this.infixes[infix] = true;
                    }
                }
            }
        }


        /// <summary>
        /// Checks consistency. Throws an exception if the class is constructed wrong.
        /// </summary>
        private void CheckConsistency()
        {
            this.alphabet.CheckAlphabet(this.positiveNegativeSamples.Alphabet);
            if (this.positiveNegativeSamples.Options != PositiveNegativeSamplesOptions.PositiveSamplesEnabled)
            {
                throw new InvalidProgramException("Only positive samples should be allowed.");
            }

            if (this.k <= 0)
            {
                throw new InvalidProgramException("k shold be positive.");
            }
        }
    }
}
