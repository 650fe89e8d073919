/*
 * Core service request carrying the instance whose workflow history is wanted.
 */
using System;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Requests
{
    public class GetFlowHistoryRequest : CoreServiceRequest
    {
        public Guid EDocumentInstanceID { get; set; }
    }
}
