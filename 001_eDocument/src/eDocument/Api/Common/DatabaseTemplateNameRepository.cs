/*
 * Looks up a template's display name for a culture in the database's TemplateNames table. It falls
 * back to the template's own Name when no row exists or the stored name is blank, and a null
 * template yields null.
 */
using eDocument.Api.Core.Handlers;
using eDocument.Core.Actions;
using eDocument.Model;
using System.Data.Entity;
using System.Linq;

namespace eDocument.Api.Common
{
    public class DatabaseTemplateNameRepository : ITemplateNameRepository
    {
        public string GetTemplateName(ITemplate template, string culture)
        {
            if (template == null)
                return null;

            using (var ctx = new PriroroContext())
            {
                culture = ResourceHandler.NormalizeCulture(culture);
                // SingleOrDefault throws if more than one row matches the same template and
                // culture, so each pair is expected to be unique.
                var tn = ctx.TemplateNames.SingleOrDefault(t => t.TemplateId == template.Id && t.CultureCode == culture);
                if (tn == null)
                    return template.Name;

                if (!string.IsNullOrWhiteSpace(tn.Name))
                    return tn.Name;

                return template.Name;
            }
        }
    }
}
