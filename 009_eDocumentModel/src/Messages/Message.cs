/*
 * Entity Framework entity for one row of the Message table; each message belongs to one thread
 * through ParentThreadId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model.Messages
{
    [Table("Message")]
    public class Message 
    {
        [Key]
        public Guid Id { get; set; }
        public Guid CreatedByUserId { get; set; }
        public DateTime CreatedOn { get; set; }

        // Which thread does this message belong to
        public Guid ParentThreadId { get; set; }

        /// <summary>
        /// The attribute ties this navigation to the ParentThreadId column, so both always refer to
        /// the same thread.
        /// </summary>
        [ForeignKey("ParentThreadId")]
        public MessageThread ParentThread { get; set; }


        public string MessageBody { get; set; }

        public DateTime? LastEditedOn { get; set; }
        public string Type { get; set; }
    }
}
