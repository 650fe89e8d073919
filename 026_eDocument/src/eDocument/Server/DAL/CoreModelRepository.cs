/*
 * Stores each document instance's core model as an XML file named by its instance id under a
 * configured folder, and rebuilds models from those files. Loading goes from file text to
 * XmlDocument to CoreModel. Metadata is then filled from the instance, template, template version
 * and submit-user records, and the models of the instance's tasks can be merged on top in creation
 * order. Saving either writes the whole XML or patches three metadata nodes in the existing file.
 * The public parameterless constructor builds the whole repository graph over the default
 * database, file system and clock.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.IO.Abstractions;
using System.Xml;
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.Model;
using eDocument.Core;
using eDocument.Server.BLL;
using eDocument.Server.BLL.AbstractionLayer;

namespace eDocument.Server.DAL
{
    public class CoreModelRepository : ICoreModelRepository, eDocument.Api.Common.IApiService
    {
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly InstanceRepository _instanceRepository;
        private readonly BLL.TemplateRepository _templateRepository;
        private readonly IFileSystem _fileSystem;
        private readonly IDbFactory _dbFactory;
        private readonly ISubmitUserRepository _submitUserRepository;
        public CoreModelRepository(IConfigurationSettings configurationSettings, TemplateVersionRepository templateVersionRepository, InstanceRepository instanceRepository, BLL.TemplateRepository templateRepository,
            IFileSystem fileSystem, IDbFactory dbFactory, ISubmitUserRepository submitUserRepository)
        {
            _templateVersionRepository = templateVersionRepository;
            _instanceRepository = instanceRepository;
            _templateRepository = templateRepository;
            _fileSystem = fileSystem;
            _dbFactory = dbFactory;
            _submitUserRepository = submitUserRepository;

            // GetSavePath joins this folder to the id by plain concatenation, so the folder must
            // end with a path separator.
            CoreModelFolder = configurationSettings.CoreModelFolder;
        }

        /// <summary>
        /// The form the legacy classes call (made with new): the repositories over the default database,
        /// file system, clock and settings.
        /// </summary>
        public CoreModelRepository() : this(Common.ConfigurationSettings.Instance, new DefaultDbFactory(), new FileSystem(), new global::eDocument.Core.Web.DefaultClock()) { }

        /// <summary>
        /// Creates the template version repository along with its prefill code handler, and passes
        /// it to the next constructor.
        /// </summary>
        private CoreModelRepository(IConfigurationSettings settings, IDbFactory dbFactory, IFileSystem fileSystem, global::eDocument.Core.Web.IClock clock)
            : this(settings, new TemplateVersionRepository(settings, new BLL.PrefillSupport.PrefillCodeHandler(dbFactory, new CodeFieldColumnRepository(dbFactory), new CodeFieldRepository(dbFactory)), dbFactory, fileSystem), dbFactory, fileSystem, clock) { }

        /// <summary>
        /// The same versions repository is handed to the instance and template repositories and
        /// also kept by this class, so all three read template versions through one object.
        /// </summary>
        private CoreModelRepository(IConfigurationSettings settings, TemplateVersionRepository versions, IDbFactory dbFactory, IFileSystem fileSystem, global::eDocument.Core.Web.IClock clock)
            : this(settings, versions, new InstanceRepository(versions, dbFactory), new BLL.TemplateRepository(versions, dbFactory, clock), fileSystem, dbFactory, new SubmitUserRepository(dbFactory, clock)) { }

        public string CoreModelFolder { get; set; }
        
        /// <summary>
        /// Returns null when no file exists for the id, and GetCoreModelAsObject passes that on as
        /// a null model.
        /// </summary>
        private XmlDocument GetCoreModelAsXmlDocument(Guid eDocumentInstanceID)
        {
            XmlDocument result = null;
            string xml = GetCoreModelAsString(eDocumentInstanceID);
            if (xml != null)
            {
                result = new XmlDocument();
                result.LoadXml(xml);
            }

            return result;
        }

        ///<inheritdoc cref="ICoreModelRepository.GetCoreModelAsObject(Guid, ApplyTasks)"/>
        public CoreModel GetCoreModelAsObject(Guid eDocumentInstanceID, ApplyTasks applyTasks)
        {
            CoreModel result = null;
            XmlDocument xml = GetCoreModelAsXmlDocument(eDocumentInstanceID);

            if (xml != null)
            {
                result = new CoreModel();
                result.LoadXml(xml, true);
            }


            if (result != null)
            {
                
                // Ids and dates are refreshed from the instance row before tasks are applied, so
                // task changes land on a model whose metadata matches the database.
                EnsureCoreModelMeta(result, eDocumentInstanceID);

                // Any value other than All or CommittedOnly skips task merging, which the loading
                // of task models in ApplyTaskModels relies on.
                if (applyTasks == ApplyTasks.All)
                   ApplyTaskModels(result, false);
                else if (applyTasks == ApplyTasks.CommittedOnly)
                   ApplyTaskModels(result, true);
            }
                        
            return result;
        }

        public bool ModelFileExists(Guid id)
        {
            string path = GetSavePath(id);
            return _fileSystem.File.Exists(path);
        }

        public string GetCoreModelAsString(Guid eDocumentInstanceID)
        {
            string result = null;
            string filepath = GetSavePath(eDocumentInstanceID);
            if (_fileSystem.File.Exists(filepath))
            {
                result = _fileSystem.File.ReadAllText(filepath);
            }
            return result;
        }

        public void SaveCoreModel(ICoreModel model, Guid id)
        {
            // The extracted XML is serialized and sent through the string overload, which also
            // parses it before writing.
            XmlDocument doc = model.ExtractXml(false, false, false);
            SaveCoreModel(doc.OuterXml, id);
        }

        public void SaveCoreModel(string modelXml, Guid id)
        {
            string path = GetSavePath(id);
            // Parsing before writing makes malformed XML throw an XmlException and leaves any
            // existing file untouched.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(modelXml);
            _fileSystem.File.WriteAllText(path, modelXml);
        }

        public void SaveMeta(ICoreModel model, Guid id)
        {
            string path = GetSavePath(id);
            XmlDocument xmlToSave = new XmlDocument();
            // The file must already exist. Only the three Meta nodes below change, and the rest of
            // the stored model is written back as it was loaded.
            xmlToSave.Load(path);

            XmlNode templateVersionIDNode = xmlToSave.SelectSingleNode("/Model/Meta/eDocumentTemplateVersionID");
            XmlNode templateVersionNoNode = xmlToSave.SelectSingleNode("/Model/Meta/eDocumentTemplateVersionNumber");
            XmlNode referenceNoNode = xmlToSave.SelectSingleNode("/Model/Meta/ReferenceNumber");

            // A node missing from the file is skipped rather than created.
            if (templateVersionIDNode != null)
                templateVersionIDNode.InnerText = model.eDocumentTemplateVersionID.ToString();
            if (templateVersionNoNode != null)
                templateVersionNoNode.InnerText = model.eDocumentTemplateVersionNumber.ToString();
            if (referenceNoNode != null)
                referenceNoNode.InnerText = model.ReferenceNumber;

            _fileSystem.File.WriteAllText(path, xmlToSave.OuterXml);
        }

        public void DeleteCoreModel(Guid eDocumentInstanceID)
        {
            // A missing file is not an error, so deleting twice is harmless.
            string filepath = GetSavePath(eDocumentInstanceID);
            if (_fileSystem.File.Exists(filepath))
            {
                _fileSystem.File.Delete(filepath);
            }
        }

        private string GetSavePath(Guid eDocumentInstanceID)
        {
            // Example: the folder "models/" with an instance id gives "models/" followed by the
            // id's 36-character hyphenated form, with no extension.
            string filepath = CoreModelFolder + eDocumentInstanceID.ToString();
            return filepath;
        }

        private void EnsureCoreModelMeta(ICoreModel model, Guid eDocumentInstanceID)
        {
            // When no row exists for the id, the model keeps whatever metadata its file held.
            var instanceRow = _instanceRepository.GetByInstanceId(eDocumentInstanceID);
            if (instanceRow != null)
            {
                EnsureCoreModelMeta(model, instanceRow);
            }
        }


        /// <summary>
        /// Consumer, ids and creation date are always overwritten from the row, and the submission
        /// date is overwritten only when the row has one. Reference number, template id, version
        /// number and submit user are filled only while they are still empty or zero.
        /// </summary>
        private void EnsureCoreModelMeta(ICoreModel model, global::eDocument.Model.Instance eDocumentInstanceRow)
        {
            if (model == null) { throw new ArgumentNullException("model"); }
            if (eDocumentInstanceRow == null) { throw new ArgumentNullException("eDocumentInstanceRow"); }

            model.ConsumerID = eDocumentInstanceRow.CustomerId;
            model.eDocumentInstanceID = eDocumentInstanceRow.Id;
            model.eDocumentTemplateVersionID = eDocumentInstanceRow.TemplateVersionId;
            model.InitializedOn = eDocumentInstanceRow.CreatedOn;
            if (eDocumentInstanceRow.SubmittedOn.HasValue)
            {
                model.SubmittedOn = eDocumentInstanceRow.SubmittedOn.Value;
            }

            // An existing reference number is kept. A new one is generated only when the model has
            // none, and it persists only if the model is saved afterwards.
            if (string.IsNullOrEmpty(model.ReferenceNumber))
            {
                model.ReferenceNumber = CoreModel.GenerateReferenceNumber(6);
            }

            // Fetched lazily and reused, so the template version is read at most once even when
            // both the template id and the version number are missing.
            TemplateVersion templateVersion = null;
            if (model.eDocumentTemplateID == Guid.Empty)
            {
                if (templateVersion == null) { templateVersion = _templateVersionRepository.GetByVersionId(model.eDocumentTemplateVersionID); }
                model.eDocumentTemplateID = templateVersion.TemplateId;
            }

            Template template = null;
            if (model.eDocumentTemplateVersionID == Guid.Empty)
            {
                template = _templateRepository.GetByTemplateVersionId(eDocumentInstanceRow.TemplateVersionId);
            }
            else
            {
                template = _templateRepository.GetByTemplateVersionId(model.eDocumentTemplateVersionID);
            }

            // When no template is found, the name and form id keep their file values.
            if (template != null)
            {
                model.eDocumentTemplateName = template.Name;
                model.FormId = template.FormId;
            }

            if (model.eDocumentTemplateVersionNumber == 0)
            {
                if(templateVersion == null) {templateVersion = _templateVersionRepository.GetByVersionId(model.eDocumentTemplateVersionID); }
                model.eDocumentTemplateVersionNumber = (int) templateVersion.Version;
            }

            // The submit user lookup is skipped when the row has no submit user or the model
            // already names one.
            if (eDocumentInstanceRow.SubmitUserId != Guid.Empty && string.IsNullOrEmpty(model.SubmituserUsername))
            {
                var su = _submitUserRepository.GetById(eDocumentInstanceRow.SubmitUserId);
                if (su != null)
                {
                    model.SubmituserUsername = su.Username;
                    model.SubmituserNamespace = su.Namespace;
                }
            }        
        }

        /// <summary>
        /// Merges each task's stored model into the root model through ApplyChanges, oldest task
        /// first, optionally taking only committed tasks.
        /// </summary>
        private void ApplyTaskModels(ICoreModel model, bool commitedOnly)
        {
            if (model == null) throw new ArgumentNullException("model");

            // The context is disposed after the loop, so the query must be enumerated inside this
            // block.
            using (var dbContext = _dbFactory.CreateDbContext())
            {
                IQueryable<InstanceTask> list;
                if (commitedOnly)
                    list = from task in dbContext.InstanceTasks
                        where task.RootInstanceId == model.eDocumentInstanceID && task.IsCommited
                        orderby task.CreatedOn
                        select task;
                else
                    list = from task in dbContext.InstanceTasks
                        where task.RootInstanceId == model.eDocumentInstanceID
                        orderby task.CreatedOn
                        select task;
                
                if (list.Any())
                {
                    foreach (var task in list)
                    {
                        // Tasks with no model file contribute nothing and are skipped.
                        if (!ModelFileExists(task.Id)) continue;

                        // Loading with None stops recursion, so a task's own tasks are not merged.
                        // Its metadata is still ensured from an instance row if one exists for the
                        // task id.
                        var taskModel = GetCoreModelAsObject(task.Id, ApplyTasks.None); // do not apply tasks.
                        taskModel.TaskId = task.Id;

                        model.ApplyChanges(taskModel);
                    }
                }
            }
        }

    }
}
