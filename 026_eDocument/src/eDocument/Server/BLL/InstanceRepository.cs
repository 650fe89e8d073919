/*
 * Reads and saves form instances, opening a separate context from the factory for every call, so
 * no state is kept between calls. Lookups by ID, reference number and external reference use
 * SingleOrDefault, which gives null when nothing matches and throws when more than one row
 * matches. The two Get overloads only delegate. SetInstanceName builds an instance's display name
 * from the template's name pattern and the form values, but it doesn't save it; Update does.
 */
using System;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using Instance = eDocument.Model.Instance;

namespace eDocument.Server.BLL
{
    /// <summary>
    /// Lookups of form instances. Each call opens its own context and returns untracked entities;
    /// changes to them are saved by Update.
    /// </summary>
    public class InstanceRepository : IInstanceRepository, IApiService
    {
        /// <summary>
        /// The template version repository is only needed to load the document that the name
        /// pattern is resolved against.
        /// </summary>
        public InstanceRepository(TemplateVersionRepository templateVersionRepository, IDbFactory dbFactory)
        {
            this._templateVersionRepository = templateVersionRepository;
            this._dbFactory = dbFactory;
        }

        /// <summary>
        /// Get instance by instance Id
        /// </summary>
        /// <param name="instanceId"></param>
        /// <returns></returns>
        public eDocument.Model.Instance GetByInstanceId(Guid instanceId)
        {
            using (var db = this._dbFactory.CreateDbContext())
            {
                // AsNoTracking means the returned entity is detached once the context is disposed,
                // which is why Update attaches it again.
                return db.Instances.AsNoTracking().SingleOrDefault(i => i.Id == instanceId);
            }
        }

        /// <summary>
        /// Get instance by instance Id
        /// </summary>
        /// <param name="instanceId"></param>
        /// <returns></returns>
        public Instance Get(Guid instanceId)
        {
            return GetByInstanceId(instanceId);
        }

        public void SetInstanceName(eDocument.Model.Instance instance, eDocument.Model.Template template, CoreModel model)
        {
            // A null model leaves the instance's current name untouched instead of clearing it.
            if (model == null) return;
            SetInstanceName(instance, model, template);
        }

        public void SetInstanceName(eDocument.Model.Instance instance, ICoreModel model, eDocument.Model.Template template)
        {
            // An empty pattern clears the name, and no document is loaded.
            if (string.IsNullOrEmpty(template.InstanceName))
                instance.Name = null;
            else
            {
                var eDocument = _templateVersionRepository.GetEDocumentObject(instance.TemplateVersionId);

                var actionTextReplacer = new ActionTextReplacer();
                bool canReplaceAllFields;
                string replacedActionText = actionTextReplacer.ReplaceWithFieldValues(template.InstanceName, eDocument, model, true, out canReplaceAllFields);
                // The name is all or nothing: if any field in the pattern cannot be filled, the
                // name becomes null instead of partial text.
                if (!canReplaceAllFields)
                {
                    instance.Name = null;
                }
                else
                    instance.Name = replacedActionText;
            }
        }

        /// <summary>
        /// Get instance by reference numer
        /// </summary>
        /// <param name="refId"></param>
        /// <returns></returns>
        public Instance Get(string refId)
        {
            return GetByReferenceNumber(refId);
        }

        public Instance GetByReferenceNumber(string referenceNumber)
        {
            using (var db = this._dbFactory.CreateDbContext())
            {
                return db.Instances.AsNoTracking().SingleOrDefault(i => i.RefId == referenceNumber);
            }
        }

        public Instance GetByExternalReferenceId(string externalReferenceId)
        {
            using (var db = this._dbFactory.CreateDbContext())
            {
                return db.Instances.AsNoTracking().SingleOrDefault(i => i.ExternalReferenceId == externalReferenceId);
            }
        }

        /// <summary>
        /// Saves an instance read by this class (untracked) with its changed values.
        /// </summary>
        public void Update(Instance instance)
        {
            using (var db = this._dbFactory.CreateDbContext())
            {
                // Attaching and then marking it Modified makes SaveChanges write every column of
                // the row, not only the changed ones.
                db.Instances.Attach(instance);
                db.Entry(instance).State = System.Data.Entity.EntityState.Modified;
                db.SaveChanges();
            }
        }

        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly IDbFactory _dbFactory;
    }
}
