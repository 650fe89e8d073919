/*
 * An authorization rule that approves every request without reading it.
 */
using eDocument.Core;
using eDocument.Core.PropertyLayer;

namespace eDocument.Server
{
    public sealed class AuthorizedTrue : IAuthorizationRule
    {
        public AuthorizeResult Authorize(AuthorizeRequest request) => new AuthorizeResult()
            {
                IsAuthorized = true
            };
    }
}
