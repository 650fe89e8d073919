using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Model;
using Newtonsoft.Json.Linq;
using TemplateRepository = eDocument.Server.BLL.TemplateRepository;

namespace eDocument.Api.Core.Handlers.Admin
{
    /// <summary>
    /// The source of a customer's template, as the server's template repository holds its current
    /// version: the binary (base 64) and the JSON form, either of which may be missing.
    /// </summary>
    public class GetTemplateSourceFileHandler : IApiService
    {
        private readonly TemplateRepository _templateRepository;
        private readonly IDbFactory _dbFactory;

        public GetTemplateSourceFileHandler(TemplateRepository templateRepository, IDbFactory dbFactory)
        {
            _templateRepository = templateRepository;
            _dbFactory = dbFactory;
        }

        public Task<Result<JObject>> GetTemplateSourceFile(string templateId, global::eDocument.Model.Customer customer)
        {
            if (!Guid.TryParse(templateId, out var id))
                return Task.FromResult(new Result<JObject>(HttpStatusCode.BadRequest, $"Invalid template id '{templateId}'"));

            using (var db = _dbFactory.CreateDbContext())
            {
                // Only the customer's own templates.
                if (!db.Templates.Any(t => t.Id == id && t.CustomerId == customer.Id && !t.IsDeleted))
                    return Task.FromResult(new Result<JObject>(HttpStatusCode.NotFound, $"Template '{templateId}' not found"));
            }

            var source = _templateRepository.GetTemplateSourceFile(id);
            var json = new JObject
            {
                ["binary"] = source.Binary != null ? Convert.ToBase64String(source.Binary) : null,
                ["json"] = source.Json
            };
            return Task.FromResult(new Result<JObject>(json));
        }
    }
}
