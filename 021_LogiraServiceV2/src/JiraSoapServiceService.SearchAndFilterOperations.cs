/*
 * Client-side SOAP proxy methods for a remote issue-tracking service. They cover worklog
 * permission checks, resolution dates, filter and text or JQL searches, user and group deletion,
 * password setting, custom field refresh, creation of issues, projects and versions, and
 * attachment upload. A blocking method packs its arguments into an object array in parameter order
 * and passes it, with the operation name, to the inherited Invoke, which sends the RPC request and
 * returns the decoded reply; the method then casts the reply's first element to its return type.
 * Async variants pair a lazily created SendOrPostCallback field with InvokeAsync, and the callback
 * raises the operation's Completed event only when a handler is attached. Operations that return
 * nothing report completion through plain AsyncCompletedEventArgs. The async path finds its SOAP
 * metadata through the same operation name string, so the name, the attributes and the argument
 * order must stay in step.
 */
namespace eDocument.Server.Jira {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Starts the call without blocking the caller. userState comes back unchanged in the
        /// Completed event, so a handler can match replies to requests, and the base class
        /// CancelAsync method cancels a pending call through this same object.
        /// </summary>
        public void hasPermissionToCreateWorklogAsync(string in0, string in1, object userState) {
            if ((this.hasPermissionToCreateWorklogOperationCompleted == null)) {
                // The delegate is built on the first async call and reused by later ones on this
                // client instance. The base class posts it to the synchronization context captured
                // when the call began, so a call started on a UI thread completes on that thread.
                this.hasPermissionToCreateWorklogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasPermissionToCreateWorklogOperationCompleted);
            }
            // The string must equal the name of a SOAP method on this class, because the base
            // class reads that method's attributes to shape the request. The array must list the
            // arguments in declared parameter order, since they are matched by position.
            this.InvokeAsync("hasPermissionToCreateWorklog", new object[] {
                        in0,
                        in1}, this.hasPermissionToCreateWorklogOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished call, whether it succeeded, failed or was cancelled. If no
        /// handler is attached, nothing is raised, and this method does not surface the outcome,
        /// including any error, anywhere else.
        /// </summary>
        private void OnhasPermissionToCreateWorklogOperationCompleted(object arg) {
            if ((this.hasPermissionToCreateWorklogCompleted != null)) {
                // The base class hands its completion data over as a plain object, so the cast
                // restores the InvokeCompletedEventArgs it created for this call.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes on the raw reply array together with Error, Cancelled and UserState. A
                // subscriber should check Error and Cancelled before it relies on any result.
                this.hasPermissionToCreateWorklogCompleted(this, new hasPermissionToCreateWorklogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The empty first argument sends an empty SOAPAction. RPC style wraps the parameters in an
        /// element named after the operation in RequestNamespace, and the return attribute names
        /// the reply element that the deserializer reads as the result.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("hasPermissionToDeleteWorklogReturn")]
        public bool hasPermissionToDeleteWorklog(string in0, string in1) {
            // Blocks the calling thread until the reply arrives or the inherited Timeout runs out.
            // A SOAP fault from the server is thrown here as an exception and is not turned into a
            // false result.
            object[] results = this.Invoke("hasPermissionToDeleteWorklog", new object[] {
                        in0,
                        in1});
            // The unboxing cast needs results[0] to hold a bool. For example, a reply element
            // whose text is true is decoded into a boxed true at index 0, and the method returns
            // true.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so a handler cannot use the state to tell apart several calls
        /// started through this overload.
        /// </summary>
        public void hasPermissionToDeleteWorklogAsync(string in0, string in1) {
            this.hasPermissionToDeleteWorklogAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Returns as soon as the request is queued. The boolean answer reaches callers only
        /// through the hasPermissionToDeleteWorklogCompleted event.
        /// </summary>
        public void hasPermissionToDeleteWorklogAsync(string in0, string in1, object userState) {
            if ((this.hasPermissionToDeleteWorklogOperationCompleted == null)) {
                // The delegate is created only while the field is still null, so repeated calls do
                // not allocate a new delegate each time.
                this.hasPermissionToDeleteWorklogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasPermissionToDeleteWorklogOperationCompleted);
            }
            // The name string must stay identical to the blocking method's name above. If one is
            // renamed without the other, the base class cannot find the method's SOAP metadata.
            this.InvokeAsync("hasPermissionToDeleteWorklog", new object[] {
                        in0,
                        in1}, this.hasPermissionToDeleteWorklogOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completion event only when a handler is attached, building the event args
        /// from the base class's completion data.
        /// </summary>
        private void OnhasPermissionToDeleteWorklogOperationCompleted(object arg) {
            if ((this.hasPermissionToDeleteWorklogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The reply array goes through unchanged, so the boolean decision sits at index 0
                // of Results, just as in the blocking method.
                this.hasPermissionToDeleteWorklogCompleted(this, new hasPermissionToDeleteWorklogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same RPC settings as the other operations in this class. Only the operation name and the
        /// expected return element name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("hasPermissionToUpdateWorklogReturn")]
        public bool hasPermissionToUpdateWorklog(string in0, string in1) {
            // The two string arguments go out as in0 and in1, in this order, and the reply is
            // decoded into an object array.
            object[] results = this.Invoke("hasPermissionToUpdateWorklog", new object[] {
                        in0,
                        in1});
            // Unboxing needs a bool at index 0. A reply decoded as true makes this method return
            // true, and false returns false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Shortcut that passes a null userState to the full async overload.
        /// </summary>
        public void hasPermissionToUpdateWorklogAsync(string in0, string in1) {
            this.hasPermissionToUpdateWorklogAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Non-blocking form of the update-permission check. Any failure arrives as the Error of
        /// the completion event and is not thrown to this caller.
        /// </summary>
        public void hasPermissionToUpdateWorklogAsync(string in0, string in1, object userState) {
            if ((this.hasPermissionToUpdateWorklogOperationCompleted == null)) {
                // The completion delegate is set up once and kept in a field so that later calls
                // on the same client can reuse it.
                this.hasPermissionToUpdateWorklogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasPermissionToUpdateWorklogOperationCompleted);
            }
            // Queues the request with the same positional arguments as the blocking call. The
            // callback and userState are handed to the base class for completion.
            this.InvokeAsync("hasPermissionToUpdateWorklog", new object[] {
                        in0,
                        in1}, this.hasPermissionToUpdateWorklogOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked through the captured synchronization context once the update-permission call
        /// ends.
        /// </summary>
        private void OnhasPermissionToUpdateWorklogOperationCompleted(object arg) {
            if ((this.hasPermissionToUpdateWorklogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results so that the typed event args can expose the answer to
                // handlers.
                this.hasPermissionToUpdateWorklogCompleted(this, new hasPermissionToUpdateWorklogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return element name getResolutionDateByKeyReturn must match what the service sends,
        /// because the deserializer maps the result by that element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getResolutionDateByKeyReturn")]
        public System.DateTime getResolutionDateByKey(string in0, string in1) {
            // Both arguments are strings. The second is passed through as given, without checks on
            // this side.
            object[] results = this.Invoke("getResolutionDateByKey", new object[] {
                        in0,
                        in1});
            // The unboxing cast needs a DateTime at index 0. The reply's dateTime text is decoded
            // into a DateTime value before it reaches this cast.
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the three-argument overload with no user state.
        /// </summary>
        public void getResolutionDateByKeyAsync(string in0, string in1) {
            this.getResolutionDateByKeyAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Starts the key-based resolution date lookup without blocking. The date arrives in
        /// getResolutionDateByKeyCompleted.
        /// </summary>
        public void getResolutionDateByKeyAsync(string in0, string in1, object userState) {
            if ((this.getResolutionDateByKeyOperationCompleted == null)) {
                // The lazily created callback is shared by every later call of this operation on
                // the same client.
                this.getResolutionDateByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetResolutionDateByKeyOperationCompleted);
            }
            // Sends the same operation name and argument order as the blocking lookup.
            this.InvokeAsync("getResolutionDateByKey", new object[] {
                        in0,
                        in1}, this.getResolutionDateByKeyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome only if a handler is registered on getResolutionDateByKeyCompleted.
        /// </summary>
        private void OngetResolutionDateByKeyOperationCompleted(object arg) {
            if ((this.getResolutionDateByKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds the decoded date at index 0 when the call succeeded. Error and
                // Cancelled describe any other outcome.
                this.getResolutionDateByKeyCompleted(this, new getResolutionDateByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Differs from the key-based lookup by taking a numeric second argument, which is encoded
        /// as a long in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getResolutionDateByIdReturn")]
        public System.DateTime getResolutionDateById(string in0, long in1) {
            // The long is boxed into the argument array, and the base class serializes it
            // according to its declared parameter type.
            object[] results = this.Invoke("getResolutionDateById", new object[] {
                        in0,
                        in1});
            // Returns the decoded DateTime from index 0, using the same cast rule as the key-based
            // lookup.
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload of the id-based async lookup.
        /// </summary>
        public void getResolutionDateByIdAsync(string in0, long in1) {
            this.getResolutionDateByIdAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Async id-based lookup. The long parameter is carried in the argument array exactly as in
        /// the blocking form.
        /// </summary>
        public void getResolutionDateByIdAsync(string in0, long in1, object userState) {
            if ((this.getResolutionDateByIdOperationCompleted == null)) {
                // Builds the completion delegate on first use only.
                this.getResolutionDateByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetResolutionDateByIdOperationCompleted);
            }
            // The operation name must stay identical to the blocking getResolutionDateById method
            // for the metadata lookup to succeed.
            this.InvokeAsync("getResolutionDateById", new object[] {
                        in0,
                        in1}, this.getResolutionDateByIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the id-based lookup finishes. Without a subscriber, the result is not
        /// delivered anywhere.
        /// </summary>
        private void OngetResolutionDateByIdOperationCompleted(object arg) {
            if ((this.getResolutionDateByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Packs the reply array and status into the operation's own event args type.
                this.getResolutionDateByIdCompleted(this, new getResolutionDateByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a count as a long, so the reply element getIssueCountForFilterReturn is decoded
        /// as a 64-bit integer.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssueCountForFilterReturn")]
        public long getIssueCountForFilter(string in0, string in1) {
            // Sends the two string arguments in order and waits for the count.
            object[] results = this.Invoke("getIssueCountForFilter", new object[] {
                        in0,
                        in1});
            // Unboxes a long. For example, a reply of 42 comes back as 42L at index 0 and is
            // returned unchanged.
            return ((long)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void getIssueCountForFilterAsync(string in0, string in1) {
            this.getIssueCountForFilterAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Non-blocking count request. The count is delivered through
        /// getIssueCountForFilterCompleted.
        /// </summary>
        public void getIssueCountForFilterAsync(string in0, string in1, object userState) {
            if ((this.getIssueCountForFilterOperationCompleted == null)) {
                // The delegate field is filled on the first call and kept for reuse.
                this.getIssueCountForFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueCountForFilterOperationCompleted);
            }
            // Queues the count request with the callback and caller state.
            this.InvokeAsync("getIssueCountForFilter", new object[] {
                        in0,
                        in1}, this.getIssueCountForFilterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for the count request. It raises the event only when a handler is
        /// attached.
        /// </summary>
        private void OngetIssueCountForFilterOperationCompleted(object arg) {
            if ((this.getIssueCountForFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The count, if any, travels inside the raw results array handed to the event
                // args.
                this.getIssueCountForFilterCompleted(this, new getIssueCountForFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Text search returning an array of issues decoded from the getIssuesFromTextSearchReturn
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromTextSearchReturn")]
        public RemoteIssue[] getIssuesFromTextSearch(string in0, string in1) {
            // The second string is passed through untouched. Any query syntax is interpreted by
            // the service, not here.
            object[] results = this.Invoke("getIssuesFromTextSearch", new object[] {
                        in0,
                        in1});
            // A reference cast: a nil reply element yields null instead of throwing, so callers
            // may need to handle null as well as an empty array.
            return ((RemoteIssue[])(results[0]));
        }
        
        /// <summary>
        /// Null-state shortcut for the async text search.
        /// </summary>
        public void getIssuesFromTextSearchAsync(string in0, string in1) {
            this.getIssuesFromTextSearchAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Starts the text search in the background. The issue array arrives via
        /// getIssuesFromTextSearchCompleted.
        /// </summary>
        public void getIssuesFromTextSearchAsync(string in0, string in1, object userState) {
            if ((this.getIssuesFromTextSearchOperationCompleted == null)) {
                // Created on first use and reused by every later text search on this instance.
                this.getIssuesFromTextSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromTextSearchOperationCompleted);
            }
            // Queues the text search, keeping the argument order of the blocking method.
            this.InvokeAsync("getIssuesFromTextSearch", new object[] {
                        in0,
                        in1}, this.getIssuesFromTextSearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for the text search. It does nothing when no handler is attached.
        /// </summary>
        private void OngetIssuesFromTextSearchOperationCompleted(object arg) {
            if ((this.getIssuesFromTextSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw reply, which holds the issue array at index 0 on success, to the
                // typed event args.
                this.getIssuesFromTextSearchCompleted(this, new getIssuesFromTextSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four-parameter search that mixes a string array with a string and an int. All four are
        /// encoded in declared order.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromTextSearchWithProjectReturn")]
        public RemoteIssue[] getIssuesFromTextSearchWithProject(string in0, string[] in1, string in2, int in3) {
            // The string array in1 is serialized as an encoded SOAP array. A null array is passed
            // to the serializer as null, with no check here.
            object[] results = this.Invoke("getIssuesFromTextSearchWithProject", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // Casts the first reply element to an issue array, using the same null rule as the
            // plain text search.
            return ((RemoteIssue[])(results[0]));
        }
        
        /// <summary>
        /// Forwards all four search arguments with a null user state.
        /// </summary>
        public void getIssuesFromTextSearchWithProjectAsync(string in0, string[] in1, string in2, int in3) {
            this.getIssuesFromTextSearchWithProjectAsync(in0, in1, in2, in3, null);
        }
        
        /// <summary>
        /// Async form of the project-scoped text search. The argument list must mirror the blocking
        /// method exactly.
        /// </summary>
        public void getIssuesFromTextSearchWithProjectAsync(string in0, string[] in1, string in2, int in3, object userState) {
            if ((this.getIssuesFromTextSearchWithProjectOperationCompleted == null)) {
                // The callback field is assigned once and reused afterward.
                this.getIssuesFromTextSearchWithProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromTextSearchWithProjectOperationCompleted);
            }
            // The four values go into the array in the same order as the parameters, since the
            // base class matches them by position.
            this.InvokeAsync("getIssuesFromTextSearchWithProject", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.getIssuesFromTextSearchWithProjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the project-scoped search ends and notifies subscribers, if there are any.
        /// </summary>
        private void OngetIssuesFromTextSearchWithProjectOperationCompleted(object arg) {
            if ((this.getIssuesFromTextSearchWithProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps results and status for getIssuesFromTextSearchWithProjectCompleted
                // handlers.
                this.getIssuesFromTextSearchWithProjectCompleted(this, new getIssuesFromTextSearchWithProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Query search with an int third argument, decoded into an issue array from
        /// getIssuesFromJqlSearchReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromJqlSearchReturn")]
        public RemoteIssue[] getIssuesFromJqlSearch(string in0, string in1, int in2) {
            // The query string is sent verbatim, and the int is boxed into the argument array.
            object[] results = this.Invoke("getIssuesFromJqlSearch", new object[] {
                        in0,
                        in1,
                        in2});
            // Casts index 0 of the reply to an issue array, so a nil reply becomes null.
            return ((RemoteIssue[])(results[0]));
        }
        
        /// <summary>
        /// Shortcut passing a null userState.
        /// </summary>
        public void getIssuesFromJqlSearchAsync(string in0, string in1, int in2) {
            this.getIssuesFromJqlSearchAsync(in0, in1, in2, null);
        }
        
        /// <summary>
        /// Non-blocking query search. The matching issues arrive with
        /// getIssuesFromJqlSearchCompleted.
        /// </summary>
        public void getIssuesFromJqlSearchAsync(string in0, string in1, int in2, object userState) {
            if ((this.getIssuesFromJqlSearchOperationCompleted == null)) {
                // Lazily creates the shared completion delegate.
                this.getIssuesFromJqlSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromJqlSearchOperationCompleted);
            }
            // Queues the query search with the three arguments in declared order.
            this.InvokeAsync("getIssuesFromJqlSearch", new object[] {
                        in0,
                        in1,
                        in2}, this.getIssuesFromJqlSearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for the query search.
        /// </summary>
        private void OngetIssuesFromJqlSearchOperationCompleted(object arg) {
            if ((this.getIssuesFromJqlSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Delivers the raw issue array and call status to the typed event args.
                this.getIssuesFromJqlSearchCompleted(this, new getIssuesFromJqlSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Operation with no return value. The RPC attribute alone describes it, because no reply
        /// element needs to be named.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void deleteUser(string in0, string in1) {
            // The reply array returned by Invoke is ignored. Success is signalled only by the
            // absence of an exception.
            this.Invoke("deleteUser", new object[] {
                        in0,
                        in1});
        }
        
        /// <summary>
        /// Null-state overload of the async user deletion.
        /// </summary>
        public void deleteUserAsync(string in0, string in1) {
            this.deleteUserAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Starts the deletion without blocking. Success or failure is known only when
        /// deleteUserCompleted fires.
        /// </summary>
        public void deleteUserAsync(string in0, string in1, object userState) {
            if ((this.deleteUserOperationCompleted == null)) {
                // Creates the deletion callback once per client instance.
                this.deleteUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteUserOperationCompleted);
            }
            // Queues the deletion with the two strings in declared order.
            this.InvokeAsync("deleteUser", new object[] {
                        in0,
                        in1}, this.deleteUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completion event only when someone has subscribed.
        /// </summary>
        private void OndeleteUserOperationCompleted(object arg) {
            if ((this.deleteUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses plain AsyncCompletedEventArgs because there is no result to carry. Handlers
                // see only Error, Cancelled and UserState.
                this.deleteUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three-string operation with no return value, described only by the RPC attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void deleteGroup(string in0, string in1, string in2) {
            // A failed deletion surfaces as an exception from Invoke. Otherwise the method simply
            // returns.
            this.Invoke("deleteGroup", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <summary>
        /// Forwards the three strings with a null userState.
        /// </summary>
        public void deleteGroupAsync(string in0, string in1, string in2) {
            this.deleteGroupAsync(in0, in1, in2, null);
        }
        
        /// <summary>
        /// Async group deletion. The outcome is reported only through deleteGroupCompleted.
        /// </summary>
        public void deleteGroupAsync(string in0, string in1, string in2, object userState) {
            if ((this.deleteGroupOperationCompleted == null)) {
                // The delegate is created once and reused by later calls.
                this.deleteGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteGroupOperationCompleted);
            }
            // Queues the request, keeping the same argument order as the blocking method.
            this.InvokeAsync("deleteGroup", new object[] {
                        in0,
                        in1,
                        in2}, this.deleteGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for the group deletion.
        /// </summary>
        private void OndeleteGroupOperationCompleted(object arg) {
            if ((this.deleteGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Carries only the status fields, because the operation returns nothing.
                this.deleteGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a RemoteUser object, which is serialized with SOAP encoding as the second
        /// parameter, between two strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void setUserPassword(string in0, RemoteUser in1, string in2) {
            // The RemoteUser instance is written into the request as it stands when Invoke runs.
            // Nothing is returned on success.
            this.Invoke("setUserPassword", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <summary>
        /// Null-state shortcut for the async password change.
        /// </summary>
        public void setUserPasswordAsync(string in0, RemoteUser in1, string in2) {
            this.setUserPasswordAsync(in0, in1, in2, null);
        }
        
        /// <summary>
        /// Starts the password change asynchronously. The RemoteUser reference is stored in the
        /// argument array until the request is written.
        /// </summary>
        public void setUserPasswordAsync(string in0, RemoteUser in1, string in2, object userState) {
            if ((this.setUserPasswordOperationCompleted == null)) {
                // Lazily builds the completion delegate for password changes.
                this.setUserPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetUserPasswordOperationCompleted);
            }
            // Queues the password change with its three arguments in order.
            this.InvokeAsync("setUserPassword", new object[] {
                        in0,
                        in1,
                        in2}, this.setUserPasswordOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for the password change, raised only with a subscriber.
        /// </summary>
        private void OnsetUserPasswordOperationCompleted(object arg) {
            if ((this.setUserPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only event args, because the operation has no result.
                this.setUserPasswordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-argument operation with no return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void refreshCustomFields(string in0) {
            // The one string goes out as in0. The reply content is ignored.
            this.Invoke("refreshCustomFields", new object[] {
                        in0});
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void refreshCustomFieldsAsync(string in0) {
            this.refreshCustomFieldsAsync(in0, null);
        }
        
        /// <summary>
        /// Non-blocking custom field refresh. Completion is reported through
        /// refreshCustomFieldsCompleted.
        /// </summary>
        public void refreshCustomFieldsAsync(string in0, object userState) {
            if ((this.refreshCustomFieldsOperationCompleted == null)) {
                // Creates the completion delegate on first use.
                this.refreshCustomFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrefreshCustomFieldsOperationCompleted);
            }
            // Queues the request with its single argument.
            this.InvokeAsync("refreshCustomFields", new object[] {
                        in0}, this.refreshCustomFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for the refresh, forwarding status to subscribers only.
        /// </summary>
        private void OnrefreshCustomFieldsOperationCompleted(object arg) {
            if ((this.refreshCustomFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Carries error, cancel flag and state, with no result payload.
                this.refreshCustomFieldsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an array of RemoteFilter objects decoded from getSavedFiltersReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSavedFiltersReturn")]
        public RemoteFilter[] getSavedFilters(string in0) {
            // Sends the single string argument and waits for the filter list.
            object[] results = this.Invoke("getSavedFilters", new object[] {
                        in0});
            // Reference cast of the first reply element, so a nil reply becomes null rather than
            // an exception.
            return ((RemoteFilter[])(results[0]));
        }
        
        /// <summary>
        /// Null-state overload of the async filter listing.
        /// </summary>
        public void getSavedFiltersAsync(string in0) {
            this.getSavedFiltersAsync(in0, null);
        }
        
        /// <summary>
        /// Starts the filter listing in the background. The array arrives through
        /// getSavedFiltersCompleted.
        /// </summary>
        public void getSavedFiltersAsync(string in0, object userState) {
            if ((this.getSavedFiltersOperationCompleted == null)) {
                // The delegate field is set once and reused afterward.
                this.getSavedFiltersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSavedFiltersOperationCompleted);
            }
            // Queues the listing request with its one argument.
            this.InvokeAsync("getSavedFilters", new object[] {
                        in0}, this.getSavedFiltersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for the filter listing.
        /// </summary>
        private void OngetSavedFiltersOperationCompleted(object arg) {
            if ((this.getSavedFiltersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw reply, which holds the filter array at index 0 on success.
                this.getSavedFiltersCompleted(this, new getSavedFiltersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Creates an issue from a RemoteIssue object plus two strings, and returns the decoded
        /// RemoteIssue from createIssueWithParentReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createIssueWithParentReturn")]
        public RemoteIssue createIssueWithParent(string in0, RemoteIssue in1, string in2) {
            // The RemoteIssue argument is serialized into the request. The object returned below
            // is a new instance built from the reply, not the one passed in.
            object[] results = this.Invoke("createIssueWithParent", new object[] {
                        in0,
                        in1,
                        in2});
            // Casts the reply's first element to RemoteIssue. A nil reply element gives null.
            return ((RemoteIssue)(results[0]));
        }
        
        /// <summary>
        /// Forwards the three arguments with a null userState.
        /// </summary>
        public void createIssueWithParentAsync(string in0, RemoteIssue in1, string in2) {
            this.createIssueWithParentAsync(in0, in1, in2, null);
        }
        
        /// <summary>
        /// Async issue creation. The created issue arrives through createIssueWithParentCompleted.
        /// </summary>
        public void createIssueWithParentAsync(string in0, RemoteIssue in1, string in2, object userState) {
            if ((this.createIssueWithParentOperationCompleted == null)) {
                // Creates the completion delegate only while the field is still null.
                this.createIssueWithParentOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateIssueWithParentOperationCompleted);
            }
            // Queues creation with the string, issue object and string in declared order.
            this.InvokeAsync("createIssueWithParent", new object[] {
                        in0,
                        in1,
                        in2}, this.createIssueWithParentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for issue creation.
        /// </summary>
        private void OncreateIssueWithParentOperationCompleted(object arg) {
            if ((this.createIssueWithParentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the reply array, which holds the created issue on success, in the typed
                // event args.
                this.createIssueWithParentCompleted(this, new createIssueWithParentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same as createIssueWithParent but with a fourth argument of type long, encoded after the
        /// three others.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createIssueWithParentWithSecurityLevelReturn")]
        public RemoteIssue createIssueWithParentWithSecurityLevel(string in0, RemoteIssue in1, string in2, long in3) {
            // The long is appended as the fourth array element, so it must follow the string
            // parameter in the same order as the signature.
            object[] results = this.Invoke("createIssueWithParentWithSecurityLevel", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // Returns the newly decoded issue from index 0 of the reply.
            return ((RemoteIssue)(results[0]));
        }
        
        /// <summary>
        /// Null-state shortcut that keeps all four arguments.
        /// </summary>
        public void createIssueWithParentWithSecurityLevelAsync(string in0, RemoteIssue in1, string in2, long in3) {
            this.createIssueWithParentWithSecurityLevelAsync(in0, in1, in2, in3, null);
        }
        
        /// <summary>
        /// Async creation with the long argument. The result arrives via
        /// createIssueWithParentWithSecurityLevelCompleted.
        /// </summary>
        public void createIssueWithParentWithSecurityLevelAsync(string in0, RemoteIssue in1, string in2, long in3, object userState) {
            if ((this.createIssueWithParentWithSecurityLevelOperationCompleted == null)) {
                // Lazily creates the shared completion delegate.
                this.createIssueWithParentWithSecurityLevelOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateIssueWithParentWithSecurityLevelOperationCompleted);
            }
            // Queues the four arguments in declared order with the callback.
            this.InvokeAsync("createIssueWithParentWithSecurityLevel", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.createIssueWithParentWithSecurityLevelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for the four-argument creation.
        /// </summary>
        private void OncreateIssueWithParentWithSecurityLevelOperationCompleted(object arg) {
            if ((this.createIssueWithParentWithSecurityLevelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results and status to the operation's typed event args.
                this.createIssueWithParentWithSecurityLevelCompleted(this, new createIssueWithParentWithSecurityLevelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends two string arrays after two strings and returns a bool from
        /// addBase64EncodedAttachmentsToIssueReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addBase64EncodedAttachmentsToIssueReturn")]
        public bool addBase64EncodedAttachmentsToIssue(string in0, string in1, string[] in2, string[] in3) {
            // Both arrays are written whole into the request body, so the message size grows with
            // the total length of their strings.
            object[] results = this.Invoke("addBase64EncodedAttachmentsToIssue", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // Unboxes the bool at index 0. A reply decoded as true returns true.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards both arrays with a null userState.
        /// </summary>
        public void addBase64EncodedAttachmentsToIssueAsync(string in0, string in1, string[] in2, string[] in3) {
            this.addBase64EncodedAttachmentsToIssueAsync(in0, in1, in2, in3, null);
        }
        
        /// <summary>
        /// Async attachment upload. The bool outcome arrives via
        /// addBase64EncodedAttachmentsToIssueCompleted.
        /// </summary>
        public void addBase64EncodedAttachmentsToIssueAsync(string in0, string in1, string[] in2, string[] in3, object userState) {
            if ((this.addBase64EncodedAttachmentsToIssueOperationCompleted == null)) {
                // Builds the completion delegate once and reuses it afterward.
                this.addBase64EncodedAttachmentsToIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddBase64EncodedAttachmentsToIssueOperationCompleted);
            }
            // Queues the upload with the two strings and two arrays in declared order.
            this.InvokeAsync("addBase64EncodedAttachmentsToIssue", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.addBase64EncodedAttachmentsToIssueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for the attachment upload.
        /// </summary>
        private void OnaddBase64EncodedAttachmentsToIssueOperationCompleted(object arg) {
            if ((this.addBase64EncodedAttachmentsToIssueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw reply and status to the typed event args.
                this.addBase64EncodedAttachmentsToIssueCompleted(this, new addBase64EncodedAttachmentsToIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a RemoteProject object and returns the project decoded from
        /// createProjectFromObjectReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createProjectFromObjectReturn")]
        public RemoteProject createProjectFromObject(string in0, RemoteProject in1) {
            // The RemoteProject is serialized as the second parameter after the string.
            object[] results = this.Invoke("createProjectFromObject", new object[] {
                        in0,
                        in1});
            // Reference cast of the reply, which is a fresh object distinct from in1.
            return ((RemoteProject)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload of the async project creation.
        /// </summary>
        public void createProjectFromObjectAsync(string in0, RemoteProject in1) {
            this.createProjectFromObjectAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Starts project creation without blocking. The result comes through
        /// createProjectFromObjectCompleted.
        /// </summary>
        public void createProjectFromObjectAsync(string in0, RemoteProject in1, object userState) {
            if ((this.createProjectFromObjectOperationCompleted == null)) {
                // Creates the completion delegate on first use.
                this.createProjectFromObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateProjectFromObjectOperationCompleted);
            }
            // Queues creation with the string and project object in order.
            this.InvokeAsync("createProjectFromObject", new object[] {
                        in0,
                        in1}, this.createProjectFromObjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for project creation.
        /// </summary>
        private void OncreateProjectFromObjectOperationCompleted(object arg) {
            if ((this.createProjectFromObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the reply array holding the created project on success.
                this.createProjectFromObjectCompleted(this, new createProjectFromObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends two strings and a RemoteVersion, and returns the version decoded from
        /// addVersionReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addVersionReturn")]
        public RemoteVersion addVersion(string in0, string in1, RemoteVersion in2) {
            // The RemoteVersion is serialized as the third parameter, after the two strings.
            object[] results = this.Invoke("addVersion", new object[] {
                        in0,
                        in1,
                        in2});
            // Casts the first reply element to RemoteVersion, so a nil element yields null.
            return ((RemoteVersion)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState with the three arguments.
        /// </summary>
        public void addVersionAsync(string in0, string in1, RemoteVersion in2) {
            this.addVersionAsync(in0, in1, in2, null);
        }
        
        /// <summary>
        /// Async version creation, reported through addVersionCompleted.
        /// </summary>
        public void addVersionAsync(string in0, string in1, RemoteVersion in2, object userState) {
            if ((this.addVersionOperationCompleted == null)) {
                // Lazily creates the shared completion delegate.
                this.addVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddVersionOperationCompleted);
            }
            // Queues the three arguments in declared order.
            this.InvokeAsync("addVersion", new object[] {
                        in0,
                        in1,
                        in2}, this.addVersionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for version creation.
        /// </summary>
        private void OnaddVersionOperationCompleted(object arg) {
            if ((this.addVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw results and status to the typed event args.
                this.addVersionCompleted(this, new addVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-string search returning the issue array from getIssuesFromFilterReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromFilterReturn")]
        public RemoteIssue[] getIssuesFromFilter(string in0, string in1) {
            // Sends both strings in order and waits for the issue list.
            object[] results = this.Invoke("getIssuesFromFilter", new object[] {
                        in0,
                        in1});
            // Reference cast of index 0, so a nil reply becomes null.
            return ((RemoteIssue[])(results[0]));
        }
        
        /// <summary>
        /// Null-state overload of the async filter search.
        /// </summary>
        public void getIssuesFromFilterAsync(string in0, string in1) {
            this.getIssuesFromFilterAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Starts the filter search in the background. The issues arrive via
        /// getIssuesFromFilterCompleted.
        /// </summary>
        public void getIssuesFromFilterAsync(string in0, string in1, object userState) {
            if ((this.getIssuesFromFilterOperationCompleted == null)) {
                // Builds the delegate once for reuse.
                this.getIssuesFromFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromFilterOperationCompleted);
            }
            // Queues the search with its two string arguments.
            this.InvokeAsync("getIssuesFromFilter", new object[] {
                        in0,
                        in1}, this.getIssuesFromFilterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for the filter search.
        /// </summary>
        private void OngetIssuesFromFilterOperationCompleted(object arg) {
            if ((this.getIssuesFromFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Packs the reply and status into the typed event args.
                this.getIssuesFromFilterCompleted(this, new getIssuesFromFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Filter search with two extra int arguments, encoded after the strings in declared order.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromFilterWithLimitReturn")]
        public RemoteIssue[] getIssuesFromFilterWithLimit(string in0, string in1, int in2, int in3) {
            // The two ints are boxed in the order in2 then in3. Swapping them in the array would
            // swap their meaning on the server, because parameters are matched by position.
            object[] results = this.Invoke("getIssuesFromFilterWithLimit", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // Casts the first reply element to an issue array.
            return ((RemoteIssue[])(results[0]));
        }
        
        /// <summary>
        /// Forwards all four values with a null userState.
        /// </summary>
        public void getIssuesFromFilterWithLimitAsync(string in0, string in1, int in2, int in3) {
            this.getIssuesFromFilterWithLimitAsync(in0, in1, in2, in3, null);
        }
        
        /// <summary>
        /// Async form of the limited filter search, reported through
        /// getIssuesFromFilterWithLimitCompleted.
        /// </summary>
        public void getIssuesFromFilterWithLimitAsync(string in0, string in1, int in2, int in3, object userState) {
            if ((this.getIssuesFromFilterWithLimitOperationCompleted == null)) {
                // Creates the completion delegate on the first call only.
                this.getIssuesFromFilterWithLimitOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromFilterWithLimitOperationCompleted);
            }
            // Queues the four arguments in the same order as the blocking method.
            this.InvokeAsync("getIssuesFromFilterWithLimit", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.getIssuesFromFilterWithLimitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for the limited filter search. It raises the event only when a handler
        /// is attached.
        /// </summary>
        private void OngetIssuesFromFilterWithLimitOperationCompleted(object arg) {
            if ((this.getIssuesFromFilterWithLimitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Delivers the raw issue array and call status to subscribers through the typed
                // event args.
                this.getIssuesFromFilterWithLimitCompleted(this, new getIssuesFromFilterWithLimitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
