/*
 * Serves a status report and a manual trigger for the workflow timeout check. GetStatus builds one
 * JSON object from three parts: the executing assembly's informational version, a database probe
 * under "db" and the referenced assemblies under "assemblies". Each probe writes its own property,
 * logs and returns true when it fails. Any failure turns the reply into 500, and the collected
 * JSON is still sent with it. TriggerTimeout runs the timeout job once and synchronously, inside
 * its own lifetime scope of the global service locator.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using System.Web.Http;
using Common.Logging;
using eDocument.Api.Filters;
using WorkflowTimeoutChecker = eDocument.Server.WorkflowTimeoutScheduler.WorkflowTimeoutCheckerJob;
using eDocument.Server;
using eDocument.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Controllers
{
    public class StatusController : ApiController
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(StatusController).FullName);

        [AcceptVerbs("GET")]
        [Route("status")]
        [CacheControl(false)]
        public HttpResponseMessage GetStatus()
        {
            var json = new JObject();
            var versionAttribute = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyInformationalVersionAttribute>();
            if (versionAttribute != null)
            {
                json.Add(new JProperty("version", versionAttribute.InformationalVersion));
            }
            else
            {
                // Without the attribute the report still carries a version key, so readers always
                // find one.
                json.Add(new JProperty("version", "NOT FOUND"));
            }

            bool failure = DbInfo(json);
            // AssembliesInfo comes first in the expression so it runs even when the database probe
            // already failed; with failure first, || would skip it.
            failure = AssembliesInfo(json) || failure;


            // Either failure gives 500 with the same JSON body, and that body shows which part
            // failed.
            return Request.CreateResponse(failure ? HttpStatusCode.InternalServerError : HttpStatusCode.OK, json);
        }

        [AcceptVerbs("GET")]
        [Route("timeout")]
        [CacheControl(false)]
        public HttpResponseMessage TriggerTimeout()
        {
            // trigger workflow timeout manually, so long-running processes do not run constantly in the background
            using (var scope = Global.State.ServiceLocator.BeginLifetimeScope())
            {
                // The job gets the flow handler and model repository from the scope and the
                // database factory from global state; leaving the using block disposes what the
                // scope resolved.
                var workflowChecker = new WorkflowTimeoutChecker(scope.Resolve<eDocument.Server.BLL.Flow.FlowHandler>(), Global.State.DbFactory, scope.Resolve<eDocument.Server.BLL.AbstractionLayer.ICoreModelRepository>());
                // The job's task is awaited by blocking, so the HTTP call returns only after the
                // whole check has run; null is passed as Execute's argument.
                workflowChecker.Execute(null).GetAwaiter().GetResult();
            }
            return Request.CreateResponse(HttpStatusCode.OK);
        }


        private static bool AssembliesInfo(JObject json)
        {
            bool error = false;
            try
            {
                var assemblies = BuildManager.GetReferencedAssemblies().Cast<Assembly>();
                var esAssemblies = new JArray();
                var otherAssemblies = new JArray();
                // The arrays are attached to the JSON before they are filled, so the entries added
                // below show up in the response in place.
                json.Add(new JProperty("assemblies", new JObject(new JProperty("belbeVex", esAssemblies), new JProperty("other", otherAssemblies))));
                var sorted = assemblies.OrderBy(a => a.FullName);
                // Names starting with "belbeVex" go to the first list as name plus informational
                // version when the attribute exists; all others are listed by full name, and both
                // lists are ordered by full name.
                var esAssemblies2 = sorted.Where(a => a.FullName.StartsWith("belbeVex"));
                var otherAssemblies2 = sorted.Where(a => !a.FullName.StartsWith("belbeVex"));
                foreach (var esAssembly in esAssemblies2)
                {
                    var versionAttribute = esAssembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
                    if (versionAttribute != null)
                        esAssemblies.Add(string.Format("{0} {1}", esAssembly.GetName().Name, versionAttribute.InformationalVersion));
                    else
                        esAssemblies.Add(esAssembly.FullName);
                }

                foreach (var otherAssembly in otherAssemblies2)
                {
                    otherAssemblies.Add(otherAssembly.FullName);
                }
            }
            catch (Exception ex)
            {
                // The exception message is reported, and returning true makes GetStatus answer
                // 500.
                json.Add(new JProperty("assemblies", ex.Message));
                error = true;
                Log.Error("Failed to log assembly versions: " + ex.Message, ex);
            }

            return error;
        }

        private static bool DbInfo(JObject json)
        {
            bool error = false;
            try
            {
                using (var db = new PriroroContext())
                {
                    // Any() forces a real query, so a connection or schema error surfaces here
                    // rather than when the context is created.
                    db.Customers.Any();
                    json.Add(new JProperty("db", "OK"));
                }
            }
            catch (Exception ex)
            {
                json.Add(new JProperty("db", ex.Message));
                error = true;
                Log.Error("Failed to start db connection: " + ex.Message, ex);
            }

            return error;
        }
    }
}
