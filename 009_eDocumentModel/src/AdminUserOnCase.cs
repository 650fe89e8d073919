using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    /// <summary>
    /// An admin user's access to one case; the permissions hang on this row.
    /// </summary>
    public class AdminUserOnCase
    {
        [Key]
        public Guid Id { get; set; }

        public Guid CaseId { get; set; }

        public Guid AdminUserId { get; set; }
    }
}
