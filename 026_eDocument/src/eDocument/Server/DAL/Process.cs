/*
 * Gives typed access to the Process table: the processes of one consumer, one process by id or by
 * name, the processes linked to a destination system, and a shorter list form.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table Process for the business layer and the services.
    /// </summary>
    public class Process : BaseComponent
    {
        private const string Select = "SELECT ProcessID, Name, CreatedOn, Comment, ConsumerID, IsDsl, RestartAbortedProcessInterval, IsWizardCreated FROM [Process]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "Process");
        }

        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            return Fill("Process", Select + " WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }

        public eDocumentDataSet.ProcessRow GetByProcessID(Guid processID)
        {
            return FillRow<eDocumentDataSet.ProcessRow>("Process", Select + " WHERE ProcessID = @processID", P("@processID", processID));
        }

        public eDocumentDataSet.ProcessRow GetByName(string name)
        {
            // Looks the process up by Name alone, with no consumer filter.
            return FillRow<eDocumentDataSet.ProcessRow>("Process", Select + " WHERE Name = @name", P("@name", name));
        }

        public eDocumentDataSet GetByDestinationSystemID(Guid destinationSystemID)
        {
            // A subquery on ProcessOnDestinationSystem picks the processes linked to this system.
            return Fill("Process", Select + " WHERE ProcessID IN (SELECT ProcessID FROM ProcessOnDestinationSystem WHERE DestinationSystemID = @destinationSystemID)", P("@destinationSystemID", destinationSystemID));
        }

        public eDocumentDataSet GetProcessListItemByConsumerID(Guid consumerID)
        {
            // Fills the ProcessListItem table of the data set from the Process table itself and
            // reads only six columns, leaving out RestartAbortedProcessInterval and
            // IsWizardCreated.
            return Fill("ProcessListItem", "SELECT ProcessID, Name, CreatedOn, Comment, ConsumerID, IsDsl FROM [Process] WHERE ConsumerID = @consumerID", P("@consumerID", consumerID));
        }
    }
}
