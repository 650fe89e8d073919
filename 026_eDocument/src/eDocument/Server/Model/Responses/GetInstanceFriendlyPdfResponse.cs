/*
 * Returns an instance's PDF as raw bytes, with the reference number from GetInstanceDataResponse.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetInstanceFriendlyPdf")]
    public class GetInstanceFriendlyPdfResponse : GetInstanceDataResponse
    {
        [DataMember]
        public byte[] FriendlyPdfBinary { get; set; }
    }


}
