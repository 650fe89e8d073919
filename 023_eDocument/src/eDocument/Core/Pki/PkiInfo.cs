/*
 * Keeps a list of Signature objects and builds BankIDSignature entries for it. Each
 * AddBankIDSignature call appends a new entry holding the two GUIDs and exactly one Sdo. It does
 * not check for an existing entry with the same GUIDs, so repeated calls add duplicates.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace eDocument.Core.Pki
{
    [Serializable()]
    [Obsolete("No longer in use.", true)]
    public class PkiInfo
    {
        private SignatureCollection signatures;
        [XmlIgnore()]
        private Hashtable hashtable;

        public SignatureCollection Signatures
        {
            get { return signatures; }
            set { signatures = value; }
        }

        [XmlIgnore()]
        private Hashtable Hashtable
        {
            get { return hashtable; }
            set { hashtable = value; }
        }

        public PkiInfo()
        {
            signatures = new SignatureCollection();
            hashtable = new Hashtable();
        }

        /// <summary>
        /// The byte array is assigned to the new Sdo as it is, without copying and without a null
        /// or length check.
        /// </summary>
        public void AddBankIDSignature(Guid signRequestID, Guid signResultID, byte[] bankIDSdoBinary)
        {
            BankIDSignature bankIDSignature = new BankIDSignature();
            bankIDSignature.SignRequestID = signRequestID;
            bankIDSignature.SignResultID = signResultID;

            Sdo sdo = new Sdo();
            sdo.SdoBinary = bankIDSdoBinary;

            bankIDSignature.SdoCollection.Add(sdo);
            signatures.Add(bankIDSignature);
        }
    }
}
