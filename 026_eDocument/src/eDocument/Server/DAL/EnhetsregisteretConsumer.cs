/*
 * Reads and saves EnhetsregisteretConsumer rows. GetByConsumerID reads one consumer's row through
 * the inherited FillRow, passing the id as a query parameter. Update hands the changed dataset's
 * table of that name to the inherited Update.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table EnhetsregisteretConsumer for the business layer and the services.
    /// </summary>
    public class EnhetsregisteretConsumer : BaseComponent
    {
        /// <summary>
        /// This column list is shared by the lookups, and each lookup appends its own WHERE clause
        /// to it.
        /// </summary>
        private const string Select = "SELECT EnhetsregisteretConsumerID, Username, Password, ConsumerID FROM [EnhetsregisteretConsumer]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "EnhetsregisteretConsumer");
        }

        public eDocumentDataSet.EnhetsregisteretConsumerRow GetByConsumerID(Guid consumerID)
        {
            return FillRow<eDocumentDataSet.EnhetsregisteretConsumerRow>("EnhetsregisteretConsumer", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }
    }
}
