/*
 * HTTP module that writes a debug line for every request with its method, URL and all form fields,
 * and logs each unhandled application error together with the request URL and exception.
 */
using System;
using System.Reflection;
using System.Text;
using System.Web;
using Common.Logging;

namespace ALDEFEN.MinID.Web.Modules
{
    public class Logger : IHttpModule
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public void Dispose()
        {
        }

        public void Init(HttpApplication context)
        {
            context.BeginRequest += context_BeginRequest;
            context.Error += context_Error;

            log.Debug("Module inited");
        }

        private void context_Error(object sender, EventArgs e)
        {
            var app = sender as HttpApplication;
            // Context.Error holds the exception that raised the Error event.
            log.Error($"Error in {HttpContext.Current.Request.Url}", app.Context.Error);
        }

        private void context_BeginRequest(object sender, EventArgs e)
        {
            var app = sender as HttpApplication;

            StringBuilder param = new StringBuilder();

            foreach (var key in HttpContext.Current.Request.Form.AllKeys)
            {
                // Values are logged as received, so a posted SAMLResponse or any other posted
                // value appears in full in the debug log.
                param.Append($"\n{key} = {HttpContext.Current.Request.Form[key]}");
            }

            log.Debug($"Method {HttpContext.Current.Request.HttpMethod} for {HttpContext.Current.Request.Url}" +
                $" {param}");
        }
    }
}
