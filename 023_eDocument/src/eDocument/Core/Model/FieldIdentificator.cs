/*
 * Wraps a single string identifier for a field, with an XML round trip, equality checks and string
 * conversions. GetXml writes the Id as an Id/OuterGuid element pair and LoadNode reads it back
 * from the parent of that pair. Equals, CompareTo and GetHashCode all key on the same stored
 * string.
 */
using System;
using System.Xml;

namespace eDocument.Core.Model
{
	[Serializable]
	public class FieldIdentificator : IFieldIdentificator, IComparable
	{
		private string _outerGuid = null;
		#region Constructors (2)
		public FieldIdentificator()
		{ }
		/// <summary>
		/// Rejects null and empty values, so the implicit conversion from string throws for those,
		/// while Create maps blank input to null instead.
		/// </summary>
		public FieldIdentificator(string outerGuid)
		{
			if (outerGuid == null)
				throw new ArgumentNullException("outerGuid");

			if (outerGuid.Length == 0)
				throw new ArgumentException("outerGuid cannot be empty string", "outerGuid");

			_outerGuid = outerGuid;
		}

		#endregion
		#region Properties (1)
		public string Id
		{
			set { _outerGuid = value; }
			get { return _outerGuid; }
		}

		public string OuterGuid
		{
			get { return _outerGuid; }
		}

		#endregion
		#region Methods (2)
		// Public methods (2) 
		public override string ToString()
		{
			return Id;
		}

		#endregion Methods 
		internal static XmlElement GetXml(XmlDocument xmlDocument, IFieldIdentificator fieldIdentificator)
		{
			XmlElement idNode = xmlDocument.CreateElement("Id");
			XmlElement outerGuid = xmlDocument.CreateElement("OuterGuid");
			outerGuid.InnerText = fieldIdentificator.Id;
			idNode.AppendChild(outerGuid);
			return idNode;
		}

		public void LoadNode(XmlNode node)
		{
			if (node == null)
				throw new ArgumentNullException("node");

			// The path is relative, so node must be the element that contains Id; when no match is
			// found the current Id is kept unchanged.
			XmlNode idNode = node.SelectSingleNode("Id/OuterGuid");
			if (idNode != null)
				this.Id = idNode.InnerText;
		}

		public int CompareTo(object other)  
        {
			// Only 0 or -1 is ever returned: equal Ids give 0, and anything else, including null
			// or an object that is not an identificator, gives -1, so this works as an equality
			// test rather than an ordering. Two null Ids count as equal.
			int compare = -1;
			if (other != null)
			{
				IFieldIdentificator fieldIdentificator = 
					other as IFieldIdentificator;
				if (fieldIdentificator != null)
				{
					if (this.Id == fieldIdentificator.Id)
					{
						compare = 0;
					}
				}
			}
			return compare;
        }
        
        public override bool Equals(object obj)  
        {
            return this.CompareTo(obj) == 0;
        }
        
        public override int GetHashCode()  
        {
            // Equals compares by Id, so the hash is derived from the Id as well.
            return _outerGuid == null ? 0 : _outerGuid.GetHashCode();
        }

		public static implicit operator string(FieldIdentificator id)
		{
			return id.Id;
		}

		public static implicit operator FieldIdentificator(string id)
		{
			return new FieldIdentificator(id);
		}

		public static IFieldIdentificator Create(string rowId)
		{
			if (string.IsNullOrWhiteSpace(rowId))
				return null;
			else
				return new FieldIdentificator(rowId);
		}
	}
}
