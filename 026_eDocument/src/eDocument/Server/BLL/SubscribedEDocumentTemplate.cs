/*
 * Collects the templates a consumer subscribes to, optionally with those of all its child
 * consumers, and drops subscriptions whose date window does not include now. The consumer-ID query
 * uses a category-filtered DAL call when a category ID is given. It merges each child's result
 * into one dataset and then filters by date. The username-and-password entry point authenticates
 * the consumer first, then reuses the same path with no category filter.
 */
using System;
using eDocument.Server.DAL;
using eDocument.Server.Model;
using System.Collections;

namespace eDocument.Server.BLL
{
	/// <summary>
	/// Summary description for SubscribedEDocumentTemplate.
	/// </summary>
	internal class SubscribedEDocumentTemplate
	{
		public eDocumentDataSet GetBySubscribedByConsumerID(Guid subscribedByConsumerID, bool includeChildConsumers, Guid eDocumentTemplateCategoryID)
		{
			eDocumentDataSet vakt = new eDocumentDataSet();

			DAL.SubscribedEDocumentTemplate subscribedEDocumentTemplateDAL = new DAL.SubscribedEDocumentTemplate();

			// Guid.Empty means no category filter.
			if (eDocumentTemplateCategoryID == Guid.Empty)
				vakt = subscribedEDocumentTemplateDAL.GetBySubscribedByConsumerID(subscribedByConsumerID);
			else
				vakt = subscribedEDocumentTemplateDAL.GetBySubscribedByConsumerIDAndCategoryId(subscribedByConsumerID, eDocumentTemplateCategoryID);

			if (includeChildConsumers)
			{
				eDocument.Server.BLL.Consumer consumer = new eDocument.Server.BLL.Consumer();
				eDocumentDataSet childConsumers = consumer.GetAllChildConsumers(subscribedByConsumerID);
				foreach (eDocumentDataSet.ConsumerRow con in childConsumers.Consumer)
				{

					eDocumentDataSet newSubs = new eDocumentDataSet();

					if (eDocumentTemplateCategoryID == Guid.Empty)
						newSubs = subscribedEDocumentTemplateDAL.GetBySubscribedByConsumerID(con.ConsumerID);
					else
						newSubs = subscribedEDocumentTemplateDAL.GetBySubscribedByConsumerIDAndCategoryId(con.ConsumerID, eDocumentTemplateCategoryID);


					// Each child's rows are merged into the parent's dataset, so one table holds
					// the subscriptions of all the consumers.
					vakt.Merge(newSubs);
				}
			}

			//Remove subsriptions that are outside their timeframe.
			ArrayList rowsToRemove = new ArrayList();
			// Rows are collected first and removed in a second loop, because removing rows from a
			// DataTable while enumerating it throws.
			foreach (eDocumentDataSet.SubscribedEDocumentTemplateRow row in vakt.SubscribedEDocumentTemplate)
			{
				if (!this.validSubscriptionDateRange(row))
				{
					rowsToRemove.Add(row);
				}
			}
			foreach (eDocumentDataSet.SubscribedEDocumentTemplateRow row in rowsToRemove)
			{
				vakt.SubscribedEDocumentTemplate.RemoveSubscribedEDocumentTemplateRow(row);
			}
			return vakt;
		}

		public eDocumentDataSet GetBySubscribedByConsumerUsernameAndPassword(string consumerUsername, string consumerPassword, bool includeChildConsumers)
		{
			eDocumentDataSet vkt = new eDocumentDataSet();
			// Constraints are disabled before the merge so the incoming rows are accepted without
			// constraint checks.
			vkt.EnforceConstraints = false;

			eDocument.Server.BLL.Consumer consumer = new eDocument.Server.BLL.Consumer();
			eDocument.Model.Customer con = consumer.Get(consumerUsername, consumerPassword);
			// A null from the credential lookup stops the call with an exception instead of
			// returning an empty set.
			if (con == null)
			{
				throw new Exception("Consumer was not authenticated.");
			}
			vkt.Merge(this.GetBySubscribedByConsumerID(con.ConsumerID, includeChildConsumers, Guid.Empty));
			return vkt;
		}

		public eDocumentDataSet GetBySubscribedByConsumerIDAndEDocumentTemplateCategoryIDFast(Guid consumerID, Guid eDocumentTemplateCategoryID)
		{
			// Calls the data layer directly, with no child-consumer merge and no date filtering.
			return new DAL.SubscribedEDocumentTemplate().GetBySubscribedByConsumerIDAndEDocumentTemplateID(consumerID, eDocumentTemplateCategoryID);
		}


		/// <summary>
		/// A row is valid when now is on or after FromDate (if set) and not more than 24 hours past
		/// ToDate (if set). A ToDate at midnight on the 10th stays valid until midnight on the
		/// 11th.
		/// </summary>
		private bool validSubscriptionDateRange(eDocumentDataSet.SubscribedEDocumentTemplateRow eDocumentTemplate)
		{
			bool isValid = true;
			if (!eDocumentTemplate.IsFromDateNull())
			{
				if (DateTime.Now < eDocumentTemplate.FromDate)
				{
					isValid = false;
				}
			}
			if (!eDocumentTemplate.IsToDateNull())
			{
				if (DateTime.Now > eDocumentTemplate.ToDate.AddHours(24))
				{
					isValid = false;
				}
			}
			return isValid;
		}
	}
}
