/*
 * Provides a list typed to Sdo on top of CollectionBase, where every method forwards to the inner
 * List. Duplicate items are kept, and order follows Add and Insert calls. The typed parameters
 * keep other object kinds out through these methods.
 */
using System;
using System.Collections;

namespace eDocument.Core.Pki
{
    [Serializable()]
    [Obsolete("No longer in use.", true)]
    public class SdoCollection : CollectionBase
    {
        public SdoCollection()
            : base()
        {
        }

        public int Add(Sdo item)
        {
            return List.Add(item);
        }

        public void Insert(int index, Sdo item)
        {
            List.Insert(index, item);
        }

        public void Remove(Sdo item)
        {
            List.Remove(item);
        }

        public bool Contains(Sdo item)
        {
            return List.Contains(item);
        }

        public int IndexOf(Sdo item)
        {
            return List.IndexOf(item);
        }

        public void CopyTo(Sdo[] array, int index)
        {
            List.CopyTo(array, index);
        }

        /// <summary>
        /// Reading at an index at or past Count returns null instead of throwing; for example,
        /// index 3 on a two-item list gives null. Negative indexes, and all writes, go straight to
        /// List and its own range check.
        /// </summary>
        public Sdo this[int index]
        {
            get
            {
                if (index < List.Count)
                {
                    return (Sdo)List[index];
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
    }
}
