/*
 * Base class for the stored signature kinds. It carries the sign request and result GUIDs and a
 * creation time taken from the local DateTime.Now during construction. CreatedOn has no setter, so
 * only the constructor fixes it.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace eDocument.Core.Pki
{
    [Serializable()]
    [Obsolete("No longer in use.", true)]
    public abstract class Signature
    {
        private Guid signRequestID;
        private Guid signResultID;
        [XmlIgnore()]
        private Hashtable hashtable;
        private DateTime createdOn;

        public DateTime CreatedOn
        {
            get { return createdOn; }
        }

        public Guid SignRequestID
        {
            get { return signRequestID; }
            set { signRequestID = value; }
        }

        public Guid SignResultID
        {
            get { return signResultID; }
            set { signResultID = value; }
        }

        [XmlIgnore()]
        private Hashtable Hashtable
        {
            get { return hashtable; }
            set { hashtable = value; }
        }

        public Signature()
        {
            hashtable = new Hashtable();
            createdOn = DateTime.Now;
        }
    }
}
