/*
 * Carries the id of the created or updated subscription.
 */
using System;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class AddSubscriptionResponse : Response
    {
        public Guid SubscriptionId { get; set; }
    }
}
