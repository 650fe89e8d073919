/*
 * Looks up which process ids are linked to a template, a subscription or a destination system,
 * with one method for each link table. Each call opens its own database context, keeps only rows
 * that have a process id, and returns the ids as an array. The array is empty when nothing
 * matches. Each call is independent, so no order of calls is needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Model;

namespace eDocument.Server.BLL.Processing
{
  internal sealed class DatabaseProcessResolverSource : IProcessResolverSource, IApiService
  {
    private readonly IDbFactory _dbFactory;

    public DatabaseProcessResolverSource(IDbFactory dbFactory)
    {
      _dbFactory = dbFactory;
    }

    public Guid[] GetProcessIDByTemplateID(Guid templateId)
    {
      var processIds = new List<Guid>();

      using (var db = _dbFactory.CreateDbContext())
      {
        // Rows without a process id are filtered out in the query itself, so only linked processes
        // reach the loop.
        var processOnTemplates = db.ProcessOnTemplate.Where(p => p.TemplateId == templateId && p.ProcessId != null);

        foreach (ProcessOnTemplate pot in processOnTemplates)
        {
          processIds.Add(pot.ProcessId);
        }
      }

      return processIds.ToArray();
    }

    public Guid[] GetProcessIDBySubscriptionID(Guid subscriptionId)
    {
      var processIds = new List<Guid>();

      using (var db = _dbFactory.CreateDbContext())
      {
        var processOnSubscriptions = db.ProcessesOnSubscriptions.Where(p => p.SubscriptionId == subscriptionId && p.ProcessId != null);

        foreach (global::eDocument.Model.ProcessOnSubscription pot in processOnSubscriptions)
        {
          // ProcessId is nullable on this entity, so the value is unwrapped before it is added to
          // the list of Guids.
          if (pot.ProcessId.HasValue)
            processIds.Add(pot.ProcessId.Value);
        }
      }

      return processIds.ToArray();
    }

    public Guid[] GetProcessIDByDestinationSystemID(Guid destinationSystemId)
    {
      var processIds = new List<Guid>();

      using (var db = _dbFactory.CreateDbContext())
      {
        var processOnDestinationSystems = db.ProcessesOnDestinationSystems.Where(p => p.DestinationSystemId == destinationSystemId && p.ProcessId != null);

        foreach (ProcessOnDestinationSystem pot in processOnDestinationSystems)
        {
          processIds.Add(pot.ProcessId);
        }
      }

      return processIds.ToArray();

    }
  }
}
