using System;
using eDocument.Core.Model;
using eDocument.Model;

namespace eDocument.Api.Common
{
    /// <summary>
    /// The cases of the workflow: looking one up with a user's permissions, assigning it, and
    /// applying an instance's tasks to its model.
    /// </summary>
    public interface ICaseHandler
    {
        CaseInfo GetCaseHelper(Guid caseId);
        ICaseInfo GetCaseHelper(Guid caseId, Guid adminUserId);
        AdminUser AssignCase(Guid caseId, Guid userId, Guid? assignedById = null);
        ICoreModel ApplyTasks(ICoreModel model, Guid? stopAtTaskIdInclusive, bool commitedOnly = true);
        bool HasReadPermission(object permission);
        bool HasWritePermission(object permission);
        bool HasExecutePermission(object permission);
    }
}
