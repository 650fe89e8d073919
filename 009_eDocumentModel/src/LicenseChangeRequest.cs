/*
 * Entity for a request to change a customer's license limits and modules under a subscription,
 * with the contact details and comment sent along; each limit is a nullable int, so any of them
 * may be left unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    public class LicenseChangeRequest
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Non-unique index on CustomerId, so one customer may have many requests.
        /// </summary>
        [Index(IsUnique = false)]
        public Guid CustomerId { get; set; }

        public Guid? AdminUserId { get; set; }

        public DateTime CreatedOn { get; set; }

        public string AdminUserOnPremiseEmail { get; set; }

        public int? LicenseMaxActiveFormsCount { get; set; }

        public int? LicenseMaxAdminUserCount { get; set; }

        public int? LicenseMaxDesignerAdminUserCount { get; set; }

        public int? LicenseMaxPriroroCaseAdminUserCount { get; set; }

        public int? LicenseMaxCustomerCount { get; set; }

        public string Modules { get; set; }
        
        /// <summary>
        /// NotMapped keeps LicenseKey out of the table, so its value is not saved and comes back
        /// null when the entity is reloaded.
        /// </summary>
        [NotMapped]
        public Guid? LicenseKey { get; set; }

        public Guid SubscriptionId { get; set; }

        public string ContactType { get; set; }

        public string ContactValue { get; set; }
        public string Comment { get; set; }
    }
}
