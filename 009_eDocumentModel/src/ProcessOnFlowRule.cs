/*
 * Link row attaching a process to a flow rule, with an optional TargetEndpointId; unlike the other
 * ids, that one has no Column attribute and is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("ProcessOnFlowRule")]
    public class ProcessOnFlowRule
    {
        [Key]
        [Column("ProcessOnFlowRuleID")]
        public Guid ProcessOnFlowRuleID { get; set; }
        [Column("ProcessID")]
        public Guid ProcessID { get; set; }
        [Column("FlowRuleID")]
        public Guid FlowRuleID { get; set; }

        public Guid? TargetEndpointId { get; set; }
    }
}
