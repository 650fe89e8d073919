/*
 * Request for GetConsumersHandler, carrying nothing beyond the base Request.
 */
using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class GetConsumersRequest : Request
    {
    }
}
