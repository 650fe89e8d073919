using System.Collections.Generic;
using System.Linq;
using eDocument.Integration.DifiSignering;
using eDocument.Model;

namespace eDocument.Api
{
    /// <summary>
    /// The organisations whose portal signing jobs the poller asks about: the customers of instances with a sign
    /// job that is neither completed nor failed.
    /// </summary>
    public sealed class DbDifiSignCustomerRepository : SignPoller.ICustomerRepository
    {
        public IEnumerable<string> GetOrgs()
        {
            using (var db = new PriroroContext())
            {
                return (from job in db.DifiSignJobs
                        where !job.IsCompleted && !job.IsError
                        join instance in db.Instances on job.InstanceId equals instance.Id
                        join customer in db.Customers on instance.CustomerId equals customer.Id
                        where customer.OrgNo != null
                        select customer.OrgNo).Distinct().ToList();
            }
        }
    }
}
