/*
 * Wraps a response item so it can be written as one XML element. The constructor maps the wrapped
 * item's type to an element name and rejects unsupported types, and GetXmlElement fills that
 * element from the item's data. It tries the XmlDocument form first, then raw bytes as Base64,
 * then a list of attachments rendered as child elements by nested decorators. It throws if none of
 * these yields content.
 */
using System;
using System.Xml;
using eDocument.Core.Actions;


namespace eDocument.Server.BLL.Processing.ResponseItems
{
    internal class XmlElementRepresentableResponseItemDecorator : ResponseItemDecorator
    {
        private readonly string _xmlElementName;

        public XmlElementRepresentableResponseItemDecorator(IResponseItem responseItem)
            : base(responseItem)
        {
            // MimelioPdfResponse and PdfResponseItem share PDFDATA, so consumers cannot
            // tell them apart.
            if (responseItem is PdfResponseItem || responseItem is MimelioPdfResponse)
            {
                _xmlElementName = "PDFDATA";
            }
            else if (responseItem is XmlResponseItem)
            {
                _xmlElementName = "XMLDATA";
            }
            else if (responseItem is AgressoResponseItem)
            {
                _xmlElementName = "AGRESSORECORD";
            }
            else if (responseItem is AttachmentResponseItem)
            {
                _xmlElementName = "ATTACHMENT";
            }
            else if (responseItem is AttachmentResponseItems)
            {
                _xmlElementName = "ATTACHMENTS";
            }
            else if (responseItem is HtmlResponseItem)
            {
                _xmlElementName = "HTMLDATA";
            }
            else
            {
                // Unsupported types fail here at construction, so GetXmlElement always has an
                // element name to create.
                throw new ArgumentException("The given responseItem cannot be represented as an XML element: " + responseItem.GetType().FullName, "responseItem");
            }
        }

        public XmlElement GetXmlElement(XmlDocument xmlDocument, IActionContext context)
        {
            var responseItemElement = xmlDocument.CreateElement(_xmlElementName);

            bool success = false;

            // The document is cloned before the declaration is removed, so the item's own document
            // is left unchanged.
            var xmlResp = _responseItem as IResponseItem<XmlDocument>;
            if (xmlResp != null)
            {
                XmlDocument targetDoc = xmlResp.GetData(context).Clone() as XmlDocument;
                if (targetDoc != null)
                {
                    // Removes the first child when it is the XML declaration, because a declaration
                    // is not allowed inside InnerXml. Any other first child is kept.
                    if (targetDoc.FirstChild is XmlDeclaration)
                        targetDoc.RemoveChild(targetDoc.FirstChild);
                    responseItemElement.InnerXml = targetDoc.InnerXml;
                    success = true;
                }
            }

            if (success == false)
            {
            // Byte items become Base64 text; for example bytes 1, 2, 3 become "AQID". A null or
            // empty array counts as no content and falls through to the next form.
            var base64Resp = _responseItem as IResponseItem<byte[]>;
            if (base64Resp != null)
            {
                byte[] bytes = base64Resp.GetData(context);
                if (bytes != null && bytes.Length > 0)
                {
                    responseItemElement.InnerText = Convert.ToBase64String(bytes, 0, bytes.Length);
                    success = true;

                    // A single attachment also carries its file name and extension as attributes.
                    var attachmentResp = _responseItem as AttachmentResponseItem;
                    if (attachmentResp != null)
                    {
                        var filenameAttribute = xmlDocument.CreateAttribute("FileName");
                        // InnerXml parses its value as markup, so ampersands in the file name are
                        // escaped first.
                        filenameAttribute.InnerXml = attachmentResp.FileName?.Replace("&","&amp;");
                        var extensionAttribute = xmlDocument.CreateAttribute("FileExtension");
                        extensionAttribute.InnerXml = attachmentResp.FileExtension;
                        responseItemElement.Attributes.Append(filenameAttribute);
                        responseItemElement.Attributes.Append(extensionAttribute);
                    }
                }
            }
            }

            if (!success)
            {
                // An attachment list gives one child element per attachment, each built by a new
                // decorator whose constructor throws for an unsupported attachment type. A null or
                // empty list leaves success false.
                var attachmentsResp = _responseItem as AttachmentResponseItems;
                if (attachmentsResp != null)
                {
                    var attachments = attachmentsResp.GetData(context);
                    if (attachments != null)
                    {
                        foreach (var attachment in attachments)
                        {
                            var attachmentDecorator = new XmlElementRepresentableResponseItemDecorator(attachment);
                            XmlElement attachmentElement = attachmentDecorator.GetXmlElement(xmlDocument, context);
                            responseItemElement.AppendChild(attachmentElement);
                            success = true;
                        }
                    }
                }
            }

            // Reached, for example, when the XML clone is not an XmlDocument, the byte array is
            // empty, or the attachment list is empty.
            if (!success)
            {
                throw new InvalidOperationException("The wrapped item could not be represented as an XML element: " + _responseItem.GetType().FullName);
            }

            return responseItemElement;
        }
    }
}
