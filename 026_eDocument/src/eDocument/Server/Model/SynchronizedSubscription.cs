/*
 * A snapshot of one subscription for synchronization: its resources, validity dates, property bag,
 * template with version, PDF template id and cultures. FromDate and ToDate are nullable, so a
 * missing bound is sent as null rather than a default date.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model
{
    [Serializable]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "SynchronizedSubscription")]
    public sealed class SynchronizedSubscription
    {

        [DataMember]
        public Resource[] Resources { get; set; }

        [DataMember]
        public DateTime? FromDate { get; set; }

        [DataMember]
        public DateTime? ToDate { get; set; }

        [DataMember]
        public string PropertyBag { get; set; }

        [DataMember]
        public Guid SubscriptionID { get; set; }

        [DataMember]
        public SynchronizedTemplate Template { get; set; }

        [DataMember]
        public Guid TemplatePdfID { get; set; }

        [DataMember]
        public string AvailableCultures { get; set; }
    }
}
