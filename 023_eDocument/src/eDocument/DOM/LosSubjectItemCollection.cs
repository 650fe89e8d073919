/*
 * Typed collection of LosSubjectItem built on CollectionBase. The typed members forward to the
 * base List, a generic enumerator casts InnerList, and Sort orders the items in place by Caption.
 */
using System;
using System.Collections;

namespace eDocument.DOM
{
    [Serializable]
    public class LosSubjectItemCollection : System.Collections.CollectionBase, System.Collections.Generic.IEnumerable<LosSubjectItem>
    {
        /// <summary>
        /// Enumerates the items typed, as SectionCollection does.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<LosSubjectItem> GetEnumerator()
        {
            // Cast throws during enumeration if the list holds an object that is not a
            // LosSubjectItem; null entries come through as null.
            return System.Linq.Enumerable.Cast<LosSubjectItem>(InnerList).GetEnumerator();
        }

        public void Sort()
        {
            // Sorts InnerList in place, comparing captions with string CompareTo, so the order is
            // ascending and culture-sensitive.
            IComparer comparer = new AscendingNameSorter();
            InnerList.Sort(comparer);
        }

        /// <summary>Add item to collection</summary>
        /// <param name="item"></param>
        /// <returns>index of item just added</returns>
        public int Add(LosSubjectItem item)
        {
            return List.Add(item);
        }


        /// <summary>Insert item in collection at given pos
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        public void Insert(int index, LosSubjectItem item)
        {
            List.Insert(index, item);
        }


        /// <summary>Remove item from collection
        /// </summary>
        /// <param name="item"></param>
        public void Remove(LosSubjectItem item)
        {
            List.Remove(item);
        }

        public bool Contains(LosSubjectItem item)
        {
            return List.Contains(item);
        }

        public int IndexOf(LosSubjectItem item)
        {
            return List.IndexOf(item);
        }

        public void CopyTo(LosSubjectItem[] array, int index)
        {
            List.CopyTo(array, index);
        }

        /// <summary>
        /// Get sated item from collection
        /// </summary>

        public LosSubjectItem this[int index]
        {
            get
            {
                // An index at or past Count returns null instead of throwing; the setter goes
                // straight to List.
                if (index < List.Count)
                {
                    return (LosSubjectItem)List[index];
                }
                else
                {
                    return null;
                }
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Compares by Caption only, and ArrayList.Sort is not stable, so items with equal captions
        /// keep no guaranteed relative order.
        /// </summary>
        private class AscendingNameSorter : IComparer
        {
            public int Compare(Object x, Object y)
            {
                LosSubjectItem fx = (LosSubjectItem)x;
                IComparable cx = fx.Caption;
                LosSubjectItem fy = (LosSubjectItem)y;
                IComparable cy = fy.Caption;

                return cx.CompareTo(cy);
            }
        }
    }
}
