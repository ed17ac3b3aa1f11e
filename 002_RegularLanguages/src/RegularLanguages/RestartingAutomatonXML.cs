using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace RegularLanguages
{
	/// <summary>
	/// XML Serialized data, that holds info on a restarting automaton.
	/// </summary>
	[XmlRoot("RestartingAutomaton")]
	public sealed class RestartingAutomatonXML<T> : IRestartingAutomatonData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// Both metainstruction arrays are null until a constructor or the deserializer fills them.
		/// </summary>
		private AlphabetXML<T> alphabetXML;
		private AcceptingMetainstructionXML<T>[] acceptingMetainstructionsXML;
		private ReducingMetainstructionXML<T>[] reducingMetainstructionsXML;

		#region Constructors etc...

		/// <summary>
		/// Instantiates a new RestartingAutomatonXML object.
		/// </summary>
		public RestartingAutomatonXML()
		{
			alphabetXML = null;
			acceptingMetainstructionsXML = null;
			reducingMetainstructionsXML = null;
		}

		/// <summary>
		/// Instantiates a new RestartingAutomatonXML object that builds upon an other IRestartingAutomatonData object.
		/// </summary>
		/// <param name="restartingAutomatonData">The IRestartingAutomatonData object containing the information of the restarting automaton.</param>
		public RestartingAutomatonXML(IRestartingAutomatonData<T> restartingAutomatonData)
		{
			// The automaton source also supplies the top-level alphabet; each metainstruction
			// copies its own alphabet again.
			alphabetXML = new AlphabetXML<T>(restartingAutomatonData);
			IAcceptingMetainstructionData<T>[] tmpAM = restartingAutomatonData.GetAcceptingMetainstructionsData();
			IReducingMetainstructionData<T>[] tmpRM = restartingAutomatonData.GetReducingMetainstructionsData();
			// Lists are sized to the source arrays, so the order of the metainstructions is kept
			// in the file.
			List<AcceptingMetainstructionXML<T>> xmlAM = new List<AcceptingMetainstructionXML<T>>(tmpAM.Length);
			List<ReducingMetainstructionXML<T>> xmlRM = new List<ReducingMetainstructionXML<T>>(tmpRM.Length);
			// Each entry is converted to its XML class, which also runs that class's char-only
			// check.
			foreach (IAcceptingMetainstructionData<T> meta in tmpAM)
				xmlAM.Add(new AcceptingMetainstructionXML<T>(meta));
			foreach (IReducingMetainstructionData<T> red in tmpRM)
				xmlRM.Add(new ReducingMetainstructionXML<T>(red));
			// The arrays are assigned only after every conversion has finished, so a failing
			// conversion leaves no half-filled arrays in the object.
			acceptingMetainstructionsXML = xmlAM.ToArray();
			reducingMetainstructionsXML = xmlRM.ToArray();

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
		/// Returns all accepting metainstructions that this automaton has.
		/// </summary>
		/// <returns></returns>
		public IAcceptingMetainstructionData<T>[] GetAcceptingMetainstructionsData()
		{
			// Returns a new array with the same metainstruction objects, not copies; throws if
			// AcceptingMetainstructions is null.
			List<IAcceptingMetainstructionData<T>> tmpAM = new List<IAcceptingMetainstructionData<T>>(acceptingMetainstructionsXML.Length);
			foreach (AcceptingMetainstructionXML<T> meta in acceptingMetainstructionsXML)
				tmpAM.Add(meta as IAcceptingMetainstructionData<T>);
			return tmpAM.ToArray();
		}

		/// <summary>
		/// Returns all reducing metainstructions that this automaton has.
		/// </summary>
		/// <returns></returns>
		public IReducingMetainstructionData<T>[] GetReducingMetainstructionsData()
		{
			// Same as for the accepting metainstructions; throws if ReducingMetainstructions is
			// null.
			List<IReducingMetainstructionData<T>> tmpRM = new List<IReducingMetainstructionData<T>>(reducingMetainstructionsXML.Length);
			foreach (ReducingMetainstructionXML<T> red in reducingMetainstructionsXML)
				tmpRM.Add(red as IReducingMetainstructionData<T>);
			return tmpRM.ToArray();
		}

		/// <summary>
		/// Represents the alphabet of this restarting automaton.
		/// </summary>
		[XmlElement("Alphabet")]
		public AlphabetXML<T> Alphabet
		{
			get { return alphabetXML; }
			set { alphabetXML = value; }
		}

		/// <summary>
		/// Wrapping element for all the accpeting metainstructions.
		/// </summary>
		[XmlArrayItem("AcceptingMetainstruction")]
		[XmlArray("AcceptingMetainstructions")]
		public AcceptingMetainstructionXML<T>[] AcceptingMetainstructions
		{
			// Returns the stored array directly, because the serializer reads and writes through
			// it.
			get { return acceptingMetainstructionsXML; }
			set { acceptingMetainstructionsXML = value; }
		}

		/// <summary>
		/// Wrapping element for all the reducing metainstructions.
		/// </summary>
		[XmlArray("ReducingMetainstructions")]
		[XmlArrayItem("ReducingMetainstruction")]
		public ReducingMetainstructionXML<T>[] ReducingMetainstructions
		{
			get { return reducingMetainstructionsXML; }
			set { reducingMetainstructionsXML = value; }
		}
	}
}
