using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    /// <summary>
    /// Membership of an admin user in a group.
    /// </summary>
    public class AdminUser2AdminUserGroup
    {
        [Key]
        [Column(Order = 1)]
        public Guid AdminUserId { get; set; }

        [Key]
        [Column(Order = 2)]
        public Guid AdminGroupId { get; set; }
    }
}
