/*
 * Authorization rule that approves every request, ignoring its input and always returning
 * IsAuthorized true.
 */
using eDocument.Core;
using eDocument.Core.PropertyLayer;

namespace eDocument.Viewer.Util
{
    public class AuthorizedTrue : IAuthorizationRule
    {
        public AuthorizeResult Authorize(AuthorizeRequest request)
        {
            return new AuthorizeResult() { IsAuthorized = true };
        }
    }
}
