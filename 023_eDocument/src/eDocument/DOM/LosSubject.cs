/*
 * Holds a collection of LosSubjectItem entries, created empty in the constructor so
 * LosSubjectItems is non-null unless a caller assigns null.
 */
using System;

namespace eDocument.DOM
{
    /// <summary>
    /// Inneholder overordnet kontekst for LOS indikatorer
    /// </summary>
    [Serializable]
    public class LosSubject : eDocument.Core.IeDocumentCoreObject, eDocument.Core.ICaptionable
    {
        private LosSubjectItemCollection losSubjectItems;

        public LosSubjectItemCollection LosSubjectItems
        {
            get { return losSubjectItems; }
            set { losSubjectItems = value; }
        }

        /// <summary>
        /// Always reads as an empty string and discards any assigned value.
        /// </summary>
        public string Caption
        {
            get { return ""; }
            set { ;}
        }

        public LosSubject()
        {
            this.losSubjectItems = new LosSubjectItemCollection();
        }
    }
}
