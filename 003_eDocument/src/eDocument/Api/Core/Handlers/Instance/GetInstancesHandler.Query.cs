using eDocument.Model;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace eDocument.Api.Core.Handlers.Instance
{
    public partial class GetInstancesHandler
    {
        /// <summary>
        /// The user's instances that are not deleted, each with its customer, template, period and
        /// the user's newest task on it, newest instance first.
        /// </summary>
        private async Task<List<ListInstance>> GetInstancesHelperAsync(string username)
        {
            using (var db = _dbFactory.CreateDbContext())
                return await UserInstances(db, username).OrderByDescending(i => i.Instance.CreatedOn).ToListAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The user's instances that are not deleted, each with its customer, template, period and
        /// the user's newest task on it (GetInstanceInfoHandler narrows it to one).
        /// </summary>
        internal static IQueryable<ListInstance> UserInstances(PriroroContext db, string username)
        {
            return from instance in db.Instances.AsNoTracking()
                            join submitUser in db.SubmitUsers on instance.SubmitUserId equals submitUser.Id
                            join customer in db.Customers on instance.CustomerId equals customer.Id
                            join version in db.TemplateVersions on instance.TemplateVersionId equals version.Id
                            join template in db.Templates on version.TemplateId equals template.Id
                            join period in db.Periods on instance.PeriodId equals period.Id into periods
                            from period in periods.DefaultIfEmpty()
                            where submitUser.Username == username && !instance.IsDeleted
                            select new ListInstance
                            {
                                Instance = instance,
                                Customer = customer,
                                Template = template,
                                Period = period,
                                NewestSubtask = (from task in db.InstanceTasks
                                                 join taskUser in db.SubmitUsers on task.SubmitUserId equals taskUser.Id
                                                 where task.RootInstanceId == instance.Id && taskUser.Username == username && !task.IsDeleted
                                                 orderby task.CreatedOn descending
                                                 select task).FirstOrDefault()
                            };
        }
    }
}
