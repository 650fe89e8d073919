/*
 * Logs one change to a case as a type tag plus a data string, with the time of the change and,
 * when set, the admin user.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace eDocument.Model
{
    public class CaseChange
    {
        [Key]
        public Guid Id { get; set; }
        public string Type { get; set; }
        public string Data { get; set; }
        public Guid CaseId { get; set; }
        public DateTime ChangedOn { get; set; }
        public Guid? AdminUserId { get; set; }

    }
}
