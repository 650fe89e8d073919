/*
 * Gives typed access to the DestinationSystem table: the systems of a consumer, the systems linked
 * to a process or an XSL, and deletion by id.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table DestinationSystem for the business layer and the services.
    /// </summary>
    public class DestinationSystem : BaseComponent
    {
        private const string Select = "SELECT DestinationSystemID, Name, ConsumerID, Description, IsGlobal FROM [DestinationSystem]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "DestinationSystem");
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            return Fill("DestinationSystem", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }

        public eDocumentDataSet GetByProcessID(Guid processID)
        {
            // A subquery on ProcessOnDestinationSystem picks the systems linked to the process,
            // and each matching system row comes back once.
            return Fill("DestinationSystem", Select + " WHERE DestinationSystemID IN (SELECT DestinationSystemID FROM ProcessOnDestinationSystem WHERE ProcessID = @processID)", P("@processID", processID));
        }

        public eDocumentDataSet GetByXslID(Guid xslID)
        {
            return Fill("DestinationSystem", Select + " WHERE DestinationSystemID IN (SELECT DestinationSystemID FROM XslOnDestinationSystem WHERE XslID = @xslID)", P("@xslID", xslID));
        }

        public void Delete(Guid destinationSystemID)
        {
            // Runs a DELETE statement by id directly, without going through a data set.
            Execute("DELETE FROM [DestinationSystem] WHERE DestinationSystemID = @destinationSystemID", P("@destinationSystemID", destinationSystemID));
        }
    }
}
