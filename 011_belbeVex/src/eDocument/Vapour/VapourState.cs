/*
 * Creates the shared objects of a Vapour client (settings, task list, service locator and
 * environment) and registers them with Autofac, together with services. It first scans the
 * assemblies loaded in the current AppDomain, in FullName order, and adds each IAction and
 * IResponseItem type as itself. An assembly whose scan fails is logged and skipped, so the rest
 * still register. The settings, environment, locator and task list are registered as the very
 * objects this class exposes. Values set on them later are therefore seen by everything that
 * resolves them.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using Autofac;
using Autofac.Builder;
using Autofac.Extras.Quartz;
using Common.Logging;
using eDocument.Core.Actions;
using eDocument.Integration.Mail;
using System.IO.Abstractions;
using eDocument.Vapour.Actions;
using ResponseItemFactory = eDocument.Vapour.Actions.ResponseItemFactory;

namespace eDocument.Vapour
{
    /// <summary>
    /// Builds the Autofac registrations for the whole client at construction; the container itself
    /// is built later by VapourServiceLocator.
    /// </summary>
    public sealed class VapourState : IDisposable
    {
        private readonly IFileSystem _fileSystem;
        public VapourEnvironment Environment { get; set; }
        public VapourConfigurationSettings ConfigurationSettings { get; }
        public VapourTasks Tasks { get; }
        public VapourServiceLocator ServiceLocator { get; }

        private static readonly ILog Log = LogManager.GetLogger<VapourState>();

        public IFileSystem FileSystem => _fileSystem;


        public VapourState(IFileSystem fileSystem)
        {
            _fileSystem = fileSystem;
            ConfigurationSettings = new VapourConfigurationSettings();
            Tasks = new VapourTasks();
            ServiceLocator = new VapourServiceLocator();
            Environment = new VapourEnvironment();
            RegisterServices();
        }

        private void RegisterServices()
        {
            Type mailActionType = typeof(MailSendAction);

            // Only assemblies already loaded at this moment are scanned. Sorting by FullName makes
            // the scan order repeatable.
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().OrderBy(x => x.FullName))
            {
                try
                {
                    // Assemblies whose full name starts with "JetBrains" are left out of the scan.
                    if (assembly.FullName.StartsWith("JetBrains"))
                    {
                        continue;
                    }

                    ScanAssembly(assembly);
                }
                catch (ReflectionTypeLoadException e)
                {
                    // Each loader exception's message goes on its own line, so the log shows why
                    // individual types failed to load.
                    var sb = new StringBuilder();

                    foreach (var inner in e.LoaderExceptions)
                    {
                        sb.AppendLine(inner.Message);
                    }

                    Log.Error(sb, e);
                }
                catch (Exception e)
                {
                    Log.Error(e.Message, e);
                }
            }

            // Autofac uses the last registration of a service as its default, so these explicit
            // registrations override any scanned one for the same service.
            ServiceLocator.ContainerBuilder
                .RegisterInstance(_fileSystem).As<IFileSystem>().SingleInstance();

            ServiceLocator.ContainerBuilder
                .RegisterInstance(ConfigurationSettings)
                .AsSelf()
                .SingleInstance();


            // The API and vault clients have no SingleInstance, so Autofac creates a new client
            // for each resolve.
            ServiceLocator.ContainerBuilder
                .RegisterType<HttpVapourApiClient>()
                .As<IVapourApiClient>();

            ServiceLocator.ContainerBuilder
                .RegisterType<HttpVaultClient>()
                .As<IVaultClient>();

            // Client, ProcessExecutor and ResponseItemFactory are single instances shared across
            // all scopes.
            ServiceLocator.ContainerBuilder
                .RegisterType<Client>()
                .AsSelf()
                .SingleInstance();


            ServiceLocator.ContainerBuilder
                .RegisterType<ProcessExecutor>()
                .AsSelf()
                .SingleInstance();

            ServiceLocator.ContainerBuilder
                .RegisterType<ResponseItemFactory>()
                .AsSelf()
                .SingleInstance();

            ServiceLocator.ContainerBuilder
                .RegisterInstance(Environment)
                .AsSelf()
                .SingleInstance();

            // Registering the locator itself lets ResponseItemFactory receive it through its
            // constructor.
            ServiceLocator.ContainerBuilder
                .RegisterInstance(ServiceLocator)
                .AsSelf()
                .SingleInstance();

            ServiceLocator.ContainerBuilder
                .RegisterInstance(Tasks)
                .AsSelf()
                .SingleInstance();
        }

        private void ScanAssembly(Assembly assembly)
        {
            Log.Debug("Scanning " + assembly.FullName);

            foreach (var type in assembly.GetTypes())
            {
                // A type that implements both IAction and IResponseItem is registered once,
                // through this first branch.
                if (typeof(IAction).IsAssignableFrom(type))
                {
                    Log.Debug("\tRegistering " + type.Name + " as IAction");
                    ServiceLocator.ContainerBuilder.RegisterType(type).AsSelf();
                }
                else if (typeof(IResponseItem).IsAssignableFrom(type))
                {
                    Log.Debug("\tRegistering " + type.Name + " as IResponseItem");
                    ServiceLocator.ContainerBuilder.RegisterType(type).AsSelf();
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
