/*
 * Reports aborted processes to Jira through its SOAP API and keeps the matching issue in step when
 * the process is later restarted, resumed or canceled. The single Instance reads the jira.* app
 * settings and logs in once in its constructor. Every public method returns null or does nothing
 * when that setup did not complete. AbortedProcess creates an issue whose aborted-process-id
 * custom field links it back. The follow-up methods find that issue again through GetIssue's
 * search on the same field, then comment on it or move it through the resolve action. Issue text
 * is built as wiki markup panels, and service errors are logged, never thrown to callers.
 */
namespace eDocument.Server.BLL.AbstractionLayer
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;
    using System.Text;
    using System.Web.Services.Protocols;
    using Brevity;
    using global::Common.Logging;
    using eDocument.Core.Actions;
    using eDocument.Server.DAL;
    using eDocument.Server.Jira;
    using eDocument.Server.Model;
    using Consumer = eDocument.Server.DAL.Consumer;
    using Process = eDocument.Server.DAL.Process;
    using eDocumentInstance = eDocument.Server.DAL.eDocumentInstance;
    using eDocumentTemplate = eDocument.Server.BLL.eDocumentTemplate;

    /// <summary>
    /// JIra appender for application events, delegating failures in jobs to maintanence
    /// </summary>
    internal class JiraAppender
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(JiraAppender).FullName);

        /// <summary>The one appender of the process, logged in once when the settings jira.* turn it on.</summary>
        public static readonly JiraAppender Instance = new JiraAppender();

        /// <summary>
        /// Null when jira.url is unset, because the constructor returns before creating it.
        /// </summary>
        private readonly JiraSoapServiceService _service;
        /// <summary>
        /// Session token from the one login in the constructor, passed on every service call;
        /// nothing here logs in again.
        /// </summary>
        private readonly string _token;
        private readonly string _username;
        private readonly string _password;
        /// <summary>
        /// Set only as the constructor's last step after a successful login; every public method
        /// checks it first.
        /// </summary>
        private readonly bool _isInitialized;
        private readonly string _assignee;
        private readonly string _projectKey;
        private readonly string _issueType;
        /// <summary>
        /// Hours from creation to the issue's due date; defaults to 48 when the setting is missing.
        /// </summary>
        private readonly int _dueHours;
        private readonly string _resolveIssueAction;
        private readonly string _canceledResolution;
        /// <summary>
        /// Custom field id, without the "customfield_" prefix, that holds the aborted process id;
        /// AbortedProcess writes it and GetIssue searches on it, so it is mandatory.
        /// </summary>
        private readonly string _fieldAbortedProcessId;
        private readonly string _fieldRefId;
        private readonly string _fieldProcess;
        private readonly string _fieldConsumer;
        private readonly string _fieldXml;
        private readonly string _fieldPdf;
        private readonly string _fieldTemplate;
        private readonly string _adminUrl;
        private readonly string _component;
        private readonly string _jiraUrl;

        /// <summary>
        /// Any exception in setup is caught and logged, leaving _isInitialized false. Fields set
        /// before the failure keep their values but are never used.
        /// </summary>
        public JiraAppender()
        {
            try
            {
                _jiraUrl = ConfigurationSettings.AppSettings["jira.url"];
                if (string.IsNullOrEmpty(_jiraUrl))
                {
                    // A missing or empty url turns the appender off silently, without a log entry.
                    return; //Disabled
                }

                // Later code appends "rpc/soap/...", "browse/{key}" directly to _jiraUrl, so it
                // must end in a slash from here on.
                _jiraUrl = _jiraUrl.EnsureTrailing("/");
                _service = new JiraSoapServiceService { Url = string.Format("{0}rpc/soap/jirasoapservice-v2?wsdl", _jiraUrl) };

                // Optional settings read without Require or a default may be null; the component
                // and the optional field ids are checked with IsNullOrEmpty before use.
                _username = (ConfigurationSettings.AppSettings["jira.username"]).Require("jira.username");
                _password = (ConfigurationSettings.AppSettings["jira.password"]).Require("jira.password");
                _assignee = ConfigurationSettings.AppSettings["jira.assignee"];
                _projectKey = (ConfigurationSettings.AppSettings["jira.project"]).Require("jira.project");
                _issueType = ConfigurationSettings.AppSettings["jira.issuetype"] ?? "1"; // Bug
                _dueHours = (ConfigurationSettings.AppSettings["jira.duehours"] ?? "48").ToInt(48);
                _component = ConfigurationSettings.AppSettings["jira.component"];
                _resolveIssueAction = ConfigurationSettings.AppSettings["jira.resolveissueaction"] ?? "5"; // Resolve Issue
                _canceledResolution = (ConfigurationSettings.AppSettings["jira.canceledresolution"]).Require("jira.cancelledresolution");
                _fieldAbortedProcessId = (ConfigurationSettings.AppSettings["jira.fieldabortedprocessid"]).Require("jira.fieldabortedprocessid");
                _fieldProcess = ConfigurationSettings.AppSettings["jira.fieldprocess"];
                _fieldRefId = ConfigurationSettings.AppSettings["jira.fieldrefid"];
                _fieldConsumer = ConfigurationSettings.AppSettings["jira.fieldconsumer"];
                _fieldXml = ConfigurationSettings.AppSettings["jira.fieldxml"];
                _fieldPdf = ConfigurationSettings.AppSettings["jira.fieldpdf"];
                _fieldTemplate = ConfigurationSettings.AppSettings["jira.fieldtemplate"];
                _adminUrl = ConfigurationSettings.AppSettings["jira.adminurl"];

                // An admin url is required when a download or template link field is configured.
                // Example: only jira.fieldpdf set and no jira.adminurl throws here, the general
                // catch logs it, and the appender stays disabled.
                if (!(string.IsNullOrEmpty(_fieldXml) && string.IsNullOrEmpty(_fieldPdf)) || !string.IsNullOrEmpty(_fieldTemplate))
                {
                    if (string.IsNullOrEmpty(_adminUrl))
                        throw new ArgumentException("jira.adminurl must be set when jira.fieldxml, jira.fieldpdf or jira.fieldtemplate is set.", "jira.adminurl");
                }

                // Login is the only network call at startup; a SOAP fault from it goes to the
                // first catch.
                _token = _service.login(_username, _password);

                _isInitialized = true;
            }
            catch (SoapException ex)
            {
                // Neither catch retries, so a failed login disables the appender for the life of
                // the process.
                Log.Fatal("JIRA login failed, check the URL and credentials, verify that the remote API is enabled and that the user has access to JIRA.", ex);
            }
            catch (Exception e)
            {
                Log.Fatal("Failed to initialize JIRA appender: " + e.Message, e);
            }
        }

        public bool IsEnabled => _isInitialized;

        /// <summary>
        /// Creates one issue per aborted process. It returns the issue key and browse url, or null
        /// when disabled or when anything fails.
        /// </summary>
        public Issue AbortedProcess(eDocumentDataSet.AbortedProcessRow abortedProcess)
        {
            if (!_isInitialized)
            {
                return null;
            }

            try
            {
                // The invoking consumer's Name goes into the summary and environment fields.
                var consumer = new Consumer().GetByConsumerID(abortedProcess.InvokerConsumerID);

                var description = new StringBuilder();
                // The description is a "Failed@" timestamp line, then a failure panel with the
                // message, then the stack trace block, which is empty when there is no trace.
                description.AppendFormat("Failed@{0}\n\n", abortedProcess.AbortedOn);
                description.Append(CreateMessagePanel(Status.Failure, abortedProcess.Description));
                description.Append(CreateStacktracePanel(abortedProcess.StackTrace));

                // The summary is the consumer name, " - ", and the abort description cut by
                // Truncate(50, "...").
                var issue = new RemoteIssue
                {
                    assignee = _assignee,
                    components = GetComponents(),
                    project = _projectKey,
                    type = _issueType,
                    description = description.ToString(),
                    summary = consumer.Name + " - " + abortedProcess.Description.Truncate(50, "..."),
                    environment = consumer.Name,
                    duedate = DateTime.Now.AddHours(_dueHours),
                    customFieldValues = CustomFields(abortedProcess, consumer)
                };

                Log.DebugFormat("Sending request for aborted process {0}", abortedProcess.AbortedProcessID);
                // The returned copy replaces the local issue because only the server's copy
                // carries the generated key.
                issue = _service.createIssue(_token, issue);
                Log.DebugFormat("Created issue for aborted process {0}", abortedProcess.AbortedProcessID);

                // For key K the url is jira.url followed by "browse/K".
                return new Issue
                {
                    Caption = issue.key,
                    Url = string.Format("{0}browse/{1}", _jiraUrl, issue.key)
                };
            }
            catch (Exception e)
            {
                Log.Error("Failed to create issue for aborted process: " + abortedProcess.AbortedProcessID, e);
                return null;
            }
        }

        /// <summary>
        /// With no component configured, null leaves the issue's components unset; otherwise one
        /// component is given by its id.
        /// </summary>
        private RemoteComponent[] GetComponents()
        {
            return string.IsNullOrEmpty(_component)
                ? null
                : new[] { new RemoteComponent { id = _component } };
        }

        /// <summary>
        /// Always starts with the aborted process id. It adds the process name, reference number,
        /// consumer username and admin links only when their field setting is present. It ends with
        /// one fixed value per app setting named "jira.field.&lt;id&gt;", where the id is the text
        /// after the last dot, so "jira.field.x.y" fills field "customfield_y".
        /// </summary>
        private RemoteCustomFieldValue[] CustomFields(eDocumentDataSet.AbortedProcessRow abortedProcess, eDocumentDataSet.ConsumerRow consumer)
        {
            var customFields = new List<RemoteCustomFieldValue>();
            
            // Shared by the reference-number and template branches so the instance row is loaded
            // at most once.
            eDocumentDataSet.eDocumentInstanceRow instanceRow = null;

            customFields.Add(CustomField(_fieldAbortedProcessId, abortedProcess.AbortedProcessID.ToString()));

            if (!string.IsNullOrEmpty(_fieldProcess))
            {
                var processRow = new Process().GetByProcessID(abortedProcess.ProcessID);
                customFields.Add(CustomField(_fieldProcess, processRow.Name));
            }

            if (!string.IsNullOrEmpty(_fieldRefId))
            {
                instanceRow = new eDocumentInstance().GetByEDocumentInstanceID(abortedProcess.eDocumentInstanceID);
                customFields.Add(CustomField(_fieldRefId, instanceRow.ReferenceNumber));
            }

            if (!string.IsNullOrEmpty(_fieldConsumer))
            {
                customFields.Add(CustomField(_fieldConsumer, consumer.Username));
            }

            if (!string.IsNullOrEmpty(_fieldXml))
            {
                // The link uses the admin url, the instance id and the invoking consumer's id as
                // query arguments; the PDF link below differs only in the page name.
                customFields.Add(CustomField(_fieldXml, _adminUrl.EnsureTrailing("/") + "eDocumentInstance/DownloadXmlResponse.aspx?eDocumentInstanceID={0}&SubscriberConsumerID={1}".FormatWith(abortedProcess.eDocumentInstanceID, abortedProcess.InvokerConsumerID)));
            }

            if (!string.IsNullOrEmpty(_fieldPdf))
            {
                customFields.Add(CustomField(_fieldPdf, _adminUrl.EnsureTrailing("/") + "eDocumentInstance/DownloadPdfResponse.aspx?eDocumentInstanceID={0}&SubscriberConsumerID={1}".FormatWith(abortedProcess.eDocumentInstanceID, abortedProcess.InvokerConsumerID)));
            }

            if (!string.IsNullOrEmpty(_fieldTemplate))
            {
                // Loads the instance only if the reference-number branch did not already do so.
                if (instanceRow == null)
                    instanceRow = new eDocumentInstance().GetByEDocumentInstanceID(abortedProcess.eDocumentInstanceID);

                var templateRow = new eDocumentTemplate().GetByEDocumentTemplateVersionID(instanceRow.eDocumentTemplateVersionID);

                customFields.Add(CustomField(_fieldTemplate, _adminUrl.EnsureTrailing("/") + "eDocumentTemplate/Details.aspx?eDocumentTemplateID={0}".FormatWith(templateRow.eDocumentTemplateID)));
            }

            // Fetch from appsettings.
            customFields.AddRange(
                ConfigurationSettings.AppSettings.AllKeys.Where(key => key.StartsWith("jira.field.")).Select(
                    key => new { key, customFieldId = key.Substring(key.LastIndexOf(".") + 1) }).Select(
                    e => new { e, value = ConfigurationSettings.AppSettings[e.key] }).Select(
                    e => CustomField(e.e.customFieldId, e.value)));

            // Order of the array: aborted process id, then optional fields, then the jira.field.*
            // settings.
            return customFields.ToArray();
        }

        /// <summary>
        /// Called when a restart or resume succeeds: it finds the linked issue, moves it through
        /// the resolve action and then adds a success comment. A missing issue ends the call
        /// quietly after GetIssue's warning.
        /// </summary>
        public void RestartedOrResumedWithSuccess(Guid abortedProcessId, ProcessModes mode, eDocumentDataSet.ExecutedProcessRow executedProcess)
        {
            if (!_isInitialized)
            {
                return;
            }

            // Placeholder so the error log has a value even when the lookup itself throws before
            // the key is known.
            string key = "unkown";

            try
            {
                var issue = GetIssue(abortedProcessId);
                if (issue == null)
                    return;

                key = issue.key;

                var comment = new StringBuilder();
                comment.AppendFormat("{0} success@{1}\n\n", mode, executedProcess.ProcessEndedOn);
                comment.Append(CreateMessagePanel(Status.Success, executedProcess.Text));
                // The resolve action runs with no field values, so no resolution is set here,
                // unlike Canceled.
                _service.progressWorkflowAction(_token, issue.key, _resolveIssueAction, null);
                _service.addComment(_token, issue.key, new RemoteComment { body = comment.ToString() });

                Log.DebugFormat("Resolved issue {0}", key);
            }
            catch (Exception e)
            {
                Log.Error("Failed to resolve issue " + key, e);
            }
        }

        /// <summary>
        /// A failed retry only adds a comment with the new failure and stack trace; the issue is
        /// not moved. The existing issue's key and url are returned.
        /// </summary>
        public Issue RestartedOrResumedWithFailure(eDocumentDataSet.AbortedProcessRow abortedProcess, ProcessModes mode)
        {
            if (!_isInitialized)
            {
                return null;
            }

            string key = "unkown";

            try
            {
                var issue = GetIssue(abortedProcess.AbortedProcessID);
                if (issue == null)
                    return null;

                key = issue.key;

                var comment = new StringBuilder();
                comment.AppendFormat("{0} failed@{1}\n\n", mode, abortedProcess.AbortedOn);
                comment.Append(CreateMessagePanel(Status.Failure, abortedProcess.Description));
                comment.Append(CreateStacktracePanel(abortedProcess.StackTrace));

                _service.addComment(_token, issue.key, new RemoteComment { body = comment.ToString() });

                Log.DebugFormat("Added comment to issue {0}", key);
                return new Issue
                {
                    Caption = issue.key,
                    Url = string.Format("{0}browse/{1}", _jiraUrl, issue.key)
                };
            }
            catch (Exception e)
            {
                Log.Error("Failed to add comment to issue " + key, e);
                return null;
            }
        }

        /// <summary>
        /// Adds a cancel comment first, then resolves the issue with the configured canceled
        /// resolution; this is the reverse order of the success path.
        /// </summary>
        public void Canceled(Guid abortedProcessId)
        {
            if (!_isInitialized)
            {
                return;
            }

            string key = "unkown";

            try
            {
                var issue = GetIssue(abortedProcessId);
                if (issue == null)
                    return;

                key = issue.key;

                // The panel text is "Canceled@" followed by the current local time.
                var panel = CreateMessagePanel(Status.Cancelled, "Canceled@{0}".FormatWith(DateTime.Now));
                _service.addComment(_token, issue.key, new RemoteComment { body = panel });
                // The resolution is passed as a field value on the resolve action, with the
                // configured _canceledResolution as its only value.
                _service.progressWorkflowAction(_token, issue.key, _resolveIssueAction, new [] { new RemoteFieldValue { id = "resolution", values = new[] { _canceledResolution } } });

                Log.DebugFormat("Canceled issue {0}", key);
            }
            catch (Exception e)
            {
                Log.Error("Failed to cancel issue " + key, e);
            }
        }

        /// <summary>
        /// Jira addresses custom fields as "customfield_" plus the id, so id "abc" becomes
        /// "customfield_abc" with a single value.
        /// </summary>
        private static RemoteCustomFieldValue CustomField(string id, string value)
        {
            return new RemoteCustomFieldValue { customfieldId = "customfield_" + id, values = new[] { value } };
        }

        // ReSharper disable InconsistentNaming
        internal class Issue
        {
            /// <summary>
            /// The Jira issue key.
            /// </summary>
            public string Caption;
            /// <summary>
            /// Browse url built from jira.url and the key.
            /// </summary>
            public string Url;
        }
        // ReSharper enable InconsistentNaming

        private enum Status
        {
            Success,
            Failure,
            Cancelled
        }

        /// <summary>
        /// Searches with cf[&lt;field&gt;] ~ "&lt;guid&gt;", asks for at most one result and
        /// returns the first hit. Example: field "abc" and aborted process g give cf[abc] ~ "g".
        /// </summary>
        private RemoteIssue GetIssue(Guid abortedProcessId)
        {
            var query = "cf[{0}] ~ \"{1}\"".FormatWith(_fieldAbortedProcessId, abortedProcessId.ToString());
            Log.DebugFormat("query = " + query);
            var issues = _service.getIssuesFromJqlSearch(_token, query, 1);
            // Null or empty results log a warning and return null; every caller then stops without
            // touching Jira.
            if (issues == null || issues.Length == 0)
            {
                Log.WarnFormat("Tried to resolve an issue in JIRA for an aborted process, but found no issue for the aborted process {0}", abortedProcessId);
                return null;
            }

            return issues.First();
        }

        /// <summary>
        /// One fixed background per status; any value outside the enum falls back to white.
        /// </summary>
        private static string GetBackgroundColor(Status status)
        {
            switch (status)
            {
                case Status.Failure:
                    return "#E55451";
                case Status.Success:
                    return "#CCFB5D";
                case Status.Cancelled:
                    return "#FFE87C";
                default:
                    return "white";
            }
        }

        /// <summary>
        /// Only Failure gets white text; the other statuses and the default use black.
        /// </summary>
        private static string GetForegroundColor(Status status)
        {
            switch (status)
            {
                case Status.Failure:
                    return "white";
                case Status.Success:
                    return "black";
                case Status.Cancelled:
                    return "black";
                default:
                    return "black";
            }
        }

        /// <summary>
        /// Wraps text in wiki markup: for Success the result is
        /// "{panel:bgColor=&lt;bg&gt;}\n{color:black}\n" + text + "\n{color}{panel}".
        /// </summary>
        private static string CreateMessagePanel(Status status, string text)
        {
            var builder = new StringBuilder();

            builder.Append("{panel:bgColor=");
            builder.Append(GetBackgroundColor(status));
            builder.Append("}\n");

            builder.Append("{color:");
            builder.Append(GetForegroundColor(status));
            builder.Append("}\n");
            
            builder.Append(text);

            builder.Append("\n{color}");
            builder.Append("{panel}");

            return builder.ToString();
        }

        /// <summary>
        /// Returns the empty string for a null or empty trace so callers can append the result
        /// unconditionally. Otherwise the trace goes into a {code:title=StackTrace} block.
        /// </summary>
        private static string CreateStacktracePanel(string stacktrace)
        {
            if (string.IsNullOrEmpty(stacktrace))
                return string.Empty;

            var builder = new StringBuilder();
            
            builder.AppendLine("{code:title=StackTrace}");
            builder.Append(stacktrace);
            builder.AppendLine("{code}");

            return builder.ToString();
        }
    }
}
