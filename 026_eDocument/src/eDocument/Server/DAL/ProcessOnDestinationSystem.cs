/*
 * Maintains the link table between processes and destination systems. New links are saved through
 * Update with a dataset, and a single link is removed with a direct DELETE.
 */
using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ProcessOnDestinationSystem for the business layer and the services.
    /// </summary>
    public class ProcessOnDestinationSystem : BaseComponent
    {
        private const string Select = "SELECT ProcessID, DestinationSystemID FROM [ProcessOnDestinationSystem]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ProcessOnDestinationSystem");
        }

        /// <summary>
        /// Both ids are in the WHERE clause, so only this one pair is deleted and the process's
        /// other systems keep their links.
        /// </summary>
        public void Delete(Guid processID, Guid destinationSystemID)
        {
            Execute("DELETE FROM [ProcessOnDestinationSystem] WHERE ProcessID = @processID AND DestinationSystemID = @destinationSystemID", P("@processID", processID), P("@destinationSystemID", destinationSystemID));
        }
    }
}
