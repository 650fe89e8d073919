/*
 * Business-layer access to the links between subscriptions and processes. Saves pass to the data
 * layer, and reads for a subscription return the link rows plus each linked process.
 */
using System;

namespace eDocument.Server.BLL
{
	internal class ProcessOnSubscription
	{
		public ProcessOnSubscription()
		{
		}
		public void Update(eDocument.Server.Model.eDocumentDataSet ds)
		{
			DAL.ProcessOnSubscription dalProcessOnSubscription = new eDocument.Server.DAL.ProcessOnSubscription();
			dalProcessOnSubscription.Update(ds);
		}

		public eDocument.Server.Model.eDocumentDataSet GetBySubscriptionID(Guid subscriptionID)
		{
			DAL.ProcessOnSubscription dalProcessOnSubscription = new eDocument.Server.DAL.ProcessOnSubscription();
			eDocument.Server.Model.eDocumentDataSet result = dalProcessOnSubscription.GetBySubscriptionID(subscriptionID);
			
			//Add data related to the result
			BLL.Process bllProcess = new Process();

			foreach (eDocument.Server.Model.eDocumentDataSet.ProcessOnSubscriptionRow row in result.ProcessOnSubscription)
			{
				// Merges the dataset owning each process row, with one process lookup per link
				// row.
				result.Merge(bllProcess.GetByProcessID(row.ProcessID).Table.DataSet);
			}


			return result;
		}

	}
}
