/*
 * Collects Autofac registration callbacks and replays them in order into a new ContainerBuilder,
 * building the container lazily on the first lifetime-scope request and disposing it with the
 * locator. Callbacks added after the build reach only a container built later.
 */
using Autofac;
using Autofac.Builder;
using System;
using System.Collections.Generic;

namespace eDocument.Vault.Common
{
    public class VaultServiceLocator : IDisposable
    {
        private readonly List<Action<ContainerBuilder>> _registrations;
        private IContainer _container;

        public VaultServiceLocator()
        {
            _registrations = new List<Action<ContainerBuilder>>();
        }

        public void Dispose()
        {
            _container?.Dispose();
        }

        public void Register(Action<ContainerBuilder> registerAction)
        {
            // Null is rejected here so a missing callback fails at registration instead of during
            // the build.
            if (registerAction == null)
                throw new ArgumentNullException(nameof(registerAction));

            _registrations.Add(registerAction);
        }

        public ILifetimeScope BeginLifetimeScope()
        {
            if (_container == null)
            {
                BuildContainer();
            }

            return _container.BeginLifetimeScope();
        }

        public IContainer BuildContainer()
        {
            var builder = new ContainerBuilder();

            foreach (var reg in _registrations)
                reg.Invoke(builder);

            _container = builder.Build(ContainerBuildOptions.None);
            return _container;
        }
    }
}
