/*
 * Collects selectable value and caption pairs for an action property. A concrete subclass fills
 * the protected list through the AddItem overloads, optionally clearing it first, inside its own
 * GetItems(consumerId, resolver), and then returns the parameterless GetItems(), which sorts the
 * list by caption and hands back a copy as an array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Core.Dsl;

namespace eDocument.Core.Actions
{
    public abstract class ActionPropertyItemRepository : IActionPropertyItemRepository
    {
        /// <summary>
        /// Kept for the object's lifetime and only appended to, so without ClearItems repeated
        /// fills on one instance pile up duplicates.
        /// </summary>
        private readonly List<ActionPropertyItem> _items;

        public abstract ActionPropertyItem[] GetItems(Guid consumerId, IResolver resolver);

        protected ActionPropertyItemRepository()
        {
            _items = new List<ActionPropertyItem>();
        }

        protected ActionPropertyItem AddItem(ActionPropertyItem item)
        {
            if (item == null) throw new ArgumentNullException("item");
            
            _items.Add(item);
            return item;
        }

        protected void AddItem(string value, string caption)
        {
            if (value == null) throw new ArgumentNullException("value");
            if (caption == null) throw new ArgumentNullException("caption");
            
            ActionPropertyItem item = new ActionPropertyItem
                {
                    Value = value, 
                    Caption = caption
                };

            _items.Add(item);
        }

        /// <summary>
        /// Empties the list, for subclasses that fill it anew on each call.
        /// </summary>
        protected void ClearItems()
        {
            _items.Clear();
        }

        protected void AddItem(int value, string caption)
        {
	        // Convert.ToString(int) uses the current culture, so 42 becomes "42".
	        AddItem(Convert.ToString(value), caption);
        }

        protected void AddItem(Guid value, string caption)
        {
	        // Produces the hyphenated lower-case Guid form, which is the value callers receive
	        // back.
	        AddItem(Convert.ToString(value), caption);
        }

        public ActionPropertyItem[] GetItems()
        {
	        // Sorts the stored list in place with a culture-aware caption comparison, so captions
	        // "b", "a" come back as "a", "b"; List.Sort is not stable, so items with equal
	        // captions may swap.
	        _items.Sort((item1, item2) => item1.Caption.CompareTo(item2.Caption));
            // ToArray copies, so callers cannot change the stored list through the returned array.
            return _items.ToArray();
        }
    }
}
