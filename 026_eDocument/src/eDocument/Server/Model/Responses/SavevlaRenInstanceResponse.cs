/*
 * Returns a save's outcome: updated reference number and flow names, external reference ID, save
 * time, and whether a new instance or user was created.
 */
using System;

namespace eDocument.Server.Model.Responses
{
    public class SavevlaRenInstanceResponse : Response
    {
        public string UpdatedReferenceNumber { get; set; }
        public bool CreatedNewInstance { get; set; }
        public bool CreatedNewUser { get; set; }
        public string UpdatedFlowStatusName { get; set; }
        public string UpdatedFlowEndpointName { get; set; }

        public string ExternalReferenceID { get; set; }

        public DateTime SavedOn { get; set; }
    }
}
