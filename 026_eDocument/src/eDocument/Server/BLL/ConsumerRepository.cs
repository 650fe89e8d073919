/*
 * Reads customer records through short-lived, untracked contexts: by credentials, username or id,
 * by the customer that created them, and across the whole tree descending from one creator. The
 * tree walk reuses the single-level creator query, issuing one query per customer it visits.
 */
using eDocument.Api.Common;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Constants = eDocument.Server.Common.Constants;

namespace eDocument.Server.BLL
{
  public class ConsumerRepository : IConsumerRepository, IApiService
  {
    private readonly IDbFactory _dbFactory;

    public ConsumerRepository(IDbFactory dbFactory)
    {
      _dbFactory = dbFactory;
    }

    public Customer Get(string username, string password)
    {
      using (PriroroContext context = _dbFactory.CreateDbContext())
      {
        // Username and password must both match exactly; null when no customer matches.
        return context.Customers.AsNoTracking().SingleOrDefault(c => c.Username == username && c.Password == password);
      }
    }

    public Customer GetByUsername(string username)
    {
      using (PriroroContext context = _dbFactory.CreateDbContext())
      {
        return context.Customers.AsNoTracking().SingleOrDefault(c => c.Username == username);
      }
    }

    public Customer GetByCustomerId(Guid customerId)
    {
      using (PriroroContext context = _dbFactory.CreateDbContext())
      {
        return context.Customers.AsNoTracking().SingleOrDefault(c => c.Id == customerId);
      }
    }

    public IEnumerable<Customer> GetByCreatedByConsumerID(Guid createdByConsumerID)
    {
      IEnumerable<Customer> customers;
      using (PriroroContext context = _dbFactory.CreateDbContext())
      {
        // Guid.Empty means no creator filter, so every customer is returned.
        if (createdByConsumerID == Guid.Empty)
          customers = context.Customers.AsNoTracking().ToList();
        else
          customers = context.Customers.AsNoTracking().Where(c => c.CreatedByCustomerId == createdByConsumerID).ToList();
      }
      return customers;
    }

    public IEnumerable<Customer> GetAllChildConsumers(Guid parentConsumerID)
    {
      // Breadth-first walk: if A created B and B created C, starting at A gives [B, C]. The seen
      // set stops a customer from being added or queued twice, so a creation loop cannot make the
      // walk run forever; the starting customer is included only if it turns up as its own
      // descendant. Starting at Guid.Empty returns every customer, since the first query is
      // unfiltered.
      List<Customer> result = new List<Customer>();
      HashSet<Guid> seen = new HashSet<Guid>();
      Queue<Guid> pending = new Queue<Guid>();
      pending.Enqueue(parentConsumerID);
      while (pending.Count > 0)
      {
        foreach (Customer child in GetByCreatedByConsumerID(pending.Dequeue()))
        {
          if (seen.Add(child.Id))
          {
            result.Add(child);
            pending.Enqueue(child.Id);
          }
        }
      }
      return result;
    }
  }
}
