/*
 * Tells routing to leave .axd handler requests and the two minid .ashx endpoints to their own
 * handlers.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace eDocument.Api
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            routes.IgnoreRoute("minid/consumer.ashx");
            routes.IgnoreRoute("minid/slo.ashx");
        }
    }
}
