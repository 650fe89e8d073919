/*
 * Returns one subscription context on top of the base Response.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetSubscriptionContext")]
    public sealed class GetSubscriptionContextResponse : Response
    {
        [DataMember]
        public SubscriptionContext SubscriptionContext { get; set; }

        /// <summary>
        /// Creates an empty context so callers can fill it without a null check; deserialization
        /// skips constructors, so a received reply's context comes from the data alone.
        /// </summary>
        public GetSubscriptionContextResponse()
        {
            SubscriptionContext = new SubscriptionContext();
        }
    }
}
