using System.IO.Abstractions;
using System.Linq;
using System.Reflection;
using System.Web.Compilation;
using Autofac;
using eDocument.Api.Core;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Hubs;
using eDocument.Server.Services;

namespace eDocument.Api
{
    /// <summary>
    /// The API's state (the handlers' container over the database, file system, clock and settings),
    /// made at start in two steps around the server's container (AutofacFacade): Step1 builds it and
    /// hands it to the web services (ServiceUtil, AdministratorService, ServerService) and hubs, Step3 reflects the action and response item types into
    /// the database once the migrations have run.
    /// </summary>
    public static class Global
    {
        public static ApiState State { get; private set; }

        public static void Step1()
        {
            var settings = eDocument.Server.Common.ConfigurationSettings.Instance;
            var assemblies = BuildManager.GetReferencedAssemblies().Cast<Assembly>().ToList();
            State = new ApiState(new DefaultDbFactory(), settings, new FileSystem(), new DefaultClock(), assemblies, true);
            State.CreateDirectories();
            // The template repository sync that AdministratorService.SyncTemplateRepository runs (a job, no IApiService).
            State.Register(builder => builder.RegisterType<eDocument.Server.BLL.AbstractionLayer.SynchronizeTemplateRepositoryJob>());
            ServiceUtil.SetServiceLocator(State.ServiceLocator);
            eDocument.Api.Core.WebServices.AdministratorService.SetServiceLocator(State.ServiceLocator);
            eDocument.Api.Core.WebServices.ServerService.ServiceLocator = State.ServiceLocator;
            VapourHub.SetDbFactory(State.DbFactory);
        }

        public static void Step3()
        {
            State.ReflectActionTypes();
        }
    }
}
