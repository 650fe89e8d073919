/*
 * Copies an XML document and registers the prefix and namespace URI pairs found on its elements
 * and attributes, so XPath with those prefixes can run against the copy. RegisterNamespaces makes
 * the copy. Both Select overloads return the inner text of the first match, or null when the
 * input, the path or the match is missing.
 */
using System;
using System.Linq;
using System.Xml;

namespace eDocument.Vapour.Actions
{
    public sealed class XmlDocumentWithNamespaces : XmlDocument
    {
        private readonly XmlNamespaceManager _namespaceManager;

        internal XmlNamespaceManager NamespaceManager
        {
            get { return _namespaceManager; }
        }
        internal XmlDocumentWithNamespaces(XmlDocument xml)
        {
            if (xml == null) throw new ArgumentNullException("xml");
            // Loading from OuterXml makes this instance a separate copy, so later edits to the
            // input do not reach it.
            this.LoadXml(xml.OuterXml);
            _namespaceManager = PopulateNamespaces(this);
        }
        private static XmlNamespaceManager PopulateNamespaces(XmlDocument document)
        {
            XmlNamespaceManager nameSpaceManager = new XmlNamespaceManager(document.NameTable);
            var q = from XmlNode n in document.SelectNodes(@"//*|@*")
                    where n.NamespaceURI != string.Empty
                    select new
                    {
                        pre = n.Prefix,
                        nspace = n.NamespaceURI
                    };
            // Anonymous types compare by value, so each prefix and URI pair is added once.
            foreach (var ns in q.Distinct())
                nameSpaceManager.AddNamespace(ns.pre, ns.nspace);
            return nameSpaceManager;
        }
    }

    public static class XmlDocumentExtensions
    {
        public static XmlDocumentWithNamespaces RegisterNamespaces(this XmlDocument xml)
        {
            return new XmlDocumentWithNamespaces(xml);
        }
        public static string Select(this XmlDocumentWithNamespaces xml, string xpath)
        {
            if (xml == null) return null;
            if (string.IsNullOrEmpty(xpath)) return null;
            var node = xml.SelectSingleNode(xpath, xml.NamespaceManager);
            if (node == null) return null;
            return node.InnerText;
        }

        /// <summary>
        /// The same for a node: the text of the first match below it, or null; the prefixes of its
        /// document are known when the document registered its namespaces.
        /// </summary>
        public static string Select(this XmlNode node, string xpath)
        {
            if (node == null) return null;
            if (string.IsNullOrEmpty(xpath)) return null;
            var document = node.OwnerDocument as XmlDocumentWithNamespaces;
            // A node of a plain XmlDocument has no manager, so a prefixed path cannot be resolved
            // there.
            var match = document == null ? node.SelectSingleNode(xpath) : node.SelectSingleNode(xpath, document.NamespaceManager);
            if (match == null) return null;
            return match.InnerText;
        }
    }
}
