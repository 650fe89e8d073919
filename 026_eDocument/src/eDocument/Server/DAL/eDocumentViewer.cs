/*
 * Loads and saves eDocumentViewer rows, each a named Url owned by a consumer, and finds them by
 * consumer or by viewer ID.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table eDocumentViewer for the business layer and the services.
    /// </summary>
    public class eDocumentViewer : BaseComponent
    {
        private const string Select = "SELECT eDocumentViewerID, Name, ConsumerID, Url, Comment, CreatedOn FROM [eDocumentViewer]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "eDocumentViewer");
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            return Fill("eDocumentViewer", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }

        public eDocumentDataSet.eDocumentViewerRow GetByEDocumentViewerID(Guid eDocumentViewerID)
        {
            // Returns one typed row for a single viewer ID, unlike GetByConsumerID, which returns
            // a whole dataset.
            return FillRow<eDocumentDataSet.eDocumentViewerRow>("eDocumentViewer", Select + " WHERE eDocumentViewerID = @eDocumentViewerID", P("@eDocumentViewerID", eDocumentViewerID));
        }
    }
}
