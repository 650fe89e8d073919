/*
 * Produces the XML Schema element that defines an object's data.
 */
using System.Xml.Schema;

namespace eDocument.Core
{
	public interface IXSDefinable
	{
		XmlSchemaElement GetXSDefinition();
	}
}
