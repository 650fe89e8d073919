using System;
using System.Runtime.Serialization;

namespace belbeVex.Server.Model.Responses
{
    /// <summary>
    /// Base type for template responses. Subclasses provide Resources, and KnownType registers them
    /// for deserialization.
    /// </summary>
    [Serializable()]
    [KnownType(typeof(GetBelbeVexTemplateResponse))]
    public abstract class GetTemplateResponseBase : Response, IResourceContainerResponse
    {
        public abstract Resource[] Resources { get; }

        [DataMember]
        public string CurrentEndpointName { get; set; }
    }
}
