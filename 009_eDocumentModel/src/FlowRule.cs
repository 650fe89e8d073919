/*
 * Maps a rule in table FlowRule that moves a case from one flow status to another within a flow
 * process. It holds match settings, a condition expression, an optional message prompt and an
 * optional timeout.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using eDocument.Core.Web;

namespace eDocument.Model
{
    [Table("FlowRule")]
    // ReSharper disable once InconsistentNaming
    public class FlowRule
    {
        [Column("FlowProcessID")]
        public Guid FlowProcessId { get; set; }

        /// <summary>
        /// No Key attribute is present, so Entity Framework picks this property as key by its Id
        /// name convention. It is stored in column FlowRuleID.
        /// </summary>
        [Column("FlowRuleID")]
        public Guid Id { get; set; }

        [Column("FromFlowStatusID")]
        public Guid FromStatusId { get; set; }

        [Column("ToFlowStatusID")]
        public Guid ToStatusId { get; set; }

        public string Name { get; set; }
        public string Caption { get; set; }

        public string RuleType { get; set; }
        /// <summary>
        /// Represent either EXPRESSION or ENDPOINT
        /// </summary>
        public string MatchModels { get; set; }

        public string ConditionExpression { get; set; }

        public bool IsMessageRequired { get; set; }
        public string MessagePrompt { get; set; }

        public string Description { get; set; }

        public string RuleField { get; set; }
        /// <summary>
        /// Nullable, so a rule may have no day count at all.
        /// </summary>
        public int? TimeoutDays { get; set; }

        public bool CreateInstanceTask { get; set; }

        public int ExecuteOnFlowToADManager { get; set; }
    }
}
