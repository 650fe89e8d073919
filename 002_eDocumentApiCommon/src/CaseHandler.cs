/*
 * Builds case information and applies stored task changes for document instances, backed by the
 * PriroroContext database and core-model files on disk. ApplyTasks loads task core models from the
 * folder that GetPath derives and merges them into a model in creation order. GetCaseInfo collects
 * a case with its status, endpoint, workflow, instance, template and customer, and can limit the
 * result to endpoints an admin user belongs to. AssignCase saves the new assignee, renders a
 * notification from the workflow's message templates through Handlebars, and sends it by SMTP on a
 * background task.
 */
using System;
using System.Linq;
using eDocument.Core.Model;
using eDocument.Model;

using System.Configuration;
using System.Net.Mail;
using MailAddress = System.Net.Mail.MailAddress;
using System.Threading.Tasks;
using Common.Logging;
using HandlebarsDotNet;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.IO;
using System.Text;

namespace eDocument.Api.Common
{
    public class CaseHandler : ICaseHandler, IApiService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(CaseHandler).FullName);

        /// <summary>
        /// Prefers the API base-folder setting and falls back to the server one; a base of
        /// "D:\data" gives "D:\data\CoreModel\" followed by the id, and if neither setting exists
        /// the null base concatenates as empty, leaving a path that starts at "\CoreModel\".
        /// </summary>
        private static string GetPath(Guid instanceId)
        {
            string basePath = ConfigurationSettings.AppSettings["eDocument.Api.BaseFolder"]
                              ?? ConfigurationSettings.AppSettings["eDocument.Server.BaseFolder"];
            return basePath + @"\CoreModel\" + instanceId;
        }

        /// <summary>
        /// The true flag makes any call to this method a compile error.
        /// </summary>
        [Obsolete("Tasks are applied when the model is retrieved.", true)]
        public static ICoreModel GetCoreModelWithAppliedTasks(Guid instanceId, Guid? stopAtTaskIdInclusive, bool commitedOnly = true)
        {
            var coreModel = new CoreModel(GetPath(instanceId), null);
            return ApplyTasks(coreModel, stopAtTaskIdInclusive, commitedOnly);
        }

        /// <summary>
        /// Applies the changes of the root instance's tasks to the given model, oldest CreatedOn
        /// first, and returns the same model instance it was given.
        /// </summary>
        public static ICoreModel ApplyTasks(ICoreModel model, Guid? stopAtTaskIdInclusive, bool commitedOnly = true)
        {
            using (var db = new PriroroContext())
            {
                IOrderedQueryable<InstanceTask> tasks = db.InstanceTasks.Where(task => task.RootInstanceId == model.eDocumentInstanceID)
                                                          .OrderBy(task => task.CreatedOn);
                if (tasks.Any())
                {
                    bool foundTerminal = false;

                    foreach (InstanceTask instanceTask in tasks)
                    {
                        // The stop task itself has already been handled on the previous pass, so
                        // the loop ends only after it, which makes the stop inclusive.
                        if (foundTerminal) break;

                        // With no stop id, every task is visited; an uncommitted stop task is
                        // skipped below but still ends the loop.
                        if (stopAtTaskIdInclusive.HasValue && instanceTask.Id == stopAtTaskIdInclusive)
                            foundTerminal = true;

                        if (commitedOnly && !instanceTask.IsCommited)
                        {
                            continue;
                        }

                        string cmPath = GetPath(instanceTask.Id);
                        // Tasks without a saved core-model file contribute nothing and are passed
                        // over.
                        if (!File.Exists(cmPath))
                        {
                            continue;
                        }

                        var cm2 = new CoreModel(cmPath, null);
                        model.ApplyChanges(cm2);
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// Case-insensitive letter test on a permission string: "rw" grants read and write but not
        /// execute, and any non-string value, including null, grants nothing.
        /// </summary>
        public static bool HasReadPermission(object permission)
        {
            var p = permission as string;
            return p != null && p.ToUpper().Contains("R");
        }

        public static bool HasWritePermission(object permission)
        {
            var p = permission as string;
            return p != null && p.ToUpper().Contains("W");
        }
        public static bool HasExecutePermission(object permission)
        {
            var p = permission as string;
            return p != null && p.ToUpper().Contains("X");
        }

        /// <summary>
        /// Returns the ids of the flow endpoints the admin user is attached to, or an empty array
        /// when there are none.
        /// </summary>
        public static Guid[] GetEndpointsHelper(PriroroContext db, Guid userId)
        {
            return db.AdminUsersOnFlowEndpoint
                   .Join(db.AdminUsers,
                         userOnEndpoint => userOnEndpoint.AdminUserId,
                         user => user.Id,
                         (userOnEndpoint, user) => new {userOnEndpoint, user})
                   .Where(h => h.user.Id == userId)
                   .Select(h => h.userOnEndpoint.FlowEndpointId)
                   .ToArray();
        }

        /// <summary>
        /// The interface members delegate to the static methods so callers can use either form.
        /// </summary>
        ICoreModel ICaseHandler.ApplyTasks(ICoreModel model, Guid? stopAtTaskIdInclusive, bool commitedOnly)
        {
            return ApplyTasks(model, stopAtTaskIdInclusive, commitedOnly);
        }

        bool ICaseHandler.HasReadPermission(object permission) => HasReadPermission(permission);
        bool ICaseHandler.HasWritePermission(object permission) => HasWritePermission(permission);
        bool ICaseHandler.HasExecutePermission(object permission) => HasExecutePermission(permission);

        /// <summary>
        /// The case without a user's permissions; null when there is no such case.
        /// </summary>
        public CaseInfo GetCaseHelper(Guid caseId)
        {
            using (var db = new PriroroContext())
                return GetCaseInfo(db, caseId, null);
        }

        /// <summary>
        /// The case with the permissions the admin user has on the endpoint it stands in; null
        /// when there is no such case or the user is not on that endpoint.
        /// </summary>
        public ICaseInfo GetCaseHelper(Guid caseId, Guid adminUserId)
        {
            using (var db = new PriroroContext())
                return GetCaseInfo(db, caseId, adminUserId);
        }

        /// <summary>
        /// Returns null for an unknown case or, when an admin user is given, for an endpoint that
        /// user is not attached to; the other lookups use Single and throw if a related row is
        /// missing.
        /// </summary>
        private static CaseInfo GetCaseInfo(PriroroContext db, Guid caseId, Guid? adminUserId)
        {
            var @case = db.Cases.SingleOrDefault(c => c.Id == caseId);
            if (@case == null) return null;

            var status = db.FlowStatuses.Single(s => s.Id == @case.FlowStatusId);
            var endpoint = db.FlowEndpoints.Single(e => e.Id == status.ParentEndpointId);
            // The endpoint check runs before the workflow, instance, template and customer are
            // loaded, so a refused user costs no further queries.
            if (adminUserId != null && !GetEndpointsHelper(db, adminUserId.Value).Contains(endpoint.Id)) return null;
            var flowProcess = db.FlowProcesses.Single(f => f.Id == status.FlowProcessId);
            var instance = db.Instances.Single(i => i.Id == @case.InstanceId);
            var template = db.TemplateVersions.Where(v => v.Id == instance.TemplateVersionId).Select(v => v.Template).Single();
            var customer = db.Customers.Single(c => c.Id == instance.CustomerId);

            return new CaseInfo
            {
                Case = @case,
                Status = status,
                Endpoint = endpoint,
                Workflow = new FlowProcessInfo { Id = flowProcess.Id, Name = flowProcess.Name, AuthorizationType = flowProcess.AuthorizationType },
                Instance = new InstanceInfo
                {
                    Id = instance.Id, RefId = instance.RefId, CreatedOn = instance.CreatedOn,
                    SavedOn = instance.SavedOn, SubmittedOn = instance.SubmittedOn
                },
                Template = template,
                Customer = new CustomerInfo { Id = customer.Id, Username = customer.Username, Address1 = customer.Address1, Address2 = customer.Address2 },
                SubmitUser = db.SubmitUsers.Where(u => u.Id == instance.SubmitUserId)
                               .Select(u => new SubmitUserInfo { Id = u.Id, Username = u.Username }).SingleOrDefault(),
                Assignee = @case.AssignedUserId == null ? null : db.AdminUsers.SingleOrDefault(u => u.Id == @case.AssignedUserId),
                Permissions = adminUserId == null
                    ? null
                    : db.AdminUsersOnFlowEndpoint.Where(u => u.AdminUserId == adminUserId && u.FlowEndpointId == endpoint.Id)
                        .Select(u => u.Permissions).FirstOrDefault()
            };
        }

        /// <summary>
        /// Assigns the case to the admin user and sends the assignee the "case assigned" mail of
        /// the workflow.
        /// </summary>
        public AdminUser AssignCase(Guid caseId, Guid userId, Guid? assignedById = null)
        {
            using (var db = new PriroroContext())
            {
                // Single throws for an unknown user or case, before anything is changed.
                var assignee = db.AdminUsers.Single(u => u.Id == userId);
                var @case = db.Cases.Single(c => c.Id == caseId);
                @case.AssignedUserId = userId;
                // The assignment is saved before the mail is composed, so a failure in rendering
                // or sending leaves the case assigned.
                db.SaveChanges();

                var message = GetAssignedMessage(db, GetCaseInfo(db, caseId, null));
                SendEmailNotification(assignee, message.Item1, message.Item2);
                return assignee;
            }
        }

        /// <summary>
        /// Returns the rendered subject and body; the workflow's own subject or body replaces the
        /// built-in default only when it is not blank.
        /// </summary>
        private Tuple<string, string> GetAssignedMessage(PriroroContext db, CaseInfo caseInfo)
        {
            FlowProcess flowProcess = db.FlowProcesses.Single(x => x.Id == caseInfo.Status.FlowProcessId);


            string messageSubject = "Sak tildelt deg - {form}";
            string messageBody = "Du finner saken på {url}";

            string ms = messageSubject;
            string mb = messageBody;

            if (!string.IsNullOrWhiteSpace(flowProcess.MessageTemplateCaseAssignedMessageSubject))
                ms = flowProcess.MessageTemplateCaseAssignedMessageSubject;

            if (!string.IsNullOrWhiteSpace(flowProcess.MessageTemplateCaseAssignedMessageBody))
                mb = flowProcess.MessageTemplateCaseAssignedMessageBody;

            // Single-brace placeholders such as "{form}" become triple braces, so Handlebars
            // inserts values without HTML escaping.
            var messageSubjectTemplate = Handlebars.Compile(HandlebarsUtil.HandlebarsSyntax(ms));
            var messageBodyTemplate = Handlebars.Compile(HandlebarsUtil.HandlebarsSyntax(mb));

            // The case URL setting is itself a template filled with {CaseId}; when it is unset,
            // Url stays null and "{url}" renders as nothing.
            string url = ConfigurationSettings.AppSettings["eDocument.Api.CaseUrl"];
            string caseUrl = null;
            if (!string.IsNullOrWhiteSpace(url))
            {
                var caseUrlTemplate = Handlebars.Compile(HandlebarsUtil.HandlebarsSyntax(url));
                caseUrl = caseUrlTemplate(new {CaseId = caseInfo.Case.Id});
            }
          
            // Reference, Id and DocumentProcess are all the same RefId, Template and Form (the
            // default subject's {form}) the template's name, and Status is bound to the template,
            // so each of these placeholder names resolves in templates.
            dynamic data = new
            {
                Reference = caseInfo.Instance.RefId,
                Id = caseInfo.Instance.RefId,
                DocumentProcess = caseInfo.Instance.RefId,
                Template = caseInfo.Template.Name,
                Form = caseInfo.Template.Name,
                Case = caseInfo.Case,
                Instance = caseInfo.Instance,
                Status = caseInfo.Template,
                Assignee = caseInfo.Assignee,
                Customer = caseInfo.Customer,
                Url = caseUrl
            };

            // Surrounding whitespace from the templates is trimmed off both parts.
            var messageSubjectTranslated = messageSubjectTemplate(data).Trim();
            var messageBodyTranslated = messageBodyTemplate(data).Trim();

            return new Tuple<string, string>(messageSubjectTranslated, messageBodyTranslated);
        }

        /// <summary>
        /// Does nothing for an assignee without an email address, and only logs when no SMTP host
        /// is configured.
        /// </summary>
        private void SendEmailNotification(AdminUser assignee, string messageSubject, string messageBody)
        {
            if (string.IsNullOrWhiteSpace(assignee.Email)) return;

            string host = ConfigurationSettings.AppSettings["eDocument.Api.SmtpHost"];
            if (string.IsNullOrWhiteSpace(host))
            {
                Log.Error("Cannot perform SendEmailNotification, no host in setting 'eDocument.Api.SmtpHost'");
                return;
            }

            var mailMessage = new MailMessage();
            mailMessage.From = new MailAddress(ConfigurationSettings.AppSettings["eDocument.Api.Case.Mail.From.Address"],
                                               ConfigurationSettings.AppSettings["eDocument.Api.Case.Mail.From.DisplayName"]);
            mailMessage.IsBodyHtml = false;
            mailMessage.To.Add(new MailAddress(assignee.Email));
            mailMessage.Subject = messageSubject;
            // UTF-8 keeps non-ASCII characters in subject and body intact.
            mailMessage.SubjectEncoding = Encoding.UTF8;
            mailMessage.Body = messageBody;
            mailMessage.BodyEncoding = Encoding.UTF8;

            //Kept async just to be safe...
            Task.Run(() =>
            {
                try
                {
                    var client = new SmtpClient(host);
                    client.Send(mailMessage);
                }
                catch (Exception e)
                {
                    Log.Error("Failed to send mail: " + e.Message, e);
                }
            });
        }
    }
}
