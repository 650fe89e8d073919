/*
 * Returns a template's PDF as bytes, together with the form ID and template name it belongs to.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetTemplatePdfResponse")]
    public sealed class GetTemplatePdfResponse : Response
    {
        [DataMember]
        public byte[] PdfBinary { get; set; }

        [DataMember]
        public string FormID { get; set; }

        [DataMember]
        public string TemplateName { get; set; }
    }
}
