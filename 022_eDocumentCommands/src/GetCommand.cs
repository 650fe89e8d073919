/*
 * Base for listing cmdlets. It runs the service call, then asks a selector for the result
 * collection and writes its items, or a verbose "No objects." when there are none.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    public abstract class GetCommand<TRequest, TResponse, TOutput> : ServiceCommand<TRequest, TResponse>
        where TRequest : Request, new()
        where TResponse : Response
        where TOutput : class
    {
        public virtual void InvokeService(Func<TRequest, TResponse> invocation, Func<ICollection<TOutput>> output)
        {
            InvokeService(invocation);

            ICollection<TOutput> results = output();

            if (results == null || results.Count == 0)
                WriteVerbose("No objects.");
            else
                WriteObject(results, true);
        }
    }
}
