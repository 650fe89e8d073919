/*
 * Business-layer access to actions, where each method creates a fresh DAL object per call and
 * returns typed dataset rows. GetByActionID builds a complete action by merging its parameters,
 * response item types and response list items into the dataset that already holds the action row.
 * GetActionsByProcessID reads a process's ProcessAction links and then looks up each linked action
 * separately.
 */
using eDocument.Server.Model;
using eDocument.Server.BLL.AbstractionLayer;
using System;

namespace eDocument.Server.BLL
{
    internal class Action
    {
        public void Update(eDocumentDataSet ds)
        {
            DAL.Action ActionDataAccessLayer = new DAL.Action();
            ActionDataAccessLayer.Update(ds);
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            DAL.Action ActionDataAccessLayer = new DAL.Action();
            return ActionDataAccessLayer.GetByConsumerID(consumerID);
        }

        /// <summary>
        /// Returns null when no action row exists. Otherwise it returns the action row's own
        /// DataSet, with the child tables merged into it.
        /// </summary>
        public eDocumentDataSet GetByActionID(Guid actionID)
        {
            DAL.Action ActionDataAccessLayer = new DAL.Action();
            eDocumentDataSet.ActionRow actionRow = ActionDataAccessLayer.GetByActionID(actionID);

            if (actionRow == null)
                return null;

            // The set that owns the row is reused instead of a new one, so the merged child rows
            // sit beside the action row in a single set.
            eDocumentDataSet eDocumentDataSet = (eDocumentDataSet)actionRow.Table.DataSet;

            // Get parameters
            ParameterOnAction ParameterOnActionDAL = new ParameterOnAction();
            eDocumentDataSet.Merge(ParameterOnActionDAL.GetByActionID(actionID));

            // Get response types
            ResponseItemTypeOnAction ResponseTypeDAL = new ResponseItemTypeOnAction();
            eDocumentDataSet.Merge(ResponseTypeDAL.GetByActionID(actionID));

            // Get response list items
            DAL.ResponseItemTypeOnActionListItem ResponseListItemDAL = new DAL.ResponseItemTypeOnActionListItem();
            eDocumentDataSet.Merge(ResponseListItemDAL.GetByActionID(actionID));

            return eDocumentDataSet;
        }

        /// <summary>
        /// Returns only the row, with no parameters or response data merged in, unlike
        /// GetByActionID.
        /// </summary>
        public eDocumentDataSet.ActionRow GetActionsByActionIDOnly(Guid actionID)
        {
            DAL.Action ActionDataAccessLayer = new DAL.Action();
            return ActionDataAccessLayer.GetByActionID(actionID);
        }

        public eDocumentDataSet.ActionRow[] GetActionsByProcessID(Guid processID)
        {
            ProcessAction ProcessActionDataAccessLayer = new ProcessAction();
            eDocumentDataSet eDocumentDataSet = ProcessActionDataAccessLayer.GetByProcessID(processID);

            System.Collections.Generic.List<eDocumentDataSet.ActionRow> ret = new System.Collections.Generic.List<eDocumentDataSet.ActionRow>();
            // Makes one DAL lookup per ProcessAction row. Each result is added unchecked, so a
            // link to an action that GetByActionID cannot find puts a null entry in the array.
            foreach (eDocumentDataSet.ProcessActionRow row in eDocumentDataSet.ProcessAction)
            {
                ret.Add(new DAL.Action().GetByActionID(row.ActionID));
            }

            return ret.ToArray();
        }
    }
}
