/*
 * Starts the web application by registering Web API configuration, then MVC routes, then the two
 * LogInController setup calls, and logs a banner once they finish.
 */
using Common.Logging;
using System;
using System.Web.Http;
using System.Web.Routing;
using eDocument.Core.Web.Filters;
using eDocument.Vault.Controllers;
using eDocument.Vault.Models;

namespace eDocument.Vault
{
    public class Global : System.Web.HttpApplication
    {
        private static ILog Log = LogManager.GetLogger<Global>();

        private void Application_Start(object sender, EventArgs e)
        {
            Log.Debug("Application_Start() start");
            GlobalConfiguration.Configure(WebApiConfig.Register);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
            // An exception in any earlier step stops startup here, so the banner only appears when
            // every step returned.
            LogInController.IdPortenSetup();
            LogInController.TokenAuthenticationSetup();
            Log.Info("=================================================");
            Log.Info("priroro-vault is UP");
            Log.Info("=================================================");
        }
    }
}
