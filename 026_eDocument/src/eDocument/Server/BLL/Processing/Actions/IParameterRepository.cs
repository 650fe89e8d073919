using System;
using System.Collections.Generic;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.Processing.Actions
{
    /// <summary>
    /// The stored parameters of an action type, kept in step with its action properties.
    /// </summary>
    internal interface IParameterRepository
    {
        IEnumerable<eDocumentDataSet.ParameterRow> GetByActionTypeID(Guid actionTypeID);
        eDocumentDataSet.ParameterRow GetByActionTypeIDAndName(Guid actionTypeID, string name);
        eDocumentDataSet.ParameterRow GetByParameterID(Guid parameterID);
        void Update(eDocumentDataSet.ParameterRow row);
        void Delete(eDocumentDataSet.ParameterRow row);
    }
}
