/*
 * Declares an API service that keeps a template-name repository, a database factory and a clock
 * from its constructor, together with its nested data shapes. These are an options type (culture
 * plus a flag for filling categories with templates), a caption paired with its template list, a
 * result wrapping a JObject with a list of those pairs, and a private type linking a category id
 * to one template's details.
 */
using System;
using System.Collections.Generic;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers;
using eDocument.Core.Actions;
using eDocument.Core.Web;
using eDocument.Model;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Category
{
    public sealed class GetCategoriesHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;
        private readonly ITemplateNameRepository _templateResourceManager;
        private readonly IClock _clock;

        /// <summary>
        /// Each dependency is stored in a readonly field, so it stays fixed for the handler's
        /// lifetime.
        /// </summary>
        public GetCategoriesHandler(ITemplateNameRepository templateResourceManager, IDbFactory dbFactory, IClock clock)
        {
            _templateResourceManager = templateResourceManager;
            _dbFactory = dbFactory;
            _clock = clock;
        }

        public sealed class Options
        {
            public string Culture { get; set; }

            public bool FillCategoriesWithTemplates { get; set; }
        }

        public class CategoryWithTemplates
        {
            /// <summary>
            /// Only this assembly can create instances. Templates starts empty and has a private
            /// setter, so callers fill the list rather than replace it.
            /// </summary>
            internal CategoryWithTemplates()
            {
                Templates = new List<global::eDocument.Model.Template>();
            }
            public List<global::eDocument.Model.Template> Templates { get; private set; }
            public string Caption { get; set; }
        }

        public class Result : eDocument.Api.Core.Handlers.Result<JObject>
        {
            /// <summary>
            /// The constructor leaves this unassigned, so it is null until code in this assembly
            /// sets it.
            /// </summary>
            public List<CategoryWithTemplates> CategoriesWithTemplates { get; internal set; }

            internal Result(JObject result) : base(result)
            {
            }
        }

        /// <summary>
        /// Each instance pairs one category id with one template's id, name, form id and model
        /// object.
        /// </summary>
        class CategoryTemplate
        {
            public Guid CategoryId { get; set; }
            public string TemplateName { get; set; }

            public string TemplateFormId { get; set; }

            public Guid TemplateId { get; set; }

            public global::eDocument.Model.Template Template { get; set; }
        }
    }
}
