using System;
using System.Xml.Serialization;
//Holds info on a SLT of level K. Use this class to integrate into .xml-files to save and read data from files.

namespace RegularLanguages
{
	/// <summary>
	/// XML Serialized data, that holds info on the SLT of level K that an SLT object should accept.
	/// </summary>
	[XmlRoot("SLT")]
	public sealed class SLTXML<T> : ISLTData<T> where T : struct, IComparable<T>, IEquatable<T>
	{
		/// <summary>
		/// The alphabet, options, samples and comment all live in this nested object; only K is
		/// stored here.
		/// </summary>
		private PositiveNegativeSamplesXML<T> positiveNegativeSamplesXML;
		private int k;
		
		#region Constructors etc...

		/// <summary>
		/// Instantiates a new SLTXML object.
		/// </summary>
		public SLTXML()
		{
			// K defaults to zero when the file has no K element.
			positiveNegativeSamplesXML = null;
			k = 0;
		}

		/// <summary>
		/// Instantiates a new SLTXML object that builds upon an other ISLTData object.
		/// </summary>
		/// <param name="sltData">The ISLTDataobject containing the information of the slt.</param>
		public SLTXML(ISLTData<T> sltData)
		{
			// An ISLTData source also serves as a samples source, so the nested object is built
			// from it directly.
			positiveNegativeSamplesXML = new PositiveNegativeSamplesXML<T>(sltData);
			k = sltData.GetSLTK();
		}

		#endregion //Constructors etc...

		/// <summary>
		/// Returns the Alphabet Data of this object.
		/// </summary>
		/// <returns></returns>
		public T[] GetAlphabetData()
		{
			// All sample and alphabet getters delegate to the nested object and throw if
			// PositiveNegativeSamples was never set.
			return positiveNegativeSamplesXML.GetAlphabetData();
		}

		/// <summary>
		/// Returns the options defining which samples should be enabled. Some algorithms might discard this information.
		/// </summary>
		/// <returns></returns>
		public PositiveNegativeSamplesOptions GetPNSamplesOptions()
		{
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
		/// Returns the K value of this SLT.
		/// </summary>
		/// <returns></returns>
		public int GetSLTK()
		{
			return k;
		}
		/// <summary>
		/// Represents the positive and negative samples of this SLT.
		/// </summary>
		[XmlElement("PositiveNegativeSamples")]
		public PositiveNegativeSamplesXML<T> PositiveNegativeSamples
		{
			get { return positiveNegativeSamplesXML; }
			set { positiveNegativeSamplesXML = value; }
		}

		/// <summary>
		/// Represents the K value of this SLT.
		/// </summary>
		[XmlElement("K")]
		public int K
		{
			get { return k; }
			set { k = value; }
		}
	}
}
