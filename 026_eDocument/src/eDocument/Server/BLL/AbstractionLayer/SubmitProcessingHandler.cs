/*
 * Runs a process described in DSL text. The handler parses it with ProcessParser and binds it to
 * the authenticated consumer. It refuses an empty process, executes the rest against the
 * deserialized form and the request model, and copies the result's success flag and text into a
 * plain Response.
 */
namespace eDocument.Server.BLL.AbstractionLayer
{
    using System.Web.Services.Protocols;
    using eDocument.Core.Dsl;
    using eDocument.Core.Fluent;
    using eDocument.DOM;
    using eDocument.Server.Model.Requests;
    using eDocument.Server.Model.Responses;

    /// <summary>
    /// This handler will process and handle the request and then create the response obejct the Response.
    /// </summary>
    internal class SubmitProcessingHandler : Handler<SubmitProcessingRequest, Response>
    {
        /// <summary>
        /// Process the SubmitProcessingRequest requests
        /// </summary>
        /// <param name="request">Request with data used for execution of the request.</param>
        /// <returns>Response containing the result of the execution.</returns>
        public override Response Process(SubmitProcessingRequest request)
        {
            ProcessParser parser = new ProcessParser();
            Process process = parser.Parse(request.ProcessDsl);

            // Override the invoker consumer with the one we managed to authenticate.
            process.Context.InvokerConsumer = this.Consumer;

            // Checked after parsing and before execution, so an empty process never runs.
            if (process.IsEmpty())
            {
                return this.FailFormat("Cannot execute empty process (Persist == false)");
            }

            // The binary form becomes a priroRo through its static BinaryDeserialize. The response
            // message is the result's ToString, whether or not it succeeded.
            var result = process.Execute(DOM.priroRo.BinaryDeserialize(request.Form), request.Model);
            this.Response.IsSuccess = result.IsSuccess;
            this.Response.Message = result.ToString();
            return this.Response;
        }
    }
}
