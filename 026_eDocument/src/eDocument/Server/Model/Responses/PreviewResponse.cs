/*
 * Returns the URL where a preview can be opened and the Guid that identifies it.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.Preview")]
    public class PreviewResponse : Response
    {
        [DataMember]
        public string PreviewUrl { get; set; }

        [DataMember]
        public Guid PreviewId { get; set; }
    }
}
