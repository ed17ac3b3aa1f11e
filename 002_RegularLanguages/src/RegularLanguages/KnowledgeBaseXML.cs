using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RegularLanguages
{
	/// <summary>
	/// XML Serialized data, that holds a knowledge base.
	/// </summary>
	[XmlRoot("KnowledgeBase")]
	public sealed class KnowledgeBaseXML<T> : IKnowledgeBaseData<T> where T : struct, IComparable<T>, IEquatable<T>
	{

		/// <summary>
		/// Null until a constructor or the deserializer fills it.
		/// </summary>
		private AlphabetXML<T> alphabetXML;
		private WordAcceptData<T>[] knowledgeBaseData;
		private string comment;

		#region Constructors etc...

		/// <summary>
		/// Instantiates a new KnowledgeBaseXML object.
		/// </summary>
		public KnowledgeBaseXML()
		{
			alphabetXML = null;
			knowledgeBaseData = null;
			comment = null;
		}

		/// <summary>
		/// Instantiates a new KnowledgeBaseXML object that builds upon an other IKnowledgeBaseData object.
		/// </summary>
		/// <param name="knowledgeBaseData">The IKnowledgeBaseData object containing the information of the knowledge base.</param>
		public KnowledgeBaseXML(IKnowledgeBaseData<T> knowledgeBaseData)
		{
			// The knowledge base source also supplies the alphabet.
			alphabetXML = new AlphabetXML<T>(knowledgeBaseData);
			// Stores the array the source returns without copying it; reads through
			// GetKnowledgeBaseData hand out clones.
			this.knowledgeBaseData = knowledgeBaseData.GetKnowledgeBaseData();
			comment = knowledgeBaseData.GetKnowledgeBaseCommentData();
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
		/// Returns the knowledge base data of this knowledge base.
		/// </summary>
		/// <returns></returns>
		public WordAcceptData<T>[] GetKnowledgeBaseData()
		{
			// Clones each entry so callers cannot change the stored words; throws if Knowledge is
			// null, and an entry with a null word throws during its Clone.
			List<WordAcceptData<T>> result = new List<WordAcceptData<T>>(knowledgeBaseData.Length);
			foreach (WordAcceptData<T> wa in knowledgeBaseData)
				result.Add(wa.Clone());

			return result.ToArray();
		}

		/// <summary>
		/// Returns a user comment on this knowledge base.
		/// </summary>
		/// <returns></returns>
		public string GetKnowledgeBaseCommentData()
		{
			return comment;
		}

		/// <summary>
		/// Represents the alphabet of this knowledge base.
		/// </summary>
		[XmlElement("Alphabet")]
		public AlphabetXML<T> Alphabet
		{
			get { return alphabetXML; }
			set { alphabetXML = value; }
		}

		/// <summary>
		/// Represents the actual knowledge base.
		/// </summary>
		[XmlArray("Knowledge")]
		[XmlArrayItem("WordAccept")]
		public WordAcceptData<T>[] Knowledge
		{
			// Returns the stored array directly, because the serializer reads and writes through
			// it.
			get { return knowledgeBaseData; }
			set { knowledgeBaseData = value; }
		}

		/// <summary>
		/// A user comment on this knowledge base.
		/// </summary>
		[XmlElement("Comment")]
		public string Comment
		{
			get { return comment; }
			set { comment = value; }
		}
	}
}
