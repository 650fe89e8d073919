/*
 * Generic base for every cmdlet that talks to the eDocument command service. The constructor
 * creates the service proxy and a request with a fresh GUID as RequestID. A derived command fills
 * Request, calls InvokeService with the matching service method and then reads Response.
 * InvokeService uses the -Server argument, or the current server if that is absent. It completes
 * the endpoint URL, attaches that server's credentials and makes the call. An unsuccessful
 * response becomes a terminating error carrying the server's error code.
 */
using System;
using System.Management.Automation;
using eDocument.Commands.CommandService;

namespace eDocument.Commands
{
    public abstract class ServiceCommand<TRequest, TResponse> : Command
        where TRequest : Request, new()
        where TResponse : Response
    {
        protected TRequest Request { get; private set; }

        protected TResponse Response { get; private set; }

        protected CommandService.CommandService Service { get; private set; }

        /// <summary>
        /// Also takes an alias string, which the implicit conversion on Server turns into the
        /// stored entry.
        /// </summary>
        [Parameter(HelpMessage = "The server to send the request to."), Alias("s")]
        public ManageServerCommand.Server Server { get; set; }

        protected ServiceCommand()
        {
            Service = new CommandService.CommandService();
            
            // One RequestID per cmdlet instance, so repeated calls from the same command share it.
            Request = new TRequest { RequestID = Guid.NewGuid().ToString() };
        }

        public virtual void InvokeService(Func<TRequest, TResponse> invocation)
        {
            if (invocation == null) throw new ArgumentNullException("invocation");

            ManageServerCommand.Server server = Server ?? ManageServerCommand.CurrentServer;
            // Raised as an exception rather than through an ErrorRecord.
            if(server == null) throw new ArgumentException("Server not specified and current server not set.");

            WriteDebug("Using server {0}", server);

            Service.Url = GetCompleteUrl(server.Address);
            Request.Credentials = new Credentials { Username = server.Username, Password = server.Password };

            WriteDebug("Connecting to {0} as {1}", Service.Url, Request.Credentials.Username);
            
            Response = invocation(Request);
            // A delegate returning null is treated as a programming error, not as a service
            // failure.
            if(Response == null) throw new ArgumentException("Invocation returned null. Expected a response to be returned.", "invocation");
            
            // The server's ErrorCode becomes the error id and its Message the exception text.
            if (!Response.IsSuccess)
                ThrowTerminatingError(new ErrorRecord(new Exception(Response.Message), Response.ErrorCode,
                                                      ErrorCategory.NotSpecified, null));
            else if(!string.IsNullOrEmpty(Response.Message)) WriteDebug(Response.Message);
        }

        private static string GetCompleteUrl(string url)
        {
            string lower = url.ToLower();
            
            // An address that already names the endpoint is used unchanged.
            if(lower.EndsWith("commandservice.asmx")) { }
            else if(lower.EndsWith("services/")) url += "CommandService.asmx";
            else if (lower.EndsWith("services")) url += "/CommandService.asmx";
            else if (lower.EndsWith("edocument.server/")) url += "Services/CommandService.asmx";
            else if (lower.EndsWith("edocument.server")) url += "/Services/CommandService.asmx";
            else if (lower.EndsWith("/")) url += "Services/CommandService.asmx";
            else url += "/Services/CommandService.asmx";

            return url;
        }
    }
}
