/*
 * Loads every .resx file named after a base name into per-culture resource sets, and looks up
 * strings with fallback keys and parent-culture fallback. The file list comes from a scan of the
 * application base directory and, inside a web request, is cached in the HTTP cache per base name.
 * A static part reads PDF texts from the database resource tables and prefers a customer's own
 * values.
 */
namespace eDocument.Api.Core.Handlers.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using eDocument.Model;
    using System.Globalization;
    using System.IO;
    using System.Resources;
    using System.Text.RegularExpressions;
    using System.Web;

    public class ResourceManager
    {
        /// <summary>
        /// Maps each culture to its loaded resource set; it stays null when no files were found,
        /// which makes Get return null.
        /// </summary>
        private readonly Dictionary<CultureInfo, ResourceSet> _resources;
        private readonly bool _hasCheckedForFiles;

        public Dictionary<CultureInfo, ResourceSet> Resources => _resources;

        public ResourceManager(string resourceBaseName)
        {
            if (_hasCheckedForFiles)
            {
                return;
            }

            string[] resourceFiles = null;
            // The key is per base name, e.g. "ResourceFiles(TemplateNames)", so different base
            // names keep separate lists.
            var cacheKey = $"ResourceFiles({resourceBaseName})";

            if (HttpContext.Current != null)
            {
                 resourceFiles = (string[]) HttpContext.Current.Cache[cacheKey];
            }

            // An empty cached array counts as a miss, so a base name with no files is rescanned on
            // every construction; outside a web request the scan always runs.
            if (resourceFiles == null || resourceFiles.Length == 0)
            {
                var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;

                if (!baseDirectory.EndsWith("\\"))
                {
                    baseDirectory += "\\";
                }

                // Recursive search for files that start with the base name, e.g.
                // TemplateNames.resx and TemplateNames.nb-NO.resx in any subfolder.
                resourceFiles = Directory.GetFiles(baseDirectory, $"{resourceBaseName}*.resx", SearchOption.AllDirectories);

                if (HttpContext.Current != null)
                {
                    HttpContext.Current.Cache[cacheKey] = resourceFiles;
                }
            }

            _hasCheckedForFiles = true;
            if (resourceFiles.Length == 0)
            {
                return;
            }

            _resources = new Dictionary<CultureInfo, ResourceSet>();
            // Captures the segment between the base name and .resx as the culture:
            // TemplateNames.nb-NO.resx gives nb-NO, while TemplateNames.resx does not match and is
            // stored as invariant.
            var fileNameRegex = new Regex("^" + resourceBaseName + "\\.(?<culture>[^\\.]+)\\.resx$", RegexOptions.IgnoreCase);

            foreach (var file in resourceFiles)
            {
                var matchCollection = fileNameRegex.Matches(Path.GetFileName(file));
                var enumerator = matchCollection.GetEnumerator();
                var resXResourceSet = new ResXResourceSet(file);
                var culture = CultureInfo.InvariantCulture;
                if (enumerator.MoveNext() && enumerator.Current != null)
                {
                    culture = new CultureInfo(((Match) enumerator.Current).Result("${culture}"));
                }

                // Files that resolve to the same culture, including any glob match that fails the
                // pattern, overwrite earlier entries, so the last one found wins.
                _resources[culture] = resXResourceSet;
            }
        }

        public string Get(string key, CultureInfo culture, params string[] fallbackKeys)
        {
            if (_resources == null)
            {
                return null;
            }

            if (_resources.ContainsKey(culture))
            {
                var text = _resources[culture].GetString(key);
                // Fallback keys are tried in order, in the same culture only, until one gives a
                // non-empty text.
                if (string.IsNullOrEmpty(text) && fallbackKeys != null && fallbackKeys.Length != 0)
                {
                    var enumerator = fallbackKeys.GetEnumerator();
                    while (string.IsNullOrEmpty(text) && enumerator.MoveNext())
                    {
                        text = _resources[culture].GetString((string) enumerator.Current);
                    }
                }

                // The invariant culture ends the walk and returns whatever it found, even an empty
                // text.
                if (culture == CultureInfo.InvariantCulture || !string.IsNullOrEmpty(text))
                {
                    return text;
                }

                // Example: nb-NO without the key moves to nb, then to invariant, before returning
                // null.
                return Get(key, culture.Parent, fallbackKeys);
            }

            if (culture != CultureInfo.InvariantCulture)
            {
                return Get(key, culture.Parent, fallbackKeys);
            }

            return null;
        }

        /// <summary>
        /// The texts of the PDF (page numbers, contact and submit labels) by key, in the culture's
        /// language from the database resources: the customer's own text where it has one, else the
        /// base text.
        /// </summary>
        public static Dictionary<string, string> GetPdfTexts(string culture, Guid customerId, IDbFactory dbFactory)
        {
            var language = GetLanguage(culture);
            using (var db = dbFactory.CreateDbContext())
            {
                // Joins each value to its key and culture, keeping the base values plus the given
                // customer's values for the mapped language; ToList runs the query before the
                // grouping, which happens in memory.
                var values = (from value in db.ResourceValue.AsNoTracking()
                              join key in db.ResourceKey on value.ResourceKeyId equals key.Id
                              join resourceCulture in db.ResourceCulture on value.ResourceCultureId equals resourceCulture.Id
                              where resourceCulture.Value == language && (value.IsBaseValue || value.CustomerId == customerId)
                              select new { key.Key, value.Value, value.IsBaseValue }).ToList();
                // For each key the customer's non-empty value wins, else the base value, else any
                // row: with base "Side" and an empty customer value, the result is "Side".
                return values.GroupBy(v => v.Key)
                    .ToDictionary(g => g.Key, g => (g.FirstOrDefault(v => !v.IsBaseValue && !string.IsNullOrEmpty(v.Value)) ?? g.FirstOrDefault(v => v.IsBaseValue) ?? g.First()).Value);
            }
        }

        /// <summary>
        /// Same mapping as ResourceHandler.GetLanguage, except that se-no also maps to se here.
        /// </summary>
        private static string GetLanguage(string culture)
        {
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

            if (culture.ToLower() == "se-no")
            {
                return "se";
            }

            return culture.ToLower();
        }
    }
}
