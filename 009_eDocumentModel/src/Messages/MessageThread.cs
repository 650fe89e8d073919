/*
 * Maps a message thread row, tied to an Instance through InstanceId; Message rows point back to it
 * as their parent thread.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model.Messages
{
    [Table("MessageThread")]
    public class MessageThread
    {
        [Key]
        public Guid Id { get; set; }

        [ForeignKey("InstanceId")]
        public Instance Instance {  get; set; }
        public Guid InstanceId { get; set; }

        /// <summary>
        /// The true flag makes any code that uses this property fail to compile.
        /// </summary>
        [Obsolete("necessary?", true)] public Guid CreatedByUserId { get; set; }

        public DateTime CreatedOn { get; set; }

        public string SectionId { get; set; }
        public string ContainerId { get; set; }
    }
}
