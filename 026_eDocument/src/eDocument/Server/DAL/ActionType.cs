/*
 * Gives typed access to the ActionType table and serves as IActionTypeRepository. It reads all
 * types, or one type by id or by TypeName. Writes take the data set from the row's own table, so a
 * row must still belong to the data set it was filled into.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ActionType for the business layer and the services.
    /// </summary>
    public class ActionType : BaseComponent, IActionTypeRepository
    {
        private const string Select = "SELECT ActionTypeID, Name, Comment, TypeName, TransferToRemoteServer, IsHidden FROM [ActionType]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ActionType");
        }

        public eDocumentDataSet GetAllActionTypes()
        {
            return Fill("ActionType", Select);
        }

        public eDocumentDataSet.ActionTypeRow GetByActionTypeID(Guid actionTypeID)
        {
            return FillRow<eDocumentDataSet.ActionTypeRow>("ActionType", Select + " WHERE ActionTypeID = @actionTypeID", P("@actionTypeID", actionTypeID));
        }

        public eDocumentDataSet.ActionTypeRow GetByActionTypeName(string typeName)
        {
            return FillRow<eDocumentDataSet.ActionTypeRow>("ActionType", Select + " WHERE TypeName = @typeName", P("@typeName", typeName));
        }

        public List<eDocumentDataSet.ActionTypeRow> GetAll()
        {
            // Copies the rows of the filled ActionType table into a new list.
            return new List<eDocumentDataSet.ActionTypeRow>(GetAllActionTypes().ActionType);
        }

        public void UpdateActionType(eDocumentDataSet.ActionTypeRow row)
        {
            Update((eDocumentDataSet)row.Table.DataSet);
        }

        public void Delete(eDocumentDataSet.ActionTypeRow row)
        {
            // The data set is taken from the row before Delete marks the row. Update is then
            // called on that whole data set.
            eDocumentDataSet ds = (eDocumentDataSet)row.Table.DataSet;
            row.Delete();
            Update(ds);
        }

        /// <summary>
        /// In use while an action is of this type; usages lists those actions by name.
        /// </summary>
        public bool IsInUse(eDocumentDataSet.ActionTypeRow row, out string usages)
        {
            // Only ActionID and Name are read for the check. usages joins the names with commas,
            // so it is empty when no action uses the type. Example: actions A and B give "A, B"
            // and true.
            eDocumentDataSet actions = Fill("Action", "SELECT ActionID, Name FROM [Action] WHERE ActionTypeID = @actionTypeID", P("@actionTypeID", row.ActionTypeID));
            usages = string.Join(", ", actions.Action.Select(a => a.Name));
            return actions.Action.Count != 0;
        }
    }
}
