/*
 * Part of a SOAP client built on SoapHttpClientProtocol. It declares the completion event for each
 * asynchronous operation, and it holds login, createIssue and addComment together with
 * cancellation and a localhost check. Every operation comes in three parts. A blocking call goes
 * through Invoke and returns result element 0. An Async pair lazily creates one SendOrPostCallback
 * per operation and starts InvokeAsync. A private handler turns the InvokeCompletedEventArgs into
 * the operation's event, and does nothing when no one has subscribed.
 */
namespace eDocument.Server.Jira {
    using System.Web.Services.Protocols;

    /// <summary>
    /// The parts of the client that the generated files name and do not hold: the operations that
    /// JiraAppender calls besides progressWorkflowAction and getIssuesFromJqlSearch (login,
    /// createIssue, addComment), the completion events of the operations in these files, and the
    /// check for a local web service.
    /// </summary>
    public partial class JiraSoapServiceService {

        /// <summary>
        /// Each event below is raised when the matching Async call finishes, but only if it has
        /// subscribers at that moment.
        /// </summary>
        public event createIssueCompletedEventHandler createIssueCompleted;

        public event addAttachmentsToIssueCompletedEventHandler addAttachmentsToIssueCompleted;

        public event addBase64EncodedAttachmentsToIssueCompletedEventHandler addBase64EncodedAttachmentsToIssueCompleted;

        public event addVersionCompletedEventHandler addVersionCompleted;

        public event addWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler addWorklogAndAutoAdjustRemainingEstimateCompleted;

        public event addWorklogAndRetainRemainingEstimateCompletedEventHandler addWorklogAndRetainRemainingEstimateCompleted;

        public event addWorklogWithNewRemainingEstimateCompletedEventHandler addWorklogWithNewRemainingEstimateCompleted;

        public event createIssueWithParentCompletedEventHandler createIssueWithParentCompleted;

        public event createIssueWithParentWithSecurityLevelCompletedEventHandler createIssueWithParentWithSecurityLevelCompleted;

        public event createIssueWithSecurityLevelCompletedEventHandler createIssueWithSecurityLevelCompleted;

        public event createProjectFromObjectCompletedEventHandler createProjectFromObjectCompleted;

        public event deleteGroupCompletedEventHandler deleteGroupCompleted;

        public event deletePermissionSchemeCompletedEventHandler deletePermissionSchemeCompleted;

        public event deleteUserCompletedEventHandler deleteUserCompleted;

        public event deleteWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler deleteWorklogAndAutoAdjustRemainingEstimateCompleted;

        public event deleteWorklogAndRetainRemainingEstimateCompletedEventHandler deleteWorklogAndRetainRemainingEstimateCompleted;

        public event deleteWorklogWithNewRemainingEstimateCompletedEventHandler deleteWorklogWithNewRemainingEstimateCompleted;

        public event editCommentCompletedEventHandler editCommentCompleted;

        public event getAttachmentsFromIssueCompletedEventHandler getAttachmentsFromIssueCompleted;

        public event getFieldsForActionCompletedEventHandler getFieldsForActionCompleted;

        /// <summary>
        /// Events of operations that return a value get typed args built from Results. Events of
        /// void operations get plain AsyncCompletedEventArgs.
        /// </summary>
        public event getIssueByIdCompletedEventHandler getIssueByIdCompleted;

        public event getIssueCountForFilterCompletedEventHandler getIssueCountForFilterCompleted;

        public event getIssuesFromFilterCompletedEventHandler getIssuesFromFilterCompleted;

        public event getIssuesFromFilterWithLimitCompletedEventHandler getIssuesFromFilterWithLimitCompleted;

        public event getIssuesFromJqlSearchCompletedEventHandler getIssuesFromJqlSearchCompleted;

        public event getIssuesFromTextSearchCompletedEventHandler getIssuesFromTextSearchCompleted;

        public event getIssuesFromTextSearchWithProjectCompletedEventHandler getIssuesFromTextSearchWithProjectCompleted;

        public event getResolutionDateByIdCompletedEventHandler getResolutionDateByIdCompleted;

        public event getResolutionDateByKeyCompletedEventHandler getResolutionDateByKeyCompleted;

        public event getSavedFiltersCompletedEventHandler getSavedFiltersCompleted;

        public event getWorklogsCompletedEventHandler getWorklogsCompleted;

        public event hasPermissionToCreateWorklogCompletedEventHandler hasPermissionToCreateWorklogCompleted;

        public event hasPermissionToDeleteWorklogCompletedEventHandler hasPermissionToDeleteWorklogCompleted;

        public event hasPermissionToEditCommentCompletedEventHandler hasPermissionToEditCommentCompleted;

        public event hasPermissionToUpdateWorklogCompletedEventHandler hasPermissionToUpdateWorklogCompleted;

        public event progressWorkflowActionCompletedEventHandler progressWorkflowActionCompleted;

        public event refreshCustomFieldsCompletedEventHandler refreshCustomFieldsCompleted;

        public event setUserPasswordCompletedEventHandler setUserPasswordCompleted;

        public event updateWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler updateWorklogAndAutoAdjustRemainingEstimateCompleted;

        public event updateWorklogAndRetainRemainingEstimateCompletedEventHandler updateWorklogAndRetainRemainingEstimateCompleted;

        public event updateWorklogWithNewRemainingEstimateCompletedEventHandler updateWorklogWithNewRemainingEstimateCompleted;

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("loginReturn")]
        public string login(string in0, string in1) {
            // Invoke serialises in0 and in1 as positional RPC parameters, blocks until the reply
            // arrives, and returns the decoded values in an array whose element 0 is the return
            // value. A SOAP fault is thrown by Invoke as SoapException, so the cast is not reached
            // in that case.
            object[] results = this.Invoke("login", new object[] {
                        in0,
                        in1});
            return ((string)(results[0]));
        }

        public void loginAsync(string in0, string in1) {
            // Forwards with a null userState, which later reaches the handler as UserState.
            this.loginAsync(in0, in1, null);
        }

        public void loginAsync(string in0, string in1, object userState) {
            // The callback is created on first use and kept in the field, so every later
            // asynchronous login reuses the same delegate.
            if ((this.loginOperationCompleted == null)) {
                this.loginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloginOperationCompleted);
            }
            // Returns at once. The reply comes back through OnloginOperationCompleted, posted to
            // the synchronization context that was current when this call started, such as the UI
            // thread.
            this.InvokeAsync("login", new object[] {
                        in0,
                        in1}, this.loginOperationCompleted, userState);
        }

        /// <summary>
        /// arg is the InvokeCompletedEventArgs built by InvokeAsync. Errors and cancellation arrive
        /// inside it instead of being thrown, so a subscriber checks Error and Cancelled before
        /// using the result.
        /// </summary>
        private void OnloginOperationCompleted(object arg) {
            if ((this.loginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.loginCompleted(this, new loginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createIssueReturn")]
        public RemoteIssue createIssue(string in0, RemoteIssue in1) {
            // in1 is the RemoteIssue sent to the server, and the server's RemoteIssue comes back
            // as results[0].
            object[] results = this.Invoke("createIssue", new object[] {
                        in0,
                        in1});
            return ((RemoteIssue)(results[0]));
        }

        public void createIssueAsync(string in0, RemoteIssue in1) {
            this.createIssueAsync(in0, in1, null);
        }

        public void createIssueAsync(string in0, RemoteIssue in1, object userState) {
            if ((this.createIssueOperationCompleted == null)) {
                this.createIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateIssueOperationCompleted);
            }
            this.InvokeAsync("createIssue", new object[] {
                        in0,
                        in1}, this.createIssueOperationCompleted, userState);
        }

        /// <summary>
        /// Same flow as login. The typed args wrap Results, so a subscriber reads the created issue
        /// from them.
        /// </summary>
        private void OncreateIssueOperationCompleted(object arg) {
            if ((this.createIssueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createIssueCompleted(this, new createIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void addComment(string in0, string in1, RemoteComment in2) {
            // addComment is a void RPC, so the array returned by Invoke is ignored.
            this.Invoke("addComment", new object[] {
                        in0,
                        in1,
                        in2});
        }

        public void addCommentAsync(string in0, string in1, RemoteComment in2) {
            this.addCommentAsync(in0, in1, in2, null);
        }

        public void addCommentAsync(string in0, string in1, RemoteComment in2, object userState) {
            if ((this.addCommentOperationCompleted == null)) {
                this.addCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCommentOperationCompleted);
            }
            this.InvokeAsync("addComment", new object[] {
                        in0,
                        in1,
                        in2}, this.addCommentOperationCompleted, userState);
        }

        /// <summary>
        /// With no return value, the event gets plain AsyncCompletedEventArgs carrying only Error,
        /// Cancelled and UserState.
        /// </summary>
        private void OnaddCommentOperationCompleted(object arg) {
            if ((this.addCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addCommentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Hides the base CancelAsync but does the same thing: it cancels the pending asynchronous
        /// call started with this userState, whose handler then sees Cancelled set.
        /// </summary>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        /// <summary>
        /// Returns true only for a non-empty URL whose host is localhost in any letter case and
        /// whose port is 1024 or above. For example, localhost on port 8080 gives true, localhost
        /// on the default HTTP port 80 gives false, and null or empty gives false without parsing.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A relative or malformed URL makes the Uri constructor throw UriFormatException
            // instead of returning false.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
