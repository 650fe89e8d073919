using System.Xml;

namespace belbeVex.Core
{
	/// <summary>
	/// Implemented by objects that write their own part of the form data XML.
	/// </summary>
	public interface IXMLDataSerializable
	{
		XmlElement GetXMLData(GetXMLDataRequest request);
	}
}
