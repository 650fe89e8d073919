/*
 * Response carrying the name-sorted ConsumerInfo array that GetConsumersHandler fills.
 */
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class GetConsumersResponse : Response
    {
        public GetConsumersHandler.ConsumerInfo[] Consumers { get; set; }
    }
}
