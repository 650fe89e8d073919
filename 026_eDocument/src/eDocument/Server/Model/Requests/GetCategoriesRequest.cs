/*
 * Carries a subscriber consumer ID and an owned-only flag; validation checks credentials alone.
 */
using System;

namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class GetCategoriesRequest : CoreServiceRequest
    {
        public bool OnlyCheckOwnedCategories { get; set; }
        public Guid SubscriberConsumerID { get; set; }
    }
}
