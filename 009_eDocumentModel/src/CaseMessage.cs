/*
 * Stores one message in a case thread in both short and full text. IsFromCaseAdmin marks the
 * direction, and AdminUserId may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace eDocument.Model
{
    public class CaseMessage
    {
        [Key]
        public Guid Id { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CaseId { get; set; }
        public Guid? AdminUserId { get; set; }
        public bool IsFromCaseAdmin { get; set; }
        public string Message { get; set; }
        public string MessageFull { get; set; }

    }
}
