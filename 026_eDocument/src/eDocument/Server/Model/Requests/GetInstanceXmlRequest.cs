/*
 * Instance data request for XML. It adds flags for an XSL transform, a dry run and persisting
 * results, plus a process ID.
 */
using System;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Requests
{
    public class GetInstanceXmlRequest : GetInstanceDataGenericRequest
    {
        public bool PerformXslTransform { get; set; }
        public Guid ProcessID { get; set; }
        public bool DryRun { get; set; }
        public bool PersistExecutionResult { get; set; }
    }
}
