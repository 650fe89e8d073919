/*
 * Per-user row for one message thread, holding that user's own resolved flag, so each user can
 * mark the same thread resolved separately.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace eDocument.Model.Messages
{
    [Table("UserOnMessageThread")]
    public class UserOnMessageThread
    {
        [Key]
        public Guid Id { get; set; }
        public Guid MessageThreadId { get; set; }

        [ForeignKey("MessageThreadId")]
        public MessageThread MessageThread { get; set; }

        public Guid UserId { get; set; }
        public bool IsThreadResolved { get; set; }
    }
}
