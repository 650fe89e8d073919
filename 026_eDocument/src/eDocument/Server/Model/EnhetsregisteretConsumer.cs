/*
 * Carries a username and password tied to a consumer ID, under its own Guid key, as a data
 * contract with no logic.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
    [Serializable()][DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
    public sealed class EnhetsregisteretConsumer
    {
        /// <summary>
        /// The record's own key; ConsumerID below links it to the consumer.
        /// </summary>
        [DataMember]
        public Guid EnhetsregisteretConsumerID { get; set; }
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public Guid ConsumerID { get; set; }
    }
}
