using System;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL
{
    using System.Data.Entity;
    using System.Linq;
    using AbstractionLayer;
    using eDocument.DOM;
    using eDocument.Api.Common;
    using eDocument.Core.Web;
    using eDocument.Model;

    /// <summary>
    /// A repository class for Template.
    /// </summary>
    public partial class TemplateRepository : ITemplateRepository, IApiService
    {
        /// <summary>
        /// TemplateVersion to inject.
        /// </summary>
        private readonly ITemplateVersionRepository _templateVersionRepository;

        /// <summary>
        /// Db factory to inject.
        /// </summary>
        private readonly IDbFactory _dbFactory;

        /// <summary>
        /// Clock to inject.
        /// </summary>
        private readonly IClock _clock;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateRepository"/> class.
        /// CTOR.
        /// </summary>
        /// <param name="templateVersionRepository">template version repository</param>
        /// <param name="dbFactory">db factory</param>
        /// <param name="clock">clock</param>
        public TemplateRepository(ITemplateVersionRepository templateVersionRepository, IDbFactory dbFactory, IClock clock)
        {
            _templateVersionRepository = templateVersionRepository;
            _dbFactory = dbFactory;
            _clock = clock;
        }

        /// <summary>
        /// Get Template by templateId.
        /// </summary>
        /// <param name="templateId">id of the template</param>
        /// <returns>the template</returns>
        public Template GetByTemplateId(Guid templateId)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                // AsNoTracking means the returned Template is detached, so changes made to it are
                // not saved through this context.
                return context.Templates.AsNoTracking().FirstOrDefault(t => t.Id == templateId);
            }
        }

        /// <summary>
        /// Get the current DOM, given a template id.
        /// </summary>
        /// <param name="templateId">id of current</param>
        /// <returns>DOM</returns>
        public priroRo GetEDocumentObject(Guid templateId)
        {
            var templateVersion = GetCurrentEDocumentTemplateVersion(templateId);
            if (templateVersion != null)
            {
                return _templateVersionRepository.GetEDocumentObject(templateVersion.Id);
            }

            return null;
        }

        /// <summary>
        /// Get the current eDocument of this customer's specific template object by the correct template name.
        /// </summary>
        public priroRo GetEDocumentObject(string formId, string customerUsername, bool throwIfTemplateNotFound = true)
        {
            if (formId == null)
                throw new ArgumentNullException(nameof(formId));
            if (customerUsername == null)
                throw new ArgumentNullException(nameof(customerUsername));
            // throwIfTemplateNotFound is passed through to the lookup, so when it is false an
            // unknown template gives null instead of an exception.
            var templateVersion = GetCurrentEDocumentTemplateVersion(formId, customerUsername, throwIfTemplateNotFound);
            if (templateVersion != null)
            {
                return _templateVersionRepository.GetEDocumentObject(templateVersion.Id);
            }

            return null;
        }

        /// <summary>
        /// The customer's template with this form id: its own (FormId is unique per customer), else one it
        /// subscribes to; null for an unknown customer or form id.
        /// </summary>
        public Template GetByFormIdAndCustomerUsername(string formId, string customerUsername)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var customer = db.Customers.AsNoTracking().SingleOrDefault(c => c.Username == customerUsername);
                if (customer == null)
                    return null;

                var templates = db.Templates.AsNoTracking().Where(t => t.FormId == formId);
                return templates.FirstOrDefault(t => t.CustomerId == customer.Id)
                       ?? templates.FirstOrDefault(t => db.Subscriptions.Any(s => s.TemplateId == t.Id && s.SubscribedByCustomerId == customer.Id));
            }
        }

        /// <summary>
        /// The current version of the customer's template with this form id; an unknown template throws,
        /// or gives null when throwIfTemplateNotFound is false.
        /// </summary>
        private TemplateVersion GetCurrentEDocumentTemplateVersion(string formId, string customerUsername, bool throwIfTemplateNotFound)
        {
            var template = GetByFormIdAndCustomerUsername(formId, customerUsername);
            if (template == null)
            {
                if (throwIfTemplateNotFound)
                    throw new Exception($"No template with form id '{formId}' for customer '{customerUsername}'.");
                return null;
            }

            return GetCurrentEDocumentTemplateVersion(template);
        }

        /// <summary>
        /// Gets the current eDocument template version.
        /// </summary>
        /// <param name="eDocumentTemplate">The current eDocument template.</param>
        /// <returns>The current template version, or null</returns>
        private TemplateVersion GetCurrentEDocumentTemplateVersion(Template eDocumentTemplate)
        {
            // Check if any version has reached the publish date, otherwise use the current version.
            var versionId = eDocumentTemplate.CurrentVersionId;
            // Published versions take priority. CurrentVersionId is used only when no version's
            // publish date has been reached yet.
            var eDocumentTemplateVersions = _templateVersionRepository.GetByTemplateIdAndPublishDateNotNull(eDocumentTemplate.Id);

            TemplateVersion tempResult = null;
            if (eDocumentTemplateVersions != null)
            {
                foreach (var templateVersion in eDocumentTemplateVersions)
                {
                    // This relies on the versions coming back in ascending PublishDate order,
                    // because the loop stops at the first future date. The query here does not
                    // order the rows, so with an unordered list a later past-dated version can be
                    // skipped. Only the date part of now is compared, so a PublishDate set to
                    // midnight counts as reached all through that day.
                    if (_clock.Now.Date >= templateVersion.PublishDate)
                        tempResult = templateVersion;
                    else
                        break;
                }

                if (tempResult != null)
                    return tempResult;
            }

            // An empty CurrentVersionId together with no reached publish date means the template
            // has no current version, and the method returns null. A non-empty id that has no
            // matching row throws instead.
            if (versionId != Guid.Empty)
            {
                var result = _templateVersionRepository.GetByVersionId(versionId);
                if (result == null)
                {
                    throw new Exception($"Template version {versionId} not found");
                }

                return result;
            }

            return null;
        }

        /// <summary>
        /// Gets the current eDocument template version.
        /// </summary>
        /// <param name="templateId">The unique identifier for the template.</param>
        /// <returns>The current template version, or null</returns>
        public TemplateVersion GetCurrentEDocumentTemplateVersion(Guid templateId)
        {
            var eDocumentTemplate = GetByTemplateId(templateId);
            if (eDocumentTemplate == null)
            {
                throw new Exception("Template not found " + templateId);
            }

            return GetCurrentEDocumentTemplateVersion(eDocumentTemplate);
        }

        /// <summary>
        /// Get the latest eDocument template version for the specified eDocument template.
        /// </summary>
        /// <param name="templateId">The unique identifier to the eDocument template.</param>
        /// <returns>The latest version of the specified eDocument template.</returns>
        private TemplateVersion GetLatestEDocumentTemplateVersion(Guid templateId)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                var templateVersion = context.TemplateVersions.AsNoTracking()
                    .Where(version => version.TemplateId == templateId)
                    .OrderByDescending(version => version.Version)
                    .FirstOrDefault();

                return templateVersion;
            }
        }

        /// <summary>
        /// Gets the next eDocument template version for the specified eDocument template.
        /// </summary>
        /// <param name="templateId">The unique identifier to the eDocument template.</param>
        /// <returns>The next version number of the specified eDocument template.</returns>
        public int GetNextTemplateVersionNumber(Guid templateId)
        {
            var versionNumber = 1;

            var latestversion = GetLatestEDocumentTemplateVersion(templateId);
            if (latestversion != null)
                versionNumber = Convert.ToInt32(++latestversion.Version);
            return versionNumber;
        }

        /// <summary>
        /// Get Template by versionId.
        /// </summary>
        /// <param name="versionId">id of version</param>
        /// <returns>The template object with the correct version</returns>
        public Template GetByTemplateVersionId(Guid versionId)
        {
            Template result = null;
            ITemplateVersionRepository templateVersionRepository = _templateVersionRepository;
            TemplateVersion templateVersion = templateVersionRepository.GetByVersionId(versionId);
            if (templateVersion != null)
            {
                result = GetByTemplateId(templateVersion.TemplateId);
            }

            return result;
        }

        /// <summary>
        /// Get Template  by instanceId.
        /// </summary>
        /// <param name="instanceId">id of instanceId</param>
        /// <returns>The template object with the correct version</returns>
        public Template GetByInstanceId(Guid instanceId)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                // Single throws when the instance does not exist. A missing template version then
                // fails with a null dereference on the next line instead of returning null.
                var instance = context.Instances.AsNoTracking().Single(i => i.Id == instanceId);
                var templateVersion = _templateVersionRepository.GetByVersionId(instance.TemplateVersionId);
                var template = GetByTemplateId(templateVersion.TemplateId);
                return template;
            }
        }

        /// <summary>
        /// Get the template source, given a template id.
        /// </summary>
        public GetTemplateVersionSourceFileResponse GetTemplateSourceFile(Guid templateId)
        {
            var eDocumentTemplate = GetByTemplateId(templateId);

            if (eDocumentTemplate == null)
            {
                throw new Exception("Template with id not found " + templateId);
            }

            var templateVersion = GetCurrentEDocumentTemplateVersion(eDocumentTemplate);

            // A template with no reached publish date and an empty CurrentVersionId lands here.
            if (templateVersion == null)
            {
                throw new Exception($"The requested eDocument template {templateId} has no current eDocument template version.");
            }

            // Both formats are read whatever is on disk, so either property, or both, can be null.
            var getTemplateVersionSourceFileResponse = new GetTemplateVersionSourceFileResponse
            {
                Binary = _templateVersionRepository.GetBinary(templateVersion.Id),
                Json = _templateVersionRepository.GetJson(templateVersion.Id)
            };

            return getTemplateVersionSourceFileResponse;
        }
    }
}
