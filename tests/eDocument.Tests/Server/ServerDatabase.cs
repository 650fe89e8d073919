using System.IO.Abstractions;
using System.Linq;
using System.Reflection;
using eDocument.Api.Core;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Common;
using eDocument.Server.Services;
using eDocument.Tests.SqlServer;

namespace eDocument.Tests.Server
{
    /// <summary>A database of the server made from db/ on the SQL Server stand-in, and the container the server's
    /// start builds over it (ApiState over the library's IApiService types, handed to ServiceUtil).</summary>
    internal static class ServerDatabase
    {
        public static string Create()
        {
            return StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
        }

        public static ApiState Container(IDbFactory dbFactory, IClock clock)
        {
            var state = new ApiState(dbFactory, new ServerConfigurationSettings(), new FileSystem(), clock, new[] { typeof(ServiceUtil).Assembly }, true);
            ServiceUtil.SetServiceLocator(state.ServiceLocator);
            return state;
        }

        /// <summary>ServiceUtil.GenericService for the named handler of the library, as the services call it.</summary>
        public static TResponse GenericService<TRequest, TResponse>(string handler, TRequest request)
        {
            var method = typeof(ServiceUtil).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .Single(m => m.Name == "GenericService" && m.GetParameters().Length == 1)
                .MakeGenericMethod(typeof(TRequest), typeof(TResponse), typeof(ServiceUtil).Assembly.GetType("eDocument.Server.BLL.AbstractionLayer." + handler, true));
            try { return (TResponse)method.Invoke(null, new object[] { request }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }
    }
}
