/*
 * Row of the FlowObject table recording where one instance stands in a flow: its current status,
 * the user currently named on it and the time of the last update; it also serves as the
 * IFlowObject from the core actions namespace.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using eDocument.Core.Actions;

namespace eDocument.Model
{
    [Table("FlowObject")]
    public class FlowObject : IFlowObject
    {
        [Key]
        [Column("FlowObjectID")]
        public Guid Id { get; set; }
        [Column("eDocumentInstanceID")]
        public Guid InstanceId { get; set; }
        [Column("CurrentFlowStatusID")]
        public Guid CurrentFlowStatusId { get; set; }
        public DateTime UpdatedOn { get; set; }
        public string CurrentUsername { get; set; }
    }
}
