/*
 * Returns consumers that the authenticated caller may see, in one of three modes picked by the
 * request. A non-empty ConsumerID wins over Username; with neither, all consumers created by the
 * caller are listed. A single row is only returned when its CreatedByConsumerID is the caller's
 * Id, or, by id only, when it is the caller itself. ConvertToConsumer maps each row to the model,
 * leaving out the password and adding the consumer's authentication method ids.
 */
namespace eDocument.Server.BLL.AbstractionLayer
{
    using System;
    using System.Collections;
    using eDocument.Server.Model;
    using eDocument.Server.Model.eDocumentDataSetTableAdapters;
    using eDocument.Server.Model.Requests;
    using eDocument.Server.Model.Responses;

    /// <summary>
    /// This handler will process and handle the request and then create the response obejct the GetSubscriberConsumersResponse
    /// </summary>
    internal sealed class GetSubscriberConsumersHandler : Handler<GetSubscriberConsumersRequest, GetSubscriberConsumersResponse>
    {
        /// <summary>
        /// Process the GetSubscriberConsumersRequest
        /// </summary>
        /// <param name="request">Request with data used for execution of the request.</param>
        /// <returns>Response containing the result of the execution.</returns>
        public override GetSubscriberConsumersResponse Process(GetSubscriberConsumersRequest request)
        {
            var consumerBLL = new global::eDocument.Server.DAL.Consumer();

            // Guid.Empty counts as "no id given" and falls through to the username check.
            if (request.ConsumerID != Guid.Empty)
            {
                var consumerRow = consumerBLL.GetByConsumerID(request.ConsumerID);
                if (consumerRow != null)
                {
                    // Example: if the caller's Id is A, asking for A returns the caller's own row
                    // whoever created it, and asking for B returns B only if A created B.
                    if (request.ConsumerID == this.Consumer.Id || consumerRow.CreatedByConsumerID == this.Consumer.Id)
                    {
                        this.Response.Consumers = new global::eDocument.Server.Model.Consumer[] { ConvertToConsumer(consumerRow) };
                        this.Success();
                    }
                    else
                    {
                        // A row that exists but belongs to someone else gets its own failure key,
                        // separate from the not-found key.
                        return this.Fail("subscriber_not_child_of_consumer");
                    }
                }
                else
                {
                    return this.Fail("subscriberconsumer_not_found");
                }
            }
            else if (!string.IsNullOrEmpty(request.Username))
            {
                var consumerRow = consumerBLL.GetByUsername(request.Username);
                if (consumerRow != null)
                {
                    // Unlike the id path, there is no exception for the caller itself here; the
                    // caller's own username succeeds only if its row records the caller as
                    // creator.
                    if (consumerRow.CreatedByConsumerID == this.Consumer.Id)
                    {
                        this.Response.Consumers = new global::eDocument.Server.Model.Consumer[] { ConvertToConsumer(consumerRow) };
                        this.Success();
                    }
                    else
                    {
                        return this.Fail("subscriber_not_child_of_consumer");
                    }
                }
                else
                {
                    return this.Fail("subscriberconsumer_not_found");
                }
            }
            else
            {
                // Neither id nor username given: list mode, scoped to consumers whose creator is
                // the caller.
                var consumerRows = consumerBLL.GetByCreatedByConsumerID(this.Consumer.Id);

                // With no matching rows, Consumers is left unassigned and the call still succeeds.
                if (consumerRows.Consumer != null && consumerRows.Consumer.Count != 0)
                {
                    // The ArrayList is presized to the row count and turned into a typed Consumer
                    // array by ToArray(Type) below.
                    ArrayList consumers = new ArrayList(consumerRows.Consumer.Count);
                    for (int i = 0; i < consumerRows.Consumer.Count; i++)
                    {
                        consumers.Add(ConvertToConsumer(consumerRows.Consumer[i]));
                    }

                    this.Response.Consumers = (global::eDocument.Server.Model.Consumer[])consumers.ToArray(typeof(global::eDocument.Server.Model.Consumer));
                }

                this.Success();
            }

            return this.Response;
        }

        /// <summary>
        /// Convert the consumer row in the database to a model consumer object
        /// </summary>
        /// <param name="consumerRow">consumer row in the database</param>
        /// <returns>model object</returns>
        private static global::eDocument.Server.Model.Consumer ConvertToConsumer(eDocumentDataSet.ConsumerRow consumerRow)
        {
            // Copies column by column; nullable id and OrgNo columns are read only after their
            // Is...Null check, while the text columns are read directly.
            global::eDocument.Server.Model.Consumer consumer = new global::eDocument.Server.Model.Consumer();
            consumer.Address1 = consumerRow.Address1;
            consumer.Address2 = consumerRow.Address2;
            consumer.City = consumerRow.City;
            consumer.Comment = consumerRow.Comment;
            consumer.Id = consumerRow.ConsumerID;
            if (!consumerRow.IsCreatedByConsumerIDNull())
            {
                consumer.CreatedByConsumerID = consumerRow.CreatedByConsumerID;
            }

            consumer.CreatedOn = consumerRow.CreatedOn;
            consumer.EmailAddress = consumerRow.EmailAddress;
            consumer.Frontpage = consumerRow.Frontpage;
            consumer.InstallationTypeCode = consumerRow.InstallationTypeCode;
            consumer.Name = consumerRow.Name;
            if (!consumerRow.IsOrgNoNull())
                consumer.OrgNo = consumerRow.OrgNo;

            if (!consumerRow.IsParentConsumerIDNull())
            {
                consumer.ParentConsumerID = consumerRow.ParentConsumerID;
            }

            // The password is never copied out; the model always carries null here.
            consumer.Password = null;
            consumer.Telefax = consumerRow.Telefax;
            consumer.Telephone = consumerRow.Telephone;
            consumer.Url = consumerRow.Url;
            consumer.Username = consumerRow.Username;
            consumer.Vpn = consumerRow.Vpn;
            consumer.Zip = consumerRow.Zip;

            // Get the authentication methods for the consumer.
            var authMethodBLL = new global::eDocument.Server.DAL.AuthenticationMethodOnConsumerListItem();
            // This is one extra query per consumer, so list mode runs one per child row.
            var authMethodRow = authMethodBLL.GetByConsumerID(consumerRow.ConsumerID);
            if (authMethodRow.AuthenticationMethodOnConsumerListItem.Count != 0)
            {
                for (int i = 0; i < authMethodRow.AuthenticationMethodOnConsumerListItem.Count; i++)
                {
                    // Ids are joined with a trailing separator: rows with ids a and b give "a;b;".
                    // Starting from null works because string concatenation treats null as empty.
                    // With no rows the property is not assigned at all.
                    consumer.AuthenticationMethods += authMethodRow.AuthenticationMethodOnConsumerListItem[i].AuthenticationMethodID.ToString();
                    consumer.AuthenticationMethods += ";";
                }
            }

            return consumer;
        }
    }
}
