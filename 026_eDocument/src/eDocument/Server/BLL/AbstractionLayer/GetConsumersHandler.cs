/*
 * Returns the username, name and creation time of every customer created by the calling consumer,
 * sorted by name. The handler runs only when AuthenticateConsumer accepts the request. Otherwise
 * the response comes back without Success being called and without a Consumers array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Core.Util;
using eDocument.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class GetConsumersHandler : Handler<GetConsumersRequest, GetConsumersResponse>
    {
        readonly ConsumerRepository _consumerRepository;


        public GetConsumersHandler(ConsumerRepository consumerRepository)
        {
            this._consumerRepository = consumerRepository;
        }


        public override GetConsumersResponse Process(GetConsumersRequest request)
        {
            if (AuthenticateConsumer(request))
            {
                IEnumerable<Customer> customers = _consumerRepository.GetByCreatedByConsumerID(Consumer.Id);
                var consumers = new List<ConsumerInfo>();
                
                foreach (var c in customers)
                    consumers.Add(new ConsumerInfo {Username = c.Username, Name = c.Name, CreatedOn = c.CreatedOn});
                // string.CompareTo uses the current culture, so the order can differ between
                // cultures; a null Name on the left side of a comparison throws.
                consumers.Sort((consumer, consumer1) => (consumer.Name.CompareTo(consumer1.Name)));
                Response.Consumers = consumers.ToArray();
                Success();
            }


            return Response;
        }

        /// <summary>
        /// A reduced view of a customer that exposes only the three fields placed in the response.
        /// </summary>
        public class ConsumerInfo
        {
            public string Username { get; set; }

            public string Name { get; set; }

            public DateTime CreatedOn { get; set; }
        }
    }
}
