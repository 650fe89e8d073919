/*
 * Supplies the XML response for the item's Context. A document stored with PutData is written when
 * present; otherwise the XML is streamed from the API's GetXml call after a status check. The
 * attribute declares the default name, xml extension and text/xml MIME type.
 */
using eDocument.Core;
using eDocument.Core.Actions;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml;

namespace eDocument.Vapour.Actions
{
    [ResponseItem(FileName="XmlResponse", FileExtension="xml", MimeType="text/xml")]
    public class XmlResponseItem : ResponseItem
    {
        private XmlDocument _xml;
        private readonly IVapourApiClient _vapourApiClient;

        public XmlResponseItem(IVapourApiClient vapourApiClient)
        {
            _vapourApiClient = vapourApiClient;
        }

        public override async Task CopyToStreamAsync(System.IO.Stream destinationStream)
        {
            if (_xml != null)
                _xml.Save(destinationStream);
            else
            {
                var response = await _vapourApiClient.GetXml(Context).ConfigureAwait(false);
                Util.VerifyResponseOk(response);

                await response.Content.CopyToAsync(destinationStream).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Once set, copies write this document and the API is no longer called.
        /// </summary>
        public void PutData(XmlDocument xml)
        {
            _xml = xml;
        }
    }
}
