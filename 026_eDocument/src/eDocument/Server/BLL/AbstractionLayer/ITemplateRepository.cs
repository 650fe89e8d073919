/*
 * Finds a single Template by version id, by template id, by form id together with customer
 * username, or by instance id.
 */
using eDocument.Model;
using System;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public interface ITemplateRepository
    {
        Template GetByTemplateVersionId(Guid versionId);

        Template GetByTemplateId(Guid templateId);

        Template GetByFormIdAndCustomerUsername(string formId, string customerUsername);

        Template GetByInstanceId(Guid instanceId);
    }
}
