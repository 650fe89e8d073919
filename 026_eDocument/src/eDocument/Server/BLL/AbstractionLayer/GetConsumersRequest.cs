using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    class GetConsumersRequest : Request
    {
    }
}
