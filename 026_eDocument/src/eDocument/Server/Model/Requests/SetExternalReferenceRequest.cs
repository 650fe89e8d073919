/*
 * Core service request that sets an instance's ReferenceNumber and ExternalReferenceID for one
 * subscriber consumer.
 */
using System;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Requests
{
    public class SetExternalReferenceRequest : CoreServiceRequest
    {
        public Guid InstanceID { get; set; }
        public string ReferenceNumber { get; set; }
        public string ExternalReferenceID { get; set; }
        public Guid SubscriberConsumerID { get; set; }
    }
}
