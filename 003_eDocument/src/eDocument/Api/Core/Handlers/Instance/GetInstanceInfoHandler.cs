using eDocument.Core.Actions;
using eDocument.Model;
using eDocument.Api.Common;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Instance
{
    /// <summary>
    /// Holds a template name repository and database factory but exposes no handler methods.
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
        
    }
}
