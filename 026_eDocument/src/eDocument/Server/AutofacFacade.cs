/*
 * Holds one process-wide Autofac builder and the container built from it. Initialize must run
 * first: it replaces the builder, adds modules from an optional 'autofac' config section, and
 * registers the processing, file, mail, PDF and scheduler services. RegisterType calls can then
 * add more, and the first read of Container builds and caches the container.
 */
namespace eDocument.Server
{
    using Autofac;
    using Autofac.Builder;
    using Autofac.Configuration;
    using global::Common.Logging;
    using eDocument.Core.Actions;
    using eDocument.Integration.Mail;
    using eDocument.Server.BLL;
    using eDocument.Server.BLL.AbstractionLayer;
    using eDocument.Server.BLL.Processing;
    using eDocument.Server.BLL.Processing.Actions;
    using Quartz;
    using Quartz.Impl;
    using System;
    using System.Configuration;

    internal sealed class AutofacFacade
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(AutofacFacade).FullName);

        /// <summary>
        /// Null until Initialize runs, so reading Container or calling RegisterType before
        /// Initialize fails.
        /// </summary>
        private static ContainerBuilder _builder;
        private static IContainer _container;
        /// <summary>
        /// Set when a build fails, so every later read of Container rethrows that same exception
        /// instead of building again.
        /// </summary>
        private static Exception _builderException;
        public static IContainer Container
        {
            get
            {
                if (_builderException != null)
                    throw _builderException;

                // Locking makes concurrent first reads build the container only once.
                lock (_builder)
                {
                    try
                    {
                        // Anything registered on the builder after this first build is not part of
                        // the cached container.
                        if (_container == null)
                            _container = _builder.Build();
                        return _container;
                    }
                    catch (Exception ex)
                    {
                        _builderException = ex;
                        throw;
                    }
                }
            }
        }

        public static void Initialize()
        {
            // A fresh builder drops any earlier registrations, so RegisterType calls belong after
            // this.
            _builder = new ContainerBuilder();

            var autofacConfig = ConfigurationManager.GetSection("autofac");
            if (autofacConfig != null)
            {
                Log.InfoFormat("Found section named 'autofac' in web.config. Performing autofac initialization.");
                // Config modules go in before the defaults below, and Autofac's default for a
                // service is its last registration, so these defaults win for the same service.
                _builder.RegisterModule(new ConfigurationSettingsReader("autofac"));
            }

            _builder.RegisterType<ProcessHandler>();
            _builder.RegisterType<ProcessResolver>().As<IProcessResolver>();
            _builder.RegisterType<DatabaseProcessResolverSource>().As<IProcessResolverSource>();
            _builder.RegisterType<ProcessFactory>().As<IProcessFactory>();
            _builder.RegisterType<ProcessContextFactory>().As<IProcessContextFactory>();
            _builder.RegisterType<DatabaseProcessResultPersistor>().As<IProcessResultPersistor>();
            _builder.RegisterType<ProcessRunner>().As<IProcessRunner>();
            _builder.RegisterType<Server.BLL.Process>().As<IProcessDataSource>();
            _builder.RegisterType<InstanceRepository>().As<IInstanceRepository>();
            _builder.RegisterType<FileSystemDirectory>().As<IFileSystemDirectory>();
            _builder.RegisterType<FileService>().As<IFileService>();
            _builder.RegisterType<MailDistributionListService>().As<IMailDistributionListService>();
            _builder.RegisterType<MimelioBlankett>().As<IMimelioPdfGenerator>();


            //quartz
            _builder.Register<IScheduler>(context =>
            {
                ISchedulerFactory sf = new StdSchedulerFactory();
                // Blocks on the async Quartz calls, so whoever resolves IScheduler receives a
                // scheduler that is already started.
                var instance = sf.GetScheduler().GetAwaiter().GetResult();
                instance.Start().GetAwaiter().GetResult();
                return instance;

            }).As<IScheduler>();

        }

        /// <summary>
        /// Only reaches the container if called after Initialize and before the first Container
        /// read.
        /// </summary>
        public static void RegisterType(Type type)
        {
            _builder.RegisterType(type);
        }

        public static void RegisterType<TImpl, TInterface>() where TImpl : class where TInterface : class
        {
            _builder.RegisterType<TImpl>().As<TInterface>();
        }
    }
}
