// Stand-in for COM MSXML2 (Microsoft XML Core Services 3.0 interop): only the members that
// vellaVio.HandleXMLPDF calls, handing the work on to System.Xml. XPath is always the selection
// language, which is what the callers ask for.
using System;
using System.Collections.Generic;
using System.Xml;

namespace MSXML2
{
    public interface IXMLDOMNode
    {
        string text { get; }
        string xml { get; }
        IXMLDOMNamedNodeMap attributes { get; }
        IXMLDOMNode selectSingleNode(string queryString);
        IXMLDOMNodeList selectNodes(string queryString);
    }

    public interface IXMLDOMElement : IXMLDOMNode
    {
    }

    public interface IXMLDOMNodeList
    {
        int length { get; }
        IXMLDOMNode get_item(int index);
    }

    public interface IXMLDOMNamedNodeMap
    {
        IXMLDOMNode getNamedItem(string name);
    }

    public interface IXMLDOMParseError
    {
        string reason { get; }
    }

    /// <summary>The free-threaded DOM document; FreeThreadedDOMDocumentClass creates it.</summary>
    public interface FreeThreadedDOMDocument
    {
        bool async { get; set; }
        IXMLDOMElement documentElement { get; }
        IXMLDOMParseError parseError { get; }
        bool load(object xmlSource);
        bool loadXML(string bstrXML);
        void setProperty(string name, object value);
    }

    public class FreeThreadedDOMDocumentClass : FreeThreadedDOMDocument
    {
        private XmlDocument document = new XmlDocument { XmlResolver = null };
        private readonly ParseError error = new ParseError();
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        /// <summary>
        /// Unlike MSXML, where async true lets load return before the document is read, this flag
        /// is stored and never read, so load and loadXML always finish before they return.
        /// </summary>
        public bool async { get; set; } = true;

        public IXMLDOMElement documentElement
        {
            get { return document.DocumentElement == null ? null : new DOMNode(document.DocumentElement); }
        }

        public IXMLDOMParseError parseError
        {
            get { return error; }
        }

        /// <summary>Loads a file path or URL; false with parseError.reason set when it cannot be read or parsed.</summary>
        public bool load(object xmlSource)
        {
            return Parse(d => d.Load(Convert.ToString(xmlSource)));
        }

        public bool loadXML(string bstrXML)
        {
            return Parse(d => d.LoadXml(bstrXML));
        }

        public void setProperty(string name, object value)
        {
            // The property is only recorded and nothing reads it, so unlike MSXML a
            // SelectionNamespaces value declares no prefixes for selectNodes and selectSingleNode,
            // and queries run as XPath whatever SelectionLanguage says.
            properties[name] = value;
        }

        private bool Parse(Action<XmlDocument> parse)
        {
            var loaded = new XmlDocument { XmlResolver = null };
            try
            {
                parse(loaded);
            }
            catch (Exception ex)
            {
                error.reason = ex.Message;
                document = new XmlDocument { XmlResolver = null };
                return false;
            }
            error.reason = "";
            document = loaded;
            return true;
        }

        private class ParseError : IXMLDOMParseError
        {
            public string reason { get; set; } = "";
        }
    }

    /// <summary>A node of a loaded document; attributes are nodes too.</summary>
    public class DOMNode : IXMLDOMElement
    {
        private readonly XmlNode node;

        public DOMNode(XmlNode node)
        {
            this.node = node;
        }

        public string text
        {
            get { return node.InnerText; }
        }

        public string xml
        {
            get { return node.OuterXml; }
        }

        public IXMLDOMNamedNodeMap attributes
        {
            get { return node.Attributes == null ? null : new NamedNodeMap(node.Attributes); }
        }

        public IXMLDOMNode selectSingleNode(string queryString)
        {
            XmlNode found = node.SelectSingleNode(queryString);
            return found == null ? null : new DOMNode(found);
        }

        public IXMLDOMNodeList selectNodes(string queryString)
        {
            return new NodeList(node.SelectNodes(queryString));
        }

        private class NodeList : IXMLDOMNodeList
        {
            private readonly XmlNodeList nodes;

            public NodeList(XmlNodeList nodes)
            {
                this.nodes = nodes;
            }

            public int length
            {
                get { return nodes.Count; }
            }

            /// <summary>Null past the end, as MSXML's item does.</summary>
            public IXMLDOMNode get_item(int index)
            {
                XmlNode item = nodes.Item(index);
                return item == null ? null : new DOMNode(item);
            }
        }

        private class NamedNodeMap : IXMLDOMNamedNodeMap
        {
            private readonly XmlAttributeCollection map;

            public NamedNodeMap(XmlAttributeCollection map)
            {
                this.map = map;
            }

            public IXMLDOMNode getNamedItem(string name)
            {
                XmlAttribute attribute = map[name];
                return attribute == null ? null : new DOMNode(attribute);
            }
        }
    }
}
