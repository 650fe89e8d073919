/*
 * Wraps an Autofac ContainerBuilder. Registrations go through the ContainerBuilder property, and
 * the container is built either by BuildContainer or on the first BeginLifetimeScope. From then
 * on, every BeginLifetimeScope call opens a new child scope.
 */
using Autofac;

namespace eDocument.Vapour
{
    public class VapourServiceLocator
    {
        private readonly ContainerBuilder _containerBuilder;

        private IContainer _container;

        public VapourServiceLocator()
        {
            _containerBuilder = new ContainerBuilder();
        }

        public ContainerBuilder ContainerBuilder => _containerBuilder;

        public ILifetimeScope BeginLifetimeScope()
        {
            // Building lazily lets callers skip BuildContainer; registrations added after the
            // build are not part of this container.
            if (_container == null)
                _container = _containerBuilder.Build();

            return _container.BeginLifetimeScope();
        }

        public void BuildContainer()
        {
            _container = _containerBuilder.Build();
        }
    }
}
