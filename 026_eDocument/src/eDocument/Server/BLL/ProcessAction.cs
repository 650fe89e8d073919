/*
 * Business-layer access to process actions. Saves pass to the data layer, and reading a process's
 * action links also merges in each linked action.
 */
using System;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Business Logic
	/// </summary>
	internal class ProcessAction
	{
		public ProcessAction()
		{
		}

		public void Update(eDocument.Server.Model.eDocumentDataSet ds)
		{
			DAL.ProcessAction dalProcessAction = new eDocument.Server.DAL.ProcessAction();
			dalProcessAction.Update(ds);
		}

		public eDocument.Server.Model.eDocumentDataSet GetByProcessID(Guid processID)
		{
			DAL.ProcessAction dalProcessAction = new eDocument.Server.DAL.ProcessAction();
			eDocument.Server.Model.eDocumentDataSet result = dalProcessAction.GetByProcessID(processID);
			
			BLL.Action bllAction = new Action();

			foreach (eDocument.Server.Model.eDocumentDataSet.ProcessActionRow row in result.ProcessAction)
			{
				// Action.GetByActionID yields a whole dataset, so it is merged directly, with one
				// lookup per link row.
				result.Merge(bllAction.GetByActionID(row.ActionID));
			}

			return result;
		}
	}
}
