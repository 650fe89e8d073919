/*
 * Carries one workflow rule between two statuses. Fill copies a typed FlowRuleRow, turning null
 * IDs into Guid.Empty and null texts into null.
 */
using System;

namespace eDocument.Server.Model
{
    /// <summary>
    /// A workflow rule (a move from one status to another) as the services send it.
    /// </summary>
    [Serializable]
    public class FlowRule
    {
        public Guid FlowRuleID { get; set; }
        public Guid FlowProcessID { get; set; }
        public Guid FromFlowStatusID { get; set; }
        public Guid ToFlowStatusID { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public string RuleType { get; set; }
        public bool IsMessageRequired { get; set; }
        public string MessagePrompt { get; set; }

        public void Fill(eDocumentDataSet.FlowRuleRow row)
        {
            // FlowRuleID is the only column read without a null check.
            FlowRuleID = row.FlowRuleID;
            FlowProcessID = row.IsFlowProcessIDNull() ? Guid.Empty : row.FlowProcessID;
            // A null source or target status becomes Guid.Empty, the same value as a stored empty
            // GUID.
            FromFlowStatusID = row.IsFromFlowStatusIDNull() ? Guid.Empty : row.FromFlowStatusID;
            ToFlowStatusID = row.IsToFlowStatusIDNull() ? Guid.Empty : row.ToFlowStatusID;
            Name = row.IsNameNull() ? null : row.Name;
            Caption = row.IsCaptionNull() ? null : row.Caption;
            Description = row.IsDescriptionNull() ? null : row.Description;
            RuleType = row.IsRuleTypeNull() ? null : row.RuleType;
            // A null IsMessageRequired counts as false, because the null test short-circuits
            // before the value is read.
            IsMessageRequired = !row.IsIsMessageRequiredNull() && row.IsMessageRequired;
            MessagePrompt = row.IsMessagePromptNull() ? null : row.MessagePrompt;
        }
    }
}
