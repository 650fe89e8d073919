/*
 * Groups the content items shown under one page caption in generated PDFs.
 */
#region

using System.Collections;

#endregion

namespace eDocument.Core.ResponseGen.Pdf
{
    internal sealed class Page
    {
        #region Variables

        private string _pageCaption;
        private ArrayList _contentItems;

        #endregion

        #region Properties

        public string PageCaption
        {
            get { return _pageCaption; }
            set { _pageCaption = value; }
        }

        public ArrayList ContentItems
        {
            get { return _contentItems; }
            set { _contentItems = value; }
        }

        #endregion

        #region Constructors and Destructors

        public Page()
        {
            // Starts with an empty list so items can be added at once; the ArrayList is untyped,
            // and the setter accepts any list, including null.
            ContentItems = new ArrayList();
        }

        #endregion
    }
}
