/*
 * Holds PageItem objects in insertion order, and each typed operation forwards to the list that
 * CollectionBase keeps. Because CollectionBase validates values, a null item passed to Add,
 * Insert, Remove or the setter raises ArgumentNullException.
 */
namespace eDocument.Viewer.Controls
{
    using System;
    using System.Collections;

    /// <summary>
    /// A strongly typed collection of PageItem objects.
    /// </summary>
    internal class PageItemCollection : CollectionBase
    {
        /// <summary>
        /// Instantiates an empty PageItemCollection.
        /// </summary>
        public PageItemCollection()
        {
        }

        /// <summary>
        /// Returns the zero-based position the item landed at: the first Add returns 0, the second
        /// returns 1.
        /// </summary>
        public int Add(PageItem item)
        {
            return List.Add(item);
        }

        public void Insert(int index, PageItem item)
        {
            List.Insert(index, item);
        }

        public void Remove(PageItem item)
        {
            // CollectionBase throws ArgumentException when the item is not present, rather than
            // ignoring it.
            List.Remove(item);
        }

        public bool Contains(PageItem item)
        {
            return List.Contains(item);
        }

        public int IndexOf(PageItem item)
        {
            // Returns -1 when no entry equals the item.
            return List.IndexOf(item);
        }

        public void CopyTo(PageItem[] array, int index)
        {
            List.CopyTo(array, index);
        }

        /// <summary>
        /// Gets/sets the PageItem at the given index.
        /// </summary>
        public PageItem this[int index]
        {
            get
            {
                return (PageItem)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
    }
}
