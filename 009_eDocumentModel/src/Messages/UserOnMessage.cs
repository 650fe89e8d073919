/*
 * Per-user row for one message, pairing a UserId with a Message and recording whether that user
 * has read it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace eDocument.Model.Messages
{
    [Table("UserOnMessage")]
    public class UserOnMessage
    {
        [Key]
        public Guid Id { get; set; }
        public Guid MessageId { get; set; }

        [ForeignKey("MessageId")]
        public Message Message { get; set; }

        public Guid UserId { get; set; }
        public bool IsRead { get; set; }
    }
}
