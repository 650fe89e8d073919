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
                var query = GetInstancesHandler.UserInstances(db, username)
                    .Where(i => i.Instance.RefId == refId && i.Customer.Username == customerUsername && i.Instance.IsSubmitted == submitted);
                var found = await query.FirstOrDefaultAsync().ConfigureAwait(false);
                if (found == null) return new Result<JObject>(HttpStatusCode.NotFound, $"Instance '{refId}' not found");
                return new Result<JObject>(GetInstancesHandler.GetInstanceJson(found, culture, _templateNameRepository));
            }
        }
    }
}
