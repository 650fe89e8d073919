/*
 * Maps a ProcessOnSubscription row, which attaches a process to a subscription with a sequence and
 * an async flag. ForeignKey attributes expose both ends as navigation properties.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Serializable]
    [Table("ProcessOnSubscription")]
    public class ProcessOnSubscription
    {
        /// <summary>
        /// Leaves Sequence at zero, so callers must set the position themselves.
        /// </summary>
        public ProcessOnSubscription(Guid processId, Guid subscriptionId)
        {
            ProcessId = processId;
            SubscriptionId = subscriptionId;
            Id = Guid.NewGuid();
            Comment = string.Empty;
            IsAsync = false;
        }

        /// <summary>
        /// Sets Comment to empty even for rows that will be loaded, while Id stays Guid.Empty until
        /// it is set.
        /// </summary>
        public ProcessOnSubscription()
        {
            Comment = string.Empty;
        }

        [Key]
        [Column("ProcessOnSubscriptionID")]
        public Guid Id { get; set; }

        /// <summary>
        /// Nullable, so a row can exist without a process, and Process is then null.
        /// </summary>
        [Column("ProcessID")]
        public Guid? ProcessId { get; set; }

        [Column("SubscriptionID")]
        public Guid SubscriptionId { get; set; }

        public int Sequence { get; set; }

        public string Comment { get; set; }

        public bool IsAsync { get; set; }

        [ForeignKey("ProcessId")]
        public Process Process { get; set; }

        [ForeignKey("SubscriptionId")]
        public Subscription Subscription { get; set; }



    }
}
