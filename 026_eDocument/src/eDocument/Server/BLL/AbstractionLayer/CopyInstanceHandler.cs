/*
 * Prepares a copy of an existing instance under a new instance id. It finds the source by id or by
 * reference number and runs a chain of checks, each returning a failure key; the first check that
 * fails decides the result. It then loads the source core model, resets its identity and
 * submission data, copies the attachment files on disk and returns the model as XML in
 * Response.ModelXml. No instance row is written here.
 */
using System;
using System.IO.Abstractions;
using System.Linq;
using Brevity;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using eDocument.Server.BLL;
using eDocument.Api.Common;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal sealed class CopyInstanceHandler : Handler<CopyInstanceRequest, CopyInstanceResponse>
    {
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly InstanceRepository _instanceRepository;
        private readonly TemplateRepository _templateRepository;
        private readonly ISubmitUserRepository _submitUserRepository;
        private readonly IClock _clock;
        private readonly IFileSystem _fileSystem;
        private readonly IConfigurationSettings _configurationSettings;

        public CopyInstanceHandler(IConfigurationSettings configurationSettings, ICoreModelRepository coreModelRepository, InstanceRepository instanceRepository, TemplateRepository templateRepository, IDbFactory dbFactory, ISubmitUserRepository submitUserRepository, IClock clock, IFileSystem fileSystem)
        {
            _configurationSettings = configurationSettings;
            _coreModelRepository = coreModelRepository;
            _instanceRepository = instanceRepository;
            _templateRepository = templateRepository;
            // Assigns the DbFactory inherited from the base handler rather than a local field.
            DbFactory = dbFactory;
            _submitUserRepository = submitUserRepository;
            _clock = clock;
            _fileSystem = fileSystem;
        }

        public override CopyInstanceResponse Process(CopyInstanceRequest request)
        {
            Success();

            eDocument.Model.Instance instance;
            // An empty CopyInstanceId makes CopyReferenceNumber the lookup key.
            if (request.CopyInstanceId != Guid.Empty)
                instance = _instanceRepository.GetByInstanceId(request.CopyInstanceId);
            else
                instance = _instanceRepository.GetByReferenceNumber(request.CopyReferenceNumber);

            if (instance == null)
            {
                return Fail("instance_not_found");
            }

            var copyInstanceId = instance.Id;

            if (instance.IsDeleted && !request.EnableCopyFromDeletedInstance)
            {
                return Fail("instance_deleted");
            }

            // A deleted core model always blocks the copy, whatever the request flags say; the
            // deletion time is passed as the failure argument.
            if (instance.IsCoreModelDeleted)
            {
                return Fail("coremodel_deleted", instance.CoreModelDeletedOn);
            }

            if (!instance.IsSubmitted && !request.EnableCopyFromSavedInstance)
            {
                return Fail("instance_not_submitted");

            }

            // Checks that the calling consumer, or the given subscriber consumer, may reach the
            // instance; the result is tested as a boolean and carries its own failure key and
            // arguments.
            TemplateAccessHelper.Result result = InstanceAccessHelper.ConsumerHasAccess(instance, Consumer.Id, request.SubscriberConsumerId);
            if (!result)
            {
                return Fail(result.Resource, result.Args);
            }

            if (request.AuthorizeFor == CopyInstanceRequest.Authorization.None)
            {
                return Fail("copy_disabled");
            }

            // Everyone skips the submitter checks. Any other setting needs a known submitter, and
            // SameUser also needs the request's submit user to have the same username.
            if (request.AuthorizeFor != CopyInstanceRequest.Authorization.Everyone)
            {
                if (instance.SubmitUserId == Guid.Empty)
                {
                    return Fail("copy_anon_instance");
                }

                global::eDocument.Model.SubmitUser su = _submitUserRepository.GetById(instance.SubmitUserId);

                if (request.AuthorizeFor == CopyInstanceRequest.Authorization.SameUser && request.SubmitUser.Username != su.Username)
                {
                    return Fail("copy_wrong_user");
                }
            }

            // The model is loaded with all tasks applied. It is then stripped of submission,
            // submitter and culture data and given the new id, a fresh reference number and the
            // calling consumer, so it starts as an unsubmitted instance initialized now.
            CoreModel coremodel = _coreModelRepository.GetCoreModelAsObject(instance.Id, ApplyTasks.All);
            coremodel.eDocumentInstanceID = request.NewInstanceId;
            coremodel.ReferenceNumber = CoreModel.GenerateReferenceNumber(6);
            coremodel.SubmittedOn = DateTime.MinValue;
            coremodel.InitializedOn = _clock.Now;
            coremodel.SubmituserUsername = null;
            coremodel.SubmituserNamespace = null;
            coremodel.PreferredUICulture = null;
            coremodel.EffectiveUICulture = null;
            coremodel.AppliedUICultures = null;
            coremodel.ConsumerID = Consumer.Id;

            // Unless CopyToSameVersion is true, the copy moves to the template's current version;
            // a version value that does not convert to an int makes Convert.ToInt32 throw.
            if (request.CopyToSameVersion == false)
            {
                TemplateVersion templateVersion = _templateRepository.GetCurrentEDocumentTemplateVersion(coremodel.eDocumentTemplateID);
                coremodel.eDocumentTemplateVersionID = templateVersion.Id;
                coremodel.eDocumentTemplateVersionNumber = Convert.ToInt32(templateVersion.Version);
            }

            // Attachments are named '{instanceId}_{attachmentId}', so each matching file is copied
            // with the source id swapped for the new one; for example '<old>_photo' becomes
            // '<new>_photo' in the same folder.
            string[] files = _fileSystem.Directory.GetFiles(_configurationSettings.AttachmentRepositoryFolder, "{0}_*".FormatWith(copyInstanceId));
            foreach (string file in files)
                _fileSystem.File.Copy(file, file.Replace(copyInstanceId.ToString(), request.NewInstanceId.ToString()));

            Response.ModelXml = coremodel.ExtractXml(false, false, true).OuterXml;

            Success();

            return Response;
        }
    }
}
