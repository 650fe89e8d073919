namespace eDocument.Viewer.Host
{
    using System;
    using System.Reflection;
    using System.Web.Http;

    using eDocument.Core.Web;

    using Autofac;
    using Autofac.Integration.WebApi;

    using Common.Logging;

    using Microsoft.Owin.Builder;

    using Owin;

    /// <summary>
    /// Initial settings and configuration for the viewer host
    /// </summary>
    public class Startup
    {
        #region Constants and Fields

        /// <summary>
        /// Logging instance.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(Startup).FullName);

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Configures the specified application.
        /// </summary>
        /// <param name="app">
        /// The application.
        /// </param>
        public static void Configuration(IAppBuilder app)
        {
            // Settings are read from the config file only here; tests or other hosts can pass
            // their own instance to ConfigurationInternal instead.
            var settings = CreateConfiguration();
            ConfigurationInternal(app, settings);
        }

        /// <summary>
        /// Configuration internal method that uses <see cref="ViewerHostConfigurationSettings"/> instead of static configuration file.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="viewerHostConfigurationSettings"/> is <see langword="null"/> </exception>
        /// <param name="app">
        /// </param>
        /// <param name="viewerHostConfigurationSettings">
        /// Settings to be used
        /// </param>
        public static void ConfigurationInternal(IAppBuilder app, ViewerHostConfigurationSettings viewerHostConfigurationSettings)
        {
            if (viewerHostConfigurationSettings == null)
            {
                throw new ArgumentNullException("viewerHostConfigurationSettings");
            }
            try
            {
                var config = new HttpConfiguration();

                // workaround to make sure we only load one assembly, because the embedded resource folder resolve is put on the
                // EXECUTING assembly rather than ENTRY assembly which is correct IMHO Can be removed when WebApi v2 is used
                var assemblyResolver = new AssemblyResolver(typeof(Startup).Assembly);
                // Limits controller discovery to the assembly holding Startup, so controllers in
                // other loaded assemblies are not picked up.
                config.Services.Replace(typeof(System.Web.Http.Dispatcher.IAssembliesResolver), assemblyResolver);

                // Attribute routing.
                config.MapHttpAttributeRoutes();

                // WebApi configuration.
                var builder = new ContainerBuilder();

                // Controllers must live in this assembly to be resolved by Autofac.
                builder.RegisterApiControllers(Assembly.GetExecutingAssembly());
                // Registered as a single instance, so any change to the object after startup is
                // seen by every request.
                builder.RegisterInstance(viewerHostConfigurationSettings).AsSelf();
                // Created once here, so the embedded template is read and compiled a single time
                // at startup; a missing resource fails startup instead of a request.
                builder.RegisterInstance(new ViewRepository()).AsSelf();

                var container = builder.Build();

                config.DependencyResolver = new AutofacWebApiDependencyResolver(container);

                // Order matters: the Autofac middleware sets up the request lifetime scope that
                // the Web API integration then uses.
                app.UseAutofacMiddleware(container); // should be before UseAutofacWebApi and UseWebApi
                app.UseAutofacWebApi(config);
                app.UseWebApi(config);
            }
            catch (Exception e)
            {
                // Startup failures are logged as fatal and then rethrown so the host does not
                // start half configured.
                Log.Fatal(e.Message, e);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// A missing or non-numeric idle timeout value makes Convert.ToInt32 throw a
        /// FormatException for text, while a missing key yields 0. The boolean flags instead keep
        /// false when the value is missing or not "true"/"false" (case-insensitive), so a typo
        /// silently leaves a part shown.
        /// </summary>
        private static ViewerHostConfigurationSettings CreateConfiguration()
        {
            var settings = new ViewerHostConfigurationSettings {
                ApiUrl = System.Configuration.ConfigurationManager.AppSettings["eDocument.Api.Url"],
                IdleTimeoutMinutes = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["idleTimeoutMinutes"]),
                IdleTimeoutWarningMinutes = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["idleTimeoutWarningMinutes"]),
                IdPortenProfileUrl = System.Configuration.ConfigurationManager.AppSettings["idPortenProfileUrl"],
                ViewerClientPath = System.Configuration.ConfigurationManager.AppSettings["k24ClientUrl"]
            };
            bool value;
            if (bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["hideHeader"], out value))
            {
                settings.HideHeader = value;
            }
            bool value2;
            if (bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["hideFooter"], out value2))
            {
                settings.HideFooter = value2;
            }
            bool value3;
            if (bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["hideSaveButton"], out value3))
            {
                settings.HideSaveButton = value3;
            }
            bool value4;
            if (bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["hideAbortButton"], out value4))
            {
                settings.HideAbortButton = value4;
            }
            bool value5;
            if (bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["hideSummary"], out value5))
            {
                settings.HideSummary = value5;
            }
            bool value6;
            if (bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["skipPrompt"], out value6))
            {
                settings.SkipPrompt = value6;
            }
            bool value7;
            if (bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["skipReadAndAcceptedPrivacy"], out value7))
            {
                settings.SkipReadAndAcceptedPrivacy = value7;
            }
            return settings;
        }
    }
}
