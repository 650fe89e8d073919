/*
 * Carries no fields of its own; the version handler needs only the base request data.
 */
using eDocument.Server.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class GetServerVersionRequest : Model.Requests.Request
    {
    }
}
