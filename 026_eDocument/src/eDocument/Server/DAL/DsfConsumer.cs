using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table DsfConsumer for the business layer and the services.
    /// </summary>
    public class DsfConsumer : BaseComponent
    {
        private const string Select = "SELECT DsfConsumerID, Username, Password, IsTest, ConsumerID FROM [DsfConsumer]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "DsfConsumer");
        }

        public eDocumentDataSet.DsfConsumerRow GetByConsumerID(Guid consumerID)
        {
            return FillRow<eDocumentDataSet.DsfConsumerRow>("DsfConsumer", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }
    }
}
