/*
 * Extends the base Signature with a list of Sdo entries, which the constructor creates empty. The
 * type is marked obsolete as an error, so the compiler rejects any reference to it from code that
 * is not itself obsolete.
 */
using System;
using System.Collections;

using System.Xml.Serialization;

namespace eDocument.Core.Pki
{
    [Serializable()]
    [Obsolete("No longer in use.", true)]
    public class BankIDSignature : Signature
    {
        [XmlIgnore()]
        private Hashtable hashtable;
        private SdoCollection sdoCollection;

        public SdoCollection SdoCollection
        {
            get { return sdoCollection; }
            set { sdoCollection = value; }
        }

        public BankIDSignature()
            : base()
        {
            sdoCollection = new SdoCollection();
            hashtable = new Hashtable();
        }
    }
}
