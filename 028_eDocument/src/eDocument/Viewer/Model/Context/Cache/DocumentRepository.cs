using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using eDocument.DOM;
using eDocument.Viewer.Common;
using eDocument.Viewer.Services;

using ILog = Common.Logging.ILog;
using LogManager = Common.Logging.LogManager;

namespace eDocument.Viewer.Model.Context.Cache
{
    // .NET is not thread safe by default, however here we are handling multiple threads well enough
    // to let the worst case be a redundant deserialization of the document and resource sets.
    // This makes it okay to do multiple deserializations of the same document/resources.

    /// <summary>
    /// Provides methods to handle document object and it's resource sets with cache mechanism.
    /// </summary>
    public sealed class DocumentRepository : IDocumentRepository
    {
        // This class maintains a cache that has keys that are specific to the template version and the culture.
        // This allows us to have N DOM objects for each culture that is used. So, for each of these N DOM's,
        // we deserialize each and only the resource necessary to localize each DOM. The entire document cache
        // can be stored in HttpContext.Current.Cache or another cache implementation.

        /// <summary>
        /// Logger instance for current class.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(DocumentRepository).FullName);
        private readonly ICacheWrapper _cache;
        private readonly ViewerModel.Configuration _configuration;

        public DocumentRepository(ViewerModel.Configuration configuration, ICacheWrapper cache)
        {
            _configuration = configuration;
            _cache = cache;
        }

        /// <summary>
        /// Gets localized document object.
        /// </summary>
        /// <param name="template"><see cref="belbeVexTemplate"/></param>
        /// <param name="model"><see cref="ICoreModel"/></param>
        /// <param name="availableCultures">All available cultures.</param>
        /// <returns><see cref="IDocument"/></returns>
        public priroRo GetDocument(eDocumentTemplate template, ICoreModel model, ICollection<string> availableCultures)
        {
            if (template == null) throw new ArgumentNullException("template");
            if (model == null) throw new ArgumentNullException("model");

            // A template without resources is cached as a single document under its version ID;
            // with resources the same key holds a culture dictionary instead, and the "as" casts
            // turn a mismatch into a miss.
            if (template.Resources == null || template.Resources.Length == 0)
            {
                var document = _cache.Get(template.eDocumentTemplateVersionID.ToString()) as priroRo;

                if (document == null)
                {
                    document = priroRo.BinaryDeserialize(template.VersionBinary);
                    _cache.Insert(template.eDocumentTemplateVersionID.ToString(), document, DateTime.Now.AddMinutes(_configuration.CacheTemplate), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.AboveNormal);
                }

                // No culture resolution is done here; the document's default culture always
                // becomes the effective UI culture.
                model.EffectiveUICulture = document.DefaultCulture.Name;

                return document;
            }
            else
            {
                // The binary is deserialized on every call even when a localized copy is cached,
                // because the default culture is read from it first.
                var document = priroRo.BinaryDeserialize(template.VersionBinary);

                var cachedDocuments = Step1_EnsureCachedDocuments(template.eDocumentTemplateVersionID, template.Resources, document.DefaultCulture);

                // hasResources is always true on this branch, since the guard above excluded null
                // or empty resources.
                Step2_EnsureCoreModelCultures(model, document.DefaultCulture, template.Resources != null && template.Resources.Length != 0, cachedDocuments, availableCultures);

                document = Step3_GetDocument(template.Resources, model, document, cachedDocuments) as priroRo;

                return document;
            }
        }

        /// <summary>
        /// Gets template binary for required culture.
        /// </summary>
        /// <param name="resources">All resource sets.</param>
        /// <param name="model"><see cref="ICoreModel"/></param>
        /// <param name="document"><see cref="IDocument"/></param>
        /// <param name="cachedDocuments">Cached documents keyed by culture.</param>
        /// <returns></returns>
        internal static IDocument Step3_GetDocument(ICollection<Resource> resources, ICoreModel model, IDocument document, IDictionary<string, IDocument> cachedDocuments)
        {
            // A key present with a null value means the culture is supported but no localized copy
            // has been built yet.
            if (cachedDocuments.ContainsKey(model.EffectiveUICulture) && cachedDocuments[model.EffectiveUICulture] != null)
            {
                document = cachedDocuments[model.EffectiveUICulture];
            }
            else
            {

                if (resources != null && resources.Count != 0)
                {
                    // Apply applicable resource sets.  The resources are cached per object.
                    var resourceSets = new ResourceSetCollection();

                    var resourceDictionary = new Dictionary<string, Resource>(resources.Count);
                    foreach (var resource in resources)
                    {
                        // Add throws on a duplicate culture, so resources must have distinct
                        // cultures.
                        resourceDictionary.Add(resource.Culture, resource);
                    }

                    log.Debug("Converting resource binary into ResourceSet objects.");

                    // Convert the resource strings into ResourceSet objects (applies to this document
                    // object only, but the collection of all resource strings is cached)
                    if (model.AppliedUICultures != null)
                    {
                        // The trailing comma leaves an empty last entry, which the check below
                        // skips; a culture not in resources throws KeyNotFoundException at the
                        // lookup.
                        foreach (var key in model.AppliedUICultures.Split(','))
                        {
                            if (!string.IsNullOrEmpty(key))
                            {
                                var p = new PerformanceEvent();
                                var stream = new MemoryStream(resourceDictionary[key].Binary);
                                var xml = new ResXResourceReader(stream);
                                var set = new ResourceSet(xml);
                                p.Log("resxconvert", log);
                                resourceSets.Add(set);
                            }
                        }
                    }

                    log.Debug("Applying resourceSets to document.");
                    var p1 = new PerformanceEvent();
                    // Resource sets are applied in AppliedUICultures order, most specific culture
                    // first, default culture last.
                    document.SetResources(resourceSets, false);
                    p1.Log("21", log);
                }
                else
                {
                    log.Debug("No resources for template.");
                }

                log.Debug("Adding document to cache for resource: " + model.EffectiveUICulture);
                // This writes into the dictionary held by the cache, so the copy is shared;
                // concurrent requests may build it twice and the last write wins.
                cachedDocuments[model.EffectiveUICulture] = document;
            }
                return document;

        }

        /// <summary>
        /// Ensures whether the core model speaks some language that we have.
        /// </summary>
        /// <param name="model"><see cref="ICoreModel"/></param>
        /// <param name="defaultCulture">Default rendering culture.</param>
        /// <param name="hasResources">Indicating whether the belbeVex has attached resources.</param>
        /// <param name="cachedDocuments">Available cached resource cultures.</param>
        /// <param name="availableCultures">All available cultures.</param>
        internal static void Step2_EnsureCoreModelCultures(ICoreModel model, CultureInfo defaultCulture, bool hasResources, IDictionary<string, IDocument> cachedDocuments, ICollection<string> availableCultures)
        {
            // The preferred culture seeds the walk up the culture tree, so it is required whenever
            // resolution is needed.
            if (string.IsNullOrEmpty(model.PreferredUICulture)) throw new ArgumentException("model.PreferredUICulture cannot be null or empty string", "model");

            // Resolution runs once per model; an effective culture already set leaves both it and
            // AppliedUICultures unchanged.
            if (string.IsNullOrEmpty(model.EffectiveUICulture))
            {
                log.Debug("Effective UI culture not resolved in coremodel. Starting resolve. Preferred = " + model.PreferredUICulture);

                var preferredCulture = new CultureInfo(model.PreferredUICulture);
                StringBuilder sb = new StringBuilder(2);
                bool usedDefaultCulture = false;

                // We are going to find the match for the users culture.
                if (hasResources)
                {
                    // Walks from the preferred culture up through its parents, e.g. "de-CH" then
                    // "de", stopping at the invariant culture, which is never examined.
                    do
                    {
                        // Check if we should consider this culture a possibility.
                        if (cachedDocuments.ContainsKey(preferredCulture.Name))
                        {
                            if (ViewerContext.IsAvailableCulture(availableCultures, preferredCulture))
                            {
                                // Found one, add the results to the list of applied cultures for the model.
                                sb.Append(preferredCulture.Name);
                                sb.Append(",");

                                // if EffectiveUICulture has already been set from a previous iteration.
                                // Do not set EffectiveUICulture to be a parent of the current preferred culture.
                                if (string.IsNullOrEmpty(model.EffectiveUICulture)) model.EffectiveUICulture = preferredCulture.Name;

                                // Remember whether the default culture was already added, so it is not added twice.
                                if (preferredCulture.Equals(defaultCulture))
                                {
                                    usedDefaultCulture = true;
                                    log.Debug("Found resource for culture " + preferredCulture.Name + " (which is default culture).");
                                }
                                else
                                {
                                    log.Debug("Found resource for culture " + preferredCulture.Name);
                                }
                            }
                            else
                            {
                                log.Debug("Resource found but is not available to requesting consumer: " + preferredCulture.Name);
                            }
                        }
                        preferredCulture = preferredCulture.Parent;

                    } while (!preferredCulture.Equals(CultureInfo.InvariantCulture));

                    // The default culture is always appended last if the walk did not pass it, so
                    // rendering falls back to it; it is effective only when nothing else matched.
                    if (!usedDefaultCulture)
                    {
                        sb.Append(defaultCulture.Name);
                        sb.Append(",");
                        if (string.IsNullOrEmpty(model.EffectiveUICulture)) model.EffectiveUICulture = defaultCulture.Name;

                        log.Debug("Default culture not encountered while iterating preferredCulture. Adding defaultCulture " + defaultCulture.Name);
                    }

                    model.AppliedUICultures = sb.ToString();
                }
                else
                {
                    model.EffectiveUICulture = defaultCulture.Name;
                    model.AppliedUICultures = defaultCulture.Name;
                }

                log.Debug("Applied cultures = " + model.AppliedUICultures);
            }
            else
            {
                log.Debug("Effective UI culture already resolved in coremodel: " + model.AppliedUICultures);
            }
        }

        /// <summary>
        /// Ensures whether caching document object for required resource.
        /// </summary>
        /// <param name="versionID">Version identifier of the belbeVex.</param>
        /// <param name="resources">All resource sets.</param>
        /// <param name="defaultCulture">Default rendering culture.</param>
        /// <returns>List of cached documents.</returns>
        internal Dictionary<string, IDocument> Step1_EnsureCachedDocuments(Guid versionID, ICollection<Resource> resources, CultureInfo defaultCulture)
        {
            var cachedDocuments = _cache.Get(versionID.ToString()) as Dictionary<string, IDocument>;

            if (cachedDocuments == null)
            {
                log.Debug("Nothing cached for templateVersion. Building list of supported cultures. " + versionID.ToString());
                // Cultures are registered with null placeholders; Step3 fills a slot on first use
                // for that culture.
                cachedDocuments = new Dictionary<string, IDocument>();

                if (resources != null && resources.Count != 0)
                {
                    foreach (var resource in resources)
                    {
                        cachedDocuments[resource.Culture] = null;
                        log.Debug("Added supported culture " + resource.Culture);
                    }
                }
                else
                {
                    cachedDocuments[defaultCulture.Name] = null;
                    log.Debug("No resources for template. Added support for default culture: " + defaultCulture.Name);
                }

                // This dictionary is the cached object itself and is mutated later without being
                // reinserted, so it expires CacheTemplate minutes after creation regardless of
                // later fills.
                _cache.Insert(versionID.ToString(), cachedDocuments, DateTime.Now.AddMinutes(_configuration.CacheTemplate), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.AboveNormal);
            }
            else
            {
                log.Debug("List of supported cultures found in cache. " + versionID.ToString());
            }

            return cachedDocuments;
        }
    }
}
