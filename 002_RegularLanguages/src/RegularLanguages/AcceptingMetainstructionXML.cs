using System;
using System.Xml.Serialization;

namespace RegularLanguages
{
	/// <summary>
	/// XML Serialized data, that holds info on a accepting metainstruction.
	/// </summary>
	[XmlRoot("AcceptingMetainstruction")]
	public sealed class AcceptingMetainstructionXML<T> : IAcceptingMetainstructionData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// The accepting language is stored as the common base type; the XmlElement attributes on
		/// AcceptingLanguage pick the concrete class by element name.
		/// </summary>
		private AlphabetXML<T> alphabetXML;
		private ILanguageXML<T> acceptingLanguageXML;
		private string name;
		
		#region Constructors etc...

		/// <summary>
		/// Initializes a new instance of the <see cref="AcceptingMetainstructionXML{T}"/> class.
		/// </summary>
		public AcceptingMetainstructionXML()
		{
			alphabetXML = null;
			acceptingLanguageXML = null;
			// Starts the name as an empty string rather than null.
			name = "";
			// Throws InvalidProgramException unless T is char, because the element mappings below
			// are all fixed to char.
			CheckConsistency();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AcceptingMetainstructionXML{T}"/> class that
		/// builds upon an other IAcceptingMetainstructionData object.
		/// </summary>
		/// <param name="acceptingMetainstructionData">The IAcceptingMetainstructionData object containing the information of the accepting metainstruction.</param>
		public AcceptingMetainstructionXML(IAcceptingMetainstructionData<T> acceptingMetainstructionData)
		{
			alphabetXML = new AlphabetXML<T>(acceptingMetainstructionData);
			// The factory turns the live language data into the matching XML class so it can be
			// serialized.
			acceptingLanguageXML = LanguageXMLFactory<T>.GetLanguageXMLInstance(acceptingMetainstructionData.GetAcceptingLanguageData());
			name = acceptingMetainstructionData.GetAcceptingName();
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
		/// Returns the data of the accepting language.
		/// </summary>
		/// <returns></returns>
		public ILanguageData<T> GetAcceptingLanguageData()
		{
			// Returns the stored XML language itself, not a copy.
			return acceptingLanguageXML;
		}

		/// <summary>
		/// Returns the name of the accepting metainstruction.
		/// </summary>
		/// <returns></returns>
		public String GetAcceptingName() {
			return this.name;
		}

		/// <summary>
		/// Gets or sets the name of the accepting metainstruction.
		/// </summary>
		public String Name {
			// Name has no XmlElement attribute, so the serializer uses the default element name
			// Name.
			get {
				return this.name;
			}
			set {
				this.name = value;
			}
		}


		/// <summary>
		/// Represents the alphabet of this accepting metainstruction.
		/// </summary>
		[XmlElement("Alphabet")]
		public AlphabetXML<T> Alphabet
		{
			get { return alphabetXML; }
			set { alphabetXML = value; }
		}

		/// <summary>
		/// Represents the language of this accepting metainstruction.
		/// </summary>
		[XmlElement("AcceptingLanguageRegex", Type = typeof(LanguageRegexXML<char>))]
		[XmlElement("AcceptingLanguageDFARPNI", Type = typeof(LanguageDFARPNIXML<char>))]
		[XmlElement("AcceptingLanguageDFA", Type = typeof(LanguageDFAXML<char>))]
		[XmlElement("AcceptingLanguageSLT", Type = typeof(LanguageSLTXML<char>))]
		[XmlElement("AcceptingLanguageDFALStar", Type = typeof(LanguageDFALStarXML<char>))]
		public ILanguageXML<T> AcceptingLanguage
		{
			// On load, the element name decides which class is created; an element with any other
			// name is not mapped to this property.
			get { return acceptingLanguageXML; }
			set { acceptingLanguageXML = value; }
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
