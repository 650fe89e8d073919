using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    /// <summary>
    /// A permission a group gives its members on all of a customer's cases.
    /// </summary>
    public class AdminUserGroupOnPermission
    {
        [Key]
        [Column(Order = 1)]
        public Guid AdminGroupId { get; set; }

        [Key]
        [Column(Order = 2)]
        public Guid PermissionId { get; set; }

        [Key]
        [Column(Order = 3)]
        public Guid CustomerId { get; set; }
    }
}
