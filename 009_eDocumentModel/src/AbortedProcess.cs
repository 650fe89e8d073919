/*
 * Row of the AbortedProcess table recording one process run that stopped on an instance: which
 * consumer invoked it, which consumer it ran for, when and at which endpoint it stopped, and how
 * far its actions got. Several properties map to columns with other names, so SQL written against
 * the table must use the names in the Column attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("AbortedProcess")]
    public class AbortedProcess
    {
        [Key]
        [Column("AbortedProcessID")]
        public Guid Id { get; set; }
        [Column("eDocumentInstanceID")]
        public Guid InstanceId { get; set; }
        [Column("ProcessID")]
        public Guid ProcessId { get; set; }
        /// <summary>
        /// Properties named Customer map to columns named Consumer, here and in CustomerId below.
        /// </summary>
        [Column("InvokerConsumerID")]
        public Guid InvokerCustomerId { get; set; }

        [Column("ConsumerID")]
        public Guid CustomerId { get; set; }
        
        public DateTime AbortedOn { get; set; }
        public string StackTrace { get; set; }
        public string Description { get; set; }
        public string ActionState { get; set; }
        public string Source { get; set; }

        [Column("EventLogItemID")]
        [Obsolete("No longer in use")]
        public Guid EventLogItemId { get; set; }
        
        public string Comment { get; set; }
        public string EndpointName { get; set; }
        public string ExecutedActions { get; set; }
        [Column("LastSuccessfulActionID")]
        public Guid LastSuccessfulActionId { get; set; }
        public int LastSuccessfulActionIndex { get; set; }
        public bool IsPending { get; set; }
        public string PendingState { get; set; }

        /// <summary>
        /// Sets the free-text fields to empty so a new row starts with no null in them;
        /// ActionState, EndpointName and PendingState are left null.
        /// </summary>
        public AbortedProcess()
        {
            Comment = string.Empty;
            Description = string.Empty;
            StackTrace = string.Empty;
            Source = string.Empty;
            ExecutedActions = string.Empty;
        }
    }
}
