/*
 * Wraps an XFT template XmlDocument. It reads template metadata, finds field elements by name and
 * turns them into typed XftField objects through XftFieldFactory, and writes draw text and image
 * links back into the same document. Every lookup builds an XPath query whose name parts pass
 * through XPathLiteral, so quotes in names cannot break the expression. The document comes from
 * the constructor or from Load, and all edits change it in place, where XftXmlDocument and
 * InnerXml read it back.
 */
using Common.Logging;
using System;
using System.Collections.Generic;
using System.Xml;

namespace eDocument.Core.ResponseGen.Xft
{
	public class XftDocument
	{
		/// <summary>
		/// The one XmlDocument that every query and edit works on; it is set once, in a
		/// constructor.
		/// </summary>
		readonly XmlDocument _xftDocument;
        private string _message { get; set; }
        public string Message { get => _message; }
        private static readonly ILog Log = LogManager.GetLogger<XftDocument>();

        public XmlDocument XftXmlDocument => _xftDocument;

        /// <summary>
        /// Live list of every element named field at any depth, in document order.
        /// </summary>
        public XmlNodeList Fields => _xftDocument.GetElementsByTagName("field");

        public string DocumentTitle
        {
            get
            {
                // Reads the DC.Title text from the template desc block; the properties below read
                // named extras text entries the same way, and each returns null when its entry is
                // missing.
                var titleNode = _xftDocument.SelectSingleNode("/xfa/template/desc/text[@name='DC.Title']");
                if (titleNode != null)
                {
                    return titleNode.InnerText;
                }
                return null;
            }
        }

        public string TemplateName
        {
            get
            {
                var titleNode = _xftDocument.SelectSingleNode("/xfa/template/extras/text[@name='TemplateName']");
                if (titleNode != null)
                {
                    return titleNode.InnerText;
                }
                return null;
            }
        }

        public string FileName
        {
            get
            {
                var titleNode = _xftDocument.SelectSingleNode("/xfa/template/extras/text[@name='FileName']");
                if (titleNode != null)
                {
                    return titleNode.InnerText;
                }
                return null;
            }
        }

        public string CreationDate
        {
            get
            {
                var titleNode = _xftDocument.SelectSingleNode("/xfa/template/extras/text[@name='CreationDate']");
                if (titleNode != null)
                {
                    return titleNode.InnerText;
                }
                return null;
            }
        }

        public string Version
        {
            get
            {
                var titleNode = _xftDocument.SelectSingleNode("/xfa/template/extras/text[@name='Version']");
                if (titleNode != null)
                {
                    return titleNode.InnerText;
                }
                return null;
            }
        }

        /// <summary>
        /// Keeps the given document as is, so edits through this wrapper show up in the caller's
        /// XmlDocument.
        /// </summary>
        public XftDocument(XmlDocument xftDocument) { _xftDocument = xftDocument; }

        /// <summary>
        /// Starts empty; Load must be called before any lookup can match.
        /// </summary>
        public XftDocument() { _xftDocument = new XmlDocument(); }

        /// <summary>
        /// Quotes a value as an XPath string literal: single quotes when it has none, double quotes
        /// when it has no double quote, otherwise a concat of pieces, so a'b"c becomes
        /// concat('a',"'",'b"c'). Null is treated as an empty string.
        /// </summary>
        static string XPathLiteral(string value)
        {
            if (value == null) value = string.Empty;
            if (!value.Contains("'")) return "'" + value + "'";
            if (!value.Contains("\"")) return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        XmlNode GetXftDraw(string xftDrawName)
        {
            // Matches the first draw element with this name anywhere in the document, or null.
            var retVal = _xftDocument.SelectSingleNode("//draw[@name=" + XPathLiteral(xftDrawName) + "]");
            return retVal;
        }

        /// <param name="pdfKey">Name of the pdf field in the xft document below the top&lt;form&gt;</param>
        /// <returns>The matching fields, or null if the pdfkey was not found</returns>
        public List<XftField> GetXftFields(string pdfKey)
        {
            _message = null;
            XmlNodeList nodes;
            var retVal = new List<XftField>();

            var dotindex = pdfKey.IndexOf(".", StringComparison.Ordinal);

            if (dotindex != -1)
            {
                // Only the first dot splits, so Page1.Name.First looks for a field named
                // Name.First directly under the area Page1.
                string[] s = pdfKey.Split(new char[] { '.' }, 2);
                string areaName = s[0];
                string fieldname = s[1];
                nodes = _xftDocument.SelectNodes("//area[@name=" + XPathLiteral(areaName) + "]/field[@name=" + XPathLiteral(fieldname) + "]");            
            }
            else 
                nodes = _xftDocument.SelectNodes("//field[@name=" + XPathLiteral(pdfKey) + "]");
            
                       
            // No match gives null here, unlike the three-argument overload, which returns an empty
            // list.
            if (nodes == null || nodes.Count == 0)
                return null;
            else
            {
                foreach (var v in nodes)
                {
                    var element = v as XmlElement;
                    if (element != null)
                    {
                        // The factory throws ArgumentException for types it does not map, such as
                        // buttons, and that exception leaves this method.
                        var xftField = XftFieldFactory.Instance.CreateXftField(element);
                        if (xftField != null) { retVal.Add(xftField); }
                    }
                }

                return retVal;
            }
        }

        /// <param name="fieldName">Fieldname of the field in the XFT file</param>
        public List<XftField> GetXftFields(string pageName, string subForm, string fieldName)
        {
            var retVal = new List<XftField>();

            // Descendant steps let the subform sit at any depth below the area and the field at
            // any depth below that; a blank subForm drops the subform step.
            string xpath = "//area[@name=" + XPathLiteral(pageName) + "]";

            if (!string.IsNullOrWhiteSpace(subForm)) xpath += "//subform[@name=" + XPathLiteral(subForm) + "]";

            xpath += "//field[@name=" + XPathLiteral(fieldName) + "]";

            var nodes = _xftDocument.SelectNodes(xpath);

            if (nodes == null || nodes.Count == 0)
                return retVal;
            else
            {
                foreach (var v in nodes)
                {
                    var element = v as XmlElement;
                    if (element != null)
                    {
                        var xftField = XftFieldFactory.Instance.CreateXftField(element);
                        if (xftField != null) { retVal.Add(xftField); }
                    }
                }

                return retVal;
            }
        }

        public bool SetXftDrawValue(string xftDrawName, string drawValue)
        {
            bool retVal = false;
            var node = GetXftDraw(xftDrawName);
            if (node != null)
            {
                try
                {
                    // Expects the draw's first child to have a first child holding the display
                    // text; a missing child raises an exception that is logged and reported as
                    // false.
                    node.FirstChild.FirstChild.InnerText = drawValue;
                    retVal = true;
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
            return retVal;
        }

        public bool SetXftImageValue(string xftImageName, string imageUrl)
        {
            bool retVal = false;
            // Takes the first field with this name anywhere in the document, not scoped to an
            // area.
            var node = _xftDocument.SelectSingleNode("//field[@name=" + XPathLiteral(xftImageName) + "]");
            if (node != null)
            {
                try
                {
                    // Create a new element
                    var element = _xftDocument.CreateElement("link");
                    // Create a new attribute.
                    var href = _xftDocument.CreateAttribute("href");
                    href.InnerText = imageUrl;
                    // Add the href attribute.
                    element.Attributes.Append(href);
                    // The field's first child's first child is treated as the image element, and
                    // the link element with the href is appended under it, so each call adds
                    // another link.
                    var imageElement = node.FirstChild.FirstChild;

                    if (imageElement.Attributes == null) throw new ArgumentException("imageElement.Attributes is null for field " + xftImageName + ".");

                    // The extension check ignores case through ToUpper; URLs ending in anything
                    // other than .gif, .jpg or .jpeg get no contentType attribute.
                    if (imageUrl.ToUpper().EndsWith(".GIF"))
                    {
                        var attr = _xftDocument.CreateAttribute("contentType");
                        attr.InnerText = "image/gif";
                        imageElement.Attributes.Append(attr);
                    }
                    else if ((imageUrl.ToUpper().EndsWith(".JPG")) || (imageUrl.ToUpper().EndsWith(".JPEG")))
                    {
                        var attr = _xftDocument.CreateAttribute("contentType");
                        attr.InnerText = "image/jpeg";
                        imageElement.Attributes.Append(attr);
                    }

                    imageElement.AppendChild(element);
                    retVal = true;
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
            return retVal;
        }

        public void Load(string fileName)
        {
            try
            {
                _xftDocument.Load(fileName);
            }
            catch (Exception e)
            {
                // Wraps any load failure with the file name, keeping the original exception as the
                // inner exception.
                throw new Exception("An error occurred in XftDocument.Load(string). Argument is " + fileName + "." + e.Message, e);
            }
        }


        public string InnerXml
        {
            get
            {
                return _xftDocument.InnerXml;
            }
        }
    }

}
