/*
 * Row of the FlowHistory table logging one move of a flow object: the status and endpoint it left
 * and reached, the rule involved, when it happened, and the user and manager recorded with it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace eDocument.Model
{
    [Table("FlowHistory")]
    public class FlowHistory
    {
        [Key]
        [Column("FlowHistoryID")]
        public Guid Id { get; set; }
        /// <summary>
        /// Every id in this entity is nullable, so any of the object, statuses, endpoints or rule
        /// may be absent from an entry.
        /// </summary>
        [Column("FlowObjectID")]
        public Guid? FlowObjectId { get; set; }
        [Column("ToFlowStatusId")]
        public Guid? ToFlowStatusId { get; set; }
        public DateTime CreatedOn { get; set; }
        public string FlowRuleType { get; set; }
        [Column("FromFlowStatusID")]
        public Guid? FromFlowStatusId { get; set; }
        [Column("FromFlowEndpointID")]
        public Guid? FromFlowEndpointId { get; set; }
        [Column("ToFlowEndpointID")]
        public Guid? ToFlowEndpointId { get; set; }
        [Column("FlowRuleID")]
        public Guid? FlowRuleId { get; set; }
        public string Comment { get; set; }
        public string LoggedInUsername { get; set; }
        public string ADManager { get; set; }
    }
}
