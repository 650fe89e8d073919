/*
 * Serves a GET "status" endpoint that returns indented JSON with this assembly's informational
 * version, the outcome of a trial database query, and the names and versions of referenced
 * assemblies. Each probe adds its own property to one shared JObject and returns true on failure.
 * The flags are OR-ed, so any failure turns the response into HTTP 500 while still sending the
 * body with the error text.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Web.Compilation;
using System.Web.Http;
using Common.Logging;
using eDocument.Vault.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Vault.Controllers
{
  public class StatusController : ApiController
  {
    private static readonly ILog
      Log = LogManager.GetLogger(typeof(StatusController).FullName);

    [AcceptVerbs("GET")]
    [Route("status")]
    public HttpResponseMessage GetStatus()
    {
      var json = new JObject();

      // GetExecutingAssembly is the assembly holding this controller, so the reported version is
      // this assembly's own.
      var attr = Assembly
        .GetExecutingAssembly()
        .GetCustomAttribute<AssemblyInformationalVersionAttribute>();
      if (attr != null)
        json.Add(new JProperty("version", attr.InformationalVersion));
      else
        json.Add(new JProperty("version", "NOT FOUND"));

      bool internalServerError = DbInfo(json);
      // AssembliesInfo is called first in the OR, so it still runs after a database failure;
      // writing the flag first would short-circuit it and leave "assemblies" out of the JSON.
      internalServerError = AssembliesInfo(json) || internalServerError;

      var jsonString = json.ToString(Formatting.Indented);

      var code = internalServerError ? HttpStatusCode.InternalServerError : HttpStatusCode.OK;

      var response = Request.CreateResponse(code);
      response.Content = new StringContent(jsonString, Encoding.UTF8, "application/json");
      return response;
    }

    private static bool AssembliesInfo(JObject json)
    {
      bool internalServerError = false;
      try
      {
        // The cast is needed because the referenced-assembly collection is not generic.
        var ssasrefs = BuildManager.GetReferencedAssemblies().Cast<Assembly>();
        var eArr = new JArray();
        var nonEArr = new JArray();
        json.Add(new JProperty("assemblies",
          new JObject(
            new JProperty("belbeVex", eArr),
            new JProperty("other", nonEArr))));

        var orderedSsas = ssasrefs.OrderBy(a => a.FullName);
        // Both filters are deferred queries over the sorted sequence, so each loop below sorts it
        // again.
        var es = orderedSsas.Where(a => a.FullName.StartsWith("belbeVex"));
        var nonEs = orderedSsas.Where(a => !a.FullName.StartsWith("belbeVex"));

        foreach (var a in es)
        {
          var infoAttr = a.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
          // For example, this gives "Name 1.2.3" when the attribute exists, and the full assembly
          // name when it does not.
          if (infoAttr != null)
            eArr.Add(string.Format("{0} {1}", a.GetName().Name, infoAttr.InformationalVersion));
          else
            eArr.Add(a.FullName);
        }

        foreach (var a in nonEs)
        {
          nonEArr.Add(a.FullName);
        }
      }
      catch (Exception ex)
      {
        json.Add(new JProperty("assemblies", ex.Message));
        internalServerError = true;
        Log.Error("Failed to log assembly versions: " + ex.Message, ex);
      }

      return internalServerError;
    }

    private static bool DbInfo(JObject json)
    {
      bool internalServerError = false;
      try
      {
        using (var db = new Db())
        {
          // The result is never used. Any() only forces a real round trip, so only success or an
          // exception matters.
          var hasCusts = db.Customers.Any();
          json.Add(new JProperty("db", "OK"));
        }
      }
      catch (Exception ex)
      {
        // With no inner exception the null-conditional gives null, so the message ends in " - ".
        var msg = "Failed to start db connection: " + ex.Message + " - " + ex.InnerException?.Message;

        json.Add(new JProperty("db", msg));
        internalServerError = true;
        Log.Error(msg, ex);
      }

      return internalServerError;
    }
  }
}
