/*
 * Resolves a template's display name from the TemplateNames .resx files, keyed by the template's
 * FormId, in the requested culture or the invariant culture when none is given, and falls back to
 * the template's Name. It is marked obsolete in favour of DatabaseTemplateNameRepository.
 */
namespace eDocument.Api.Core.Handlers.Resources
{
    using System;
    using eDocument.Core.Actions;
    using System.Globalization;

    /// <summary>
    /// Reads template names by looking in the .resx-files with the template names.
    /// </summary>
    [Obsolete("SKJEMA-1371, bruk DatabaseTemplateNameRepository")]
    public class ResourceFilesTemplateNameRepository : ITemplateNameRepository
    {
        /// <inheritdoc/>
        public string GetTemplateName(ITemplate template, string culture)
        {
            if (template == null)
            {
                return null;
            }

            // Without a FormId there is no resource key, so null is returned rather than
            // template.Name.
            if (string.IsNullOrWhiteSpace(template.FormId))
            {
                return null;
            }

            // Each call builds a new ResourceManager, which loads every matching .resx file again;
            // only the list of file paths is cached.
            var resources = new ResourceManager("TemplateNames");
            var cultureInfo = CultureInfo.InvariantCulture;
            if (!string.IsNullOrWhiteSpace(culture))
            {
                cultureInfo = new CultureInfo(culture);
            }

            var templateName = resources.Get(template.FormId, cultureInfo);
            if (!string.IsNullOrWhiteSpace(templateName))
            {
                return templateName;
            }

            return template.Name;
        }
    }
}
