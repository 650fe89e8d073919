/*
 * Answers CORS preflight (OPTIONS) requests at BeginRequest, before routing or Web API see them.
 * When the debug setting is true, any request origin is echoed back. Otherwise only origins in the
 * configured comma-separated list are echoed. A disallowed origin gets an empty 200 with no CORS
 * headers, which makes the browser refuse the real request. Response.End ends every OPTIONS
 * request here.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;

namespace eDocument.Api
{
    public class OptionsModule : IHttpModule
    {
        public void Init(HttpApplication context)
        {
            context.BeginRequest += (sender, args) =>
            {
                var application = (HttpApplication)sender;

                if (application.Request.HttpMethod == "OPTIONS")
                {
                    // Read on every OPTIONS request, so a changed setting applies without
                    // restarting.
                    if (!Boolean.TryParse(ConfigurationManager.AppSettings["eDocument.Api.IsDebug"], out var debugging)) debugging = false;

                    var origin = application.Request.Headers["Origin"];

                    if (debugging)
                    {
                        application.Response.AddHeader("Access-Control-Allow-Origin", origin);
                    }
                    else
                    {
                        var allowed = ConfigurationManager.AppSettings["eDocument.Api.CorsOrigins"];
                        // The match is exact and case-sensitive, and nothing is trimmed: with
                        // "a,b" the origin "b" matches, but with "a, b" the entry is " b", so "b"
                        // does not.
                        if (allowed.Split(new[] { ',' }).Contains(origin))
                            application.Response.AddHeader("Access-Control-Allow-Origin", origin);
                        else
                        {
                            application.Response.StatusCode = 200;
                            application.Response.End();
                            return;
                        }
                    }

                    application.Response.StatusCode = 200;
                    application.Response.AddHeader("Access-Control-Allow-Headers", "content-type, cache-control, x-requested-with, x-priroro-api-meta, x-priroro-api-meta2, content-disposition, x-priroro-submittoken, X-PRIRORO-INSTANCE-TOKEN");
                    // Browsers accept credentials only with a specific origin, which is why the
                    // origin is echoed rather than "*".
                    application.Response.AddHeader("Access-Control-Allow-Credentials", "true");
                    application.Response.AddHeader("Access-Control-Allow-Methods", "POST,PUT,GET,OPTIONS,DELETE");
                    application.Response.AddHeader("Content-Type", "application/json");
                    application.Response.End();
                }
            };
        }

        public void Dispose()
        {

        }
    }
}
