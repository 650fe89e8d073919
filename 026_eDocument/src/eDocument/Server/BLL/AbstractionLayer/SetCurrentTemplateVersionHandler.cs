/*
 * Makes a chosen version the current one for a template owned by the calling consumer. Process
 * checks in order that the template exists, that it belongs to the caller, that the version exists
 * and that it belongs to that template, and each check fails with its own key. It then sets the
 * current version, refreshes the culture data and the web designer flag from that version, and
 * saves once at the end.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using eDocument.Model;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class SetCurrentTemplateVersionHandler : Handler<SetCurrentTemplateVersionRequest, Response>
    {
        private IDbFactory _dbFactory;
        private readonly IResourceRepository _resourceRepository;
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly Api.Common.IConfigurationSettings _configurationSettings;

        public SetCurrentTemplateVersionHandler(IDbFactory dbFactory, IResourceRepository resourceRepository, TemplateVersionRepository templateVersionRepository, Api.Common.IConfigurationSettings configurationSettings)
        {
            _dbFactory = dbFactory;
            _resourceRepository = resourceRepository;
            _templateVersionRepository = templateVersionRepository;
            _configurationSettings = configurationSettings;
        }

        public override Response Process(SetCurrentTemplateVersionRequest request)
        {
            using (var context = _dbFactory.CreateDbContext())
            {
                var template = context.Templates.FirstOrDefault(t => t.Id == request.TemplateId);
                if (template == null)
                    return Fail("template_not_found");

                if (template.CustomerId != Consumer.Id)
                    return Fail("consumer_not_owner_of_template");

                var version = context.TemplateVersions.FirstOrDefault(v => v.Id == request.TemplateVersionId);
                if (version == null)
                    return Fail("templateversion_not_found");

                if (version.TemplateId != template.Id)
                    return Fail("templateversion_does_not_belong_to_template");

                // CurrentVersionId must be set first, because SetCultures and IsJson both read it
                // from the template.
                template.CurrentVersionId = request.TemplateVersionId;
                SetCultures(template);
                template.IsMaintainedInWebDesigner = _templateVersionRepository.IsJson(template.CurrentVersionId);
                context.SaveChanges();

                return Success();
            }
        }

        /// <summary>
        /// Looks up resource cultures under the key templateId#versionId. When any exist,
        /// AvailableCultures becomes their comma-joined names; otherwise it keeps its old value.
        /// Creating a CultureInfo throws on an unknown culture name. DefaultCulture comes from the
        /// version's form definition.
        /// </summary>
        internal void SetCultures(Template template)
        {
            List<System.Globalization.CultureInfo> resources = _resourceRepository.GetSupportedCultures(_configurationSettings.ResourceFolder, string.Format("{0}#{1}", template.Id, template.CurrentVersionId)).ConvertAll(new System.Converter<string, System.Globalization.CultureInfo>(input => new System.Globalization.CultureInfo(input)));
            if (resources.Count > 0)
            {
                template.AvailableCultures = string.Join(",", resources.Select(resource => resource.Name));
            }

            var eDocument = _templateVersionRepository.GetEDocumentObject(template.CurrentVersionId);
            // This throw happens before SaveChanges in Process, so the version switch is not
            // persisted.
            if (eDocument == null) throw new System.Exception("Fant ikke priroro fil på filsystemet.");

            template.DefaultCulture = eDocument.DefaultCulture.Name;
        }
    }
}
