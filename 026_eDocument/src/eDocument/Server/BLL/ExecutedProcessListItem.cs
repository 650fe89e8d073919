/*
 * Returns the executed-process list items for a reference number, but only after confirming that
 * an eDocument instance carries that number.
 */
using System;
using eDocument.Server.Model;
namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for ExecutedProcessListItem.
	/// </summary>
	internal  class ExecutedProcessListItem
	{
		public eDocumentDataSet GetByReferenceNumber(string referenceNumber)
		{
            var eDocumentInstanceBll = new global::eDocument.Server.DAL.eDocumentInstance();
            eDocumentDataSet.eDocumentInstanceRow eDocumentInstanced = eDocumentInstanceBll.GetByReferenceNumber(referenceNumber);

            // An unknown reference number raises an exception here, so the caller never gets an
            // empty data set from the second query.
            if (eDocumentInstanced == null)
			{
				throw new Exception("No instance exists for referenceNumber " + referenceNumber);
			}
			DAL.ExecutedProcessListItem executedProcessListItemDal = new eDocument.Server.DAL.ExecutedProcessListItem();
			return executedProcessListItemDal.GetByReferenceNumber(referenceNumber);

		}


    }
}
