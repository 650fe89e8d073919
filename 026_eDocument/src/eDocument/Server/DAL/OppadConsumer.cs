using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table OppadConsumer for the business layer and the services.
    /// </summary>
    public class OppadConsumer : BaseComponent, IOppadConsumer
    {
        private const string Select = "SELECT OppadConsumerID, ConsumerID, Username, Password, UrlBarnehage, UrlBarnepark, UrlSfo, UrlGetPersonData FROM [OppadConsumer]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "OppadConsumer");
        }

        public eDocumentDataSet.OppadConsumerRow GetByConsumerID(Guid consumerID)
        {
            return FillRow<eDocumentDataSet.OppadConsumerRow>("OppadConsumer", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }
    }
}
