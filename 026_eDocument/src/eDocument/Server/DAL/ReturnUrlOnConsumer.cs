using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ReturnUrlOnConsumer for the business layer and the services.
    /// </summary>
    public class ReturnUrlOnConsumer : BaseComponent
    {
        private const string Select = "SELECT ConsumerID, SendUrl, AbortUrl, SaveUrl FROM [ReturnUrlOnConsumer]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ReturnUrlOnConsumer");
        }

        public eDocumentDataSet.ReturnUrlOnConsumerRow GetByConsumerID(Guid consumerID)
        {
            return FillRow<eDocumentDataSet.ReturnUrlOnConsumerRow>("ReturnUrlOnConsumer", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }
    }
}
