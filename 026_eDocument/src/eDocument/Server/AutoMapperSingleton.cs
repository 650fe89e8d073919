/*
 * Builds one shared AutoMapper Mapper. It maps server proxy types onto the matching domain model
 * types, and the domain Xsl onto the response SynchronizedXsl.
 */
using AutoMapper;
using Proxy = eDocument.Server.ServerServiceProxy;
using Domain = eDocument.Model;
using Responses = eDocument.Server.Model.Responses;

namespace eDocument.Server
{
    internal static class AutoMapperSingleton
    {
        public static Mapper Mapper { get; }

        static AutoMapperSingleton()
        {
            var config = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<Proxy.ActionOnProcess, Domain.ActionOnProcess>();
                cfg.CreateMap<Proxy.DestinationSystem, Domain.DestinationSystem>();
                cfg.CreateMap<Proxy.Process, Domain.Process>();
                cfg.CreateMap<Proxy.ProcessOnDestinationSystem, Domain.ProcessOnDestinationSystem>();
                cfg.CreateMap<Proxy.Action, Domain.Action>();
                cfg.CreateMap<Proxy.XslOnDestinationSystem, Domain.XslOnDestinationSystem>();
                // Proxy SynchronizedXsl maps into Domain.Xsl, and a separate map below takes
                // Domain.Xsl out to the response SynchronizedXsl. The two are distinct types, not
                // a reverse pair.
                cfg.CreateMap<Proxy.SynchronizedXsl, Domain.Xsl>();
                cfg.CreateMap<Proxy.ResponseItemTypeOnAction, Domain.ResponseItemTypeOnAction>();
                cfg.CreateMap<Domain.Xsl, Responses.SynchronizedXsl>();
            });

            // The CLR runs this static constructor once, before Mapper is first read, so every
            // caller shares this single instance.
            Mapper = new Mapper(config);
        }
    }
}
