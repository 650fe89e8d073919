/*
 * Creates a new template together with its first version, an optional category link and a
 * subscription, all in one request. Process checks the designer role, resolves or creates the
 * category and saves the Template row. It then delegates to PublishVersionHandler, forced to make
 * the version current, and to AddSubscriptionHandler. The template row is removed again if
 * publishing the version fails. A subscription failure is reported, but the template, version and
 * category link stay in place.
 */
using System;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Requests.DesignerService;
using eDocument.Server.Model.Responses;
using eDocument.Core.Web;
using Common.Logging;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class PublishTemplateHandler : Handler<PublishTemplateRequest, PublishTemplateResponse>, IApiService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(PublishTemplateHandler));

        private readonly PublishVersionHandler _publishVersionHandler;
        private readonly AddSubscriptionHandler _addSubscriptionHandler;
        private readonly IClock _clock;

        /// <summary>
        /// Both inner handlers get this handler's consumer repository and database factory through
        /// properties, so they reach the same data.
        /// </summary>
        public PublishTemplateHandler(PublishVersionHandler publishVersionHandler, IDbFactory dbFactory, IConsumerRepository consumerRepository, AddSubscriptionHandler addSubscriptionHandler, IClock clock)
        {
            _publishVersionHandler = publishVersionHandler;
            _addSubscriptionHandler = addSubscriptionHandler;
            _clock = clock;
            _addSubscriptionHandler.ConsumerRepository = consumerRepository;
            _publishVersionHandler.ConsumerRepository = consumerRepository;
            _addSubscriptionHandler.DbFactory = dbFactory;
            _publishVersionHandler.DbFactory = dbFactory;
        }

        public override PublishTemplateResponse Process(PublishTemplateRequest request)
        {

            // A request without a user-on-customer passes; when one is present, that user must
            // hold the Designer role.
            if (UserOnCustomer != null
                && !UserOnCustomer.Roles.Contains(UserRoles.Designer))
            {
                return Fail("access_denied_user_not_in_role_designer");
            }

            using (var context = DbFactory.CreateDbContext())
            {
                // The requested category counts as existing only if its id belongs to this
                // consumer. Otherwise it is matched by caption or created below.
                if (request.Category != null
                    && context.Category.AsNoTracking().SingleOrDefault(
                        c => c.Id == request.Category.eDocumentTemplateCategoryID && c.CustomerId == Consumer.Id) == null)
                {
                    var categoryWithSameName = context.Category.AsNoTracking().SingleOrDefault(
                        c => c.Caption == request.Category.Caption && c.CustomerId == Consumer.Id);

                    // Rewrites the request's category id so the link made after publishing points
                    // at the consumer's existing category of that caption.
                    if (categoryWithSameName != null)
                    {
                        request.Category.eDocumentTemplateCategoryID = categoryWithSameName.Id;
                    }
                    else
                    {
                        // The id may be another customer's category: the new one then gets its own.
                        if (context.Category.Any(c => c.Id == request.Category.eDocumentTemplateCategoryID))
                            request.Category.eDocumentTemplateCategoryID = Guid.NewGuid();
                        // The caption also serves as the new category's Code and Name.
                        var category = new Category();
                        context.Category.Add(category);
                        category.Caption = request.Category.Caption;
                        category.Id = request.Category.eDocumentTemplateCategoryID;
                        category.Code = request.Category.Caption;
                        category.CustomerId = Consumer.Id;
                        category.CreatedOn = _clock.Now;
                        category.Description = string.Empty;
                        category.ImageUrl = string.Empty;
                        category.Name = request.Category.Caption;

                        context.SaveChanges();
                    }
                }

                // CurrentVersionId starts empty; PublishVersionHandler sets it once the first
                // version exists.
                global::eDocument.Model.Template formTemplate = new global::eDocument.Model.Template();
                context.Templates.Add(formTemplate);
                formTemplate.Id = request.TemplateId;
                formTemplate.CreatedOn = _clock.Now;
                formTemplate.CurrentVersionId = Guid.Empty;
                formTemplate.CustomerId = Consumer.Id;
                formTemplate.Comment = request.TemplateComment ?? string.Empty;
                formTemplate.Name = request.Name;
                formTemplate.InstanceName = request.InstanceName;
                formTemplate.IsPublished = request.IsPublished;
                formTemplate.IsDeleted = false;
                formTemplate.FormId = request.FormID;
                formTemplate.UpdateSavedToCurrentVersion = request.UpdateSavedToCurrentVersion;
                formTemplate.Visibility = request.Visibility;
                formTemplate.PdfTemplateId = request.XftId;

                // Saved before delegating, because PublishVersionHandler opens its own context and
                // fails with "template_not_found" if the row is not stored yet.
                context.SaveChanges();

                Log.Debug($"Created template {request.Name}");

                // Forcing the version current also makes a draft request fail with
                // "currentVersion_cannot_be_draft".
                request.SetAsCurrentVersion = true;
                var pvHandler = _publishVersionHandler;
                // The inner handler is authenticated from the same request, because its ownership
                // check compares the template's CustomerId with its own consumer.
                pvHandler.AuthenticateConsumer(request);
                var response = pvHandler.Process(request);

                Response.IsSuccess = response.IsSuccess;

                // A failed version publish removes the template row again and passes on the inner
                // handler's message and error code.
                if (!Response.IsSuccess)
                {
                    context.Templates.Remove(formTemplate);
                    context.SaveChanges();
                    Response.Message = response.Message;
                    Response.ErrorCode = response.ErrorCode;
                    return Response;
                }

                // Uses the category id as possibly rewritten above, so the link targets the
                // existing or newly created category.
                if (request.Category != null)
                {
                    var templateOnCategory = new TemplateOnCategory();
                    templateOnCategory.Description = string.Empty;
                    templateOnCategory.CategoryId = request.Category.eDocumentTemplateCategoryID;
                    templateOnCategory.TemplateId = request.TemplateId;

                    context.TemplateOnCategory.Add(templateOnCategory);

                    context.SaveChanges();
                }

                // The subscription is made active only when the template is published, and it gets
                // a fresh request id.
                var subscriptionRequest = new AddSubscriptionRequest
                {
                    Credentials = request.Credentials,
                    FormId = formTemplate.FormId,
                    RequestID = Guid.NewGuid().ToString(),
                    Username = Consumer.Username,
                    SecurityLevel = request.SecurityLevel,
                    StartsDate = request.StartDate,
                    ExpiresDate = request.ExpiresDate,
                    BoxId = request.BoxId,
                    CategoryId = request.Category?.eDocumentTemplateCategoryID,
                    IsActive = request.IsPublished
                };

                var subscriptionResponse = _addSubscriptionHandler.Process(subscriptionRequest);

                Response.IsSuccess = subscriptionResponse.IsSuccess;

                // Ids and version details are returned only when the subscription also succeeds.
                if (!Response.IsSuccess)
                {
                    Response.Message = subscriptionResponse.Message;
                    Response.ErrorCode = subscriptionResponse.ErrorCode;
                }
                else
                {
                    Response.SubscriptionId = subscriptionResponse.SubscriptionId;
                    Response.TemplateId = request.TemplateId;
                    Response.VersionId = response.VersionId;
                    Response.VersionNumber = response.VersionNumber;
                }

                return Response;
            }
        }
    }
}
