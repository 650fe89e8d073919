/*
 * Empty request type used as the input of GetCustomersForUserHandler.
 */
using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class GetCustomersForUserRequest : Model.Requests.Request {
    }
}
