/*
 * Read access to Action records, either all of them for one process id or a single one by action
 * id.
 */
using System;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Model;
using eDocument.Api.Common;
using System.Collections.Generic;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal interface IActionRepository
    {
        /// <summary>
        /// The full name eDocument.Model.Action is needed because the using System directive also
        /// brings System.Action into scope.
        /// </summary>
        IEnumerable<eDocument.Model.Action> GetActionsByProcessId(Guid processId);
        eDocument.Model.Action GetByActionId(Guid actionId);
    }
}
