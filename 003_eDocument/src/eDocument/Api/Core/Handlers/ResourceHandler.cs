/*
 * Small static helpers for culture strings.
 */
using eDocument.Core.Actions;

namespace eDocument.Api.Core.Handlers
{
    public sealed class ResourceHandler
    {
        public static string GetLanguage(string culture)
        {
            // Comparisons ignore case. Blank, "nb-no", "no" and "nb" give "nb"; "nn-no" and "nn"
            // give "nn"; "en-us" and "en" give "en". Anything else comes back lowercased, so
            // "sv-SE" becomes "sv-se".
            if (string.IsNullOrWhiteSpace(culture) || culture.ToLower() == "nb-no" || culture.ToLower() == "no" || culture.ToLower() == "nb") return "nb";
            if (culture.ToLower() == "nn-no" || culture.ToLower() == "nn") return "nn";
            if (culture.ToLower() == "en-us" || culture.ToLower() == "en") return "en";

            return culture.ToLower();
        }

        public static string NormalizeCulture(string culture)
        {
            return ActionTextReplacer.NormalizeCulture(culture);
        }
    }
}
