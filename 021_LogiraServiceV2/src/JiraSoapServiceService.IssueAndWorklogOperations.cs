/*
 * Blocking and asynchronous client calls for SOAP RPC operations on issues, comments, attachments,
 * permissions and worklogs, on the SoapHttpClientProtocol base declared here. Each synchronous
 * method packs its arguments, in parameter order, into an object array for Invoke and casts
 * element 0 of the reply. The shorter Async overload forwards a null userState. The longer Async
 * overload stores a SendOrPostCallback in a per-operation field on first use and passes it to
 * InvokeAsync, which later calls the private handler. The handler raises the operation's event
 * only when it has subscribers.
 */
namespace eDocument.Server.Jira {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void deletePermissionScheme(string in0, string in1) {
            // The string passed to Invoke must equal this method's name, because the base class
            // finds the method's SOAP metadata by that name. The array order gives the RPC
            // parameter order.
            this.Invoke("deletePermissionScheme", new object[] {
                        in0,
                        in1});
        }

        /// <remarks/>
        public void deletePermissionSchemeAsync(string in0, string in1) {
            // Forwards with a null userState, so several calls started this way cannot be told
            // apart by UserState in the completion event.
            this.deletePermissionSchemeAsync(in0, in1, null);
        }

        /// <remarks/>
        public void deletePermissionSchemeAsync(string in0, string in1, object userState) {
            // The first asynchronous call creates the callback for
            // OndeletePermissionSchemeOperationCompleted and keeps it in the field, and later
            // calls reuse it.
            if ((this.deletePermissionSchemeOperationCompleted == null)) {
                this.deletePermissionSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeletePermissionSchemeOperationCompleted);
            }
            // Starts the request and returns without waiting. A failed request surfaces later as
            // Error in the completion arguments, not as an exception here.
            this.InvokeAsync("deletePermissionScheme", new object[] {
                        in0,
                        in1}, this.deletePermissionSchemeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called through the callback with this request's InvokeCompletedEventArgs. The operation
        /// is void and has no Results, so the event gets AsyncCompletedEventArgs.
        /// </summary>
        private void OndeletePermissionSchemeOperationCompleted(object arg) {
            // Without subscribers the outcome, including any error, is dropped.
            if ((this.deletePermissionSchemeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deletePermissionSchemeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createIssueWithSecurityLevelReturn")]
        public RemoteIssue createIssueWithSecurityLevel(string in0, RemoteIssue in1, long in2) {
            // in2 goes on the wire as a long after the issue. The reply element named
            // createIssueWithSecurityLevelReturn is read back as element 0.
            object[] results = this.Invoke("createIssueWithSecurityLevel", new object[] {
                        in0,
                        in1,
                        in2});
            // A server fault has already been thrown by Invoke as SoapException before this cast.
            return ((RemoteIssue)(results[0]));
        }
        
        /// <remarks/>
        public void createIssueWithSecurityLevelAsync(string in0, RemoteIssue in1, long in2) {
            this.createIssueWithSecurityLevelAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void createIssueWithSecurityLevelAsync(string in0, RemoteIssue in1, long in2, object userState) {
            // The field is checked for null here rather than set up front, so the delegate exists
            // only for operations that are actually started asynchronously.
            if ((this.createIssueWithSecurityLevelOperationCompleted == null)) {
                this.createIssueWithSecurityLevelOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateIssueWithSecurityLevelOperationCompleted);
            }
            // The three arguments go in the same order as in the blocking call. Only the transport
            // differs.
            this.InvokeAsync("createIssueWithSecurityLevel", new object[] {
                        in0,
                        in1,
                        in2}, this.createIssueWithSecurityLevelOperationCompleted, userState);
        }
        
        private void OncreateIssueWithSecurityLevelOperationCompleted(object arg) {
            if ((this.createIssueWithSecurityLevelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments keep Results, so a subscriber reads the created issue from
                // them after checking Error and Cancelled.
                this.createIssueWithSecurityLevelCompleted(this, new createIssueWithSecurityLevelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addAttachmentsToIssueReturn")]
        public bool addAttachmentsToIssue(string in0, string in1, string[] in2, sbyte[] in3) {
            // in2 and in3 are sent as SOAP-encoded arrays, in this order. in3 is typed sbyte[], so
            // a byte[] cannot be passed to it directly.
            object[] results = this.Invoke("addAttachmentsToIssue", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The boolean answer is unboxed from element 0 of the decoded reply.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void addAttachmentsToIssueAsync(string in0, string in1, string[] in2, sbyte[] in3) {
            this.addAttachmentsToIssueAsync(in0, in1, in2, in3, null);
        }
        
        /// <remarks/>
        public void addAttachmentsToIssueAsync(string in0, string in1, string[] in2, sbyte[] in3, object userState) {
            // This callback field belongs to addAttachmentsToIssue alone, so no other operation
            // ever reports through it.
            if ((this.addAttachmentsToIssueOperationCompleted == null)) {
                this.addAttachmentsToIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddAttachmentsToIssueOperationCompleted);
            }
            this.InvokeAsync("addAttachmentsToIssue", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.addAttachmentsToIssueOperationCompleted, userState);
        }
        
        private void OnaddAttachmentsToIssueOperationCompleted(object arg) {
            if ((this.addAttachmentsToIssueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The bool reaches subscribers through typed args built from Results.
                this.addAttachmentsToIssueCompleted(this, new addAttachmentsToIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAttachmentsFromIssueReturn")]
        public RemoteAttachment[] getAttachmentsFromIssue(string in0, string in1) {
            // Element 0 holds the whole array of attachments as decoded by the serializer, not a
            // single item.
            object[] results = this.Invoke("getAttachmentsFromIssue", new object[] {
                        in0,
                        in1});
            // The array may be empty when the issue has no attachments. The cast does not change
            // its length.
            return ((RemoteAttachment[])(results[0]));
        }
        
        /// <remarks/>
        public void getAttachmentsFromIssueAsync(string in0, string in1) {
            this.getAttachmentsFromIssueAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getAttachmentsFromIssueAsync(string in0, string in1, object userState) {
            if ((this.getAttachmentsFromIssueOperationCompleted == null)) {
                this.getAttachmentsFromIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAttachmentsFromIssueOperationCompleted);
            }
            // Several calls may be pending at once. Each reports back through the same callback
            // with its own userState.
            this.InvokeAsync("getAttachmentsFromIssue", new object[] {
                        in0,
                        in1}, this.getAttachmentsFromIssueOperationCompleted, userState);
        }
        
        private void OngetAttachmentsFromIssueOperationCompleted(object arg) {
            if ((this.getAttachmentsFromIssueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results are wrapped in getAttachmentsFromIssueCompletedEventArgs for the
                // subscriber.
                this.getAttachmentsFromIssueCompleted(this, new getAttachmentsFromIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("hasPermissionToEditCommentReturn")]
        public bool hasPermissionToEditComment(string in0, RemoteComment in1) {
            // Sends in1, a RemoteComment, as the second RPC parameter and returns the bool reply
            // from element 0.
            object[] results = this.Invoke("hasPermissionToEditComment", new object[] {
                        in0,
                        in1});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void hasPermissionToEditCommentAsync(string in0, RemoteComment in1) {
            this.hasPermissionToEditCommentAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void hasPermissionToEditCommentAsync(string in0, RemoteComment in1, object userState) {
            // The callback is created on the calling thread just before InvokeAsync, so it is in
            // place before any reply can arrive.
            if ((this.hasPermissionToEditCommentOperationCompleted == null)) {
                this.hasPermissionToEditCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasPermissionToEditCommentOperationCompleted);
            }
            this.InvokeAsync("hasPermissionToEditComment", new object[] {
                        in0,
                        in1}, this.hasPermissionToEditCommentOperationCompleted, userState);
        }
        
        private void OnhasPermissionToEditCommentOperationCompleted(object arg) {
            if ((this.hasPermissionToEditCommentCompleted != null)) {
                // The cast holds because InvokeAsync hands this callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hasPermissionToEditCommentCompleted(this, new hasPermissionToEditCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("editCommentReturn")]
        public RemoteComment editComment(string in0, RemoteComment in1) {
            // The returned RemoteComment is deserialised from the reply into a new instance,
            // separate from in1. Changes made by the server appear only in the returned object.
            object[] results = this.Invoke("editComment", new object[] {
                        in0,
                        in1});
            return ((RemoteComment)(results[0]));
        }
        
        /// <remarks/>
        public void editCommentAsync(string in0, RemoteComment in1) {
            this.editCommentAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void editCommentAsync(string in0, RemoteComment in1, object userState) {
            if ((this.editCommentOperationCompleted == null)) {
                this.editCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OneditCommentOperationCompleted);
            }
            // The request goes out without blocking, and the edited comment arrives later through
            // editCommentCompleted.
            this.InvokeAsync("editComment", new object[] {
                        in0,
                        in1}, this.editCommentOperationCompleted, userState);
        }
        
        private void OneditCommentOperationCompleted(object arg) {
            if ((this.editCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event is raised on the synchronization context captured when the call began,
                // so a UI subscriber can touch controls directly.
                this.editCommentCompleted(this, new editCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFieldsForActionReturn")]
        public RemoteField[] getFieldsForAction(string in0, string in1, string in2) {
            // Three strings are sent in the order in0, in1, in2. The reply element named
            // getFieldsForActionReturn is decoded as a RemoteField array.
            object[] results = this.Invoke("getFieldsForAction", new object[] {
                        in0,
                        in1,
                        in2});
            return ((RemoteField[])(results[0]));
        }
        
        /// <remarks/>
        public void getFieldsForActionAsync(string in0, string in1, string in2) {
            this.getFieldsForActionAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void getFieldsForActionAsync(string in0, string in1, string in2, object userState) {
            if ((this.getFieldsForActionOperationCompleted == null)) {
                this.getFieldsForActionOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFieldsForActionOperationCompleted);
            }
            // Returns before the request is answered, so a caller that needs the fields waits for
            // getFieldsForActionCompleted.
            this.InvokeAsync("getFieldsForAction", new object[] {
                        in0,
                        in1,
                        in2}, this.getFieldsForActionOperationCompleted, userState);
        }
        
        private void OngetFieldsForActionOperationCompleted(object arg) {
            if ((this.getFieldsForActionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args built from Results carry the RemoteField array to the subscriber.
                this.getFieldsForActionCompleted(this, new getFieldsForActionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("progressWorkflowActionReturn")]
        public RemoteIssue progressWorkflowAction(string in0, string in1, string in2, RemoteFieldValue[] in3) {
            // in3 is sent as an array of RemoteFieldValue after the three strings. Element 0 of
            // the reply is the RemoteIssue the server returns.
            object[] results = this.Invoke("progressWorkflowAction", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            return ((RemoteIssue)(results[0]));
        }
        
        /// <remarks/>
        public void progressWorkflowActionAsync(string in0, string in1, string in2, RemoteFieldValue[] in3) {
            // This shorter overload suits a caller that does not need to match the completion to a
            // particular request.
            this.progressWorkflowActionAsync(in0, in1, in2, in3, null);
        }
        
        /// <remarks/>
        public void progressWorkflowActionAsync(string in0, string in1, string in2, RemoteFieldValue[] in3, object userState) {
            if ((this.progressWorkflowActionOperationCompleted == null)) {
                this.progressWorkflowActionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnprogressWorkflowActionOperationCompleted);
            }
            // Arguments go in the same order as in the blocking call, so both forms send identical
            // requests.
            this.InvokeAsync("progressWorkflowAction", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.progressWorkflowActionOperationCompleted, userState);
        }
        
        private void OnprogressWorkflowActionOperationCompleted(object arg) {
            if ((this.progressWorkflowActionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises progressWorkflowActionCompleted, declared with the other events of this
                // client, with the issue inside the typed args.
                this.progressWorkflowActionCompleted(this, new progressWorkflowActionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssueByIdReturn")]
        public RemoteIssue getIssueById(string in0, string in1) {
            // Two strings go in and one RemoteIssue comes out. A fault from the server reaches the
            // caller as SoapException thrown by Invoke.
            object[] results = this.Invoke("getIssueById", new object[] {
                        in0,
                        in1});
            return ((RemoteIssue)(results[0]));
        }
        
        /// <remarks/>
        public void getIssueByIdAsync(string in0, string in1) {
            this.getIssueByIdAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getIssueByIdAsync(string in0, string in1, object userState) {
            if ((this.getIssueByIdOperationCompleted == null)) {
                this.getIssueByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueByIdOperationCompleted);
            }
            // If CancelAsync is later called with this userState, the handler still runs, with
            // Cancelled set.
            this.InvokeAsync("getIssueById", new object[] {
                        in0,
                        in1}, this.getIssueByIdOperationCompleted, userState);
        }
        
        private void OngetIssueByIdOperationCompleted(object arg) {
            // A subscriber attached after the reply has arrived does not receive it, because the
            // event is checked only at this moment.
            if ((this.getIssueByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssueByIdCompleted(this, new getIssueByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addWorklogWithNewRemainingEstimateReturn")]
        public RemoteWorklog addWorklogWithNewRemainingEstimate(string in0, string in1, RemoteWorklog in2, string in3) {
            // Takes a fourth string, in3, that the AutoAdjust and Retain variants below do not
            // have. All four arguments are sent in declaration order.
            object[] results = this.Invoke("addWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The returned RemoteWorklog is a new object deserialised from the reply, separate
            // from the in2 that was sent.
            return ((RemoteWorklog)(results[0]));
        }
        
        /// <remarks/>
        public void addWorklogWithNewRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2, string in3) {
            this.addWorklogWithNewRemainingEstimateAsync(in0, in1, in2, in3, null);
        }
        
        /// <remarks/>
        public void addWorklogWithNewRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2, string in3, object userState) {
            if ((this.addWorklogWithNewRemainingEstimateOperationCompleted == null)) {
                this.addWorklogWithNewRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddWorklogWithNewRemainingEstimateOperationCompleted);
            }
            // in3 travels in the fourth position here too, matching the blocking call.
            this.InvokeAsync("addWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.addWorklogWithNewRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnaddWorklogWithNewRemainingEstimateOperationCompleted(object arg) {
            if ((this.addWorklogWithNewRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args built from Results carry the returned worklog to the subscriber.
                this.addWorklogWithNewRemainingEstimateCompleted(this, new addWorklogWithNewRemainingEstimateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addWorklogAndAutoAdjustRemainingEstimateReturn")]
        public RemoteWorklog addWorklogAndAutoAdjustRemainingEstimate(string in0, string in1, RemoteWorklog in2) {
            // Same parameters as the Retain variant below. Only the operation name sent with the
            // request differs.
            object[] results = this.Invoke("addWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2});
            return ((RemoteWorklog)(results[0]));
        }
        
        /// <remarks/>
        public void addWorklogAndAutoAdjustRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2) {
            this.addWorklogAndAutoAdjustRemainingEstimateAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void addWorklogAndAutoAdjustRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2, object userState) {
            if ((this.addWorklogAndAutoAdjustRemainingEstimateOperationCompleted == null)) {
                this.addWorklogAndAutoAdjustRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddWorklogAndAutoAdjustRemainingEstimateOperationCompleted);
            }
            // Each of the three add-worklog variants keeps its own callback field, so they can run
            // concurrently without sharing a delegate.
            this.InvokeAsync("addWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2}, this.addWorklogAndAutoAdjustRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnaddWorklogAndAutoAdjustRemainingEstimateOperationCompleted(object arg) {
            if ((this.addWorklogAndAutoAdjustRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As with the other value-returning operations, the subscriber checks Error before
                // reading the worklog.
                this.addWorklogAndAutoAdjustRemainingEstimateCompleted(this, new addWorklogAndAutoAdjustRemainingEstimateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addWorklogAndRetainRemainingEstimateReturn")]
        public RemoteWorklog addWorklogAndRetainRemainingEstimate(string in0, string in1, RemoteWorklog in2) {
            // The name string selects the remote operation. A copy of this method made for another
            // variant needs both the C# name and this string changed together.
            object[] results = this.Invoke("addWorklogAndRetainRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2});
            return ((RemoteWorklog)(results[0]));
        }
        
        /// <remarks/>
        public void addWorklogAndRetainRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2) {
            this.addWorklogAndRetainRemainingEstimateAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void addWorklogAndRetainRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2, object userState) {
            if ((this.addWorklogAndRetainRemainingEstimateOperationCompleted == null)) {
                this.addWorklogAndRetainRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddWorklogAndRetainRemainingEstimateOperationCompleted);
            }
            // Starts the call and returns immediately. The worklog returned by the server is
            // delivered to addWorklogAndRetainRemainingEstimateCompleted.
            this.InvokeAsync("addWorklogAndRetainRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2}, this.addWorklogAndRetainRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnaddWorklogAndRetainRemainingEstimateOperationCompleted(object arg) {
            if ((this.addWorklogAndRetainRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results wraps the returned worklog in typed args for the subscriber.
                this.addWorklogAndRetainRemainingEstimateCompleted(this, new addWorklogAndRetainRemainingEstimateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void deleteWorklogWithNewRemainingEstimate(string in0, string in1, string in2) {
            // Void RPC with three strings. No return element is declared, so nothing is read from
            // the reply.
            this.Invoke("deleteWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public void deleteWorklogWithNewRemainingEstimateAsync(string in0, string in1, string in2) {
            // The handler will see UserState null for calls made through this overload.
            this.deleteWorklogWithNewRemainingEstimateAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void deleteWorklogWithNewRemainingEstimateAsync(string in0, string in1, string in2, object userState) {
            if ((this.deleteWorklogWithNewRemainingEstimateOperationCompleted == null)) {
                this.deleteWorklogWithNewRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteWorklogWithNewRemainingEstimateOperationCompleted);
            }
            // The callback field is shared by every asynchronous delete of this kind, and each
            // request is told apart only by its userState.
            this.InvokeAsync("deleteWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2}, this.deleteWorklogWithNewRemainingEstimateOperationCompleted, userState);
        }
        
        private void OndeleteWorklogWithNewRemainingEstimateOperationCompleted(object arg) {
            if ((this.deleteWorklogWithNewRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operations report through plain AsyncCompletedEventArgs, so subscribers get
                // only Error, Cancelled and UserState.
                this.deleteWorklogWithNewRemainingEstimateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void deleteWorklogAndAutoAdjustRemainingEstimate(string in0, string in1) {
            // Takes two strings, one fewer than the WithNewRemainingEstimate delete above.
            this.Invoke("deleteWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1});
        }
        
        /// <remarks/>
        public void deleteWorklogAndAutoAdjustRemainingEstimateAsync(string in0, string in1) {
            this.deleteWorklogAndAutoAdjustRemainingEstimateAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void deleteWorklogAndAutoAdjustRemainingEstimateAsync(string in0, string in1, object userState) {
            if ((this.deleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted == null)) {
                this.deleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted);
            }
            // Returns at once. Success is known only when the completion event arrives with Error
            // null and Cancelled false.
            this.InvokeAsync("deleteWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1}, this.deleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted, userState);
        }
        
        private void OndeleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted(object arg) {
            if ((this.deleteWorklogAndAutoAdjustRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No Results are passed on because the operation returns nothing.
                this.deleteWorklogAndAutoAdjustRemainingEstimateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void deleteWorklogAndRetainRemainingEstimate(string in0, string in1) {
            // Same two-string shape as the AutoAdjust delete. Only the operation name differs.
            this.Invoke("deleteWorklogAndRetainRemainingEstimate", new object[] {
                        in0,
                        in1});
        }
        
        /// <remarks/>
        public void deleteWorklogAndRetainRemainingEstimateAsync(string in0, string in1) {
            this.deleteWorklogAndRetainRemainingEstimateAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void deleteWorklogAndRetainRemainingEstimateAsync(string in0, string in1, object userState) {
            if ((this.deleteWorklogAndRetainRemainingEstimateOperationCompleted == null)) {
                this.deleteWorklogAndRetainRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteWorklogAndRetainRemainingEstimateOperationCompleted);
            }
            // Starts the request without waiting for it.
            this.InvokeAsync("deleteWorklogAndRetainRemainingEstimate", new object[] {
                        in0,
                        in1}, this.deleteWorklogAndRetainRemainingEstimateOperationCompleted, userState);
        }
        
        private void OndeleteWorklogAndRetainRemainingEstimateOperationCompleted(object arg) {
            if ((this.deleteWorklogAndRetainRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Without subscribers, a failed asynchronous delete goes unnoticed.
                this.deleteWorklogAndRetainRemainingEstimateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void updateWorklogWithNewRemainingEstimate(string in0, RemoteWorklog in1, string in2) {
            // Sends the RemoteWorklog in in1 and a string in in2. Nothing is returned, so the
            // updated worklog has to be read back separately, for example with getWorklogs.
            this.Invoke("updateWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        /// <remarks/>
        public void updateWorklogWithNewRemainingEstimateAsync(string in0, RemoteWorklog in1, string in2) {
            this.updateWorklogWithNewRemainingEstimateAsync(in0, in1, in2, null);
        }
        
        /// <remarks/>
        public void updateWorklogWithNewRemainingEstimateAsync(string in0, RemoteWorklog in1, string in2, object userState) {
            if ((this.updateWorklogWithNewRemainingEstimateOperationCompleted == null)) {
                this.updateWorklogWithNewRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateWorklogWithNewRemainingEstimateOperationCompleted);
            }
            // The arguments keep the order of the blocking call: token-free positions in0, in1,
            // in2 as declared.
            this.InvokeAsync("updateWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2}, this.updateWorklogWithNewRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnupdateWorklogWithNewRemainingEstimateOperationCompleted(object arg) {
            if ((this.updateWorklogWithNewRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs here too, because the update returns nothing.
                this.updateWorklogWithNewRemainingEstimateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void updateWorklogAndAutoAdjustRemainingEstimate(string in0, RemoteWorklog in1) {
            // Sends only the string and the worklog, one parameter fewer than the
            // WithNewRemainingEstimate update.
            this.Invoke("updateWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1});
        }
        
        /// <remarks/>
        public void updateWorklogAndAutoAdjustRemainingEstimateAsync(string in0, RemoteWorklog in1) {
            this.updateWorklogAndAutoAdjustRemainingEstimateAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void updateWorklogAndAutoAdjustRemainingEstimateAsync(string in0, RemoteWorklog in1, object userState) {
            if ((this.updateWorklogAndAutoAdjustRemainingEstimateOperationCompleted == null)) {
                this.updateWorklogAndAutoAdjustRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateWorklogAndAutoAdjustRemainingEstimateOperationCompleted);
            }
            // Returns before the server has applied the update.
            this.InvokeAsync("updateWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1}, this.updateWorklogAndAutoAdjustRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnupdateWorklogAndAutoAdjustRemainingEstimateOperationCompleted(object arg) {
            if ((this.updateWorklogAndAutoAdjustRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateWorklogAndAutoAdjustRemainingEstimateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        public void updateWorklogAndRetainRemainingEstimate(string in0, RemoteWorklog in1) {
            // Same parameters as the AutoAdjust update. Only the operation name sent with the
            // request differs.
            this.Invoke("updateWorklogAndRetainRemainingEstimate", new object[] {
                        in0,
                        in1});
        }
        
        /// <remarks/>
        public void updateWorklogAndRetainRemainingEstimateAsync(string in0, RemoteWorklog in1) {
            this.updateWorklogAndRetainRemainingEstimateAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void updateWorklogAndRetainRemainingEstimateAsync(string in0, RemoteWorklog in1, object userState) {
            // Created once per client instance and reused by later asynchronous calls to this
            // operation.
            if ((this.updateWorklogAndRetainRemainingEstimateOperationCompleted == null)) {
                this.updateWorklogAndRetainRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateWorklogAndRetainRemainingEstimateOperationCompleted);
            }
            this.InvokeAsync("updateWorklogAndRetainRemainingEstimate", new object[] {
                        in0,
                        in1}, this.updateWorklogAndRetainRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnupdateWorklogAndRetainRemainingEstimateOperationCompleted(object arg) {
            if ((this.updateWorklogAndRetainRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState reach the subscriber.
                this.updateWorklogAndRetainRemainingEstimateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getWorklogsReturn")]
        public RemoteWorklog[] getWorklogs(string in0, string in1) {
            // The reply element getWorklogsReturn is decoded as a RemoteWorklog array in element
            // 0.
            object[] results = this.Invoke("getWorklogs", new object[] {
                        in0,
                        in1});
            // The result may be an empty array when there are no worklogs. The cast does not
            // change its length.
            return ((RemoteWorklog[])(results[0]));
        }
        
        /// <remarks/>
        public void getWorklogsAsync(string in0, string in1) {
            this.getWorklogsAsync(in0, in1, null);
        }
        
        /// <remarks/>
        public void getWorklogsAsync(string in0, string in1, object userState) {
            if ((this.getWorklogsOperationCompleted == null)) {
                this.getWorklogsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWorklogsOperationCompleted);
            }
            // The worklog array arrives later through getWorklogsCompleted, not from this call.
            this.InvokeAsync("getWorklogs", new object[] {
                        in0,
                        in1}, this.getWorklogsOperationCompleted, userState);
        }
        
        private void OngetWorklogsOperationCompleted(object arg) {
            if ((this.getWorklogsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args built from Results carry the array to the subscriber.
                this.getWorklogsCompleted(this, new getWorklogsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="https://support.tracker.example/jira/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("hasPermissionToCreateWorklogReturn")]
        public bool hasPermissionToCreateWorklog(string in0, string in1) {
            // Two strings go in and a bool comes back, unboxed from element 0 of the reply.
            object[] results = this.Invoke("hasPermissionToCreateWorklog", new object[] {
                        in0,
                        in1});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void hasPermissionToCreateWorklogAsync(string in0, string in1) {
            // Forwards to the overload that takes a userState, passing null.
            this.hasPermissionToCreateWorklogAsync(in0, in1, null);
        }
    }
}
