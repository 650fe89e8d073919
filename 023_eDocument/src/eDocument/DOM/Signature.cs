/*
 * Signature pairs an ICCID string with a signature byte array; both are set only in the
 * constructor and are exposed read-only. SignatureCollection is a typed CollectionBase list of
 * them. Both types are marked obsolete.
 */
using System;

namespace eDocument.DOM
{
    [Serializable]
    [Obsolete("No longer in use.", false)]
    public class Signature
    {
        private string iccid;
        private byte[] sign;
        /// <summary>
        /// SIM id
        /// </summary>
        public string ICCID
        {
            get { return iccid; }
        }
        /// <summary>
        /// Signature
        /// </summary>
        public byte[] Sign
        {
            get { return sign; }
        }

        /// <summary>
        /// The parameterless constructor gives ICCID "0" and a null Sign.
        /// </summary>
        public Signature() : this("0", null) { }
        public Signature(string iccid, byte[] signature)
        {
            this.iccid = iccid;
            this.sign = signature;
        }
    }

    /// <summary>
    /// Holds one or more signatures
    /// </summary>
    [Serializable]
    [Obsolete("No longer in use.", false)]
    public class SignatureCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// These members only add Signature-typed versions of the CollectionBase list operations
        /// and do no checking of their own.
        /// </summary>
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
            return (List.Contains(item));
        }
        public int IndexOf(Signature item)
        {
            return List.IndexOf(item);
        }
        public void CopyTo(Signature[] array, int index)
        {
            List.CopyTo(array, index);
        }
        public new Signature this[int index]
        {
            get { return (Signature)List[index]; }
            set { List[index] = value; }
        }
    }
}
