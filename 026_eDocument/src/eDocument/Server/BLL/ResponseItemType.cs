/*
 * Repository for response item types behind IResponseItemTypeRepository. Reads turn data-layer
 * datasets into lists of rows, and usage is found through the ResponseItemTypeOnAction link table.
 * Deletes mark the row and hand its owning dataset to the data layer. GetByActionAttribute maps
 * the CLR types listed on an action attribute to their stored rows by assembly-qualified name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using eDocument.Core.Actions;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Business Logic
	/// </summary>
	internal class ResponseItemType : IResponseItemTypeRepository
	{
		public ResponseItemType()
		{
		}

	    public List<eDocumentDataSet.ResponseItemTypeRow> GetAll() {
	        var all = new List<eDocumentDataSet.ResponseItemTypeRow>();
            var ds = new DAL.ResponseItemType().GetAll();

	        // A null dataset or table gives an empty list, not null.
	        if (ds != null && ds.ResponseItemType != null) {
	            foreach (var row in ds.ResponseItemType)
	                all.Add(row);
	        }

	        return all;
	    }

	    /// <summary>
	    /// Each link row for this type marks it in use and adds its action's name followed by a
	    /// comma and a space. With actions named Send and Archive, usages becomes "Send, Archive, "
	    /// and the result is true; with no links it is an empty string and false.
	    /// </summary>
	    public bool IsInUse(eDocumentDataSet.ResponseItemTypeRow row, out string usages) {
            StringBuilder sb = new StringBuilder();
	        var ds = new DAL.ResponseItemTypeOnAction().GetByResponseItemTypeID(row.ResponseItemTypeID);

            bool isInUse = false;
            foreach (var responseItemTypeOnActionRow in ds.ResponseItemTypeOnAction) {
				isInUse = true;

                var resultDs = new Action().GetByActionID(responseItemTypeOnActionRow.ActionID);
                sb.Append(resultDs.Action[0].Name + ", ");
            }

            usages = sb.ToString();

            return isInUse;
	    }

	    public void Delete(eDocumentDataSet.ResponseItemTypeRow row) {
            // The row is only marked deleted here; the delete reaches the data layer when
            // UpdateResponseItemType passes on the row's whole owning dataset.
            row.Delete();
            UpdateResponseItemType(row);
	    }

		public eDocument.Server.Model.eDocumentDataSet.ResponseItemTypeRow GetByResponseItemTypeID(Guid responseItemTypeID)
		{
			DAL.ResponseItemType dalResponseItemType = new eDocument.Server.DAL.ResponseItemType();
			return dalResponseItemType.GetByResponseItemTypeID(responseItemTypeID);
		}
        
        public eDocumentDataSet.ResponseItemTypeRow GetByResponseItemTypeName(string assemblyQualifiedName) {
            var dal = new DAL.ResponseItemType();
            var row = dal.GetByTypeName(assemblyQualifiedName);

            return row;
        }

	    public void UpdateResponseItemType(eDocumentDataSet.ResponseItemTypeRow responseItemTypeRow) {
	        var dal = new eDocument.Server.DAL.ResponseItemType();
            // The as cast gives null when the row's dataset is not an eDocumentDataSet.
            dal.Update(responseItemTypeRow.Table.DataSet as eDocumentDataSet);
	    }

	    public List<eDocument.Server.Model.eDocumentDataSet.ResponseItemTypeRow> GetByActionID(Guid actionID) {
			var responseItemTypes = new List<eDocument.Server.Model.eDocumentDataSet.ResponseItemTypeRow>();
			var dal = new ResponseItemTypeOnAction();
			// Uses the business-layer link lookup, then fetches each type row separately, adding
			// one entry per link row in link-table order.
			var ds = dal.GetByActionID(actionID);

			if (ds != null && ds.ResponseItemTypeOnAction != null) {
				foreach (var responseItemTypeOnAction in ds.ResponseItemTypeOnAction)
					responseItemTypes.Add(GetByResponseItemTypeID(responseItemTypeOnAction.ResponseItemTypeID));
			}

	        return responseItemTypes;
	    }
        
		public List<eDocument.Server.Model.eDocumentDataSet.ResponseItemTypeRow> GetByActionAttribute(ActionAttribute actionAttribute)
        {
            var rows = new List<eDocumentDataSet.ResponseItemTypeRow>();
            // A null or empty type list gives an empty list. Otherwise the first type with no
            // stored row throws, dropping any rows already found.
            if (actionAttribute.ResponseItemTypes != null && actionAttribute.ResponseItemTypes.Length > 0)
            {
                foreach (var responseItemType in actionAttribute.ResponseItemTypes)
                {
                    var respTypeDal = new DAL.ResponseItemType();
                    var row = respTypeDal.GetByTypeName(responseItemType.AssemblyQualifiedName);
                    if (row != null)
                    {
                        rows.Add(row);
                    }
                    else
                    {
                        throw new InvalidOperationException(string.Format("No row found in ResponseItemType table for type '{0}'. Ensure that the type is decorated with the ResponseItemAttribute.", responseItemType.AssemblyQualifiedName));
                    }
                }
            }
            return rows;
        }
	}
}
