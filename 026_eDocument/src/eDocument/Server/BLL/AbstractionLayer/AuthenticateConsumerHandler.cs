/*
 * Reports who the base handler has authenticated: a consumer is copied field by field into the
 * response and marked successful, and an authenticated user alone also counts as success.
 */
using eDocument.Model;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class AuthenticateConsumerHandler : Handler<Model.Requests.AuthenticateConsumerRequest, AuthenticateConsumerResponse>
    {
        public override AuthenticateConsumerResponse Process(Model.Requests.AuthenticateConsumerRequest request)
        {
            if (Consumer != null)
            {
                Response.AuthenticatedConsumer = new Model.Consumer
                {
                    Name = Consumer.Name,
                    Username = Consumer.Username,
                    Id = Consumer.Id,
                    CreatedOn = Consumer.CreatedOn,
                    AdditionalModules = Consumer.AdditionalModules,
                    AvailableCultures = Consumer.AvailableCultures
                };

                Success();
            }

            // With neither a consumer nor a user, Success is never called and the response is
            // returned as it stood.
            if (User != null)
                Success();

            return Response;
        }
    }
}
