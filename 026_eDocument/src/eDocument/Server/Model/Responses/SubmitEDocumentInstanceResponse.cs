/*
 * Adds a submit time and a process results task to the save response.
 */
using System;
using System.Threading.Tasks;
using eDocument.Server.BLL.Processing;
using Newtonsoft.Json;

namespace eDocument.Server.Model.Responses
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class SubmitEDocumentInstanceResponse : SavevlaRenInstanceResponse
    {
        public DateTime SubmittedOn { get; set; }
        /// <summary>
        /// Excluded from JSON and XML, so only in-process callers see the task.
        /// </summary>
        [JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public Task<ProcessExecutionResult[]> ProcessingTask { get; set; }
    }
}
