using System;
using System.IO.Abstractions;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using Autofac;
using Autofac.Extras.Quartz;
using Common.Logging;
using eDocument.Api.Core;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Common;
using eDocument.Server.Services;
using Quartz;

namespace eDocument.Server
{
    /// <summary>
    /// Code-behind of the server's Global.asax (sites/eDocument.Server): the start of its services
    /// (AdministratorService, ConsumerService, ViewerService, CommandService, CoreService) and of its
    /// scheduled jobs.
    /// </summary>
    public class Global : HttpApplication
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Global).FullName);

        /// <summary>The services' container, the scanned IApiService types among them.</summary>
        public static ApiState State { get; private set; }

        protected void Application_Start()
        {
            try
            {
                // The DAL components copy this connection string when they are made.
                using (var ctx = new PriroroContext())
                {
                    ConfigurationSettings.Instance.DatabaseConnectionString = ctx.Database.Connection.ConnectionString;
                }
                Step1();
                Step3();
            }
            catch (Exception ex)
            {
                Log.Fatal($"Error during Startup: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// The settings: the server's settings object is the one read through
        /// ServerConfigurationSettings.Instance; they are logged and checked.
        /// </summary>
        public static void Step1()
        {
            StartupLogger.Init();
            ServerConfigurationSettings.Instance = ConfigurationSettings.Instance;
            StartupLogger.LogConfigurationProperties();
            StartupLogger.VerifyConfigurationSettings(ConfigurationSettings.Instance);
        }

        /// <summary>
        /// The container of the services (every IApiService of the server's assemblies, the
        /// handlers among them) that ServiceUtil resolves each request's handler from, and the
        /// scheduled jobs, whose constructor arguments come from the same container.
        /// </summary>
        public static void Step3()
        {
            var assemblies = BuildManager.GetReferencedAssemblies().Cast<Assembly>()
                .Where(a => a == typeof(Global).Assembly || a.GetReferencedAssemblies().Any(n => n.Name == typeof(Global).Assembly.GetName().Name))
                .ToArray();
            StartupLogger.LogAssemblyVersions(assemblies);
            State = new ApiState(new DefaultDbFactory(), ConfigurationSettings.Instance, new FileSystem(), new DefaultClock(), assemblies);
            ServiceUtil.SetServiceLocator(State.ServiceLocator);
            eDocument.Api.Core.WebServices.AdministratorService.SetServiceLocator(State.ServiceLocator);

            State.Register(builder =>
            {
                builder.RegisterModule(new QuartzAutofacFactoryModule());
                builder.RegisterType<ReminderScheduler.ReminderCheckerJob>();
                builder.RegisterType<WorkflowTimeoutScheduler.WorkflowTimeoutCheckerJob>();
                builder.RegisterType<AbortedProcessRestartScheduler.AbortedProcessRestartCheckerJob>();
                // The template repository sync that AdministratorService.SyncTemplateRepository runs (a job, no IApiService).
                builder.RegisterType<eDocument.Server.BLL.AbstractionLayer.SynchronizeTemplateRepositoryJob>();
            });
            var scope = State.BuildContainer();
            var scheduler = scope.Resolve<IScheduler>();
            scope.Resolve<ReminderScheduler>().ScheduleJob(scheduler);
            scope.Resolve<WorkflowTimeoutScheduler>().ScheduleJob(scheduler);
            scope.Resolve<AbortedProcessRestartScheduler>().ScheduleJob(scheduler);
            scope.Resolve<eDocument.Server.BLL.AbstractionLayer.Maintenance.SynchronizeTemplateRepository>().ScheduleJob(scheduler);
            scheduler.Start().GetAwaiter().GetResult();
            StartupLogger.LogSuccessfullStart();
        }
    }
}
