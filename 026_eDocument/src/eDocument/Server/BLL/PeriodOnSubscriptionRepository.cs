/*
 * Reads the periods of a subscription and picks the one that covers a given date.
 */
using eDocument.Api.Common;
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eDocument.Server.BLL
{
  public class PeriodOnSubscriptionRepository : IApiService
  {
    private readonly IDbFactory _dbFactory;

    public PeriodOnSubscriptionRepository(IDbFactory dbFactory)
    {
      _dbFactory = dbFactory;
    }

    public IEnumerable<Period> GetBySubscriptionId(Guid subscriptionId)
    {
      using (PriroroContext context = _dbFactory.CreateDbContext())
      {
        var list = context.Periods.Where(p => p.SubscriptionId == subscriptionId).ToList();
        return list;
      }
    }

    public Period GetCurrentPeriodBySubscriptionIdAndDate(Guid subscriptionId, DateTime nowDate)
    {
      using (PriroroContext context = _dbFactory.CreateDbContext())
      {
        // All periods of the subscription are loaded and tested in memory with inclusive bounds,
        // so a date equal to StopDate still matches. The first covering period in the returned
        // order wins; null means no period covers the date.
        var list = context.Periods.Where(p => p.SubscriptionId == subscriptionId).ToList();
        if (list.Count > 0)
        {
          foreach (var period in list)
          {
            if ((nowDate >= period.StartDate) && (nowDate <= period.StopDate))
            {
              return period;
            }
          }
        }

        return null;
      }
    }
  }
}
