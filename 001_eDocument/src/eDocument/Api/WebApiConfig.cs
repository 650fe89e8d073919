/*
 * Sets up Web API with a global exception filter and attribute routing. It adds a formatter so
 * that browsers asking for text/html get indented JSON labeled as application/json. The default
 * JSON formatter is told to leave date-like strings as strings.
 */
using System;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Web.Http;
using eDocument.Core.Web.Filters;
using Newtonsoft.Json;

namespace eDocument.Api
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Web API routes
            config.Filters.Add(new ApiExceptionFilterAttribute());

            config.MapHttpAttributeRoutes();

            config.Formatters.Add(new BrowserJsonFormatter());
            // With DateParseHandling.None, ISO date text in request JSON stays a string token
            // instead of becoming a DateTime. This applies only to the default JSON formatter.
            config.Formatters.JsonFormatter.SerializerSettings.DateParseHandling = DateParseHandling.None;
        }
    }

    public class BrowserJsonFormatter : JsonMediaTypeFormatter
    {
        public BrowserJsonFormatter()
        {
            // Matching text/html lets a browser's Accept header pick this formatter.
            this.SupportedMediaTypes.Add(new MediaTypeHeaderValue("text/html"));
            SerializerSettings.Formatting = Formatting.Indented;
        }

        public override void SetDefaultContentHeaders(Type type, HttpContentHeaders headers, MediaTypeHeaderValue mediaType)
        {
            base.SetDefaultContentHeaders(type, headers, mediaType);
            // Replaces the negotiated text/html type, so the body is always labeled as JSON.
            headers.ContentType = new MediaTypeHeaderValue("application/json");
        }
    }
}
