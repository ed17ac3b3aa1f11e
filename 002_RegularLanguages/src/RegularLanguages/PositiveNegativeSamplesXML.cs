using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace RegularLanguages
{
	/// <summary>
	/// XML Serialized data, that holds info on the positive and negative samples that a SLT should accept or reject respectively.
	/// </summary>
	[XmlRoot("PositiveNegativeSamples")]
	public sealed class PositiveNegativeSamplesXML<T> : IPositiveNegativeSamplesData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// Null until a constructor or the deserializer fills it.
		/// </summary>
		private AlphabetXML<T> alphabetXML;
		private PositiveNegativeSamplesOptions options;
		private SampleData<T>[] positiveSamplesData;
		private SampleData<T>[] negativeSamplesData;
		private string comment;
		
		#region Constructors etc...

		/// <summary>
		/// Instantiates a new PositiveNegativeSamplesXML object.
		/// </summary>
		public PositiveNegativeSamplesXML()
		{
			alphabetXML = null;
			// Files without an Options element load with all samples enabled.
			options = PositiveNegativeSamplesOptions.AllSamplesEnabled;
			positiveSamplesData = null;
			negativeSamplesData = null;
			comment = null;
		}

		/// <summary>
		/// Instantiates a new PositiveNegativeSamplesXML object that builds upon an other IPositiveNegativeSamplesData object.
		/// </summary>
		/// <param name="positiveNegativeSamplesData">The IPositiveNegativeSamplesData object containing the information of the object.</param>
		public PositiveNegativeSamplesXML(IPositiveNegativeSamplesData<T> positiveNegativeSamplesData)
		{
			// The samples source also supplies the alphabet.
			alphabetXML = new AlphabetXML<T>(positiveNegativeSamplesData);
			options = positiveNegativeSamplesData.GetPNSamplesOptions();
			// Both sample arrays are stored as the source returns them; the getters hand out
			// clones.
			positiveSamplesData = positiveNegativeSamplesData.GetPositiveSamplesData();
			negativeSamplesData = positiveNegativeSamplesData.GetNegativeSamplesData();
			comment = positiveNegativeSamplesData.GetPNSamplesCommentData();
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
		/// Returns the options defining which samples should be enabled. Some algorithms might discard this information.
		/// </summary>
		/// <returns></returns>
		public PositiveNegativeSamplesOptions GetPNSamplesOptions()
		{
			return options;
		}

		/// <summary>
		/// Returns all positive samples.
		/// </summary>
		/// <returns></returns>
		public SampleData<T>[] GetPositiveSamplesData()
		{
			// Copies each sample so callers cannot change the stored ones; throws if
			// PositiveSamples is null or a sample has a null word.
			List<SampleData<T>> result = new List<SampleData<T>>(positiveSamplesData.Length);
			foreach (SampleData<T> ws in positiveSamplesData)
				result.Add(ws.Clone());
			return result.ToArray();
		}

		/// <summary>
		/// Returns all negative samples.
		/// </summary>
		/// <returns></returns>
		public SampleData<T>[] GetNegativeSamplesData()
		{
			// Same copying as for the positive samples, and the same failure when NegativeSamples
			// is null.
			List<SampleData<T>> result = new List<SampleData<T>>(negativeSamplesData.Length);
			foreach (SampleData<T> ws in negativeSamplesData)
				result.Add(ws.Clone());
			return result.ToArray();
		}

		/// <summary>
		/// Returns a user comment on this positive negative samples object.
		/// </summary>
		/// <returns></returns>
		public string GetPNSamplesCommentData()
		{
			return comment;
		}

		/// <summary>
		/// Represents the alphabet of this PositiveNegativeSamples object.
		/// </summary>
		[XmlElement("Alphabet")]
		public AlphabetXML<T> Alphabet
		{
			get { return alphabetXML; }
			set { alphabetXML = value; }
		}

		/// <summary>
		/// Represents the options defining which samples should be enabled. Some algorithms might discard this information.
		/// </summary>
		[XmlElement("Options")]
		public PositiveNegativeSamplesOptions Options
		{
			get { return options; }
			set { options = value; }
		}

		/// <summary>
		/// Represents all positive samples.
		/// </summary>
		[XmlArray("PositiveSamples")]
		[XmlArrayItem("Sample")]
		public SampleData<T>[] PositiveSamples
		{
			// Returns the stored array directly, because the serializer reads and writes through
			// it.
			get { return positiveSamplesData; }
			set { positiveSamplesData = value; }
		}

		/// <summary>
		/// Represents all negative samples.
		/// </summary>
		[XmlArray("NegativeSamples")]
		[XmlArrayItem("Sample")]
		public SampleData<T>[] NegativeSamples
		{
			get { return negativeSamplesData; }
			set { negativeSamplesData = value; }
		}

		/// <summary>
		/// A user comment on this positive negative samples object.
		/// </summary>
		[XmlElement("Comment")]
		public string Comment
		{
			get { return comment; }
			set { comment = value; }
		}
	}
}
