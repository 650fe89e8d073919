using System;
using System.Collections.Generic;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.Processing.Actions
{
    /// <summary>
    /// The stored action types that ActionTypeReflector keeps in step with the loaded action classes.
    /// </summary>
    internal interface IActionTypeRepository
    {
        eDocumentDataSet.ActionTypeRow GetByActionTypeID(Guid actionTypeID);
        eDocumentDataSet.ActionTypeRow GetByActionTypeName(string typeName);
        List<eDocumentDataSet.ActionTypeRow> GetAll();
        void UpdateActionType(eDocumentDataSet.ActionTypeRow row);
        bool IsInUse(eDocumentDataSet.ActionTypeRow row, out string usages);
        void Delete(eDocumentDataSet.ActionTypeRow row);
    }
}
