/*
 * Business-layer access to the links between actions and response item types. Saves and
 * single-link lookups pass to the data layer, and reading by action also merges in the linked type
 * rows.
 */
using System;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Business Logic
	/// </summary>
	internal class ResponseItemTypeOnAction
	{
		public ResponseItemTypeOnAction()
		{
		}
		
		public void Update(eDocument.Server.Model.eDocumentDataSet ds)
		{
			DAL.ResponseItemTypeOnAction dalResponseItemTypeOnAction = new eDocument.Server.DAL.ResponseItemTypeOnAction();
			dalResponseItemTypeOnAction.Update(ds);
		}

		public eDocument.Server.Model.eDocumentDataSet GetByActionID(Guid actionID)
		{
			DAL.ResponseItemTypeOnAction dalResponseItemTypeOnAction = new eDocument.Server.DAL.ResponseItemTypeOnAction();
			eDocument.Server.Model.eDocumentDataSet result =  dalResponseItemTypeOnAction.GetByActionID(actionID);
			ResponseItemType bllResponseItemType = new ResponseItemType();

			foreach (eDocument.Server.Model.eDocumentDataSet.ResponseItemTypeOnActionRow row in result.ResponseItemTypeOnAction)
			{
				// One type lookup runs per link row. A missing type is skipped, leaving the link
				// row without its type; otherwise the dataset owning the type row is merged in.
				eDocument.Server.Model.eDocumentDataSet.ResponseItemTypeRow bllResponseItemTypeRow = bllResponseItemType.GetByResponseItemTypeID(row.ResponseItemTypeID);
				if (bllResponseItemTypeRow != null) 
				{
					result.Merge(bllResponseItemTypeRow.Table.DataSet);
				}
			}

			return result;
		}

		/// <summary>
		/// Finds the single link for the given action and type pair.
		/// </summary>
		public eDocument.Server.Model.eDocumentDataSet.ResponseItemTypeOnActionRow GetByActionIDAndResponseItemTypeID(Guid actionID, Guid responseItemTypeID)
		{
			DAL.ResponseItemTypeOnAction dalResponseItemType = new eDocument.Server.DAL.ResponseItemTypeOnAction();
			return dalResponseItemType.GetByActionIDAndResponseItemTypeID(actionID, responseItemTypeID);
		}
	}
}
