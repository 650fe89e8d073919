/*
 * Defines the reply that returns a consumer's context by wrapping a single ConsumerContext on top
 * of the base Response fields.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    /// <summary>
    /// Context data for the calling consumer.
    /// </summary>
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetConsumerContext")]
    public sealed class GetConsumerContextResponse : Response
    {
        /// <summary>
        /// It stays null unless the service assigns it, because only the implicit constructor
        /// exists.
        /// </summary>
        [DataMember]
        public ConsumerContext ConsumerContext { get; set; }

        
    }
}
