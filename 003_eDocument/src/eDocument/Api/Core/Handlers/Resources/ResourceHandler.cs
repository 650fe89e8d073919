/*
 * Static helpers that turn a culture string into a resource language code, and that normalize
 * cultures by delegating to ActionTextReplacer.
 */
namespace eDocument.Api.Core.Handlers.Resources
{
    using System;
    using Model;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Server.BLL;

    public sealed class ResourceHandler
    {
        public static string GetLanguage(string culture)
        {
            // Blank input and the nb variants map to nb, and anything unlisted is only
            // lower-cased: "EN-US" becomes "en", but "de-DE" becomes "de-de".
            if (string.IsNullOrWhiteSpace(culture) || culture.ToLower() == "nb-no" || culture.ToLower() == "no" || culture.ToLower() == "nb")
            {
                return "nb";
            }

            if (culture.ToLower() == "nn-no" || culture.ToLower() == "nn")
            {
                return "nn";
            }

            if (culture.ToLower() == "en-us" || culture.ToLower() == "en")
            {
                return "en";
            }

            return culture.ToLower();
        }

        // NB! Bug-fix (#5363) - denne må være i samsvar med eDocument.Server.BLL.Localization.LocalizationBLL::NormalizeCulture
        public static string NormalizeCulture(string culture)
        {
            return eDocument.Core.Actions.ActionTextReplacer.NormalizeCulture(culture);
        }
    }
}
