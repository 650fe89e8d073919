/*
 * Provides a list typed to Signature on top of CollectionBase, where each member forwards to the
 * inner List. Any subclass of Signature can be stored, and adding the same item twice keeps both
 * copies, in the order in which they were added or inserted.
 */
using System;
using System.Collections;

namespace eDocument.Core.Pki
{
    [Serializable()]
    [Obsolete("No longer in use.", true)]
    public class SignatureCollection : CollectionBase
    {
        public SignatureCollection()
            : base()
        {
        }

        public int Add(Signature item)
        {
            return List.Add(item);
        }

        public void Insert(int index, Signature item)
        {
            List.Insert(index, item);
        }

        public void Remove(Signature item)
        {
            List.Remove(item);
        }

        public bool Contains(Signature item)
        {
            return List.Contains(item);
        }

        public int IndexOf(Signature item)
        {
            return List.IndexOf(item);
        }

        public void CopyTo(Signature[] array, int index)
        {
            List.CopyTo(array, index);
        }

        /// <summary>
        /// The getter returns null for an index equal to or greater than Count; for example, index
        /// 2 on a two-item list gives null. A negative index, and the setter, rely on List's own
        /// range check.
        /// </summary>
        public Signature this[int index]
        {
            get
            {
                if (index < List.Count)
                {
                    return (Signature)List[index];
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
