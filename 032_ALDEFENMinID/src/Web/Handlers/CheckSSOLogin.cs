/*
 * Handler that calls Manager.Instance.Authenticate for a user who is not authenticated, and
 * otherwise answers with JavaScript; the reload script is sent only once per session, guarded by
 * Session.HasRefreshed.
 */
using Common.Logging;
using ALDEFEN.MinID.Core;
using System.Web;
using System.Web.SessionState;

namespace ALDEFEN.MinID.Web.Handlers
{
    public class CheckSSOLogin : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            if (!Manager.Instance.IsAuthenticated())
            {
                Manager.Instance.Authenticate();
            }
            else
            {
                context.Response.ContentType = "text/javascript";

                if (!Session.HasRefreshed)
                {
                    // Set before writing, so every later request in the same session gets only the
                    // comment line.
                    Session.HasRefreshed = true;
                    context.Response.Write(@"

alert('Jeg har funnet ut at du er logget inn i Idporten. Siden vil nå lastes på nytt.');
window.location = window.location;
");
                }
                else
                {
                    context.Response.Write("//user already refreshed");
                }

            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
