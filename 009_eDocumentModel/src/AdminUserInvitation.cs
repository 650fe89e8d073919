/*
 * Records an invitation of an email address to a customer, with its token, roles, inviter and
 * creation time. AdminUserId is nullable, so an invitation can exist before any account is linked
 * to it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;

namespace eDocument.Model
{
    public class AdminUserInvitation
    {
        [Key]
		public Guid Id { get; set; }
		public string Email { get; set; }
        public Guid? AdminUserId { get; set; }
		public string Token { get; set; }
        public Guid CustomerId { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid InvitedByAdminUserId { get; set; }
        public string Roles { get; set; }
        public bool InitiatedByUser { get; set; }

    }
}
