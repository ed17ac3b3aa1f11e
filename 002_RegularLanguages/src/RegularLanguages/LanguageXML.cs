using System;
using System.Xml.Serialization;
//Holds info on a language data object. Use this class to integrate into .xml-files to save and read data from files.

namespace RegularLanguages
{
	/// <summary>
	/// XML Serialized data, that holds info on a language.
	/// </summary>
	[System.Serializable]
	public class ILanguageXML<T> : ILanguageData<T> where T : struct, IComparable<T>, IEquatable<T>
	{

	}

	/// <summary>
	/// XML Serialized data, that holds info on a dfa language.
	/// </summary>
	[XmlRoot("LanguageDFA")]
	public class LanguageDFAXML<T> : ILanguageXML<T>, ILanguageDFAData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// Every DFA getter delegates to this object and throws if it is null.
		/// </summary>
		private DFAXML<T> dfaXML;

		#region Constructors etc...

		/// <summary>
		/// Instantiates a new LanguageDFAXML object.
		/// </summary>
		public LanguageDFAXML()
		{
			// The derived LStar and RPNI classes rely on this base constructor to leave the DFA
			// null for the serializer.
			dfaXML = null;
		}

		/// <summary>
		/// Instantiates a new LanguageDFAXML object that builds upon an other ILanguageDFAData object.
		/// </summary>
		/// <param name="languageDFAData">The ILanguageDFAData object containing the information of the dfa.</param>
		public LanguageDFAXML(ILanguageDFAData<T> languageDFAData)
		{
			// The language source also serves as the DFA source.
			dfaXML = new DFAXML<T>(languageDFAData);
		}

		#endregion //Constructors etc...

		/// <summary>
		/// Returns the Alphabet Data of this object.
		/// </summary>
		/// <returns></returns>
		public T[] GetAlphabetData()
		{
			// Throws if DFA was never set.
			return dfaXML.GetAlphabetData();
		}

		/// <summary>
		/// Returns the number of states this DFA has.
		/// </summary>
		/// <returns></returns>
		public int GetDFAStateCountData()
		{
			return dfaXML.GetDFAStateCountData();
		}

		/// <summary>
		/// Returns a string on the accept states of each state.
		/// </summary>
		/// <returns></returns>
		public string GetDFAAcceptStatesData()
		{
			return dfaXML.GetDFAAcceptStatesData();
		}

		/// <summary>
		/// Returns a string on the transition table of a dfa.
		/// </summary>
		/// <returns></returns>
		public string GetDFATransitionTableData()
		{
			return dfaXML.GetDFATransitionTableData();
		}

		/// <summary>
		/// Returns a user comment on this dfa.
		/// </summary>
		/// <returns></returns>
		public string GetDFACommentData()
		{
			return dfaXML.GetDFACommentData();
		}
		/// <summary>
		/// Represents the dfa of this dfa language.
		/// </summary>
		[XmlElement("DFA")]
		public DFAXML<T> DFA
		{
			get { return dfaXML; }
			set { dfaXML = value; }
		}
	}

	/// <summary>
	/// XML Serialized data, that holds info on a dfaL* language.
	/// </summary>
	[XmlRoot("LanguageDFALStar")]
	public sealed class LanguageDFALStarXML<T> : LanguageDFAXML<T>, ILanguageDFALStarData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// Holds a second copy of the alphabet, separate from the one inside the DFA.
		/// </summary>
		private KnowledgeBaseXML<T> knowledgeBaseXML;
		
		#region Constructors etc...

		/// <summary>
		/// Instantiates a new LanguageDFALStarXML object.
		/// </summary>
		public LanguageDFALStarXML()
		{
			// The base constructor has already set the DFA to null; this only clears the knowledge
			// base.
			knowledgeBaseXML = null;
		}

		/// <summary>
		/// Instantiates a new LanguageDFALStarXML object that builds upon an other ILanguageDFALStarData object.
		/// </summary>
		/// <param name="languageDFALStarData">The ILanguageDFALStarData object containing the information of the dfaL* language.</param>
		public LanguageDFALStarXML(ILanguageDFALStarData<T> languageDFALStarData)
			:
			base(languageDFALStarData)
		{
			// Runs after the base constructor has copied the DFA, so the alphabet is read from the
			// source twice.
			knowledgeBaseXML = new KnowledgeBaseXML<T>(languageDFALStarData);
		}

		#endregion //Constructors etc...

		/// <summary>
		/// Returns the knowledge base data of this dfaL* language.
		/// </summary>
		/// <returns></returns>
		public WordAcceptData<T>[] GetKnowledgeBaseData()
		{
			// Returns cloned entries; throws if KnowledgeBase was never set.
			return knowledgeBaseXML.GetKnowledgeBaseData();
		}

		/// <summary>
		/// Returns a user comment on this dfaL* language.
		/// </summary>
		/// <returns></returns>
		public string GetKnowledgeBaseCommentData()
		{
			return knowledgeBaseXML.GetKnowledgeBaseCommentData();
		}

		/// <summary>
		/// Represents the knowledge base of this dfaL* language.
		/// </summary>
		[XmlElement("KnowledgeBase")]
		public KnowledgeBaseXML<T> KnowledgeBase
		{
			get { return knowledgeBaseXML; }
			set { knowledgeBaseXML = value; }
		}
	}

	/// <summary>
	/// XML Serialized data, that holds info on a dfaRPNI language.
	/// </summary>
	[XmlRoot("LanguageDFARPNI")]
	public sealed class LanguageDFARPNIXML<T> : LanguageDFAXML<T>, ILanguageDFARPNIData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// Holds a second copy of the alphabet, separate from the one inside the DFA.
		/// </summary>
		private PositiveNegativeSamplesXML<T> positiveNegativeSamplesXML;

		#region Constructors etc...

		/// <summary>
		/// Instantiates a new LanguageDFARPNIXML object.
		/// </summary>
		public LanguageDFARPNIXML()
		{
			// The base constructor has already set the DFA to null; this only clears the samples.
			positiveNegativeSamplesXML = null;
		}

		/// <summary>
		/// Instantiates a new LanguageDFARPNIXML object that builds upon an other ILanguageDFARPNIData object.
		/// </summary>
		/// <param name="languageDFARPNIData">The ILanguageDFARPNIData object containing the information of the dfaRPNI language.</param>
		public LanguageDFARPNIXML(ILanguageDFARPNIData<T> languageDFARPNIData)
			:
			base(languageDFARPNIData)
		{
			// Runs after the base constructor has copied the DFA from the same source.
			positiveNegativeSamplesXML = new PositiveNegativeSamplesXML<T>(languageDFARPNIData);
		}
		#endregion //Constructors etc...

		/// <summary>
		/// Returns the options defining which samples should be enabled. Some algorithms might discard this information.
		/// </summary>
		/// <returns></returns>
		public PositiveNegativeSamplesOptions GetPNSamplesOptions()
		{
			// All sample getters delegate to this object and throw if it is null.
			return positiveNegativeSamplesXML.GetPNSamplesOptions();
		}

		/// <summary>
		/// Returns all positive samples.
		/// </summary>
		/// <returns></returns>
		public SampleData<T>[] GetPositiveSamplesData()
		{
			return positiveNegativeSamplesXML.GetPositiveSamplesData();
		}

		/// <summary>
		/// Returns all negative samples.
		/// </summary>
		/// <returns></returns>
		public SampleData<T>[] GetNegativeSamplesData()
		{
			return positiveNegativeSamplesXML.GetNegativeSamplesData();
		}

		/// <summary>
		/// Returns a user comment on this positive negative samples object.
		/// </summary>
		/// <returns></returns>
		public string GetPNSamplesCommentData()
		{
			return positiveNegativeSamplesXML.GetPNSamplesCommentData();
		}
		/// <summary>
		/// Represents the positive and negative samples of this dfaRPNI language.
		/// </summary>
		[XmlElement("PositiveNegativeSamples")]
		public PositiveNegativeSamplesXML<T> PositiveNegativeSamples
		{
			get { return positiveNegativeSamplesXML; }
			set { positiveNegativeSamplesXML = value; }
		}
	}

	/// <summary>
	/// XML Serialized data, that holds info on a regex language.
	/// </summary>
	[XmlRoot("LanguageRegex")]
	public class LanguageRegexXML<T> : ILanguageXML<T>, ILanguageRegexData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// This class stores its alphabet and pattern directly instead of wrapping another data
		/// object.
		/// </summary>
		private AlphabetXML<T> alphabetXML;
		private string regexPattern;

		#region Constructors etc...

		/// <summary>
		/// Initializes a new instance of the <see cref="LanguageRegexXML{T}"/> class.
		/// </summary>
		public LanguageRegexXML()
		{
			// The char check runs here too, so even the serializer cannot create an instance for
			// any other T.
			alphabetXML = null;
			regexPattern = null;
			// Throws InvalidProgramException unless T is char.
			CheckConsistency();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LanguageRegexXML{T}"/> class that builds
		/// upon an other ILanguageRegexData object.
		/// </summary>
		/// <param name="languageRegexData">The ILanguageRegexData object containing the information of the regex.</param>
		public LanguageRegexXML(ILanguageRegexData<T> languageRegexData)
		{
			// Fields are filled before the type check, but an exception thrown by the check still
			// aborts the construction.
			this.alphabetXML = new AlphabetXML<T>(languageRegexData);
			this.regexPattern = languageRegexData.GetRegexData();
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
		/// Returns the pattern of the given language.
		/// </summary>
		/// <returns></returns>
		public string GetRegexData()
		{
			// Returns the pattern text unchanged; null when the file has no RegexPattern element.
			return regexPattern;
		}

		/// <summary>
		/// Represents the alphabet of this regex language.
		/// </summary>
		[XmlElement("Alphabet")]
		public AlphabetXML<T> Alphabet
		{
			get { return alphabetXML; }
			set { alphabetXML = value; }
		}

		/// <summary>
		/// Represents the pattern of this Regular Expression.
		/// </summary>
		[XmlElement("RegexPattern")]
		public string RegexPattern
		{
			get { return regexPattern; }
			set { regexPattern = value; }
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

	/// <summary>
	/// XML Serialized data, that holds info on a slt language.
	/// </summary>
	[XmlRoot("LanguageSLT")]
	public class LanguageSLTXML<T> : ILanguageXML<T>, ILanguageSLTData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// Every getter delegates to this object and throws if it is null.
		/// </summary>
		private SLTXML<T> sltXML;

		#region Constructors etc...

		/// <summary>
		/// Instantiates a new LanguageSLTXML object.
		/// </summary>
		public LanguageSLTXML()
		{
			// Leaves the SLT null for the serializer to fill through the SLT property.
			sltXML = null;
		}

		/// <summary>
		/// Instantiates a new LanguageSLTXML object that builds upon an other ILanguageSLTData object.
		/// </summary>
		/// <param name="languageSLTData">The ILanguageSLTData object containing the information of the slt language.</param>
		public LanguageSLTXML(ILanguageSLTData<T> languageSLTData)
		{
			// The language source also serves as the SLT source.
			sltXML = new SLTXML<T>(languageSLTData);
		}

		#endregion //Constructors etc...

		/// <summary>
		/// Returns the Alphabet Data of this object.
		/// </summary>
		/// <returns></returns>
		public T[] GetAlphabetData()
		{
			return sltXML.GetAlphabetData();
		}

		/// <summary>
		/// Returns the options defining which samples should be enabled. Some algorithms might discard this information.
		/// </summary>
		/// <returns></returns>
		public PositiveNegativeSamplesOptions GetPNSamplesOptions()
		{
			return sltXML.GetPNSamplesOptions();
		}

		/// <summary>
		/// Returns all positive samples.
		/// </summary>
		/// <returns></returns>
		public SampleData<T>[] GetPositiveSamplesData()
		{
			return sltXML.GetPositiveSamplesData();
		}

		/// <summary>
		/// Returns all negative samples.
		/// </summary>
		/// <returns></returns>
		public SampleData<T>[] GetNegativeSamplesData()
		{
			return sltXML.GetNegativeSamplesData();
		}

		/// <summary>
		/// Returns a user comment on this positive negative samples object.
		/// </summary>
		/// <returns></returns>
		public string GetPNSamplesCommentData()
		{
			return sltXML.GetPNSamplesCommentData();
		}

		/// <summary>
		/// Returns the K value of this SLT.
		/// </summary>
		/// <returns></returns>
		public int GetSLTK()
		{
			// Zero when the stored SLT had no K element.
			return sltXML.GetSLTK();
		}

		/// <summary>
		/// Represents the slt of this slt language.
		/// </summary>
		[XmlElement("SLT")]
		public SLTXML<T> SLT
		{
			get { return sltXML; }
			set { sltXML = value; }
		}
	}
}
