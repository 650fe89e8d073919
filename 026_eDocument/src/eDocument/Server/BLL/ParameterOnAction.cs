/*
 * Business-layer access to parameter-on-action rows. Saves and reads by action ID pass straight to
 * the data layer, while the search by parameter value also merges in the actions those parameter
 * rows point to.
 */
using System;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Business Logic
	/// </summary>
	internal class ParameterOnAction
	{
		public ParameterOnAction()
		{
		}

		public void Update(eDocument.Server.Model.eDocumentDataSet ds)
		{
			DAL.ParameterOnAction dalParameterOnAction = new eDocument.Server.DAL.ParameterOnAction();
			dalParameterOnAction.Update(ds);
		}

		public eDocument.Server.Model.eDocumentDataSet GetByActionID(Guid actionID)
		{
			DAL.ParameterOnAction dalParameterOnAction = new eDocument.Server.DAL.ParameterOnAction();
			return dalParameterOnAction.GetByActionID(actionID);
		}
		
		public eDocument.Server.Model.eDocumentDataSet GetByParameterValue(string parameterValue)
		{
			DAL.ParameterOnAction dalParameterOnAction = new eDocument.Server.DAL.ParameterOnAction();
			eDocument.Server.Model.eDocumentDataSet result = dalParameterOnAction.GetByParameterValue(parameterValue);
			
			//Add data related to the result
			Action action = new Action();

			foreach (eDocument.Server.Model.eDocumentDataSet.ParameterOnActionRow row in result.ParameterOnAction)
			{
				// One action lookup runs per matching parameter row, and the whole dataset owning
				// the returned action row is merged in, so the caller gets parameters and their
				// actions together.
				result.Merge(action.GetActionsByActionIDOnly(row.ActionID).Table.DataSet);
			}
			
			return result;
		}
	}
}
