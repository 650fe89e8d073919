using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using eDocument.Core.Actions;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Api.Common;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Instance
{
    /// <summary>
    /// One of the user's instances as the instance list shows it (GetInstancesHandler.GetInstanceJson).
    /// </summary>
    public class GetInstanceInfoHandler : IApiService
    {
        private readonly ITemplateNameRepository _templateNameRepository;
        private readonly IDbFactory _dbFactory;

        public GetInstanceInfoHandler(ITemplateNameRepository templateNameRepository, IDbFactory dbFactory)
        {
            _templateNameRepository = templateNameRepository;
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// The signed-in user's instance of the customer with the reference number, submitted or
        /// saved as asked; 404 when the user has no such instance.
        /// </summary>
        public async Task<Result<JObject>> GetInfo(string customerUsername, ApiUser apiUser, string refId, bool submitted, string culture)
        {
            if (apiUser == null) return new Result<JObject>(HttpStatusCode.Unauthorized, ApiUserAuthorizeHandler.NoTokenMessage);
            var username = apiUser.IdHashed;
            using (var db = _dbFactory.CreateDbContext())
            {
                var query = from instance in db.Instances.AsNoTracking()
                            join submitUser in db.SubmitUsers on instance.SubmitUserId equals submitUser.Id
                            join customer in db.Customers on instance.CustomerId equals customer.Id
                            join version in db.TemplateVersions on instance.TemplateVersionId equals version.Id
                            join template in db.Templates on version.TemplateId equals template.Id
                            join period in db.Periods on instance.PeriodId equals period.Id into periods
                            from period in periods.DefaultIfEmpty()
                            where instance.RefId == refId && customer.Username == customerUsername && submitUser.Username == username
                                  && instance.IsSubmitted == submitted && !instance.IsDeleted
                            select new GetInstancesHandler.ListInstance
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
                var found = await query.FirstOrDefaultAsync().ConfigureAwait(false);
                if (found == null) return new Result<JObject>(HttpStatusCode.NotFound, $"Instance '{refId}' not found");
                return new Result<JObject>(GetInstancesHandler.GetInstanceJson(found, culture, _templateNameRepository));
            }
        }
    }
}
