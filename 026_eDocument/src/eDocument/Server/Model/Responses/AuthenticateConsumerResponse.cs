/*
 * Defines the reply to an authentication call as a data contract that adds the authenticated
 * consumer to the base Response fields.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    /// <summary>
    /// The consumer that passed authentication.
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.AuthenticateConsumer")]
    public sealed class AuthenticateConsumerResponse : Response
    {
        /// <summary>
        /// This member is optional on the wire because IsRequired is not set.
        /// </summary>
        [DataMember]
        public Consumer AuthenticatedConsumer { get; set; }
    }
}
