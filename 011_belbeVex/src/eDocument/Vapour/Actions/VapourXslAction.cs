/*
 * Runs an XSLT stylesheet, fetched from the API by XslId, over the XML response. The result is
 * written back into the same XmlResponseItem, so anything that later copies that item gets the
 * transformed document. ProcessItemAsync must see an XmlResponseItem before ExecuteAsync runs,
 * because it captures the item and its bytes. PDF and attachment items are accepted and ignored,
 * and any other type, JSON included, throws. ExecuteAsync decodes the bytes, loads the stylesheet
 * and its parameters, transforms, and stores the output.
 */
using Common.Logging;
using eDocument.Core.Actions;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace eDocument.Vapour.Actions
{
    class VapourXslAction : VapourAction<byte[]>
    {
        private static readonly ILog Log = LogManager.GetLogger<VapourXslAction>();
        /// <summary>
        /// Set only by ProcessItemAsync; if no XML item arrived, it stays null and decoding in
        /// ExecuteAsync throws.
        /// </summary>
        private byte[] _xml;
        private XmlResponseItem _xmlResponseItem;
        private readonly IVapourApiClient _vapourApiClient;

        public VapourXslAction(IVapourApiClient vapourApiClient)
        {
            _vapourApiClient = vapourApiClient;
        }

        public Guid XslId { get; set; }

        public override void JsonDeserialize(JObject properties)
        {
            // The "xslId" property is required: a missing value throws ArgumentNullException and a
            // malformed one throws FormatException.
            XslId = new Guid(properties.Value<string>("xslId"));
        }

        public override Task<Result> ProcessItemAsync(IResponseItem<byte[]> item, IActionContext context)
        {
            if (item.GetType() == typeof(XmlResponseItem))
            {
                // If several XML items arrive, the last one's bytes and item are the ones
                // transformed.
                _xml = item.GetData(context);
                _xmlResponseItem = (XmlResponseItem)item;
                return Task.FromResult(Result.Ok);
            }

            if (item.GetType() == typeof(PdfResponseItem))
                return Task.FromResult(Result.Ok);

            if (item.GetType() == typeof(AttachmentResponseItem))
                return Task.FromResult(Result.Ok);

            throw new Exception("Unsupported responseItem: '" + item.GetType().FullName + "'");
        }

        public override async Task<Result> ExecuteAsync(IActionContext context)
        {
            // The bytes are assumed to be UTF-8 regardless of any encoding declared in the XML.
            string xmlString = Encoding.UTF8.GetString(_xml);
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(xmlString);

            if (Log.IsDebugEnabled)
            {
                Log.Debug(context.CoreModel.ReferenceNumber + " before transform: " + xml.OuterXml);
            }

            XmlDocument xsl = await GetXsl(context as ActionContext).ConfigureAwait(false);
            if (xsl == null)
                throw new Exception("Cant find xsl file.");

            if (Log.IsDebugEnabled)
            {
                Log.Debug(context.CoreModel.ReferenceNumber + " xslt: " + xsl.OuterXml);
            }

            var xsltArgs = await GetXsltArgs(context as ActionContext).ConfigureAwait(false);

            var resultXml = Transform(xml, xsl, xsltArgs);

            if (Log.IsDebugEnabled)
            {
                Log.Debug(context.CoreModel.ReferenceNumber + " after transform: " + resultXml.OuterXml);
            }

            // Replaces the item's content, so its later CopyToStreamAsync saves this document
            // instead of fetching from the API.
            _xmlResponseItem.PutData(resultXml);

            return Result.Success($"Transformed with XSL {XslId}");
        }

        private async Task<XsltArgumentList> GetXsltArgs(ActionContext context)
        {
            // The response status is checked by Util.VerifyResponseOk before the body is read.
            var response = await _vapourApiClient.GetXsltArgs(context).ConfigureAwait(false);
            
            Util.VerifyResponseOk(response);

            string xslString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            JObject xslJson = JObject.Parse(xslString);
            Log.Debug(context.CoreModel.ReferenceNumber + " xslt args: \n" + xslJson.ToString(Newtonsoft.Json.Formatting.Indented));
            XsltArgumentList xslArg = new XsltArgumentList();
            // Each top-level JSON property becomes a stylesheet parameter with an empty namespace
            // URI. For example, {"lang":"en"} makes $lang equal "en".
            foreach (var key in xslJson)
            {
                xslArg.AddParam(key.Key, string.Empty, xslJson[key.Key].Value<string>());
            }
            return xslArg;
        }

        private async Task<XmlDocument> GetXsl(ActionContext context)
        {
            // Fetched by XslId alone; the context argument is not used.
            var response = await _vapourApiClient.GetXsl(XslId).ConfigureAwait(false);
            Util.VerifyResponseOk(response);

            string xslString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            XmlDocument xsl = new XmlDocument();
            xsl.LoadXml(xslString);
            return xsl;
        }

        /// <summary>
        /// transforms an Xml document according to an Xslt document
        /// </summary>
        /// <param name="xml">the Xml document</param>
        /// <param name="xsl">the Xslt document</param>
        /// <returns>the resulting Xml document</returns>
        private static XmlDocument Transform(XmlDocument xml, XmlDocument xsl, XsltArgumentList xslArgs)
        {
            // The input is saved to memory and reread as an XPathDocument, which is the input type
            // the transform call takes.
            using (MemoryStream xmlStreamPointer = new MemoryStream())
            {
                xml.Save(xmlStreamPointer);
                xmlStreamPointer.Flush();
                xmlStreamPointer.Position = 0;

                XPathDocument xmlInput = new XPathDocument(xmlStreamPointer);

                using (MemoryStream xslStreamPointer = new MemoryStream())
                {
                    xsl.Save(xslStreamPointer);
                    xslStreamPointer.Flush();
                    xslStreamPointer.Position = 0;

                    using (MemoryStream xmlOutputStream = new MemoryStream())
                    {
                        // Output encoding comes from the stylesheet's xsl:output/@encoding and
                        // falls back to UTF-8, so encoding="ISO-8859-1" makes the writer emit
                        // Latin-1 bytes.
                        using (StreamWriter writer = new StreamWriter(xmlOutputStream, Encoding.GetEncoding(XmlDocumentExtensions.RegisterNamespaces(xsl).Select("//xsl:output/@encoding") ?? "UTF-8")))
                        {
                            XslTransform transform = new XslTransform();
                            transform.Load(xsl);
                            transform.Transform(xmlInput, xslArgs, writer, null);
                            // Rewound so the output document is parsed from its first byte.
                            writer.BaseStream.Position = 0;

                            XmlDocument output = new XmlDocument();
                            output.Load(writer.BaseStream);
                            return output;
                        }
                    }
                }
            }
        }

        public override Task<Result> InitAsync(IActionContext context)
        {
            return Task.FromResult(Result.Ok);
        }

        public override JObject JsonSerialize()
        {
            return null;
        }
    }
}
