/*
 * Holds the send, abort and save URLs for one subscription as plain strings, with no format check
 * here.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
    [Serializable][DataContract(Namespace = "http://www.belbeVex.example/belbeVexService")]
    public sealed class ReturnUrlOnSubscription
    {
        [DataMember]
        public Guid SubscriptionID { get; set; }

        [DataMember]
        public string SendUrl { get; set; }

        [DataMember]
        public string AbortUrl { get; set; }

        [DataMember]
        public string SaveUrl { get; set; }
    }
}
