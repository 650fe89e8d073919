/*
 * Input for GetXslParamsHandler: the subscription to read, plus optional ids that override which
 * XSL and which stored parameter section are used.
 */
using System;
using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class GetXslParamsRequest : Request
    {
        public Guid SubscriptionID { get; set; }
        public Guid? XslParamsContainerId { get; set; }
        public Guid? SubscriberConsumerId { get; set; }
        public Guid? DestinationSystemId { get; set; }
        public Guid? XslId { get; set; }
    }
}
