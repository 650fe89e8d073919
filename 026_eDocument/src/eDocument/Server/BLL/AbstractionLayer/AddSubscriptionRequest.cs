/*
 * Input for AddSubscriptionHandler; its nullable fields are applied only when set.
 */
using System;
using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class AddSubscriptionRequest : Request
    {
        public string FormId { get; set; }

        public string Username { get; set; }

        public int? SecurityLevel { get; set; }

        public DateTime? StartsDate { get; set; }

        public DateTime? ExpiresDate { get; set; }

        public Guid? CategoryId { get; set; }

        /// <summary>
        /// BoxId and IsActive are used only when a subscription is created; IsActive sets both the
        /// subscriber and the publisher flag.
        /// </summary>
        public Guid? BoxId { get; set; }

        public bool IsActive { get; set; }

        /// <summary>Updates an existing subscription; without it an existing one is left as it is.</summary>
        public bool Force { get; set; }
    }
}
