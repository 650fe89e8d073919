using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table IsiConsumer for the business layer and the services.
    /// </summary>
    public class IsiConsumer : BaseComponent
    {
        private const string Select = "SELECT IsiConsumerID, ConsumerID, SourceSystemID, SourceSystemPassword, IsiServiceUrl, DestinationSystemID FROM [IsiConsumer]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "IsiConsumer");
        }

        public eDocumentDataSet.IsiConsumerRow GetByConsumerID(Guid consumerID)
        {
            return FillRow<eDocumentDataSet.IsiConsumerRow>("IsiConsumer", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }
    }
}
