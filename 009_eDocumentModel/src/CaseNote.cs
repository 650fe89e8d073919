/*
 * Stores a note an admin user wrote on a case, which can be marked private. UpdatedOn stays null
 * until an edit sets it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace eDocument.Model
{
    public class CaseNote
    {
        [Key]
        public Guid Id { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CaseId { get; set; }
        public Guid AdminUserId { get; set; }
        public string Note { get; set; }
        public bool IsPrivate { get; set; }
        public DateTime? UpdatedOn { get; set; }

    }
}
