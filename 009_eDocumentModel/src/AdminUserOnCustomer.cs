/*
 * Joins an admin user to a customer with a roles string. The composite key (CustomerId,
 * AdminUserId), ordered by the Column Order values, allows only one row per pair.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    public class AdminUserOnCustomer
    {
        [Key]
        [Column(Order = 1)]
        public Guid CustomerId { get; set; }

        [Key]
        [Column(Order = 2)]
        public Guid AdminUserId { get; set; }

        /// <summary>
        /// Required, but the empty string is allowed, so a member with no roles still saves while a
        /// null value is rejected.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public string Roles { get; set; }

        /// <summary>
        /// Added when invited, removed when that user logs in and activates that invite(ie accepts that pending invite)
        /// </summary>
        public string PendingVaultInviteToken { get; set; }
    }
}
