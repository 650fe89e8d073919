/*
 * Returns prefill data as model XML text; the base Response supplies the rest of the reply.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetPrefillData")]
    public sealed class GetPrefillDataResponse : Response
    {
        [DataMember]
        public string ModelXml { get; set; }
    }
}
