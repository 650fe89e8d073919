/*
 * Extends the publish-version reply with the template and subscription Guids, so one reply holds
 * version, template and subscription.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.PublishTemplate")]
    public class PublishTemplateResponse : PublishVersionResponse
    {
        [DataMember]
        public Guid TemplateId { get; set; }

        [DataMember]
        public Guid SubscriptionId { get; set; }

    }
}
