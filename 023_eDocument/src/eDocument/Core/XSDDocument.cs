/*
 * Supplies starting points for XML Schema output. A static constructor builds, once, a shared
 * XmlDocument carrying a declaration and an xsd:schema element, plus an empty XmlSchema, and
 * read-only static properties expose them. NEWCreateXSDDocument instead returns a fresh XmlSchema
 * on each call, targeting the vendor namespace with qualified element form.
 */
using System.Xml;
using System.Xml.Schema;

namespace eDocument.Core
{
    public class XSDDocument
    {
        /// <summary>
        /// The W3C XML Schema namespace, written as the namespace value on generated schema
        /// elements.
        /// </summary>
        private static string xmlns_xsd = "http://www.w3.org/2001/XMLSchema";
        /// <summary>
        /// Shared by NEWCreateXSDDocument as both the schema's target namespace and the priroro prefix
        /// mapping.
        /// </summary>
        private static string targetNamespace = "http://www.schemas-vendor.example";

        /// <summary>
        /// Obsolete with the error flag set, so any code that references it fails to compile,
        /// although the static constructor still fills the field.
        /// </summary>
        [System.Obsolete("should not be used. use XSDocument.CreateXSDDocument", true)]
        public static XmlDocument Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Returns the one XmlSchema made in the static constructor, so every caller shares and can
        /// change the same object.
        /// </summary>
        public static XmlSchema SchemaInstance
        {
            get
            {
                return schemaInstance;
            }
        }

        private static XmlDocument instance;
        private static XmlSchema schemaInstance;

        private XSDDocument()
        {
        }

        static XSDDocument()
        {
            instance = new XmlDocument();
            instance.AppendChild(instance.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
            // The colon-qualified name gives the element the xsd prefix, and the xmlns:xsd
            // attribute binds that prefix to the W3C namespace.
            XmlElement schemaElement = instance.CreateElement("xsd:schema");
            XmlAttribute attr = instance.CreateAttribute("xmlns:xsd");
            attr.Value = xmlns_xsd;
            schemaElement.Attributes.Append(attr);
            attr = instance.CreateAttribute("elementFormDefault");
            attr.Value = "qualified";
            schemaElement.Attributes.Append(attr);
            schemaInstance = new XmlSchema();
        }

        /// <summary>
        ///     Creates an XML Document for the XSD schema
        /// </summary>
        /// <returns></returns>
        [System.Obsolete("", true)]
        public static XmlDocument CreateXSDDocument()
        {
            XmlDocument xmlDoc = new XmlDocument();

            xmlDoc.Prefix = "xsd";
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));

            // Here the element has no prefix, and a default xmlns attribute places it in the XSD
            // namespace instead.
            XmlElement schemaElement = xmlDoc.CreateElement("schema");
            XmlAttribute attr = xmlDoc.CreateAttribute("xmlns");
            attr.Value = xmlns_xsd;
            schemaElement.Attributes.Append(attr);
            attr = xmlDoc.CreateAttribute("elementFormDefault");
            attr.Value = "qualified";
            schemaElement.Attributes.Append(attr);

            xmlDoc.AppendChild(schemaElement);

            return xmlDoc;
        }

        /// <summary>
        /// Each call returns a new, independent schema, unlike the shared SchemaInstance.
        /// </summary>
        public static XmlSchema NEWCreateXSDDocument()
        {
            XmlSchema xmlSchema = new XmlSchema();

            xmlSchema.TargetNamespace = targetNamespace;
            xmlSchema.ElementFormDefault = XmlSchemaForm.Qualified;
            // Maps the priroro prefix to the target namespace so serialised references to it use
            // priroro.
            xmlSchema.Namespaces.Add("priroro", targetNamespace);
            return xmlSchema;
        }
    }
}
