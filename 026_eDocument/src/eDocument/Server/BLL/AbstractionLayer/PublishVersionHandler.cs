/*
 * Adds a new version to an existing template owned by the caller, optionally as a copy of another
 * version, and can make it the template's current version. Process checks role, draft and
 * ownership rules, then creates a TemplateVersion row with the next version number. It stores the
 * form source as JSON or binary through the version repository and deserializes it. After saving,
 * it runs the repository's prefill, field-relation and hook setup. Last, it writes resources as
 * .resx files and updates the template's name, cultures and current version.
 * PublishTemplateHandler calls it right after creating a template.
 */
using System;
using System.IO;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.Model.Requests.DesignerService;
using eDocument.Server.Model.Responses;
using eDocument.DOM;
using Newtonsoft.Json.Linq;
using Common.Logging;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class PublishVersionHandler : Handler<PublishVersionRequest, PublishVersionResponse>
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(PublishVersionHandler));

        private readonly IConfigurationSettings _configurationSettings;
        private readonly IResourceRepository _resourceRepository;
        private readonly ITemplateVersionRepository _templateVersionRepository;
        private readonly TemplateRepository _templateRepository;
        private readonly IScopedServiceLocator _serviceLocator;
        private readonly IClock _clock;

        public PublishVersionHandler(IConfigurationSettings configurationSettings, IResourceRepository resourceRepository, TemplateVersionRepository templateVersionRepository, 
            TemplateRepository templateRepository, IScopedServiceLocator serviceLocator, IClock clock)
        {
            _configurationSettings = configurationSettings;
            _resourceRepository = resourceRepository;
            _templateVersionRepository = templateVersionRepository;
            _templateRepository = templateRepository;
            _serviceLocator = serviceLocator;
            _clock = clock;
        }

        public override PublishVersionResponse Process(PublishVersionRequest request)
        {
            Request = request;

            if(UserOnCustomer != null
                && !UserOnCustomer.Roles.Contains(UserRoles.Designer))
            {
                return Fail("access_denied_user_not_in_role_designer");
            }

            // A draft can never become the current version.
            if (request.IsDraft
                && request.SetAsCurrentVersion) return Fail("currentVersion_cannot_be_draft");

            using (var context = DbFactory.CreateDbContext())
            {
                var template = context.Templates.SingleOrDefault(t => t.Id == request.TemplateId);

                if (template == null)
                    return Fail("template_not_found", request.TemplateId);

                if (template.CustomerId != Consumer.Id)
                    return Fail("consumer_not_owner_of_template");

                // Templates flagged as maintained in the web designer cannot get versions through
                // this handler.
                if (template.IsMaintainedInWebDesigner)
                    return Fail("template_maintainedInWebDesigner", request.TemplateId);

                var templateVersion = new TemplateVersion();
                context.TemplateVersions.Add(templateVersion);
                templateVersion.Id = Guid.NewGuid();
                templateVersion.TemplateId = request.TemplateId;
                templateVersion.CreatedOn = _clock.Now;
                templateVersion.MergeWithXftTemplateVersionID = Guid.Empty;
                templateVersion.Comment = request.VersionComment ?? string.Empty;
                templateVersion.IsDraft = request.IsDraft;
                
                if (request.PublishDate.HasValue)
                    templateVersion.PublishDate = Convert.ToDateTime(request.PublishDate);

                templateVersion.Version = _templateRepository.GetNextTemplateVersionNumber(request.TemplateId);
                priroRo form;
                
                // Copying replaces the request's form source and resources with those of the
                // source version, so anything sent in the request for them is ignored.
                if (request.CopyTemplateVersionId != null)
                {
                    Guid sourceTemplateId = context.TemplateVersions.AsNoTracking().Single(x => x.Id == request.CopyTemplateVersionId.Value).TemplateId;
                    // Another customer's template is copied only where it is shared (as the administrator's Shared page lists them).
                    var source = context.Templates.AsNoTracking().Single(t => t.Id == sourceTemplateId);
                    // Fails when the source belongs to another customer and either its Visibility
                    // is 0 or the owner's AdditionalModules lacks "templatesShare|". A null
                    // AdditionalModules counts as empty.
                    if (source.CustomerId != Consumer.Id && (source.Visibility == 0
                            || !(context.Customers.AsNoTracking().Single(c => c.Id == source.CustomerId).AdditionalModules ?? string.Empty).Contains("templatesShare|")))
                        return Fail("consumer_not_owner_of_template");

                    var sourceJson = _templateVersionRepository.GetJson(request.CopyTemplateVersionId.Value);

                    // JSON is preferred. The template's IsMaintainedInWebDesigner flag follows the
                    // kind of source copied, and the change is saved with the version below.
                    if (!String.IsNullOrWhiteSpace(sourceJson))
                    {
                        request.FormJson = sourceJson;
                        template.IsMaintainedInWebDesigner = true;
                    }
                    else
                    {
                        request.Document = _templateVersionRepository.GetBinary(request.CopyTemplateVersionId.Value);
                        template.IsMaintainedInWebDesigner = false;
                    }
                       
                    // The key "<source template id>#<source version id>" matches the prefix of the
                    // resource paths written further down.
                    string requestKeyFrom = $"{sourceTemplateId}#{request.CopyTemplateVersionId.Value}";
                    request.Resources = _resourceRepository
                        .GetResources(_configurationSettings.ResourceFolder, requestKeyFrom)?.ToArray();
                }

                // Checked before SaveChanges, so a bad culture leaves no version row stored.
                if (request.Resources != null && request.Resources.Any(r => !IsFileNamePart(r.Culture)))
                {
                    return FailFormat("Resource culture is not a valid file name part.");
                }

                // FormJson wins when both it and Document are set.
                if (request.FormJson != null)
                {
                    _templateVersionRepository.SetJson(templateVersion.Id, request.FormJson);
                    form = priroRo.JsonDeserialize(JObject.Parse(request.FormJson));
                }
                else if (request.Document != null)
                {
                    _templateVersionRepository.SetBinary(templateVersion.Id, request.Document);
                    form = priroRo.BinaryDeserialize(request.Document);
                }
                else
                {
                    // Returns before SaveChanges, so the version row added to the context is not
                    // stored.
                    return Fail("template_source_missing_from_request");
                }

                // Persists the version row and any flag change before the hooks run with the
                // deserialized form.
                context.SaveChanges();

                _templateVersionRepository.SetUpPrefillAndFieldRelationAndRunHooks(
                    templateVersion, template, form, _serviceLocator);

                Log.Debug("Created version.");

                if (request.Resources != null && request.Resources.Length>0)
                {
                    // VersionId is set first because the resource path is built from it.
                    request.VersionId=templateVersion.Id;
                    foreach (var resource in request.Resources)
                    {
                        
                        // For culture "en-US" this gives "<ResourceFolder>\<template id>#<new
                        // version id>_en-US.resx".
                        var resourcePath = $"{_configurationSettings.ResourceFolder}\\{request.TemplateId}#{request.VersionId}_{resource.Culture}.resx";
                        var name = _resourceRepository.Persist(resourcePath, resource, form.ResourceKey, request.TemplateId);
                        
                        Log.Debug($"Saved resource to path: {resourcePath}");

                        // When the resource's culture matches the form's default culture after
                        // NormalizeCulture, the non-blank name returned by Persist becomes the
                        // template's name.
                        if (!string.IsNullOrWhiteSpace(name) && form.DefaultCulture != null &&
                            ActionTextReplacer.NormalizeCulture(form.DefaultCulture.ToString()) ==
                            ActionTextReplacer.NormalizeCulture(resource.Culture))
                        {
                            template.Name = name;
                        }
                    }
                    // For example, resources "en-US" and "de-DE" give "en-US,de-DE". This is
                    // written only for a current version.
                    if(request.SetAsCurrentVersion)
                        template.AvailableCultures = String.Join(",", request.Resources.Select(resource => resource.Culture));
                }
               
                if (request.SetAsCurrentVersion)
                {
                    template.CurrentVersionId = templateVersion.Id;
                    // The template's default culture is taken from the form only when the form
                    // defines one.
                    if (form.DefaultCulture != null)
                        template.DefaultCulture = form.DefaultCulture.Name;    
                    
                    context.SaveChanges();

                    Log.Debug("Updated current version of template.");
                }

                Success();
                Response.VersionId = templateVersion.Id;
                // The repository's version number is returned as an int.
                Response.VersionNumber = Convert.ToInt32(templateVersion.Version);

                return Response;
            }
        }

        /// <summary>
        /// Allows null and rejects any character that Path.GetInvalidFileNameChars reports, since
        /// the culture becomes part of a file name.
        /// </summary>
        private static bool IsFileNamePart(string value)
        {
            return value == null || value.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
        }
    }
}
