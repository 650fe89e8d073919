/*
 * HTTP handler at the assertion consumer endpoint. It passes the SAML response to
 * MinID.AssertionConsumer and redirects the browser to the login's return URL; when the query
 * string has a non-empty "ver", it only writes the assembly file version.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using ComponentSpace.SAML2.Utility;
using ALDEFEN.MinID.Core;

namespace ALDEFEN.MinID.Web.Handlers
{
    public class AssertionConsumer : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            if (!string.IsNullOrEmpty(context.Request.QueryString["ver"]))
            {
                context.Response.Write($"Ver: {FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion}");
            }
            else
            {
                AuthenticatedArgs args = new AuthenticatedArgs();

                //the request may be a http post or a http request based on how the samlrequest was constructed.
                if (context.Request.Form["SAMLResponse"] != null)
                {
                    args = MinID.AssertionConsumer.Instance.PerformLoginByHTTPPost(context.Request);
                }
                else
                {
                    args = MinID.AssertionConsumer.Instance.PerformLoginByHTTPArtifact(context.Request);
                }

                // A failed login throws with the response XML in the message, so no redirect is
                // sent.
                if (!args.Success)
                    throw new Exception("Could not get a valid SAMLResponse. SAMLResponse: \n" + args.Xml);

                context.Response.Redirect(args.returnUrl);
            }
        }

        public bool IsReusable
        {
            get
            {
                // Not reusable, so ASP.NET uses a fresh handler instance for each request.
                return false;
            }
        }
    }
}
