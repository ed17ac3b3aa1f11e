using System;
using System.Collections.Generic;
using System.Text;

namespace RegularLanguages
{
	/// <summary>
	/// Represents collection of positive and/or negative samples.
	/// Class <c>PositiveNegativeSamples&lt;T&gt;</c> is mutable.
	/// </summary>
	/// <typeparam name="T">
	/// Type of an alphabet symbol.
	/// </typeparam>
	public sealed class PositiveNegativeSamples<T> : IPositiveNegativeSamplesData<T>, IAlphabetData<T>, IObjectData<T>, ICloneable
		where T : struct, IComparable<T>, IEquatable<T>
	{
		#region Events
		/// <summary>
		/// Represents the method that will handle the <see cref="E:RegularLanguages.PositiveNegativeSamples`1.PositiveNegativeSamplesChanged"/> event of a <see cref="T:RegularLanguages.PositiveNegativeSamples`1"/> class.
		/// </summary>
		public event PositiveNegativeSamplesChangedEventHandler PositiveNegativeSamplesChanged;

		/// <summary>
		/// Represents the method that will handle the <see cref="E:RegularLanguages.PositiveNegativeSamples`1.PositiveSampleAdded"/> event of a <see cref="T:RegularLanguages.PositiveNegativeSamples`1"/> class.
		/// </summary>
		public event PositiveSampleAddedEventHandler<T> PositiveSampleAdded;

		/// <summary>
		/// Represents the method that will handle the <see cref="E:RegularLanguages.PositiveNegativeSamples`1.NegativeSampleAdded"/> event of a <see cref="T:RegularLanguages.PositiveNegativeSamples`1"/> class.
		/// </summary>
		public event NegativeSampleAddedEventHandler<T> NegativeSampleAdded;

		/// <summary>
		/// Triggers <see cref="E:RegularLanguages.PositiveNegativeSamples`1.PositiveNegativeSamplesChanged"/> event.
		/// </summary>
		/// <param name="positiveNegativeSamplesChangeType">
		/// <paramref name="positiveNegativeSamplesChangeType"/> property of event arguments of <see cref="E:RegularLanguages.PositiveNegativeSamples`1.PositiveNegativeSamplesChanged"/> event.
		/// </param>
		public void OnPositiveNegativeSamplesChanged(PositiveNegativeSamplesChangeType positiveNegativeSamplesChangeType)
		{
			// Raised before the specific PositiveSampleAdded or NegativeSampleAdded event, so
			// handlers see the general change first.
			if (PositiveNegativeSamplesChanged != null) PositiveNegativeSamplesChanged(positiveNegativeSamplesChangeType);
		}

		/// <summary>
		/// Triggers <see cref="E:RegularLanguages.PositiveNegativeSamples`1.PositiveSampleAdded"/> event.
		/// </summary>
		/// <param name="positiveSample">
		/// <paramref name="positiveSample"/> property of event arguments of <see cref="E:RegularLanguages.PositiveNegativeSamples`1.PositiveSampleAdded"/> event.
		/// </param>
		public void OnPositiveSampleAdded(GenericString<T> positiveSample)
		{
			if (PositiveSampleAdded != null) PositiveSampleAdded(positiveSample);
		}

		/// <summary>
		/// Triggers <see cref="E:RegularLanguages.PositiveNegativeSamples`1.NegativeSampleAdded"/> event.
		/// </summary>
		/// <param name="negativeSample">
		/// <paramref name="negativeSample"/> property of event arguments of <see cref="E:RegularLanguages.PositiveNegativeSamples`1.NegativeSampleAdded"/> event.
		/// </param>
		public void OnNegativeSampleAdded(GenericString<T> negativeSample)
		{
			if (NegativeSampleAdded != null) NegativeSampleAdded(negativeSample);
		}
		#endregion

		#region Fields
		private Alphabet<T> alphabet;
		private PositiveNegativeSamplesOptions options;
		private List<GenericString<T>> positiveSamples;
		private List<GenericString<T>> negativeSamples;
		/// <summary>
		/// Maps each sample to true for positive and false for negative; a word may appear in only
		/// one of the two lists.
		/// </summary>
		private SortedDictionary<GenericString<T>, bool> cache;
		private string comment;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="alphabet">Specifies alphabet of <i>k</i>-tuples of generic symbols.</param>
		/// <param name="options">Specifies support for positive or negative samples.</param>
		public PositiveNegativeSamples(Alphabet<T> alphabet, PositiveNegativeSamplesOptions options)
		{
			this.alphabet = alphabet;
			this.options = options;
			this.positiveSamples = new List<GenericString<T>>(32);
			this.negativeSamples = new List<GenericString<T>>(32);
			this.cache = new SortedDictionary<GenericString<T>, bool>();
			this.comment = "";
			CheckConsistency();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="positiveNegativeSamplesData">
		/// Data storage containing positive and/or negative samples.
		/// </param>
		public PositiveNegativeSamples(IPositiveNegativeSamplesData<T> positiveNegativeSamplesData)
		{
			this.alphabet = new Alphabet<T>(positiveNegativeSamplesData);
			this.options = positiveNegativeSamplesData.GetPNSamplesOptions();
			this.cache = new SortedDictionary<GenericString<T>, bool>();

			SampleData<T>[] org_p = positiveNegativeSamplesData.GetPositiveSamplesData();
			SampleData<T>[] org_n = positiveNegativeSamplesData.GetNegativeSamplesData();
			this.positiveSamples = new List<GenericString<T>>(org_p.Length);
			this.negativeSamples = new List<GenericString<T>>(org_n.Length);
			// Going through AddPositiveSample checks the alphabet and options, and raises the add
			// events, but no handlers can be attached yet during construction.
			foreach (SampleData<T> sampleData in org_p) AddPositiveSample(GenericString<T>.Wrap(sampleData.word));
			// Negatives are added after positives, so a word stored in both lists throws here as
			// already positive; repeats within one list are skipped silently.
			foreach (SampleData<T> sampleData in org_n) AddNegativeSample(GenericString<T>.Wrap(sampleData.word));

			this.comment = positiveNegativeSamplesData.GetPNSamplesCommentData();

			CheckConsistency();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="positiveNegativeSamplesData">
		/// Data storage containing positive or negative samples.
		/// </param>
		/// <param name="options">Specifies support for positive or negative samples.</param>
		public PositiveNegativeSamples(IPositiveNegativeSamplesData<T> positiveNegativeSamplesData,
			PositiveNegativeSamplesOptions options)
		{
			this.alphabet = new Alphabet<T>(positiveNegativeSamplesData);
			this.options = options;
			this.cache = new SortedDictionary<GenericString<T>, bool>();

			SampleData<T>[] org_p = positiveNegativeSamplesData.GetPositiveSamplesData();
			SampleData<T>[] org_n = positiveNegativeSamplesData.GetNegativeSamplesData();
			this.positiveSamples = new List<GenericString<T>>(org_p.Length);
			this.negativeSamples = new List<GenericString<T>>(org_n.Length);
			// Positive samples are skipped when only negatives are enabled, so data that violates
			// the given options is filtered instead of rejected.
			foreach (SampleData<T> sampleData in org_p)
				if (options != PositiveNegativeSamplesOptions.NegativeSamplesEnabled)
					AddPositiveSample(GenericString<T>.Wrap(sampleData.word));
			// Negative samples are likewise dropped when only positives are enabled.
			foreach (SampleData<T> sampleData in org_n)
				if (options != PositiveNegativeSamplesOptions.PositiveSamplesEnabled)
					AddNegativeSample(GenericString<T>.Wrap(sampleData.word));

			this.comment = positiveNegativeSamplesData.GetPNSamplesCommentData();

			CheckConsistency();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="knowledgeBaseData">
		/// Data storage containing knowledge base.
		/// </param>
		public PositiveNegativeSamples(IKnowledgeBaseData<T> knowledgeBaseData)
		{
			this.alphabet = new Alphabet<T>(knowledgeBaseData);
			// A knowledge base carries both labels, so both kinds of sample are enabled.
			this.options = PositiveNegativeSamplesOptions.AllSamplesEnabled;

			WordAcceptData<T>[] orgData = knowledgeBaseData.GetKnowledgeBaseData();
			this.positiveSamples = new List<GenericString<T>>(orgData.Length);
			this.negativeSamples = new List<GenericString<T>>(orgData.Length);
			this.cache = new SortedDictionary<GenericString<T>, bool>();
			foreach (WordAcceptData<T> wordAcceptData in orgData)
			{
				// Accepted words become positive samples and rejected words become negative ones.
				if (wordAcceptData.accept)
					AddPositiveSample(GenericString<T>.Wrap(wordAcceptData.word));
				else
					AddNegativeSample(GenericString<T>.Wrap(wordAcceptData.word));
			}

			this.comment = knowledgeBaseData.GetKnowledgeBaseCommentData();

			CheckConsistency();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="knowledgeBaseData">
		/// Data storage containing knowledge base.
		/// </param>
		/// <param name="options">Specifies support for positive or negative samples.</param>
		public PositiveNegativeSamples(IKnowledgeBaseData<T> knowledgeBaseData,
			PositiveNegativeSamplesOptions options)
		{
			this.alphabet = new Alphabet<T>(knowledgeBaseData);
			this.options = options;

			WordAcceptData<T>[] orgData = knowledgeBaseData.GetKnowledgeBaseData();
			this.positiveSamples = new List<GenericString<T>>(orgData.Length);
			this.negativeSamples = new List<GenericString<T>>(orgData.Length);
			this.cache = new SortedDictionary<GenericString<T>, bool>();
			foreach (WordAcceptData<T> wordAcceptData in orgData)
			{
				if (wordAcceptData.accept)
				{
					// Words whose kind is disabled by options are skipped rather than raising an
					// exception.
					if (options != PositiveNegativeSamplesOptions.NegativeSamplesEnabled)
						AddPositiveSample(GenericString<T>.Wrap(wordAcceptData.word));
				}
				else
					if (options != PositiveNegativeSamplesOptions.PositiveSamplesEnabled)
						AddNegativeSample(GenericString<T>.Wrap(wordAcceptData.word));
			}

			this.comment = knowledgeBaseData.GetKnowledgeBaseCommentData();

			CheckConsistency();
		}
		#endregion

		#region Interface IPositiveNegativeSamplesData<T> members
		/// <summary>
		/// Gets alphabet data.
		/// </summary>
		/// <returns>
		/// Alphabet data.
		/// </returns>
		public T[] GetAlphabetData()
		{
			return alphabet.GetAlphabetData();
		}

		/// <summary>
		/// Gets support for positive or negative samples.
		/// </summary>
		/// <returns>Support for positive or negative samples.</returns>
		public PositiveNegativeSamplesOptions GetPNSamplesOptions()
		{
			return options;
		}

		/// <summary>
		/// Gets array of positive samples.
		/// </summary>
		/// <returns>
		/// Array of positive samples.
		/// </returns>
		public SampleData<T>[] GetPositiveSamplesData()
		{
			List<SampleData<T>> arr = new List<SampleData<T>>(this.positiveSamples.Count);
			foreach (GenericString<T> word in positiveSamples)
			{
				SampleData<T> sampleData = new SampleData<T>();
				sampleData.word = word.ToArray();
				arr.Add(sampleData);
			}
			return arr.ToArray();
		}

		/// <summary>
		/// Gets array of negative samples.
		/// </summary>
		/// <returns>
		/// Array of negative samples.
		/// </returns>
		public SampleData<T>[] GetNegativeSamplesData()
		{
			List<SampleData<T>> arr = new List<SampleData<T>>(this.negativeSamples.Count);
			foreach (GenericString<T> word in negativeSamples)
			{
				SampleData<T> sampleData = new SampleData<T>();
				sampleData.word = word.ToArray();
				arr.Add(sampleData);
			}
			return arr.ToArray();
		}

		/// <summary>
		/// Gets comment of positive and/or negative samples.
		/// </summary>
		/// <returns>Comment of positive and/or negative samples.</returns>
		public string GetPNSamplesCommentData()
		{
			return comment;
		}
		#endregion

		#region Interface ICloneable members
		/// <summary>
		/// Creates copy of the collection.
		/// </summary>
		/// <returns>Copy of the collection.</returns>
		public object Clone()
		{
			// The clone shares the alphabet object; samples are replayed through the add methods
			// so the clone's cache and lists are built the same way.
			PositiveNegativeSamples<T> clone = new PositiveNegativeSamples<T>(alphabet, options);
			foreach (GenericString<T> word in positiveSamples) clone.AddPositiveSample(word);
			foreach (GenericString<T> word in negativeSamples) clone.AddNegativeSample(word);
			clone.comment = this.comment;
			return clone;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets true if <paramref name="word"/> is positive sample, or false if <paramref name="word"/> is negative sample.
		/// </summary>
		public bool this[GenericString<T> word] { get { return cache[word]; } }

		/// <summary>
		/// Gets alphabet.
		/// </summary>
		public Alphabet<T> Alphabet { get { return alphabet; } }

		/// <summary>
		/// Gets support for positive or negative samples.
		/// </summary>
		public PositiveNegativeSamplesOptions Options { get { return options; } }

		/// <summary>
		/// Gets all positive samples.
		/// </summary>
		public IEnumerable<GenericString<T>> PositiveSamples
		{
			// The live list is returned, so a caller can cast it back to List and change it
			// without updating the cache.
			get { return positiveSamples; }
		}

		/// <summary>
		/// Gets all negative samples.
		/// </summary>
		public IEnumerable<GenericString<T>> NegativeSamples
		{
			get { return negativeSamples; }
		}

		/// <summary>
		/// Gets or sets comment of the <c>PositiveNegativeSamples&lt;T&gt;</c> object.
		/// </summary>
		public string Comment { get { return comment; } set { comment = value; } }
		#endregion

		#region Methods
		/// <summary>
		/// Adds the positive sample into the collection.
		/// </summary>
		/// <param name="positiveSample">Positive sample.</param>
		/// <exception cref="InvalidProgramException">
		/// Only negative samples are allowed.<br/>
		/// - or -<br/>
		/// Sample <paramref name="positiveSample"/> is already classified as negative.
		/// </exception>
		public void AddPositiveSample(GenericString<T> positiveSample)
		{
			// The alphabet check comes first, so a word with foreign symbols throws before the
			// options are checked.
			alphabet.CheckWord(positiveSample);

			if (options == PositiveNegativeSamplesOptions.NegativeSamplesEnabled)
				throw new InvalidProgramException("Only negative samples are allowed.");

			// A repeated positive sample is ignored with no event, while a word already marked
			// negative throws.
			if (cache.ContainsKey(positiveSample))
			{
				if (!cache[positiveSample])
					throw new InvalidProgramException("Error: Sample " +
						positiveSample.ToString() + " is already set to be negative!");
			}
			else
			{
				positiveSamples.Add(positiveSample);
				// The cache is set before the events fire, so handlers can already find the new
				// sample through Contains or the indexer.
				cache[positiveSample] = true;
				OnPositiveNegativeSamplesChanged(PositiveNegativeSamplesChangeType.PositiveSampleAdded);
				OnPositiveSampleAdded(positiveSample);
			}
		}

		/// <summary>
		/// Adds the negative sample into the collection.
		/// </summary>
		/// <param name="negativeSample">Negative sample.</param>
		/// <exception cref="InvalidProgramException">
		/// Only positive samples are allowed.<br/>
		/// - or -<br/>
		/// Sample <paramref name="negativeSample"/> is already classified as positive.
		/// </exception>
		public void AddNegativeSample(GenericString<T> negativeSample)
		{
			alphabet.CheckWord(negativeSample);

			if (options == PositiveNegativeSamplesOptions.PositiveSamplesEnabled)
				throw new InvalidProgramException("Only positive samples are allowed.");

			// A repeated negative sample is ignored with no event, while a word already marked
			// positive throws.
			if (cache.ContainsKey(negativeSample))
			{
				if (cache[negativeSample])
					throw new InvalidProgramException("Error: Sample " +
						negativeSample.ToString() + " is already set to be positive!");
			}
			else
			{
				negativeSamples.Add(negativeSample);
				// The cache is set before the events fire, so handlers can already look up the new
				// sample.
				cache[negativeSample] = false;
				OnPositiveNegativeSamplesChanged(PositiveNegativeSamplesChangeType.NegativeSampleAdded);
				OnNegativeSampleAdded(negativeSample);
			}
		}

		/// <summary>
		/// Indicates whether the collection contains specified <c>GenericString&lt;T&gt;</c> word,
		/// either as positive or negative sample.
		/// </summary>
		/// <param name="word">Word to look for.</param>
		/// <returns>True if the collection contains the word, otherwise, false.</returns>
		public bool Contains(GenericString<T> word)
		{
			return cache.ContainsKey(word);
		}

		/// <summary>
		/// Clears the collection.
		/// </summary>
		public void Clear()
		{
			positiveSamples.Clear();
			negativeSamples.Clear();
			cache.Clear();
			// Only the general change event is raised; no per-sample events fire for the removed
			// samples.
			OnPositiveNegativeSamplesChanged(PositiveNegativeSamplesChangeType.PositiveNegativeSamplesCleared);
		}
		#endregion

		#region String representation
		/// <summary>
		/// Returns string representation of an object.
		/// </summary>
		/// <returns>
		/// String representation of an object.
		/// </returns>
		public override string ToString()
		{
			return ToString(null);
		}

		/// <summary>
		/// Returns string representation of an object with specified string that
		/// is inserted in between the symbols of each sample.
		/// </summary>
		/// <param name="separator">
		/// String that separates individual letters of generic string. Can be <c>null</c>.
		/// </param>
		/// <returns>
		/// String representation of an object.
		/// </returns>
		public string ToString(string separator)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("Positive Samples:\r\n");
			foreach (GenericString<T> word in positiveSamples)
			{
				sb.Append("  ");
				sb.Append(word.ToString(separator));
				sb.Append("\r\n");
			}

			sb.Append("Negative Samples:\r\n");
			foreach (GenericString<T> word in negativeSamples)
			{
				sb.Append("  ");
				sb.Append(word.ToString(separator));
				sb.Append("\r\n");
			}

			// TrimEnd removes the final line break, so an empty collection ends with the "Negative
			// Samples:" header.
			return sb.ToString().TrimEnd();
		}
		#endregion

		#region Helper methods
		private void CheckConsistency()
		{
			foreach (GenericString<T> word in positiveSamples)
			{
				alphabet.CheckWord(word);

				// Any positive sample while only negatives are enabled breaks the options rule and
				// throws.
				if (options == PositiveNegativeSamplesOptions.NegativeSamplesEnabled)
					throw new InvalidProgramException("Only negative samples are allowed.");

				// Each positive sample must be cached as true; a missing or false entry means the
				// lists and the cache have drifted apart.
				if (!cache.ContainsKey(word) || !cache[word])
					throw new InvalidProgramException("Inconsistent positive negatives samples. " +
						"Error is connected with the positive sample: " + word.ToString());
			}
			foreach (GenericString<T> word in negativeSamples)
			{
				alphabet.CheckWord(word);

				if (options == PositiveNegativeSamplesOptions.PositiveSamplesEnabled)
					throw new InvalidProgramException("Only positive samples are allowed.");

				// Each negative sample must be cached as false; a true entry means the word is
				// labelled both ways.
				if (!cache.ContainsKey(word) || cache[word])
					throw new InvalidProgramException("Inconsistent positive negatives samples. " +
						"Error is connected with the negative sample: " + word.ToString());
			}
		}
		#endregion
	}
}
