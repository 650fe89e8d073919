using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    /// <summary>
    /// A permission given to an admin user on a case.
    /// </summary>
    public class AdminUserOnCasePermission
    {
        [Key]
        [Column(Order = 1)]
        public Guid AdminUserOnCaseId { get; set; }

        [Key]
        [Column(Order = 2)]
        public Guid PermissionId { get; set; }
    }
}
