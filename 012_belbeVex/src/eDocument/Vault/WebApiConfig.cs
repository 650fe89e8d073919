/*
 * Configures Web API with a global exception filter, credentialed CORS and attribute routing.
 */
using System.Configuration;
using System.Web.Http;
using System.Web.Http.Cors;
using eDocument.Core.Web.Filters;

namespace eDocument.Vault
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Filters.Add(new ApiExceptionFilterAttribute());

            // A missing or unparsable setting leaves debug false, so the configured-origins branch
            // is the default.
            bool.TryParse(ConfigurationManager.AppSettings["belbeVex.Vault.IsDebug"], out bool debug);

            if (debug)
            {
                // Debug mode accepts any origin, header and method.
                var cors = new EnableCorsAttribute("*", "*", "*");
                cors.SupportsCredentials = true;
                config.EnableCors(cors);
            }
            else
            {
                // The allowed origins come from a config value passed straight to
                // EnableCorsAttribute as its origins string.
                var corsOrigins = ConfigurationManager.AppSettings["belbeVex.Vault.CorsOrigins"];
                var cors = new EnableCorsAttribute(corsOrigins, "*", "*");
                cors.SupportsCredentials = true;
                config.EnableCors(cors);
            }

            config.MapHttpAttributeRoutes();
        }
    }
}
