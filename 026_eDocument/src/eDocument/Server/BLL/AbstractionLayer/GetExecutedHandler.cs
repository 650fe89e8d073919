/*
 * Lists the processes executed for a reference number on behalf of an authenticated consumer. Rows
 * from the executed-process query are mapped to ExecutedProcess entries with their names, results,
 * consumer and timestamps, then sorted. When nothing matches, the call succeeds with a message and
 * Executed stays null.
 */
using System;
using System.Collections.Generic;
using eDocument.Server.DAL;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class GetExecutedHandler : Handler<GetExecutedRequest, GetExecutedResponse>
    {
        public override GetExecutedResponse Process(GetExecutedRequest request)
        {
            if (!AuthenticateConsumer(request)) return Response;
            var executedByReference = new ExecutedProcessListItem().GetByReferenceNumber(request.RefId);
            if (executedByReference == null || executedByReference.ExecutedProcessListItem.Count == 0)
                return Success("No processes executed for {0}", request.RefId);
            // The capacity comes from the Process table's count and is only an initial size,
            // because the list grows to hold every ExecutedProcessListItem row.
            var executed = new List<GetExecutedResponse.ExecutedProcess>(executedByReference.Process.Count);
            foreach (var row in executedByReference.ExecutedProcessListItem)
                executed.Add(new GetExecutedResponse.ExecutedProcess
                {
                    Name = row.ProcessName,
                    Result = row.Text,
                    Consumer = row.ConsumerUsername,
                    CreatedOn = row.eDocumentInstanceCreatedOn,
                    SubmittedOn = row.eDocumentInstanceSubmittedOn,
                    ExecutedOn = row.ProcessEndedOn
                });
            // Sorts oldest execution first. For example, entries executed at 10:05 and 09:30 come
            // out as 09:30, 10:05.
            executed.Sort((process, process1) => process.ExecutedOn.CompareTo(process1.ExecutedOn));
            Response.Executed = executed.ToArray();
            Success();
            return Response;
        }
    }

    public class GetExecutedResponse : Model.Responses.Response
    {
        public ExecutedProcess[] Executed { get; set; }

        public class ExecutedProcess
        {
            public string Name { get; set; }
            public string Result { get; set; }
            public string Consumer { get; set; }
            public DateTime CreatedOn { get; set; }
            public DateTime SubmittedOn { get; set; }
            public DateTime ExecutedOn { get; set; }
        }
    }
}
