/*
 * Reads process rows by customer or by process ID, each call through a fresh context that is
 * disposed before the rows are returned.
 */
using eDocument.Api.Common;
using eDocument.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Server.BLL.Processing;

namespace eDocument.Server.BLL
{
    internal class ProcessRepository : IProcessRepository, IApiService
    {
        private readonly IDbFactory _dbFactory;

        public ProcessRepository(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        public IEnumerable<global::eDocument.Model.Process> GetByCustomerId(Guid customerId)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // Rows come back untracked, and the result is an empty list rather than null when
                // the customer has none.
                List<global::eDocument.Model.Process> rows = context.Processes.AsNoTracking().Where(p => p.CustomerId == customerId).ToList();
                return rows;
            }
        }

        public global::eDocument.Model.Process GetByProcessId(Guid processId)
        {
            using (PriroroContext context = _dbFactory.CreateDbContext())
            {
                // Gives null when no process has this ID and throws if more than one does; the row
                // is tracked, but its context is disposed on return.
                global::eDocument.Model.Process row = context.Processes.SingleOrDefault(p => p.Id == processId);
                return row;
            }
        }
    }
}
