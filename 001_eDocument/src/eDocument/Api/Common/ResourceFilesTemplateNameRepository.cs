/*
 * Resolves a template's display name from .resx resource files, keyed by the template's FormId,
 * with culture fallback. The repository builds a ResourceManager over files named
 * TemplateNames*.resx and asks it for the FormId in the requested culture, or in the invariant
 * culture when none is given. It returns the template's Name when no value is found.
 * ResourceManager scans the application base directory recursively for matching files and keeps
 * the file list in the ASP.NET cache when a request is in progress. It loads each file into a
 * ResourceSet indexed by the culture parsed from the file name, and Get walks up the parent
 * cultures until a value turns up.
 */
using Brevity;
using eDocument.Core.Actions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;
using System.Web;

namespace eDocument.Api.Common
{
    [Obsolete("SKJEMA-1371, bruk DatabaseTemplateNameRepository")]
    public class ResourceFilesTemplateNameRepository : ITemplateNameRepository
    {
        public string GetTemplateName(ITemplate template, string culture)
        {
            if (template == null)
                return null;

            // A template without a FormId has no resource key, so null is returned rather than the
            // template's Name.
            if (string.IsNullOrWhiteSpace(template.FormId))
                return null;

            // A new manager is built on every call: the file list may come from the HTTP cache,
            // but every file is parsed again.
            var r = new ResourceManager("TemplateNames");
            var c = CultureInfo.InvariantCulture;

            // new CultureInfo throws CultureNotFoundException for a name the platform does not
            // recognise.
            if (!string.IsNullOrWhiteSpace(culture))
                c = new CultureInfo(culture);

            var name = r.Get(template.FormId, c);
            if (!string.IsNullOrWhiteSpace(name))
                return name;

            return template.Name;
        }
    }

    [Obsolete("Verdier flyttet til db: SKJEMA-1371, 1372", false)]
    public class ResourceManager
    {
        /// <summary>
        /// Stays null when no matching files exist, and Get then returns null for every key.
        /// </summary>
        private readonly Dictionary<CultureInfo, ResourceSet> _resources;

        private readonly bool _hasCheckedForFiles;

        public Dictionary<CultureInfo, ResourceSet> Resources
        {
            get { return _resources; }
        }

        public ResourceManager(string resourceBaseName)
        {
            if (_hasCheckedForFiles)
                return;

            string[] files = null;
            var cacheKey = string.Format("ResourceFiles({0})", resourceBaseName);
            // HttpContext.Current is null outside a request, for example on background threads, so
            // the cache is skipped there and the directory is scanned each time.
            if (HttpContext.Current != null)
            {
                files = (string[])HttpContext.Current.Cache[cacheKey];
            }
            // An empty cached array is treated like a cache miss, so a directory with no files is
            // rescanned on each construction.
            if (files == null || files.Length == 0)
            {
                var basePath = AppDomain.CurrentDomain.BaseDirectory.EnsureTrailing(@"\");
                // The wildcard also matches TemplateNames.resx itself and names such as
                // TemplateNamesOld.resx; the regex below decides which culture each of these maps
                // to.
                files = Directory.GetFiles(basePath, $"{resourceBaseName}*.resx", SearchOption.AllDirectories);
                if (HttpContext.Current != null)
                {
                    HttpContext.Current.Cache[cacheKey] = files;
                }
            }
            _hasCheckedForFiles = true;

            if (files.Length > 0)
            {
                _resources = new Dictionary<CultureInfo, ResourceSet>();
                foreach (var file in files)
                {
                    // Example: TemplateNames.nb-NO.resx captures nb-NO, while TemplateNames.resx
                    // does not match and so lands under the invariant culture.
                    var regex = new Regex($@"^{resourceBaseName}\.(?<culture>[^\.]+)\.resx$", RegexOptions.IgnoreCase);

                    var fileName = Path.GetFileName(file);
                    var matcher = regex.Matches(fileName);
                    var rse = new ResXResourceSet(file);

                    var culture = CultureInfo.InvariantCulture;

                    var matchEnumerator = matcher.GetEnumerator();
                    if (matchEnumerator.MoveNext() && matchEnumerator.Current != null)
                    {
                        culture = new CultureInfo(((Match)matchEnumerator.Current).Result("${culture}"));
                    }

                    // Indexer assignment overwrites, so when several files map to the same
                    // culture, whichever file is enumerated last wins.
                    _resources[culture] = rse;
                }
            }
        }

        /// <summary>
        /// Within one culture, the fallback keys are tried in order after the primary key. If
        /// nothing is found, the lookup moves to the parent culture, e.g. nb-NO, then nb, then
        /// invariant, and the search stops at the invariant culture, which may return null.
        /// </summary>
        public string Get(string key, CultureInfo culture, params string[] fallbackKeys)
        {
            if (_resources == null)
                return null;

            if (_resources.ContainsKey(culture))
            {
                var value = _resources[culture].GetString(key);
                if (string.IsNullOrEmpty(value))
                {
                    if (fallbackKeys != null && fallbackKeys.Length > 0)
                    {
                        var enumerator = fallbackKeys.GetEnumerator();
                        // Stops at the first fallback key that yields a non-empty value.
                        while (string.IsNullOrEmpty(value) && enumerator.MoveNext())
                            value = _resources[culture].GetString((string)enumerator.Current);
                    }
                }

                // At the invariant culture there is no further parent to try, so its result is
                // returned even when empty or null.
                if (culture == CultureInfo.InvariantCulture || !string.IsNullOrEmpty(value))
                    return value;

                return Get(key, culture.Parent, fallbackKeys);
            }
            else if (culture != CultureInfo.InvariantCulture)
            {
                return Get(key, culture.Parent, fallbackKeys);
            }
            else if (_resources.ContainsKey(CultureInfo.InvariantCulture))
            {
                return Get(key, CultureInfo.InvariantCulture, fallbackKeys);
            }
            return null;
        }

        private static string GetLanguage(string culture)
        {
            string language;

            if (string.IsNullOrWhiteSpace(culture) || culture.ToLower() == "nb-no" || culture.ToLower() == "no" || culture.ToLower() == "nb")
            {
                language = "nb";
            }
            else if (culture.ToLower() == "nn-no" || culture.ToLower() == "nn")
            {
                language = "nn";
            }
            else if (culture.ToLower() == "en-us" || culture.ToLower() == "en")
            {
                language = "en";
            }
            else if (culture.ToLower() == "se-no")
            {
                language = "se";
            }
            else
            {
                language = culture.ToLower();
            }

            return language;
        }
    }
}
