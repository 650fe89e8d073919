/*
 * Serves the case-management API for admin users. It reads and changes cases, case notes and case
 * messages, runs flow rules, assigns users, and manages the case-list columns stored per template.
 * Permission checks go through ICaseHandler.GetCaseHelper: a null result means the user may not
 * see the case, and a non-null result is also what the handler returns to the client after a
 * change. Database work runs through a context that each call opens from _dbFactory and disposes
 * before it returns. Most methods do synchronous work and wrap the result with Task.FromResult.
 * CreateCase and GetCases truly await.
 */
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Instance;
using eDocument.Api.Core.Handlers.Template;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Core.Web.Token;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Common;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using HandlebarsDotNet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using CaseInfo = eDocument.Api.Common.CaseInfo;
using CustomerInfo = eDocument.Api.Common.CustomerInfo;
using ICoreModelRepository = eDocument.Server.BLL.AbstractionLayer.ICoreModelRepository;
using GetTemplateHandler = eDocument.Api.Core.Handlers.Template.GetTemplateHandler;
using SaveInstanceHandler = eDocument.Api.Core.Handlers.Instance.SaveInstanceHandler;
using TemplateRepository = eDocument.Server.BLL.TemplateRepository;

namespace eDocument.Api.Core.Handlers.Case
{
    public partial class CasesHandler : IApiService
    {
        /// <summary>
        /// Lightweight projection of a template: its id, form id, display name and optional flow
        /// process id.
        /// </summary>
        public class TemplateLight
        {
            public Guid Id { get; set; }
            public string FormId { get; set; }
            public string Name { get; set; }
            public Guid? FlowProcessId { get; set; }
        }
        /// <summary>
        /// Body of an AddMessage call: the target case and the raw text typed by the admin user.
        /// </summary>
        public class AddMessageRequest
        {
            public Guid CaseId { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Body of an AddNote call; IsPrivate is stored on the note as given.
        /// </summary>
        public class AddNoteRequest
        {
            public Guid CaseId { get; set; }
            public string Note { get; set; }
            public bool IsPrivate { get; set; }
        }
        /// <summary>
        /// Body of an UpdateNote call; the note is found by NoteId, and its text and privacy flag
        /// are replaced.
        /// </summary>
        public class EditNoteRequest
        {
            public Guid NoteId { get; set; }
            public string Note { get; set; }
            public bool IsPrivate { get; set; }
        }
        /// <summary>
        /// Body of an EditCase call; TitleCustom is trimmed before it is stored, and null stays
        /// null.
        /// </summary>
        public class EditCaseRequest
        {
            public Guid CaseId { get; set; }
            public string TitleCustom { get; set; }

        }
        /// <summary>
        /// Filter options for a CSV export of cases; every field is nullable so that the caller can
        /// leave it unset.
        /// </summary>
        public class GetCsvRequest
        {
            public Guid? StatusId { get; set; }
            public Guid? TemplateId { get; set; }
            public Guid? PeriodId { get; set; }
            public bool? IsArchived { get; set; }
            public bool? CurrentUser { get; set; }
        }

        private readonly CoreService _service;

        /// <summary>
        /// RSA key read once from the core model key store in the constructor. It is passed to
        /// CoreModel.JsonDeserialize in ExecuteRule and to JsonSerialize in CreateCase.
        /// </summary>
        private readonly RSACryptoServiceProvider _privateKey;
        private readonly LicenseHandler _licenseHandler;
        private readonly GetTemplateHandler _getTemplateHandler;
        private readonly SaveInstanceHandler _saveInstanceHandler;
        private readonly NewInstanceHandler _newInstanceHandler;
        private readonly IConfigurationSettings _configurationSettings;
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly TemplateRepository _templateRepository;
        private readonly ICaseHandler _caseHandler;
        private readonly IDbFactory _dbFactory;

        public CasesHandler(
            LicenseHandler licenseHandler,
            GetTemplateHandler getTemplateHandler,
            SaveInstanceHandler saveInstanceHandler,
            NewInstanceHandler newInstanceHandler,
            CoreService service,
            ICoreModelKeyStore coreModelKeyStore,
            IConfigurationSettings configurationSettings,
            ICoreModelRepository coreModelRepository,
            TemplateVersionRepository templateVersionRepository,
            TemplateRepository templateRepository,
            ICaseHandler caseHandler,
            IDbFactory dbFactory)
        {
            _licenseHandler = licenseHandler;
            _getTemplateHandler = getTemplateHandler;
            _saveInstanceHandler = saveInstanceHandler;
            _newInstanceHandler = newInstanceHandler;
            _service = service;
            _configurationSettings = configurationSettings;
            _coreModelRepository = coreModelRepository;
            _templateVersionRepository = templateVersionRepository;
            _templateRepository = templateRepository;
            _caseHandler = caseHandler;
            _dbFactory = dbFactory;
            // The key is fetched eagerly, so every later call reuses the same provider instance.
            _privateKey = coreModelKeyStore.GetKey();
        }

        /// <summary>
        /// Builds the column list for the case overview. The fixed case-reference column always
        /// comes first. When formId is given, it is followed by every input field of the template's
        /// current version that is flagged IsCaseColumn. Saved settings are looked up by id for
        /// each column. If none were saved, enabled is false and index is "". For example, if saved
        /// settings mark "_priroro:caseRef" with enabled true and index 0, that entry gets those
        /// values, and a field with no saved entry gets null from FirstOrDefault.
        /// </summary>
        public Task<JsonResult> GetColumns(string customerUsername, string formId = null)
        {
            var arr = new JArray();
            var json = new JObject(new JProperty("columns", arr));

            // The template is looked up even when formId is null, because the saved column
            // settings are read from it in every case.
            var template = _templateRepository.GetByFormIdAndCustomerUsername(formId, customerUsername);
            var columnsString = template.CaseColumns;
            var columns = new JObject();

            // CaseColumns holds the JSON that SaveColumns writes. When it is null, columns stays
            // an empty object, and Count 0 selects the default values below.
            if (columnsString != null)
            {
                columns = JsonConvert.DeserializeObject<JObject>(columnsString);
            }

            arr.Add(
                new JObject(
                    new JProperty("caption", "Saksnummer"),
                    new JProperty("id", "_priroro:caseRef"),
                    new JProperty("enabled", (columns.Count > 0 ? columns["columns"].Where(x => (string)x["id"] == "_priroro:caseRef").Select(x => x["enabled"]).FirstOrDefault() : false)),
                    new JProperty("index", (columns.Count > 0 ? columns["columns"].Where(x => (string)x["id"] == "_priroro:caseRef").Select(x => x["index"]).FirstOrDefault() : ""))
                )
            );

            // Template fields are only added for a specific form. Without a formId only the
            // case-reference column is returned.
            if (!string.IsNullOrWhiteSpace(formId))
            {
                var priroRo = _templateVersionRepository.GetEDocumentObject(template.CurrentVersionId);
                // Only fields marked IsCaseColumn on the template's current version become
                // selectable columns.
                IList<Controls.InputField> fields = priroRo.GetFields<Controls.InputField>(field => field.IsCaseColumn);
                if (fields != null)
                {
                    foreach (var columnField in fields)
                    {
                        arr.Add(
                            new JObject(
                                new JProperty("caption", columnField.Caption),
                                new JProperty("id", columnField.Id),
                                new JProperty("enabled", (columns.Count > 0 ? columns["columns"].Where(x => (string)x["id"] == columnField.Id).Select(x => x["enabled"]).FirstOrDefault() : false)),
                                new JProperty("index", (columns.Count > 0 ? columns["columns"].Where(x => (string)x["id"] == columnField.Id).Select(x => x["index"]).FirstOrDefault() : ""))
                            )
                        );
                    }
                }
            }

            return Task.FromResult(new JsonResult(json));
        }

        /// <summary>
        /// Stores the column settings sent by the client verbatim, as indented JSON, on the
        /// template that has the given form id and belongs to the customer. GetColumns later reads
        /// this value back. Single throws if the customer or the template does not exist, or if
        /// more than one row matches.
        /// </summary>
        public Task<Result> SaveColumns(JObject columnData, string customerUsername, string formId)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var customer = db.Customers.Single(x => x.Username == customerUsername);
                var template = db.Templates.Single(t => t.FormId == formId && t.CustomerId == customer.Id);
                template.CaseColumns = columnData.ToString(Formatting.Indented);
                db.SaveChanges();
            }

            return Task.FromResult(Result.Ok);
        }

        /// <summary>
        /// Maps an instance reference id to the id of its case. It returns NotFound when no
        /// instance has that ref, or when the instance has no case. SingleOrDefault throws if more
        /// than one row matches. Both reads use AsNoTracking, because nothing is modified.
        /// </summary>
        public Task<Result<string>> GetCaseIdByRefId(string refId)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var instance = db.Instances.AsNoTracking()
                    .SingleOrDefault(i => i.RefId == refId);
                if (instance == null)
                {
                    return Task.FromResult(new Result<string>(HttpStatusCode.NotFound, $"No instance with given ref."));
                }

                var caseString = db.Cases.AsNoTracking()
                    .SingleOrDefault(c => c.InstanceId == instance.Id);
                if (caseString == null)
                {
                    return Task.FromResult(new Result<string>(HttpStatusCode.NotFound, $"No case for instance with given ref."));
                }

                return Task.FromResult(new Result<string>(caseString.Id.ToString()));
            }
        }

        /// <summary>
        /// Assigns the case to userId, recording the calling admin user as the one who made the
        /// assignment. It returns only the display name, email and id of the assigned user, wrapped
        /// under AssignedUser.
        /// </summary>
        public Task<JsonResult> Assign(Guid caseId, Guid userId, string message, ApiUser apiUser)
        {
            if (apiUser == null)
                throw new ArgumentNullException("apiUser");

            // AdminUserId is a string on ApiUser. The Guid constructor throws a FormatException if
            // it is not a valid GUID.
            var assignedById = new Guid(apiUser.AdminUserId);
            var assigned = _caseHandler.AssignCase(caseId, userId, assignedById);
            var result = new
            {
                AssignedUser = new
                {
                    DisplayName = assigned.DisplayName,
                    Email = assigned.Email,
                    Id = assigned.Id
                }
            };
            return Task.FromResult(new JsonResult(result));
        }

        /// <summary>
        /// Runs a flow rule on a case's instance for the calling admin user. It requires the case
        /// to be visible, the EXECUTE permission, and a message when the rule demands one. Any form
        /// data in json is passed along as the model, and the execution runs synchronously. On
        /// success it returns the case re-read through GetCaseHelper, so the client sees the status
        /// after the rule ran.
        /// </summary>
        public Task<JsonResult> ExecuteRule(JObject json, Guid caseId, Guid ruleId, string message, ApiUser apiUser)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                // Despite its name, formId holds the admin user id. It is used here as the user
                // argument to GetCaseHelper, both here and after execution.
                var formId = new Guid(apiUser.AdminUserId);

                CaseInfo info2 = (CaseInfo)_caseHandler.GetCaseHelper(caseId, formId);

                if (info2 == null)
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, $"case not found"));
                }

                if (!CaseHandler.HasExecutePermission(info2.Permissions))
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, $"User doesn't have EXECUTE permission on the endpoint."));
                }

                var customer = info2.Customer;

                var instanceId = info2.Case.InstanceId;

                // Single throws if no rule has this id, so an unknown ruleId surfaces as an
                // exception rather than a BadRequest.
                var rule = db.FlowRules.Single(r => r.Id == ruleId);
                if (rule.IsMessageRequired && string.IsNullOrWhiteSpace(message))
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, $"rule requires message, but no message was supplied."));
                }


                var request = _service.CreateRequest<ExecuteFlowRuleRequest>(customer.Username);
                request.EDocumentInstanceID = instanceId.Value;
                request.FlowRuleID = ruleId;
                // Synchronous is set so that the rule's effects are complete before the case is
                // re-read at the end of this method.
                request.Synchronous = true;
                request.AdminUserId = new Guid(apiUser.AdminUserId);
                // When the client sends form data, the template version and ref id embedded in the
                // JSON pick the form definition needed to deserialize it.
                if (json != null)
                {
                    var templateVersionId = CoreModel.GetTemplateVersionIdFromJsonModel(json);
                    var refId = CoreModel.GetRefIdFromJsonModel(json);
                    var templateResponse = _getTemplateHandler.GetTemplate(templateVersionId, customer.Username, refId, false);
                    if (!templateResponse.IsSuccess)
                        throw new Exception(templateResponse.Message);
                    // Deserialization runs inside a property-layer scope named after the case's
                    // current status. The scope is disposed before the request is executed.
                    using (ServerPropertyLayerManager.CreateScope(info2.Status.Name))
                    {
                        CoreModel model = CoreModel.JsonDeserialize(json, templateResponse.Form, _privateKey);

                        request.Model = model;

                    }
                }
                // A non-blank message is attached as a single flow object meta entry named
                // "Message" with a new id. A blank message adds nothing.
                if (!string.IsNullOrWhiteSpace(message))
                {
                    request.FlowObjectMeta = new[] {
                        new FlowObjectMeta(){
                            Value=message,
                            Name="Message",
                            Caption="Message",
                            FlowObjectMetaID=Guid.NewGuid()
                        }
                    };
                }

                var response = _service.ExecuteFlowRule(request);
                if (!response.IsSuccess)
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.InternalServerError, response.Message));
                }

                var result = _caseHandler.GetCaseHelper(caseId, formId);
                return Task.FromResult(new JsonResult(result));
            }
        }


        /// <summary>
        /// Creates a new case and returns its id as a string. If formId is missing, exactly one
        /// startable template must exist for the user; zero or several throw. A new instance is
        /// built, serialized to its JSON model and saved through SaveInstanceHandler. The case is
        /// then looked up by the id of the saved instance, and it throws if no case was created.
        /// For example, with no formId and one startable template, that template's FormId is used.
        /// </summary>
        public async Task<Result<string>> CreateCase(string customerUsername, ApiUser apiUser, string formId = null)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var userId = new Guid(apiUser.AdminUserId);

                if (string.IsNullOrWhiteSpace(formId))
                {
                    var availableTemplates = GetStartableTemplates(db, userId);
                    // The count decides the outcome: 0 throws, more than 1 throws and asks for a
                    // formId, and exactly 1 selects that template.
                    var numava = availableTemplates.Count();
                    if (numava == 0)
                    {
                        throw new Exception("Ingen skjema kan startes.");
                    }
                    else if (numava > 1)
                    {
                        throw new Exception("Flere skjema kan startes, oppgi formId.");
                    }
                    else
                    {
                        formId = availableTemplates.First().FormId;
                    }
                }


                var newHelper2Response = await _newInstanceHandler.NewInstanceInternal(customerUsername, formId, apiUser).ConfigureAwait(false);
                if (!newHelper2Response.Response.IsSuccess)
                    throw new Exception(newHelper2Response.Response.Message);
                // Serialization runs inside a property-layer scope named after the new instance's
                // current endpoint, matching how ExecuteRule scopes deserialization by status
                // name.
                using (ServerPropertyLayerManager.CreateScope(newHelper2Response.CurrentEndpointName))
                {

                    // Values from the subscription context, if any, are passed into serialization.
                    // A null context leaves Values null.
                    var context = new Controls.JsonSerializeContext()
                    {
                        Values = newHelper2Response.SubscriptionContext?.Values
                    };
                    var jsonModel = newHelper2Response.Model.JsonSerialize(newHelper2Response.Form, _privateKey, _configurationSettings.IsDebug, true, context, false);
                    var saveResult = await _saveInstanceHandler.SaveModel(jsonModel, customerUsername, apiUser, new SaveInstanceHandler.Options());
                    if (!saveResult.IsSuccess)
                        throw new Exception(saveResult.Message);

                    // The case is created as a side effect of saving the instance, so it can only
                    // be found after SaveModel succeeds. SingleOrDefault throws if several cases
                    // point to the instance.
                    var cases = db.Cases.SingleOrDefault(c => c.InstanceId == saveResult.Model.eDocumentInstanceID);
                    if (cases == null)
                        throw new Exception("Ingen sak ble opprettet.");

                    return new Result<string>(cases.Id.ToString());
                }
            }
        }

        /// <summary>
        /// Returns the templates the calling admin user may start, using the same helper that
        /// CreateCase uses to choose a default form.
        /// </summary>
        public Task<JsonResult> GetStartableTemplates(ApiUser apiUser)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var userId = new Guid(apiUser.AdminUserId);

                var availableTemplates = GetStartableTemplates(db, userId);

                return Task.FromResult(new JsonResult(availableTemplates));
            }
        }

        /// <summary>
        /// Lists the users who can take over a case. These are the admin users attached to the flow
        /// endpoint that owns the case's current status, minus the user already assigned, sorted by
        /// display name. If the case or its status is not found, it returns NotFound with an empty
        /// message.
        /// </summary>
        public Task<JsonResult> GetAvailableAssignee(Guid caseId)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                // The inner join with FlowStatuses means a case whose status row is missing is
                // treated as not found.
                var @case = db.Cases.Join(db.FlowStatuses, c => c.FlowStatusId, status => status.Id, (c, status) => new { c, status }).Where(h => h.c.Id == caseId).Select(h => new { @case = h.c, h.status }).SingleOrDefault();
                if (@case == null)
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.NotFound, String.Empty));
                }

                var users = db.AdminUsersOnFlowEndpoint
                    .Join(db.AdminUsers, userOnEndpoint => userOnEndpoint.AdminUserId, user => user.Id, (userOnEndpoint, user) => new { userOnEndpoint, user })
                    .Where(h => h.userOnEndpoint.FlowEndpointId == @case.status.ParentEndpointId && @case.@case.AssignedUserId != h.userOnEndpoint.AdminUserId)
                    .OrderBy(h => h.user.DisplayName)
                    .Select(h => new { h.user.Id, h.user.DisplayName, h.user.Email })
                    .ToArray();
                return Task.FromResult(new JsonResult(users));

            }
        }

        /// <summary>
        /// Gets the case statistics: For the current user, or the whole customer.
        /// </summary>
        /// <param name="customerUsername"></param>
        /// <param name="apiUser"></param>
        /// <param name="archived"></param>
        /// <returns></returns>
        public async Task<JsonResult> GetCases(string customerUsername, ApiUser apiUser, bool archived = false)
        {
            // One context serves both the query construction and ToListAsync, so the context must
            // stay open until the await completes.
            using (var db = _dbFactory.CreateDbContext())
            {
                var userId = new Guid(apiUser.AdminUserId);

                // Inner joins, so a case is left out when any linked status, endpoint, process,
                // customer, instance, template or period row is missing. Permissions for each row
                // is the union of three subqueries. The first holds permissions granted to the
                // user directly on the case. The second holds permissions of common admin groups
                // attached to the user's entry on the case. The third holds customer-wide
                // permissions of common admin groups the user belongs to. Union removes duplicate
                // names.
                IQueryable<ViewModels.Case.CaseInfo> baseQuery = db.Cases
                    .Join(db.FlowStatuses, c => c.FlowStatusId, status => status.Id, (c, status) => new { c, status })
                    .Join(db.FlowEndpoints, h => h.status.ParentEndpointId, ep => ep.Id, (h, ep) => new { h.c, h.status, ep })
                    .Join(db.FlowProcesses, h => h.status.FlowProcessId, pr => pr.Id, (h, pr) => new { h.c, h.status, h.ep, pr })
                    .Join(db.Customers, h => h.c.CustomerId, cu => cu.Id, (h, cu) => new { h.c, h.status, h.ep, h.pr, cu })
                    .Join(db.Instances, h => h.c.InstanceId, i => i.Id, (h, i) => new { h.c, h.status, h.ep, h.pr, h.cu, i })
                    .Join(db.Templates, h => h.i.TemplateId, i => i.Id, (h, i) => new { h.c, h.status, h.ep, h.pr, h.cu, h.i, tmpl = i })
                    .Join(db.Periods, h => h.c.PeriodId, p => p.Id, (h, p) => new { h.c, h.status, h.ep, h.pr, h.cu, h.i, h.tmpl, per = p })
                    .Select(h => new ViewModels.Case.CaseInfo()
                    {
                        Case = h.c,
                        Status = h.status,
                        Endpoint = h.ep,
                        Process = h.pr,
                        Customer = h.cu,
                        Instance = h.i,
                        Template = h.tmpl,
                        Period = h.per,
                        Permissions =
                        (from adminUserOnCase in db.AdminUserOnCase.Where(x => x.CaseId == h.c.Id && x.AdminUserId == userId)
                         join arrayElement in db.AdminUserOnCasePermission on adminUserOnCase.Id equals arrayElement.AdminUserOnCaseId
                         join permission in db.Permissions on arrayElement.PermissionId equals permission.Id
                         select permission.Name)
                        .Union
                        (from adminUserOnCase in db.AdminUserOnCase.Where(x => x.CaseId == h.c.Id && x.AdminUserId == userId)
                         join adminGroupOnCase in db.AdminUserGroupOnUserOnCase on adminUserOnCase.Id equals adminGroupOnCase.AdminUserOnCaseId
                         join adminGroup in db.AdminGroups on adminGroupOnCase.AdminGroupId equals adminGroup.Id
                         join arrayElement in db.AdminUserGroupOnPermissionOnCase on adminGroup.Id equals arrayElement.AdminGroupId
                         where adminGroup.AdminGroupTypeId == new Guid(AdminGroupTypeName.COMMON_ADMIN_GROUP_GUID)
                         join permission in db.Permissions on arrayElement.PermissionId equals permission.Id
                         select permission.Name)
                        .Union
                        (from arrayElement in db.AdminUser2AdminUserGroup.Where(x => x.AdminUserId == userId)
                         join adminGroup in db.AdminGroups on arrayElement.AdminGroupId equals adminGroup.Id
                         join ugpPerm in db.AdminUserGroupOnPermission.Where(x => x.CustomerId == h.c.CustomerId) on adminGroup.Id equals ugpPerm.AdminGroupId
                         join permission in db.Permissions on ugpPerm.PermissionId equals permission.Id
                         where adminGroup.AdminGroupTypeId == new Guid(AdminGroupTypeName.COMMON_ADMIN_GROUP_GUID)
                         select permission.Name)
                        .ToList()
                    });


                // Only set when a customer is named. Without a customer, the endpoint-membership
                // filter below is always applied.
                var isCustomerAssignUser = false;
                if (!string.IsNullOrEmpty(customerUsername))
                {
                    var customer = db.Customers.Single(u => u.Username == customerUsername);
                    var customerid = customer.Id;

                    // When a customer is named, cases of other customers are filtered out. Single
                    // throws if the username is unknown.
                    baseQuery = baseQuery.Where(h => h.Case.CustomerId == customerid);

                    isCustomerAssignUser = db.AdminUsersOnCustomer.Any(
                                                u =>
                                                    u.AdminUserId == userId &&
                                                    u.CustomerId == customerid &&
                                                    u.IsCustomerAssignUser);
                }

                // The archived flag filters on the flow process, not on the case, so all cases of
                // an archived process move together.
                baseQuery = baseQuery.Where(h => h.Process.IsArchived == archived);

                // Users without the customer assign flag only see cases whose current endpoint
                // lists them as an endpoint user. Assign users see every case of the named
                // customer.
                if (isCustomerAssignUser == false)
                {

                    baseQuery = baseQuery
                    .Where(
                            h =>
                                h.Endpoint.AdminUsersOnEndpoint.Any(oe => oe.AdminUserId == userId) ||
                                (h.Case.AssignedUserId == userId && h.Endpoint.AdminUsersOnEndpoint.Any(oe => oe.AdminUserId == userId))
                        );
                }

                var result = await baseQuery.ToListAsync();

                // Sort key: submission time, else save time, else DateTime.MinValue. In descending
                // order, instances that were never submitted or saved end up last. The sort runs
                // in memory after the query.
                Func<ViewModels.Case.CaseInfo, DateTime> getDate = (x => x.Instance.SubmittedOn.HasValue ? x.Instance.SubmittedOn.Value : (x.Instance.SavedOn.HasValue ? x.Instance.SavedOn.Value : DateTime.MinValue));
                return new JsonResult(result.OrderByDescending(getDate));
            }
        }
        /// <summary>
        /// Emails an admin message to the form's recipient and records it as a case message. The
        /// mail is sent before the row is saved, so if sending throws, nothing is stored.
        /// MessageFull stores the rendered subject and body joined by a blank line, while Message
        /// keeps the raw text.
        /// </summary>
        public Task<JsonResult> AddMessage(AddMessageRequest message, ApiUser apiUser)
        {
            if (message == null)
                return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, $"no message in body"));
            if (string.IsNullOrWhiteSpace(message.Message))
                return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, $"no message in object"));
            var userId = new Guid(apiUser.AdminUserId);
            using (var db = _dbFactory.CreateDbContext())
            {
                // The cast assumes GetCaseHelper returns a CaseInfo. Its Instance, Customer,
                // Status and Template are all used to build the mail.
                var c = (CaseInfo)_caseHandler.GetCaseHelper(message.CaseId, userId);
                var userMessage = GetUserMessage(db, message.Message, c);
                var toAddress = GetToAddress(db, c);
                // A form without a resolvable recipient returns BadRequest before anything is sent
                // or stored.
                if (string.IsNullOrWhiteSpace(toAddress))
                    return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, "Unable to find to-adress in form."));

                var messageEntity = new CaseMessage()
                {
                    Id = Guid.NewGuid(),
                    AdminUserId = userId,
                    CreatedOn = DateTime.Now,
                    CaseId = message.CaseId,
                    IsFromCaseAdmin = true,
                    Message = message.Message,
                    MessageFull = userMessage.Item1 + "\n\n " + userMessage.Item2
                };

                var smtpHost = _configurationSettings.SmtpHost;
                // Missing SMTP configuration is reported as BadRequest naming the config key,
                // before a MailMessage is built.
                if (string.IsNullOrWhiteSpace(smtpHost))
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.BadRequest, $"Missing setting: '{ServerConfigurationSettings.ConfigKeys.CONFIG_SMTPHOST}'"));
                }

                var mail = new MailMessage();
                var fromMail = _configurationSettings.MailFromAddress;
                var fromFriendlyName = _configurationSettings.MailFromDisplayName;
                mail.From = new MailAddress(fromMail, fromFriendlyName);
                mail.IsBodyHtml = false;
                mail.To.Add(new MailAddress(toAddress));
                mail.Subject = userMessage.Item1;
                mail.SubjectEncoding = Encoding.UTF8;
                mail.Body = userMessage.Item2;
                mail.BodyEncoding = Encoding.UTF8;
                try
                {
                    var client = new SmtpClient(smtpHost);
                    client.Send(mail);
                }
                catch (Exception ex)
                {

                    // The original exception is kept as the inner exception, and the host is added
                    // to the message for diagnosis.
                    throw new Exception($"Failed to send mail via '{smtpHost}': {ex.Message}", ex);
                }

                db.CaseMessages.Add(messageEntity);
                db.SaveChanges();
                return Task.FromResult(new JsonResult(messageEntity));
            }
        }

        /// <summary>
        /// Resolves the recipient address from the instance's saved data. It loads the core model,
        /// fetches the template version it was saved with, and collects all eMailBox fields. One
        /// field flagged IsReceiptRecipient wins. Several flagged fields throw. With none flagged,
        /// a form with exactly one eMailBox uses it. Otherwise it returns null. For example, two
        /// mailboxes with neither flagged give null.
        /// </summary>
        private string GetToAddress(PriroroContext db, CaseInfo caseInfo)
        {
            var coreModel = _coreModelRepository.GetCoreModelAsObject(caseInfo.Instance.Id);
            string templateVersionId = coreModel.eDocumentTemplateVersionID.ToString();
            var templateResponse = _getTemplateHandler.GetTemplate(templateVersionId, caseInfo.Customer.Username, null, false);
            if (!templateResponse.IsSuccess)
                throw new Exception(templateResponse.Message);
            var mailbox = templateResponse.Form.GetFieldsOfType<Controls.eMailBox>(true, true);
            List<Controls.Field> receiptFields = new List<Controls.Field>();
            foreach (var field in mailbox)
            {
                if (field.IsReceiptRecipient)
                {
                    receiptFields.Add(field);
                }
            }
            if (receiptFields.Count == 1)
                return receiptFields[0].GetStringValue(coreModel);
            else if (receiptFields.Count > 1)
                throw new Exception("Unable to determine unique recipient - multiple receiptFields in form.");
            else if (mailbox.Count == 1)
                return mailbox[0].GetStringValue(coreModel);
            else
                return null;
        }

        /// <summary>
        /// Renders the subject and body of an outgoing case message with Handlebars. The flow
        /// process templates are used when they are non-blank, and fixed defaults otherwise. The
        /// subject is always prefixed with a ref-id placeholder. Both results are trimmed and
        /// returned as (subject, body).
        /// </summary>
        private Tuple<string, string> GetUserMessage(PriroroContext db, string message, CaseInfo c)
        {
            message = message.Trim();
            // Single throws if the case's status points to a missing flow process.
            var flowProcess = db.FlowProcesses.Where(p => p.Id == c.Status.FlowProcessId).Single();

            var defaultSubject = "Ny melding i sak";
            var defaultBody = "{message}";

            var subject = defaultSubject;
            var body = defaultBody;
            if (!string.IsNullOrWhiteSpace(flowProcess.MessageTemplateUserMessageSubject))
                subject = flowProcess.MessageTemplateUserMessageSubject;

            // A space is inserted unless the subject already starts with a space or a colon. So
            // "Ny melding i sak" becomes "[{refId}] Ny melding i sak", and ":Info" becomes
            // "[{refId}]:Info".
            if (!subject.StartsWith(" ") && !subject.StartsWith(":"))
                subject = " " + subject;
            subject = "[{refId}]" + subject;

            if (!string.IsNullOrWhiteSpace(flowProcess.MessageTemplateUserMessageBody))
                body = flowProcess.MessageTemplateUserMessageBody;

            // The templates use a brace syntax that HandlebarsUtil.HandlebarsSyntax converts
            // before Handlebars compiles them.
            var subjectTemplate = Handlebars.Compile(HandlebarsUtil.HandlebarsSyntax(subject));
            var bodyTemplate = Handlebars.Compile(HandlebarsUtil.HandlebarsSyntax(body));
            // InstanceUrl is itself a template that can reference Customer and InstanceRefId. When
            // it is blank, url stays null and the InstanceUrl placeholder renders empty.
            var mailUrl = _configurationSettings.InstanceUrl;
            string url = null;
            if (!string.IsNullOrWhiteSpace(mailUrl))
            {
                var mailUrltemplate = Handlebars.Compile(HandlebarsUtil.HandlebarsSyntax(mailUrl));
                url = mailUrltemplate.Invoke(new { Customer = c.Customer, InstanceRefId = c.Instance.RefId });
            }

            // RefNo, InstanceRefNo and InstanceRefId all carry the same instance ref id, so
            // templates can use any of these names.
            dynamic view = new
            {
                RefNo = c.Instance.RefId,
                InstanceRefNo = c.Instance.RefId,
                InstanceRefId = c.Instance.RefId,
                TemplateName = c.Template.Name,
                Message = message,
                Case = c.Case,
                Instance = c.Instance,
                Template = c.Template,
                Assignee = c.Assignee,
                Customer = c.Customer,
                InstanceUrl = url
            };
            var userSubject = subjectTemplate(view).Trim();
            var userBody = bodyTemplate(view).Trim();
            return new Tuple<string, string>(userSubject, userBody);
        }

        /// <summary>
        /// Adds a note to a case on behalf of the calling admin user. It returns Unauthorized when
        /// GetCaseHelper cannot resolve the case for that user. Otherwise it stores the note text
        /// as given, with the current local time, and returns the new entity.
        /// </summary>
        public Task<JsonResult> AddNote(AddNoteRequest note, ApiUser apiUser)
        {
            var userId = new Guid(apiUser.AdminUserId);
            using (var db = _dbFactory.CreateDbContext())
            {
                if (_caseHandler.GetCaseHelper(note.CaseId, userId) == null)
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.Unauthorized, String.Empty));
                }
                CaseNote noteEntity = new CaseNote()
                {
                    Id = Guid.NewGuid(),
                    AdminUserId = userId,
                    CreatedOn = DateTime.Now,
                    CaseId = note.CaseId,
                    Note = note.Note,
                    IsPrivate = note.IsPrivate
                };
                db.CaseNotes.Add(noteEntity);
                db.SaveChanges();
                return Task.FromResult(new JsonResult(noteEntity));
            }
        }

        /// <summary>
        /// Deletes a note, but only its author may do so; any other user gets Unauthorized. Single
        /// throws if the note id does not exist. The deleted entity is echoed back.
        /// </summary>
        public Task<JsonResult> DeleteNote(Guid noteId, ApiUser apiUser)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                if (apiUser == null)
                    throw new ArgumentNullException("apiUser");
                var noteEntity = db.CaseNotes.Single(n => n.Id == noteId);

                var user = new Guid(apiUser.AdminUserId);
                if (noteEntity.AdminUserId != user)
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.Unauthorized, String.Empty));
                }

                db.CaseNotes.Remove(noteEntity);
                db.SaveChanges();
                return Task.FromResult(new JsonResult(noteEntity));
            }
        }

        /// <summary>
        /// Updates a note
        /// </summary>
        /// <param name="request">The request</param>
        /// <param name="apiUser"></param>
        /// <returns>A generic JSON result.</returns>
        public Task<JsonResult> UpdateNote(EditNoteRequest request, ApiUser apiUser)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var note = db.CaseNotes.Single(n => n.Id == request.NoteId);

                var user = new Guid(apiUser.AdminUserId);
                if (note.AdminUserId != user)
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.Unauthorized, String.Empty));
                }

                note.IsPrivate = request.IsPrivate;
                note.Note = request.Note?.Trim();
                note.UpdatedOn = DateTime.Now;

                db.SaveChanges();
                return Task.FromResult(new JsonResult(note));
            }
        }

        /// <summary>
        /// Sets a custom title on a case after checking, through GetCaseHelper, that the calling
        /// user can see it; if not, it returns Unauthorized. The case is then loaded as a tracked
        /// entity from this context to save the change. GetCaseHelper is called again so the
        /// response includes the new title.
        /// </summary>
        public Task<JsonResult> EditCase(EditCaseRequest request, ApiUser apiUser)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                // As in ExecuteRule, formId holds the admin user id passed to GetCaseHelper.
                var formId = new Guid(apiUser.AdminUserId);
                var c = _caseHandler.GetCaseHelper(request.CaseId, formId);
                if (c == null)
                {
                    return Task.FromResult(new JsonResult(HttpStatusCode.Unauthorized, String.Empty));
                }
                var case1 = db.Cases.Single(x => x.Id == request.CaseId);
                case1.TitleCustom = request.TitleCustom?.Trim();
                db.SaveChanges();
                return Task.FromResult(new JsonResult(_caseHandler.GetCaseHelper(request.CaseId, formId)));
            }
        }

        /// <summary>
        /// Returns whatever GetCaseHelper yields for the admin user, including null when the case
        /// cannot be resolved for them; no status code is set for that case.
        /// </summary>
        public Task<JsonResult> GetCase(Guid caseId, ApiUser apiUser)
        {
            var formId = new Guid(apiUser.AdminUserId);
            var c = _caseHandler.GetCaseHelper(caseId, formId);
            return Task.FromResult(new JsonResult(c));
        }
    }
}
