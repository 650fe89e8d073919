/*
 * Holds one Sdo entry as a raw byte array with an optional comment, and reports whether any bytes
 * are present. Like the other Pki types, it is marked obsolete as an error.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

namespace eDocument.Core.Pki
{
    [Serializable()]
    [Obsolete("No longer in use.", true)]
    public class Sdo
    {
        private string comment;
        [XmlIgnore()]
        private Hashtable hashtable;
        private byte[] sdoBinary;

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        [XmlIgnore()]
        private Hashtable Hashtable
        {
            get { return hashtable; }
            set { hashtable = value; }
        }

        public byte[] SdoBinary
        {
            get { return sdoBinary; }
            set { sdoBinary = value; }
        }

        public XmlDocument SdoXmlDocument
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string SdoString
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public Sdo()
        {
            hashtable = new Hashtable();
        }

        /// <summary>
        /// Returns true only for a non-null array with at least one byte. Both null and new byte[0]
        /// give false.
        /// </summary>
        public bool ContainsSdoBinary()
        {
            if (sdoBinary != null && sdoBinary.Length > 0)
                return true;
            else
                return false;
        }
    }
}
