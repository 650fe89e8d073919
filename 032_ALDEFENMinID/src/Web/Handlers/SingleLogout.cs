/*
 * Single logout endpoint that accepts only GET: a query with SAMLResponse completes a logout this
 * service started, and any other GET is treated as the identity provider's logout request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.SessionState;

namespace ALDEFEN.MinID.Web.Handlers
{
    public class SingleLogout : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            switch (context.Request.HttpMethod)
            {
                case "GET":
                    if (new List<string>(context.Request.QueryString.AllKeys).Contains("SAMLResponse"))
                    {
                        context.Response.Redirect(MinID.SingleLogout.Instance.LogoutResponseRedirect(context.Request));
                        // The return keeps a finished response from also running the request path
                        // below.
                        return;
                    }
                    break;
                default:
                    // POST and every other method throw, so only the redirect binding is served.
                    throw new Exception($"Method '{context.Request.HttpMethod}' is not supported");
            }

            MinID.SingleLogout.Instance.LogoutRequestRedirect(context.Response, context.Request);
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
