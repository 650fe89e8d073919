/*
 * Stores integration items under one field relation name and answers lookups and filtered listings
 * for them. Items arrive one at a time through AddItem, which drops items that lack a key value
 * and files the rest twice: in a hashtable by key value for GetItem, and in a list that keeps
 * insertion order for GetAllItems. GetAllItems walks that list and keeps only items whose parent
 * key matches the parent field's current selection and whose start and end dates enclose the
 * present moment. It then sorts them unless told not to. Parent matching calls back into
 * IntegrationModel.GetContainer to find the parent relation's container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using eDocument.Viewer.Services;
using eDocument.Core;
using eDocument.Controls.FieldRelations;
using IntegrationItem = eDocument.Viewer.Services.IntegrationItem;
using Common.Logging;
using eDocument.Core.Model;

namespace eDocument.Viewer.Model.FieldRelation
{
    /// <summary>
    /// A container that holds IntegrationItem values for all located assoicated with one fieldRelationName
    /// </summary>
    internal sealed class ItemContainer
    {
        static ILog log = LogManager.GetLogger(typeof(ItemContainer).FullName);

        /// <summary>
        /// The relation name given at construction; it is read only through the FieldRelationName
        /// property, including in the debug log.
        /// </summary>
        private string _fieldRelationName;
        /// <summary>
        /// Maps KeyValue.FieldValue to its item. A second item with the same FieldValue replaces
        /// the first here, so GetItem returns the one added last.
        /// </summary>
        private Hashtable _integrationItems;
        /// <summary>
        /// Every accepted item in the order added, duplicate key values included. GetAllItems reads
        /// this list rather than the hashtable, so it can list an item that GetItem can no longer
        /// reach.
        /// </summary>
        private ArrayList _integrationItemsList;
        /// <summary>
        /// Maps a dependent field name to its key field name; GetKeyFieldName reads it.
        /// </summary>
        private Hashtable _keyFieldMapping;

        public string FieldRelationName
        {
            get {return _fieldRelationName;}
        }

        /// <summary>
        /// All three collections start empty, so lookups return null and GetAllItems returns an
        /// empty array until items are added.
        /// </summary>
        public ItemContainer(string fieldRelationName)
        {
            _fieldRelationName = fieldRelationName;
            _integrationItems = new Hashtable();
            _integrationItemsList = new ArrayList();
            _keyFieldMapping = new Hashtable();
        }

        /// <summary>
        /// Returns null when the name has no entry, because the Hashtable indexer yields null for a
        /// missing key; IntegrationModel treats a null or empty result as not dependent.
        /// </summary>
        public string GetKeyFieldName(string dependentFieldName)
        {
            return (string)_keyFieldMapping[dependentFieldName];
        }

        public void AddItem(eDocument.Viewer.Services.IntegrationItem item)
        {
            log.Debug("AddItem() start");

            // A null item throws, while a bad key value below is only logged and the item dropped.
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // An item without KeyValue, or with a null or empty FieldValue, cannot be keyed in the
            // hashtable; it is skipped with a warning instead of an exception, so the caller keeps
            // adding the remaining items.
            var isValidKeyValue = true;
            if (item.KeyValue == null)
            {
                isValidKeyValue = false;
                log.Warn("21 Error in AddItem(): item.KeyValue cannot be null. Unable to add item to hashtable.");
            }
            else if (item.KeyValue.FieldValue == null || (item.KeyValue.FieldValue != null && item.KeyValue.FieldValue.Length == 0))
            {
                isValidKeyValue = false;
                log.Warn("21 item.KeyValue.FieldValue cannot be null or empty string. Unable to add item to hashtable. Item.KeyValue.FieldRelationName = " + item.KeyValue.FieldRelationName);
            }

            if (isValidKeyValue)
            {
                // The field dump is guarded by IsDebugEnabled so the many string concatenations
                // are skipped when debug logging is off.
                if (log.IsDebugEnabled)
                {
                    log.Debug("------------------");
                    log.Debug("Adding item to ItemContainer = " + this.FieldRelationName);
                    log.Debug("Item.KeyValue.FieldCaption = " + item.KeyValue.FieldCaption);
                    log.Debug("Item.KeyValue.FieldValue = " + item.KeyValue.FieldValue);
                    log.Debug("Item.KeyValue.FieldRelationID = " + item.KeyValue.FieldRelationID);
                    log.Debug("Item.KeyValue.FieldRelationName = " + item.KeyValue.FieldRelationName);
                    log.Debug("Item.KeyValue.KeyValueID = " + item.KeyValue.KeyValueID);
                    log.Debug("Item.KeyValue.StartDate = " + item.KeyValue.StartDate);
                    log.Debug("Item.KeyValue.EndDate = " + item.KeyValue.EndDate);
                    log.Debug("Item.KeyValue.Sequence = " + item.KeyValue.Sequence);
                    log.Debug("Item.KeyValue.CreatedByConsumerID = " + item.KeyValue.CreatedByConsumerID);
                    log.Debug("Item.KeyValue.eDocumentTemplateID = " + item.KeyValue.eDocumentTemplateID);
                    log.Debug("Item.KeyValue.SubscriptionID = " + item.KeyValue.SubscriptionID);

                    if (item.DependentValue != null && item.DependentValue.Length != 0)
                    {
                        for (int i = 0; i < item.DependentValue.Length; i++)
                        {
                            if (item.DependentValue[i] != null)
                            {
                                log.Debug("Item.DependentValue[" + i + "].FieldValue = " + item.DependentValue[i].FieldValue);
                                log.Debug("Item.DependentValue[" + i + "].FieldName = " + item.DependentValue[i].FieldName);
                                log.Debug("Item.DependentValue[" + i + "].KeyValueID = " + item.DependentValue[i].KeyValueID);
                                log.Debug("Item.DependentValue[" + i + "].DependentValueID = " + item.DependentValue[i].DependentValueID);
                            }
                        }
                    }
                    else
                    {
                        log.Debug("Item.DependentValue == null or empty array");
                    }
                }

                // Keys compare with default ordinal string equality, so GetItem must be given the
                // exact FieldValue, case included.
                _integrationItems[item.KeyValue.FieldValue] = item;
                _integrationItemsList.Add(item);
            }

            log.Debug("AddItem() end");
        }

        /// <summary>
        /// fieldRelation must not be null, since it is dereferenced for every item.
        /// containerIdentificator picks the panel row instance that the parent selection is read
        /// from. Each call returns a new array, and an empty container gives an empty array.
        /// </summary>
        public IntegrationItem[] GetAllItems(bool verifyValidDate, SortDirection sortDirection,
            eDocument.Controls.FieldRelations.FieldRelation fieldRelation,
            ICoreModel coreModel, Guid subscriptionID, IFieldIdentificator containerIdentificator)
        {
            bool matchDates;
            var selection = new List<IntegrationItem>();
            IEnumerator enumerator = _integrationItemsList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                matchDates = true;
                eDocument.Viewer.Services.IntegrationItem item = (eDocument.Viewer.Services.IntegrationItem)enumerator.Current;

                // The parent filter applies only when the relation has a parent relation and the
                // item names a parent key. Items with Guid.Empty as ParentKeyValueID pass whatever
                // the parent's selection is.
                if (fieldRelation.ParentFieldRelation != null && item.KeyValue.ParentKeyValueID != Guid.Empty)
                {
                    var parentField = (fieldRelation.ParentFieldRelation.KeyField).Field;
                    var parentChoiceControl = parentField as eDocument.Controls.IChoiceControl;
                    string parentSelectedField = null;
                    if (parentChoiceControl != null)
                    {
                        // For a choice control only the first selected option's Name counts; any
                        // further selected options are ignored.
                        var selectedOptions = parentChoiceControl.GetSelectedOptions(coreModel, containerIdentificator);
                        if (selectedOptions != null && selectedOptions.Length > 0)
                            parentSelectedField = selectedOptions[0].Name;
                    }
                    else parentSelectedField = parentField.GetStringValue(coreModel, containerIdentificator);

                    // With no parent value chosen, every item that has a parent key is hidden.
                    if (string.IsNullOrEmpty(parentSelectedField))
                        continue;
                    
                    // The parent's container is found by the parent relation's name or else by the
                    // parent field's ID key. If neither exists, parentItem stays null and the item
                    // is skipped.
                    var parentItemContainer = IntegrationModel.GetContainer((fieldRelation.ParentFieldRelation.KeyField).Field, subscriptionID);
                    var parentItem = parentItemContainer != null ? parentItemContainer.GetItem(parentSelectedField) : null;
                    // Example: if the parent field shows value A and A's item has KeyValueID P,
                    // only child items whose ParentKeyValueID equals P are kept.
                    if (parentItem == null || item.KeyValue.ParentKeyValueID != parentItem.KeyValue.KeyValueID)
                        continue;
                }

                if (item.KeyValue.StartDate != null && item.KeyValue.StartDate.Length != 0 &&
                    item.KeyValue.EndDate != null && item.KeyValue.EndDate.Length != 0)
                {
                    // Convert.ToDateTime parses with the current culture and throws
                    // FormatException on text it cannot read, which ends the whole listing with
                    // that exception.
                    var startDate = Convert.ToDateTime(item.KeyValue.StartDate);
                    //Check end date plus one day to make the end date inclusive of current day
                    var endDate = Convert.ToDateTime(item.KeyValue.EndDate) + new TimeSpan(1,0,0,0);

                    // Example: an EndDate with no time part parses to midnight at the start of
                    // that day, and adding one day moves the cutoff to the next midnight, so the
                    // item stays listed for all of its last day. Both bounds are inclusive.
                    if (DateTime.Now < startDate ||
                        DateTime.Now > endDate)
                    {
                        matchDates = false;
                    }
                }
                else if (item.KeyValue.StartDate != null && item.KeyValue.StartDate.Length != 0)
                {
                    // With only a start date the item stays valid indefinitely once that moment
                    // has passed.
                    var startDate = Convert.ToDateTime(item.KeyValue.StartDate);

                    if (DateTime.Now < startDate)
                    {
                        matchDates = false;
                    }
                }
                else if (item.KeyValue.EndDate != null && item.KeyValue.EndDate.Length != 0)
                {
                    //Check end date plus one day to make the end date inclusive of current day
                    var endDate = Convert.ToDateTime(item.KeyValue.EndDate) + new TimeSpan(1, 0, 0, 0);

                    // With only an end date the item has no lower bound and is listed until the
                    // end of the end day.
                    if (DateTime.Now > endDate)
                    {
                        matchDates = false;
                    }
                }
                else
                {
                    //all fields are null or empty string, so any date will work; do nothing
                }

                // matchDates is reset to true at the top of each pass, so a failed date check
                // never carries over to the next item.
                if (matchDates)
                {
                    selection.Add(item);
                }
            }

            // With NoSort the filtered items come back in the order they were added.
            if (sortDirection != SortDirection.NoSort)
            {
                // The direction travels inside the comparer, so OrderBy is used for both
                // directions and the comparer alone decides how two key values are ordered.
                var comparer = new eDocument.Controls.Values.Comparer() { SortDirection = sortDirection };

                // Items are ordered by their KeyValue converted with ToCore. OrderBy is stable, so
                // items the comparer calls equal keep their insertion order.
                return selection.OrderBy(item => item.KeyValue.ToCore(), comparer)
                    .ToArray();
            }

            return selection.ToArray();
        }

        /// <summary>
        /// Exact-match lookup by key value that returns null for an unknown value; a null key makes
        /// the Hashtable throw ArgumentNullException, and IntegrationModel turns a null value into
        /// an empty string before calling. An empty string never matches, since AddItem drops items
        /// with an empty FieldValue.
        /// </summary>
        public eDocument.Viewer.Services.IntegrationItem GetItem(string keyFieldValue)
        {
            return (eDocument.Viewer.Services.IntegrationItem)_integrationItems[keyFieldValue];
        }
    }
}
