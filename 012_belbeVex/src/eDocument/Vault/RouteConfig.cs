/*
 * Registers MVC routes: .axd resources and the two minid .ashx handlers are kept out of routing,
 * and client/{customerId} goes to the Client controller's Index action.
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace eDocument.Vault
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            routes.IgnoreRoute("minid/consumer.ashx");
            routes.IgnoreRoute("minid/slo.ashx");

            routes.MapRoute(name: "Index", url: "client/{customerId}", defaults: new { controller = "Client", action = "Index" });
        }
    }

}
