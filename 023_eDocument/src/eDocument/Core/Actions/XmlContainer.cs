/*
 * Wraps one XML node and a namespace manager so callers can read values by XPath relative to that
 * node. Child containers from GetRows and GetRow share the same manager, so nested queries keep
 * the same prefixes. Missing or empty nodes give defaults, false or null rather than exceptions;
 * conversion errors on present text do throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Globalization;

namespace eDocument.Core.Actions
{
    /// <summary>
    /// Defines a container of an xml document that can be queried using xpaths.
    /// </summary>
    public class XmlContainer
    {
	    protected XmlNode _node; 
	    protected XmlNamespaceManager _manager;

		public XmlContainer()
        { }                                                                           

	    public XmlContainer(XmlNode node, XmlNamespaceManager manager)
        {
	        if (node == null) throw new ArgumentNullException("node");

            _node       = node;
            _manager    = manager;
	    }

	    public virtual T GetValue<T>(string xpath)
		   where T : IConvertible
	    {
		    // Uses the current culture, so "3,5" reads as 3.5 only where the comma is the decimal
		    // separator; pass a provider for culture-independent data.
		    return GetValue<T>(xpath, CultureInfo.CurrentCulture); 
	    }

        public virtual T GetValue<T>(string xpath, IFormatProvider provider)
           where T : IConvertible
        {
            if (xpath == null) throw new ArgumentNullException("xpath");

            var node = _node.SelectSingleNode(xpath, _manager);
            // A missing node and empty text both return default(T): 0 for int, false for bool,
            // null for string.
            if (node == null || string.IsNullOrEmpty(node.InnerText)) return default(T);

	        // Text that cannot be converted throws; for example "abc" as int raises a
	        // FormatException.
	        return (T)Convert.ChangeType(node.InnerText, typeof(T), provider);
        }

        public virtual XmlContainer[] GetRows(string xpath)
        {
            if (xpath == null) throw new ArgumentNullException("xpath");

            // Every match becomes its own container, so a query with no matches returns an empty
            // array.
            var nodes = _node.SelectNodes(xpath, _manager);
            if (nodes == null) return null;

            List<XmlContainer> containers = new List<XmlContainer>();
            foreach (XmlNode node in nodes)
                containers.Add(new XmlContainer(node, _manager));

            return containers.ToArray();
        }

        public virtual XmlContainer GetRow(string xpath)
        {
            if (xpath == null) throw new ArgumentNullException("xpath");

            var node = _node.SelectSingleNode(xpath, _manager);
            if (node == null) return null;

            // The returned container queries relative to the found node, so later XPaths are
            // evaluated from that row.
            return new XmlContainer(node, _manager);
        }

        public virtual bool IsSelected(string xpath)
        {
            if (xpath == null) throw new ArgumentNullException("xpath");

            var node = _node.SelectSingleNode(xpath, _manager);
            if (node == null || string.IsNullOrEmpty(node.InnerText)) return false;

            // Convert.ToBoolean accepts only "true" or "false" in any case, with surrounding white
            // space; "1" throws a FormatException.
            return Convert.ToBoolean(node.InnerText);
        }

        public virtual bool HasAttachment(string xpath)
        {
            if (xpath == null) throw new ArgumentNullException("xpath");

            // An attachment is expected as an element with FileName and FileData children;
            // "Doc/Att" is checked as "Doc/Att/FileName".
            xpath += "/FileName";
            var node = _node.SelectSingleNode(xpath, _manager);
            if (node == null || string.IsNullOrEmpty(node.InnerText)) return false;

            // Empty text has already returned false above, so reaching this line means the name is
            // present and the result is true.
            return !string.IsNullOrEmpty(node.InnerText);
        }

        public virtual byte[] GetAttachment(string xpath)
        {
            if (xpath == null) throw new ArgumentNullException("xpath");

            // The bytes are read from the FileData child, next to the FileName child that
            // HasAttachment checks.
            xpath += "/FileData";
            var node = _node.SelectSingleNode(xpath, _manager);
            if (node == null || string.IsNullOrEmpty(node.InnerText)) return null;

            // The text must be valid base64; anything else raises a FormatException.
            return Convert.FromBase64String(node.InnerText);
        }

    }
}
