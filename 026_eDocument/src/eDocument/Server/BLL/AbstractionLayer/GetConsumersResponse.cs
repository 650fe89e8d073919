using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    class GetConsumersResponse : Response
    {
        public GetConsumersHandler.ConsumerInfo[] Consumers { get; set; }
    }
}
