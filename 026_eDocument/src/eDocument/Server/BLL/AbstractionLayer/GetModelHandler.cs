/*
 * Loads a stored form instance and its core model for a resume request, decides whether the caller
 * may see it, and returns the model with its XML. Process finds the instance, loads the model,
 * subscription, case and endpoint or flow object into fields, and only then calls AuthorizeUser,
 * which reads those fields. The caller passes if they are the submitter, an admin with read
 * permission on the case, a vault consumer, or a user cleared by a workflow rule type, a role
 * field on the endpoint's property layer, or an open task. Failures return a resource key through
 * Fail instead of throwing, except where a database lookup with Single or a type rule throws.
 */
using eDocument.Core;
using Common.Logging;
using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.BLL.Flow;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Case = eDocument.Model.Case;
using Instance = eDocument.Model.Instance;
using FlowEndpoint = eDocument.Model.FlowEndpoint;
using FlowObject = eDocument.Server.Model.FlowObject;

namespace eDocument.Server.BLL.AbstractionLayer
{
    /// <summary>
    /// Per-request state lives in fields set by Process, so one handler instance serves one request
    /// at a time, and subclasses overriding AuthorizeUser can read the same fields.
    /// </summary>
    public class GetModelHandler : Handler<ResumevlaRenInstanceRequest, ResumevlaRenInstanceResponse>
    {
        /// <summary>
        /// Set at the start of AuthorizeUser whenever the request carries an AdminUserId, even when
        /// admin access is later refused.
        /// </summary>
        protected bool _isLoggedInAsAdminUser;
        protected CoreModel _model;
        protected Template _template;
        /// <summary>
        /// True only when the caller matched the submitter and was not already granted admin
        /// access.
        /// </summary>
        protected bool _accessAsUser;
        protected bool _accessAsAdmin;
        protected Case _case;

        protected ICaseInfo _caseInfo;
        protected Instance _instanceRow;
        /// <summary>
        /// Part of the reference number after the first dash, filled by GetRefId; stays null when
        /// the instance was found by id or external reference.
        /// </summary>
        protected string _diffId;
        private global::eDocument.Model.Subscription _subscription;
        private FlowEndpoint _endpoint;
        private FlowObject _flowObject;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly InstanceRepository _instanceRepository;
        private TemplateRepository _templateRepository;
        private readonly TemplateAccessHelper _templateAccessHelper;
        private readonly ICaseHandler _caseHandler;
        protected IDbFactory _dbFactory;
        private readonly FlowObjectRepository _flowObjectRepository;
        /// <summary>
        /// Stored authorization type value that AuthorizeUsingType swaps for the assembly-qualified
        /// name of AuthorizedTrue before resolving it.
        /// </summary>
        protected const string EDOCUMENT_VIEWER_UTIL_AUTHORIZEDTRUE = "eDocument.Viewer.Util.AuthorizedTrue";
        private static readonly ILog Log = LogManager.GetLogger(typeof(GetModelHandler).FullName);

        public GetModelHandler(
            TemplateVersionRepository templateVersionRepository,
            ICoreModelRepository coreModelRepository,
            TemplateRepository templateRepository,
            InstanceRepository instanceRepository,
            TemplateAccessHelper templateAccessHelper,
            ICaseHandler caseHandler, 
            IDbFactory dbFactory,
            FlowObjectRepository flowObjectRepository
        )
        {
            _templateVersionRepository = templateVersionRepository;
            _coreModelRepository = coreModelRepository;
            _templateRepository = templateRepository;
            _instanceRepository = instanceRepository;
            _templateAccessHelper = templateAccessHelper;
            _caseHandler = caseHandler;
            _dbFactory = dbFactory;
            _flowObjectRepository = flowObjectRepository;
        }

        public override ResumevlaRenInstanceResponse Process(ResumevlaRenInstanceRequest request)
        {
            // Marks the response as successful up front; each later check replaces it with a
            // failure by returning Fail.
            Success();

            // Reset because GetRefId only assigns diffId when the reference number contains a
            // dash.
            _diffId = null;
            _instanceRow = GetInstance(request, ref _diffId);

            if (_instanceRow == null)
                return Fail("instance_not_found");

            if (_instanceRow.IsDeleted)
                return Fail("instance_deleted");

            if (_instanceRow.IsCoreModelDeleted)
                return Fail("coremodel_deleted", _instanceRow.CoreModelDeletedOn?.ToString(request.UiCultureInfo) ?? "?");

            // A ResumeInstanceHandler request loads the model with all tasks applied; any other
            // handler sees committed tasks only.
            var applyTasks = ApplyTasks.CommittedOnly;
            if (this is ResumeInstanceHandler)
                applyTasks = ApplyTasks.All;

            _model = _coreModelRepository.GetCoreModelAsObject(_instanceRow.Id, applyTasks);
            if (_model == null)
                return Fail("model_not_found");

            _template = _templateRepository.GetByTemplateVersionId(_instanceRow.TemplateVersionId);

            using (var db = _dbFactory.CreateDbContext())
            {
                // Single throws unless exactly one subscription links this template to the
                // instance's customer, so a missing subscription surfaces as an exception rather
                // than a Fail code.
                _subscription = db.Subscriptions.Single(s => s.TemplateId == _template.Id
                                                              && s.SubscribedByCustomerId == _instanceRow.CustomerId);
                // The case is read without change tracking because it is only used for ids and
                // status lookups after this context is disposed.
                _case = db.Cases.AsNoTracking().SingleOrDefault(c => c.InstanceId == _model.eDocumentInstanceID);
                if (_case != null)
                {
                    // With a case, the endpoint is resolved for the submit user; without one, the
                    // flow object is loaded instead, and AuthorizeUser builds its case info from
                    // that.
                    _endpoint = GetEndpointForUser(request.SubmitUser?.Username, _case, _model, _subscription, _dbFactory);
                }
                else
                {
                    _flowObject = _flowObjectRepository.GetByInstanceId(_model.eDocumentInstanceID);
                }
            }

            // Must run after the block above, since authorization reads _case, _endpoint and
            // _flowObject.
            if (!AuthorizeUser(_model))
                return Fail("no_access");

            if (!request.IgnoreSubscription)
            {
                // The template access check is skipped entirely when the request sets
                // IgnoreSubscription.
                var accessResult = _templateAccessHelper.HasAccess(_template, Consumer, _instanceRow.CustomerId);
                if (!accessResult.IsSuccess)
                    return Fail(accessResult.Resource, accessResult.Args);
            }

            Response.ReferenceNumber = _instanceRow.RefId;
            Response.eDocumentTemplateVersionID = _instanceRow.TemplateVersionId;
            Response.Model = _model;
            Response.ModelXml = _model.ExtractXml(false, false, true).OuterXml;

            return Response;
        }

        /// <summary>
        /// Resolves the workflow endpoint in three steps: the newest task of this submit user on
        /// the case's instance (task status, then parent endpoint), else the case's own status
        /// endpoint, else the subscription's flow process start status endpoint. When a case is
        /// given, the second step either finds an endpoint or throws, so the subscription fallback
        /// is reached only when the case is null. It then returns null if the subscription has no
        /// flow process. As a side effect, a found task's id is written to model.TaskId.
        /// </summary>
        public static FlowEndpoint GetEndpointForUser(string submitUserUsername, Case @case, ICoreModel model, global::eDocument.Model.Subscription subscription, IDbFactory dbFactory)
        {
            Log.Debug($"GetEndpointForUser(submitUserUsername={submitUserUsername}, refId={model?.ReferenceNumber}): start");
            FlowEndpoint endpoint = null;

            using (var db = dbFactory.CreateDbContext())
            {
                if (@case != null)
                {
                    // A null or unknown username yields no submit user, which skips the task
                    // lookup and drops to the case status.
                    var submitUser = db.SubmitUsers.SingleOrDefault(u => u.Username == submitUserUsername);
                    if (submitUser != null)
                    {
                        Log.Debug($"GetEndpointForUser(submitUserUsername={submitUserUsername}, refId={model?.ReferenceNumber}): case is specified, trying to get newest task for instanceId = {@case.InstanceId} && submitUserId = {submitUser.Id}");

                        // Tasks are matched on RootInstanceId against the case's instance; the
                        // newest by CreatedOn wins.
                        var task = db.InstanceTasks.Where(t => t.RootInstanceId == @case.InstanceId &&
                                           t.SubmitUserId == submitUser.Id).
                            OrderByDescending(t => t.CreatedOn).FirstOrDefault();

                        if (task != null)
                        {
                            Log.Debug($"GetEndpointForUser(submitUserUsername={submitUserUsername}, refId={model?.ReferenceNumber}): got task for instanceId = {@case.InstanceId} && submitUserId = {submitUser.Id}, getting endpoint via TASK taskId={task.Id} -> status -> endpoint");
                            var status = db.FlowStatuses.Single(s => s.Id == task.FlowStatusId);
                            endpoint = db.FlowEndpoints.Single(e => e.Id == status.ParentEndpointId);
                            model.TaskId = task.Id;
                        }
                    }
                    if (endpoint == null)
                    {
                        Log.Debug($"GetEndpointForUser(submitUserUsername={submitUserUsername}, refId={model?.ReferenceNumber}): NO task for instanceId = {@case.InstanceId} && submitUserId = {submitUser?.Id}, getting endpoint via CASE caseId={@case.Id}-> status -> endpoint");
                        var status = db.FlowStatuses.Single(s => s.Id == @case.FlowStatusId);
                        endpoint = db.FlowEndpoints.Single(e => e.Id == status.ParentEndpointId);
                    }
                }
                else
                {
                    Log.Debug($"GetEndpointForUser(submitUserUsername={submitUserUsername}, refId={model?.ReferenceNumber}): case is NULL");
                }

                if (endpoint == null)
                {
                    Log.Debug($"GetEndpointForUser(submitUserUsername={submitUserUsername}, refId={model?.ReferenceNumber}): endpoint is NULL, getting endpoint via subscription -> flowProcess -> startStatus -> endpoint");
                    // Here the subscription must be non-null, because its FlowProcessId is read
                    // directly.
                    if (subscription.FlowProcessId != null)
                    {
                        var flowProcess = db.FlowProcesses.Single(fp => fp.Id == subscription.FlowProcessId);
                        var startStatus = db.FlowStatuses.Single(s => s.Id == flowProcess.StartStatusId);
                        endpoint = db.FlowEndpoints.Single(e => e.Id == startStatus.ParentEndpointId);
                    }
                }
            }

            return endpoint;
        }

        /// <summary>
        /// Decides access in order: an IgnoreSubmitUser request passes at once; otherwise case info
        /// is gathered from the flow object, or, for an admin with a case, from the case handler,
        /// where read permission grants admin access. The submitter or a permitted admin passes. A
        /// non-admin who is neither may still pass as a vault consumer or through role, type or
        /// task rules. An admin without read permission is refused.
        /// </summary>
        protected virtual bool AuthorizeUser(ICoreModel model)
        {
            _isLoggedInAsAdminUser = Request.AdminUserId != null;
            // Usernames are compared after upper-casing with the invariant culture, so "abc" and
            // "ABC" count as the same submitter.
            var userIsSubmitter = (Request.SubmitUser?.Username?.ToUpperInvariant() == model.SubmituserUsername?.ToUpperInvariant());
            // Set by GetInstance for lookups by external reference id, and checked after
            // _isLoggedInAsAdminUser is recorded.
            if (Request.IgnoreSubmitUser)
                return true;
            if (_flowObject != null)
            {
                // Case info built from a flow object has no permissions, so this branch never sets
                // _accessAsAdmin.
                _caseInfo = GetCaseInfoFromFlowObject(_flowObject, _template);
            }
            else
            {
                if (_isLoggedInAsAdminUser)
                {
                    if (_case != null)
                    {
                        _caseInfo = _caseHandler.GetCaseHelper(_case.Id, Request.AdminUserId.Value);
                        if (_caseInfo != null &&
                            _caseHandler.HasReadPermission(_caseInfo.Permissions))
                            _accessAsAdmin = true;
                    }
                }
            }

            if (userIsSubmitter && !_accessAsAdmin)
                _accessAsUser = true;

            if (_accessAsAdmin || userIsSubmitter)
                return true;
            else if (!_isLoggedInAsAdminUser)
            {
                // The null-conditional leaves isVaultConsumer null when the consumer has no
                // additional modules, and only an explicit true grants access.
                var isVaultConsumer = Consumer.AdditionalModules?.Contains("priroro-vault");
                if (isVaultConsumer == true)
                {
                    return true;
                }

                // The form definition for the model's template version supplies the property
                // layers the role field check searches.
                var form = _templateVersionRepository.GetEDocumentObject(_model.eDocumentTemplateVersionID);
                return AuthorizeUsingRoleFieldOrTypeOrTask(_case, _endpoint, Request.ApiUser, form, _model);
            }
            else
                return false;
        }

        /// <summary>
        /// Builds a CaseInfo from a flow object by reading its instance, current status, that
        /// status's endpoint and flow process, and the template. Every lookup uses Single, so a
        /// missing row throws. Customer data comes from the requesting Consumer, and Permissions is
        /// left null.
        /// </summary>
        private ICaseInfo GetCaseInfoFromFlowObject(FlowObject flowObject, Template templateRow)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var instance = db.Instances
                    .Single(i => i.Id == flowObject.eDocumentInstanceID);
                var status = db.FlowStatuses.Single(s => s.Id == flowObject.CurrentFlowStatusID);
                var endpoint = db.FlowEndpoints.Single(e => e.Id == status.ParentEndpointId);
                var template = db.Templates.Single(t => t.Id == templateRow.Id);
                var customer = Consumer;
                var flowProcess = db.FlowProcesses.Single(f => f.Id == status.FlowProcessId);
                SubmitUserInfo submitUser = null;
                // An empty SubmitUserId means the instance has no submit user, and SubmitUser
                // stays null in the result.
                if (instance.SubmitUserId != Guid.Empty)
                {
                    submitUser = db.SubmitUsers.Where(u => u.Id == instance.SubmitUserId).Select(u => new SubmitUserInfo
                    {
                        Id = u.Id,
                        Username = u.Username
                    }).SingleOrDefault();
                }

                var caseInfo = new CaseInfo
                {
                    Permissions = null,
                    Instance = new InstanceInfo
                    {
                        Id = instance.Id,
                        RefId = instance.RefId,
                        CreatedOn = instance.CreatedOn,
                        SavedOn = instance.SavedOn,
                        SubmittedOn = instance.SubmittedOn,
                    },
                    Status = status,
                    Endpoint = endpoint,
                    Template = template,
                    Customer = new CustomerInfo
                    {
                        Id = customer.Id,
                        Username = customer.Username,
                        Address1 = customer.Address1,
                        Address2 = customer.Address2,
                    },
                    Workflow = new FlowProcessInfo
                    {
                        AuthorizationType = flowProcess.AuthorizationType,
                        Id = flowProcess.Id,
                        Name = flowProcess.Name
                    },
                    SubmitUser = submitUser != null ? new SubmitUserInfo
                    {
                        Id = submitUser.Id,
                        Username = submitUser.Username,
                    } : null,
                };
                return caseInfo;
            }
        }

        /// <summary>
        /// Without a case this always refuses. With one, a workflow that names an authorization
        /// type is decided only by that type. Otherwise the endpoint's role field is tried first
        /// and, failing that, an uncommitted task of the resume user on the model's instance.
        /// </summary>
        public bool AuthorizeUsingRoleFieldOrTypeOrTask(Case @case, FlowEndpoint endpoint, ApiUser resumeUser,
            eDocument.DOM.priroRo document, ICoreModel model)
        {
            Log.Debug($"AuthorizeUsingRoleFieldOrTypeOrTask(caseId={@case?.Id}, endpointName={endpoint?.Name}, resumeUserId={resumeUser?.Id}): start");
            if (@case == null)
            {
                Log.Debug($"AuthorizeUsingRoleFieldOrTypeOrTask(caseId={@case?.Id}, endpointName={endpoint?.Name}, resumeUserId={resumeUser?.Id}): case==null, therefore return false");
                return false;
            }

            // This overload of GetCaseHelper takes no admin user id, unlike the call in
            // AuthorizeUser.
            var caseInfo = _caseHandler.GetCaseHelper(@case.Id);
            if (!string.IsNullOrWhiteSpace(caseInfo.Workflow.AuthorizationType))
            {
                Log.Debug($"AuthorizeUsingRoleFieldOrTypeOrTask(caseId={@case?.Id}, endpointName={endpoint?.Name}, resumeUserId={resumeUser?.Id}): caseInfo.Workflow.AuthorizationType is set, therefore authorizing with type {caseInfo.Workflow.AuthorizationType}");
                // AuthorizeUsingType throws on refusal, so a denied type check leaves this method
                // with an exception rather than a false return.
                var res = AuthorizeUsingType(resumeUser, document, model, caseInfo).IsAuthorized;
                Log.Debug($"AuthorizeUsingRoleFieldOrTypeOrTask(caseId={@case?.Id}, endpointName={endpoint?.Name}, resumeUserId={resumeUser?.Id}): authorized base on TYPE: {res}");
                return res;
            }
            else
            {
                Log.Debug($"AuthorizeUsingRoleFieldOrTypeOrTask(caseId={@case?.Id}, endpointName={endpoint?.Name}, resumeUserId={resumeUser?.Id}): caseInfo.Workflow.AuthorizationType is NOT set, therefore authorizing based on RoleField");
                var res = AuthorizeUsingRoleField(resumeUser, document, model, endpoint).IsAuthorized;
                if (res)
                {
                    Log.Debug($"AuthorizeUsingRoleFieldOrTypeOrTask(caseId={@case?.Id}, endpointName={endpoint?.Name}, resumeUserId={resumeUser?.Id}): authorized based on ROLE-FIELD: {res}");
                    return true;
                }
                else
                {
                    Log.Debug($"AuthorizeUsingRoleFieldOrTypeOrTask(caseId={@case?.Id}, endpointName={endpoint?.Name}, resumeUserId={resumeUser?.Id}): NOT authorized based on RoleField, therefore authorizing based on TASK.");
                    // The resume user's Id is passed here and compared against submit user
                    // usernames in AuthorizeUsingTask.
                    var res2 = AuthorizeUsingTask(resumeUser.Id, model.eDocumentInstanceID);
                    Log.Debug($"AuthorizeUsingRoleFieldOrTypeOrTask(caseId={@case?.Id}, endpointName={endpoint?.Name}, resumeUserId={resumeUser?.Id}): authorized based on TASK: {res2}");
                    return res2;
                }
            }
        }
        /// <summary>
        /// True when at least one task with IsCommited false exists for this root instance and
        /// belongs to a submit user whose Username equals the given value; committed tasks never
        /// grant access.
        /// </summary>
        private bool AuthorizeUsingTask(string resumeUser, Guid instanceId)
        {
            Log.Debug($"AuthorizeUsingTask(resumeUser={resumeUser}, instanceId={instanceId}: start");
            using (var db = _dbFactory.CreateDbContext())
            {
                var anyUncommitedTasks = db.InstanceTasks.Join(db.SubmitUsers,
                    task => task.SubmitUserId,
                    taskUser => taskUser.Id,
                    (task, taskUser) => new { task, taskUser })
                    .Where(h => h.taskUser.Username == resumeUser &&
                                h.task.RootInstanceId == instanceId &&
                                h.task.IsCommited == false).Select(h => h.task).Any();
                Log.Debug($"AuthorizeUsingTask(resumeUser={resumeUser}, instanceId={instanceId}: anyUncommitedTasks == {anyUncommitedTasks}");
                return anyUncommitedTasks;
            }
        }



        /// <summary>
        /// Finds the property layer whose name equals the endpoint name, reads the value of its
        /// UserField from the model, and compares it with the resume user's id or email. Each
        /// missing piece (endpoint, layer, UserField, value) returns a refusal with a message
        /// rather than throwing.
        /// </summary>
        private static AuthorizeResult AuthorizeUsingRoleField(ApiUser resumeUser, eDocument.DOM.priroRo document, ICoreModel model,
            FlowEndpoint endpoint)
        {
            Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): start");
            if (endpoint == null)
            {
                Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): endpoint==null, therefore return false");
                return new AuthorizeResult { IsAuthorized = false, Message = "User not associated with endpoint (endpoint == null)." };
            }

            Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): Trying to find layer with name '{endpoint.Name}'.");
            // SingleOrDefault throws if two layers share the endpoint's name; a null storage or
            // layer list gives a null layer and a refusal.
            var layer =
                document.GetPropertyLayerStorage()?.GetPropertyLayers()
                    ?.SingleOrDefault(l => l.Name == endpoint.Name);
            if (layer == null)
            {
                var err = $"Layer does not exist in form for endpoint '{endpoint.Name}'.";
                Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): NOT authorized '{err}'.");
                return new AuthorizeResult { IsAuthorized = false, Message = err };
            }

            Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): Found layer {layer.Name}");
            // Check if UserField exists and has a value
            if (layer.UserField == null)
            {
                var err = $"Layer for endpoint '{endpoint.Name}' has no UserField.";
                Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): NOT authorized '{err}'.");
                return new AuthorizeResult { IsAuthorized = false, Message = err };
            }

            Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): Found layer.UserField: {layer.UserField.Name}");

            var fieldValue = layer.UserField.GetStringValue(model, null);
            Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): Value in layer.UserField: '{fieldValue}'");
            // A blank field value refuses access, so an unfilled role field cannot match anyone.
            if (string.IsNullOrWhiteSpace(fieldValue))
            {
                var err = $"Field {layer.UserField.Name} for endpoint {endpoint.Name} specified, but the field had no value.";
                Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): NOT authorized '{err}'.");
                return new AuthorizeResult { IsAuthorized = false, Message = err };
            }

            // Check if the layer is specified for the current user.
            string userData = null;
            // Both sides are upper-cased, so a stored "abc" matches a user id "ABC". For any other
            // Data value userData stays null, and since fieldValue is non-blank here the
            // comparison below refuses.
            if (layer.Data == DictionaryPropertyLayerStorage.PropertyLayer.UserData.UserId)
            {
                userData = resumeUser.Id;
                fieldValue = fieldValue.ToUpperInvariant();
                userData = userData.ToUpperInvariant();
                Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): layer.Data == UserData.UserId, is: '{resumeUser.Id}', hashed id: '{fieldValue}'");
            }
            else if (layer.Data == DictionaryPropertyLayerStorage.PropertyLayer.UserData.Email)
            {
                userData = resumeUser.EMail;
                fieldValue = fieldValue.ToUpperInvariant();
                userData = userData.ToUpperInvariant();

                Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): layer.Data == UserData.Email, is: '{resumeUser.EMail}', toUpper is: '{userData}'");
            }

            Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): UserData is: '{userData}', FieldValue is: '{fieldValue}'");
            if ((userData != fieldValue))
            {
                var err = $"Value of field {layer.UserField.Name} for endpoint {endpoint.Name} doesn't match authenticated user's {layer.Data}.";
                Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): NOT authorized '{err}'.");
                return new AuthorizeResult { IsAuthorized = false, Message = err };
            }

            Log.Debug($"AuthorizeUsingRoleField({model.ReferenceNumber}): AUTHORIZED userData == fieldValue");

            return new AuthorizeResult { IsAuthorized = true };
        }

        /// <summary>
        /// Resolves the workflow's authorization type by name, creates it with its parameterless
        /// constructor, and asks it to authorize using the case's endpoint and status names, the
        /// form, the model and both users. Any failure throws, including a refusal, whose message
        /// becomes the exception text. The only value ever returned is an authorized response.
        /// </summary>
        private static AuthorizeResult AuthorizeUsingType(ApiUser resumeUser, eDocument.DOM.priroRo document, ICoreModel model, CaseInfo caseInfo)
        {
            // This rewrites AuthorizationType on the passed CaseInfo itself, so the caller's
            // object holds the assembly-qualified name afterwards.
            if (caseInfo.Workflow.AuthorizationType == EDOCUMENT_VIEWER_UTIL_AUTHORIZEDTRUE)
                caseInfo.Workflow.AuthorizationType = typeof(AuthorizedTrue).AssemblyQualifiedName;

            // Type.GetType returns null for a name it cannot resolve, which is turned into an
            // exception here.
            var type = Type.GetType(caseInfo.Workflow.AuthorizationType);
            if (type == null)
                throw new Exception("Cannot find type " + caseInfo.Workflow.AuthorizationType + ".");
            // The as-cast yields null when the created type does not implement IAuthorizationRule.
            var authRule = Activator.CreateInstance(type) as IAuthorizationRule;
            if (authRule == null)
                throw new Exception("Cannot create instance of type " + caseInfo.Workflow.AuthorizationType + ".");

            var response = authRule.Authorize(new AuthorizeRequest
            {
                CurrentEndpoint = caseInfo.Endpoint.Name,
                CurrentStatus = caseInfo.Status.Name,
                Form = document,
                Model = model,
                ResumeUser = resumeUser.Id,
                Submituser = caseInfo.SubmitUser?.Username,
                ResumeApiUser = resumeUser
            });
            if (!response.IsAuthorized)
                throw new Exception(response.Message);

            return response;
        }



        /// <summary>
        /// Chooses the lookup key by precedence: a non-empty instance id, then a non-blank external
        /// reference id, then the reference number. A lookup by external reference id also sets
        /// IgnoreSubmitUser on the request, which AuthorizeUser later treats as full access.
        /// </summary>
        protected Instance GetInstance(ResumevlaRenInstanceRequest request, ref string diffId)
        {
            Instance instance;
            if (request.eDocumentInstanceID != Guid.Empty)
                instance = _instanceRepository.GetByInstanceId(request.eDocumentInstanceID);
            else if (!string.IsNullOrWhiteSpace(request.ExternalReferenceID))
            { 
                instance = _instanceRepository.GetByExternalReferenceId(request.ExternalReferenceID);
                request.IgnoreSubmitUser = true;
            }
            else
            {
                // Only the part before the first dash is used as the reference number; the rest
                // goes into diffId.
                var refId = GetRefId(request.ReferenceNumber,ref diffId);
                instance = _instanceRepository.GetByReferenceNumber(refId);
            }

            return instance;
        }

        /// <summary>
        /// Splits on every dash and keeps the first part as the id and the second as diffId. For
        /// "R100-7" it returns "R100" and sets diffId to "7". For "R100-7-2" the "2" is dropped.
        /// For "R100" diffId is left as it was. refId must be non-null, since Split is called on it
        /// directly.
        /// </summary>
        private string GetRefId(string refId, ref string diffId)
        {
            var parts = refId.Split('-');
            if( parts.Length > 1) diffId = parts[1];
            return parts[0];
        }

    }
}
