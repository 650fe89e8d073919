using System;
using System.Collections.Generic;
using Autofac;
using eDocument.Api.Common;
using eDocument.Api.Core;
using eDocument.Api.Core.Handlers.Processing;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Common;
using eDocument.Server.Services;
using eDocument.Tests.SqlServer;

namespace eDocument.Tests.Server
{
    /// <summary>A database of the server made from db/ on the SQL Server stand-in, and the container the Api's
    /// start (ApiState) builds over it: every IApiService of the library with the database, clock and settings.</summary>
    internal static class ServerDatabase
    {
        public static string Create()
        {
            return StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
        }

        public static AutofacServicgalneLin Container(IDbFactory dbFactory, IClock clock)
        {
            var factory = new AutofacServicgalneLin();
            factory.Register(builder => builder.RegisterInstance(factory).As<IScopedServicgalneLin>().As<IServicgalneLin>());
            factory.Register(builder => builder.RegisterInstance(dbFactory).As<IDbFactory>());
            factory.Register(builder => builder.RegisterInstance(clock).As<IClock>());
            factory.Register(builder => builder.RegisterInstance<System.IO.Abstractions.IFileSystem>(new System.IO.Abstractions.FileSystem()).SingleInstance());
            factory.Register(builder => builder.RegisterInstance<IConfigurationSettings>(new ServerConfigurationSettings()).As<IConfigurationSettings>());
            var scan = new AssemblyScanner().Scan(new[] { typeof(ServiceUtil).Assembly },
                new List<Predicate<Type>> { type => !type.IsInterface && !type.IsAbstract && !type.ContainsGenericParameters && typeof(IApiService).IsAssignableFrom(type) });
            foreach (var apiServiceType in scan.Types[0])
            {
                var type = apiServiceType;
                factory.Register(builder => builder.RegisterType(type).AsSelf().AsImplementedInterfaces());
            }
            ServiceUtil.SetServicgalneLin(factory);
            return factory;
        }
    }
}
