/*
 * Wraps a set of remote SOAP operations (comments, filters, versions, fields, issue types,
 * security levels, custom fields, logout, projects, avatars, notification and permission schemes)
 * as typed methods on a client proxy built on SoapHttpClientProtocol. Most operations come in
 * three shapes. A blocking method packs its arguments into an object array, calls Invoke and casts
 * the first result. A short async overload forwards with a null userState. A full async overload
 * lazily caches a SendOrPostCallback and calls InvokeAsync, whose completion runs a private
 * handler that turns InvokeCompletedEventArgs into a completion event. Each operation shares only
 * its cached callback field and its completion event between these methods.
 */
namespace eDocument.Server.Jira {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    
    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public void getCommentsAsync(string in0, string in1, object userState) {
            // The callback delegate is created on the first asynchronous getComments call and then
            // kept in its field, so later calls reuse the same delegate instead of allocating one
            // per request.
            if ((this.getCommentsOperationCompleted == null)) {
                // InvokeAsync calls this delegate through the event-based async machinery. That
                // machinery posts it to the synchronization context that was current when the call
                // started, so a caller on a UI thread gets its completion event back on that
                // thread.
                this.getCommentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCommentsOperationCompleted);
            }
            // RPC encoding maps parameters by position, so in0 and in1 must stay in the order the
            // remote getComments operation declares them. userState is not sent; it is handed back
            // unchanged in the completion arguments so a caller can tell overlapping requests
            // apart.
            this.InvokeAsync("getComments", new object[] {
                        in0,
                        in1}, this.getCommentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the arguments produced when a getComments request ends, whether it succeeded,
        /// failed with an error or was cancelled.
        /// </summary>
        private void OngetCommentsOperationCompleted(object arg) {
            // When nothing has subscribed to getCommentsCompleted, the decoded response, any error
            // and the cancellation flag are dropped here and nothing else reports them.
            if ((this.getCommentsCompleted != null)) {
                // The cast relies on InvokeAsync passing InvokeCompletedEventArgs as the callback
                // argument; any other object type would make it throw InvalidCastException.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed
                // getCommentsCompletedEventArgs. Subscribers read the decoded comments or the
                // failure from that object.
                this.getCommentsCompleted(this, new getCommentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFavouriteFiltersReturn")]
        public RemoteFilter[] getFavouriteFilters(string in0) {
            // Invoke sends in0 as a SOAP RPC request named getFavouriteFilters and blocks until
            // the reply arrives. A SOAP fault from the server surfaces as SoapException and a
            // transport failure as WebException, so nothing is returned in either case.
            object[] results = this.Invoke("getFavouriteFilters", new object[] {
                        in0});
            // Invoke returns the response's values as an object array whose first slot holds the
            // return part, here the element named by the getFavouriteFiltersReturn attribute. A
            // null in that slot casts to a null array, not an empty one.
            return ((RemoteFilter[])(results[0]));
        }
        
        /// <remarks/>
        public void getFavouriteFiltersAsync(string in0) {
            // Passes null as userState, so the completion event's UserState is null and cannot
            // distinguish this request from other pending ones.
            this.getFavouriteFiltersAsync(in0, null);
        }
        
        /// <remarks/>
        public void getFavouriteFiltersAsync(string in0, object userState) {
            // Until the first asynchronous getFavouriteFilters call, this field is null; after it,
            // the same callback serves every later call.
            if ((this.getFavouriteFiltersOperationCompleted == null)) {
                this.getFavouriteFiltersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFavouriteFiltersOperationCompleted);
            }
            // Only in0 goes into the outgoing message; the completion callback and userState stay
            // on the client and come back through OngetFavouriteFiltersOperationCompleted.
            this.InvokeAsync("getFavouriteFilters", new object[] {
                        in0}, this.getFavouriteFiltersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the getFavouriteFilters request finishes and forwards its outcome to
        /// subscribers of getFavouriteFiltersCompleted.
        /// </summary>
        private void OngetFavouriteFiltersOperationCompleted(object arg) {
            // With no subscriber, the returned filters and any error are discarded without notice.
            if ((this.getFavouriteFiltersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array goes into getFavouriteFiltersCompletedEventArgs, so a
                // subscriber gets the filters decoded from the response together with the error
                // and cancellation state.
                this.getFavouriteFiltersCompleted(this, new getFavouriteFiltersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void releaseVersion(string in0, string in1, RemoteVersion in2) {
            // releaseVersion returns nothing, so the array from Invoke is ignored and success
            // shows only as the absence of an exception. in2 is a RemoteVersion object, which the
            // SOAP encoder writes as a complex value after the two strings.
            this.Invoke("releaseVersion", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public void releaseVersionAsync(string in0, string in1, RemoteVersion in2) {
            // Forwards to the full overload with a null userState, leaving the completion event
            // with no caller token.
            this.releaseVersionAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void releaseVersionAsync(string in0, string in1, RemoteVersion in2, object userState) {
            // The releaseVersion callback is built once and cached, like every other async
            // operation here.
            if ((this.releaseVersionOperationCompleted == null)) {
                this.releaseVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreleaseVersionOperationCompleted);
            }
            // The three arguments keep the same order as in the blocking releaseVersion, since the
            // server reads them by position.
            this.InvokeAsync("releaseVersion", new object[] {
                        in0,
                        in1,
                        in2}, this.releaseVersionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for releaseVersion; it reports only the outcome, because the
        /// operation has no return value.
        /// </summary>
        private void OnreleaseVersionOperationCompleted(object arg) {
            // Without a releaseVersionCompleted subscriber, a failed release goes unreported on
            // the asynchronous path.
            if ((this.releaseVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A plain AsyncCompletedEventArgs is enough here: it carries the error, the
                // cancellation flag and userState, and invokeArgs.Results is deliberately not
                // passed on.
                this.releaseVersionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void archiveVersion(string in0, string in1, string in2, bool in3) {
            // archiveVersion sends three strings and a bool; in3 is encoded as an XML boolean
            // (true or false). Nothing is read back from the response, so only an exception
            // signals failure.
            this.Invoke("archiveVersion", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
        }
        
        /// <remarks/>
        public void archiveVersionAsync(string in0, string in1, string in2, bool in3) {
            // Short form with a null userState, so the completion event carries no token.
            this.archiveVersionAsync(in0, in1, in2, in3, null);
        }
        
        /// <remarks/>
        public void archiveVersionAsync(string in0, string in1, string in2, bool in3, object userState) {
            // Lazily creates and caches the archiveVersion completion callback on first use.
            if ((this.archiveVersionOperationCompleted == null)) {
                this.archiveVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnarchiveVersionOperationCompleted);
            }
            // The argument order in0, in1, in2, in3 must match the blocking archiveVersion call
            // and the remote signature.
            this.InvokeAsync("archiveVersion", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.archiveVersionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for archiveVersion; like the other void operations it exposes no
        /// result, only the error, cancellation and userState.
        /// </summary>
        private void OnarchiveVersionOperationCompleted(object arg) {
            // When no handler is attached to archiveVersionCompleted, the outcome is dropped.
            if ((this.archiveVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array is ignored because archiveVersion returns nothing.
                this.archiveVersionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFieldsForCreateReturn")]
        public RemoteField[] getFieldsForCreate(string in0, string in1, long in2) {
            // For example, getFieldsForCreate("x", "y", 10) builds the array {"x", "y", 10L}. in2
            // is written as a 64-bit integer element, so values beyond the int range pass
            // unchanged.
            object[] results = this.Invoke("getFieldsForCreate", new object[] {
                        in0,
                        in1,
                        in2});
            // The first result slot holds the getFieldsForCreateReturn element decoded as a
            // RemoteField array, or null if the response carried no value.
            return ((RemoteField[])(results[0]));
        }
        
        /// <remarks/>
        public void getFieldsForCreateAsync(string in0, string in1, long in2) {
            // Forwards with a null userState to the four-argument overload.
            this.getFieldsForCreateAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void getFieldsForCreateAsync(string in0, string in1, long in2, object userState) {
            // The getFieldsForCreate callback is created only once and reused for every later
            // asynchronous call.
            if ((this.getFieldsForCreateOperationCompleted == null)) {
                this.getFieldsForCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFieldsForCreateOperationCompleted);
            }
            // in2 stays a long on the asynchronous path too, so the request matches the one built
            // by the blocking method.
            this.InvokeAsync("getFieldsForCreate", new object[] {
                        in0,
                        in1,
                        in2}, this.getFieldsForCreateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of getFieldsForCreate and passes the outcome to its typed event.
        /// </summary>
        private void OngetFieldsForCreateOperationCompleted(object arg) {
            // Skipped entirely when nothing listens, so the fields and any error are lost.
            if ((this.getFieldsForCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // getFieldsForCreateCompletedEventArgs receives Results, so subscribers get the
                // decoded RemoteField array alongside the error and cancellation state.
                this.getFieldsForCreateCompleted(this, new getFieldsForCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFieldsForEditReturn")]
        public RemoteField[] getFieldsForEdit(string in0, string in1) {
            // Sends the two strings as a getFieldsForEdit request and blocks for the reply; faults
            // and network errors come out as exceptions.
            object[] results = this.Invoke("getFieldsForEdit", new object[] {
                        in0,
                        in1});
            // Returns the RemoteField array from the getFieldsForEditReturn element; a missing
            // value gives null.
            return ((RemoteField[])(results[0]));
        }
        
        /// <remarks/>
        public void getFieldsForEditAsync(string in0, string in1) {
            // Short overload with a null userState.
            this.getFieldsForEditAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getFieldsForEditAsync(string in0, string in1, object userState) {
            // Lazily creates the getFieldsForEdit completion callback; the field holds it for
            // later calls.
            if ((this.getFieldsForEditOperationCompleted == null)) {
                this.getFieldsForEditOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFieldsForEditOperationCompleted);
            }
            // The async request carries the same two positional arguments as the blocking form.
            this.InvokeAsync("getFieldsForEdit", new object[] {
                        in0,
                        in1}, this.getFieldsForEditOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getFieldsForEdit.
        /// </summary>
        private void OngetFieldsForEditOperationCompleted(object arg) {
            // If getFieldsForEditCompleted has no subscribers, the result is discarded.
            if ((this.getFieldsForEditCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results so subscribers get the decoded field array together with
                // the error and cancellation state.
                this.getFieldsForEditCompleted(this, new getFieldsForEditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSubTaskIssueTypesForProjectReturn")]
        public RemoteIssueType[] getSubTaskIssueTypesForProject(string in0, string in1) {
            // Sends in0 and in1 as a getSubTaskIssueTypesForProject request; RPC encoding matches
            // them to the remote parameters by position.
            object[] results = this.Invoke("getSubTaskIssueTypesForProject", new object[] {
                        in0,
                        in1});
            // The first result slot is cast to a RemoteIssueType array read from the
            // getSubTaskIssueTypesForProjectReturn element.
            return ((RemoteIssueType[])(results[0]));
        }
        
        /// <remarks/>
        public void getSubTaskIssueTypesForProjectAsync(string in0, string in1) {
            // Forwards with a null userState.
            this.getSubTaskIssueTypesForProjectAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getSubTaskIssueTypesForProjectAsync(string in0, string in1, object userState) {
            // Creates and caches the completion callback for getSubTaskIssueTypesForProject on
            // first use.
            if ((this.getSubTaskIssueTypesForProjectOperationCompleted == null)) {
                this.getSubTaskIssueTypesForProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSubTaskIssueTypesForProjectOperationCompleted);
            }
            // The operation name string must match the remote operation exactly, because it names
            // the request element.
            this.InvokeAsync("getSubTaskIssueTypesForProject", new object[] {
                        in0,
                        in1}, this.getSubTaskIssueTypesForProjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the getSubTaskIssueTypesForProject request completes.
        /// </summary>
        private void OngetSubTaskIssueTypesForProjectOperationCompleted(object arg) {
            // The outcome is dropped when no subscriber is attached.
            if ((this.getSubTaskIssueTypesForProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results through so the typed event arguments can expose the issue types.
                this.getSubTaskIssueTypesForProjectCompleted(this, new getSubTaskIssueTypesForProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSecurityLevelReturn")]
        public RemoteSecurityLevel getSecurityLevel(string in0, string in1) {
            // Requests a single security level with two string arguments and blocks for the
            // response.
            object[] results = this.Invoke("getSecurityLevel", new object[] {
                        in0,
                        in1});
            // Casts the first slot to one RemoteSecurityLevel object, unlike getSecurityLevels
            // below, which returns an array; null if the server returned no value.
            return ((RemoteSecurityLevel)(results[0]));
        }
        
        /// <remarks/>
        public void getSecurityLevelAsync(string in0, string in1) {
            // Short form with a null userState.
            this.getSecurityLevelAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getSecurityLevelAsync(string in0, string in1, object userState) {
            // Lazily builds the getSecurityLevel callback and keeps it in its field.
            if ((this.getSecurityLevelOperationCompleted == null)) {
                this.getSecurityLevelOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSecurityLevelOperationCompleted);
            }
            // Same two arguments as the blocking call, sent asynchronously.
            this.InvokeAsync("getSecurityLevel", new object[] {
                        in0,
                        in1}, this.getSecurityLevelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getSecurityLevel.
        /// </summary>
        private void OngetSecurityLevelOperationCompleted(object arg) {
            // No subscriber means the security level and any error are thrown away.
            if ((this.getSecurityLevelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event arguments receive Results so subscribers can read the single
                // security level.
                this.getSecurityLevelCompleted(this, new getSecurityLevelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCustomFieldsReturn")]
        public RemoteField[] getCustomFields(string in0) {
            // getCustomFields sends only in0 and blocks until the server answers.
            object[] results = this.Invoke("getCustomFields", new object[] {
                        in0});
            // The getCustomFieldsReturn element is decoded as a RemoteField array, the same
            // element type used by getFieldsForCreate and getFieldsForEdit.
            return ((RemoteField[])(results[0]));
        }
        
        /// <remarks/>
        public void getCustomFieldsAsync(string in0) {
            // Forwards with a null userState.
            this.getCustomFieldsAsync(in0, null);
        }
        
        /// <remarks/>
        public void getCustomFieldsAsync(string in0, object userState) {
            // The getCustomFields callback is created once and then reused.
            if ((this.getCustomFieldsOperationCompleted == null)) {
                this.getCustomFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCustomFieldsOperationCompleted);
            }
            // One-argument request; userState stays on the client.
            this.InvokeAsync("getCustomFields", new object[] {
                        in0}, this.getCustomFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getCustomFields.
        /// </summary>
        private void OngetCustomFieldsOperationCompleted(object arg) {
            // If no handler is attached, the custom fields are discarded.
            if ((this.getCustomFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results so the event arguments can expose the field array.
                this.getCustomFieldsCompleted(this, new getCustomFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("logoutReturn")]
        public bool logout(string in0) {
            // Sends in0 as a logout request and blocks until the boolean reply arrives.
            object[] results = this.Invoke("logout", new object[] {
                        in0});
            // The return value is a boxed bool in the first slot. Unboxing a missing value (null)
            // throws NullReferenceException instead of yielding false, so callers only ever see
            // true, false or an exception.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void logoutAsync(string in0) {
            // Short logout overload with a null userState.
            this.logoutAsync(in0, null);
        }
        
        /// <remarks/>
        public void logoutAsync(string in0, object userState) {
            // Lazily creates the logout callback on the first asynchronous logout.
            if ((this.logoutOperationCompleted == null)) {
                this.logoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlogoutOperationCompleted);
            }
            // Only in0 goes in the asynchronous logout message.
            this.InvokeAsync("logout", new object[] {
                        in0}, this.logoutOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for logout.
        /// </summary>
        private void OnlogoutOperationCompleted(object arg) {
            // When logoutCompleted has no subscribers, the boolean answer is not observed
            // anywhere.
            if ((this.logoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results are passed on so logoutCompletedEventArgs can expose the boolean answer.
                this.logoutCompleted(this, new logoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectWithSchemesByIdReturn")]
        public RemoteProject getProjectWithSchemesById(string in0, long in1) {
            // in1 is a long and is sent as a 64-bit integer; for example,
            // getProjectWithSchemesById("a", 10000) sends {"a", 10000L}.
            object[] results = this.Invoke("getProjectWithSchemesById", new object[] {
                        in0,
                        in1});
            // Returns the RemoteProject decoded from getProjectWithSchemesByIdReturn, or null if
            // the response held no value.
            return ((RemoteProject)(results[0]));
        }
        
        /// <remarks/>
        public void getProjectWithSchemesByIdAsync(string in0, long in1) {
            // Forwards with a null userState.
            this.getProjectWithSchemesByIdAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getProjectWithSchemesByIdAsync(string in0, long in1, object userState) {
            // The callback for getProjectWithSchemesById is created on first use and cached.
            if ((this.getProjectWithSchemesByIdOperationCompleted == null)) {
                this.getProjectWithSchemesByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectWithSchemesByIdOperationCompleted);
            }
            // Same positional arguments as the blocking call.
            this.InvokeAsync("getProjectWithSchemesById", new object[] {
                        in0,
                        in1}, this.getProjectWithSchemesByIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getProjectWithSchemesById.
        /// </summary>
        private void OngetProjectWithSchemesByIdOperationCompleted(object arg) {
            // Without subscribers the project and any error are dropped.
            if ((this.getProjectWithSchemesByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results so the typed event arguments can expose the project.
                this.getProjectWithSchemesByIdCompleted(this, new getProjectWithSchemesByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSecurityLevelsReturn")]
        public RemoteSecurityLevel[] getSecurityLevels(string in0, string in1) {
            // Plural counterpart of getSecurityLevel: the same two string arguments, but the reply
            // is a list.
            object[] results = this.Invoke("getSecurityLevels", new object[] {
                        in0,
                        in1});
            // Casts the first slot to a RemoteSecurityLevel array; a response without a value
            // yields null.
            return ((RemoteSecurityLevel[])(results[0]));
        }
        
        /// <remarks/>
        public void getSecurityLevelsAsync(string in0, string in1) {
            // Short overload with a null userState.
            this.getSecurityLevelsAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getSecurityLevelsAsync(string in0, string in1, object userState) {
            // Caches the getSecurityLevels callback after the first asynchronous call.
            if ((this.getSecurityLevelsOperationCompleted == null)) {
                this.getSecurityLevelsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSecurityLevelsOperationCompleted);
            }
            // Two-argument asynchronous request mirroring the blocking one.
            this.InvokeAsync("getSecurityLevels", new object[] {
                        in0,
                        in1}, this.getSecurityLevelsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getSecurityLevels.
        /// </summary>
        private void OngetSecurityLevelsOperationCompleted(object arg) {
            // The outcome is discarded when nothing listens.
            if ((this.getSecurityLevelsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results so subscribers can read the security level array.
                this.getSecurityLevelsCompleted(this, new getSecurityLevelsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectAvatarsReturn")]
        public RemoteAvatar[] getProjectAvatars(string in0, string in1, bool in2) {
            // getProjectAvatars sends two strings and the bool in2, in that order, and blocks for
            // the list of avatars.
            object[] results = this.Invoke("getProjectAvatars", new object[] {
                        in0,
                        in1,
                        in2});
            // The getProjectAvatarsReturn element is cast to a RemoteAvatar array.
            return ((RemoteAvatar[])(results[0]));
        }
        
        /// <remarks/>
        public void getProjectAvatarsAsync(string in0, string in1, bool in2) {
            // Forwards with a null userState.
            this.getProjectAvatarsAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void getProjectAvatarsAsync(string in0, string in1, bool in2, object userState) {
            // Lazily creates the getProjectAvatars callback.
            if ((this.getProjectAvatarsOperationCompleted == null)) {
                this.getProjectAvatarsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectAvatarsOperationCompleted);
            }
            // The bool in2 keeps third position, as in the blocking call.
            this.InvokeAsync("getProjectAvatars", new object[] {
                        in0,
                        in1,
                        in2}, this.getProjectAvatarsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getProjectAvatars.
        /// </summary>
        private void OngetProjectAvatarsOperationCompleted(object arg) {
            // No subscriber means the avatar list is lost.
            if ((this.getProjectAvatarsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results so the typed arguments can expose the avatars.
                this.getProjectAvatarsCompleted(this, new getProjectAvatarsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void setProjectAvatar(string in0, string in1, long in2) {
            // setProjectAvatar returns nothing, so the Invoke result is ignored and only an
            // exception signals failure. in2 is a long sent as a 64-bit integer.
            this.Invoke("setProjectAvatar", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public void setProjectAvatarAsync(string in0, string in1, long in2) {
            // Short form with a null userState.
            this.setProjectAvatarAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void setProjectAvatarAsync(string in0, string in1, long in2, object userState) {
            // The setProjectAvatar callback is built once and reused.
            if ((this.setProjectAvatarOperationCompleted == null)) {
                this.setProjectAvatarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetProjectAvatarOperationCompleted);
            }
            // Three positional arguments, matching the blocking setProjectAvatar.
            this.InvokeAsync("setProjectAvatar", new object[] {
                        in0,
                        in1,
                        in2}, this.setProjectAvatarOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for setProjectAvatar, a void operation.
        /// </summary>
        private void OnsetProjectAvatarOperationCompleted(object arg) {
            // If no handler is attached, a failed update is not reported on the asynchronous path.
            if ((this.setProjectAvatarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, cancellation flag and userState are passed on; there is no
                // result to expose.
                this.setProjectAvatarCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectAvatarReturn")]
        public RemoteAvatar getProjectAvatar(string in0, string in1) {
            // Fetches one avatar with two string arguments.
            object[] results = this.Invoke("getProjectAvatar", new object[] {
                        in0,
                        in1});
            // Returns a single RemoteAvatar decoded from getProjectAvatarReturn, or null.
            return ((RemoteAvatar)(results[0]));
        }
        
        /// <remarks/>
        public void getProjectAvatarAsync(string in0, string in1) {
            // Forwards with a null userState.
            this.getProjectAvatarAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getProjectAvatarAsync(string in0, string in1, object userState) {
            // Creates the getProjectAvatar callback on first use and keeps it.
            if ((this.getProjectAvatarOperationCompleted == null)) {
                this.getProjectAvatarOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectAvatarOperationCompleted);
            }
            // Same two arguments as the blocking call.
            this.InvokeAsync("getProjectAvatar", new object[] {
                        in0,
                        in1}, this.getProjectAvatarOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getProjectAvatar.
        /// </summary>
        private void OngetProjectAvatarOperationCompleted(object arg) {
            // The avatar is discarded when nobody subscribes.
            if ((this.getProjectAvatarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results so subscribers can read the avatar.
                this.getProjectAvatarCompleted(this, new getProjectAvatarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void deleteProjectAvatar(string in0, long in1) {
            // deleteProjectAvatar sends a string and the long in1 and ignores the response body;
            // an exception is the only sign of failure.
            this.Invoke("deleteProjectAvatar", new object[] {
                        in0,
                        in1});
        }
        
        /// <remarks/>
        public void deleteProjectAvatarAsync(string in0, long in1) {
            // Short overload with a null userState.
            this.deleteProjectAvatarAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void deleteProjectAvatarAsync(string in0, long in1, object userState) {
            // Lazily creates the deleteProjectAvatar callback.
            if ((this.deleteProjectAvatarOperationCompleted == null)) {
                this.deleteProjectAvatarOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteProjectAvatarOperationCompleted);
            }
            // The long in1 keeps second position in the asynchronous message as well.
            this.InvokeAsync("deleteProjectAvatar", new object[] {
                        in0,
                        in1}, this.deleteProjectAvatarOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for deleteProjectAvatar, a void operation.
        /// </summary>
        private void OndeleteProjectAvatarOperationCompleted(object arg) {
            // Without a subscriber, errors from the asynchronous delete go unseen.
            if ((this.deleteProjectAvatarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses plain AsyncCompletedEventArgs because there is no return value to carry.
                this.deleteProjectAvatarCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getNotificationSchemesReturn")]
        public RemoteScheme[] getNotificationSchemes(string in0) {
            // Sends in0 as a getNotificationSchemes request and blocks.
            object[] results = this.Invoke("getNotificationSchemes", new object[] {
                        in0});
            // Casts the first slot to a RemoteScheme array from getNotificationSchemesReturn.
            return ((RemoteScheme[])(results[0]));
        }
        
        /// <remarks/>
        public void getNotificationSchemesAsync(string in0) {
            // Forwards with a null userState.
            this.getNotificationSchemesAsync(in0, null);
        }
        
        /// <remarks/>
        public void getNotificationSchemesAsync(string in0, object userState) {
            // Caches the getNotificationSchemes callback after first use.
            if ((this.getNotificationSchemesOperationCompleted == null)) {
                this.getNotificationSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNotificationSchemesOperationCompleted);
            }
            // One-argument asynchronous request.
            this.InvokeAsync("getNotificationSchemes", new object[] {
                        in0}, this.getNotificationSchemesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getNotificationSchemes.
        /// </summary>
        private void OngetNotificationSchemesOperationCompleted(object arg) {
            // The schemes are dropped when nothing is subscribed.
            if ((this.getNotificationSchemesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results so the typed event arguments can expose the schemes.
                this.getNotificationSchemesCompleted(this, new getNotificationSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPermissionSchemesReturn")]
        public RemotePermissionScheme[] getPermissionSchemes(string in0) {
            // Sends in0 as a getPermissionSchemes request and blocks for the reply.
            object[] results = this.Invoke("getPermissionSchemes", new object[] {
                        in0});
            // The first slot is read as a RemotePermissionScheme array, the same type that
            // createPermissionScheme, addPermissionTo and deletePermissionFrom return singly.
            return ((RemotePermissionScheme[])(results[0]));
        }
        
        /// <remarks/>
        public void getPermissionSchemesAsync(string in0) {
            // Short form with a null userState.
            this.getPermissionSchemesAsync(in0, null);
        }
        
        /// <remarks/>
        public void getPermissionSchemesAsync(string in0, object userState) {
            // The getPermissionSchemes callback is created lazily and kept.
            if ((this.getPermissionSchemesOperationCompleted == null)) {
                this.getPermissionSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPermissionSchemesOperationCompleted);
            }
            // Only in0 is sent.
            this.InvokeAsync("getPermissionSchemes", new object[] {
                        in0}, this.getPermissionSchemesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getPermissionSchemes.
        /// </summary>
        private void OngetPermissionSchemesOperationCompleted(object arg) {
            // No subscriber means the permission schemes are lost.
            if ((this.getPermissionSchemesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results through for the typed event arguments.
                this.getPermissionSchemesCompleted(this, new getPermissionSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllPermissionsReturn")]
        public RemotePermission[] getAllPermissions(string in0) {
            // Requests every permission available on the server with the single argument in0.
            object[] results = this.Invoke("getAllPermissions", new object[] {
                        in0});
            // Returns the RemotePermission array from getAllPermissionsReturn; its elements are
            // the same type that addPermissionTo and deletePermissionFrom take as in2.
            return ((RemotePermission[])(results[0]));
        }
        
        /// <remarks/>
        public void getAllPermissionsAsync(string in0) {
            // Forwards with a null userState.
            this.getAllPermissionsAsync(in0, null);
        }
        
        /// <remarks/>
        public void getAllPermissionsAsync(string in0, object userState) {
            // Creates and caches the getAllPermissions callback.
            if ((this.getAllPermissionsOperationCompleted == null)) {
                this.getAllPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllPermissionsOperationCompleted);
            }
            // One-argument asynchronous request.
            this.InvokeAsync("getAllPermissions", new object[] {
                        in0}, this.getAllPermissionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getAllPermissions.
        /// </summary>
        private void OngetAllPermissionsOperationCompleted(object arg) {
            // The permissions are discarded if nobody listens.
            if ((this.getAllPermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results so subscribers can read the permission array.
                this.getAllPermissionsCompleted(this, new getAllPermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createPermissionSchemeReturn")]
        public RemotePermissionScheme createPermissionScheme(string in0, string in1, string in2) {
            // createPermissionScheme sends three strings in order and blocks until the server
            // replies.
            object[] results = this.Invoke("createPermissionScheme", new object[] {
                        in0,
                        in1,
                        in2});
            // Returns the RemotePermissionScheme from createPermissionSchemeReturn, which
            // describes the scheme as the server reports it.
            return ((RemotePermissionScheme)(results[0]));
        }
        
        /// <remarks/>
        public void createPermissionSchemeAsync(string in0, string in1, string in2) {
            // Short overload with a null userState.
            this.createPermissionSchemeAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void createPermissionSchemeAsync(string in0, string in1, string in2, object userState) {
            // Lazily creates the createPermissionScheme callback.
            if ((this.createPermissionSchemeOperationCompleted == null)) {
                this.createPermissionSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreatePermissionSchemeOperationCompleted);
            }
            // Three string arguments in the same order as the blocking call.
            this.InvokeAsync("createPermissionScheme", new object[] {
                        in0,
                        in1,
                        in2}, this.createPermissionSchemeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for createPermissionScheme.
        /// </summary>
        private void OncreatePermissionSchemeOperationCompleted(object arg) {
            // If no subscriber is attached, the new scheme and any error are dropped.
            if ((this.createPermissionSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results so subscribers can read the returned scheme.
                this.createPermissionSchemeCompleted(this, new createPermissionSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addPermissionToReturn")]
        public RemotePermissionScheme addPermissionTo(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3) {
            // Sends in0 followed by three complex objects (a scheme, a permission and an entity),
            // each encoded as its own SOAP value. Their order must match the remote signature.
            object[] results = this.Invoke("addPermissionTo", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The returned RemotePermissionScheme is read from the addPermissionToReturn element
            // and is separate from the in1 argument.
            return ((RemotePermissionScheme)(results[0]));
        }
        
        /// <remarks/>
        public void addPermissionToAsync(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3) {
            // Forwards with a null userState.
            this.addPermissionToAsync(in0, in1, in2, in3, null);
        }
        
        /// <remarks/>
        public void addPermissionToAsync(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3, object userState) {
            // Creates the addPermissionTo callback on first use and reuses it.
            if ((this.addPermissionToOperationCompleted == null)) {
                this.addPermissionToOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddPermissionToOperationCompleted);
            }
            // The four arguments keep the order of the blocking addPermissionTo.
            this.InvokeAsync("addPermissionTo", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.addPermissionToOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for addPermissionTo.
        /// </summary>
        private void OnaddPermissionToOperationCompleted(object arg) {
            // When nothing subscribes, the returned scheme and any error are lost.
            if ((this.addPermissionToCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results so the typed arguments can expose the scheme the server returned.
                this.addPermissionToCompleted(this, new addPermissionToCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("deletePermissionFromReturn")]
        public RemotePermissionScheme deletePermissionFrom(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3) {
            // Takes the same four argument types as addPermissionTo and sends them in the same
            // order under the name deletePermissionFrom.
            object[] results = this.Invoke("deletePermissionFrom", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // Returns the RemotePermissionScheme decoded from deletePermissionFromReturn, or null
            // if the response held none.
            return ((RemotePermissionScheme)(results[0]));
        }
        
        /// <remarks/>
        public void deletePermissionFromAsync(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3) {
            // Short form with a null userState.
            this.deletePermissionFromAsync(in0, in1, in2, in3, null);
        }
        
        /// <remarks/>
        public void deletePermissionFromAsync(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3, object userState) {
            // Lazily creates the deletePermissionFrom callback.
            if ((this.deletePermissionFromOperationCompleted == null)) {
                this.deletePermissionFromOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeletePermissionFromOperationCompleted);
            }
            // Four positional arguments, matching the blocking call.
            this.InvokeAsync("deletePermissionFrom", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.deletePermissionFromOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for deletePermissionFrom.
        /// </summary>
        private void OndeletePermissionFromOperationCompleted(object arg) {
            // Without subscribers, the result and any error are discarded.
            if ((this.deletePermissionFromCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results so subscribers can read the scheme returned after the removal.
                this.deletePermissionFromCompleted(this, new deletePermissionFromCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
