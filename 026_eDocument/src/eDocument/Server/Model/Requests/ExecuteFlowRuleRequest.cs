/*
 * Describes a request to run one flow rule against one eDocument instance. Validation requires
 * credentials and non-empty instance and flow rule IDs; the metadata, username, synchronous flag
 * and admin user ID are not checked.
 */
using System;
using eDocument.Core.Model;
using eDocument.Model;

namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class ExecuteFlowRuleRequest : Request
    {
        public Guid FlowRuleID { get; set; }
        public Guid EDocumentInstanceID { get; set; }
        public FlowObjectMeta[] FlowObjectMeta { get; set; }
        public string LoggedInUsername { get; set; }
        public bool Synchronous { get; set; }
        public Guid? AdminUserId { get; set; }

        /// <summary>
        /// Model is left out of XML serialization, so it is only set by in-process callers.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ICoreModel Model { get; set; }

        public override ValidateResult Validate()
        {
            var b = base.Validate();
            if (!b.IsValid)
            {
                return b;
            }

            switch (true)
            {
                // The instance ID is tested first, so when both IDs are empty only its message is
                // returned.
                case true when EDocumentInstanceID == Guid.Empty:
                    return new ValidateResult(false, "ExecuteFlowRuleRequest.EDocumentInstanceID cannot be Guid.Empty.");
                case true when FlowRuleID == Guid.Empty:
                    return new ValidateResult(false, "ExecuteFlowRuleRequest.FlowRuleID cannot be Guid.Empty.");
                default:
                    return new ValidateResult(true, string.Empty);
            }
        }
    }
}
