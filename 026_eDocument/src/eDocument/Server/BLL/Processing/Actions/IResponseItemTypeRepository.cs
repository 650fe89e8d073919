using System;
using System.Collections.Generic;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.Processing.Actions
{
    /// <summary>
    /// The stored response item types that ResponseItemTypeReflector keeps in step with the loaded
    /// response item classes.
    /// </summary>
    internal interface IResponseItemTypeRepository
    {
        List<eDocumentDataSet.ResponseItemTypeRow> GetAll();
        eDocumentDataSet.ResponseItemTypeRow GetByResponseItemTypeID(Guid responseItemTypeID);
        eDocumentDataSet.ResponseItemTypeRow GetByResponseItemTypeName(string assemblyQualifiedName);
        void UpdateResponseItemType(eDocumentDataSet.ResponseItemTypeRow row);
        bool IsInUse(eDocumentDataSet.ResponseItemTypeRow row, out string usages);
        void Delete(eDocumentDataSet.ResponseItemTypeRow row);
    }
}
