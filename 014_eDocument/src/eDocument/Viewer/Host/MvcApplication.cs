/*
 * ASP.NET application class whose start hook is left empty.
 */
using System.Web.Http;

namespace eDocument.Viewer.Host
{
    public class MvcApplication : System.Web.HttpApplication
    {
        /// <summary>
        /// ASP.NET calls this once at startup, but nothing is registered here.
        /// </summary>
        protected void Application_Start()
        {
        }
    }

}
