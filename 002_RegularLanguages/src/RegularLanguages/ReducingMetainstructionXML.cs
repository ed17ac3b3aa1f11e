using System;
using System.Xml.Serialization;

namespace RegularLanguages
{
	/// <summary>
	/// XML Serialized data, that holds info on a reducing metainstruction.
	/// </summary>
	[XmlRoot("ReducingMetainstruction")]
	public sealed class ReducingMetainstructionXML<T> : IReducingMetainstructionData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// The left and right languages use the same element-name mapping as the accepting
		/// language, with their own prefixes.
		/// </summary>
		private AlphabetXML<T> alphabetXML;
		private ILanguageXML<T> leftLanguageXML;
		private ILanguageXML<T> rightLanguageXML;
		private T[] fromWordData;
		private T[] toWordData;
		private string name;
		
		#region Constructors etc...

		/// <summary>
		/// Initializes a new instance of the <see cref="ReducingMetainstructionXML{T}"/> class.
		/// </summary>
		public ReducingMetainstructionXML()
		{
			alphabetXML = null;
			leftLanguageXML = null;
			rightLanguageXML = null;
			fromWordData = null;
			toWordData = null;
			// Starts the name as an empty string rather than null.
			name = "";
			// Throws InvalidProgramException unless T is char, since every mapped language class
			// is fixed to char.
			CheckConsistency();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ReducingMetainstructionXML{T}"/> class that 
		/// builds upon an other IReducingMetainstructionData object.
		/// </summary>
		/// <param name="reducingMetainstructionData">The IReducingMetainstructionData object containing the information of the reducing metainstruction.</param>
		public ReducingMetainstructionXML(IReducingMetainstructionData<T> reducingMetainstructionData)
		{
			alphabetXML = new AlphabetXML<T>(reducingMetainstructionData);
			// Each side is converted separately by the factory, so the two languages may be of
			// different kinds.
			leftLanguageXML = LanguageXMLFactory<T>.GetLanguageXMLInstance(reducingMetainstructionData.GetLeftLanguageData());
			rightLanguageXML = LanguageXMLFactory<T>.GetLanguageXMLInstance(reducingMetainstructionData.GetRightLanguageData());
			// Both word arrays are stored as the source returns them; the getters hand out copies.
			fromWordData = reducingMetainstructionData.GetFromWordData();
			toWordData = reducingMetainstructionData.GetToWordData();
			name = reducingMetainstructionData.GetReducingName();
			CheckConsistency();
		}

		#endregion //Constructors etc...

		/// <summary>
		/// Returns the Alphabet Data of this object.
		/// </summary>
		/// <returns></returns>
		public T[] GetAlphabetData()
		{
			return alphabetXML.GetAlphabetData();
		}

		/// <summary>
		/// Returns the data of the left language.
		/// </summary>
		/// <returns></returns>
		public ILanguageData<T> GetLeftLanguageData()
		{
			// Returns the stored XML language itself, not a copy.
			return leftLanguageXML;
		}
		/// <summary>
		/// Returns the data of the right language.
		/// </summary>
		/// <returns></returns>
		public ILanguageData<T> GetRightLanguageData()
		{
			return rightLanguageXML;
		}

		/// <summary>
		/// Returns the word of the from part.
		/// </summary>
		/// <returns></returns>
		public T[] GetFromWordData()
		{
			// Throws if FromWord was never set, for example when the file had no FromWord element.
			return fromWordData.Clone() as T[];
		}
		/// <summary>
		/// Returns the word of the to part.
		/// </summary>
		/// <returns></returns>
		public T[] GetToWordData()
		{
			// Throws if ToWord was never set.
			return toWordData.Clone() as T[];
		}

		/// <summary>
		/// Returns the name of the reducing metainstruction.
		/// </summary>
		/// <returns></returns>
		public String GetReducingName()
		{
			return this.name;
		}

		/// <summary>
		/// Gets or sets the name of the reducing metainstruction.
		/// </summary>
		public String Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		/// <summary>
		/// Represents the alphabet of this reducing metainstruction.
		/// </summary>
		[XmlElement("Alphabet")]
		public AlphabetXML<T> Alphabet
		{
			get { return alphabetXML; }
			set { alphabetXML = value; }
		}

		/// <summary>
		/// Represents the language of this reducing metainstruction.
		/// </summary>
		[XmlElement("LeftLanguageDFA", Type = typeof(LanguageDFAXML<char>))]
		[XmlElement("LeftLanguageDFARPNI", Type = typeof(LanguageDFARPNIXML<char>))]
		[XmlElement("LeftLanguageRegex", Type = typeof(LanguageRegexXML<char>))]
		[XmlElement("LeftLanguageDFALStar", Type = typeof(LanguageDFALStarXML<char>))]
		[XmlElement("LeftLanguageSLT", Type = typeof(LanguageSLTXML<char>))]
		public ILanguageXML<T> LeftLanguage
		{
			// On load, the element name such as LeftLanguageDFA decides which class is created.
			get { return leftLanguageXML; }
			set { leftLanguageXML = value; }
		}

		/// <summary>
		/// Represents the language of this reducing metainstruction.
		/// </summary>
		[XmlElement("RightLanguageDFARPNI", Type = typeof(LanguageDFARPNIXML<char>))]
		[XmlElement("RightLanguageSLT", Type = typeof(LanguageSLTXML<char>))]
		[XmlElement("RightLanguageDFA", Type = typeof(LanguageDFAXML<char>))]
		[XmlElement("RightLanguageDFALStar", Type = typeof(LanguageDFALStarXML<char>))]
		[XmlElement("RightLanguageRegex", Type = typeof(LanguageRegexXML<char>))]
		public ILanguageXML<T> RightLanguage
		{
			// Same mapping as the left language, using the Right prefix.
			get { return rightLanguageXML; }
			set { rightLanguageXML = value; }
		}

		/// <summary>
		/// Represents the word of the from part.
		/// </summary>
		[XmlArrayItem("T")]
		[XmlArray("FromWord")]
		public T[] FromWord
		{
			// Returns the stored array directly, because the serializer reads and writes through
			// it.
			get { return fromWordData; }
			set { fromWordData = value; }
		}

		/// <summary>
		/// Represents the word of the to part.
		/// </summary>
		[XmlArrayItem("T")]
		[XmlArray("ToWord")]
		public T[] ToWord
		{
			get { return toWordData; }
			set { toWordData = value; }
		}

		/// <summary>
		/// Checks the consistency.
		/// </summary>
		/// <exception cref="System.InvalidProgramException">Only type char is supported.</exception>
		private void CheckConsistency()
		{
			//Den LanguageFactory in LanguageExtensionMethods ggf. anpassen falls hier ein Fehler auftaucht
			if (typeof(T) != typeof(char))
				throw new InvalidProgramException("Only type char is supported.");
		}
	}
}
