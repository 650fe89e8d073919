/*
 * Entity Framework entities for administrator accounts, pending invitations, and the link rows
 * that give an admin user roles on a customer, key or VapourClient, each link keyed by the pair of
 * ids. Roles are kept as one string per row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Vault.Models
{
    public class AdminUser
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// A unique index needs a bounded column, hence VARCHAR with a length limit: 200 characters
        /// here and 400 for Email.
        /// </summary>
        [Required]
        [Index(IsUnique = true)]
        [Column(TypeName = "VARCHAR")]
        [StringLength(200)]
        public string Username { get; set; }

        [Required]
        [Index(IsUnique = true)]
        [Column(TypeName = "VARCHAR")]
        [StringLength(400)]
        public string Email { get; set; }

        public string Password { get; set; }

        public byte[] Salt { get; set; }

        public string PasswordReset { get; set; }

        public bool IsSuperAdmin { get; set; }
    }

    public class AdminUserInvitation
    {
        [Key]
        public Guid Id { get; set; }

        public string Token { get; set; }

        public Guid CustomerId { get; set; }

        public string Email { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid InvitedByAdminUserId { get; set; }

        public string Roles { get; set; }
    }

    public class AdminUserOnCustomer
    {
        /// <summary>
        /// Column Order fixes the composite key as (CustomerId, AdminUserId), which EF requires
        /// when a key spans several properties.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public Guid CustomerId { get; set; }

        [Key]
        [Column(Order = 2)]
        public Guid AdminUserId { get; set; }

        /// <summary>
        /// Roles must be non-null but may be an empty string, unlike the other link tables, where
        /// Roles is optional.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public string Roles { get; set; }
    }

    public class AdminUserOnKey
    {
        [Key]
        [Column(Order = 1)]
        public Guid KeyId { get; set; }

        [Key]
        [Column(Order = 2)]
        public Guid AdminUserId { get; set; }

        public string Roles { get; set; }
    }

    public class AdminUserOnVapourClient
    {
        [Key]
        [Column(Order = 1)]
        public Guid VapourClientId { get; set; }

        [Key]
        [Column(Order = 2)]
        public Guid AdminUserId { get; set; }

        public string Roles { get; set; }
    }
}
