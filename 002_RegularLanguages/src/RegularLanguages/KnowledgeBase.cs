using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace RegularLanguages
{
	#region struct WordAccept<T>
	/// <summary>
	/// Represents tuple (<see cref="F:RegularLanguages.WordAccept`1.word"/>,<see cref="F:RegularLanguages.WordAccept`1.accept"/>).
	/// </summary>
	/// <typeparam name="T">
	/// Type of an alphabet symbol.
	/// </typeparam>
	public struct WordAccept<T> : IComparable<WordAccept<T>>, IEquatable<WordAccept<T>>
		where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// Word.
		/// </summary>
		public GenericString<T> word;

		/// <summary>
		/// Information whether word is to be accepted (<c>true</c>), or is to be rejected (<c>false</c>).
		/// </summary>
		public bool accept;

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
		/// Returns string representation of an object with specified character that is inserted
		/// in between symbols.
		/// </summary>
		/// <param name="separator">
		/// String that is inserted in between the symbols of sample. For instance, if character comma
		/// is given as the <paramref name="separator"/>, string representation will contain comma
		/// characters separating pairs. Can be <c>null</c>.
		/// </param>
		/// <returns>
		/// String representation of an <see cref="T:RegularLanguages.WordAccept`1"/> object.
		/// </returns>
		public string ToString(string separator)
		{
			StringBuilder sb = new StringBuilder();
			// An empty word is shown as a single placeholder symbol, so it stays visible in
			// tab-separated output.
			if (word.Length == 0) sb.Append("\u029e"); else sb.Append(word.ToString(separator));
			// Word and label are split by a tab, followed by '+' for accepted or '-' for rejected,
			// for example "ab\t+".
			sb.Append("\t");
			sb.Append(accept ? '+' : '-');
			return sb.ToString();
		}

		#region Implementation of IComparable<WordAccept<T>>
		/// <summary>
		/// Compare the current object with another object of the same type.
		/// </summary>
		/// <param name="other">
		/// Object to be compared.
		/// </param>
		/// <returns>
		/// A value that indicates the relative order of the objects being compared.
		/// </returns>
		public int CompareTo(WordAccept<T> other)
		{
			// Words are ordered first, and the label only breaks ties, so a sorted list keeps each
			// word's entries together with false before true.
			int ret = word.CompareTo(other.word);
			if (ret != 0) return ret;
			return accept.CompareTo(other.accept);
		}
		#endregion

		#region Implementation of IEquatable<WordAccept<T>>
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		/// <param name="other">
		/// An object to compare with this object.
		/// </param>
		public bool Equals(WordAccept<T> other)
		{
			return (word.Equals(other.word)) && (accept.Equals(other.accept));
		}

		/// <summary>
		/// Indicates whether this instance and a specified object are equal.
		/// </summary>
		/// <returns>
		/// <c>true</c> if <paramref name="obj"/> and this instance are the same type and represent the same value; otherwise, <c>false</c>.
		/// </returns>
		/// <param name="obj">
		/// An object to compare with this object.
		/// </param>
		public override bool Equals(object obj)
		{
			if (obj is WordAccept<T>) return Equals((WordAccept<T>)obj); else return false;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>
		/// A 32-bit signed integer hash code.
		/// </returns>
		/// <filterpriority>2</filterpriority>
		public override int GetHashCode()
		{
			// Only the word is hashed, so two pairs that differ only in their label hash alike;
			// this still agrees with Equals, which needs both fields to match.
			return word.GetHashCode();
		}

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="obj1">First object.</param>
		/// <param name="obj2">Second object.</param>
		/// <returns>True if objects are equal, otherwise, false.</returns>
		public static bool operator ==(WordAccept<T> obj1, WordAccept<T> obj2)
		{
			return obj1.Equals(obj2);
		}

		/// <summary>
		/// Different operator.
		/// </summary>
		/// <param name="obj1">First object.</param>
		/// <param name="obj2">Second object.</param>
		/// <returns>False if objects are equal, otherwise, true.</returns>
		public static bool operator !=(WordAccept<T> obj1, WordAccept<T> obj2)
		{
			return !obj1.Equals(obj2);
		}
		#endregion
	}
	#endregion struct WordAccept<T>

	#region class KnowledgeBase<T> : IKnowledgeBaseData<T>, IAlphabetData<T>, IObjectData<T>, ICloneable, IEnumerable<WordAccept<T>>
	/// <summary>
	/// Represents collection of words.
	/// Class <c>KnowledgeBase&lt;T&gt;</c> is mutable.
	/// </summary>
	/// <typeparam name="T">
	/// Type of an alphabet symbol.
	/// </typeparam>
	public sealed class KnowledgeBase<T> : IKnowledgeBaseData<T>, IAlphabetData<T>, IObjectData<T>, ICloneable, IEnumerable<WordAccept<T>>
		where T : struct, IComparable<T>, IEquatable<T>
	{
		#region enum AddResult
		/// <summary>
		/// Indicates result state of calling method <see cref="M:RegularLanguages.KnowledgeBase`1.Add(RegularLanguages.GenericString{`0},System.Boolean)"/>.
		/// </summary>
		public enum AddResult
		{
			/// <summary>
			/// Result state - nothing changed in the collection.
			/// </summary>
			NothingChanged = 0,

			/// <summary>
			/// Result state - new item added into the collection.
			/// </summary>
			ItemAdded,

			/// <summary>
			/// Result state - existing item changed its accept information in the collection.
			/// </summary>
			ItemChanged
		}
		#endregion

		#region Events
		/// <summary>
		/// Represents the method that will handle the <see cref="E:RegularLanguages.KnowledgeBase`1.KnowledgeBaseChanged"/> event of a <see cref="T:RegularLanguages.KnowledgeBase`1"/> class.
		/// </summary>
		public event KnowledgeBaseChangedEventHandler KnowledgeBaseChanged;

		/// <summary>
		/// Triggers <see cref="E:RegularLanguages.KnowledgeBase`1.KnowledgeBaseChanged"/> event.
		/// </summary>
		/// <param name="knowledgeBaseChangeType">
		/// <paramref name="knowledgeBaseChangeType"/> property of event arguments of <see cref="E:RegularLanguages.KnowledgeBase`1.KnowledgeBaseChanged"/> event.
		/// </param>
		public void OnKnowledgeBaseChanged(KnowledgeBaseChangeType knowledgeBaseChangeType)
		{
			// Handlers are called synchronously on the thread that changed the collection, so a
			// handler runs before the mutating method returns.
			if (KnowledgeBaseChanged != null) KnowledgeBaseChanged(knowledgeBaseChangeType);
		}
		#endregion

		#region Fields
		private Alphabet<T> alphabet;
		/// <summary>
		/// Holds the pairs in insertion order, or in sorted order after Sort; the order is what the
		/// indexer and the export see.
		/// </summary>
		private List<WordAccept<T>> data;
		/// <summary>
		/// Maps each word to its label, so lookups need no scan; it must always hold exactly the
		/// words in data with the same labels.
		/// </summary>
		private SortedDictionary<GenericString<T>, bool> cache;
		private string comment;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="alphabet">Specifies alphabet of <i>k</i>-tuples of generic symbols.</param>
		public KnowledgeBase(Alphabet<T> alphabet)
		{
			this.alphabet = alphabet;
			this.data = new List<WordAccept<T>>(32);
			this.cache = new SortedDictionary<GenericString<T>, bool>();
			this.comment = "";
			CheckConsistency();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="knowledgeBaseData">
		/// Data storage containing knowledge base.
		/// </param>
		public KnowledgeBase(IKnowledgeBaseData<T> knowledgeBaseData)
		{
			// The alphabet is rebuilt from the source, and every loaded word is later checked
			// against it.
			this.alphabet = new Alphabet<T>(knowledgeBaseData);

			WordAcceptData<T>[] orgData = knowledgeBaseData.GetKnowledgeBaseData();
			this.data = new List<WordAccept<T>>(orgData.Length);
			this.cache = new SortedDictionary<GenericString<T>, bool>();
			foreach (WordAcceptData<T> waData in orgData)
			{
				WordAccept<T> word = new WordAccept<T>();
				word.word = GenericString<T>.Wrap(waData.word);
				word.accept = waData.accept;
				data.Add(word);
				// Dictionary.Add throws on a duplicate word, so source data that lists one word
				// twice, even with the same label, fails here.
				cache.Add(word.word, word.accept);
			}

			this.comment = knowledgeBaseData.GetKnowledgeBaseCommentData();

			// Runs after the data and cache are filled, so a word outside the alphabet or a cache
			// mismatch throws from the constructor.
			CheckConsistency();
		}
		#endregion

		#region Interface IKnowledgeBaseData<T> members
		/// <summary>
		/// Gets array of knowledge base, i.e. array of pairs &lt;word, accept information&gt;.
		/// </summary>
		/// <returns>
		/// Array of knowledge base, i.e. array of pairs &lt;word, accept information&gt;.
		/// </returns>
		public WordAcceptData<T>[] GetKnowledgeBaseData()
		{
			List<WordAcceptData<T>> arr = new List<WordAcceptData<T>>(this.data.Count);
			foreach (WordAccept<T> word in data)
			{
				WordAcceptData<T> waData = new WordAcceptData<T>();
				// Each word is exported as an array, so callers holding the result get plain
				// arrays of symbols rather than GenericString objects.
				waData.word = word.word.ToArray();
				waData.accept = word.accept;
				arr.Add(waData);
			}
			return arr.ToArray();
		}

		/// <summary>
		/// Gets comment of knowledge base.
		/// </summary>
		/// <returns>Comment of knowledge base.</returns>
		public string GetKnowledgeBaseCommentData()
		{
			return this.comment;
		}
		#endregion

		#region Interface IAlphabetData<T> members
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
		#endregion

		#region Interface ICloneable members
		/// <summary>
		/// Clones the object.
		/// </summary>
		/// <returns>Copy of the collection.</returns>
		public object Clone()
		{
			// The clone shares the alphabet object with this instance, while its list and cache
			// are new.
			KnowledgeBase<T> clone = new KnowledgeBase<T>(this.alphabet);
			foreach (WordAccept<T> word in this.data)
			{
				clone.data.Add(word);
				// Words are known to be unique here because the source cache already holds them,
				// so Add cannot hit a duplicate.
				clone.cache.Add(word.word, word.accept);
			}
			clone.comment = this.comment;
			return clone;
		}
		#endregion

		#region Interface IEnumerable<WordAccept<T>> members
		IEnumerator<WordAccept<T>> IEnumerable<WordAccept<T>>.GetEnumerator()
		{
			foreach (WordAccept<T> word in this.data)
				yield return word;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable<WordAccept<T>>)this).GetEnumerator();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets pair &lt;word,accept information&gt; by giving its index.
		/// </summary>
		public WordAccept<T> this[int index] { get { return this.data[index]; } }

		/// <summary>
		/// Gets true if <paramref name="word"/> is accepted, or false if <paramref name="word"/> is rejected.
		/// </summary>
		public bool this[GenericString<T> word] { get { return cache[word]; } }

		/// <summary>
		/// Gets alphabet.
		/// </summary>
		public Alphabet<T> Alphabet { get { return alphabet; } }

		/// <summary>
		/// Gets the number of <c>WordAccept&lt;T&gt;</c> objects in the <c>KnowledgeBase&lt;T&gt;</c>.
		/// </summary>
		public int Count { get { return this.data.Count; } }

		/// <summary>
		/// Gets all <c>WordAccept&lt;T&gt;</c> objects in the <c>KnowledgeBase&lt;T&gt;</c>.
		/// </summary>
		public ReadOnlyCollection<WordAccept<T>> Knowledge
		{
			// The wrapper views the live list, so later adds, relabels and sorts show through it.
			get { return new ReadOnlyCollection<WordAccept<T>>(data); }
		}

		/// <summary>
		/// Gets all accepted words.
		/// </summary>
		public IEnumerable<GenericString<T>> AcceptedWords
		{
			// The filter reads the live list lazily, so changing the collection while enumerating
			// the result throws from the list enumerator.
			get { return new WordAcceptFilter(data, true); }
		}

		/// <summary>
		/// Gets all rejected words.
		/// </summary>
		public IEnumerable<GenericString<T>> RejectedWords
		{
			get { return new WordAcceptFilter(data, false); }
		}

		/// <summary>
		/// Gets or sets comment of the <c>KnowledgeBase&lt;T&gt;</c> object.
		/// </summary>
		public string Comment { get { return comment; } set { comment = value; } }
		#endregion

		#region Methods
		/// <summary>
		/// Adds the word into the collection.
		/// </summary>
		/// <param name="word">Word.</param>
		/// <param name="accept">Accept information.</param>
		/// <returns>
		/// The state according to <see cref="T:RegularLanguages.KnowledgeBase`1.AddResult"/>.
		/// </returns>
		public AddResult Add(GenericString<T> word, bool accept)
		{
			// Checked before anything changes, so a word outside the alphabet leaves both list and
			// cache untouched.
			alphabet.CheckWord(word);

			WordAccept<T> word_accept = new WordAccept<T>();
			word_accept.word = word;
			word_accept.accept = accept;

			if (cache.ContainsKey(word))
			{
				// Re-adding a word with the label it already has returns NothingChanged and raises
				// no event.
				if (cache[word] == accept) return AddResult.NothingChanged;
				else
				{
					// The word keeps its position in the list; only its label is replaced, and the
					// index is found by a linear scan.
					int i = data.FindIndex(item => item.word.Equals(word));
					data[i] = word_accept;
					// List and cache are updated together so that they still agree before handlers
					// run.
					cache[word] = accept;
					OnKnowledgeBaseChanged(KnowledgeBaseChangeType.KnowledgeModified);
					return AddResult.ItemChanged;
				}
			}
			else
			{
				// A new word goes to the end of the list, keeping insertion order until Sort is
				// called.
				data.Add(word_accept);
				cache.Add(word, accept);
				OnKnowledgeBaseChanged(KnowledgeBaseChangeType.KnowledgeAdded);
				return AddResult.ItemAdded;
			}
		}

		/// <summary>
		/// Indicates whether the collection contains specified <c>GenericString&lt;T&gt;</c> word.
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
			data.Clear();
			cache.Clear();
			OnKnowledgeBaseChanged(KnowledgeBaseChangeType.KnowledgeBaseCleared);
		}

		/// <summary>
		/// Sorts word knowledge.
		/// </summary>
		public void Sort()
		{
			// Sorting reorders only the list, by word and then by label; the cache is keyed by
			// word and needs no change.
			data.Sort();
			OnKnowledgeBaseChanged(KnowledgeBaseChangeType.KnowledgeBaseSorted);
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
		/// Returns string representation of an object with specified character that is inserted
		/// in between symbols.
		/// </summary>
		/// <param name="separator">
		/// String that is inserted in between the symbols of sample. For instance, if character comma
		/// is given as the <paramref name="separator"/>, string representation will contain comma
		/// characters separating pairs. Can be <c>null</c>.
		/// </param>
		/// <returns>
		/// String representation of an object.
		/// </returns>
		public string ToString(string separator)
		{
			StringBuilder sb = new StringBuilder();

			foreach (WordAccept<T> word in data)
			{
				sb.Append(word.ToString(separator));
				sb.Append("\r\n");
			}

			// TrimEnd drops the last line break, and any trailing whitespace of the last entry; an
			// empty collection gives an empty string.
			return sb.ToString().TrimEnd();
		}
		#endregion

		#region Helper functions
		private void CheckConsistency()
		{
			foreach (WordAccept<T> word in data)
			{
				alphabet.CheckWord(word.word);
				// Every listed word must be in the cache with the same label; a mismatch throws
				// InvalidProgramException naming that word.
				if (!cache.ContainsKey(word.word) || cache[word.word] != word.accept)
					throw new InvalidProgramException("Inconsistent knowledge base. " +
						"Error is connected with the word: " + word.word.ToString());
			}
		}
		#endregion

		#region class WordAcceptFilter : IEnumerable<GenericString<T>>
		/// <summary>
		/// Access to accepted or rejected words in knowledge base.
		/// </summary>
		private class WordAcceptFilter : IEnumerable<GenericString<T>>
		{
			/// <summary>
			/// Holds a reference to the live list rather than a copy, so each enumeration reflects
			/// the current contents.
			/// </summary>
			private IEnumerable<WordAccept<T>> wordAcceptCollection;
			private bool accept;

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="wordAcceptCollection">
			/// Word knowledge.
			/// </param>
			/// <param name="accept">
			/// Accept information.
			/// </param>
			public WordAcceptFilter(IEnumerable<WordAccept<T>> wordAcceptCollection, bool accept)
			{
				this.wordAcceptCollection = wordAcceptCollection;
				this.accept = accept;
			}

			#region Interface IEnumerable<GenericString<T>> members
			IEnumerator<GenericString<T>> IEnumerable<GenericString<T>>.GetEnumerator()
			{
				foreach (WordAccept<T> wordAccept in wordAcceptCollection)
					if (wordAccept.accept == accept)
						yield return wordAccept.word;
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<GenericString<T>>)this).GetEnumerator();
			}
			#endregion
		}
		#endregion class WordAcceptFilter : IEnumerable<GenericString<T>>
	}
	#endregion class KnowledgeBase<T> : IKnowledgeBaseData<T>, IAlphabetData<T>, IObjectData<T>, ICloneable, IEnumerable<WordAccept<T>>
}
