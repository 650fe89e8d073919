/*
 * Looks up a template's display name for a culture in the database's template-name table, and
 * falls back to the template's own Name. The culture is normalized first so it matches the stored
 * codes. One context is opened per call and disposed before returning.
 */
namespace eDocument.Api.Core.Handlers.Resources
{
    using System.Linq;
    using System.Web;
    using Common;
    using eDocument.Model;
    using eDocument.Core.Actions;
    using eDocument.Core.Web;
    using Newtonsoft.Json.Linq;
    using Server.BLL;

    /// <summary>
    /// Definerer et repository for å hente templatenavn.
    /// </summary>
    public class DatabaseTemplateNameRepository : ITemplateNameRepository, IApiService
    {
        private readonly IDbFactory _dbFactory;

        public DatabaseTemplateNameRepository(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// Definerer en metode GetTemplateName for å hente ut navn på skjemaer (templates) basert på kultur.
        /// </summary>
        /// <param name="template">Template med templatenavn man ønsker.</param>
        /// <param name="culture">Ønsket kultur</param>
        /// <returns>Navn på template, hvis funnet.</returns>
        public string GetTemplateName(ITemplate template, string culture)
        {
            // A null template yields null without opening a database context.
            if (template == null)
            {
                return null;
            }

            using (var db = _dbFactory.CreateDbContext())
            {
                culture = ResourceHandler.NormalizeCulture(culture);

                // SingleOrDefault throws if more than one row exists for the same template id and
                // normalized culture.
                var foundTemplateName = db.TemplateNames.SingleOrDefault(t => t.TemplateId == template.Id && t.CultureCode == culture);

                if (foundTemplateName == null)
                {
                    return template.Name;
                }

                // A matching row with a blank name also falls back, so an empty Name stored for nb
                // still returns template.Name.
                return !string.IsNullOrWhiteSpace(foundTemplateName.Name) ? foundTemplateName.Name : template.Name;
            }
        }
    }
}
