/*
 * Core service request that filters instances by submitting user, saved and submitted flags,
 * template ID and workflow status name. It can also return instances whose core models are
 * deleted.
 */
using System;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Requests
{
    public class GetInstancesRequest : CoreServiceRequest
    {
        public SubmitUser SubmitUser { get; set; }
        public bool IsSaved { get; set; }
        public bool IsSubmitted { get; set; }
        public bool RetrieveInstancesWithDeletedCoreModels { get; set; }
        public Guid eDocumentTemplateID { get; set; }
        public string WorkflowStatusName { get; set; }
    }
}
