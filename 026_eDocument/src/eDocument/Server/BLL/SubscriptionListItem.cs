/*
 * Loads subscription list items, either by subscribing consumer or by consumer, through
 * DAL.SubscriptionListItem. The public by-subscriber call always passes false to the private
 * overload, so the child-consumer merge there is never reached from this class.
 */
using System;
using eDocument.Server.DAL;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for SubscriptionListItem.
	/// </summary>
	internal sealed class SubscriptionListItem
	{
		public eDocumentDataSet GetBySubscribedByConsumerID(Guid subscribedByConsumerID)
		{
			return this.GetBySubscribedByConsumerID(subscribedByConsumerID, false);
		}

		private eDocumentDataSet GetBySubscribedByConsumerID(Guid subscribedByConsumerID, bool includeSubConsumers)
		{
			eDocumentDataSet ds = new eDocumentDataSet();
			ds.EnforceConstraints = false;
			this.GetBySubscribedByConsumerIDHelper(subscribedByConsumerID, ds);
			if (includeSubConsumers)
			{
				Consumer cBll = new Consumer();
				eDocumentDataSet childs = cBll.GetAllChildConsumers(subscribedByConsumerID);
				foreach (eDocumentDataSet.ConsumerRow row in childs.Consumer)
				{
					this.GetBySubscribedByConsumerIDHelper(row.ConsumerID, ds);
				}
			}

			return ds;
		}

		/// <summary>
		/// Merges into the caller's dataset, whose constraints are off, so repeated calls
		/// accumulate rows.
		/// </summary>
		private void GetBySubscribedByConsumerIDHelper(Guid subscribedByConsumerID, eDocumentDataSet ds)
		{
			DAL.SubscriptionListItem ss = new DAL.SubscriptionListItem();
			ds.Merge(ss.GetBySubscribedByConsumerID(subscribedByConsumerID));
		}

		public eDocumentDataSet GetByConsumerID(Guid consumerID)
		{
			DAL.SubscriptionListItem ss = new DAL.SubscriptionListItem();
			return ss.GetByConsumerID(consumerID);
		}
	}
}
