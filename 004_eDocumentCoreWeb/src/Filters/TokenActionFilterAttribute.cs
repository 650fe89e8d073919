/*
 * Web API action filter that runs token authentication before the action. It wraps the action
 * context and the current HTTP user, delegates to TokenAuthenticationFilter with the required and
 * admin flags, and returns any error result as the response.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace eDocument.Core.Web.Filters
{
    public sealed class TokenActionFilterAttribute : ActionFilterAttribute
    {
        private readonly bool _required;
        private readonly bool _isAdmin;

        public TokenActionFilterAttribute(bool required, bool isAdmin = false)
        {
            _required = required;
            _isAdmin = isAdmin;
        }

        public override async Task OnActionExecutingAsync(HttpActionContext actionContext, CancellationToken cancellationToken)
        {
            var context = new HttpAuthenticationContext(actionContext, HttpContext.Current.User);

            var filter = new TokenAuthenticationFilter(_required, _isAdmin);
            await filter.AuthenticateAsync(context, cancellationToken);
            if (context.ErrorResult != null)
            {
                // Setting Response here short-circuits the pipeline, so the action method does not
                // run.
                actionContext.Response = await context.ErrorResult.ExecuteAsync(cancellationToken);
            }
        }
    }
}
