/*
 * Creates a consumer account, or updates one when Force is set, on behalf of an authenticated
 * caller. Process authenticates, checks the input and looks the username up through the DAL
 * Consumer. If no row exists, it builds a new row in a fresh dataset. It then applies username,
 * password and name to the row and saves that row's whole dataset with Update. AddConsumerRequest
 * carries the input, and AddConsumerResponse adds nothing to Response.
 */
namespace eDocument.Server.BLL.AbstractionLayer
{
    using System;
    using System.DirectoryServices;
    using eDocument.Server.Model;
    using eDocument.Server.Model.eDocumentDataSetTableAdapters;
    using eDocument.Server.Model.Requests;
    using eDocument.Server.Model.Responses;

    /// <summary>
    /// This handler will process and handle the request and then create the response obejct the AddConsumerResponse
    /// </summary>
    internal class AddConsumerHandler : Handler<AddConsumerRequest, AddConsumerResponse>
    {
        /// <summary>
        /// Process the AddConsumerRequest requests
        /// </summary>
        /// <param name="request">Request with data used for execution of the request.</param>
        /// <returns>Response containing the result of the execution.</returns>
        public override AddConsumerResponse Process(AddConsumerRequest request)
        {
            // On failed authentication the method returns the current Response at once, before any
            // validation or database access.
            if (!this.AuthenticateConsumer(request, false))
            {
                return this.Response;
            }

            // A username is required on both paths, because it is the lookup key for an existing
            // consumer and the identity of a new one.
            if (string.IsNullOrEmpty(request.Username))
            {
                return this.FailFormat("Missing required parameter - username");
            }

            var consumerBLL = new global::eDocument.Server.DAL.Consumer();
            var consumerRow = consumerBLL.GetByUsername(request.Username);
            // An existing row is only touched when Force is set. Without Force, a taken username
            // fails and nothing is written; with it, the code below overwrites the existing row.
            if ((!request.Force) && consumerRow != null)
            {
                return this.FailFormat("Consumer with username {0} already exists. Specify -force to update the consumer.", request.Username);
            }

            bool isnew = false;
            // A null row means the create path, which alone demands both name and password; an
            // update may leave either blank.
            if (consumerRow == null)
            {
                // We do not allow to create a consumer from scratch without a name and a password.
                if (string.IsNullOrEmpty(request.Password) || string.IsNullOrEmpty(request.Name))
                {
                    return this.FailFormat(
                        "When creating a new consumer, must specify both name and password.");
                }

                // Create a new consumer.
                eDocumentDataSet dataSet = new eDocumentDataSet() { EnforceConstraints = false };
                // The row belongs to a dataset made just for it, so the later Update through
                // consumerRow.Table.DataSet saves exactly this one new row.
                consumerRow = dataSet.Consumer.NewConsumerRow();
                consumerRow.ConsumerID = Guid.NewGuid();
                // Every text column starts as an empty string instead of null; ConvertToConsumer
                // in GetSubscriberConsumersHandler reads these columns without null checks.
                consumerRow.Telephone = consumerRow.Telefax =
                consumerRow.City = consumerRow.Zip = consumerRow.Address1 = consumerRow.Address2 =
                consumerRow.AvailableCultures = consumerRow.AdditionalModules = consumerRow.Comment = consumerRow.EmailAddress =
                consumerRow.Frontpage = consumerRow.HttpPostUrl = consumerRow.PropertyBag = consumerRow.Url = string.Empty;
                consumerRow.IsTest = false;
                consumerRow.InstallationTypeCode = 0;
                // CreatedOn is server local time, not UTC.
                consumerRow.CreatedOn = DateTime.Now;
                // The creator is recorded as the authenticated caller.
                // GetSubscriberConsumersHandler later uses CreatedByConsumerID to decide which
                // consumers this caller may see.
                consumerRow.CreatedByConsumerID = this.Consumer.ConsumerID;

                // Only after AddConsumerRow is the row part of its table, so Table.DataSet is set
                // for the save below.
                dataSet.Consumer.AddConsumerRow(consumerRow);
                isnew = true;
            }

            // On an existing row this writes back the username it was found by.
            consumerRow.Username = request.Username;

            // An empty password or name on the update path keeps the stored value instead of
            // clearing it.
            if (!string.IsNullOrEmpty(request.Password))
            {
                consumerRow.Password = request.Password;
            }
            if (!string.IsNullOrEmpty(request.Name))
            {
                consumerRow.Name = request.Name;
            }

            // Commit changes to database.
            consumerBLL.Update(consumerRow.Table.DataSet as eDocumentDataSet);

            // The message depends on which path ran; for username "x", a new row gives "Created
            // consumer x" and a forced overwrite gives "Updated consumer x".
            return this.Success(isnew ? "Created consumer {0}" : "Updated consumer {0}", request.Username);
        }
    }

    /// <summary>
    /// This is the request object for the AddConsumerHandlee
    /// </summary>
    public class AddConsumerRequest : Request
    {
        /// <summary>
        /// Gets or sets a value indicating whether the username and password of an existing consumer should be reset.
        /// </summary>
        public bool Force { get; set; }

        /// <summary>
        /// Gets or sets the username of the new or existing consumer.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets the password of the new or existing consumer.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the name of the new or existing consumer.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// This is the response object for the AddConsumerHandlee
    /// </summary>
    public class AddConsumerResponse : Response
    {
    }
}
