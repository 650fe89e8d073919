/*
 * Produces an XML element holding an object's data for a given request.
 */
using System.Xml;

namespace eDocument.Core
{
	public interface IXMLDataSerializable
	{
		XmlElement GetXMLData(GetXMLDataRequest request);
	}
}
