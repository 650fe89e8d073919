/*
 * Reads and writes per-culture .resx resource files for document templates, doing all disk access
 * through an injected IFileSystem and all database access through an injected IDbFactory. The
 * lookup methods scan a directory tree for files named "<key>_<culture>.resx" and return either
 * their bytes or just their culture names. Persist writes an uploaded resource to disk and, for a
 * template, stores its caption in the database once per template and culture. ApplyResources
 * builds file paths from a template id, a version id and a list of cultures, loads the files that
 * exist and hands them to a document.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using eDocument.Api.Common;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using eDocument.Model;
using System.Linq.Expressions;
using eDocument.Core.Actions;
using eDocument.Core.Resources;
using eDocument.DOM;
using eDocument.Core.Model;
using Common.Logging;
using eDocument.Server.Model;
using Path = System.IO.Path;

namespace eDocument.Server.BLL.AbstractionLayer
{
    /// <summary>
    /// Service repository for getting resources
    /// </summary>
    public sealed class ResourceRepository : IResourceRepository, IApiService
    {
        /// <summary>
        /// Supplies ResourceFolder, the root folder for the paths ApplyResources builds.
        /// </summary>
        private readonly IConfigurationSettings _configurationSettings;
        private readonly IFileSystem _fileSystem;
        /// <summary>
        /// Only Persist uses this, to open a short-lived database context for each call.
        /// </summary>
        private IDbFactory _dbFactory;
        private static readonly ILog log = LogManager.GetLogger(typeof(ResourceRepository));

        /// <summary>
        /// With the server's settings, the disk and the model's database (the callers that make their own).
        /// </summary>
        public ResourceRepository() : this(eDocument.Server.Common.ConfigurationSettings.Instance, new FileSystem(), new DefaultDbFactory())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceRepository" /> class.
        /// </summary>
        /// <param name="configurationSettings">The configuration settings.</param>
        /// <param name="fileSystem"></param>
        /// <param name="dbFactory"></param>
        public ResourceRepository(IConfigurationSettings configurationSettings, IFileSystem fileSystem, IDbFactory dbFactory)
        {
            _configurationSettings = configurationSettings;
            _fileSystem = fileSystem;
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// Determines whether the specified directory has resources.
        /// </summary>
        /// <param name="directory">The directory.</param>
        /// <param name="key">The key.</param>
        /// <returns>
        /// 	<c>true</c> if the specified directory has resources; otherwise, <c>false</c>.
        /// </returns>
        public bool HasResources(string directory, string key)
        {
            // Returns false for a missing directory rather than letting GetFiles fail.
            if (!_fileSystem.Directory.Exists(directory))
            {
                return false;
            }
            // The search includes subfolders and matches any extension, so a "Report_notes.txt"
            // file would also count when the key is "Report".
            string[] resourceFiles = _fileSystem.Directory.GetFiles(directory, key + "_*",
                                                                    SearchOption.AllDirectories);
            return resourceFiles.Any();
        }

        /// <summary>
        /// Gets the resources.
        /// </summary>
        /// <param name="directory">The directory.</param>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public List<Resource> GetResources(string directory, string key)
        {
            var resources = new List<Resource>();
            // Unlike HasResources, this does not check first whether the directory exists. The
            // search also matches non-.resx files, and the regex below filters those out.
            string[] resourceFiles = _fileSystem.Directory.GetFiles(directory, key + "_*",
                                                                    SearchOption.AllDirectories);
            foreach (string resourceFile in resourceFiles)
            {
                // Because the pattern is anchored, a file name yields at most one match. For
                // example, with key "Report", "Report_nb-NO.resx" gives culture "nb-NO".
                // "Report_nb-NO.old.resx" gives nothing, because the culture part cannot contain a
                // dot.
                var regex =
                    new Regex(
                        "^" + key + "_(?<culture>[^\\.]+)\\.resx$",
                        RegexOptions.IgnoreCase);
                // Only the file name is matched, so files with the same name in different
                // subfolders each add their own entry, with a repeated culture.
                string fileName = Path.GetFileName(resourceFile);
                foreach (Match match in regex.Matches(fileName))
                {
                    string culture = match.Result("${culture}");
                    var resource = new Resource();
                    resource.Binary = _fileSystem.File.ReadAllBytes(resourceFile);
                    resource.Culture = culture;
                    resources.Add(resource);
                }
            }
            return resources;
        }

        /// <summary>
        /// Gets the supported cultures.
        /// </summary>
        /// <param name="directory">The directory.</param>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public List<string> GetSupportedCultures(string directory, string key)
        {
            List<string> cultures = new List<string>();
            // Same search and culture matching as GetResources, but only the culture names are
            // returned and no file contents are read.
            var resourceFiles = _fileSystem.Directory.GetFiles(directory, key + "_*",
                                                                    SearchOption.AllDirectories);
            foreach (string resourceFile in resourceFiles)
            {
                var regex =
                    new Regex(
                        "^" + key + "_(?<culture>[^\\.]+)\\.resx$",
                        RegexOptions.IgnoreCase);
                string fileName = Path.GetFileName(resourceFile);
                foreach (Match match in regex.Matches(fileName))
                {
                    string culture = match.Result("${culture}");
                    cultures.Add(culture);
                }
            }
            return cultures;
        }

        /// <summary>
        /// Upper-cases a culture code and folds some variants into short codes. For example,
        /// "en-GB" gives "EN", "nb-NO" and "no" give "NB", "nn-NO" gives "NN", and "se-NO" gives
        /// "SE". Any other code, such as "de-DE", is only upper-cased to "DE-DE". A null or blank
        /// value is returned unchanged.
        /// </summary>
        public static string DbNormalizeCulture(string culture)
        {
            if (string.IsNullOrWhiteSpace(culture)) return culture;
            culture = culture.ToUpperInvariant();
            if (culture.StartsWith("EN")) culture = "EN";
            else if (culture == "NB-NO" || culture == "NO") culture = "NB";
            else if (culture == "NN-NO") culture = "NN";
            else if (culture.StartsWith("SE")) culture = "SE";
            return culture;
        }

        /// <summary>
        /// Returns the stored caption, or null when there is no template id or no caption.
        /// </summary>
        public string Persist(string path, Resource resource, string documentResourceKey, Guid? templateId)
        {
            // The file is written, replacing any existing file, before any other check. A resource
            // is saved to disk even when nothing goes to the database.
            _fileSystem.File.WriteAllBytes(path, resource.Binary);
            if (!templateId.HasValue) return null;

            // The file that was just written is read back as a ResX set so that the caption entry
            // can be looked up by name.
            using (Stream resourceFile = _fileSystem.File.OpenRead(path))
            {
                using (var resourceSet = new ResXResourceSet(resourceFile))
                {
                    // The entry name is the document resource key followed by "_Caption". A blank
                    // or missing value stops here and leaves the database unchanged.
                    string caption = resourceSet.GetString(documentResourceKey + "_Caption");
                    if (string.IsNullOrWhiteSpace(caption)) return null;

                    using (PriroroContext modelConext = _dbFactory.CreateDbContext())
                    {
                        // The culture is normalized with ActionTextReplacer.NormalizeCulture, not
                        // DbNormalizeCulture. The lookup and the new row both use the same
                        // normalized value.
                        string normalizeCulture = ActionTextReplacer.NormalizeCulture(resource.Culture);
                        var records = modelConext.TemplateNames.Where(t => t.TemplateId == templateId && t.CultureCode == normalizeCulture);
                        // SingleOrDefault throws if more than one row already exists for the same
                        // template and culture.
                        var templateName = records.SingleOrDefault();
                        // Upserts the row: a new one with a fresh id when none exists, otherwise
                        // only the name is overwritten.
                        if (templateName == null)
                        {
                            templateName = new TemplateNames
                            {
                                Id = Guid.NewGuid(),
                                CultureCode = normalizeCulture,
                                Name = caption,
                                TemplateId = templateId.Value
                            };
                            modelConext.TemplateNames.Add(templateName);
                        }
                        else
                        {
                            templateName.Name = caption;
                        }
                        modelConext.SaveChanges();
                    }
                    return caption;
                }
            }
        }

        /// <summary>
        /// Checks the arguments, then delegates using the model's effective UI culture and its
        /// template and version ids.
        /// </summary>
        public void ApplyResources(priroRo document, ICoreModel model)
        {
            if (document == null) throw new ArgumentNullException(nameof(document));
            if (model == null) throw new ArgumentNullException(nameof(model));
            ApplyResources(
                document,
                model.EffectiveUICulture,
                model.eDocumentTemplateID,
                model.eDocumentTemplateVersionID
            );
        }

        /// <summary>
        /// The cultures argument is a comma-separated list. Each entry is used as written, so
        /// spaces are not trimmed: "nb-no, en" yields " en", which misses its file.
        /// </summary>
        public void ApplyResources(priroRo document, String cultures, Guid templateId, Guid versionId)
        {
            if (!String.IsNullOrEmpty(cultures))
            {
                log.Debug("Trying to apply cultures: " + cultures);
                // Each alias pair is added in both directions, and matching ignores case. For
                // example, "nb-NO" gains "nb", and then the "nb" check finds "nb-NO" already
                // present and adds nothing. "en" gains "en-us". Added aliases go at the end of the
                // list.
                var cultureList = cultures.Split(new []{ ',' }).ToList();
                // handle aliases
                if (cultureList.Contains("nb-no", StringComparer.OrdinalIgnoreCase) 
                    && !cultureList.Contains("nb", StringComparer.OrdinalIgnoreCase))
                    cultureList.Add("nb");
                if (cultureList.Contains("nb", StringComparer.OrdinalIgnoreCase) 
                    && !cultureList.Contains("nb-no", StringComparer.OrdinalIgnoreCase))
                    cultureList.Add("nb-no");
                if (cultureList.Contains("nn-no", StringComparer.OrdinalIgnoreCase) 
                    && !cultureList.Contains("nn", StringComparer.OrdinalIgnoreCase))
                    cultureList.Add("nn");
                if (cultureList.Contains("nn", StringComparer.OrdinalIgnoreCase) 
                    && !cultureList.Contains("nn-no", StringComparer.OrdinalIgnoreCase))
                    cultureList.Add("nn-no");
                if (cultureList.Contains("se-no", StringComparer.OrdinalIgnoreCase) 
                    && !cultureList.Contains("se", StringComparer.OrdinalIgnoreCase))
                    cultureList.Add("se");
                if (cultureList.Contains("se", StringComparer.OrdinalIgnoreCase) 
                    && !cultureList.Contains("se-no", StringComparer.OrdinalIgnoreCase))
                    cultureList.Add("se-no");
                if (cultureList.Contains("en-us", StringComparer.OrdinalIgnoreCase) 
                    && !cultureList.Contains("en", StringComparer.OrdinalIgnoreCase))
                    cultureList.Add("en");
                if (cultureList.Contains("en", StringComparer.OrdinalIgnoreCase) 
                    && !cultureList.Contains("en-us", StringComparer.OrdinalIgnoreCase))
                    cultureList.Add("en-us");
                var resourceSetCollection = new ResourceSetCollection();
                // Empty entries, such as the one a trailing comma produces, are skipped.
                foreach (var c in cultureList)
                {
                    if (!string.IsNullOrEmpty(c))
                    {
                        // Builds paths like "<ResourceFolder>\<templateId>#<versionId>_nb.resx",
                        // with both ids in the default Guid format.
                        string resourcePath = $"{_configurationSettings.ResourceFolder}\\{templateId}#{versionId}_{c}.resx";
                        log.Debug("Trying to fetch resource from path " + resourcePath);
                        // A missing file is logged and then skipped without an error, so any
                        // subset of the cultures can be present.
                        if (_fileSystem.File.Exists(resourcePath))
                        {
                            using (Stream stream = _fileSystem.File.OpenRead(resourcePath))
                            {
                                using (var resource = new ResXResourceReader(stream))
                                {
                                    // The set is built while the reader and stream are still open,
                                    // before both are disposed at the end of the using blocks.
                                    var resourceSet = new ResourceSet(resource);
                                    resourceSetCollection.Add(resourceSet);
                                    log.Debug("Added resource to resourceSetCollection: " + c);
                                }
                            }
                        }
                    }
                }
                // If no file was found for any culture, the document is left unchanged.
                if (!resourceSetCollection.IsEmpty())
                {
                    document.SetResources(resourceSetCollection, false);
                }
            }
            else
            {
                // A null or empty culture list does nothing except write this log entry.
                log.Debug("No cultures applied.");
            }
        }


   }
}
