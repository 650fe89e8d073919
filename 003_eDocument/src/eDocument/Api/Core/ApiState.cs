/*
 * Builds and owns the application's Autofac-backed service locator together with the database
 * factory, file system, clock and configuration it shares. The constructor records registrations
 * for these shared objects, then scans the given assemblies once for API service types, response
 * item types and action types. Service types are registered straight away. Response item and
 * action types are handed to reflectors either immediately or later through ReflectActionTypes.
 * Registrations only take effect when the locator's container is built, which happens lazily or
 * through BuildContainer, AddService and ReflectActionTypes.
 */
using Autofac;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Processing;
using eDocument.Api.Core.Handlers.Vapour;
using eDocument.Core.Actions;
using eDocument.Core.Web;
using eDocument.Core.Web.Filters;
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;

#nullable enable
namespace eDocument.Api.Core
{
  public class ApiState : IDisposable
  {
    private static readonly ILog Log = LogManager.GetLogger<ApiState>();
    private AutofacServiceLocator _autofacServiceLocator;
    /// <summary>
    /// Assembly scan result cached for the life of this object; Types holds one list per predicate
    /// in the order the predicates were passed, so index 0 is API services, 1 response items and 2
    /// actions.
    /// </summary>
    private ScanResult _scanResult;
    /// <summary>
    /// Set after the first ReflectActionTypes run so later calls only log and return.
    /// </summary>
    private bool _actionTypesReflected;

    public IFileSystem FileSystem { get; }

    public IDbFactory DbFactory { get; }

    public IServiceLocator ServiceLocator => this._autofacServiceLocator;

    public IConfigurationSettings ConfigurationSettings { get; }

    public IClock Clock { get; }

    internal ApiServices Services { get; }

    public ApiTasks Tasks { get; }

    internal ILifetimeScope RootScope
    {
      get => this._autofacServiceLocator.RootScope;
    }

    /// <summary>
    /// The container is registered as SingleInstance, so the root container owns it. The object
    /// returned here stays usable after the short-lived scope is disposed.
    /// </summary>
    public IVapourItemsContainer VapourItemsContainer
    {
      get
      {
        using (IScopedServiceLocator scopedServiceLocator = this.ServiceLocator.BeginLifetimeScope())
          return scopedServiceLocator.Resolve<IVapourItemsContainer>();
      }
    }

    /// <summary>
    /// Only the assemblies argument is checked before any property is set. postponeActionReflection
    /// defers response item and action registration until ReflectActionTypes is called.
    /// </summary>
    public ApiState(
      IDbFactory dbFactory,
      IConfigurationSettings configurationSettings,
      IFileSystem fileSystem,
      IClock clock,
      IEnumerable<Assembly> assemblies,
      bool postponeActionReflection = false)
    {
      if (assemblies == null)
        throw new ArgumentNullException(nameof (assemblies));
      this.FileSystem = fileSystem != null ? fileSystem : throw new ArgumentNullException(nameof (fileSystem));
      this.DbFactory = dbFactory != null ? dbFactory : throw new ArgumentNullException(nameof (dbFactory));
      this.Clock = clock != null ? clock : throw new ArgumentNullException(nameof (clock));
      this.ConfigurationSettings = configurationSettings != null ? configurationSettings : throw new ArgumentNullException(nameof (configurationSettings));
      this.Services = new ApiServices();
      this.Tasks = new ApiTasks();
      this.CreateServiceLocator(assemblies, postponeActionReflection);
    }

    private void CreateServiceLocator(
      IEnumerable<Assembly> assemblies,
      bool postponeActionReflection)
    {
      // The actions below are only recorded here. Nothing is built until the container is first
      // needed or explicitly built.
      AutofacServiceLocator factory = new AutofacServiceLocator();
      factory.Register(builder => builder.RegisterType<TokenAuthenticationFilter>());
      factory.Register(builder => builder.RegisterType<DefaultVapourItemsContainer>().As<IVapourItemsContainer>().SingleInstance());
      // The locator registers itself, so resolved components can obtain IServiceLocator and
      // IScopedServiceLocator from the same container.
      factory.Register(builder => builder.RegisterInstance<AutofacServiceLocator>(factory).As<IScopedServiceLocator>().As<IServiceLocator>());
      factory.Register(builder => builder.RegisterInstance<IDbFactory>(this.DbFactory).As<IDbFactory>());
      factory.Register(builder => builder.RegisterInstance<IFileSystem>(this.FileSystem).As<IFileSystem>().SingleInstance());
      factory.Register(builder => builder.RegisterInstance<IClock>(this.Clock).As<IClock>());
      factory.Register(builder => builder.RegisterInstance<IConfigurationSettings>(this.ConfigurationSettings).As<IConfigurationSettings>().AsImplementedInterfaces<IConfigurationSettings, Autofac.Builder.SimpleActivatorData>());
      factory.Register(builder => builder.RegisterInstance<ApiTasks>(this.Tasks).AsSelf<ApiTasks, Autofac.Builder.SimpleActivatorData>());
      factory.Register(builder => builder.RegisterInstance<AssembliesProvider>(new AssembliesProvider(assemblies)).AsImplementedInterfaces<AssembliesProvider, Autofac.Builder.SimpleActivatorData>());
      this._autofacServiceLocator = factory;
      // The scan may return several load exceptions, but only the first one is rethrown. The
      // null-conditional covers a missing exception list.
      Exception exception = this.ScanForKnownTypes(factory, assemblies, postponeActionReflection)?.FirstOrDefault<Exception>();
      if (exception != null)
        throw exception;
      ApiState.RegisterModules();
    }

    internal void AddService(object service, System.Action verify)
    {
      // The instance is exposed both as its concrete type and as every interface it implements.
      // The container is then rebuilt immediately, so the service can be resolved right after this
      // call.
      this._autofacServiceLocator.Register(builder => builder.RegisterInstance<object>(service).AsSelf<object, Autofac.Builder.SimpleActivatorData>().AsImplementedInterfaces<object, Autofac.Builder.SimpleActivatorData>());
      this.Services.AddService(service, verify);
      this._autofacServiceLocator.BuildContainer();
    }

    internal void Register(System.Action<ContainerBuilder> action)
    {
      this._autofacServiceLocator.Register(action);
    }

    private IEnumerable<Exception> ScanForKnownTypes(
      AutofacServiceLocator autofacServiceLocator,
      IEnumerable<Assembly> assemblies,
      bool postponeActionReflection)
    {
      // The scan runs once. Later calls reuse the cached types and exceptions.
      if (this._scanResult == null)
      {
        using (new PerformanceTimer(elapsed => ApiState.Log.Info(string.Format("scanning took {0} seconds", elapsed.TotalSeconds))))
          this._scanResult = new AssemblyScanner().Scan(assemblies, new List<Predicate<Type>>()
          {
            type => !type.IsInterface && typeof (IApiService).IsAssignableFrom(type),
            type => type.GetCustomAttribute<ResponseItemAttribute>(false) != null,
            type => type.GetCustomAttribute<ActionAttribute>(false) != null
          });
      }
      using (new PerformanceTimer(elapsed => ApiState.Log.Info(string.Format("registration took {0} seconds", elapsed.TotalSeconds))))
      {
        foreach (Type apiServiceType in this._scanResult.Types[0])
        {
          // Each closure captures its own copy, so every deferred registration keeps the type from
          // its own iteration.
          Type type = apiServiceType;
          autofacServiceLocator.Register(builder => builder.RegisterType(type).AsSelf<object, Autofac.Builder.ConcreteReflectionActivatorData>().AsImplementedInterfaces<object, Autofac.Builder.ConcreteReflectionActivatorData>());
        }
        // When reflection is postponed, the registrations so far stay recorded but unbuilt until
        // something resolves or ReflectActionTypes builds the container.
        if (!postponeActionReflection)
          this.ReflectActionTypes();
      }
      return this._scanResult.Exceptions;
    }

    internal void ReflectActionTypes()
    {
      if (this._actionTypesReflected)
      {
        ApiState.Log.Debug("ActionTypes already reflected");
      }
      else
      {
        ApiState.Log.Debug("Reflecting actionTypes");
        // Both reflectors get the locator together with Types[1] and Types[2]. This depends on the
        // scan having already run, which the constructor guarantees.
        new ResponseItemTypeReflector().Reflect(this._scanResult.Types[1], this.DbFactory, this._autofacServiceLocator);
        new ActionTypeReflector().Reflect(this._scanResult.Types[2], this.DbFactory, this._autofacServiceLocator);
        // Rebuilds the container if any registration was added since the last build, making
        // reflected types resolvable.
        this._autofacServiceLocator.BuildContainer();
        this._actionTypesReflected = true;
      }
    }

    private static void RegisterModules()
    {
    }

    /// <summary>
    /// Disposing the locator releases its current scope and its root container.
    /// </summary>
    public void Dispose()
    {
      this._autofacServiceLocator?.Dispose();
    }

    /// <summary>
    /// Resolution is optional, so an ICoreModelKeyStore must have been registered, for example
    /// through AddService or a scanned API service, before calling this.
    /// </summary>
    public RSACryptoServiceProvider GetCoreModelKey()
    {
      using (IScopedServiceLocator scopedServiceLocator = this.ServiceLocator.BeginLifetimeScope())
        return scopedServiceLocator.Resolve<ICoreModelKeyStore>().GetKey();
    }

    internal ILifetimeScope BuildContainer() => this._autofacServiceLocator.BuildContainer();

    /// <summary>
    /// Directory.CreateDirectory leaves existing folders unchanged and creates missing parents, so
    /// repeated calls cause no harm.
    /// </summary>
    public void CreateDirectories()
    {
      this.FileSystem.Directory.CreateDirectory(this.ConfigurationSettings.BaseFolder);
      this.FileSystem.Directory.CreateDirectory(this.ConfigurationSettings.AttachmentRepositoryFolder);
      this.FileSystem.Directory.CreateDirectory(this.ConfigurationSettings.FileSystemDirectoryFolder);
      this.FileSystem.Directory.CreateDirectory(this.ConfigurationSettings.CoreModelFolder);
      this.FileSystem.Directory.CreateDirectory(this.ConfigurationSettings.InstanceFolder);
      this.FileSystem.Directory.CreateDirectory(this.ConfigurationSettings.PaymentModelFolder);
      this.FileSystem.Directory.CreateDirectory(this.ConfigurationSettings.PdfTemplateFolder);
      this.FileSystem.Directory.CreateDirectory(this.ConfigurationSettings.PreviewFolder);
      this.FileSystem.Directory.CreateDirectory(this.ConfigurationSettings.ResourceFolder);
      this.FileSystem.Directory.CreateDirectory(this.ConfigurationSettings.TemplateVersionFolder);
      this.FileSystem.Directory.CreateDirectory(this.ConfigurationSettings.TemporaryFolder);
      this.FileSystem.Directory.CreateDirectory(this.ConfigurationSettings.XslFolder);
    }
  }
}
