/*
 * Row of the ExecutedProcess table recording one run of a process on an instance, with start and
 * end times for the whole run, for response item loading and for action execution. It stores both
 * the consumer that requested the run and the consumer owning the process as separate ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ExecutedProcess")]
    public class ExecutedProcess
    {
        [Key]
        [Column("ExecutedProcessID")]
        public Guid Id { get; set; }
        /// <summary>
        /// Every time here is a non-nullable DateTime, so a phase whose time was never set reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [Column("ProcessStartedOn")]
        public DateTime StartedOn { get; set; }
        [Column("ProcessEndedOn")]
        public DateTime EndedOn { get; set; }
        [Column("ResponseItemLoadingStartedOn")]
        public DateTime ResponseItemLoadingStartedOn { get; set; }
        [Column("ResponseItemLoadingEndedOn")]
        public DateTime ResponseItemLoadingEndedOn { get; set; }
        [Column("ActionExecutionStartedOn")]
        public DateTime ActionExecutionStartedOn { get; set; }
        [Column("ActionExecutionEndedOn")]
        public DateTime ActionExecutionEndedOn { get; set; }
        [Column("ExecutionRequestedByConsumerID")]
        public Guid InvokerCustomerId { get; set; }
        [Column("ProcessOwnerConsumerID")]
        public Guid ProcessOwnerCustomerId { get; set; }
        [Column("eDocumentInstanceID")]
        public Guid InstanceId { get; set; }
        [Column("ProcessID")]
        public Guid ProcessId { get; set; }
        public string Text { get; set; }
        public string EndpointName { get; set; }
        public string ProcessName { get; set; }
        /// <summary>
        /// The ids of the instances this run's instance descends from, as text; a search by an
        /// instance finds the runs of its descendants too.
        /// </summary>
        public string AncestorIds { get; set; }
    }
}
