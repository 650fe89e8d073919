using System;

namespace eDocument.Api.Common
{
    /// <summary>
    /// A scope of the API's container: services resolved from it live as long as the scope.
    /// </summary>
    public interface IScopedServiceLocator : IDisposable
    {
        /// <summary>
        /// Gives null when T is not registered.
        /// </summary>
        T Resolve<T>() where T : class;

        object Resolve(Type type);

        IScopedServiceLocator BeginLifetimeScope();
    }

    /// <summary>
    /// The API's container itself.
    /// </summary>
    public interface IServiceLocator : IScopedServiceLocator
    {
    }
}
