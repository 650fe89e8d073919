/*
 * Enables TLS 1.0, 1.1 and 1.2 for outbound connections made through ServicePointManager when the
 * application starts.
 */
using System;
using System.Net;

namespace ALDEFEN.MinID
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
        }
    }
}
