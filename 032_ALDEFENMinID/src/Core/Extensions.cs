/*
 * Renders an XmlElement as indented XML, either to a string or to a UTF-8 file, by copying its
 * OuterXml into a new XmlDocument and saving that through an XmlTextWriter set to indent.
 */
using System.IO;
using System.Xml;

namespace ALDEFEN.MinID.Core
{
    public static class Extensions
    {
        public static string OuterXmlFormatted(this XmlElement xmlElement)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xtw = new XmlTextWriter(sw);
            xtw.Formatting = Formatting.Indented;

            // The element is reloaded into a document of its own so that Save writes only this
            // element, laid out with the writer's indentation.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlElement.OuterXml);

            doc.Save(xtw);
            return sw.ToString();
        }

        public static void SaveFormatted(this XmlElement xmlElement, string filename)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(xmlElement.OuterXml);

            XmlTextWriter xtw = null;
            xtw = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
            xtw.Formatting = Formatting.Indented;
            xDoc.Save(xtw);
            xtw.Close();
        }
    }
}
