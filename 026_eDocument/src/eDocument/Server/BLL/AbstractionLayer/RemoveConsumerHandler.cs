/*
 * Deletes the consumer with a given username for an authenticated caller. It requires the
 * username, loads the row through the DAL Consumer, marks it deleted and saves the row's dataset.
 * RemoveConsumerRequest carries only the username.
 */
namespace eDocument.Server.BLL.AbstractionLayer
{
    using System.Data.SqlTypes;
    using System.DirectoryServices;
    using eDocument.Server.Model;
    using eDocument.Server.Model.eDocumentDataSetTableAdapters;
    using eDocument.Server.Model.Requests;
    using eDocument.Server.Model.Responses;

    /// <summary>
    /// This handler will process and handle the request and then create the response obejct the RemoveConsumerResponse
    /// </summary>
    internal class RemoveConsumerHandler : Handler<RemoveConsumerRequest, RemoveConsumerResponse>
    {
        /// <summary>
        /// Process the RemoveConsumerRequest requests
        /// </summary>
        /// <param name="request">Request with data used for execution of the request.</param>
        /// <returns>Response containing the result of the execution.</returns>
        public override RemoveConsumerResponse Process(RemoveConsumerRequest request)
        {
            // On failed authentication the method returns the current Response before any lookup.
            if (!this.AuthenticateConsumer(request, false))
            {
                return this.Response;
            }

            if (string.IsNullOrEmpty(request.Username))
            {
                return this.FailFormat("Missing required parameter: username");
            }

            var consumerBLL = new global::eDocument.Server.DAL.Consumer();
            var consumerRow = consumerBLL.GetByUsername(request.Username);
            // An unknown username fails with a message naming it, and nothing is written.
            if (consumerRow == null)
            {
                return this.FailFormat("No consumer with username {0}", request.Username);
            }

            // Delete only marks the row in its dataset; the database row is removed by the Update
            // that follows, so skipping Update would change nothing.
            consumerRow.Delete();
            consumerBLL.Update(consumerRow.Table.DataSet as eDocumentDataSet);

            // For username "x" the message reads "Removed consumer x".
            return this.Success("Removed consumer {0}", request.Username);
        }
    }

    /// <summary>
    /// This is the request object for the RemoveConsumerHandlee
    /// </summary>
    public class RemoveConsumerRequest : Request
    {
        /// <summary>
        /// Gets or sets the username of the existing consumer.
        /// </summary>
        public string Username { get; set; }
    }

    /// <summary>
    /// This is the response object for the RemoveConsumerHandlee
    /// </summary>
    public class RemoveConsumerResponse : Response
    {
    }
}
