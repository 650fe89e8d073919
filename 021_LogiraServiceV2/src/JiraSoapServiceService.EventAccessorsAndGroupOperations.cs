/*
 * Wraps part of a SOAP RPC client: event accessors that keep completion handlers in delegate
 * fields, and blocking and non-blocking wrappers for remote calls that fetch a comment, server
 * info or a group, or create a group. Each blocking method passes its arguments in order to Invoke
 * under the operation name and casts the first returned value. Each non-blocking method creates a
 * SendOrPostCallback once, caches it and passes it to InvokeAsync along with the caller's state.
 * When the call finishes, that callback unpacks the InvokeCompletedEventArgs and calls the handler
 * field for that operation, if one is set.
 */
namespace eDocument.Server.Jira {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Subscribing adds the handler to df with delegate +=, so several handlers can be attached
        /// and they run in the order they were added. Removing a handler that was never added
        /// leaves df unchanged. Every event below follows the same pattern, each with its own
        /// field.
        /// </summary>
        public event getResolutionDateByKeyCompletedEventHandler getResolutionDateByKeyCompleted {
            add { this.df += value; }
            remove { this.df -= value; }
        }
        
        public event getResolutionDateByIdCompletedEventHandler getResolutionDateByIdCompleted {
            add { this.dg += value; }
            remove { this.dg -= value; }
        }
        
        public event getIssueCountForFilterCompletedEventHandler getIssueCountForFilterCompleted {
            add { this.dh += value; }
            remove { this.dh -= value; }
        }
        
        public event getIssuesFromTextSearchCompletedEventHandler getIssuesFromTextSearchCompleted {
            add { this.di += value; }
            remove { this.di -= value; }
        }
        
        public event getIssuesFromTextSearchWithProjectCompletedEventHandler getIssuesFromTextSearchWithProjectCompleted {
            add { this.dj += value; }
            remove { this.dj -= value; }
        }
        
        /// <remarks/>
        public event getIssuesFromJqlSearchCompletedEventHandler getIssuesFromJqlSearchCompleted {
            // The field used by add and remove must be the one the matching completion method
            // reads. If the fields get out of step, subscribers get another operation's results or
            // none at all.
            add { this.dk += value; }
            remove { this.dk -= value; }
        }
        
        /// <remarks/>
        public event deleteUserCompletedEventHandler deleteUserCompleted {
            add { this.dl += value; }
            remove { this.dl -= value; }
        }
        
        /// <remarks/>
        public event deleteGroupCompletedEventHandler deleteGroupCompleted {
            add { this.dm += value; }
            remove { this.dm -= value; }
        }
        
        /// <remarks/>
        public event setUserPasswordCompletedEventHandler setUserPasswordCompleted {
            add { this.dn += value; }
            remove { this.dn -= value; }
        }
        
        /// <remarks/>
        public event refreshCustomFieldsCompletedEventHandler refreshCustomFieldsCompleted {
            add { this.dp += value; }
            remove { this.dp -= value; }
        }
        
        /// <remarks/>
        public event getSavedFiltersCompletedEventHandler getSavedFiltersCompleted {
            add { this.dq += value; }
            remove { this.dq -= value; }
        }
        
        /// <remarks/>
        public event createIssueWithParentCompletedEventHandler createIssueWithParentCompleted {
            add { this.dr += value; }
            remove { this.dr -= value; }
        }
        
        /// <remarks/>
        public event createIssueWithParentWithSecurityLevelCompletedEventHandler createIssueWithParentWithSecurityLevelCompleted {
            add { this.ds += value; }
            remove { this.ds -= value; }
        }
        
        public event addBase64EncodedAttachmentsToIssueCompletedEventHandler addBase64EncodedAttachmentsToIssueCompleted {
            add { this.dt += value; }
            remove { this.dt -= value; }
        }
        
        /// <remarks/>
        public event createProjectFromObjectCompletedEventHandler createProjectFromObjectCompleted {
            add { this.du += value; }
            remove { this.du -= value; }
        }
        
        /// <remarks/>
        public event addVersionCompletedEventHandler addVersionCompleted {
            add { this.dv += value; }
            remove { this.dv -= value; }
        }
        
        /// <remarks/>
        public event getIssuesFromFilterCompletedEventHandler getIssuesFromFilterCompleted {
            add { this.dw += value; }
            remove { this.dw -= value; }
        }
        
        /// <remarks/>
        public event getIssuesFromFilterWithLimitCompletedEventHandler getIssuesFromFilterWithLimitCompleted {
            add { this.dx += value; }
            remove { this.dx -= value; }
        }
        
        /// <remarks/>
        public event getIssuesFromTextSearchWithLimitCompletedEventHandler getIssuesFromTextSearchWithLimitCompleted {
            add { this.dy += value; }
            remove { this.dy -= value; }
        }
        
        /// <remarks/>
        public event getProjectsNoSchemesCompletedEventHandler getProjectsNoSchemesCompleted {
            add { this.dz += value; }
            remove { this.dz -= value; }
        }
        
        /// <remarks/>
        public event setNewProjectAvatarCompletedEventHandler setNewProjectAvatarCompleted {
            add { this.ea += value; }
            remove { this.ea -= value; }
        }
        
        /// <remarks/>
        public event getSecuritySchemesCompletedEventHandler getSecuritySchemesCompleted {
            add { this.eb += value; }
            remove { this.eb -= value; }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCommentReturn")]
        public RemoteComment getComment(string in0, long in1) {
            // Invoke serializes the arguments as SOAP RPC parameters in array order, sends the
            // request and blocks until a reply arrives. A SOAP fault surfaces as an exception from
            // Invoke instead of a result array.
            object[] results = this.Invoke("getComment", new object[] {
                        in0,
                        in1});
            // results[0] holds the deserialized getCommentReturn element. A null return passes
            // through as null, and a value of another type throws InvalidCastException here.
            return ((RemoteComment)(results[0]));
        }
        
        /// <remarks/>
        public void getCommentAsync(string in0, long in1) {
            // The completion args then carry a null UserState, so a caller that runs several
            // getComment calls at once cannot tell their results apart.
            this.getCommentAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getCommentAsync(string in0, long in1, object userState) {
            // The callback delegate is built on the first asynchronous call and reused after that,
            // so later calls allocate no new delegate.
            if ((this.getCommentOperationCompleted == null)) {
                this.getCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCommentOperationCompleted);
            }
            // InvokeAsync returns at once. The request runs in the background, and on completion
            // the cached callback is invoked with the outcome.
            this.InvokeAsync("getComment", new object[] {
                        in0,
                        in1}, this.getCommentOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the InvokeCompletedEventArgs that InvokeAsync hands back, and the cast below
        /// depends on that.
        /// </summary>
        private void OngetCommentOperationCompleted(object arg) {
            // If q is null, the outcome is dropped, including any error or cancellation.
            if ((this.q != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args are built from the same results, error, cancel flag and user
                // state. Handlers should check Error and Cancelled before reading a result.
                this.q(this, new getCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServerInfoReturn")]
        public RemoteServerInfo getServerInfo(string in0) {
            // This call carries only in0, so the parameter array has a single entry.
            object[] results = this.Invoke("getServerInfo", new object[] {
                        in0});
            // The first result is the getServerInfoReturn element, cast to RemoteServerInfo. A
            // null reply comes back as null.
            return ((RemoteServerInfo)(results[0]));
        }
        
        /// <remarks/>
        public void getServerInfoAsync(string in0) {
            // Delegates with a null userState, like the getComment overload.
            this.getServerInfoAsync(in0, null);
        }
        
        /// <remarks/>
        public void getServerInfoAsync(string in0, object userState) {
            // The callback is cached in its own field, separate from the other operations, so
            // completions for different calls never share a delegate.
            if ((this.getServerInfoOperationCompleted == null)) {
                this.getServerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetServerInfoOperationCompleted);
            }
            this.InvokeAsync("getServerInfo", new object[] {
                        in0}, this.getServerInfoOperationCompleted, userState);
        }
        
        private void OngetServerInfoOperationCompleted(object arg) {
            // Passes the outcome to r only when r has been set. Otherwise the result is dropped.
            if ((this.r != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.r(this, new getServerInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getGroupReturn")]
        public RemoteGroup getGroup(string in0, string in1) {
            // in0 and in1 go to the service in this order. Swapping them sends each value as the
            // other parameter.
            object[] results = this.Invoke("getGroup", new object[] {
                        in0,
                        in1});
            // Casts the getGroupReturn element. An absent group arrives as null and causes no
            // exception here.
            return ((RemoteGroup)(results[0]));
        }
        
        /// <remarks/>
        public void getGroupAsync(string in0, string in1) {
            this.getGroupAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getGroupAsync(string in0, string in1, object userState) {
            // Same create-once pattern: only the first call builds the callback, and later calls
            // reuse it.
            if ((this.getGroupOperationCompleted == null)) {
                this.getGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGroupOperationCompleted);
            }
            this.InvokeAsync("getGroup", new object[] {
                        in0,
                        in1}, this.getGroupOperationCompleted, userState);
        }
        
        private void OngetGroupOperationCompleted(object arg) {
            // Reads s instead of the getComment or getServerInfo fields, which keeps each
            // operation's subscribers separate.
            if ((this.s != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.s(this, new getGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createGroupReturn")]
        public RemoteGroup createGroup(string in0, string in1, RemoteUser in2) {
            // in2 is a RemoteUser object that the SOAP serializer encodes as a structured
            // parameter, after the two strings.
            object[] results = this.Invoke("createGroup", new object[] {
                        in0,
                        in1,
                        in2});
            // The createGroupReturn element is cast to RemoteGroup and returned to the caller.
            return ((RemoteGroup)(results[0]));
        }
        
        /// <remarks/>
        public void createGroupAsync(string in0, string in1, RemoteUser in2) {
            // Forwards with a null userState, so the completion args carry no caller state.
            this.createGroupAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void createGroupAsync(string in0, string in1, RemoteUser in2, object userState) {
            // Caches a callback that points at OncreateGroupOperationCompleted, so completions for
            // this operation go to that method.
            if ((this.createGroupOperationCompleted == null)) {
                this.createGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateGroupOperationCompleted);
            }
            // Passes all three arguments in the same order as the blocking createGroup, so both
            // paths send identical requests.
            this.InvokeAsync("createGroup", new object[] {
                        in0,
                        in1,
                        in2}, this.createGroupOperationCompleted, userState);
        }
    }
}
