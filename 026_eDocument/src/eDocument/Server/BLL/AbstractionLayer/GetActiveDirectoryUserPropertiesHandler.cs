/*
 * Reads the manager and the group memberships for the requested username through LDAP. The
 * response is marked successful once both lookups have returned.
 */
using eDocument.Server.BLL;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetActiveDirectoryUserPropertiesHandler : Handler<GetActiveDirectoryUserPropertiesRequest, GetActiveDirectoryUserPropertiesResponse>
    {
        public override GetActiveDirectoryUserPropertiesResponse Process(GetActiveDirectoryUserPropertiesRequest request)
        {
            Response.Manager = LDAP.GetManager(request.Username);
            Response.MemberOfGroups = LDAP.GetGroups(request.Username);
            Response.Success();
            return Response;
        }
    }
}
