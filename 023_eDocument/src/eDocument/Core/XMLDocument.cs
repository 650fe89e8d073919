/*
 * Builds new XmlDocuments that begin with a standalone UTF-8 XML declaration using the
 * configurable Version.
 */
using System.Xml;

namespace eDocument.Core
{
    public static class XMLDocument
    {
        /// <summary>
        /// Callers can set the declared version but cannot read it back; it starts as 1.0.
        /// </summary>
        public static string Version { private get; set; }

        static XMLDocument()
        {
            Version = "1.0";
        }

        internal static XmlDocument CreateXmlDocument()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration(Version, "UTF-8", "yes"));
            return xmlDoc;
        }
    }
}
