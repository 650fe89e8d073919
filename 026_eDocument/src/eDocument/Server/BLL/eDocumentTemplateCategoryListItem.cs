/*
 * Builds the list of template categories a consumer subscribes to, optionally widened to all of
 * its child consumers. Each consumer's rows are fetched separately and merged into one data set. A
 * category is imported only the first time its ID is seen.
 */
using System;
using System.Linq;
using eDocument.Server.Common;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for eDocumentTemplateCategoryListItem.
	/// </summary>
	internal class eDocumentTemplateCategoryListItem
	{

		/* Public and Internal methods */

		public eDocumentDataSet GetBySubscribedByConsumerID(Guid subscribedByConsumerID)
		{
			return this.GetBySubscribedByConsumerID(subscribedByConsumerID, false);
		}


		public eDocumentDataSet GetBySubscribedByConsumerID(Guid subscribedByConsumerID, bool includeChildConsumers)
		{
			eDocumentDataSet ds = new eDocumentDataSet();
			// Constraints are switched off so that rows from several queries can be imported
			// without key or relation checks failing.
			ds.EnforceConstraints = false;

			GetBySubscribedByConsumerIDHelper(subscribedByConsumerID, ds);
			
			if (includeChildConsumers)
			{
				Consumer consumer = new Consumer();
				eDocumentDataSet childConsumers = consumer.GetAllChildConsumers(subscribedByConsumerID);
				foreach (eDocumentDataSet.ConsumerRow childConsumer in childConsumers.Consumer)
				{
					this.GetBySubscribedByConsumerIDHelper(childConsumer.ConsumerID, ds);
				}
			}

			return ds;
		}

		private void GetBySubscribedByConsumerIDHelper(Guid subscribedByConsumerID, eDocumentDataSet ds)
		{

			eDocumentDataSet tmpDs = null;

			DAL.eDocumentTemplateCategoryListItem eDocumentTemplateCategoryListItemDal = new eDocument.Server.DAL.eDocumentTemplateCategoryListItem();
			tmpDs = eDocumentTemplateCategoryListItemDal.GetBySubscribedByConsumerID(subscribedByConsumerID);

			foreach (eDocumentDataSet.eDocumentTemplateCategoryListItemRow tmpRow in tmpDs.eDocumentTemplateCategoryListItem)
			{				
				// Removes duplicates by category ID with a DataTable filter. For example, if a
				// parent and a child both subscribe to category X, only the parent's row is kept,
				// because it is imported first.
				if (ds.eDocumentTemplateCategoryListItem.Select("eDocumentTemplateCategoryID = '" + tmpRow.eDocumentTemplateCategoryID.ToString() + "'").Length == 0)
				{
					ds.eDocumentTemplateCategoryListItem.ImportRow(tmpRow);
				}
			}

		}



	}
}
