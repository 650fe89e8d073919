/*
 * Makes sure a stored template exists for a form id and that its current version matches the
 * supplied form. After the consumer is authenticated, the form is built from DSL text or from
 * binary and then serialized again. A missing template is created through PublishTemplateHandler,
 * together with its initial version and optional category. An existing template is renamed if its
 * caption changed, and it gets a new current version through PublishVersionHandler only when the
 * bytes differ. On success, Response.VersionId holds the version that is current afterwards.
 */
using System;
using System.Linq;
using Common.Logging;
using eDocument.Server.DAL;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Requests.DesignerService;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class EnsureTemplateHandler : Handler<EnsureTemplateRequest, EnsureTemplateResponse>
    {
        private readonly static ILog Log = LogManager.GetLogger(typeof(EnsureTemplateHandler).FullName);

        public override EnsureTemplateResponse Process(EnsureTemplateRequest request)
        {
            var consumer = new Consumer().Get(request.Credentials.Username, request.Credentials.Password);
            if (consumer == null) return FailFormat("Consumer not authenticated");
            // The response is marked successful early. Later FailFormat calls override this on any
            // failed step, so every path that ends with "return Response" reports success.
            Success();
            var templates = new DAL.eDocumentTemplate();
            var template = templates.GetByFormId(request.FormId);
            // DSL text is used only when Form is null and FormDsl is non-empty; otherwise
            // request.Form is deserialized as binary, so Form wins when both are sent.
            var actualForm = request.Form == null && !string.IsNullOrEmpty(request.FormDsl) ? new Core.Dsl.FormParser().Parse(request.FormDsl, request.UiCultureInfo) : DOM.priroRo.BinaryDeserialize(request.Form);
            // Serializing the parsed form again gives one canonical byte form. That form is stored
            // on publish and compared byte for byte against the stored version further down.
            var actualBinary = actualForm.BinarySerialize();
            if (template == null)
            {
                // The category stays null when the request names none. A known name is referenced
                // by its existing id only, and an unknown name becomes a new category with that
                // caption and a fresh Guid.
                Model.eDocumentTemplateCategory category = null;
                if (!string.IsNullOrEmpty(request.Category))
                {
                    var categories = new DAL.eDocumentTemplateCategory();
                    var categoryRow = categories.GetByName(request.Category);
                    if (categoryRow != null)
                        category = new Model.eDocumentTemplateCategory
                        {
                            eDocumentTemplateCategoryID = categoryRow.eDocumentTemplateCategoryID
                        };
                    else
                        category = new Model.eDocumentTemplateCategory
                        {
                            Caption = request.Category,
                            eDocumentTemplateCategoryID = Guid.NewGuid()
                        };
                }

                var publish = ServiceLocator.Resolve<PublishTemplateHandler>();
                // The nested handler shares this handler's DbFactory and is authenticated with the
                // same credentials before it runs. Its Request is also set before Process is
                // called.
                publish.DbFactory = DbFactory;
                publish.AuthenticateConsumer(request, ConsumerRepository);
                var publishRequest = new Model.Requests.DesignerService.PublishTemplateRequest
                {
                    TemplateId = Guid.NewGuid(),
                    Credentials = request.Credentials,
                    Document = actualBinary,
                    FormID = request.FormId,
                    IsPublished = true,
                    Category = category,
                    Name = actualForm.Caption,
                    TemplateComment = string.Empty,
                    VersionComment = string.Empty,
                    SetAsCurrentVersion = true
                };

                publish.Request = publishRequest;
                var publishResponse = publish.Process(publishRequest);
                if (!publishResponse.IsSuccess)
                {
                    return FailFormat(publishResponse.Message);
                }

                Response.VersionId = publishResponse.VersionId;
                Response.Message = $"Added form {request.FormId} with initial version.";
                Log.DebugFormat(Response.Message);
                template = new DAL.eDocumentTemplate().GetByFormId(request.FormId);
            }
            else
            {
                Log.DebugFormat("Template with formid {0} exists, comparing new version to current version.",
                    actualForm.Name);
                // The stored name follows the form caption, and the change is written back through
                // the dataset that owns the template row.
                if (actualForm.Caption != template.Name)
                {
                    template.Name = actualForm.Caption;
                    new DAL.eDocumentTemplate().Update((eDocumentDataSet)template.Table.DataSet);
                }

                var priroRoTemplateVersion = new eDocumentTemplateVersion();
                var currenTemplateVersionBinary = priroRoTemplateVersion.GetBinary(template.CurrentEDocumentTemplateVersionID);
                // Any byte difference from the current version's stored binary publishes a new
                // version. Identical bytes leave the template untouched and return the current
                // version id.
                if (!currenTemplateVersionBinary.SequenceEqual(actualBinary))
                {
                    var publish = ServiceLocator.Resolve<PublishVersionHandler>();
                    publish.DbFactory = DbFactory;
                    publish.AuthenticateConsumer(request, ConsumerRepository);
                    var publishVersionResponse = publish.Process(new Model.Requests.DesignerService.PublishVersionRequest
                    {
                        Credentials = request.Credentials,
                        Document = actualBinary,
                        SetAsCurrentVersion = true,
                        TemplateId = template.eDocumentTemplateID,
                        VersionComment = string.Empty
                    });
                    if (!publishVersionResponse.IsSuccess)
                    {
                        return FailFormat(publishVersionResponse.Message);
                    }

                    Response.VersionId = publishVersionResponse.VersionId;
                    Response.Message = $"Added version {publishVersionResponse.VersionNumber} for {request.FormId}.";
                    Log.DebugFormat(Response.Message);
                }
                else
                {
                    // Replaces the early Success() so that the message says no change was needed
                    // for this form id.
                    Success("No changes in {0}.", request.FormId);
                    Log.DebugFormat(Response.Message);
                    Response.VersionId = template.CurrentEDocumentTemplateVersionID;
                }
            }

            return Response;
        }
    }
}
