using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// The Oppad settings of a consumer (DAL.OppadConsumer).
    /// </summary>
    public interface IOppadConsumer
    {
        eDocumentDataSet.OppadConsumerRow GetByConsumerID(Guid consumerID);
    }
}
