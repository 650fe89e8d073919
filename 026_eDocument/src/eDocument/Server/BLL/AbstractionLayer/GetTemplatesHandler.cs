/*
 * Lists the calling consumer's own published templates that have no TemplateRepositoryUrl, ordered
 * by name, and unless SkipSubscribedTemplates is set, adds the templates the consumer subscribes
 * to. Both sets become list items, and duplicates by template id keep the first, so a template
 * both owned and subscribed appears once as the owner's item.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using eDocument.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Common.Logging;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class GetTemplatesHandler : Handler<GetTemplatesRequest, GetTemplatesResponse>
    {
        private readonly SubscribedTemplateRepository _subscribedTemplateRepositoryBll;
        private static readonly ILog Log = LogManager.GetLogger(typeof(GetTemplatesHandler));

        public GetTemplatesHandler(SubscribedTemplateRepository subscribedTemplateRepositoryBll)
        {
            _subscribedTemplateRepositoryBll = subscribedTemplateRepositoryBll;
        }

        public override GetTemplatesResponse Process(GetTemplatesRequest request)
        {
            using var context = DbFactory.CreateDbContext();

            Log.Debug("SubscriberConsumerID not specified");

            var subscribedRepo = _subscribedTemplateRepositoryBll;
            Log.Debug("Category not specified");

            var publishedTemplates = context.Templates
                .Where(t => t.CustomerId == Consumer.Id && t.IsPublished && t.TemplateRepositoryUrl == null)
                .OrderBy(t => t.Name)
                .ToList()
                .Select(x => ConvertToTemplateListItem(x));

            // The published list is materialized here; the Count in the debug log enumerates
            // publishedTemplates again.
            var templates = publishedTemplates.ToList().AsEnumerable();

            var subscribedTemplates = (List<eDocumentTemplateListItem>)null;
            if (!request.SkipSubscribedTemplates)
            {
                var subTemplates = subscribedRepo.GetBySubscribedByConsumerID(Consumer.Id).Select(x => ConvertToTemplateListItem(x));
                subscribedTemplates = new List<eDocumentTemplateListItem>(subTemplates);
                // GroupBy keeps groups in order of first appearance, so own templates stay first
                // and by name, followed by the remaining subscribed ones.
                templates = templates.Concat(subscribedTemplates).GroupBy(t => t.eDocumentTemplateID).Select(g => g.First());
            }

            Response.Templates = templates.ToArray();
            // The subscribed count is null, and logs empty, when subscribed templates were
            // skipped.
            Log.Debug($"Published templates: {publishedTemplates.Count()}. Subscribed templates: {subscribedTemplates?.Count()}");
            Success();
            return Response;
        }

        /// <summary>
        /// FormID and ShortName are both taken from the template's FormId.
        /// </summary>
        private static eDocumentTemplateListItem ConvertToTemplateListItem(Template x)
        {
            return new eDocumentTemplateListItem
            {
                FormID = x.FormId,
                Name = x.Name,
                CreatedOn = x.CreatedOn,
                eDocumentTemplateID = x.Id,
                ShortName = x.FormId,
                UploadedByConsumerID = x.CustomerId
            };
        }
    }
}
