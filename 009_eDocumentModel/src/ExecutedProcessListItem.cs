/*
 * Maps a flat row in table ExecutedProcessListItem for one process run. It gathers the requesting
 * and owning consumer, the instance and template the run used, and start and end times for its
 * loading, process and action phases. Its key ExecutedProcessID also serves as the foreign key to
 * ExecutedProcess, so a run has at most one list row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ExecutedProcessListItem")]
    public class ExecutedProcessListItem
    {
        /// <summary>
        /// Acts both as primary key and as the foreign key named by the ExecutedProcess navigation
        /// below.
        /// </summary>
        [Key]
        public Guid ExecutedProcessID { get; set; }
        
        public Guid ExecutionRequestedByConsumerID { get; set; }
        public Guid ProcessOwnerConsumerID { get; set; }

        public Guid eDocumentInstanceID { get; set; }
        /// <summary>
        /// Unlike the other ids it is nullable, so a row can carry no process reference.
        /// </summary>
        public Guid? ProcessID { get; set; }

        /// <summary>
        /// The six phase timestamps are non-nullable and must be set on every row.
        /// </summary>
        public DateTime ResponseItemLoadingEndedOn { get; set; }
        public DateTime ResponseItemLoadingStartedOn { get; set; }

        public DateTime ProcessStartedOn { get; set; }
        public DateTime ProcessEndedOn { get; set; }

        public DateTime ActionExecutionStartedOn { get; set; }
        public DateTime ActionExecutionEndedOn { get; set; }

        public string ProcessName { get; set; }
        public string ProcessComment { get; set; }

        public string ConsumerUsername { get; set; }
        public string ConsumerName { get; set; }

        public Guid eDocumentTemplateVersionID { get; set; }
        public Guid eDocumentTemplateID { get; set; }
        public string eDocumentTemplateName { get; set; }


        /// <summary>
        /// These are nullable, so an instance that was never saved or submitted leaves them null.
        /// </summary>
        public DateTime? eDocumentInstanceCreatedOn { get; set; }
        public DateTime? eDocumentInstanceSavedOn { get; set; }
        public DateTime? eDocumentInstanceSubmittedOn { get; set; }
        public string eDocumentInstanceReferenceNumber { get; set; }

        /// <summary>
        /// The template version number is held as a double, not as text.
        /// </summary>
        public double eDocumentTemplateVersionVersion { get; set; }

        public string Text { get; set; }

        /// <summary>The run this row lists.</summary>
        [ForeignKey("ExecutedProcessID")]
        public ExecutedProcess ExecutedProcess { get; set; }
    }
}   
