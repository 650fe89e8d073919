/*
 * Reports the number and Guid of a published version; its contract name on the wire is
 * Response.Subscribe.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.Subscribe")]
    public class PublishVersionResponse : Response
    {
        [DataMember]
        public int VersionNumber { get; set; }

        [DataMember]
        public Guid VersionId { get; set; }
    }
}
