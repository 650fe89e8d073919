using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    /// <summary>
    /// A permission a group gives its members on the cases they reach through it.
    /// </summary>
    public class AdminUserGroupOnPermissionOnCase
    {
        [Key]
        [Column(Order = 1)]
        public Guid AdminGroupId { get; set; }

        [Key]
        [Column(Order = 2)]
        public Guid PermissionId { get; set; }
    }
}
