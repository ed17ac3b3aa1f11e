using System;
using System.Xml.Serialization;
//Holds info on the alphabet of a finite state automaton. Use this class to integrate into .xml-files to save and read data from files.

namespace RegularLanguages
{
	/// <summary>
	/// XML Serialized data, that holds info on the alphabet that an InputAlphabet object should accept.
	/// </summary>
	[XmlRoot("Alphabet")]
	public sealed class AlphabetXML<T> : IAlphabetData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// Null until a constructor or the deserializer fills it through Tokens.
		/// </summary>
		private T[] alphabetData;

		#region Constructors etc...

		/// <summary>
		/// Instantiates a new AlphabetXML object.
		/// </summary>
		public AlphabetXML()
		{
			// The serializer needs this parameterless constructor; Tokens fills the array
			// afterwards.
			alphabetData = null;
		}

		/// <summary>
		/// Instantiates a new AlphabetXML object that builds upon an other IAlphabetData object.
		/// </summary>
		/// <param name="alphabetData">The IAlphabetData object containing the information of the alphabet.</param>
		public AlphabetXML(IAlphabetData<T> alphabetData)
		{
			// Stores the array exactly as the source returns it, without copying it again.
			this.alphabetData = alphabetData.GetAlphabetData();
		}

		#endregion //Constructors etc...

		/// <summary>
		/// Returns the Alphabet Data of this object.
		/// </summary>
		/// <returns></returns>
		public T[] GetAlphabetData()
		{
			// Hands out a copy so callers cannot change the stored tokens; throws if no tokens
			// were set.
			return alphabetData.Clone() as T[];
		}

		/// <summary>
		/// Represents the tokens of this Alphabet.
		/// </summary>
		[XmlArrayItem("T")]
		[XmlArray("Tokens")]
		public T[] Tokens
		{
			// Unlike GetAlphabetData, this returns the stored array itself, because the serializer
			// reads and writes through it.
			get { return alphabetData; }
			set { alphabetData = value; }
		}
	}
}
