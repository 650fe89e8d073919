using System;
using System.Collections;
using System.Linq;
using eDocument.Viewer.Services;
using Common.Logging;

namespace eDocument.Viewer.Model.FieldRelation
{
    /// <summary>
    /// A container that holds item container objects for a particular subscriptionID.
    /// </summary>
    internal sealed class SubscriptionContainer
    {
        /// <summary>
        /// Holds one ItemContainer per field relation name for a single subscription.
        /// </summary>
        static ILog log = LogManager.GetLogger(typeof(SubscriptionContainer));
        
        /// <summary>
        /// This hashtable contains the inner item container objects for storing and retrieving its items for a particular
        /// fieldRelationName
        /// </summary>
        private Hashtable _itemContainers = new Hashtable();

        /// <summary>
        /// Adds an item to an item container object for the specified fieldRelationName.
        /// The item container will be created if it doesn't exist.
        /// </summary>
        /// <param name="item">Valid eDocument.Viewer.Services.IntegrationItem object to be added to the item container</param>
        public void AddItem(IntegrationItem item)
        {
            log.Debug("AddItem() start");

            /* Use hashtable to retrieve and add item to correct item container
             */
            if (!_itemContainers.Contains(item.KeyValue.FieldRelationName))
            {
                //If there not item container for a particular fieldRelationName, create one
                log.Debug("ItemContainer does not exist for <fieldRelationName> = " 
                    + item.KeyValue.FieldRelationName + ". Creating ItemContainer.");

                // Containers are keyed by the item's FieldRelationName, so items with the same
                // name always share one container.
                _itemContainers[item.KeyValue.FieldRelationName] = new ItemContainer(item.KeyValue.FieldRelationName);
            }

            var itemContainer = (ItemContainer)_itemContainers[item.KeyValue.FieldRelationName];
            itemContainer.AddItem(item);

            log.Debug("AddItem() end");
        }

        /// <summary>
        /// Returns null when no item with that relation name has been added.
        /// </summary>
        public ItemContainer GetItemContainer(string fieldRelationName)
        {
            return ((ItemContainer)_itemContainers[fieldRelationName]);
        }
    }
}
