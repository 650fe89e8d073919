/*
 * Carries a source field relation and subscription, a target template, subscription and field
 * relation, and a parent key value ID; nothing is validated.
 */
using System;

namespace eDocument.Server.Model.Requests
{
    public class DuplicateFieldValuesRequest
    {
        public string OldFieldRelationName { get; set; }
        public Guid OldSubscriptionID { get; set; }
        public Guid NewEDocumentTemplateID { get; set; }
        public Guid NewSubscriptionID { get; set; }
        public string NewFieldRelationName { get; set; }
        public Guid ParentKeyValueID { get; set; }
    }
}
