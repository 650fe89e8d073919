using System;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{
    /// <summary>
    /// Reads and writes the table ProcessAction for the business layer and the services.
    /// </summary>
    public class ProcessAction : BaseComponent
    {
        private const string Select = "SELECT ProcessActionID, ActionID, ProcessID, Sequence, IsAsync, Comment FROM [ProcessAction]";

        public void Update(eDocumentDataSet ds)
        {
            Update(ds, "ProcessAction");
        }

        public eDocumentDataSet GetByProcessID(Guid processID)
        {
            return Fill("ProcessAction", Select + " WHERE ProcessID = @processID", P("@processID", processID));
        }
    }
}
