/*
 * Business-layer access to subscriptions. Saves go through DAL.Subscription, either for a whole
 * dataset or for the dataset that a given row belongs to. Lookups by subscribing consumer merge
 * per-consumer results into one dataset, optionally adding every child consumer. GetByInstanceId
 * instead queries the entity context: it follows the instance to its template version, then finds
 * the subscription the instance's customer holds for that template.
 */
using System;
using System.Linq;

using eDocument.Model;
using eDocument.Server.Model;

namespace eDocument.Server.BLL
{
    /// <summary>
    /// Summary description for Subscription.
    /// </summary>
    public class Subscription
    {
        /// <summary>
        /// Method for storing Subscription-records to database
        /// </summary>
        public void Update(eDocumentDataSet ds)
        {
            DAL.Subscription sds = new DAL.Subscription();
            sds.Update(ds);
        }

        public void Update(eDocumentDataSet.SubscriptionRow subscription)
        {
            // The whole owning dataset is saved, so any other pending changes in it are written as
            // well.
            Update(subscription.Table.DataSet as eDocumentDataSet);
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            eDocument.Server.DAL.Subscription ss = new eDocument.Server.DAL.Subscription();
            return ss.GetByConsumerID(consumerID);
        }

        public eDocumentDataSet GetBySubscribedByConsumerID(Guid subscribedByConsumerID)
        {
            // Defaults to the subscribing consumer alone, without child consumers.
            return GetBySubscribedByConsumerID(subscribedByConsumerID, false);
        }

        public eDocumentDataSet GetBySubscribedByConsumerID(Guid subscribedByConsumerID, bool includeSubConsumers)
        {
            eDocumentDataSet ds = new eDocumentDataSet();
            // Constraints are off so that merging several query results into one dataset is not
            // stopped by constraint checks.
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

        private void GetBySubscribedByConsumerIDHelper(Guid subscribedByConsumerID, eDocumentDataSet ds)
        {
            eDocument.Server.DAL.Subscription ss = new eDocument.Server.DAL.Subscription();
            // Each DAL result is merged into the shared dataset, so rows accumulate across the
            // parent and child calls.
            ds.Merge(ss.GetBySubscribedByConsumerID(subscribedByConsumerID));
        }


        public eDocumentDataSet.SubscriptionRow GetBySubscriptionID(Guid subscriptionID)
        {
            eDocument.Server.DAL.Subscription ss = new eDocument.Server.DAL.Subscription();
            return ss.GetBySubscriptionID(subscriptionID);
        }

        public eDocumentDataSet.SubscriptionRow GetBySubscribedByConsumerIDIDAndEDocumentTemplateID(Guid subscribedByConsumerID, Guid eDocumentTemplateID)
        {
            eDocument.Server.DAL.Subscription ss = new eDocument.Server.DAL.Subscription();
            return ss.GetBySubscribedByConsumerIDIDAndEDocumentTemplateID(subscribedByConsumerID, eDocumentTemplateID);
        }

        public eDocument.Model.Subscription GetByInstanceId(Guid instanceId)
        {
            using (var db = new PriroroContext())
            {
                // Single throws when the instance or its template version is missing.
                // SingleOrDefault returns null when the customer has no subscription to that
                // template, and throws if there are several.
                var instance = db.Instances.Single(i => i.Id == instanceId);
                var templateVersion = db.TemplateVersions.Single(v => v.Id == instance.TemplateVersionId);
                return db.Subscriptions.SingleOrDefault(s => s.TemplateId == templateVersion.TemplateId && s.SubscribedByCustomerId == instance.CustomerId);
            }
        }
    }
}
