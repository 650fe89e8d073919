using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using Newtonsoft.Json;
using Common.Logging;
using Newtonsoft.Json.Linq;

namespace eDocument.Core.Web
{
    public interface IApiUserProvider
    {
        ApiUser GetApiUser(HttpActionContext context);

        // Ensures the JWT cookie idle timeout is extended on each request, when using cookie based JWT authentication.
        void RefreshTokenCookie(ApiUser apiUser,HttpActionContext actionContext, HttpResponseMessage response);
    }
}
