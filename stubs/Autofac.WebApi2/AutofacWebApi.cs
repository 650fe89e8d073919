// Stand-in for Autofac.WebApi2: Web API resolves controllers and services from the served Autofac
// container, one lifetime scope per request.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Http.Controllers;
using System.Web.Http.Dependencies;
using Autofac.Builder;
using Autofac.Features.Scanning;

namespace Autofac.Integration.WebApi
{
    /// <summary>
    /// Registers Web API controllers in Autofac and answers Web API's dependency lookups from
    /// Autofac lifetime scopes.
    /// </summary>
    public static class RegistrationExtensions
    {
        /// <summary>
        /// Registers the Web API controllers (types named "...Controller" that implement
        /// IHttpController) of the given assemblies, a new instance per resolve.
        /// </summary>
        public static IRegistrationBuilder<object, ScanningActivatorData, DynamicRegistrationStyle> RegisterApiControllers(
            this ContainerBuilder builder, params Assembly[] controllerAssemblies)
        {
            return builder.RegisterAssemblyTypes(controllerAssemblies)
                .Where(t => typeof(IHttpController).IsAssignableFrom(t) && !t.IsAbstract && t.Name.EndsWith("Controller", StringComparison.Ordinal))
                .InstancePerDependency();
        }
    }

    public class AutofacWebApiDependencyScope : IDependencyScope
    {
        public AutofacWebApiDependencyScope(ILifetimeScope lifetimeScope)
        {
            LifetimeScope = lifetimeScope ?? throw new ArgumentNullException(nameof(lifetimeScope));
        }

        public ILifetimeScope LifetimeScope { get; }

        public object GetService(Type serviceType) => LifetimeScope.ResolveOptional(serviceType);

        public IEnumerable<object> GetServices(Type serviceType)
        {
            if (!LifetimeScope.IsRegistered(serviceType)) return Enumerable.Empty<object>();
            return (IEnumerable<object>)LifetimeScope.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));
        }

        public void Dispose() => LifetimeScope.Dispose();
    }

    public class AutofacWebApiDependencyResolver : IDependencyResolver
    {
        private readonly AutofacWebApiDependencyScope _rootScope;

        public AutofacWebApiDependencyResolver(ILifetimeScope container)
        {
            Container = container ?? throw new ArgumentNullException(nameof(container));
            _rootScope = new AutofacWebApiDependencyScope(container);
        }

        public ILifetimeScope Container { get; }

        public object GetService(Type serviceType) => _rootScope.GetService(serviceType);

        public IEnumerable<object> GetServices(Type serviceType) => _rootScope.GetServices(serviceType);

        /// <summary>
        /// Autofac.WebApi2 tags this scope for InstancePerRequest registrations, but this stub
        /// opens it untagged, so such registrations cannot be resolved through it.
        /// </summary>
        public IDependencyScope BeginScope() => new AutofacWebApiDependencyScope(Container.BeginLifetimeScope());

        public void Dispose()
        {
        }
    }
}
