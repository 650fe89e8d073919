using System;
using System.Configuration;
using System.IO;
using System.Xml;
using eDocument.Core.Dsl;

namespace eDocument.Core.Actions {
    /// <summary>
    /// Takes care of the content for the Xml output response
    /// </summary>
    [ResponseItem(ItemTypeID = "20F23851-A942-4E7C-B00A-1E21E1A8899E", FileName = "XmlResponse", FileExtension = "xml", MimeType = "text/xml", LoadTiming = ResponseItemAttribute.LoadTimes.Late, Caption = "XML")]
    [Dsl("xml")]
    public class XmlResponseItem : XmlContainer, IResponseItem<byte[]>, IResponseItem, IMutableResponseItem<XmlDocument>, IResponseItem<XmlDocument> {
        public const string TYPEID = "20F23851-A942-4E7C-B00A-1E21E1A8899E";
        private XmlDocument _xml;
        private byte[] _binary;

        public XmlResponseItem() {
        }

        /// <summary>
        /// Create a new instance using the given XmlDocument
        /// </summary>
        /// <param name="xml">The document to use.</param>
        public XmlResponseItem(XmlDocument xml) {
            UpdateData(xml, null);
        }

        /// <summary>
        /// Hands out a clone so callers cannot alter the stored document.
        /// </summary>
        XmlDocument IResponseItem<XmlDocument>.GetData(IActionContext context) {
            if (_xml == null) {
                throw new InvalidOperationException("Load is not invoked.");
            }

            // returns a new copy of the XmlDocument
            return _xml.Clone() as XmlDocument;
        }

        /// <summary>
        /// Checks the bytes, then delegates to the explicit document getter. Both fields are set
        /// together in UpdateData, so either check means Load or UpdateData has run.
        /// </summary>
        public XmlDocument GetData(IActionContext context) {
            if (_binary == null) {
                throw new InvalidOperationException("Load is not invoked.");
            }

            // returns a new copy of the XmlDocument
            return ((IResponseItem<XmlDocument>) this).GetData(context);
        }

        byte[] IResponseItem<byte[]>.GetData(IActionContext context) {
            if (_binary == null) {
                throw new InvalidOperationException("Load is not invoked.");
            }

            // Returns the stored array itself, so every caller shares one instance.
            return _binary;
        }

        /// <summary>
        /// Update this instance with the given XmlDocument. 
        /// </summary>
        /// <param name="data">The document to use.</param>
        /// <param name="context"></param>
        public void UpdateData(XmlDocument data, IActionContext context) {
            // make a copy
            var xml = (XmlDocument) data.Clone();

            // All three steps use the same copy, so the node, namespace manager and bytes describe
            // one document. Later edits to the caller's document do not reach this item.
            UpdateXml(xml);
            UpdateManager(xml);
            UpdateBinary(xml);
        }

        public Result Load(IActionContext context) {
            UpdateData(context.Document.GetDocumentDataXml(CreateRequest(context)), context);
            return Result.Ok;
        }


        private void UpdateXml(XmlDocument xmlDocument) {
            if (xmlDocument == null) throw new ArgumentNullException("xmlDocument is null");
            _xml = xmlDocument;
            _node = xmlDocument;
        }

        private void UpdateManager(XmlDocument xml) {
            // The manager is built on this document's NameTable so that the "priroro" prefix resolves
            // in queries against it.
            _manager = new XmlNamespaceManager(xml.NameTable);
            _manager.AddNamespace("priroro", "http://www.belbevex.no");
        }

        private void UpdateBinary(XmlDocument xml) {
            using (var s = new MemoryStream()) {
                xml.Save(s);
                s.Flush();
                s.Position = 0;
                var bytes = new byte[s.Length];
                s.Read(bytes, 0, (int) s.Length);
                s.Flush();
                s.Close();
                _binary = bytes;
            }
        }

        /// <summary>
        /// Create the request object
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public virtual GetXMLDataRequest CreateRequest(IActionContext context) {
            var req = new GetXMLDataRequest();

            // A missing or empty setting means file data is included. Otherwise only a true or
            // false value, in any letter case, is accepted; any other text makes Convert.ToBoolean
            // throw a FormatException.
            var b = ConfigurationManager.AppSettings["belbeVex.Core.ResponseGen.Xml.IncludeBinary"];
            req.IncludeFileDataBinaryInXml = !string.IsNullOrEmpty(b) ? Convert.ToBoolean(b) : true;

            req.Model = context.CoreModel;
            req.ActionContext = context;

            return req;
        }
    }
}
