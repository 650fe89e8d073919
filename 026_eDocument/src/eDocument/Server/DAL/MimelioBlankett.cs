using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table MimelioBlankett for the business layer and the services.
    /// </summary>
    public class MimelioBlankett : BaseComponent
    {
        private const string Select = "SELECT MimelioBlankettID, Name, Comment, ConsumerID, CreatedOn FROM [MimelioBlankett]";

        public void Update(eDocumentDataSet ds)
        {
            // The form's file (XftBinary) is written to disk by the business layer, not to the table.
            Update(ds, "MimelioBlankett", "XftBinary");
        }

        public eDocumentDataSet GetAll()
        {
            return Fill("MimelioBlankett", Select);
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            return Fill("MimelioBlankett", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }

        public eDocumentDataSet.MimelioBlankettRow GetByMimelioBlankettID(Guid mimelioBlankettID)
        {
            return FillRow<eDocumentDataSet.MimelioBlankettRow>("MimelioBlankett", Select + " WHERE MimelioBlankettID = @mimelioBlankettID", P("@mimelioBlankettID", mimelioBlankettID));
        }
    }
}
