using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    /// <summary>
    /// A group through which an admin user has access to a case.
    /// </summary>
    public class AdminUserGroupOnUserOnCase
    {
        [Key]
        [Column(Order = 1)]
        public Guid AdminUserOnCaseId { get; set; }

        [Key]
        [Column(Order = 2)]
        public Guid AdminGroupId { get; set; }
    }
}
