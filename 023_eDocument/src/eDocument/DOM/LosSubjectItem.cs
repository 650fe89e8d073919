/*
 * Plain data holder for an item's Id, IndicatorRef and Caption strings. All three start null and
 * are set and read without checks, and Caption is the key that LosSubjectItemCollection.Sort
 * orders by.
 */
using eDocument.Core;
using System;

namespace eDocument.DOM
{
    /// <summary>
    /// Inneholder overordnet kontekst for LOS indikatorer
    /// </summary>
    [Serializable]
    public class LosSubjectItem : eDocument.Core.IeDocumentCoreObject, eDocument.Core.ICaptionable
    {
        private string id;
        private string indicatorRef;
        private string caption;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string IndicatorRef
        {
            get { return indicatorRef; }
            set { indicatorRef = value; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }
    }
}
