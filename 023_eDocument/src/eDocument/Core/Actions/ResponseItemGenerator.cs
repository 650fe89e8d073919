/*
 * Collects child response items in a private list and exposes them together as one item whose data
 * is an array. Subclasses implement Load, which can fill the list through AddItem. The single-item
 * interface is implemented too, but its GetData throws, so callers must read the data through the
 * array form.
 */
namespace eDocument.Core.Actions
{
    using System;
    using System.Collections.Generic;

    public abstract class ResponseItemGenerator<TItemData> : IResponseItem<IResponseItem<TItemData>[]>, IResponseItem<TItemData>
    {
        private readonly List<IResponseItem<TItemData>> _items = new List<IResponseItem<TItemData>>();

        public abstract Result Load(IActionContext context);

        #region IResponseItem<IResponseItem<TItemData>[]> Members

        public IResponseItem<TItemData>[] GetData(IActionContext context)
        {
            // ToArray copies the list, so a later AddItem or RemoveItem does not change an array
            // already returned.
            return _items.ToArray();
        }

        #endregion

        TItemData IResponseItem<TItemData>.GetData(IActionContext context)
        {
            throw new InvalidOperationException("The process should not invoke IResponseItem<TItemData>.GetData on the item!");
        }

        public void AddItem(IResponseItem<TItemData> item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            // Duplicates are not rejected, so the same item added twice appears twice in GetData.
            _items.Add(item);
        }

        public void RemoveItem(IResponseItem<TItemData> item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            // Only the first matching entry is removed, and an item not in the list is ignored
            // without error.
            _items.Remove(item);
        }
    }
}
