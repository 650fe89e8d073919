/*
 * Lists process names, comments and creation times for an authenticated consumer. Without a form
 * id, all of the consumer's processes are returned sorted by name. With a form id, only the
 * processes attached to that form's template are returned, in row order and unsorted. An unknown
 * form id fails. When no processes are found, the call succeeds with a message and Processes stays
 * null.
 */
using System.Collections.Generic;
using eDocument.Server.DAL;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    /// <summary>
    /// Handler for GetProcesses
    /// </summary>
    internal class GetProcessesHandler : Handler<GetProcessesRequest, GetProcessesResponse>
    {
        /// <inheritdoc cref="Process" />
        public override GetProcessesResponse Process(GetProcessesRequest request)
        {
            if (!AuthenticateConsumer(request)) return Response;
            var processes = new List<GetProcessesResponse.Process>();
            if (string.IsNullOrEmpty(request.FormId))
            {
                var allProcesses = new Process().GetByConsumerID(Consumer.ConsumerID);
                if (allProcesses == null || allProcesses.Process.Count == 0)
                    return Success("No processes for consumer {0}", Consumer.Username);
                foreach (var process in allProcesses.Process)
                    processes.Add(new GetProcessesResponse.Process
                    {
                        Name = process.Name,
                        Comment = process.Comment,
                        CreatedOn = process.CreatedOn
                    });
                // string.CompareTo compares under the current culture, so the order follows
                // culture rules rather than ordinal code points.
                processes.Sort((process, process1) => process.Name.CompareTo(process1.Name));
            }
            else
            {
                var template = new DAL.eDocumentTemplate().GetByFormId(request.FormId);
                if (template == null)
                    return FailFormat("No form with formid {0}", request.FormId);
                var onTemplate = new ProcessOnEDocumentTemplate().GetByEDocumentTemplateID(template.eDocumentTemplateID);
                if (onTemplate == null || onTemplate.ProcessOnEDocumentTemplate.Count == 0)
                    return Success("No process on form {0}", request.FormId);
                var processRow = new Process();
                foreach (var row in onTemplate.ProcessOnEDocumentTemplate)
                {
                    // Each attached process is loaded one row at a time by its id.
                    var allowedProcess = processRow.GetByProcessID(row.ProcessID);
                    processes.Add(new GetProcessesResponse.Process
                    {
                        Name = allowedProcess.Name,
                        Comment = allowedProcess.Comment,
                        CreatedOn = allowedProcess.CreatedOn
                    });
                }
            }

            Response.Processes = processes.ToArray();
            Success();
            return Response;
        }
    }

    public class GetProcessesResponse : Model.Responses.Response
    {
        public Process[] Processes { get; set; }

        public class Process
        {
            public string Name { get; set; }
            public string Comment { get; set; }
            public System.DateTime CreatedOn { get; set; }
        }
    }
}
