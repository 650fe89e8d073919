namespace eDocument.Server.BLL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.IO;
    using System.IO.Abstractions;
    using System.Linq;
    using System.Text;
    using System.Web;
    using eDocument.Controls.FieldRelations;
    using eDocument.DOM;
    using eDocument.Api.Common;
    using eDocument.Core.Hooks;
    using eDocument.Server.BLL.PrefillSupport;
    using eDocument.Server.Hooks;
    using eDocument.Model;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Repository class for TemplateVersion.
    /// </summary>
    public class TemplateVersionRepository : ITemplateVersionRepository, IApiService
    {
        /// <summary>
        /// The configuration settings to inject.
        /// </summary>
        private readonly IConfigurationSettings _configurationSettings;

        /// <summary>
        /// The prefill code handler to inject.
        /// </summary>
        private readonly PrefillCodeHandler _prefillCodeHandler;

        /// <summary>
        /// The db factory to inject.
        /// </summary>
        private readonly IDbFactory _dbFactory;
        private readonly IFileSystem _fileSystem;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateVersionRepository"/> class.
        /// CTOR.
        /// </summary>
        /// <param name="configurationSettings">configuration settings</param>
        /// <param name="prefillCodeHandler">prefill code handler</param>
        /// <param name="dbFactory">db factory</param>
        /// <param name="fileSystem">file system</param>
        public TemplateVersionRepository(IConfigurationSettings configurationSettings, PrefillCodeHandler prefillCodeHandler, IDbFactory dbFactory, IFileSystem fileSystem)
        {
            _configurationSettings = configurationSettings;
            _prefillCodeHandler = prefillCodeHandler;
            _dbFactory = dbFactory;
            _fileSystem = fileSystem;
        }

        /// <summary>
        /// Get a TemplateVersion by versionId.
        /// </summary>
        /// <param name="versionId">id of version</param>
        /// <returns>TemplateVersion</returns>
        public TemplateVersion GetByVersionId(Guid versionId)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                return context.TemplateVersions.AsNoTracking().SingleOrDefault(v => v.Id == versionId);
            }
        }

        /// <summary>
        /// Get a TemplateVersion by instanceId.
        /// </summary>
        /// <param name="instanceId">Id of the instance</param>
        /// <returns>The TemplateVersion</returns>
        public TemplateVersion GetByInstanceId(Guid instanceId)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                var templateVersion = context.TemplateVersions.AsNoTracking()
                    .Join(context.Instances, version => version.Id, instance => instance.TemplateVersionId, (version, instance) => new { version, instance })
                    .Where(h => h.instance.Id == instanceId)
                    .Select(h => h.version);

                return templateVersion.FirstOrDefault();
            }
        }

        /// <summary>
        /// Get a TemplateVersion by reference number.
        /// </summary>
        /// <param name="referenceNumber">Reference number of the instance</param>
        /// <returns>The TemplateVersion</returns>
        public TemplateVersion GetByReferenceNumber(string referenceNumber)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                var templateVersion = context.TemplateVersions.AsNoTracking()
                    .Join(context.Instances, version => version.Id, instance => instance.TemplateVersionId, (version, instance) => new { version, instance })
                    .Where(h => h.instance.RefId == referenceNumber)
                    .Select(h => h.version);

                return templateVersion.FirstOrDefault();
            }
        }

        /// <summary>
        /// Get List of TemplateVersions by templateId.
        /// </summary>
        /// <param name="templateId">id of template</param>
        /// <returns>IEnumerable of TemplateVersion</returns>
        public IEnumerable<TemplateVersion> GetByTemplateIdAndPublishDateNotNull(Guid templateId)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                return context.TemplateVersions.AsNoTracking().Where(v => v.PublishDate != null && v.TemplateId == templateId).ToList();
            }
        }

        /// <summary>
        /// Get the "original" binary template source file from disk, given version id.
        /// </summary>
        /// <param name="versionId">id of template version</param>
        /// <returns>binary array</returns>
        public byte[] GetBinary(Guid versionId)
        {
            byte[] data = null;
            var cacheKey = $"version_bin_{versionId}";
            // The cache is used only inside an HTTP request. Outside one, HttpContext.Current is
            // null, so the file is read every time and nothing is stored. An entry never expires,
            // so overwriting the file through SetBinary does not refresh what has already been
            // cached for that version.
            var cacheEntry = HttpContext.Current?.Cache.Get(cacheKey) as byte[];
            if (cacheEntry != null)
                return cacheEntry;

            var filePath = GetBinaryPath(versionId);

            if (_fileSystem.File.Exists(filePath))
            {
                data = _fileSystem.File.ReadAllBytes(filePath);
            }

            // A missing file is not cached, so it is checked again on the next call.
            if (data != null)
                HttpContext.Current?.Cache.Insert(cacheKey, data, null, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.AboveNormal, null);

            return data;
        }

        /// <summary>
        /// Gets file path for Binary template file
        /// </summary>
        /// <param name="versionId">id of template version</param>
        /// <returns>The full file path</returns>
        private string GetBinaryPath(Guid versionId)
        {
            // Binary files have no extension, which is how they differ from the ".json" file for
            // the same version id. TemplateVersionFolder must end with a separator.
            return _configurationSettings.TemplateVersionFolder + versionId;
        }

        /// <summary>
        /// Returns true if the file representing the given template version exists
        /// </summary>
        public bool IsJson(Guid versionId)
        {
            var filePath = GetJsonPath(versionId);
            return _fileSystem.File.Exists(filePath);
        }

        /// <summary>
        /// Get the JSON template source file from disk as JObject, given version id.
        /// </summary>
        /// <param name="versionId">id of template version</param>
        /// <returns>JsonObject</returns>
        private JObject GetJsonAsJObject(Guid versionId)
        {
            string data = GetJson(versionId);

            // Empty or whitespace content is treated as having no JSON instead of being passed to
            // the parser.
            if (string.IsNullOrWhiteSpace(data))
            {
                return null;
            }

            // Comments in the file are ignored, so a template file may contain them without
            // causing a parse error.
            return JObject.Parse(data, new JsonLoadSettings { LineInfoHandling = LineInfoHandling.Ignore, CommentHandling = CommentHandling.Ignore });
        }

        /// <summary>
        /// Get the JSON template source file from disk, given version id.
        /// </summary>
        /// <param name="versionId">id of template version</param>
        /// <returns>The JSON text</returns>
        public string GetJson(Guid versionId)
        {
            var filePath = GetJsonPath(versionId);

            if (!_fileSystem.File.Exists(filePath))
            {
                // Returning null is an implicit control that the template version does not have Json data
                return null;
            }

            var data = _fileSystem.File.ReadAllText(filePath, Encoding.UTF8);
            return data;
        }

        /// <summary>
        /// Gets file path for Json template file
        /// </summary>
        /// <param name="versionId">id of template version</param>
        /// <returns>The full file path</returns>
        private string GetJsonPath(Guid versionId)
        {
            return _configurationSettings.TemplateVersionFolder + versionId + ".json";
        }

        /// <summary>
        /// Get DOM
        /// </summary>
        /// <param name="versionId">version of interest</param>
        /// <returns>The DOM</returns>
        public priroRo GetEDocumentObject(Guid versionId)
        {
            // JSON takes priority here, which is the opposite of the order
            // PreviewRepository.GetForm uses. The JSON file's existence decides the path, so an
            // empty or whitespace file yields a null JObject that is then passed to
            // JsonDeserialize.
            if (IsJson(versionId))
            {
                JObject json = GetJsonAsJObject(versionId);
                return priroRo.JsonDeserialize(json);
            }

            {
                // Unlike the preview path, a zero-length binary array is not rejected here and is
                // handed to BinaryDeserialize.
                var bin = GetBinary(versionId);
                if (bin != null)
                {
                    return priroRo.BinaryDeserialize(bin);
                }
            }

            throw new Exception("Neither binary nor JSON for versionId " + versionId);
        }

        /// <summary>
        /// Gets the XSD for a previously compiled binary template version
        /// </summary>
        /// <returns>The XML schema text</returns>
        public string GetXsd(Guid versionId)
        {
            priroRo form = GetEDocumentObject(versionId);
            // GetEDocumentObject throws when the version has neither file, so this method never
            // sees a null form.
            var xsd = form.GetXsd();
            var builder = new StringBuilder();
            var writer = new StringWriter(builder);
            var xmlWriter = new System.Xml.XmlTextWriter(writer);
            xsd.Write(xmlWriter);
            return builder.ToString();
        }

        /// <summary>
        /// Sets up field relation support by saving all relations to DB.
        /// </summary>
        /// <param name="template">Template to support</param>
        /// <param name="document">DOM holding the field relations</param>
        public void SetupFieldRelationSupport(Template template, priroRo document)
        {
            var fieldRelationsInDom = document.GetFieldRelations();
            var fieldRelationsIndex = new Hashtable();

            // Each relation is saved in its own context and SaveChanges, so a later relation that
            // fails validation leaves the earlier ones already written.
            foreach (var fieldRelation in fieldRelationsInDom)
            {
                if (fieldRelation.KeyField == null)
                    throw new ArgumentException("FieldRelation Name=" + fieldRelation.Name + ", Caption=" + fieldRelation.Caption + " has no KeyField. Set a KeyField and upload the file again.");
                if (string.IsNullOrEmpty(fieldRelation.Name))
                    throw new ArgumentException("FieldRelation Caption=" + fieldRelation.Caption + " has no Name. Set a Name on the FieldRelation and upload the file again.");

                CreateFieldRelation(fieldRelation, template);
                // If two relations in the DOM share a name, the second one updates the row that
                // the first one created.
                if (!fieldRelationsIndex.ContainsKey(fieldRelation.Name))
                    fieldRelationsIndex.Add(fieldRelation.Name, fieldRelation.Name);
            }

            // Delete removed fieldrelations
            using (var entityContext = _dbFactory.CreateDbContext())
            {
                // This step has to run after the loop. Any stored relation whose name is not in
                // the index, meaning it is no longer in the DOM, is deleted. A DOM with no
                // relations therefore removes all of them for this template.
                var existingFieldRelations = entityContext.FieldRelations.Where(f => f.TemplateId == template.Id);

                if (existingFieldRelations.Any())
                {
                    var fieldRelationsHaveBeenDeleted = false;
                    // Enumerating the tracked query while calling Remove only marks the entities
                    // as deleted. The actual deletes happen in the single SaveChanges afterwards.
                    foreach (var existingFieldRelation in existingFieldRelations)
                    {
                        if (!fieldRelationsIndex.ContainsKey(existingFieldRelation.Name))
                        {
                            entityContext.FieldRelations.Remove(existingFieldRelation);
                            fieldRelationsHaveBeenDeleted = true;
                        }
                    }
                    if (fieldRelationsHaveBeenDeleted)
                    {
                        entityContext.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Create FieldRelation in db.
        /// </summary>
        /// <param name="fieldRelation">Field relation</param>
        /// <param name="template">template</param>
        private void CreateFieldRelation(eDocument.Controls.FieldRelations.FieldRelation fieldRelation, Template template)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                // The key is (TemplateId, Name). SingleOrDefault throws if the table already holds
                // duplicates for that pair.
                var relation = context.FieldRelations.SingleOrDefault(f => f.TemplateId == template.Id && f.Name == fieldRelation.Name);
                if (relation == null)
                {
                    relation = new eDocument.Model.FieldRelation();
                    context.FieldRelations.Add(relation);

                    relation.Caption = fieldRelation.Caption;
                    // CustomerId, TemplateId, Id and Name are set only when the row is created.
                    // Updates refresh only the caption, description, required flag and parent.
                    relation.CustomerId = template.CustomerId;
                    relation.Description = fieldRelation.Description != null ? fieldRelation.Description : string.Empty;
                    relation.TemplateId = template.Id;
                    relation.Id = Guid.NewGuid();
                    relation.Name = fieldRelation.Name;
                    relation.IsRequired = fieldRelation.IsRequired;
                    if (fieldRelation.ParentFieldRelation != null)
                        relation.ParentFieldRelationName = fieldRelation.ParentFieldRelation.Name;
                }
                else
                {
                    relation.Caption = fieldRelation.Caption;
                    relation.Description = fieldRelation.Description != null ? fieldRelation.Description : string.Empty;
                    relation.IsRequired = fieldRelation.IsRequired;
                    if (fieldRelation.ParentFieldRelation != null)
                        relation.ParentFieldRelationName = fieldRelation.ParentFieldRelation.Name;
                    else
                        relation.ParentFieldRelationName = null;
                }

                context.SaveChanges();
            }
        }

        private PublishVersionHook.Context CreateContext(Template templateRow, priroRo form)
        {
            return new PublishVersionHook.Context()
            {
                Document = form,
                Template = templateRow
            };
        }
        /// <summary>
        /// Setup the "lookup" metadata given a template version and a DOM.
        /// </summary>
        /// <param name="eDocumentTemplateVersion">template version</param>
        /// <param name="template">template</param>
        /// <param name="form">form to setup</param>
        /// <param name="serviceLocator">service factory used to run the hooks</param>
        public void SetUpPrefillAndFieldRelationAndRunHooks(TemplateVersion eDocumentTemplateVersion, Template template, priroRo form, IScopedServiceLocator serviceLocator)
        {
            PrefillCodeHandler prefillCodeHandler = _prefillCodeHandler;
            // The order is prefill, then field relations, then hooks, so PostPublish hooks run
            // after both kinds of metadata are stored. A validation exception from the field
            // relations stops the hooks from running.
            prefillCodeHandler.SetupPrefillSupport(eDocumentTemplateVersion, form);

            SetupFieldRelationSupport(template, form);

            // The context is built through a factory delegate instead of being passed in directly,
            // which leaves HookHelper to decide when to create it.
            HookHelper.ExecuteHooks<PublishVersionHook, PublishVersionHook.Context>(() => CreateContext(template, form), (hook, context) => hook.PostPublish(context), serviceLocator);
        }

        /// <summary>
        /// Store a version Json data to disk, given a version.
        /// </summary>
        /// <param name="versionId">id of version</param>
        /// <param name="jsonString">source as JSON</param>
        public void SetJson(Guid versionId, string jsonString)
        {
            var filePath = GetJsonPath(versionId);
            _fileSystem.File.WriteAllText(filePath, jsonString, Encoding.UTF8);
        }

        /// <summary>
        /// Store a version binary data to disk, given a version.
        /// </summary>
        /// <param name="versionId">id of version</param>
        /// <param name="binary">binary</param>
        public void SetBinary(Guid versionId, byte[] binary)
        {
            var filePath = GetBinaryPath(versionId);
            _fileSystem.File.WriteAllBytes(filePath, binary);
        }
    }
}
