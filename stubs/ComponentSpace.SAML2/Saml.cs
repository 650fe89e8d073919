// Plain stand-in for the commercial ComponentSpace.SAML2 library: only the types and members that
// ALDEFEN.MinID (the ID-porten/MinID and Feide service provider) calls. Messages are written and
// read as SAML 2.0 XML with System.Xml; signatures and assertion decryption use
// System.Security.Cryptography.Xml. It is no complete SAML implementation: no metadata, no
// signature checks beyond what the caller asks for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace ComponentSpace.SAML2.Utility
{
    public static class SAML
    {
        /// <summary>When false, instants are written to the second.</summary>
        public static bool MillisecondPrecision { get; set; } = true;
    }
}

namespace ComponentSpace.SAML2
{
    internal static class SamlXml
    {
        public const string Protocol = "urn:oasis:names:tc:SAML:2.0:protocol";
        public const string Assertion = "urn:oasis:names:tc:SAML:2.0:assertion";

        public static string NewId()
        {
            return "_" + Guid.NewGuid().ToString("N");
        }

        public static string Instant(DateTime time)
        {
            return time.ToUniversalTime().ToString(Utility.SAML.MillisecondPrecision ? "yyyy-MM-ddTHH:mm:ss.fffZ" : "yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
        }

        /// <summary>A new protocol message root in its own document.</summary>
        public static XmlElement NewMessage(string localName, string id, string destination)
        {
            var document = new XmlDocument { PreserveWhitespace = true };
            XmlElement root = document.CreateElement("samlp", localName, Protocol);
            root.SetAttribute("xmlns:saml", Assertion);
            root.SetAttribute("ID", id ?? NewId());
            root.SetAttribute("Version", "2.0");
            root.SetAttribute("IssueInstant", Instant(DateTime.UtcNow));
            SetIfPresent(root, "Destination", destination);
            document.AppendChild(root);
            return root;
        }

        public static XmlElement Add(XmlElement parent, string ns, string localName, string text = null)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(ns == Protocol ? "samlp" : "saml", localName, ns);
            if (text != null)
                element.InnerText = text;
            parent.AppendChild(element);
            return element;
        }

        public static void SetIfPresent(XmlElement element, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
                element.SetAttribute(name, value);
        }

        public static XmlElement Child(XmlElement parent, string ns, string localName)
        {
            foreach (XmlNode node in parent.ChildNodes)
                if (node is XmlElement e && e.LocalName == localName && e.NamespaceURI == ns)
                    return e;
            return null;
        }

        public static List<XmlElement> Descendants(XmlElement parent, string ns, string localName)
        {
            var found = new List<XmlElement>();
            foreach (XmlNode node in parent.GetElementsByTagName(localName, ns))
                found.Add((XmlElement)node);
            return found;
        }

        public static string Attribute(XmlElement element, string name)
        {
            return element != null && element.HasAttribute(name) ? element.GetAttribute(name) : null;
        }

        public static DateTime Time(string value)
        {
            return string.IsNullOrEmpty(value) ? DateTime.MinValue : XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Utc);
        }
    }
}
