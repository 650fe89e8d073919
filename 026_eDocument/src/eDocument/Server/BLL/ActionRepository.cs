/*
 * Reads actions from the database, each call opening its own context from the injected factory and
 * disposing it before returning. Results are untracked and turned into lists inside the using
 * block, so callers get detached objects that stay usable after the context is gone.
 */
using eDocument.Api.Common;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace eDocument.Server.BLL
{
  internal class ActionRepository : IActionRepository, IApiService
  {
    private readonly IDbFactory _dbFactory;

    public ActionRepository(IDbFactory dbFactory)
    {
      _dbFactory = dbFactory;
    }

    public IEnumerable<global::eDocument.Model.Action> GetByCustomerId(Guid customerId)
    {
      using (PriroroContext context = _dbFactory.CreateDbContext())
      {
        // Sorted by name; an unknown customer yields an empty list rather than null.
        return context.Actions.AsNoTracking().Where(a => a.CustomerId == customerId).OrderBy(a => a.Name).ToList();
      }
    }

    public global::eDocument.Model.Action GetByActionId(Guid actionId)
    {
      using (PriroroContext context = _dbFactory.CreateDbContext())
      {
        return context.Actions.AsNoTracking().SingleOrDefault(a => a.Id == actionId);
      }
    }

    public IEnumerable<global::eDocument.Model.Action> GetActionsByProcessId(Guid processId)
    {
      using (PriroroContext context = _dbFactory.CreateDbContext())
      {
        // Joins through the process link table so actions come back in the link's Sequence order;
        // an action linked to the same process twice appears twice.
        var actions = from action in context.Actions.AsNoTracking()
                      join actionOnProcess in context.ActionOnProcesses.AsNoTracking()
                        on action.Id equals actionOnProcess.ActionId
                      where actionOnProcess.ProcessId == processId
                      orderby actionOnProcess.Sequence
                      select action;
        return actions.ToList();
      }
    }
  }
}
