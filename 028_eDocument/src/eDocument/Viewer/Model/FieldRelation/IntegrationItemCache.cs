using System;
using System.Collections.Generic;
using System.Linq;
using Common.Logging;

namespace eDocument.Viewer.Model.FieldRelation
{
    /// <summary>
    /// This class exposes the inner item container objects for storing and retrieving its items for a particular
    /// fieldRelationName
    /// </summary>
    internal sealed class IntegrationItemCache
    {
        static ILog log = LogManager.GetLogger(typeof(IntegrationItemCache));

        /// <summary>
        /// This hashtable contains the inner item container objects for storing and retrieving its items for a particular
        /// fieldRelationName
        /// </summary>
        private static System.Collections.Hashtable _subscriptionContainers = new System.Collections.Hashtable();

        /// <summary>
        /// Only static members are used, so no instance is ever created.
        /// </summary>
        private IntegrationItemCache()
        {
        }

        /// <summary>
        /// Adds an item to an item container object for the specified fieldRelationName.
        /// The item container will be created if it doesn't exist.
        /// </summary>
        /// <param name="subscriptionID">The subscriptionID of the SubscriptionContainer</param>
        /// <param name="item">Valid eDocument.Viewer.Services.IntegrationItem object to be added to the item container</param>
        public static void AddItem(Guid subscriptionID, eDocument.Viewer.Services.IntegrationItem item)
        {
            log.Debug("AddItem() start");

            /* Use hashtable to retrieve and add item to correct item container
             */
            lock (_subscriptionContainers.SyncRoot)
            {
                if (!_subscriptionContainers.Contains(subscriptionID))
                {
                    //If there not item container for a particular subscriptionID, create one
                    log.Debug("ItemContainer does not exist for <subscriptionID> = " + subscriptionID + ". Creating SubscriptionContainer.");

                    // Containers are created lazily on the first item for a subscription; the
                    // Hashtable is static, so the cache is shared by every request in the process.
                    _subscriptionContainers[subscriptionID] = new SubscriptionContainer();
                }

                var subscriptionContainer = (SubscriptionContainer)_subscriptionContainers[subscriptionID];
                subscriptionContainer.AddItem(item);
            }

            log.Debug("AddItem() end");
        }

        /// <summary>
        /// Returns null when either the subscription or the field relation name has no container;
        /// callers must check for null.
        /// </summary>
        public static ItemContainer GetItemContainer(Guid subscriptionID, string fieldRelationName)
        {
            ItemContainer itemContainer = null;
            var subscriptionContainer = _subscriptionContainers[subscriptionID] as SubscriptionContainer;

            if (subscriptionContainer != null)
            {
                itemContainer = subscriptionContainer.GetItemContainer(fieldRelationName);
            }

            return itemContainer;
        }

        /// <summary>
        /// Drops every container of the subscription at once; removing an unknown subscription does
        /// nothing.
        /// </summary>
        public static void ClearItems(Guid subscriptionID)
        {
            lock (_subscriptionContainers.SyncRoot)
            {
                _subscriptionContainers.Remove(subscriptionID);
            }
        }
    }
}
