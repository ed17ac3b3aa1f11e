using System;
using System.Xml.Serialization;
//Holds info on a finite state automaton. Use this class to integrate into .xml-files to save and read data from files.

namespace RegularLanguages
{
	/// <summary>
	/// XML Serialized data, that holds info on a deterministic finite automaton.
	/// </summary>
	[XmlRoot("DFA")]
	public sealed class DFAXML<T> : IDFAData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// The DFA keeps its data as strings in the form the live DFA produces, so they are stored
		/// and returned unchanged.
		/// </summary>
		private AlphabetXML<T> alphabetXML;
		private int stateCount;
		private string acceptStatesString;
		private string transitionTableString;
		private string comment;

		#region Constructors etc...

		/// <summary>
		/// Instantiates a new DFAXML object.
		/// </summary>
		public DFAXML()
		{
			// Leaves every field empty for the serializer, which then fills them through the
			// public properties.
			alphabetXML = null;
			stateCount = 0;
			acceptStatesString = null;
			transitionTableString = null;
			comment = null;
		}

		/// <summary>
		/// Instantiates a new DFAXML object that builds upon an other IDFAData object.
		/// </summary>
		/// <param name="dfaData">The IDFAData object containing the information of the dfa.</param>
		public DFAXML(IDFAData<T> dfaData)
		{
			// The DFA data source is also the alphabet source, so the alphabet is taken from the
			// same object.
			alphabetXML = new AlphabetXML<T>(dfaData);
			stateCount = dfaData.GetDFAStateCountData();
			acceptStatesString = dfaData.GetDFAAcceptStatesData();
			transitionTableString = dfaData.GetDFATransitionTableData();
			comment = dfaData.GetDFACommentData();
		}

		#endregion //Constructors etc...

		/// <summary>
		/// Returns the Alphabet Data of this object.
		/// </summary>
		/// <returns></returns>
		public T[] GetAlphabetData()
		{
			// Throws if Alphabet was never set, for example when the file had no Alphabet element.
			return alphabetXML.GetAlphabetData();
		}

		/// <summary>
		/// Returns the number of states this DFA has.
		/// </summary>
		/// <returns></returns>
		public int GetDFAStateCountData()
		{
			// Zero when the file has no StateCount element, since the parameterless constructor
			// sets it.
			return stateCount;
		}

		/// <summary>
		/// Returns a string on the accept states of each state.
		/// </summary>
		/// <returns></returns>
		public string GetDFAAcceptStatesData()
		{
			// Null when the file has no AcceptStates element.
			return acceptStatesString;
		}

		/// <summary>
		/// Returns a string on the transition table of a dfa.
		/// </summary>
		/// <returns></returns>
		public string GetDFATransitionTableData()
		{
			// Null when the file has no TransitionTable element.
			return transitionTableString;
		}

		/// <summary>
		/// Returns a user comment on this dfa.
		/// </summary>
		/// <returns></returns>
		public string GetDFACommentData()
		{
			return comment;
		}

		/// <summary>
		/// Represents the alphabet of this DFA.
		/// </summary>
		[XmlElement("Alphabet")]
		public AlphabetXML<T> Alphabet
		{
			get { return alphabetXML; }
			set { alphabetXML = value; }
		}

		/// <summary>
		/// Represents the amount of states of this DFA.
		/// </summary>
		[XmlElement("StateCount")]
		public int StateCount
		{
			get { return stateCount; }
			set { stateCount = value; }
		}


		/// <summary>
		/// Represents the accept states of the states of the dfa.
		/// computed by the DFA object.
		/// </summary>
		[XmlElement("AcceptStates")]
		public string AcceptStates
		{
			get { return acceptStatesString; }
			set { acceptStatesString = value; }
		}

		/// <summary>
		/// Represents the transition table of this dfa.
		/// </summary>
		[XmlElement("TransitionTable")]
		public string TransitionTable
		{
			get { return transitionTableString; }
			set { transitionTableString = value; }
		}

		/// <summary>
		/// A user comment on this dfa.
		/// </summary>
		[XmlElement("Comment")]
		public string Comment
		{
			get { return comment; }
			set { comment = value; }
		}
	}
}
