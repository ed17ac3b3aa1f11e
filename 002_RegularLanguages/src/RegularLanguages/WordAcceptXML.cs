using System;
using System.Xml.Serialization;

namespace RegularLanguages
{
	/// <summary>
	/// XML Serialized data, that holds info on if a word should be accepted or not.
	/// Use this class to integrate into .xml-files to save and read data from files.
	/// </summary>
	[XmlRoot("WordAccept")]
	public struct WordAcceptData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// The word.
		/// </summary>
		[XmlArray("Word")]
		[XmlArrayItem("T")]
		public T[] word;
		/// <summary>
		/// Indicate if a word should be accepted or not.
		/// </summary>
		[XmlElement("Accept")]
		public bool accept;
		/// <summary>
		/// Returns a deep copy of this WordAccept object.
		/// </summary>
		/// <returns>A deep copy of this WordAccept object.</returns>
		public WordAcceptData<T> Clone()
		{
			// The word array is cloned so the copy can be changed without touching this one; a
			// null word throws here.
			return new WordAcceptData<T>()
			{
				word = word.Clone() as T[],
				accept = accept
			};
		}
	}

	/// <summary>
	/// XML Serialized data, that holds info on a sample word.
	/// Use this class to integrate into .xml-files to save and read data from files.
	/// </summary>
	[XmlRoot("Sample")]
	public struct SampleData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// The word.
		/// </summary>
		[XmlArray("Word")]
		[XmlArrayItem("T")]
		public T[] word;
		/// <summary>
		/// Returns a deep copy of this Sample object.
		/// </summary>
		/// <returns>A deep copy of this Sample object.</returns>
		public SampleData<T> Clone()
		{
			// Clones the word array so the copy owns its own buffer; a null word throws.
			return new SampleData<T>()
			{
				word = word.Clone() as T[]
			};
		}
	}
}
