/*
 * Records where one document instance stands in a flow: its current status and endpoint, and when
 * that last changed.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace eDocument.Server.Model
{
    /// <summary>
    /// No namespace is set here, so the contract takes the serializer's default namespace built
    /// from the CLR namespace.
    /// </summary>
    [DataContract()]
    public class FlowObject
    {
        [DataMember]
        public Guid FlowObjectID { get; set; }

        [DataMember]
        public Guid eDocumentInstanceID { get; set; }

        [DataMember]
        public Guid CurrentFlowStatusID { get; set; }

        [DataMember]
        public Guid CurrentEndpointID { get; set; }

        [DataMember]
        public DateTime UpdatedOn { get; set; }
    }
}
