/*
 * Lets clients write entries to the server log without signing in. The posted body names a logger,
 * a level, a message and an optional stack trace. The controller gets a Common.Logging logger by
 * that name and calls the method matching the level.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using Autofac;
using Common.Logging;
using Newtonsoft.Json;

namespace eDocument.Api.Controllers
{
    public class LogController : BaseController
    {
        // POST log/writelog
        [AllowAnonymous]
        [AcceptVerbs("POST")]
        [Route("{customerId}/log/writelog")]
        public HttpResponseMessage WriteLog([FromBody] LogBody logBody)
        {
            var logger = LogManager.GetLogger(logBody.Logger);
            // The level is trimmed and upper-cased, so " warn " matches WARN. A null Level throws
            // here. An unknown level such as "TRACE" matches no case, so nothing is logged but OK
            // is still returned.
            switch (logBody.Level.Trim().ToUpperInvariant())
            {
                case "INFO":
                    logger.Info(logBody.Message);
                    break;
                case "DEBUG":
                    logger.Debug(logBody.Message);
                    break;
                case "WARN":
                    logger.Warn(logBody.Message);
                    break;
                case "ERROR":
                    // The stack trace is added after a newline, and only for ERROR and FATAL.
                    if (!String.IsNullOrWhiteSpace(logBody.ExceptionStacktrace))
                        logger.Error(logBody.Message + "\nStackTrace: " + logBody.ExceptionStacktrace);
                    else
                        logger.Error(logBody.Message);
                    break;
                case "FATAL":
                    if (!String.IsNullOrWhiteSpace(logBody.ExceptionStacktrace))
                        logger.Fatal(logBody.Message + "\nStackTrace: " + logBody.ExceptionStacktrace);
                    else
                        logger.Fatal(logBody.Message);
                    break;
            }

            // The same reply is returned whether or not anything was written.
            return Request.CreateResponse(HttpStatusCode.OK, "Log written to server");
        }
    }

    /// <summary>
    /// Shape of the JSON body for WriteLog; every field is a free-form string.
    /// </summary>
    public class LogBody
    {
        public string Logger { get; set; }
        public string Level { get; set; }
        public string Message { get; set; }
        public string ExceptionStacktrace { get; set; }
    }
}
