/*
 * Abstract base for template replies: each subclass says where its resources come from, and the
 * current endpoint name is sent with it; KnownType admits GetEDocumentTemplateResponse.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [KnownType(typeof(GetEDocumentTemplateResponse))]
    public abstract class GetTemplateResponseBase : Response, IResourceContainerResponse
    {
        public abstract Resource[] Resources { get; }

        [DataMember]
        public string CurrentEndpointName { get; set; }
    }
}
