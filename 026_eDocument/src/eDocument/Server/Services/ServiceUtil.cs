/*
 * Runs every service call through one pipeline. GenericService validates the request, opens a
 * lifetime scope from the static ServiceLocator, resolves the handler, wires its dependencies,
 * authenticates the consumer and lets the handler build the response. A validation failure or a
 * thrown exception becomes a failed response instead of escaping. A finally block then stamps the
 * server version and logs the outcome: failures always, successes only when debug logging is on.
 * SetServiceLocator must run first, and CreateRequest builds requests with fresh credentials and a
 * new ID.
 */
namespace eDocument.Server.Services
{
    using System;
    using System.Globalization;
    using Api.Common;
    using BLL.AbstractionLayer;
    using Brevity;
    using Brevity.StringTemplate;
    using global::Common.Logging;
    using Model;
    using Model.Requests;
    using Model.Responses;

    public class ServiceUtil : IApiService
    {
        /// <summary>
        /// Shared by all calls. If SetServiceLocator has not run, BeginLifetimeScope throws a
        /// NullReferenceException inside the try, and the caller receives an unexpected_exception
        /// response.
        /// </summary>
        internal static IServiceLocator ServiceLocator { get; private set; }

        public static void SetServiceLocator(IServiceLocator serviceLocator)
        {
            ServiceLocator = serviceLocator;
        }

        public static T CreateRequest<T>(string customerUsername) where T : Request, new()
		{
			T result = new T();
			
			// Credentials are always present; Username stays unset when customerUsername is null,
			// empty or whitespace.
			result.Credentials = new Credentials();
			
			if ( !string.IsNullOrWhiteSpace(customerUsername) )
			{
				result.Credentials.Username = customerUsername;
			}

			result.RequestID = Guid.NewGuid().ToString();
			// Records the calling thread's UI culture by name, such as "en-US".
			result.UiCultureString = CultureInfo.CurrentUICulture.ToString();

			return result;
		}

        internal TResponse GenericService2<TRequest, TResponse, THandler>(TRequest request) where TRequest : Request where TResponse : Response, new() where THandler : BLL.AbstractionLayer.Handler<TRequest, TResponse>, IDisposable {
            return GenericService<TRequest, TResponse, THandler>(request);
        }

        /// <summary>
        /// The form the ASMX services call (ViewerService, CommandService), each with false beside
        /// their [WebMethod(EnableSession = false)]; the handlers keep no session, so it runs as above.
        /// </summary>
        internal static TResponse GenericService<TRequest, TResponse, THandler>(TRequest request, bool enableSession) where TRequest : Request where TResponse : Response, new() where THandler : BLL.AbstractionLayer.Handler<TRequest, TResponse>, IDisposable
        {
            return GenericService<TRequest, TResponse, THandler>(request);
        }

        internal static TResponse GenericService<TRequest, TResponse, THandler>(TRequest request) where TRequest : Request where TResponse : Response, new() where THandler : BLL.AbstractionLayer.Handler<TRequest, TResponse>, IDisposable
        {
            // This is thrown before the try block, so a null request gets no failed response and
            // no log entry.
            if (request == null) throw new ArgumentNullException("request");

            ILog log = LogManager.GetLogger(typeof(THandler).FullName);

            // The request is serialized here, before validation and processing, and an exception
            // from ToJson is not caught by the catch below.
            StringTemplateExtensions.Template logTemplate = "<handlerType>.Process(<requestType>):\r\n==============================\r\nRequest:\r\n<request>\r\n==============================\r\nResponse:\r\n<response>"
                .Set("handlerType", typeof(THandler).Name)
                .Set("requestType", typeof(TRequest).Name)
                .Set("request", request.ToJson());
            // Created before the try so the catch and finally blocks always have a response to
            // fill, even when validation fails or Process throws.
            var response = new TResponse();
            try
            {
                var validateResult = request.Validate();
                if (validateResult.IsValid)
                {
                    // Each call gets its own scope; the handler is disposed first, then the scope
                    // with everything resolved from it.
                    using (var scope = ServiceLocator.BeginLifetimeScope())
                    {
                        using (var handler = scope.Resolve<THandler>())
                        {
                            // These properties are assigned before AuthenticateConsumer and
                            // Process, so both run against the services of this call's scope.
                            handler.Request = request;
                            handler.ServiceLocator = scope;
                            handler.DbFactory = scope.Resolve<eDocument.Model.IDbFactory>();
                            handler.ConsumerRepository = scope.Resolve<IConsumerRepository>();
                            handler.InstanceAccessHelper = scope.Resolve<InstanceAccessHelper>();
                            // When authentication fails, the handler's own Response is returned
                            // and Process is never called.
                            if (!handler.AuthenticateConsumer(request)) return handler.Response;

                            response = handler.Process(request);
                        }
                    }
                }
                else
                {
                    ResponseUtil.SetInvalidRequestResponse(request, response, validateResult);
                }
            }
            catch (Exception ex)
            {
                ResponseUtil.SetUnexpectedExceptionResponse(request, response, ex);
            }
            finally
            {
                // Stamps the version on the local response whether Process succeeded, validation
                // failed or an exception was caught.
                response.ServerVersion = GetServerVersion();

                // Failures are logged at Error with both request and response as JSON; on the
                // unexpected-exception path, response.Exception carries the caught exception.
                if (!response.IsSuccess)
                {
                    string logMessage = ("<message>\r\n" +
                                        "Errorcode: <code>\r\n" +
                                        "Error reference: <issue>\r\n" +
                                        "==============================\r\n" +
                                        "Request <requesttype>:\r\n<request>\r\n" +
                                        "==============================\r\n" +
                                        "Response <responsetype>:\r\n<response>")
                                            .Set("code", response.ErrorCode)
                                            .Set("message", response.Message)
                                            .Set("request", request.ToJson())
                                            .Set("requesttype", request.GetType().Name)
                                            .Set("response", response.ToJson())
                                            .Set("responsetype", response.GetType().Name)
                                            .Render();
                    log.Error(logMessage, response.Exception);
                }
                else
                {
                    if (log.IsDebugEnabled)
                    {
                        // Zip code lists are replaced by a placeholder so the debug log does not
                        // hold the full list.
                        if (response is GetZipCodesResponse)
                        {
                            logTemplate.Set("response", "...long list of zipCodes...");    
                        }
                        else
                        {
                            logTemplate.Set("response", response.ToJson());
                        }

                        log.Debug(logTemplate.Render());
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// The version is cached in HttpContext application state under a fixed key, so in a web
        /// application the assembly is read only when that key is empty. Outside a web request it
        /// is read on every call.
        /// </summary>
        private static string GetServerVersion()
        {
            string serverVersion;
            if (System.Web.HttpContext.Current != null)
            {
                serverVersion = System.Web.HttpContext.Current.Application["___viewerversion"] as string;
                if (serverVersion == null)
                {
                    serverVersion = GetAssemblyVersion();
                    System.Web.HttpContext.Current.Application["___viewerversion"] = serverVersion;
                }
            }
            else
            {
                serverVersion = GetAssemblyVersion();
            }

            return serverVersion;
        }

        private static string GetAssemblyVersion()
        {
            var serverVersion = "0.0.0.0";
            var fileVersion = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyFileVersionAttribute), true) as System.Reflection.AssemblyFileVersionAttribute[];
            if (fileVersion != null && fileVersion.Length > 0 && fileVersion[0] != null)
            {
                serverVersion = fileVersion[0].Version;
            }

            return serverVersion;
        }
    }
}
