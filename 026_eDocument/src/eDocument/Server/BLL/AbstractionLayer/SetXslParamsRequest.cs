/*
 * Input for SetXslParamsHandler: the subscription, an optional subscriber consumer, the parameter
 * container, and the parameters to apply or a flag that clears them all.
 */
using eDocument.Server.Model.Requests;
using System;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class SetXslParamsRequest : Request
    {
        public bool ResetAll { get; set; }
        public Guid SubscriptionID { get; set; }
        public Guid? SubscriberConsumerId { get; set; }
        public XslParam[] Params { get; set; }
        public Guid XslParamsContainerId { get; set; }
    }
}
