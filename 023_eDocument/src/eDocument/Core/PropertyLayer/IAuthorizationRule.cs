/*
 * A rule that turns an authorization request into an authorization result.
 */
namespace eDocument.Core.PropertyLayer
{
    public interface IAuthorizationRule
    {
        AuthorizeResult Authorize(AuthorizeRequest request);
    }
}
