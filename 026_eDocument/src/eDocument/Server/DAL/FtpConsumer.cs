using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table FtpConsumer for the business layer and the services.
    /// </summary>
    public class FtpConsumer : BaseComponent
    {
        private const string Select = "SELECT FtpConsumerID, ConsumerID, Url, Username, Password FROM [FtpConsumer]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "FtpConsumer");
        }

        public eDocumentDataSet.FtpConsumerRow GetByConsumerID(Guid consumerID)
        {
            return FillRow<eDocumentDataSet.FtpConsumerRow>("FtpConsumer", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }
    }
}
