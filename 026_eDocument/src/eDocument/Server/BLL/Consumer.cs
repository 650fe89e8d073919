/*
 * Consumer access spread over two stores. Dataset reads and updates go through DAL.Consumer, while
 * Customer lookups by login, username or ID use a PriroroContext with no change tracking.
 * GetAllChildConsumers walks the consumer hierarchy depth-first, issuing one ParentConsumerID
 * query per consumer and merging every level into one dataset.
 */
using System;
using System.Linq;
using eDocument.Model;
using eDocument.Server.Model;
using eDocument.Server.BLL.AbstractionLayer;

namespace eDocument.Server.BLL
{
	internal class Consumer
	{
        public void Update(eDocumentDataSet ds)
        {
            DAL.Consumer dalConsumer = new DAL.Consumer();
            dalConsumer.Update(ds);
        }

        /// <summary>
        /// Returns null when no customer matches both values, and SingleOrDefault throws if more
        /// than one matches. Each call opens and disposes its own context, and AsNoTracking leaves
        /// the returned entity detached from that context.
        /// </summary>
        public Customer Get(string username, string password)
        {
            using (var context = new PriroroContext())
            {
                return context.Customers.AsNoTracking().SingleOrDefault(c => c.Username == username && c.Password == password);
            }
        }

        public Customer GetByUsername(string username)
        {
            using (var context = new PriroroContext())
            {
                return context.Customers.AsNoTracking().SingleOrDefault(c => c.Username == username);
            }
        }

        public Customer GetByConsumerID(Guid consumerID)
        {
            using (var context = new PriroroContext())
            {
                return context.Customers.AsNoTracking().SingleOrDefault(c => c.Id == consumerID);
            }
        }

        /// <summary>
        /// Guid.Empty means no creator filter, so it returns every consumer.
        /// </summary>
        public eDocumentDataSet GetByCreatedByConsumerID(Guid createdByConsumerID)
        {
            DAL.Consumer dalConsumer = new DAL.Consumer();
            if (createdByConsumerID == Guid.Empty) return dalConsumer.GetAll();
            else return dalConsumer.GetByCreatedByConsumerID(createdByConsumerID);
        }

        public eDocumentDataSet GetByName(string name)
        {
            DAL.Consumer dalConsumer = new DAL.Consumer();
            return dalConsumer.GetByName(name);
        }

        /// <summary>
        /// Queries the Consumer table by ParentConsumerID
        /// </summary>
        private eDocumentDataSet GetByParentConsumerID(Guid parentConsumerID)
        {
            DAL.Consumer dalConsumer = new DAL.Consumer();
            return dalConsumer.GetByParentConsumerID(parentConsumerID);
        }

        /// <summary>
        /// Gets all ConsumerRows for child consumers of parent 
        /// </summary>
        /// <param name="parentConsumerID"></param>
        /// <returns></returns>
        public eDocumentDataSet GetAllChildConsumers(Guid parentConsumerID)
        {
            // Rows from all levels end up in this set, which is built fresh for each call.
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false; // Ignore foreign key constraints
            // Will return all child Consumers including their descendants.
            GetAllChildConsumerHelper(ds, parentConsumerID);
            return ds;
        }

        /// <summary>
        /// Recurses before merging, so deeper levels are merged first. For example, parent P has
        /// child A, and A has child B: B's query merges first (after B's empty child query), then
        /// A's.
        /// </summary>
        private void GetAllChildConsumerHelper(eDocumentDataSet dsChildConsumers, Guid parentConsumerID)
        {
            // Get the child consumers of this parent
            eDocumentDataSet ds = GetByParentConsumerID(parentConsumerID);
            foreach (eDocumentDataSet.ConsumerRow row in ds.Consumer)
            {
                // Add each of the child consumers children
                GetAllChildConsumerHelper(dsChildConsumers, row.ConsumerID);
            }
            // Add these consumers
            dsChildConsumers.Merge(ds);
        }
    }
}
