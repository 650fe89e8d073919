/*
 * Holds PathItem objects in insertion order, and each typed operation forwards to the list that
 * CollectionBase keeps. Because CollectionBase validates values, a null item passed to Add,
 * Insert, Remove or the setter raises ArgumentNullException.
 */
namespace eDocument.Viewer.Controls
{
    using System;
    using System.Collections;

    /// <summary>
    /// A strongly typed collection of PathItem objects.
    /// </summary>
    internal class PathItemCollection : CollectionBase
    {
        /// <summary>
        /// Instantiates an empty PathItemCollection.
        /// </summary>
        public PathItemCollection()
        {
        }

        /// <summary>
        /// Returns the zero-based position the item landed at: the first Add returns 0, the second
        /// returns 1.
        /// </summary>
        public int Add(PathItem item)
        {
            return List.Add(item);
        }

        public void Insert(int index, PathItem item)
        {
            List.Insert(index, item);
        }

        public void Remove(PathItem item)
        {
            // CollectionBase throws ArgumentException when the item is not present, rather than
            // ignoring it.
            List.Remove(item);
        }

        public bool Contains(PathItem item)
        {
            return List.Contains(item);
        }

        public int IndexOf(PathItem item)
        {
            // Returns -1 when no entry equals the item.
            return List.IndexOf(item);
        }

        public void CopyTo(PathItem[] array, int index)
        {
            List.CopyTo(array, index);
        }

        /// <summary>
        /// Gets/sets the PathItem at the given index.
        /// </summary>
        public PathItem this[int index]
        {
            get
            {
                return (PathItem)List[index];
            }
            set
            {
                List[index] = value;
            }
        }
    }
}
